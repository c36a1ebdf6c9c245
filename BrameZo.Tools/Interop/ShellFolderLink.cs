using System;
using System.IO;
using System.Text;

namespace BrameZo.Tools.Interop
{
    /// <summary>
    /// Shell folder links: a read-only folder whose desktop.ini names the folder shortcut class
    /// and whose target.lnk points to the target folder.
    /// </summary>
    public class ShellFolderLink
    {
        private const string CLSID_FolderShortcut = "{0AFACED1-E828-11D1-9187-B532F1E9575D}";
        private const string DesktopIni = "desktop.ini";
        private const string TargetLnk = "target.lnk";

        // Shell link file (MS-SHLLINK) values used here.
        private const int HeaderSize = 0x4C;
        private static readonly Guid CLSID_ShellLink = new Guid("00021401-0000-0000-C000-000000000046");
        private const int HasLinkTargetIDList = 0x1;
        private const int HasLinkInfo = 0x2;
        private const int FILE_ATTRIBUTE_DIRECTORY = 0x10;
        private const int SW_SHOWNORMAL = 1;
        private const int LinkInfoHeaderSize = 0x1C;
        private const int VolumeIDAndLocalBasePath = 0x1;
        private const int DRIVE_FIXED = 3;

        /// <summary>
        /// The target path when the folder is a shell folder link, else null.
        /// </summary>
        public static string IsShellFolderLink(DirectoryInfo di)
        {
            string iniPath = Path.Combine(di.FullName, DesktopIni);
            if (!File.Exists(iniPath))
                return null;
            try
            {
                bool inShellClassInfo = false, isFolderShortcut = false;
                foreach (string line in File.ReadAllLines(iniPath))
                {
                    string entry = line.Trim();
                    if (entry.StartsWith("["))
                        inShellClassInfo = string.Equals(entry, "[.ShellClassInfo]", StringComparison.OrdinalIgnoreCase);
                    else if (inShellClassInfo && entry.Replace(" ", "").Equals("CLSID2=" + CLSID_FolderShortcut, StringComparison.OrdinalIgnoreCase))
                        isFolderShortcut = true;
                }
                return isFolderShortcut ? ReadShortcutTarget(Path.Combine(di.FullName, TargetLnk)) : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Makes folder linkName in di_Dest a shell folder link to di_Target. Null when that fails.
        /// </summary>
        public static DirectoryInfo createShellFolderLink(DirectoryInfo di_Dest, string linkName, DirectoryInfo di_Target)
        {
            DirectoryInfo di_Link = new DirectoryInfo(Path.Combine(di_Dest.FullName, linkName));
            bool existed = di_Link.Exists;
            try
            {
                di_Link.Create();
                di_Link.Refresh();
                File.WriteAllText(Path.Combine(di_Link.FullName, DesktopIni), "[.ShellClassInfo]\r\nCLSID2=" + CLSID_FolderShortcut + "\r\nFlags=2\r\n");
                WriteShortcut(Path.Combine(di_Link.FullName, TargetLnk), di_Target.FullName);
                // The shell reads desktop.ini only in a read-only folder.
                di_Link.Attributes |= FileAttributes.ReadOnly;
                return di_Link;
            }
            catch (Exception)
            {
                if (!existed)
                    DeleteShellFolderLink(di_Link);
                return null;
            }
        }

        /// <summary>
        /// Removes desktop.ini, target.lnk and the folder; the target is never touched.
        /// </summary>
        public static bool DeleteShellFolderLink(DirectoryInfo di)
        {
            try
            {
                di.Attributes &= ~FileAttributes.ReadOnly;
                File.Delete(Path.Combine(di.FullName, DesktopIni));
                File.Delete(Path.Combine(di.FullName, TargetLnk));
                di.Delete();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes a shell link holding only LinkInfo with the local base path of a folder.
        /// </summary>
        private static void WriteShortcut(string lnkPath, string targetPath)
        {
            byte[] basePath = Encoding.Default.GetBytes(targetPath + "\0");
            // VolumeID: size, drive type, serial number, label offset, then an empty label.
            int volumeIdSize = 0x11;
            int localBasePathOffset = LinkInfoHeaderSize + volumeIdSize;
            int commonPathSuffixOffset = localBasePathOffset + basePath.Length;
            int linkInfoSize = commonPathSuffixOffset + 1;

            using (BinaryWriter writer = new BinaryWriter(File.Create(lnkPath)))
            {
                writer.Write(HeaderSize);
                writer.Write(CLSID_ShellLink.ToByteArray());
                writer.Write(HasLinkInfo);
                writer.Write(FILE_ATTRIBUTE_DIRECTORY);
                writer.Write(new byte[3 * 8 + 4 + 4]);  // creation, access and write times, size, icon index
                writer.Write(SW_SHOWNORMAL);
                writer.Write(new byte[2 + 2 + 4 + 4]);  // hot key and reserved fields

                writer.Write(linkInfoSize);
                writer.Write(LinkInfoHeaderSize);
                writer.Write(VolumeIDAndLocalBasePath);
                writer.Write(LinkInfoHeaderSize);       // VolumeID follows the header
                writer.Write(localBasePathOffset);
                writer.Write(0);                        // no CommonNetworkRelativeLink
                writer.Write(commonPathSuffixOffset);
                writer.Write(volumeIdSize);
                writer.Write(DRIVE_FIXED);
                writer.Write(0);                        // drive serial number
                writer.Write(0x10);                     // volume label offset
                writer.Write((byte) 0);                 // empty volume label
                writer.Write(basePath);
                writer.Write((byte) 0);                 // empty common path suffix

                writer.Write(0);                        // terminal block
            }
        }

        /// <summary>
        /// The local base path and common path suffix of a shell link's LinkInfo, or null.
        /// </summary>
        private static string ReadShortcutTarget(string lnkPath)
        {
            if (!File.Exists(lnkPath))
                return null;
            byte[] lnk = File.ReadAllBytes(lnkPath);
            int flags = BitConverter.ToInt32(lnk, 20);
            if (BitConverter.ToInt32(lnk, 0) != HeaderSize || (flags & HasLinkInfo) == 0)
                return null;

            int linkInfo = HeaderSize;
            if ((flags & HasLinkTargetIDList) != 0)
                linkInfo += 2 + BitConverter.ToUInt16(lnk, HeaderSize);
            if ((BitConverter.ToInt32(lnk, linkInfo + 8) & VolumeIDAndLocalBasePath) == 0)
                return null;
            return ReadString(lnk, linkInfo + BitConverter.ToInt32(lnk, linkInfo + 16))
                + ReadString(lnk, linkInfo + BitConverter.ToInt32(lnk, linkInfo + 24));
        }

        private static string ReadString(byte[] bytes, int start)
        {
            int end = Array.IndexOf(bytes, (byte) 0, start);
            return Encoding.Default.GetString(bytes, start, end - start);
        }
    }
}

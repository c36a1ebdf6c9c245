/*
 * Creates, reads and removes NTFS junctions through kernel32 calls. GetJunctionTarget and
 * CreateJunction both go through ReparsePointControl, which opens the folder with a short-lived
 * handle and sends one get or set request carrying a raw REPARSE_DATA_BUFFER byte array.
 * CreateJunction first makes an ordinary folder and then writes a mount-point buffer onto it.
 * GetJunctionTarget parses that same layout back and strips the \??\ prefix that the writer adds.
 * No state is shared between calls.
 */
using System;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;

namespace BrameZo.Tools.Interop
{
    /// <summary>
    /// Junctions: folders holding a mount-point reparse point to another folder.
    /// </summary>
    public class Junction
    {
        private const uint GENERIC_READ                     = 0x80000000;
        private const uint GENERIC_WRITE                    = 0x40000000;
        private const uint FILE_SHARE_READ_WRITE_DELETE     = 0x7;
        private const uint OPEN_EXISTING                    = 3;
        private const uint FILE_FLAG_OPEN_REPARSE_POINT     = 0x00200000;
        private const uint FILE_FLAG_BACKUP_SEMANTICS       = 0x02000000;
        private const uint FSCTL_SET_REPARSE_POINT          = 0x000900A4;
        private const uint FSCTL_GET_REPARSE_POINT          = 0x000900A8;
        private const uint IO_REPARSE_TAG_MOUNT_POINT       = 0xA0000003;
        private const int  MAXIMUM_REPARSE_DATA_BUFFER_SIZE = 16 * 1024;
        private const string NonInterpretedPathPrefix       = @"\??\";
        private static readonly IntPtr INVALID_HANDLE_VALUE = new IntPtr(-1);

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern IntPtr CreateFile(string lpFileName, uint dwDesiredAccess, uint dwShareMode, IntPtr lpSecurityAttributes, uint dwCreationDisposition, uint dwFlagsAndAttributes, IntPtr hTemplateFile);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool DeviceIoControl(IntPtr hDevice, uint dwIoControlCode, byte[] lpInBuffer, int nInBufferSize, byte[] lpOutBuffer, int nOutBufferSize, out int lpBytesReturned, IntPtr lpOverlapped);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CloseHandle(IntPtr hObject);

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool RemoveDirectory(string lpPathName);

        /// <summary>
        /// Sends one reparse point request to the folder itself, not to what it points to.
        /// </summary>
        private static bool ReparsePointControl(string path, uint access, uint code, byte[] inBuffer, byte[] outBuffer)
        {
            // Backup semantics lets CreateFile return a handle for a directory, and
            // open-reparse-point makes the handle refer to the junction folder itself rather than
            // to the folder it redirects to.
            IntPtr handle = CreateFile(path, access, FILE_SHARE_READ_WRITE_DELETE, IntPtr.Zero, OPEN_EXISTING, FILE_FLAG_OPEN_REPARSE_POINT | FILE_FLAG_BACKUP_SEMANTICS, IntPtr.Zero);
            if (handle == INVALID_HANDLE_VALUE)
                return false;
            int returned;
            bool done = DeviceIoControl(handle, code, inBuffer, inBuffer == null ? 0 : inBuffer.Length, outBuffer, outBuffer == null ? 0 : outBuffer.Length, out returned, IntPtr.Zero);
            // Runs whether or not the request succeeded, so the handle is closed on every path out
            // of this method.
            CloseHandle(handle);
            return done;
        }

        /// <summary>
        /// The folder a junction points to, or null for anything else.
        /// </summary>
        public static string GetJunctionTarget(string path)
        {
            // A plain folder has no reparse data, so the method returns before any handle is
            // opened.
            if ((File.GetAttributes(path) & FileAttributes.ReparsePoint) == 0)
                return null;

            // REPARSE_DATA_BUFFER: tag, lengths at 4, substitute name offset and length at 8 and
            // 10, path buffer at 16.
            byte[] buffer = new byte[MAXIMUM_REPARSE_DATA_BUFFER_SIZE];
            // Other reparse points, such as symbolic links, carry a different tag and also give
            // null.
            if (!ReparsePointControl(path, GENERIC_READ, FSCTL_GET_REPARSE_POINT, null, buffer)
                || BitConverter.ToUInt32(buffer, 0) != IO_REPARSE_TAG_MOUNT_POINT)
                return null;

            // The offset at 8 counts from the path buffer, and both it and the length at 10 are in
            // bytes. For example, a buffer written by CreateJunction for C:\T has offset 0 and
            // length 16, so \??\C:\T is read from bytes 16 to 31.
            string target = Encoding.Unicode.GetString(buffer, 16 + BitConverter.ToUInt16(buffer, 8), BitConverter.ToUInt16(buffer, 10));
            return target.StartsWith(NonInterpretedPathPrefix) ? target.Substring(NonInterpretedPathPrefix.Length) : target;
        }

        /// <summary>
        /// Makes folder linkName in di_Dest a junction to di_Target. Null when that fails.
        /// </summary>
        public static DirectoryInfo CreateJunction(DirectoryInfo di_Dest, string linkName, DirectoryInfo di_Target)
        {
            DirectoryInfo di_Link = new DirectoryInfo(Path.Combine(di_Dest.FullName, linkName));
            // Remembered so that a failure below deletes only a folder this call created, never
            // one the caller already had.
            bool existed = di_Link.Exists;
            try
            {
                di_Link.Create();
            }
            catch (Exception)
            {
                return null;
            }

            // Substitute name and print name follow each other, each ended by a null character.
            byte[] substituteName = Encoding.Unicode.GetBytes(NonInterpretedPathPrefix + di_Target.FullName);
            byte[] printName = Encoding.Unicode.GetBytes(di_Target.FullName);
            // The buffer holds 16 bytes of header and offsets, then each name followed by a 2-byte
            // null. For C:\T the substitute name \??\C:\T takes 16 bytes and the print name 8, so
            // the buffer is 44 bytes.
            byte[] buffer = new byte[20 + substituteName.Length + printName.Length];
            BitConverter.GetBytes(IO_REPARSE_TAG_MOUNT_POINT).CopyTo(buffer, 0);
            // The data length excludes the 8 bytes of tag, length and reserved fields, giving 36
            // in the example.
            BitConverter.GetBytes((ushort) (buffer.Length - 8)).CopyTo(buffer, 4);
            // The substitute name offset at 8 stays zero from the array's initial contents.
            BitConverter.GetBytes((ushort) substituteName.Length).CopyTo(buffer, 10);
            // The print name starts after the substitute name and its null, at 18 in the example.
            BitConverter.GetBytes((ushort) (substituteName.Length + 2)).CopyTo(buffer, 12);
            BitConverter.GetBytes((ushort) printName.Length).CopyTo(buffer, 14);
            substituteName.CopyTo(buffer, 16);
            // The print name lands at byte 34, which leaves bytes 32–33 and 42–43 zero as the two
            // terminators.
            printName.CopyTo(buffer, 18 + substituteName.Length);

            if (ReparsePointControl(di_Link.FullName, GENERIC_WRITE, FSCTL_SET_REPARSE_POINT, buffer, null))
            {
                // Refresh drops the attributes cached before the reparse point was set, so the
                // caller sees the folder as a reparse point.
                di_Link.Refresh();
                return di_Link;
            }
            if (!existed)
                di_Link.Delete();
            return null;
        }

        /// <summary>
        /// Removes the junction itself; the target keeps its contents. On false the Win32 last
        /// error says why.
        /// </summary>
        public static bool DeleteJunction(string path)
        {
            return RemoveDirectory(path);
        }
    }
}

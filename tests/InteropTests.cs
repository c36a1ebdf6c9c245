/*
 * Checks that failing Junction and ShellFolderLink calls report failure without changing the
 * folders, and that ordinary folders are not taken for links.
 */
using System.IO;
using System.Runtime.InteropServices;
using BrameZo.Tools.Interop;
using Xunit;

namespace BrameZo.Tests
{
    /// <summary>
    /// The round trips of both link kinds run through the main window in WinbolicLinkTests.
    /// </summary>
    public class InteropTests
    {
        [Fact]
        public void Junction_FailuresLeaveFoldersAsTheyWere()
        {
            using (TestFolder folder = new TestFolder())
            {
                // Deleting a junction that does not exist returns false and leaves a nonzero Win32
                // error from the failed call.
                Assert.False(Junction.DeleteJunction(Path.Combine(folder.Root, "missing")));
                Assert.NotEqual(0, Marshal.GetLastWin32Error());

                // A junction named "target" in Root collides with the existing target folder, so
                // null is returned and target's file.txt must still be there.
                Assert.Null(Junction.CreateJunction(new DirectoryInfo(folder.Root), "target", new DirectoryInfo(folder.Dest)));
                Assert.True(File.Exists(folder.TargetFile));
                Assert.Null(Junction.GetJunctionTarget(folder.Target));
            }
        }

        [Fact]
        public void ShellFolderLink_OrdinaryFolderIsNoLink()
        {
            using (TestFolder folder = new TestFolder())
            {
                // A desktop.ini holding only an icon entry must not make target count as a shell
                // link; dest, which has no desktop.ini, must not either.
                File.WriteAllText(Path.Combine(folder.Target, "desktop.ini"), "[.ShellClassInfo]\r\nIconResource=folder.ico\r\n");
                Assert.Null(ShellFolderLink.IsShellFolderLink(new DirectoryInfo(folder.Target)));
                Assert.Null(ShellFolderLink.IsShellFolderLink(new DirectoryInfo(folder.Dest)));
            }
        }
    }
}

/*
 * Tests DirectoryTreeView on real folders made by TestFolder. RepopulateNode is run on a folder
 * holding a plain folder, a hidden one, a junction and a shell folder link, and Initialize is run
 * with and without the shell's drive icons.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrameZo.Tools;
using BrameZo.Tools.Interop;
using Xunit;

namespace BrameZo.Tests
{
    public class DirectoryTreeViewTests
    {
        [Fact]
        public void RepopulateNode_ListsFoldersAndLinks()
        {
            using (TestFolder folder = new TestFolder())
            using (DirectoryTreeView tree = new DirectoryTreeView())
            {
                DirectoryInfo dest = new DirectoryInfo(folder.Dest), target = new DirectoryInfo(folder.Target);
                Directory.CreateDirectory(Path.Combine(folder.Dest, "plain"));
                Directory.CreateDirectory(Path.Combine(folder.Dest, ".hidden"));
                // Both links point at target, which holds sub, so any child node under a link
                // would show that the link had been read into.
                Assert.NotNull(Junction.CreateJunction(dest, "junction", target));
                Assert.NotNull(ShellFolderLink.createShellFolderLink(dest, "shell", target));
                TreeNode node = tree.Nodes.Add("dest");
                // The node's Tag carries the DirectoryInfo that RepopulateNode is expected to
                // list.
                node.Tag = dest;

                tree.RepopulateNode(node);

                // Sorting by text fixes the order as junction, plain, shell, so names and icons
                // can be compared by position; ".hidden" must be absent while ShowHiddenFolders is
                // off.
                TreeNode[] children = node.Nodes.Cast<TreeNode>().OrderBy(n => n.Text).ToArray();
                Assert.Equal(new[] { "junction --> " + folder.Target, "plain", "shell --> " + folder.Target }, children.Select(n => n.Text));
                Assert.Equal(new[] { DirectoryTreeView.ICON_JUNCTION, DirectoryTreeView.ICON_F_CLOSED, DirectoryTreeView.ICON_SHELLLINK }, children.Select(n => n.ImageIndex));
                // The junction leads to target/sub, but links are never read into.
                Assert.Empty(children[0].Nodes);

                // Only after ShowHiddenFolders is set does a second RepopulateNode have to list
                // ".hidden".
                tree.ShowHiddenFolders = true;
                tree.RepopulateNode(node);
                Assert.Contains(node.Nodes.Cast<TreeNode>(), n => n.Text == ".hidden");
            }
        }

        [Fact]
        public void Initialize_DriveIconsFromTheShellOrTheDriveType()
        {
            using (DirectoryTreeView tree = new DirectoryTreeView())
            {
                tree.Initialize();
                // The shell's icon is appended after the eleven of the image list.
                Assert.Equal(DirectoryTreeView.ICON_F_BLUE + 1, tree.Nodes[2].ImageIndex);
                // With ShowSystemIcons off, Initialize must take the icon from the drive type, so
                // the third root node gets ICON_FIXED from the list itself.
                tree.ShowSystemIcons = false;
                tree.Initialize();
                Assert.Equal(DirectoryTreeView.ICON_FIXED, tree.Nodes[2].ImageIndex);
            }
        }
    }
}

/*
 * Drives the main window as a user would: walking its two DirectoryTreeViews with TestFolder.Walk,
 * pressing buttons with PerformClick and answering modal dialogs through TestFolder.Answer. Answer
 * is always armed before the click that opens a dialog, since PerformClick returns only once the
 * modal dialog has closed.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrameZo.Tools;
using BrameZo.WinbolicLink;
using Xunit;

namespace BrameZo.Tests
{
    public class WinbolicLinkTests
    {
        [Fact]
        public void Start_Reload_Quit()
        {
            // No using block here, because the Quit button is expected to dispose the window,
            // which the last assertion checks.
            WinbolicLink.WinbolicLink window = new WinbolicLink.WinbolicLink();
            window.Show();
            foreach (string side in new[] { "CreateLink", "LinkTo" })
            {
                DirectoryTreeView tree = TestFolder.Find<DirectoryTreeView>(window, "dtv_" + side);
                Assert.Equal(new[] { "Desktop", "My Documents", "/" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                // The temp folder is walked before the TestFolder exists, so its node holds the
                // listing from before the new folder was made.
                TreeNode tmp = TestFolder.Walk(tree, Path.GetTempPath());
                using (TestFolder folder = new TestFolder())
                {
                    // Walk's node.Expand does not reread a node that already has children, so the
                    // new folder stays unlisted until Reload.
                    Assert.DoesNotContain(tmp.Nodes.Cast<TreeNode>(), n => n.Text == Path.GetFileName(folder.Root));
                    // Reload has to reread the tree, or the Walk below fails because Single finds
                    // no node for the new folder.
                    TestFolder.Find<Button>(window, "btn_" + side + "_Reload").PerformClick();
                    TestFolder.Walk(tree, folder.Root);
                }
            }
            TestFolder.Find<Button>(window, "btn_Quit").PerformClick();
            Assert.True(window.IsDisposed);
        }

        [Fact]
        public void NewFolder_AsksTheNameAndRefusesADuplicate()
        {
            using (TestFolder folder = new TestFolder())
            using (WinbolicLink.WinbolicLink window = new WinbolicLink.WinbolicLink())
            {
                window.Show();
                DirectoryTreeView right = TestFolder.Find<DirectoryTreeView>(window, "dtv_LinkTo");
                right.SelectedNode = TestFolder.Walk(right, folder.Root);
                Button newFolder = TestFolder.Find<Button>(window, "btn_LinkTo_NewFolder");
                // OK must stay disabled until a name is typed; typing "made" enables it and the
                // click closes the dialog.
                Action<Dialog_GetString> typeMade = dialog =>
                {
                    Button ok = TestFolder.Find<Button>(dialog, "btn_OK");
                    Assert.False(ok.Enabled);
                    dialog.NewText = "made";
                    Assert.True(ok.Enabled);
                    ok.PerformClick();
                };
                // Armed before the click, because the click shows Dialog_GetString modally and
                // blocks until it is answered.
                TestFolder.Answer(typeMade);
                newFolder.PerformClick();
                Assert.True(Directory.Exists(Path.Combine(folder.Root, "made")));

                string messageBox = null;
                // The second round types the same name again; inside it a second Answer for any
                // Form catches the message box expected for the duplicate, keeps its caption and
                // closes it.
                TestFolder.Answer<Dialog_GetString>(dialog =>
                {
                    typeMade(dialog);
                    TestFolder.Answer<Form>(box => { messageBox = box.Text; box.Close(); });
                });
                newFolder.PerformClick();
                Assert.Equal("Unable to create new folder", messageBox);
                // The refused duplicate must not add a second "made" node under the selected
                // folder.
                Assert.Single(right.SelectedNode.Nodes.Cast<TreeNode>(), n => n.Text == "made");
            }
        }

        [Theory]
        [InlineData("btn_Create_Junction", DirectoryTreeView.ICON_JUNCTION)]
        [InlineData("btn_Create_Shell", DirectoryTreeView.ICON_SHELLLINK)]
        public void CreateLink_ThenDeleteLink(string createButton, int linkIcon)
        {
            using (TestFolder folder = new TestFolder())
            using (WinbolicLink.WinbolicLink window = new WinbolicLink.WinbolicLink())
            {
                window.Show();
                DirectoryTreeView left = TestFolder.Find<DirectoryTreeView>(window, "dtv_CreateLink");
                DirectoryTreeView right = TestFolder.Find<DirectoryTreeView>(window, "dtv_LinkTo");
                left.SelectedNode = TestFolder.Walk(left, folder.Dest);
                right.SelectedNode = TestFolder.Walk(right, folder.Target);
                // Selecting a folder in the left tree is expected to copy its path into
                // tb_CreateLink, where the link is made.
                Assert.Equal(folder.Dest, TestFolder.Find<TextBox>(window, "tb_CreateLink").Text);
                TestFolder.Find<TextBox>(window, "tb_LinkName").Text = "link";

                TestFolder.Find<Button>(window, createButton).PerformClick();

                // The status bar and the new node both show a link as its name, " --> " and the
                // target path.
                Assert.Equal("Created Link: link --> " + folder.Target, TestFolder.Find<StatusBarPanel>(window, "statusBar").Text);
                TreeNode link = left.SelectedNode.Nodes.Cast<TreeNode>().Single(n => n.Text == "link --> " + folder.Target);
                Assert.Equal(linkIcon, link.ImageIndex);

                Button deleteLink = TestFolder.Find<Button>(window, "btn_DeleteLink");
                // Delete stays disabled while a plain folder is selected and is enabled only once
                // the link node is selected.
                Assert.False(deleteLink.Enabled);
                left.SelectedNode = link;
                Assert.True(deleteLink.Enabled);
                deleteLink.PerformClick();

                Assert.False(Directory.Exists(Path.Combine(folder.Dest, "link")));
                // Removing the link must leave the target folder's contents in place.
                Assert.True(File.Exists(folder.TargetFile));
                Assert.DoesNotContain(left.SelectedNode.Nodes.Cast<TreeNode>(), n => n.Text.StartsWith("link"));
            }
        }
    }
}

/*
 * Runs the main window of a tool for making directory links. The left tree picks the folder a new
 * link is created in, and the right tree picks the folder it points to. Create Shell and Create
 * Junction both go through CreateLink, which differs only in the CreateLinkFunction delegate it
 * calls, and then adds and refreshes the new node. Every tree node carries a DirectoryInfo in its
 * Tag. Its ImageIndex marks junctions and shell folder links, which decides which buttons are
 * enabled after a selection and which delete routine runs.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using BrameZo.Tools;
using BrameZo.Tools.Interop;


namespace BrameZo.WinbolicLink
{
	public partial class WinbolicLink : System.Windows.Forms.Form
	{
		#region Windows Form Designer generated variables
		private System.Windows.Forms.Panel pnl_Main;
		private System.Windows.Forms.GroupBox gb_CreateLink;
		private System.Windows.Forms.Splitter splt_Main;
		private System.Windows.Forms.GroupBox gb_LinkTo;
		private System.Windows.Forms.StatusBar statusBar_Main;
		private System.Windows.Forms.StatusBarPanel statusBar;
		private System.Windows.Forms.Button btn_Create_Shell;
		private System.Windows.Forms.Button btn_Create_Junction;
		private System.Windows.Forms.Button btn_Help;
		private System.Windows.Forms.Button btn_Quit;
		private System.Windows.Forms.Button btn_About;
		private System.Windows.Forms.Label lbl_CreateLink;
		private System.Windows.Forms.Button btn_Options;
		private System.Windows.Forms.TextBox tb_LinkName;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList il_General;
		private System.Windows.Forms.ToolTip tt_General;
		private System.Windows.Forms.TextBox tb_CreateLink;
		private System.Windows.Forms.Button btn_LinkTo_NewFolder;
		private System.Windows.Forms.Panel pnl_CreateLink;
		private System.Windows.Forms.Panel pnl_LinkTo;
		private DirectoryTreeView dtv_CreateLink;
		private DirectoryTreeView dtv_LinkTo;
		private System.Windows.Forms.Button btn_CreateLink_NewFolder;
		private System.Windows.Forms.Button btn_DeleteLink;
		private System.Windows.Forms.Label lbl_Warning;
		private System.Windows.Forms.Button btn_CreateLink_Reload;
		private System.Windows.Forms.Button btn_LinkTo_Reload;
		/// <summary>
		/// Both dialogs are created on first use and kept, so Help reads its data from the resource
		/// only once per window.
		/// </summary>
		private Dialog_About dlg_About = null;
		private Dialog_Help dlg_Help = null;
		private System.Windows.Forms.TextBox tb_LinkTo;
		#endregion

		public WinbolicLink()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) 
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Blocks on the message loop until the main window closes.
			Application.Run(new WinbolicLink());
		}
		
		
		private void WinbolicLink_Load(object sender, System.EventArgs e)
		{
			// Fills both trees when the form loads; the selection and link handlers cast each
			// node's Tag to DirectoryInfo.
			dtv_CreateLink.Initialize();
			dtv_LinkTo.Initialize();
		}

		private void btn_Quit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void btn_About_Click(object sender, System.EventArgs e)
		{
			// A modal form closed with Close is hidden rather than disposed, so the stored
			// instance can be shown again.
			if (dlg_About == null)
				(dlg_About = new Dialog_About()).ShowDialog();
			else
				dlg_About.ShowDialog();
		}

		private void btn_Help_Click(object sender, System.EventArgs e)
		{
			if (dlg_Help == null)
				(dlg_Help = new Dialog_Help()).ShowDialog();
			else
				dlg_Help.ShowDialog();
		}

		private void dtv_CreateLink_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			this.tb_CreateLink.Text = ((DirectoryInfo)e.Node.Tag).FullName;
			// ICON_JUNCTION and ICON_SHELLLINK are the images btn_DeleteLink_Click removes as a
			// junction or a shell folder link. Only those nodes enable Delete, and no new folder
			// is made inside them.
			if ((e.Node.ImageIndex == DirectoryTreeView.ICON_JUNCTION) || (e.Node.ImageIndex == DirectoryTreeView.ICON_SHELLLINK))
			{
				btn_CreateLink_NewFolder.Enabled = false;
				btn_DeleteLink.Enabled = true;
				return;
			}
			else
			{
				btn_CreateLink_NewFolder.Enabled = true;
				btn_DeleteLink.Enabled = false;
			}
		}

		private void dtv_LinkTo_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			this.tb_LinkTo.Text = ((DirectoryInfo)e.Node.Tag).FullName;
			if ((e.Node.ImageIndex == DirectoryTreeView.ICON_JUNCTION) || (e.Node.ImageIndex == DirectoryTreeView.ICON_SHELLLINK))
			{
				// TabStop follows Enabled, so link nodes also take the button out of the tab
				// order.
				btn_LinkTo_NewFolder.Enabled = btn_LinkTo_NewFolder.TabStop = false;
			}
			else
			{
				btn_LinkTo_NewFolder.Enabled = btn_LinkTo_NewFolder.TabStop = true;
			}
		}

		private void btn_CreateLink_Reload_Click(object sender, System.EventArgs e)
		{
			dtv_CreateLink.Initialize();
		}

		private void btn_LinkTo_Reload_Click(object sender, System.EventArgs e)
		{
			dtv_LinkTo.Initialize();
		}

		private void btn_CreateLink_NewFolder_Click(object sender, System.EventArgs e)
		{
			newFolder(dtv_CreateLink);
		}

		private void btn_LinkTo_NewFolder_Click(object sender, System.EventArgs e)
		{
			newFolder(dtv_LinkTo);
		}

		private void newFolder(DirectoryTreeView treeView)
		{
			TreeNode parentNode = treeView.SelectedNode;
			// The new folder's parent is the selected node, so with no selection nothing happens.
			if (parentNode == null) return;

			Dialog_GetString getString = new Dialog_GetString();
			getString.Label = "New Name:";
			getString.Title = "Create Folder";
			// Cancel or an empty name ends here. The dialog is disposed on every path because
			// ShowDialog does not dispose it.
			if (DialogResult.OK != getString.ShowDialog(this)) { getString.Dispose(); return; }
			if (getString.NewText.Length < 1) { getString.Dispose(); return; }

			DirectoryInfo di_Parent = (DirectoryInfo)parentNode.Tag;

			// Parent and name are joined with a backslash, e.g. parent C:\Data and name Logs is
			// checked as C:\Data\Logs. An existing folder shows an error and nothing is created.
			if (Directory.Exists(di_Parent.FullName + @"\" + getString.NewText))
			{
				MessageBox.Show("Folder already exists!", "Unable to create new folder", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				try
				{
					DirectoryInfo subDir = di_Parent.CreateSubdirectory(getString.NewText);
					TreeNode subFolderNode = parentNode.Nodes.Add(getString.NewText);
					subFolderNode.Tag = subDir;
				}
				catch (DirectoryNotFoundException)
				{
					MessageBox.Show("Failed to create new folder in \"" + di_Parent.FullName + "\". Is there a disk in the drive?", "Unable to create new folder", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				catch (Exception e)
				{
					MessageBox.Show(e.Message, "Unable to create new folder", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			// The selected node is repopulated and expanded whether or not the folder was created.
			getString.Dispose();
			treeView.RepopulateNode(treeView.SelectedNode);
			treeView.SelectedNode.Expand();

		}

		private void btn_Create_Shell_Click(object sender, System.EventArgs e)
		{
			// Each button passes a static method matching CreateLinkFunction, and CreateLink does
			// the rest.
			CreateLink(new CreateLinkFunction(ShellFolderLink.createShellFolderLink), e);
		}

		private void btn_Create_Junction_Click(object sender, System.EventArgs e)
		{
			CreateLink(new CreateLinkFunction(Junction.CreateJunction), e);
		}

		private TreeNode CreateLink(CreateLinkFunction createLinkFunction, System.EventArgs e)
		{
			// Clearing the status first means a rejected or failed attempt leaves no earlier
			// success message.
			statusBar.Text = "";
			string linkName = tb_LinkName.Text;
			// Both trees need a selection and the name must be non-empty. Each failure warns and
			// returns null without calling the delegate.
			if ((dtv_CreateLink.SelectedNode == null) || (dtv_LinkTo.SelectedNode == null))
			{
				MessageBox.Show("Please select the location to create the link in and the location the link points to.", "Link Creation Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return null;
			}
			
			if (linkName.Length < 1)
			{
				MessageBox.Show("Please type in a name for the link to be created.", "Link Creation Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return null;
			}

			DirectoryInfo di_Dest = (DirectoryInfo)dtv_CreateLink.SelectedNode.Tag;
			DirectoryInfo di_Target = (DirectoryInfo)dtv_LinkTo.SelectedNode.Tag;

			// A null result is taken as no link made: the method returns null with no message, and
			// the status stays empty.
			DirectoryInfo di_Created = createLinkFunction(di_Dest, linkName, di_Target);
			if (di_Created != null)
			{
				// The returned DirectoryInfo becomes the new node's Tag. For example, name Docs
				// and target D:\Share give the status "Created Link: Docs --> D:\Share".
				TreeNode linkNode = dtv_CreateLink.SelectedNode.Nodes.Add(linkName);
				linkNode.Tag = di_Created;
				statusBar.Text = "Created Link: " + linkName + " --> " + di_Target.FullName;
				dtv_CreateLink.RepopulateNode(dtv_CreateLink.SelectedNode);
				dtv_CreateLink.SelectedNode.Expand();
				
				return linkNode;
			}

			return null;
		}

		private void btn_DeleteLink_Click(object sender, System.EventArgs e)
		{
			TreeNode selectedNode = dtv_CreateLink.SelectedNode;
			if (selectedNode == null) return;

			// The node's icon picks the removal routine. A node with any other icon is left
			// unchanged.
			if (selectedNode.ImageIndex == DirectoryTreeView.ICON_JUNCTION)
			{
				DirectoryInfo junctionInfo = (DirectoryInfo)selectedNode.Tag;
				if (Junction.DeleteJunction(junctionInfo.FullName))
				{
					// The parent is repopulated and expanded so the tree shows the folder without
					// the removed link.
					TreeNode parentNode = selectedNode.Parent;
					dtv_CreateLink.RepopulateNode(parentNode);
					parentNode.Expand();
				}
				else
				{
					// The reason text and number come from Marshal.GetLastWin32Error after
					// DeleteJunction returns false.
					MessageBox.Show("Failed to unlink junction \"" + junctionInfo.Name + "\".\nReason: " + Kernel32IO.GetStringForError(Marshal.GetLastWin32Error()) + "(" + Marshal.GetLastWin32Error() + ")");
				}
			}
			else if (selectedNode.ImageIndex == DirectoryTreeView.ICON_SHELLLINK)
			{
				DirectoryInfo linkInfo = (DirectoryInfo)selectedNode.Tag;
				if (ShellFolderLink.DeleteShellFolderLink(linkInfo))	
				{
					TreeNode parentNode = selectedNode.Parent;
					dtv_CreateLink.RepopulateNode(parentNode);
					parentNode.Expand();
				}
				else
				{
					MessageBox.Show("Failed to remove shell folder link \"" + linkInfo.Name + "\".");
				}
			}

		}
		
		/// <summary>
		/// Shared signature of Junction.CreateJunction and ShellFolderLink.createShellFolderLink.
		/// It takes the destination folder, the link name and the target folder, and returns the
		/// created link's DirectoryInfo or null.
		/// </summary>
		delegate DirectoryInfo CreateLinkFunction(DirectoryInfo di_Dest, string linkName, DirectoryInfo di_Target);
	
	}
}

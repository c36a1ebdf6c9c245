namespace BrameZo.WinbolicLink
{
	public partial class WinbolicLink
	{
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pnl_Main = new System.Windows.Forms.Panel();
			this.gb_CreateLink = new System.Windows.Forms.GroupBox();
			this.pnl_CreateLink = new System.Windows.Forms.Panel();
			this.dtv_CreateLink = new BrameZo.Tools.DirectoryTreeView();
			this.tb_CreateLink = new System.Windows.Forms.TextBox();
			this.btn_CreateLink_NewFolder = new System.Windows.Forms.Button();
			this.btn_CreateLink_Reload = new System.Windows.Forms.Button();
			this.btn_DeleteLink = new System.Windows.Forms.Button();
			this.splt_Main = new System.Windows.Forms.Splitter();
			this.gb_LinkTo = new System.Windows.Forms.GroupBox();
			this.pnl_LinkTo = new System.Windows.Forms.Panel();
			this.dtv_LinkTo = new BrameZo.Tools.DirectoryTreeView();
			this.tb_LinkTo = new System.Windows.Forms.TextBox();
			this.btn_LinkTo_NewFolder = new System.Windows.Forms.Button();
			this.btn_LinkTo_Reload = new System.Windows.Forms.Button();
			this.lbl_CreateLink = new System.Windows.Forms.Label();
			this.tb_LinkName = new System.Windows.Forms.TextBox();
			this.btn_Create_Junction = new System.Windows.Forms.Button();
			this.btn_Create_Shell = new System.Windows.Forms.Button();
			this.btn_Options = new System.Windows.Forms.Button();
			this.btn_Help = new System.Windows.Forms.Button();
			this.btn_About = new System.Windows.Forms.Button();
			this.btn_Quit = new System.Windows.Forms.Button();
			this.lbl_Warning = new System.Windows.Forms.Label();
			this.statusBar_Main = new System.Windows.Forms.StatusBar();
			this.statusBar = new System.Windows.Forms.StatusBarPanel();
			this.il_General = new System.Windows.Forms.ImageList(this.components);
			this.tt_General = new System.Windows.Forms.ToolTip(this.components);
			this.pnl_Main.SuspendLayout();
			this.gb_CreateLink.SuspendLayout();
			this.pnl_CreateLink.SuspendLayout();
			this.gb_LinkTo.SuspendLayout();
			this.pnl_LinkTo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.statusBar)).BeginInit();
			this.SuspendLayout();
			// 
			// pnl_Main
			// 
			this.pnl_Main.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.pnl_Main.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.gb_LinkTo,
				this.splt_Main,
				this.gb_CreateLink});
			this.pnl_Main.Location = new System.Drawing.Point(8, 8);
			this.pnl_Main.Name = "pnl_Main";
			this.pnl_Main.Size = new System.Drawing.Size(616, 316);
			this.pnl_Main.TabIndex = 0;
			// 
			// gb_CreateLink
			// 
			this.gb_CreateLink.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.pnl_CreateLink,
				this.tb_CreateLink,
				this.btn_CreateLink_NewFolder,
				this.btn_CreateLink_Reload,
				this.btn_DeleteLink});
			this.gb_CreateLink.Dock = System.Windows.Forms.DockStyle.Left;
			this.gb_CreateLink.Name = "gb_CreateLink";
			this.gb_CreateLink.Size = new System.Drawing.Size(300, 316);
			this.gb_CreateLink.TabIndex = 0;
			this.gb_CreateLink.TabStop = false;
			this.gb_CreateLink.Text = "Create link in";
			// 
			// pnl_CreateLink
			// 
			this.pnl_CreateLink.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.pnl_CreateLink.Controls.Add(this.dtv_CreateLink);
			this.pnl_CreateLink.Location = new System.Drawing.Point(8, 16);
			this.pnl_CreateLink.Name = "pnl_CreateLink";
			this.pnl_CreateLink.Size = new System.Drawing.Size(284, 236);
			this.pnl_CreateLink.TabIndex = 0;
			// 
			// dtv_CreateLink
			// 
			this.dtv_CreateLink.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dtv_CreateLink.HideSelection = false;
			this.dtv_CreateLink.Name = "dtv_CreateLink";
			this.dtv_CreateLink.TabIndex = 0;
			this.dtv_CreateLink.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.dtv_CreateLink_AfterSelect);
			// 
			// tb_CreateLink
			// 
			this.tb_CreateLink.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tb_CreateLink.Location = new System.Drawing.Point(8, 258);
			this.tb_CreateLink.Name = "tb_CreateLink";
			this.tb_CreateLink.ReadOnly = true;
			this.tb_CreateLink.Size = new System.Drawing.Size(284, 20);
			this.tb_CreateLink.TabIndex = 1;
			// 
			// btn_CreateLink_NewFolder
			// 
			this.btn_CreateLink_NewFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btn_CreateLink_NewFolder.Location = new System.Drawing.Point(8, 284);
			this.btn_CreateLink_NewFolder.Name = "btn_CreateLink_NewFolder";
			this.btn_CreateLink_NewFolder.Size = new System.Drawing.Size(88, 23);
			this.btn_CreateLink_NewFolder.TabIndex = 2;
			this.btn_CreateLink_NewFolder.Text = "New Folder";
			this.tt_General.SetToolTip(this.btn_CreateLink_NewFolder, "Create a folder in the selected folder");
			this.btn_CreateLink_NewFolder.Click += new System.EventHandler(this.btn_CreateLink_NewFolder_Click);
			// 
			// btn_CreateLink_Reload
			// 
			this.btn_CreateLink_Reload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btn_CreateLink_Reload.Location = new System.Drawing.Point(100, 284);
			this.btn_CreateLink_Reload.Name = "btn_CreateLink_Reload";
			this.btn_CreateLink_Reload.Size = new System.Drawing.Size(88, 23);
			this.btn_CreateLink_Reload.TabIndex = 3;
			this.btn_CreateLink_Reload.Text = "Reload";
			this.tt_General.SetToolTip(this.btn_CreateLink_Reload, "Read the folder tree again");
			this.btn_CreateLink_Reload.Click += new System.EventHandler(this.btn_CreateLink_Reload_Click);
			// 
			// btn_DeleteLink
			// 
			this.btn_DeleteLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btn_DeleteLink.Enabled = false;
			this.btn_DeleteLink.Location = new System.Drawing.Point(192, 284);
			this.btn_DeleteLink.Name = "btn_DeleteLink";
			this.btn_DeleteLink.Size = new System.Drawing.Size(88, 23);
			this.btn_DeleteLink.TabIndex = 4;
			this.btn_DeleteLink.Text = "Delete Link";
			this.tt_General.SetToolTip(this.btn_DeleteLink, "Remove the selected link; its target keeps its contents");
			this.btn_DeleteLink.Click += new System.EventHandler(this.btn_DeleteLink_Click);
			// 
			// splt_Main
			// 
			this.splt_Main.Name = "splt_Main";
			this.splt_Main.Size = new System.Drawing.Size(3, 316);
			this.splt_Main.TabIndex = 1;
			this.splt_Main.TabStop = false;
			// 
			// gb_LinkTo
			// 
			this.gb_LinkTo.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.pnl_LinkTo,
				this.tb_LinkTo,
				this.btn_LinkTo_NewFolder,
				this.btn_LinkTo_Reload});
			this.gb_LinkTo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gb_LinkTo.Name = "gb_LinkTo";
			this.gb_LinkTo.Size = new System.Drawing.Size(313, 316);
			this.gb_LinkTo.TabIndex = 2;
			this.gb_LinkTo.TabStop = false;
			this.gb_LinkTo.Text = "Link to";
			// 
			// pnl_LinkTo
			// 
			this.pnl_LinkTo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.pnl_LinkTo.Controls.Add(this.dtv_LinkTo);
			this.pnl_LinkTo.Location = new System.Drawing.Point(8, 16);
			this.pnl_LinkTo.Name = "pnl_LinkTo";
			this.pnl_LinkTo.Size = new System.Drawing.Size(297, 236);
			this.pnl_LinkTo.TabIndex = 0;
			// 
			// dtv_LinkTo
			// 
			this.dtv_LinkTo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dtv_LinkTo.HideSelection = false;
			this.dtv_LinkTo.Name = "dtv_LinkTo";
			this.dtv_LinkTo.TabIndex = 0;
			this.dtv_LinkTo.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.dtv_LinkTo_AfterSelect);
			// 
			// tb_LinkTo
			// 
			this.tb_LinkTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tb_LinkTo.Location = new System.Drawing.Point(8, 258);
			this.tb_LinkTo.Name = "tb_LinkTo";
			this.tb_LinkTo.ReadOnly = true;
			this.tb_LinkTo.Size = new System.Drawing.Size(297, 20);
			this.tb_LinkTo.TabIndex = 1;
			// 
			// btn_LinkTo_NewFolder
			// 
			this.btn_LinkTo_NewFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btn_LinkTo_NewFolder.Location = new System.Drawing.Point(8, 284);
			this.btn_LinkTo_NewFolder.Name = "btn_LinkTo_NewFolder";
			this.btn_LinkTo_NewFolder.Size = new System.Drawing.Size(88, 23);
			this.btn_LinkTo_NewFolder.TabIndex = 2;
			this.btn_LinkTo_NewFolder.Text = "New Folder";
			this.tt_General.SetToolTip(this.btn_LinkTo_NewFolder, "Create a folder in the selected folder");
			this.btn_LinkTo_NewFolder.Click += new System.EventHandler(this.btn_LinkTo_NewFolder_Click);
			// 
			// btn_LinkTo_Reload
			// 
			this.btn_LinkTo_Reload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btn_LinkTo_Reload.Location = new System.Drawing.Point(100, 284);
			this.btn_LinkTo_Reload.Name = "btn_LinkTo_Reload";
			this.btn_LinkTo_Reload.Size = new System.Drawing.Size(88, 23);
			this.btn_LinkTo_Reload.TabIndex = 3;
			this.btn_LinkTo_Reload.Text = "Reload";
			this.tt_General.SetToolTip(this.btn_LinkTo_Reload, "Read the folder tree again");
			this.btn_LinkTo_Reload.Click += new System.EventHandler(this.btn_LinkTo_Reload_Click);
			// 
			// lbl_CreateLink
			// 
			this.lbl_CreateLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lbl_CreateLink.Location = new System.Drawing.Point(8, 335);
			this.lbl_CreateLink.Name = "lbl_CreateLink";
			this.lbl_CreateLink.Size = new System.Drawing.Size(72, 16);
			this.lbl_CreateLink.TabIndex = 1;
			this.lbl_CreateLink.Text = "Link name:";
			// 
			// tb_LinkName
			// 
			this.tb_LinkName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.tb_LinkName.Location = new System.Drawing.Point(80, 332);
			this.tb_LinkName.Name = "tb_LinkName";
			this.tb_LinkName.Size = new System.Drawing.Size(224, 20);
			this.tb_LinkName.TabIndex = 2;
			// 
			// btn_Create_Junction
			// 
			this.btn_Create_Junction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btn_Create_Junction.Location = new System.Drawing.Point(312, 331);
			this.btn_Create_Junction.Name = "btn_Create_Junction";
			this.btn_Create_Junction.Size = new System.Drawing.Size(112, 23);
			this.btn_Create_Junction.TabIndex = 3;
			this.btn_Create_Junction.Text = "Create Junction";
			this.tt_General.SetToolTip(this.btn_Create_Junction, "Create a junction to the folder on the right");
			this.btn_Create_Junction.Click += new System.EventHandler(this.btn_Create_Junction_Click);
			// 
			// btn_Create_Shell
			// 
			this.btn_Create_Shell.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btn_Create_Shell.Location = new System.Drawing.Point(432, 331);
			this.btn_Create_Shell.Name = "btn_Create_Shell";
			this.btn_Create_Shell.Size = new System.Drawing.Size(112, 23);
			this.btn_Create_Shell.TabIndex = 4;
			this.btn_Create_Shell.Text = "Create Shell Link";
			this.tt_General.SetToolTip(this.btn_Create_Shell, "Create a shell folder link to the folder on the right");
			this.btn_Create_Shell.Click += new System.EventHandler(this.btn_Create_Shell_Click);
			// 
			// btn_Options
			// 
			this.btn_Options.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btn_Options.Enabled = false;
			this.btn_Options.Location = new System.Drawing.Point(8, 362);
			this.btn_Options.Name = "btn_Options";
			this.btn_Options.TabIndex = 5;
			this.btn_Options.Text = "Options";
			// 
			// btn_Help
			// 
			this.btn_Help.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btn_Help.Location = new System.Drawing.Point(88, 362);
			this.btn_Help.Name = "btn_Help";
			this.btn_Help.TabIndex = 6;
			this.btn_Help.Text = "Help";
			this.tt_General.SetToolTip(this.btn_Help, "Show help");
			this.btn_Help.Click += new System.EventHandler(this.btn_Help_Click);
			// 
			// btn_About
			// 
			this.btn_About.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btn_About.Location = new System.Drawing.Point(168, 362);
			this.btn_About.Name = "btn_About";
			this.btn_About.TabIndex = 7;
			this.btn_About.Text = "About";
			this.tt_General.SetToolTip(this.btn_About, "About this program");
			this.btn_About.Click += new System.EventHandler(this.btn_About_Click);
			// 
			// btn_Quit
			// 
			this.btn_Quit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_Quit.Location = new System.Drawing.Point(549, 362);
			this.btn_Quit.Name = "btn_Quit";
			this.btn_Quit.TabIndex = 8;
			this.btn_Quit.Text = "Quit";
			this.tt_General.SetToolTip(this.btn_Quit, "Close the program");
			this.btn_Quit.Click += new System.EventHandler(this.btn_Quit_Click);
			// 
			// lbl_Warning
			// 
			this.lbl_Warning.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lbl_Warning.Location = new System.Drawing.Point(8, 392);
			this.lbl_Warning.Name = "lbl_Warning";
			this.lbl_Warning.Size = new System.Drawing.Size(616, 16);
			this.lbl_Warning.TabIndex = 9;
			this.lbl_Warning.Text = "Warning: deleting files inside a link deletes them in the folder it points to.";
			// 
			// statusBar_Main
			// 
			this.statusBar_Main.Location = new System.Drawing.Point(0, 412);
			this.statusBar_Main.Name = "statusBar_Main";
			this.statusBar_Main.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
				this.statusBar});
			this.statusBar_Main.ShowPanels = true;
			this.statusBar_Main.Size = new System.Drawing.Size(632, 22);
			this.statusBar_Main.TabIndex = 10;
			// 
			// statusBar
			// 
			this.statusBar.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			// 
			// WinbolicLink
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(632, 434);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.pnl_Main,
				this.lbl_CreateLink,
				this.tb_LinkName,
				this.btn_Create_Junction,
				this.btn_Create_Shell,
				this.btn_Options,
				this.btn_Help,
				this.btn_About,
				this.btn_Quit,
				this.lbl_Warning,
				this.statusBar_Main});
			this.Name = "WinbolicLink";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "WinbolicLink";
			this.Load += new System.EventHandler(this.WinbolicLink_Load);
			this.pnl_Main.ResumeLayout(false);
			this.gb_CreateLink.ResumeLayout(false);
			this.pnl_CreateLink.ResumeLayout(false);
			this.gb_LinkTo.ResumeLayout(false);
			this.pnl_LinkTo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.statusBar)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}

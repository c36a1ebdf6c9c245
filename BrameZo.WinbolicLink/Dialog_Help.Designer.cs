namespace BrameZo.WinbolicLink
{
	public partial class Dialog_Help
	{
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lbl_Title = new System.Windows.Forms.Label();
			this.lbl_Copyright = new System.Windows.Forms.Label();
			this.pnl_Main = new System.Windows.Forms.Panel();
			this.lv_Contents = new System.Windows.Forms.ListView();
			this.splitter_Main = new System.Windows.Forms.Splitter();
			this.rtb_Content = new System.Windows.Forms.RichTextBox();
			this.btn_Save = new System.Windows.Forms.Button();
			this.btn_Close = new System.Windows.Forms.Button();
			this.pnl_Main.SuspendLayout();
			this.SuspendLayout();
			// 
			// lbl_Title
			// 
			this.lbl_Title.Location = new System.Drawing.Point(8, 8);
			this.lbl_Title.Name = "lbl_Title";
			this.lbl_Title.Size = new System.Drawing.Size(300, 16);
			this.lbl_Title.TabIndex = 0;
			this.lbl_Title.Text = "WinbolicLink Help";
			// 
			// lbl_Copyright
			// 
			this.lbl_Copyright.Location = new System.Drawing.Point(8, 26);
			this.lbl_Copyright.Name = "lbl_Copyright";
			this.lbl_Copyright.Size = new System.Drawing.Size(300, 16);
			this.lbl_Copyright.TabIndex = 1;
			this.lbl_Copyright.Text = "Copyright (C) BrameZo";
			// 
			// pnl_Main
			// 
			this.pnl_Main.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.pnl_Main.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.rtb_Content,
				this.splitter_Main,
				this.lv_Contents});
			this.pnl_Main.Location = new System.Drawing.Point(8, 48);
			this.pnl_Main.Name = "pnl_Main";
			this.pnl_Main.Size = new System.Drawing.Size(504, 272);
			this.pnl_Main.TabIndex = 2;
			// 
			// lv_Contents
			// 
			this.lv_Contents.Dock = System.Windows.Forms.DockStyle.Left;
			this.lv_Contents.HideSelection = false;
			this.lv_Contents.MultiSelect = false;
			this.lv_Contents.Name = "lv_Contents";
			this.lv_Contents.Size = new System.Drawing.Size(160, 272);
			this.lv_Contents.TabIndex = 0;
			this.lv_Contents.View = System.Windows.Forms.View.List;
			this.lv_Contents.SelectedIndexChanged += new System.EventHandler(this.lv_Contents_SelectedIndexChanged);
			// 
			// splitter_Main
			// 
			this.splitter_Main.Name = "splitter_Main";
			this.splitter_Main.Size = new System.Drawing.Size(3, 272);
			this.splitter_Main.TabIndex = 1;
			this.splitter_Main.TabStop = false;
			// 
			// rtb_Content
			// 
			this.rtb_Content.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rtb_Content.Name = "rtb_Content";
			this.rtb_Content.Size = new System.Drawing.Size(341, 272);
			this.rtb_Content.TabIndex = 2;
			// 
			// btn_Save
			// 
			this.btn_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_Save.Location = new System.Drawing.Point(356, 328);
			this.btn_Save.Name = "btn_Save";
			this.btn_Save.TabIndex = 3;
			this.btn_Save.Text = "Save";
			this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
			// 
			// btn_Close
			// 
			this.btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_Close.Location = new System.Drawing.Point(437, 328);
			this.btn_Close.Name = "btn_Close";
			this.btn_Close.TabIndex = 4;
			this.btn_Close.Text = "Close";
			this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
			// 
			// Dialog_Help
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btn_Close;
			this.ClientSize = new System.Drawing.Size(520, 360);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lbl_Title,
				this.lbl_Copyright,
				this.pnl_Main,
				this.btn_Save,
				this.btn_Close});
			this.Name = "Dialog_Help";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "WinbolicLink Help";
			this.pnl_Main.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}

namespace BrameZo.WinbolicLink
{
	public partial class Dialog_About
	{
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lbl_BrameZo = new System.Windows.Forms.Label();
			this.lbl_Version = new System.Windows.Forms.Label();
			this.lbl_Copyright = new System.Windows.Forms.Label();
			this.link_BrameZo = new System.Windows.Forms.LinkLabel();
			this.btn_OK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbl_BrameZo
			// 
			this.lbl_BrameZo.Location = new System.Drawing.Point(8, 8);
			this.lbl_BrameZo.Name = "lbl_BrameZo";
			this.lbl_BrameZo.Size = new System.Drawing.Size(264, 16);
			this.lbl_BrameZo.TabIndex = 0;
			this.lbl_BrameZo.Text = "WinbolicLink";
			// 
			// lbl_Version
			// 
			this.lbl_Version.Location = new System.Drawing.Point(8, 32);
			this.lbl_Version.Name = "lbl_Version";
			this.lbl_Version.Size = new System.Drawing.Size(264, 16);
			this.lbl_Version.TabIndex = 1;
			// 
			// lbl_Copyright
			// 
			this.lbl_Copyright.Location = new System.Drawing.Point(8, 56);
			this.lbl_Copyright.Name = "lbl_Copyright";
			this.lbl_Copyright.Size = new System.Drawing.Size(264, 16);
			this.lbl_Copyright.TabIndex = 2;
			this.lbl_Copyright.Text = "Copyright (C) BrameZo";
			// 
			// link_BrameZo
			// 
			this.link_BrameZo.Location = new System.Drawing.Point(8, 80);
			this.link_BrameZo.Name = "link_BrameZo";
			this.link_BrameZo.Size = new System.Drawing.Size(264, 16);
			this.link_BrameZo.TabIndex = 3;
			this.link_BrameZo.TabStop = true;
			this.link_BrameZo.Text = "http://www.bramezo.example/";
			this.link_BrameZo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_BrameZo_LinkClicked);
			// 
			// btn_OK
			// 
			this.btn_OK.Location = new System.Drawing.Point(104, 108);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.TabIndex = 4;
			this.btn_OK.Text = "OK";
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
			// 
			// Dialog_About
			// 
			this.AcceptButton = this.btn_OK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btn_OK;
			this.ClientSize = new System.Drawing.Size(282, 140);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lbl_BrameZo,
				this.lbl_Version,
				this.lbl_Copyright,
				this.link_BrameZo,
				this.btn_OK});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Dialog_About";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About WinbolicLink";
			this.Load += new System.EventHandler(this.Dialog_About_Load);
			this.ResumeLayout(false);

		}
		#endregion
	}
}

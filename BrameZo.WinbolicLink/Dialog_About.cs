/*
 * Shows a modal About box that sets its version label on load, closes on OK, and passes the
 * publisher's site address to Process.Start when the link is clicked.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BrameZo.WinbolicLink
{
	public partial class Dialog_About : System.Windows.Forms.Form
	{
		private System.Windows.Forms.LinkLabel link_BrameZo;
		private System.Windows.Forms.Button btn_OK;
		private System.Windows.Forms.Label lbl_Copyright;
		private System.Windows.Forms.Label lbl_BrameZo;
		private System.Windows.Forms.Label lbl_Version;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Dialog_About()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit Dispose. A finalizer call, with
			// disposing false, only runs the base class cleanup.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void btn_OK_Click(object sender, System.EventArgs e)
		{
			// Closing a modal dialog hides it and ends ShowDialog, so the main window can show
			// this same instance again.
			this.Close();
		}

		private void link_BrameZo_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			System.Diagnostics.Process.Start("http://www.bramezo.example/");
		}

		private void Dialog_About_Load(object sender, System.EventArgs e)
		{
			lbl_Version.Text = "Version 1.0";
		}
	}
}

using System;
using System.IO;
using System.Reflection;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace BrameZo.WinbolicLink
{
	public partial class Dialog_Help : System.Windows.Forms.Form
	{
		// This data is loaded at runtime
		private System.Data.DataSet helpData;

		private System.Windows.Forms.Button btn_Close;
		private System.Windows.Forms.Label lbl_Copyright;
		private System.Windows.Forms.Label lbl_Title;
		private System.Windows.Forms.ListView lv_Contents;
		private System.Windows.Forms.RichTextBox rtb_Content;
		private System.Windows.Forms.Panel pnl_Main;
		private System.Windows.Forms.Button btn_Save;
		private System.Windows.Forms.Splitter splitter_Main;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Dialog_Help()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			rtb_Content.ReadOnly = true;

			// Saving is hidden and disabled, so help content stays read-only. Editing would need
			// this button shown and ReadOnly cleared above.
			btn_Save.Enabled = btn_Save.Visible = false;

			// Load data
			// The resource name is the default namespace plus the file name. If either changes,
			// the stream is null and the dialog opens with an empty topic list.
			Stream helpStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("BrameZo.WinbolicLink.help.dataset.xml");
			if (helpStream == null)
			{
				MessageBox.Show("Could not find help data. No help is available.");
				return;
			}

			this.helpData = new DataSet();
			helpData.ReadXml(helpStream);
			helpStream.Close();

			// Each row of the "helpItem" table becomes one list entry. The row sits in Tag, so
			// showing and saving work on the same DataRow.
			DataTable dtHelp = helpData.Tables["helpItem"];
			foreach (DataRow row in dtHelp.Rows)
			{
				ListViewItem li = lv_Contents.Items.Add(row["Topic"].ToString());
				li.Tag = row;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void btn_Close_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void lv_Contents_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Make sure only 1 item is selected
			if (lv_Contents.SelectedItems.Count != 1)
				return;

			// Don't know when this would happen, but let's check it anyway
			ListViewItem li = lv_Contents.SelectedItems[0];
			if (li == null)
				return;

			// Get datarow from tag and display content
			DataRow row = (DataRow)li.Tag;
			// Content holds RTF markup, so it goes through Rtf rather than Text. Text that is not
			// valid RTF makes the setter throw.
			rtb_Content.Rtf = row["Content"].ToString();
		}

		private void btn_Save_Click(object sender, System.EventArgs e)
		{
			// Make sure only 1 item is selected
			if (lv_Contents.SelectedItems.Count != 1)
				return;

			// Don't know when this would happen, but let's check it anyway
			ListViewItem li = lv_Contents.SelectedItems[0];
			if (li == null)
				return;
			
			DataRow row = (DataRow)li.Tag;
			row["Content"] = rtb_Content.Rtf;

			// The data is written to a relative path in the current working directory, not back
			// into the embedded resource.
			helpData.WriteXml("help.dataset.xml");

		}
	}
}

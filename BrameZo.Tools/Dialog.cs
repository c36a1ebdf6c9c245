/*
 * Provides two modal helpers: a small form that asks the user for one line of text, and a
 * component wrapping the designer folder browser to pick a directory. A caller sets Title, Label
 * and optionally NewText on the text form, shows it, then reads NewText back, while Enter and
 * Escape map to OK and Cancel. The folder wrapper copies Description into the browser on each
 * ShowDialog call and stores the chosen path only when the result is OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;
namespace BrameZo.Tools
{
	public class Dialog_GetString : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btn_Cancel;
		private System.Windows.Forms.Button btn_OK;
		private System.Windows.Forms.TextBox tb_String;
		private System.Windows.Forms.Label lbl_String;
		public string NewText
		{
			get { return tb_String.Text;}
			// Assigning a non-empty value raises TextChanged, which enables OK before the form is
			// shown.
			set { this.tb_String.Text = value;}
		}
		public string Label
		{
			set { this.lbl_String.Text = value;}
		}
		public string Title
		{
			set { this.Text = value;}
		}
	
		/// <summary>
		/// Ties OK to the text length, so an empty string cannot be confirmed with the OK button.
		/// </summary>
		private void tb_String_TextChanged(object sender, System.EventArgs e)
		{
			if (tb_String.Text.Length > 0)
			{
				btn_OK.Enabled = true;
			}
			else
			{
				btn_OK.Enabled = false;
			}
		}
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
    
		public Dialog_GetString()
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
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        #region Windows Form Designer generated code
		private void InitializeComponent()
		{
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_OK = new System.Windows.Forms.Button();
            this.tb_String = new System.Windows.Forms.TextBox();
            this.lbl_String = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(256, 50);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.TabIndex = 2;
            this.btn_Cancel.Text = "Cancel";
            // 
            // btn_OK
            // 
            this.btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_OK.Enabled = false;
            this.btn_OK.Location = new System.Drawing.Point(176, 50);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.TabIndex = 1;
            this.btn_OK.Text = "OK";
            // 
            // tb_String
            // 
            this.tb_String.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_String.Location = new System.Drawing.Point(96, 8);
            this.tb_String.Name = "tb_String";
            this.tb_String.Size = new System.Drawing.Size(232, 20);
            this.tb_String.TabIndex = 0;
            this.tb_String.Text = "";
            this.tb_String.TextChanged += new System.EventHandler(this.tb_String_TextChanged);
            // 
            // lbl_String
            // 
            this.lbl_String.Location = new System.Drawing.Point(8, 12);
            this.lbl_String.Name = "lbl_String";
            this.lbl_String.Size = new System.Drawing.Size(80, 13);
            this.lbl_String.TabIndex = 3;
            this.lbl_String.Text = "New Name";
            this.lbl_String.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Dialog_GetString
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(336, 79);
            this.ControlBox = false;
            this.Controls.AddRange(new System.Windows.Forms.Control[] {this.tb_String,
                                                                          this.lbl_String,
                                                                          this.btn_OK,
                                                                          this.btn_Cancel});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Dialog_GetString";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "GetString";
            this.ResumeLayout(false);

        }
		#endregion
	}
	
	[System.Drawing.ToolboxBitmapAttribute(typeof(BrameZo.Tools.Dialog_OpenFolder))]
	public class Dialog_OpenFolder: System.Windows.Forms.Design.FolderNameEditor, System.ComponentModel.IComponent, System.IDisposable
	{

		private System.Windows.Forms.Design.FolderNameEditor.FolderBrowser fb = new System.Windows.Forms.Design.FolderNameEditor.FolderBrowser();
		private string _description = "Choose Directory";
		private string _returnPath = string.Empty;
		public Dialog_OpenFolder()
		{

		}
		private EventHandler _disposed;
		public event EventHandler Disposed
		{
			// Synchronized locks on the instance, so concurrent subscribe and unsubscribe calls do
			// not lose handlers while combining delegates.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				_disposed = (EventHandler) Delegate.Combine(_disposed, value);
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				_disposed = (EventHandler) Delegate.Remove(_disposed, value);
			}
		}
		/// <summary>
		/// Raises Disposed to current subscribers, and each call raises it again.
		/// </summary>
		public virtual void Dispose()
		{
			if (_disposed != null)
			{
				_disposed(this, EventArgs.Empty);
			}
		}

		private ISite iSite;
		public virtual ISite Site
		{
			get { return iSite; }
			set { iSite = value; }
		}
		public string Description
		{
			get { return _description; }
			set { _description = value; }
		}

		public string ReturnPath
		{
			get { return _returnPath; }
		}
		/// <summary>
		/// Returns the same field as ReturnPath.
		/// </summary>
		public string DirectoryPath
		{
			get { return _returnPath; }
		}
 
		public DialogResult ShowDialog()
		{
			
			fb.Description = _description;
			fb.StartLocation = System.Windows.Forms.Design.FolderNameEditor.FolderBrowserFolder.MyComputer;
			
			DialogResult result = fb.ShowDialog();
			// Any result other than OK clears the path, so a cancelled dialog never leaves a path
			// from an earlier call.
			if (result == DialogResult.OK)
			{
				_returnPath = fb.DirectoryPath;
			}
			else
			{
				_returnPath = string.Empty;
			}
			return result;
		}

 
	}
}

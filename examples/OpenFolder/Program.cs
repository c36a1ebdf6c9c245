using System;
using System.Windows.Forms;
using BrameZo.Tools;

namespace BrameZo.Examples
{
	/// <summary>
	/// Lets the user pick a folder with Dialog_OpenFolder and prints what it returned.
	/// </summary>
	class OpenFolder
	{
		[STAThread]
		static void Main()
		{
			Dialog_OpenFolder dlg_OpenFolder = new Dialog_OpenFolder();
			dlg_OpenFolder.Description = "Choose a folder";
			DialogResult result = dlg_OpenFolder.ShowDialog();
			Console.WriteLine(result + ": \"" + dlg_OpenFolder.ReturnPath + "\"");
		}
	}
}

/*
 * Shows each dialog without a message loop and reads its designer controls through
 * TestFolder.Find. The help test checks the topic list against the help dataset embedded in the
 * dialog's assembly, then selects a topic and checks the text that appears.
 */
using System.Data;
using System.Windows.Forms;
using BrameZo.WinbolicLink;
using Xunit;

namespace BrameZo.Tests
{
    public class DialogTests
    {
        [Fact]
        public void Help_ListsTheTopicsAndShowsTheSelectedOne()
        {
            DataSet helpData = new DataSet();
            // The expected rows come from the XML dataset resource in the assembly that holds
            // Dialog_Help, so the count check follows that resource rather than a fixed number of
            // topics.
            helpData.ReadXml(typeof(Dialog_Help).Assembly.GetManifestResourceStream("BrameZo.WinbolicLink.help.dataset.xml"));
            DataTable topics = helpData.Tables["helpItem"];

            using (Dialog_Help help = new Dialog_Help())
            {
                help.Show();
                ListView list = TestFolder.Find<ListView>(help, "lv_Contents");
                Assert.Equal(topics.Rows.Count, list.Items.Count);

                // Selecting the fourth item is expected to fill rtb_Content with that topic's
                // text, which the test checks by a phrase from it.
                list.Items[3].Selected = true;
                Assert.Equal(topics.Rows[3]["Topic"], list.Items[3].Text);
                Assert.Contains("Only the link is removed", TestFolder.Find<RichTextBox>(help, "rtb_Content").Text);
            }
        }

        [Fact]
        public void About_ShowsTheVersion()
        {
            using (Dialog_About about = new Dialog_About())
            {
                about.Show();
                Assert.Equal("Version 1.0", TestFolder.Find<Label>(about, "lbl_Version").Text);
            }
        }

    }
}

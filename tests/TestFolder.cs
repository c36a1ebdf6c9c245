using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrameZo.Tools;
using Xunit;

// Mono's Windows Forms wants one thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BrameZo.Tests
{
    /// <summary>
    /// A temporary folder with dest/ and target/ (holding file.txt and sub/), removed afterwards.
    /// </summary>
    public class TestFolder : IDisposable
    {
        public readonly string Root = Path.Combine(Path.GetTempPath(), "wl-" + Guid.NewGuid().ToString("N"));
        public string Dest { get { return Path.Combine(Root, "dest"); } }
        public string Target { get { return Path.Combine(Root, "target"); } }
        public string TargetFile { get { return Path.Combine(Target, "file.txt"); } }

        public TestFolder()
        {
            Directory.CreateDirectory(Dest);
            Directory.CreateDirectory(Path.Combine(Target, "sub"));
            File.WriteAllText(TargetFile, "kept");
        }

        public void Dispose()
        {
            foreach (string link in Directory.GetDirectories(Dest))
                if ((File.GetAttributes(link) & FileAttributes.ReparsePoint) != 0)
                    Directory.Delete(link);
            Directory.Delete(Root, true);
        }

        /// <summary>
        /// A control of a form, by the name its designer code gives it.
        /// </summary>
        public static T Find<T>(Form form, string name)
        {
            return (T) form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Expands the tree from its "/" root down to the folder, as a user would.
        /// </summary>
        public static TreeNode Walk(DirectoryTreeView tree, string path)
        {
            TreeNode node = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "/");
            foreach (string part in path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                node.Expand();
                node = node.Nodes.Cast<TreeNode>().Single(n => n.Text == part);
            }
            return node;
        }

        /// <summary>
        /// Answers the next modal dialog of type T shown on this thread, from a timer.
        /// </summary>
        public static void Answer<T>(Action<T> answer) where T : Form
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Modal && f.Visible);
                if (dialog == null)
                    return;
                timer.Dispose();
                answer(dialog);
            };
            timer.Start();
        }
    }
}

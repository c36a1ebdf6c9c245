/*
 * Shows a lazily loaded folder tree whose roots are the Desktop, the personal documents folder and
 * each logical drive. Initialize builds the roots and fills one level beneath them. Each
 * BeforeExpand then fills the grandchildren, so nodes show expand arrows before they are opened.
 * Each node keeps its DirectoryInfo in Tag, and a lone child with a null Tag is a placeholder for
 * a floppy root not yet read or a folder that could not be read. Icon indexes point into the image
 * list loaded from resources, and drive root icons may be appended from the shell at run time.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using BrameZo.Tools.Interop;

namespace BrameZo.Tools
{
    /// <summary>
    /// Simple directory tree.
    /// </summary>
    public class DirectoryTreeView : System.Windows.Forms.TreeView
    {
        #region Declarations

        /// <summary>
        /// Image indexes into ilFolderBrowserIcons; the expand and collapse handlers swap between
        /// the closed and open folder pair.
        /// </summary>
        public const int    ICON_F_CLOSED   = 0;
        public const int    ICON_F_OPEN     = 1;
        public const int    ICON_REMOVABLE  = 2;
        public const int    ICON_FIXED      = 3;
        public const int    ICON_NETWORK    = 4;
        public const int    ICON_CDROM      = 5;
        public const int    ICON_DESKTOP    = 6;
        public const int    ICON_PERSONAL   = 7;
        public const int    ICON_F_RED      = 8;
        public const int    ICON_F_GREEN    = 9;
        public const int    ICON_F_BLUE     = 10;
        /// <summary>
        /// ICON_JUNCTION shares 8 with ICON_F_RED and ICON_SHELLLINK shares 10 with ICON_F_BLUE, so
        /// PopulateNode returns early for junction and shell-link nodes, as it does for those
        /// coloured folders, and never lists their subfolders.
        /// </summary>
        public const int    ICON_JUNCTION   = 8;
        public const int    ICON_SHELLLINK  = 10;
        
        private System.Windows.Forms.ImageList ilFolderBrowserIcons;
        private System.ComponentModel.IContainer components;

        #endregion

        #region Properties

        /// <summary>
        /// The three display flags are read only while nodes are built, so a change shows only once
        /// Initialize or RepopulateNode rebuilds the affected nodes.
        /// </summary>
        private bool show_SystemFolders = false;

        public bool ShowSystemFolders
        {
            get { return show_SystemFolders; }
            set { show_SystemFolders = value; }
        }

        private bool show_HiddenFolders = false;

        public bool ShowHiddenFolders
        {
            get { return show_HiddenFolders; }
            set { show_HiddenFolders = value; }
        }

        private bool show_SystemIcons = true;

        public bool ShowSystemIcons
        {
            get { return show_SystemIcons; }
            set { show_SystemIcons = value; }
        }

        #endregion

        #region Constructor, Dispose

        public DirectoryTreeView()
        {
            // InitializeComponent must run first, since it creates the image list assigned below.
            InitializeComponent();

            BeforeCollapse += new TreeViewCancelEventHandler(Handler_BeforeCollapse);
            BeforeExpand += new TreeViewCancelEventHandler(Handler_BeforeExpand);

            ImageList = ilFolderBrowserIcons;
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
            {
                // components is the container the image list was created with, so disposing it
                // also disposes ilFolderBrowserIcons.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        
        #region Public methods

        /// <summary>
        /// Rebuilds the whole tree from scratch; the constructor adds no nodes, so this must be
        /// called once, ideally after the display flags are set.
        /// </summary>
        public void Initialize()
        {
            Nodes.Clear();
            string label;

            TreeNode tNode, tNodeDesktop;

            // Desktop
            tNodeDesktop = Nodes.Add("Desktop");
            tNodeDesktop.Tag = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            tNodeDesktop.ImageIndex = tNodeDesktop.SelectedImageIndex = ICON_DESKTOP;

            // Documents
            tNode = Nodes.Add("My Documents");
            tNode.Tag = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            // My Documents gets the plain closed-folder icon, so it switches to the open icon on
            // expand like any ordinary folder.
            tNode.ImageIndex = tNode.SelectedImageIndex = ICON_F_CLOSED;

            // Drives
            string[] drives = Directory.GetLogicalDrives();
            foreach(string drive in drives)
            {
                DirectoryInfo dirInfo = new DirectoryInfo(drive);
                // Keeps the two-character drive label, e.g. "C:\" shows as "C:"; a shorter root
                // such as "/" shows whole.
                label = drive.Substring(0,Math.Min(2,drive.Length));
                tNode = Nodes.Add(label);
                tNode.Tag = dirInfo;
                tNode.ImageIndex = tNode.SelectedImageIndex = GetIconForResource(dirInfo);
            }
            // Fills the children of every root so that roots with subfolders show an expand arrow;
            // grandchildren wait for BeforeExpand.
            PopulateNodes(Nodes);
        }

        #endregion

        #region Private methods

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DirectoryTreeView));
            this.ilFolderBrowserIcons = new System.Windows.Forms.ImageList(this.components);
            // 
            // ilFolderBrowserIcons
            // 
            this.ilFolderBrowserIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.ilFolderBrowserIcons.ImageSize = new System.Drawing.Size(16, 16);
            this.ilFolderBrowserIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFolderBrowserIcons.ImageStream")));
            this.ilFolderBrowserIcons.TransparentColor = System.Drawing.Color.Transparent;
        }

        private void Handler_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            TreeNode node = e.Node;
            
            // A single child with a null Tag is the placeholder that PopulateNode leaves for a
            // floppy root or an unreadable folder.
            if(node.Nodes.Count == 1 && node.Nodes[0].Tag == null)
            {
                // Generuj tylko nieprzetworzone dotychczas gałązie
                try
                {
                    ((DirectoryInfo) node.Tag).GetDirectories();
                }
                catch(Exception ex)
                {
                    // GetDirectories runs here only to test access; on failure the expansion is
                    // cancelled and the placeholder stays, so the next expand tries again.
                    e.Cancel = true;
                    MessageBox.Show(ex.Message, "Read Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The placeholder must go before PopulateNode, or it would stay beside the real
                // subfolders. The children are then filled one level ahead for their arrows.
                node.Nodes.Clear();
                // Passing expanding as true skips the floppy shortcut in PopulateNode, so A: and
                // B: are actually read at this point.
                PopulateNode(node, true);                    
                PopulateNodes(node.Nodes);
            }
            else
            {
                // Zmień ikonę folderu
                if(node.ImageIndex == ICON_F_CLOSED)
                    node.ImageIndex = ICON_F_OPEN;
                
                // Drive, Desktop and link nodes keep their own icon; only the selected icon is
                // brought in line.
                node.SelectedImageIndex = node.ImageIndex;                    

                // Generuj wszystkie podfoldery dla węzła TreeView
                PopulateNodes(node.Nodes);
            }
        }        

        /// <summary>
        /// Zwraca inex ikony skojarzonej z ciągiem znaków
        /// </summary>
        private int GetIconForResource(DirectoryInfo dirInfo)
        {   
            // Rozwiązywanie skojarzeń dla głównego folderu dysków
            if(dirInfo.Name == dirInfo.Root.ToString())
            {
                // Ikony systemowe
                if (show_SystemIcons) 
                {
                    // A shell icon is appended on every call, so the list grows by one for each
                    // drive root shown, and the new image's index is Count-1.
                    ImageList.Images.Add(Shell32.GetIcon(dirInfo.FullName,true));
                    return ImageList.Images.Count-1;                        
                }
                else  // Domyślne ikony
                {  
                    // Only the low four bits of the returned drive type are matched; types not
                    // listed below fall through to the closed-folder icon.
                    int drive_type = (int) (Kernel32IO.GetDriveType(dirInfo.Root.ToString()) & 0x0fL);
                    switch(drive_type)
                    {
                        case 0x02: // DRIVE_REMOVABLE
                            return ICON_REMOVABLE;
                        case 0x03: // DRIVE_FIXED
                            return ICON_FIXED;
                        case 0x04: // DRIVE_REMOTE
                            return ICON_NETWORK;
                        case 0x05: // DRIVE_CDROM
                            return ICON_CDROM;
                    }
                }
            }
            // Non-root folders always reach this line, as do roots whose drive type matched no
            // case.
            return ICON_F_CLOSED;
        }
        
        private void Handler_BeforeCollapse(object sender, TreeViewCancelEventArgs e) 
        {
            // Only nodes showing the open folder icon are reset; drive, Desktop and link icons are
            // left unchanged.
            if(e.Node.ImageIndex == ICON_F_OPEN)
            {
                e.Node.ImageIndex = ICON_F_CLOSED;
                e.Node.SelectedImageIndex = e.Node.ImageIndex;                                           
            }
        } 

        /// <summary>
        /// Discards and re-reads one node's subfolders, for example after the display flags change,
        /// then fills the new children one level ahead. Floppy roots get their placeholder back
        /// because expanding defaults to false.
        /// </summary>
        public void RepopulateNode(TreeNode node)
        {   
            node.Nodes.Clear();

            PopulateNode(node);
            PopulateNodes(node.Nodes);
        }

        private void PopulateNodes(TreeNodeCollection nodes)
        {
            // Iterator gałęzi      
            foreach(TreeNode node in nodes)
            {   
                // Nodes that already have children, including a placeholder, are skipped, so
                // repeated expands do not add duplicate entries.
                if(node.Nodes.Count < 1)
                    PopulateNode(node);
            }
        }

        /// <summary>
        /// Wypełania tylko wybrane węzły TreeView
        /// </summary>
        private bool PopulateNode(TreeNode node, bool expanding = false)
        {
            // Nie generuj pod ogromne węzły
            if(node.ImageIndex == ICON_F_RED || node.ImageIndex == ICON_F_GREEN || node.ImageIndex == ICON_F_BLUE)
                return true;

            // Gałązie dysków stacji A: i B:
            if(!expanding && (((DirectoryInfo) node.Tag).FullName == @"A:\" || ((DirectoryInfo) node.Tag).FullName == @"B:\")) 
            {
                // Nazwa węzła
                TreeNode tNode = node.Nodes.Add("");
                // A null Tag marks the placeholder; Handler_BeforeExpand relies on this. Floppy
                // drives are not read up front to avoid slow access, only when expanded.
                tNode.Tag = null;
                // Returns false when a placeholder was added, and true when the node was filled or
                // skipped because of its icon.
                return false;
            }

            DirectoryInfo [] dirInfoArr;
            
            try
            {
                // Odczytaj podfoldery dla danego węzła
                dirInfoArr = ((DirectoryInfo) node.Tag).GetDirectories();
            }
            catch(Exception)
            {
                // An unreadable folder, for example one with access denied, still gets a
                // placeholder so it shows an arrow; expanding it then reports the error.
                TreeNode tNode = node.Nodes.Add("");
                tNode.Tag = null;
                return false;
            }

            // Iterator
            foreach(DirectoryInfo dirInfo in dirInfoArr)
            {
                // Ustawianie atrybutów wyświetlania foderów systemowych i ukrytych
                if((!show_SystemFolders && !((dirInfo.Attributes & FileAttributes.System) == 0))
                    ||
                   (!show_HiddenFolders && !((dirInfo.Attributes & FileAttributes.Hidden) == 0)))
                {
                    // A folder with the System attribute is skipped unless ShowSystemFolders is
                    // set, and one with Hidden unless ShowHiddenFolders is set; a folder with both
                    // attributes needs both flags.
                    continue;
                }
                
                TreeNode tNode = node.Nodes.Add(dirInfo.Name);                
                tNode.Tag = dirInfo;
                string link_target;

                // Junctions are checked before shell folder links and a node gets at most one of
                // the two; the label becomes "Name --> target".
                if((link_target = Junction.GetJunctionTarget(dirInfo.FullName)) != null)
                {
                    tNode.Text = tNode.Text + " --> " + link_target;
                    tNode.ImageIndex = tNode.SelectedImageIndex = ICON_JUNCTION;
                }
                else if ((link_target = ShellFolderLink.IsShellFolderLink(dirInfo)) != null)
                {
                    tNode.Text = tNode.Text + " --> " + link_target;
                    tNode.ImageIndex = tNode.SelectedImageIndex = ICON_SHELLLINK;
                }
                else
                {   
                    // Subfolders always get ICON_F_CLOSED here, because a folder's Name never
                    // equals its root's text unless it is a root.
                    tNode.ImageIndex = tNode.SelectedImageIndex = GetIconForResource(dirInfo);
                }
            }

            return true;
        }
        #endregion
    }
}

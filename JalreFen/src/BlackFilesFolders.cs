/*
 * Shows drives and folders as a tree and loads each folder's contents only when it is needed. The
 * InitTreeView methods add the root entries: logical disks found through the WMI class
 * Win32_LogicalDisk, and the Desktop, Documents and Pictures folders. Each node's Tag holds its
 * full path, and GetAbsolutePath reads that path back. populateNode fills a node with its
 * subfolders and with one further level below them, so every child that has subfolders shows an
 * expand glyph. When a node is expanded, OnBeforeExpand rebuilds its children from disk.
 * Application.DoEvents calls inside the loops keep the UI handling messages during long scans.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Management;


#endregion

namespace JalreFen
{
    public class BlackFilesFolders : TreeView
    {
        /// <summary>
        /// ImageIndex values used below are positions in this list, keyed in InitializeComponent: 3
        /// and 4 are a folder's normal and selected icons, 0 is the computer root, 1, 2 and 5 are
        /// drive types, and 7, 8 and 9 are the special-folder roots.
        /// </summary>
        private ImageList imageList1;
        public String say;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BlackFilesFolders));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();

            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "computer.ico");
            this.imageList1.Images.SetKeyName(1, "hddv.ico");
            this.imageList1.Images.SetKeyName(2, "cd.ico");
            this.imageList1.Images.SetKeyName(3, "Folder 001.ico");
            this.imageList1.Images.SetKeyName(4, "Folder002.ico");
            this.imageList1.Images.SetKeyName(5, "flopy-drive.ico");
            this.imageList1.Images.SetKeyName(6, "win-drive.ico");
            this.imageList1.Images.SetKeyName(7, "mybel.ico");
            this.imageList1.Images.SetKeyName(8, "mypic.ico");
            this.imageList1.Images.SetKeyName(9, "desktop.ico");
            this.BackColor = System.Drawing.Color.DimGray;
            this.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Font = new Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.ForeColor = System.Drawing.Color.White;
            this.ImageIndex = 0;
            this.ImageList = this.imageList1;
            this.SelectedImageIndex = 0;
            this.ShowRootLines = false;
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components = null;
        public BlackFilesFolders()
            : base()
        {
            InitializeComponent();
        }


 /// <summary>
 /// Clears the node, then lists the directories at its Tag path in sorted order. It adds a child
 /// for each one, and under each child it adds that child's own sorted subfolders. A failure on the
 /// whole listing leaves the node empty. A failure on one child keeps that child but gives it no
 /// subfolders. Both catches swallow the exception, so EndUpdate is reached after a failure too.
 /// </summary>
 private void populateNode(TreeNode pStartNode)
        {
            BeginUpdate();
           string[] folderNames;
           pStartNode.Nodes.Clear();
            try
            {
                // A null or non-path Tag makes GetDirectories throw, and the outer catch then
                // leaves the node empty.
                folderNames = Directory.GetDirectories(GetAbsolutePath(pStartNode));
                Array.Sort(folderNames);
               foreach (string loopFolder in folderNames)
                {
                    try
                    {
                       TreeNode loopNode = pStartNode.Nodes.Add(Path.GetFileName(loopFolder));
                        loopNode.ImageIndex = 3;
                        loopNode.SelectedImageIndex = 4;
                        loopNode.Tag = Path.GetFullPath(loopFolder);
                        System.Windows.Forms.Application.DoEvents();

                        // This grandchild level exists only to give loopNode children, so the tree
                        // draws an expand glyph before the user opens it.
                        string[] subFolder = Directory.GetDirectories(loopFolder);
                       Array.Sort(subFolder);
                        foreach (string loopSubfolder in subFolder)
                        {
                            TreeNode subNode = loopNode.Nodes.Add(Path.GetFileName(loopSubfolder));
                            subNode.ImageIndex = 3;
                            subNode.SelectedImageIndex = 4;
                            subNode.Tag = Path.GetFullPath(loopSubfolder);

                            System.Windows.Forms.Application.DoEvents();
                        }
                    }
                    catch (Exception)
                    {
                        // can ignore problems with folders user does not have rights to see
                    }
                }
            }
            catch (Exception)
            {
                // can ignore problems with folders user does not have rights to see
            }
            EndUpdate();
        }
       /// <summary>
       /// Returns whatever the Tag holds; for the My Computer node that is the marker "root", not a
       /// path.
       /// </summary>
       public string GetAbsolutePath(TreeNode node)
        {
            return (string)node.Tag;
        }

 /// <summary>
 /// Adds a "My Computer" node with one child per logical disk, labelled "Description (Name)". A
 /// drive named "C:" gets the Tag "C:\", so it can be passed to Directory.GetDirectories.
 /// </summary>
 public void InitTreeViewMyComputer()
        {
            TreeNode rootNode = Nodes.Add("My Computer");
            rootNode.ImageIndex = 0;
            rootNode.SelectedImageIndex = 0;
            rootNode.Tag = "root";
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_LogicalDisk"))
            using (ManagementObjectCollection drives = searcher.Get())
            foreach (ManagementObject obj in drives)
            {
                string tmpName = obj["Name"].ToString();
                string tmpDesc = obj["Description"].ToString();

                try
                {

                    TreeNode loopNode = rootNode.Nodes.Add("" + obj["Description"] + " (" + obj["Name"] + ")");

                    loopNode.Tag = tmpName + @"\";
                    // A name containing "A", such as "A:", is not scanned here; its children are
                    // filled only when the node is expanded.
                    if (tmpName.IndexOf("A") == -1)
                    {
                        populateNode(loopNode);
                        System.Windows.Forms.Application.DoEvents();
                    }
                    // DriveType 2 gets the floppy icon, 3 gets the hard disk icon and 5 gets the
                    // CD icon; other types keep the tree's default image 0.
                    switch (int.Parse(obj["DriveType"].ToString()))
                    {
                        case 2:
                            loopNode.ImageIndex = 5;
                            loopNode.SelectedImageIndex = 5;
                            break;
                        case 3:
                            loopNode.ImageIndex = 1;
                            loopNode.SelectedImageIndex = 1;
                            break;
                        case 5:
                            loopNode.ImageIndex = 2;
                            loopNode.SelectedImageIndex = 2;
                            break;
                    }
                }
                catch
                {
                }
            }
            // Clears any selection left after the nodes were added.
            SelectedNode = null;
        }


 /// <summary>
 /// The root label is the enum name "Desktop". Each desktop subfolder is added and populated at
 /// once. These folders are not sorted, unlike in populateNode, and a failure to list the Desktop
 /// is thrown to the caller.
 /// </summary>
 public void InitTreeViewDesktop()
        {
            TreeNode desktopParentNode = Nodes.Add(Environment.SpecialFolder.Desktop.ToString());
            desktopParentNode.Tag = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            desktopParentNode.ImageIndex = 9;
            desktopParentNode.SelectedImageIndex = 9;
            string[] folderNames = Directory.GetDirectories(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));

            foreach (string loopFolder in folderNames)
            {

                TreeNode loopNode = desktopParentNode.Nodes.Add(Path.GetFileName(loopFolder));
                loopNode.ImageIndex = 3;
                loopNode.SelectedImageIndex = 4;
                loopNode.Tag = Path.GetFullPath(loopFolder);
                populateNode(loopNode);
                System.Windows.Forms.Application.DoEvents();

            }
        }


 /// <summary>
 /// Same pattern as the Desktop root, using the Personal special folder under a fixed "My
 /// Documents" label.
 /// </summary>
 public void InitTreeViewMyDocuments()
        {
            TreeNode documentsParentNode = Nodes.Add("My Documents");
            documentsParentNode.ImageIndex = 7;
            documentsParentNode.SelectedImageIndex = 7;
            documentsParentNode.Tag = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string[] folderNames = Directory.GetDirectories(Environment.GetFolderPath(Environment.SpecialFolder.Personal));

            foreach (string loopFolder in folderNames)
            {

                TreeNode loopNode = documentsParentNode.Nodes.Add(Path.GetFileName(loopFolder));
                loopNode.ImageIndex = 3;
                loopNode.SelectedImageIndex = 4;
                loopNode.Tag = Path.GetFullPath(loopFolder);
                populateNode(loopNode);
                System.Windows.Forms.Application.DoEvents();

            }
        }

 /// <summary>
 /// Same pattern again, labelled with the enum name "MyPictures".
 /// </summary>
 public void InitTreeViewMyPictures()
        {
            TreeNode picturesParentNode = Nodes.Add(Environment.SpecialFolder.MyPictures.ToString());
            picturesParentNode.ImageIndex = 8;
            picturesParentNode.SelectedImageIndex = 8;
            picturesParentNode.Tag = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            string[] folderNames = Directory.GetDirectories(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures));

            foreach (string loopFolder in folderNames)
            {

                TreeNode loopNode = picturesParentNode.Nodes.Add(Path.GetFileName(loopFolder));
                loopNode.ImageIndex = 3;
                loopNode.SelectedImageIndex = 4;
                loopNode.Tag = Path.GetFullPath(loopFolder);

                populateNode(loopNode);
                System.Windows.Forms.Application.DoEvents();


            }
        }


 protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
           base.OnBeforeExpand(e);
            // Every expand, except on the "root" node, re-reads the folder from disk, so the
            // children reflect the current disk contents. The My Computer drive list stays as it
            // was first built.
            if ((string)e.Node.Tag != "root")
        {

            System.Windows.Forms.Application.DoEvents();

           populateNode(e.Node);
            System.Windows.Forms.Application.DoEvents();


        }
       }
    }
}

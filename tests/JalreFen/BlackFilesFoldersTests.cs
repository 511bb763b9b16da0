/*
 * Exercises the folder tree control against real directories: temporary folder trees are built
 * under the temp path, pointed to through environment variables, loaded by the tree's Init methods
 * and compared with what Directory reports. Child nodes are compared as ordinally sorted name
 * lists, so the order in which the tree adds them does not matter. Tests that build a temporary
 * tree delete it in a finally block, and WithFolder puts each variable back even when the test
 * throws.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JalreFen;
using Xunit;

namespace JalreFenTests
{
    public class BlackFilesFoldersTests
    {
        private static string[] Names(TreeNode node)
        {
            // Only the direct children's texts are taken, so it shows which subfolders a node has
            // loaded, not deeper levels.
            return node.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(n => n, StringComparer.Ordinal).ToArray();
        }

        private static string[] SubfolderNames(string path)
        {
            // Reads the file system afresh for the expected side of a comparison; Path.GetFileName
            // keeps just the last segment of each path.
            return Directory.GetDirectories(path).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray();
        }

        // Mono finds the Desktop and Pictures folders through these variables.
        private static void WithFolder(string variable, string path, Action test)
        {
            // Saving the old value and restoring it, null included (which removes the variable
            // again), keeps later tests from seeing this test's folder.
            string old = Environment.GetEnvironmentVariable(variable);
            Environment.SetEnvironmentVariable(variable, path);
            try { test(); }
            finally { Environment.SetEnvironmentVariable(variable, old); }
        }

        [Fact]
        public void TheImageListComesFromTheResourcesWithTheTenNamedIcons()
        {
            using (BlackFilesFolders tree = new BlackFilesFolders())
            {
                // The order matters because node ImageIndex values point into this list: 8 for the
                // pictures node and 1 for a drive, as the tests below check.
                Assert.Equal(new[] { "computer.ico", "hddv.ico", "cd.ico", "Folder 001.ico", "Folder002.ico", "flopy-drive.ico",
                    "win-drive.ico", "mybel.ico", "mypic.ico", "desktop.ico" }, tree.ImageList.Images.Keys.Cast<string>());
                Assert.Equal(new System.Drawing.Size(16, 16), tree.ImageList.Images[9].Size);
            }
        }

        [Fact]
        public void TheSpecialFolderInitsAddTheirFolderWithItsSubfolders()
        {
            string root = Path.Combine(Path.GetTempPath(), "jalrefen-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "desk", "projects", "old"));
            Directory.CreateDirectory(Path.Combine(root, "pics", "holiday"));
            try
            {
                using (BlackFilesFolders tree = new BlackFilesFolders())
                {
                    // Each Init call appends one root node, so calling them in this order gives
                    // Desktop, My Documents and MyPictures at indexes 0, 1 and 2.
                    WithFolder("XDG_DESKTOP_DIR", Path.Combine(root, "desk"), tree.InitTreeViewDesktop);
                    // My Documents reads the real Personal folder, so its expected values come
                    // from that folder at run time rather than from a prepared tree.
                    tree.InitTreeViewMyDocuments();
                    WithFolder("XDG_PICTURES_DIR", Path.Combine(root, "pics"), tree.InitTreeViewMyPictures);
                    Assert.Equal(new[] { "Desktop", "My Documents", "MyPictures" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                    // projects is desk's only subfolder, so it is the Desktop node's first child;
                    // its own child old being present shows that the init loads at least two
                    // levels down.
                    TreeNode projects = tree.Nodes[0].Nodes[0];
                    Assert.Equal(Path.Combine(root, "desk", "projects"), tree.GetAbsolutePath(projects));
                    Assert.Equal(new[] { "old" }, Names(projects));
                    string home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    Assert.Equal(home, tree.GetAbsolutePath(tree.Nodes[1]));
                    Assert.Equal(SubfolderNames(home), Names(tree.Nodes[1]));
                    Assert.Equal(new[] { "holiday" }, Names(tree.Nodes[2]));
                    // Index 8 is mypic.ico in the list checked above.
                    Assert.Equal(8, tree.Nodes[2].ImageIndex);
                }
            }
            finally { Directory.Delete(root, true); }
        }

        [Fact]
        public void ExpandingAFolderLoadsTwoLevelsBelowItAndAGoneFolderLoadsNothing()
        {
            string root = Path.Combine(Path.GetTempPath(), "jalrefen-" + Guid.NewGuid().ToString("N"));
            // Nesting a/b/c/d under the root, next to a sibling e, goes deeper than the init
            // loads.
            Directory.CreateDirectory(Path.Combine(root, "a", "b", "c", "d"));
            Directory.CreateDirectory(Path.Combine(root, "e"));
            try
            {
                using (BlackFilesFolders tree = new BlackFilesFolders())
                {
                    WithFolder("XDG_DESKTOP_DIR", root, tree.InitTreeViewDesktop);
                    // Looked up by text because a and e may come in either order.
                    TreeNode a = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "a");
                    TreeNode b = a.Nodes[0];
                    // c already exists as a node under b but has no children: loading stopped
                    // above d.
                    Assert.Empty(b.Nodes[0].Nodes);
                    // Expanding b loads below it, which fills c with d.
                    b.Expand();
                    TreeNode c = b.Nodes[0];
                    Assert.Equal(Path.Combine(root, "a", "b", "c"), tree.GetAbsolutePath(c));
                    Assert.Equal(new[] { "d" }, Names(c));
                    // After b is deleted on disk, collapsing and expanding a rebuilds a's children
                    // from disk: the stale b node goes and nothing replaces it.
                    Directory.Delete(Path.Combine(root, "a", "b"), true);
                    a.Collapse();
                    a.Expand();
                    Assert.Empty(a.Nodes);
                }
            }
            finally { Directory.Delete(root, true); }
        }

        [Fact]
        public void AMissingSpecialFolderThrowsToTheCaller()
        {
            // The random GUID in the folder name makes the desktop variable point at a path that
            // does not exist; the exception must come straight out of InitTreeViewDesktop.
            using (BlackFilesFolders tree = new BlackFilesFolders())
                WithFolder("XDG_DESKTOP_DIR", Path.Combine(Path.GetTempPath(), "jalrefen-missing-" + Guid.NewGuid().ToString("N")), () =>
                    Assert.Throws<DirectoryNotFoundException>(() => tree.InitTreeViewDesktop()));
        }

        [Fact]
        public void MyComputerListsThisMachinesDrivesAsUsableFolders()
        {
            using (BlackFilesFolders tree = new BlackFilesFolders())
            {
                // Uses this machine's real drives, so the expected counts and names come from
                // DriveInfo at run time.
                tree.InitTreeViewMyComputer();
                TreeNode computer = tree.Nodes[0];
                Assert.Equal("My Computer", computer.Text);
                DriveInfo[] drives = DriveInfo.GetDrives();
                // One child per drive, in the order DriveInfo.GetDrives returns, which lets the
                // loop pair them by index.
                Assert.Equal(drives.Length, computer.Nodes.Count);
                for (int i = 0; i < drives.Length; i++)
                {
                    TreeNode drive = computer.Nodes[i];
                    Assert.EndsWith(")", drive.Text);
                    Assert.Equal(SubfolderNames(drives[i].Name), SubfolderNames(tree.GetAbsolutePath(drive)));
                    // Nodes whose text contains a capital A skip the loaded-children check; their
                    // path was still compared just above.
                    if (drive.Text.IndexOf("A") < 0)
                        Assert.Equal(SubfolderNames(drives[i].Name), Names(drive));
                }
                // Index 1 is hddv.ico in the image list.
                Assert.Equal(1, computer.Nodes[0].ImageIndex);
                // Expanding the computer keeps the drive list it has.
                computer.Expand();
                Assert.Equal(drives.Length, computer.Nodes.Count);
            }
        }
    }
}

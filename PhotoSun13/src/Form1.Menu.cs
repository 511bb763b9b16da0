/*
 * Serves the editor's menu and toolbar commands: saving the working image back to its file,
 * flipping, resizing, crop and red-eye modes, setting the desktop wallpaper, printing, mail and
 * login dialogs, panel and window-mode toggles, and keypad zoom. The working image is held in
 * srcBitmap. An edit replaces it, records an entry through History_BackSystem and sets
 * changeAlert. Undo and redo reload numbered history files from a "PhotoSun 14" folder under the
 * user's Templates folder. Save writes srcBitmap to the file in fli, then empties that history and
 * folder and reloads what was written. Many handlers turn off the crop and red-eye tool states
 * before opening a modal dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Drawing.Drawing2D;

using Microsoft.WindowsAPICodePack.Shell;
using Microsoft.WindowsAPICodePack.Shell.PropertySystem;
using PhotoSun_13.Forms;
using PhotoSun_13.Properties;

namespace PhotoSun_13
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Writes the working image to fli in the format chosen by its extension. It then shows the
        /// image as reloaded from disk and starts a fresh history. Errors are reported in a message
        /// box rather than thrown, and the crop and red-eye tools are turned off whether or not the
        /// save worked.
        /// </summary>
        private void Save()
        {
            try
            {
                GCFullCollect();
                // Every bitmap derived from the working image is disposed before the write. Only a
                // copy, btm, survives to be saved.
                previewPicture1.Picture.Dispose();
                if (RedEyes != null)
                {
                    RedEyes.Dispose();
                }
                if (srcBitmap_Adjust != null)
                {
                    srcBitmap_Adjust.Dispose();
                }
                if (btm_Back != null)
                {
                    btm_Back.Dispose();
                }
                // The copy is taken before srcBitmap and the thumbnail image are disposed. After a
                // successful save, srcBitmap is loaded with Image.FromFile on this same path, and
                // GDI+ keeps such a file locked while the bitmap lives. Saving from the
                // independent copy lets the path be overwritten.
                btm = new Bitmap(srcBitmap);
                flowLayoutPanelMain.PictureThumbs[activeThumbIndex].Image.Dispose();
                srcBitmap.Dispose();
                try
                {
                    // Extensions are compared in lower case. ".jpeg" and ".jpg" both write JPEG
                    // and then copy shell properties. A property failure is reported but leaves
                    // the saved pixels in place. An extension not listed is not written and fails
                    // the save.
                    switch (fli.Extension.ToLower())
                    {
                        case ".jpeg":
                            // Both JPEG extensions run identical code, so a change to one case
                            // must be made in the other.
                            btm.Save(fli.FullName, ImageFormat.Jpeg);
                            try
                            {
                                SaveAddProperties(ShellObject.FromParsingName(fli.FullName));
                            }
                            catch (Exception bb) { MessageBox.Show(bb.Message); }
                            break;
                        case ".jpg":
                            btm.Save(fli.FullName, ImageFormat.Jpeg);
                            try
                            {
                                SaveAddProperties(ShellObject.FromParsingName(fli.FullName));
                            }
                            catch (Exception bb) { MessageBox.Show(bb.Message); }
                            break;
                        case ".bmp":
                            btm.Save(fli.FullName, ImageFormat.Bmp);
                            break;
                        case ".emf":
                            btm.Save(fli.FullName, ImageFormat.Emf);
                            break;
                        case ".exif":
                            btm.Save(fli.FullName, ImageFormat.Exif);
                            break;
                        case ".gif":
                            btm.Save(fli.FullName, ImageFormat.Gif);
                            break;
                        case ".ico":
                            btm.Save(fli.FullName, ImageFormat.Icon);
                            break;
                        case ".png":
                            btm.Save(fli.FullName, ImageFormat.Png);
                            break;
                        default:
                            throw new NotSupportedException(Res_manager.GetString("unsportedimage", Res_Lang));
                    }
                    // Reached only when the write succeeded. The undo history describes the edits
                    // that were just saved, so the list and its backing files are discarded.
                    // Failure to delete the folder, for example because it does not exist, is
                    // ignored.
                    changeAlert = false;
                    historyListBox1.Items.Clear();
                    try
                    {
                        Directory.Delete(System.Environment.GetFolderPath(Environment.SpecialFolder.Templates) + "\\PhotoSun 14", true);
                    }
                    catch
                    { }
                }
                catch
                {
                    // Not saved: the copy keeps the edits and the history stays, cancel stops a
                    // close or open that asked for this save, and the outer catch shows the error.
                    srcBitmap = btm;
                    cancel = true;
                    previewPicture1.Picture = Util.CreateThumbnail(srcBitmap, previewPicture1.Height);
                    flowLayoutPanelMain.PictureThumbs[activeThumbIndex].Image = srcBitmap;
                    throw;
                }
                // The displayed image is reloaded from the saved file, so it shows what was
                // actually written, including any lossy JPEG or GIF conversion, rather than the
                // in-memory copy.
                srcBitmap = (Bitmap)Image.FromFile(fli.FullName);
                previewPicture1.Picture = Util.CreateThumbnail(srcBitmap, previewPicture1.Height);
                flowLayoutPanelMain.PictureThumbs[activeThumbIndex].Image = srcBitmap;
                flowLayoutPanelMain.PictureThumbs[activeThumbIndex].Invalidate();
                // After the reload, a folder session calls OpenFolder. Otherwise the reopened
                // image becomes the first history entry, under the localized "openimage" label.
                if (openFolder)
                {
                    OpenFolder();
                }
                else
                {
                    History_BackSystem(Res_manager.GetString("openimage", Res_Lang));
                }
                string filename = fli.Name;
                // Long names are cut to 35 characters: the first 16, then "...", then the last 16.
                // For example, a 40-character name shows characters 1–16, the dots and characters
                // 25–40. A name of exactly 35 characters is shown unchanged.
                if (filename.Length > 35)
                {
                    string FirstName = filename.Substring(0, 16) + "...";
                    string LastName = filename.Substring(filename.Length - 16, 16);
                    filename = FirstName + LastName;
                }
                label4.Text = filename;
                label5.Text = FileSize(fli) + "  " + srcBitmap.Width.ToString() + "x" + srcBitmap.Height.ToString();
                label6.Text = fli.CreationTime.ToShortDateString();
                // The copy is disposed only here, on the success path. On failure it has already
                // become srcBitmap.
                btm.Dispose();
                // historyIndex 0 is the newest entry. With the history just restarted, undo and
                // redo are disabled along with the two items that the undo and redo handlers
                // toggle in step with them.
                historyIndex = 0;
                undoToolStripMenuItem.Enabled = false;
                printToolStripMenuItem2.Enabled = false;
                redoToolStripMenuItem.Enabled = false;
                saveAsToolStripMenuItem2.Enabled = false;
                changeAlert = false;
            }
            catch (Exception g) { MessageBox.Show(this, g.Message, "PhotoSun 14", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            // Runs after both success and failure, leaving neither red-eye nor crop mode armed.
            toolBarButton8.selected = false;
            toolBarButton8.Invalidate();
            redeyes = false;
            toolBarButton14.selected = false;
            toolBarButton14.Invalidate();
            pictureBox3.Cursor = Cursors.Default;

        }

        /// <summary>
        /// Opens the login form built from AppId and ExtendedPermissions, with label10 set to the
        /// current file's full path. The crop panel is cancelled and both tool modes are cleared
        /// before the modal dialog. Any exception is shown in a message box.
        /// </summary>
        private void toolBarButton12_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                Cancel_PanelCrop();
                frmFL = new Form_FaceBookLogin(AppId, ExtendedPermissions);
                frmFL.label10.Text = fli.FullName;
                toolBarButton8.selected = false;
                toolBarButton8.Invalidate();
                redeyes = false;
                toolBarButton14.selected = false;
                toolBarButton14.Invalidate();
                pictureBox3.Cursor = Cursors.Default;
                frmFL.ShowDialog();
            }
            catch (Exception w) { MessageBox.Show(w.Message, "PhotoSun 14"); }
        }

        /// <summary>
        /// Opens the slide selection form, passing this form to it, after cancelling the crop panel
        /// and clearing the tool modes.
        /// </summary>
        private void toolBarButton16_MouseClick(object sender, MouseEventArgs e)
        {
            Cancel_PanelCrop();
            frm_Slide = new Form_SlideSel(this);
            toolBarButton8.selected = false;
            toolBarButton8.Invalidate();
            redeyes = false;
            toolBarButton14.selected = false;
            toolBarButton14.Invalidate();
            pictureBox3.Cursor = Cursors.Default;
            frm_Slide.ShowDialog();
        }

        /// <summary>
        /// Clears the tool modes and opens the help form modally.
        /// </summary>
        private void toolBarButton15_MouseClick(object sender, MouseEventArgs e)
        {
            toolBarButton8.selected = false;
            toolBarButton8.Invalidate();
            redeyes = false;
            toolBarButton14.selected = false;
            toolBarButton14.Invalidate();
            pictureBox3.Cursor = Cursors.Default;
            PhotoSun_13.Forms.Form_Help fh = new PhotoSun_13.Forms.Form_Help();
            fh.ShowDialog();
        }

        /// <summary>
        /// Converts the image at wpaper to a BMP in the temp folder and makes that file the desktop
        /// wallpaper. The fixed name "wallpaper.bmp" is overwritten on every call. Style values are
        /// written under HKCU\Control Panel\Desktop before the wallpaper is applied.
        /// </summary>
        public static void Set(string wpaper, Style style)
        {
            System.Drawing.Image wallpaperImage = Image.FromFile(Path.GetFullPath(wpaper));
            string wallpaper = Path.Combine(Path.GetTempPath(), "wallpaper.bmp");
            wallpaperImage.Save(wallpaper, ImageFormat.Bmp);
            // The source image is disposed right after conversion, so the original file is not
            // held open.
            wallpaperImage.Dispose();

            RegistryKey Key = Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop", true);

            // Registry values written per style are: Stretched gives WallpaperStyle 2 and
            // TileWallpaper 0; Centered gives 1 and 0; Tiled gives 1 and 1. Any other Style value
            // writes nothing, so the previous registry values stay in effect.
            if (style == Form1.Style.Stretched)
            {
                Key.SetValue(@"WallpaperStyle", 2.ToString());
                Key.SetValue(@"TileWallpaper", 0.ToString());
            }

            if (style == Form1.Style.Centered)
            {
                Key.SetValue(@"WallpaperStyle", 1.ToString());
                Key.SetValue(@"TileWallpaper", 0.ToString());
            }

            if (style == Form1.Style.Tiled)
            {
                Key.SetValue(@"WallpaperStyle", 1.ToString());
                Key.SetValue(@"TileWallpaper", 1.ToString());
            }
            Key.Close();
            // With SPIF_UPDATEINIFILE and SPIF_SENDWININICHANGE the change is persisted
            // and broadcast. The style values are written before this call, which reads them.
            SystemParametersInfo(SPI_SETDESKWALLPAPER, 0, wallpaper, SPIF_UPDATEINIFILE | SPIF_SENDWININICHANGE);
        }

        /// <summary>
        /// Each wallpaper item uses fliW, not fli, as the source image path.
        /// </summary>
        private void tiledToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Set(fliW.FullName, Form1.Style.Tiled);
        }

        private void centeredToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Set(fliW.FullName, Form1.Style.Centered);
        }

        private void stretchedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Set(fliW.FullName, Form1.Style.Stretched);
        }

        /// <summary>
        /// Opens a whole folder. ChangeAlert(false) runs first and can set cancel, as a failed Save
        /// does. The folder dialog opens only when cancel is still false afterwards.
        /// </summary>
        private void openDirectoryToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ChangeAlert(false);
            if (!cancel)
            {
                FolderBrowserDialog fd = new FolderBrowserDialog();
                if (fd.ShowDialog() == DialogResult.OK)
                {
                    // A new folder starts with no history, so the list is cleared and the history
                    // folder deleted the same way Save does. Delete errors are ignored.
                    historyListBox1.Items.Clear();
                    try
                    {
                        Directory.Delete(System.Environment.GetFolderPath(Environment.SpecialFolder.Templates) + "\\PhotoSun 14", true);
                    }
                    catch
                    { }
                    openFolder = true;
                    // The file panel is given its open height of 109 only if its menu item is
                    // checked. Otherwise it is collapsed to 0, matching the toggle in
                    // imageFilePanelToolStripMenuItem_Click.
                    if (imageFilePanelToolStripMenuItem.Checked)
                    {
                        panel3.Size = new Size(panel3.ClientRectangle.Width, 109);
                    }
                    else
                    {
                        panel3.Size = new Size(panel3.ClientRectangle.Width, 0);
                    }
                    // dri is assigned before OpenFolder runs. The thumbnail panel is emptied
                    // before the controller adds the selected folder's images.
                    dri = new DirectoryInfo(fd.SelectedPath);
                    OpenFolder();
                    flowLayoutPanelMain.Controls.Clear();
                    m_Controller.AddFolder(fd.SelectedPath);
                }
            }
        }

        private void openImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openImageFile();
        }

        private void saveToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void saveAsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            SaveAs();
        }

        /// <summary>
        /// Opens the print form with the working image and the paths from srt_List. Exceptions are
        /// swallowed silently.
        /// </summary>
        private void printToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                toolBarButton8.selected = false;
                toolBarButton8.Invalidate();
                redeyes = false;
                toolBarButton14.selected = false;
                toolBarButton14.Invalidate();
                frm_P = new Form_Print();
                frm_P.pictureBox1.Image = srcBitmap;
                frm_P.path_List.AddRange(srt_List);
                frm_P.ShowDialog();
            }
            catch
            { }
        }

        /// <summary>
        /// A print form is created only to show its printer properties dialog. Its PrinterName is
        /// then set from that form's comboBox1 text. The form itself is never shown.
        /// </summary>
        private void printerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                frm_P = new Form_Print();
                frm_P.OpenPrinterPropertiesDialog(frm_P.printDocument1.PrinterSettings);
                frm_P.printDocument1.PrinterSettings.PrinterName = frm_P.comboBox1.Text;
            }
            catch
            { }
        }

        /// <summary>
        /// Opens the mail form with this form passed in. Exceptions are swallowed.
        /// </summary>
        private void emailToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                frm_Mail = new Form_Mail(this);
                frm_Mail.ShowDialog();
            }
            catch
            { }
        }

        /// <summary>
        /// Same login form as the toolbar button, but this path does not cancel the crop panel or
        /// clear the tool modes. Exceptions are swallowed silently.
        /// </summary>
        private void faceBookToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                frmFL = new Form_FaceBookLogin(AppId,ExtendedPermissions);
                frmFL.label10.Text = fli.FullName;
                frmFL.ShowDialog();
            }
            catch
            { }
        }

        private void exitToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Steps one entry back in history. Entries are files named by number plus the current
        /// extension. The file number is Count − 1 − historyIndex, so historyIndex 0 is the newest
        /// (highest-numbered) file and the list's selected index equals historyIndex. With 4
        /// entries and historyIndex 0, one undo makes historyIndex 1 and loads file "2". Fewer than
        /// two entries leave nothing to step to.
        /// </summary>
        private void undoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (historyListBox1.Items.Count > 1)
                {
                    // While more than one older entry remains, the step keeps undo enabled. In the
                    // else branch the step lands on file 0, the oldest, and undo is disabled. For
                    // example, with 4 entries and historyIndex 2, undo moves to 3 and loads file
                    // "0".
                    if (historyIndex < historyListBox1.Items.Count - 2)
                    {
                        undoToolStripMenuItem.Enabled = true;
                        printToolStripMenuItem2.Enabled = true;
                        historyIndex++;
                        // The history file is copied into a new bitmap and the loaded one
                        // disposed, so the file on disk is not left locked for later history
                        // writes or for the folder deletion.
                        Bitmap btm = (Bitmap)Bitmap.FromFile(System.Environment.GetFolderPath(Environment.SpecialFolder.Templates) + "\\PhotoSun 14\\" + (historyListBox1.Items.Count - 1 - historyIndex).ToString() + fli.Extension);
                        srcBitmap = new Bitmap(btm);
                        InvalidateBitmap();
                        previewPicture1.Picture = srcBitmap;
                        btm.Dispose();
                        selectList = true;
                        if (historyIndex > 0)
                        {
                            redoToolStripMenuItem.Enabled = true;
                            saveAsToolStripMenuItem2.Enabled = true;
                        }
                    }
                    else
                    {
                        undoToolStripMenuItem.Enabled = false;
                        printToolStripMenuItem2.Enabled = false;
                        redoToolStripMenuItem.Enabled = true;
                        saveAsToolStripMenuItem2.Enabled = true;
                        historyIndex++;
                        Bitmap btm = (Bitmap)Bitmap.FromFile(System.Environment.GetFolderPath(Environment.SpecialFolder.Templates) + "\\PhotoSun 14\\" + (historyListBox1.Items.Count - 1 - historyIndex).ToString() + fli.Extension);
                        srcBitmap = new Bitmap(btm);
                        InvalidateBitmap();
                        previewPicture1.Picture = srcBitmap;
                        btm.Dispose();
                        selectList = true;
                    }
                    // Moving the list selection keeps the history panel in step with historyIndex.
                    historyListBox1.SelectedIndex = historyIndex;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Mirror of undo: historyIndex decreases, moving to a higher-numbered, newer file. With 4
        /// entries and historyIndex 2, one redo makes historyIndex 1 and loads file "2". At
        /// historyIndex 1, the else branch moves to 0, loads the newest file "3" and disables redo.
        /// Any failure, such as a missing file, is swallowed.
        /// </summary>
        private void redoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (historyListBox1.Items.Count > 1)
                {
                    if (historyIndex > 1)
                    {
                        redoToolStripMenuItem.Enabled = true;
                        saveAsToolStripMenuItem2.Enabled = true;
                        historyIndex--;
                        Bitmap btm = (Bitmap)Bitmap.FromFile(System.Environment.GetFolderPath(Environment.SpecialFolder.Templates) + "\\PhotoSun 14\\" + (historyListBox1.Items.Count - 1 - historyIndex).ToString() + fli.Extension);
                        srcBitmap = new Bitmap(btm);
                        InvalidateBitmap();
                        previewPicture1.Picture = srcBitmap;
                        btm.Dispose();
                        selectList = true;
                        if (historyIndex < historyListBox1.Items.Count - 1)
                        {
                            undoToolStripMenuItem.Enabled = true;
                            printToolStripMenuItem2.Enabled = true;
                        }
                    }
                    else
                    {
                        redoToolStripMenuItem.Enabled = false;
                        saveAsToolStripMenuItem2.Enabled = false;
                        undoToolStripMenuItem.Enabled = true;
                        printToolStripMenuItem2.Enabled = true;
                        historyIndex--;
                        Bitmap btm = (Bitmap)Bitmap.FromFile(System.Environment.GetFolderPath(Environment.SpecialFolder.Templates) + "\\PhotoSun 14\\" + (historyListBox1.Items.Count - 1 - historyIndex).ToString() + fli.Extension);
                        srcBitmap = new Bitmap(btm);
                        InvalidateBitmap();
                        previewPicture1.Picture = srcBitmap;
                        btm.Dispose();
                        selectList = true;
                    }
                    historyListBox1.SelectedIndex = historyIndex;
                }
            }
            catch
            { }
        }

        private void rotateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Rotate();
        }

        /// <summary>
        /// Returns a new bitmap of the same size with the image mirrored. A negative scale is
        /// followed by a translation by the full width or height so the mirrored image lands back
        /// inside the bitmap. For example, with width 100 a horizontal flip maps x = 10 to −10 +
        /// 100 = 90. Flipping both ways is a 180° turn. The caller owns the result, and callers in
        /// this file always pass exactly one flag as true.
        /// </summary>
        public static Bitmap FlipImage(Image image, bool flipHorizontally, bool flipVertically)
        {
            // new Bitmap(width, height) is 32bpp ARGB, whatever the source's pixel format.
            Bitmap returnBitmap = new Bitmap(image.Width, image.Height);
            using (Graphics g = Graphics.FromImage(returnBitmap))
            {
                Matrix mtrx = null;

                if (flipVertically & flipHorizontally)
                {
                    mtrx = new Matrix(-1, 0, 0, -1, 0, 0);
                    mtrx.Translate(returnBitmap.Width, returnBitmap.Height, MatrixOrder.Append);
                }
                else if (flipVertically)
                {
                    mtrx = new Matrix(1, 0, 0, -1, 0, 0);
                    mtrx.Translate(0, returnBitmap.Height, MatrixOrder.Append);
                }
                else if (flipHorizontally)
                {
                    mtrx = new Matrix(-1, 0, 0, 1, 0, 0);
                    mtrx.Translate(returnBitmap.Width, 0, MatrixOrder.Append);
                }

                g.Transform = mtrx;
                g.DrawImage(image, 0, 0);
                mtrx.Dispose();
            }
            return returnBitmap;
        }

        /// <summary>
        /// Replaces the working image with its horizontal mirror and refreshes the preview.
        /// History_BackSystem runs once srcBitmap already holds the flipped image, under the
        /// localized "flipH" label. changeAlert then marks the image as unsaved.
        /// </summary>
        private void flipHorizontalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (srcBitmap != null)
            {
                srcBitmap = new Bitmap(FlipImage(srcBitmap, true, false));
                previewPicture1.Picture = Util.CreateThumbnail(srcBitmap, previewPicture1.Height);
                History_BackSystem(Res_manager.GetString("flipH", Res_Lang));
                InvalidateBitmap();
                previewPicture1.Invalidate();
                changeAlert = true;
            }
        }

        /// <summary>
        /// Same sequence as the horizontal flip, but vertical and under "flipV". The result of
        /// FlipImage is used directly, with no extra copy.
        /// </summary>
        private void flipVerticalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (srcBitmap != null)
            {
                srcBitmap = FlipImage(srcBitmap, false, true);
                previewPicture1.Picture = Util.CreateThumbnail(srcBitmap, previewPicture1.Height);
                History_BackSystem(Res_manager.GetString("flipV", Res_Lang));
                InvalidateBitmap();
                previewPicture1.Invalidate();
                changeAlert = true;
            }
        }

        /// <summary>
        /// Opens the resize dialog pre-filled with the current size. The TextChanged handlers are
        /// attached before the text boxes are filled, so they also run for the initial width and
        /// height. The dialog's button is wired to spc_ResizeButton. changeAlert is set before the
        /// dialog is shown.
        /// </summary>
        private void resizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rsz = new Form_Resize();
            rsz.textBox1.TextChanged += new EventHandler(textBox1_TextChanged);
            rsz.textBox2.TextChanged += new EventHandler(textBox2_TextChanged);
            rsz.textBox1.Text = srcBitmap.Width.ToString();
            rsz.textBox2.Text = srcBitmap.Height.ToString();
            rsz.specialButton1.MouseClick += new MouseEventHandler(spc_ResizeButton);
            toolBarButton8.selected = false;
            toolBarButton8.Invalidate();
            redeyes = false;
            toolBarButton14.selected = false;
            toolBarButton14.Invalidate();
            pictureBox3.Cursor = Cursors.Default;
            changeAlert = true;
            rsz.ShowDialog();
        }

        /// <summary>
        /// Arms crop mode: toolBarButton14 is selected and the image box shows a cross cursor.
        /// Red-eye mode is turned off, because the two modes are kept exclusive.
        /// </summary>
        private void cropToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolBarButton14.selected = true;
            toolBarButton14.Invalidate();
            pictureBox3.Cursor = Cursors.Cross;
            toolBarButton8.selected = false;
            toolBarButton8.Invalidate();
            redeyes = false;
        }

        /// <summary>
        /// Arms red-eye mode, using the same cross cursor, and turns crop mode off.
        /// </summary>
        private void redEyesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolBarButton8.selected = true;
            toolBarButton8.Invalidate();
            redeyes = true;
            pictureBox3.Cursor = Cursors.Cross;
            toolBarButton14.selected = false;
            toolBarButton14.Invalidate();
        }

        private void adjustToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AdjustForm();
        }

        private void effectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EffectForm();
        }

        /// <summary>
        /// Toggles the menu bar. Its host panel is 24 pixels high when shown and collapsed to 0
        /// when hidden, and the check mark follows the state.
        /// </summary>
        private void showMenuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!showMenuToolStripMenuItem.Checked)
            {
                panel1.Size = new Size(panel1.Size.Width, 24);
                menuStrip1.Visible = true;
                showMenuToolStripMenuItem.Checked = true;
            }
            else
            {
                panel1.Size = new Size(panel1.Size.Width, 0);
                menuStrip1.Visible = false;
                showMenuToolStripMenuItem.Checked = false;
            }
        }

        private void showToolbarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!showToolbarToolStripMenuItem.Checked)
            {
                panel2.Visible = true;
                showToolbarToolStripMenuItem.Checked = true;
            }
            else
            {
                panel2.Visible = false;
                showToolbarToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// After toggling the preview panel, the shared container panel5 is visible while either
        /// the preview or the history item is checked. It hides only when both are unchecked. For
        /// example, hiding the preview while history is shown keeps panel5.
        /// </summary>
        private void previewPanelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!previewPanelToolStripMenuItem.Checked)
            {
                panel7.Visible = true;
                previewPanelToolStripMenuItem.Checked = true;
            }
            else
            {
                panel7.Visible = false;
                previewPanelToolStripMenuItem.Checked = false;
            }

            if (!historyPanelToolStripMenuItem.Checked && !previewPanelToolStripMenuItem.Checked)
            {
                panel5.Visible = false;
            }
            else if (historyPanelToolStripMenuItem.Checked || previewPanelToolStripMenuItem.Checked)
            {
                panel5.Visible = true;
            }
        }

        /// <summary>
        /// Opens the file panel to 109 pixels or collapses it to 0, the same heights the
        /// open-folder handler uses.
        /// </summary>
        private void imageFilePanelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!imageFilePanelToolStripMenuItem.Checked)
            {
                panel3.Size = new Size(panel3.Size.Width, 109);
                imageFilePanelToolStripMenuItem.Checked = true;
            }
            else
            {
                panel3.Size = new Size(panel3.Size.Width, 0);
                imageFilePanelToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Same pattern as the preview toggle, applied to the history panel, panel8.
        /// </summary>
        private void historyPanelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!historyPanelToolStripMenuItem.Checked)
            {
                panel8.Visible = true;
                historyPanelToolStripMenuItem.Checked = true;
            }
            else
            {
                panel8.Visible = false;
                historyPanelToolStripMenuItem.Checked = false;
            }

            if (!historyPanelToolStripMenuItem.Checked && !previewPanelToolStripMenuItem.Checked)
            {
                panel5.Visible = false;
            }
            else if (historyPanelToolStripMenuItem.Checked || previewPanelToolStripMenuItem.Checked)
            {
                panel5.Visible = true;
            }
        }

        /// <summary>
        /// The three window modes are exclusive. The chosen item is shown as Indeterminate and the
        /// other two are unchecked. All modes stay maximized and differ only in border style and
        /// menu visibility. Normal keeps the sizable border with the menu shown.
        /// </summary>
        private void normalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Maximized;
            panel1.Size = new Size(panel1.Size.Width, 24);
            menuStrip1.Visible = true;
            FormBorderStyle = FormBorderStyle.Sizable;
            normalToolStripMenuItem.CheckState = CheckState.Indeterminate;
            fullScreenWithMenubarToolStripMenuItem.Checked = false;
            fullScreenToolStripMenuItem.Checked = false;
        }

        private void fullScreenWithMenubarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Maximized;
            panel1.Size = new Size(panel1.Size.Width, 24);
            menuStrip1.Visible = true;
            FormBorderStyle = FormBorderStyle.None;
            fullScreenWithMenubarToolStripMenuItem.CheckState = CheckState.Indeterminate;
            fullScreenToolStripMenuItem.Checked = false;
            normalToolStripMenuItem.Checked = false;
        }

        /// <summary>
        /// Full screen hides the menu and collapses its panel, and removes the border.
        /// </summary>
        private void fullScreenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Maximized;
            panel1.Size = new Size(panel1.Size.Width, 0);
            menuStrip1.Visible = false;
            FormBorderStyle = FormBorderStyle.None;
            fullScreenToolStripMenuItem.CheckState = CheckState.Indeterminate;
            normalToolStripMenuItem.Checked = false;
            fullScreenWithMenubarToolStripMenuItem.Checked = false;
        }

        private void aboutPhotoSun2010ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form_About fm = new Form_About();
            fm.ShowDialog();
        }

        private void preferencesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form_Preferences pf = new Form_Preferences(this);
            pf.ShowDialog();
        }

        /// <summary>
        /// Escape restores normal mode, including showing the menu and re-checking its item. Keypad
        /// minus (key code 109) and plus (107) zoom by a factor of 1.3 when zoom is enabled, an
        /// image is loaded and straighten mode is off.
        /// </summary>
        private void Form1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                WindowState = FormWindowState.Maximized;
                panel1.Size = new Size(panel1.Size.Width, 24);
                menuStrip1.Visible = true;
                FormBorderStyle = FormBorderStyle.Sizable;
                normalToolStripMenuItem.CheckState = CheckState.Indeterminate;
                fullScreenWithMenubarToolStripMenuItem.Checked = false;
                fullScreenToolStripMenuItem.Checked = false;
                showMenuToolStripMenuItem.Checked = true;
            }

            if (!straighten)
            {
                    if (srcBitmap != null)
                    {
                        if (e.KeyValue == 109)
                        {
                            if (pzoom == true)
                            {
                                // Bounds are checked before the step, so one step can go past MinZ
                                // or MaxZ. Each step is exact: from 1.0, plus gives 1.3 and then
                                // 1.69, while minus gives about 0.769. The old factor is saved
                                // first, and the redraw centres on Cursor.Position, which is in
                                // screen coordinates.
                                if (Zfactor > MinZ)
                                {
                                    oldZfactor = Zfactor;
                                    Zfactor = System.Convert.ToSingle(Zfactor / 1.3);
                                    Zfac = Zfactor;
                                    DrawPic(Cursor.Position.X, Cursor.Position.Y);
                                    InvalidateBitmap();
                                }
                            }
                        }
                        if (e.KeyValue == 107)
                        {
                            if (pzoom == true)
                            {
                                if (Zfactor < MaxZ)
                                {
                                    oldZfactor = Zfactor;
                                    Zfactor = System.Convert.ToSingle(Zfactor * 1.3);
                                    Zfac = Zfactor;
                                    DrawPic(Cursor.Position.X, Cursor.Position.Y);
                                    InvalidateBitmap();
                                }
                            }
                        }
                    }
                
            }
        }
    }
}

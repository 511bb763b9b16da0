/*
 * Loads pictures into the main form from a folder, an open-file dialog, or a dropped file or
 * folder, and also holds the toolbar handlers for adjust, effect, print and resize plus the zoom
 * and scroll hooks. Every open path except OpenFolder calls ChangeAlert(false) and goes on only
 * while cancel stays false. The single-image paths clear the thumbnails, srt_List and the history
 * folder under the user's Templates directory, record an "openimage" step through
 * History_BackSystem, reload srcBitmap from the history copy, then enable the editing buttons and
 * fill the name, size and date labels. The folder paths only rebuild srt_List from matching
 * extensions; OpenFolder later loads the entry at activeThumbIndex. srcBitmap, previewPicture1 and
 * Mrec are shared by the zoom, scroll, adjust, print and resize code below.
 */
using System;
using System.Drawing;
using System.Data;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Data.Common;
using Microsoft.WindowsAPICodePack.Shell;
using Microsoft.WindowsAPICodePack.Shell.PropertySystem;
using System.Security.Permissions;
using System.Runtime;
using System.Text;
using Facebook;


namespace PhotoSun_13
{
    /// <summary>
    /// Form1 için Özet açıklama.
    ///</summary>
    public partial class Form1 : System.Windows.Forms.Form
    {

        #region Zoom_Bar_Trackbar_Properties
        /// <summary>
        /// MinZoom and MaxZoom pass MinZ and MaxZ through with no check, so a minimum above the
        /// maximum is stored as given.
        /// </summary>
        public float MinZoom
        {
            get { return MinZ; }
            set { MinZ = value; }
        }
        public float MaxZoom
        {
            get { return MaxZ; }
            set { MaxZ = value; }
        }
        /// <summary>
        /// Setting CurZoom stores Zfactor and redraws at once around the centre of pictureBox3; for
        /// an 800x600 box DrawPic gets (400, 300), and integer division drops the half pixel on odd
        /// sizes, so a width of 801 also gives 400.
        /// </summary>
        public float CurZoom
        {
            get { return Zfactor; }
            set
            {

                Zfactor = value;
                DrawPic(pictureBox3.Width / 2, pictureBox3.Height / 2);

            }
        }
        #endregion
        #region Open_Folder
        /// <summary>
        /// Rebuilds srt_List from the folder in dri and shows the entry at activeThumbIndex. Any exception
        /// leaves the form as it was, with no message.
        /// </summary>
        void OpenFolder()
        {

            try
            {
                pictureBox3.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                srt_List.Clear();
                toolBarButton8.selected = false;
                toolBarButton8.Invalidate();
                // Leaves red-eye mode and clears the selected state of both tool buttons before
                // the picture changes.
                redeyes = false;
                toolBarButton14.selected = false;
                toolBarButton14.Invalidate();
                pictureBox3.Cursor = System.Windows.Forms.Cursors.Default;

                // GetFiles lists only the top level of dri, with no subfolders, and srt_List keeps
                // the order GetFiles returns, which is the order activeThumbIndex indexes into.
                foreach (FileInfo picture_one in dri.GetFiles())
                {

                    // The extension test is an exact, case-sensitive string match, so only the
                    // all-lowercase or all-uppercase spellings listed pass: "photo.Jpg" is
                    // skipped, and so are .tif and .tiff files even though the open-file dialog
                    // offers them.
                    if (picture_one.Extension == ".jpeg" || picture_one.Extension == ".JPEG" || picture_one.Extension == ".jpg" || picture_one.Extension == ".JPG" || picture_one.Extension == ".png" || picture_one.Extension == ".PNG" || picture_one.Extension == ".bmp" || picture_one.Extension == ".BMP" || picture_one.Extension == ".emf" || picture_one.Extension == ".EMF" || picture_one.Extension == ".gif" || picture_one.Extension == ".GIF" || picture_one.Extension == ".ico" || picture_one.Extension == ".ICO" || picture_one.Extension == ".exif" || picture_one.Extension == ".EXIF")
                    {
                        this.srt_List.Add(picture_one.FullName);
                    }
                }



                previewPicture1.Invalidate();
                pictureBox3.Invalidate();
                // Both history counters go back to zero before the "openimage" step is recorded
                // below, so the new picture starts its own history.
                historyIndex = 0;
                history_Count = 0;

                // OnImageComb gets the thumbnail panel and panel3 only when the panel already
                // holds thumbnails; with an empty panel the call is skipped.
                if (flowLayoutPanelMain.Controls.Count != 0)
                {
                    this.OnImageComb(flowLayoutPanelMain, panel3);
                }


                // activeThumbIndex has to index into srt_List. If the list is empty or activeThumbIndex is too large, this
                // throws, and the catch below ends the method before the buttons are enabled.
                srcBitmap = (Bitmap)Image.FromFile(this.srt_List[this.activeThumbIndex]);
                // fli is built from the same srt_List entry as srcBitmap, so the file details and
                // the shown picture stay the same file.
                fli = new FileInfo(this.srt_List[this.activeThumbIndex]);
                // The history step text is looked up under the resource key "openimage" in the
                // Res_Lang culture.
                History_BackSystem(Res_manager.GetString("openimage", Res_Lang));
                // SelectMode runs only after srcBitmap and fli both point at the new picture.
                SelectMode();

                // The old thumbnail is disposed only now that the new picture has loaded, so a
                // folder with no picture to load leaves the preview as it was.
                if (previewPicture1.Picture != null)
                {
                    previewPicture1.Picture.Dispose();
                }
                // The new thumbnail is scaled to the preview control's current height.
                previewPicture1.Picture = Util.CreateThumbnail(srcBitmap, previewPicture1.Height);

                // Enables the tool buttons and the editing, saving, printing and zoom menu items
                // now that a picture is loaded; undo and redo are set disabled because the history
                // counters were just reset.
                toolBarButton3.Enabled = true;
                toolBarButton4.Enabled = true;
                toolBarButton10.Enabled = true;
                toolBarButton9.Enabled = true;
                toolBarButton14.Enabled = true;
                toolBarButton8.Enabled = true;
                toolBarButton7.Enabled = true;
                toolBarButton11.Enabled = true;
                toolBarButton16.Enabled = true;
                toolBarButton13.Enabled = true;
                toolBarButton12.Enabled = true;
                saveAsToolStripMenuItem1.Enabled = true;
                saveToolStripMenuItem1.Enabled = true;
                printToolStripMenuItem1.Enabled = true;
                wallPaperToolStripMenuItem.Enabled = true;
                sendToolStripMenuItem.Enabled = true;
                rotateToolStripMenuItem.Enabled = true;
                flipToolStripMenuItem.Enabled = true;
                resizeToolStripMenuItem.Enabled = true;
                cropToolStripMenuItem.Enabled = true;
                redEyesToolStripMenuItem.Enabled = true;
                adjustToolStripMenuItem.Enabled = true;
                effectToolStripMenuItem.Enabled = true;
                zoomToolStripMenuItem.Enabled = true;
                zoomToolStripMenuItem2.Enabled = true;
                saveAsToolStripMenuItem2.Enabled = true;
                printToolStripMenuItem2.Enabled = true;
                rotateToolStripMenuItem1.Enabled = true;
                flipToolStripMenuItem1.Enabled = true;
                wallpaperToolStripMenuItem1.Enabled = true;
                toolBarButton5.Enabled = true;
                toolBarButton6.Enabled = true;
                undoToolStripMenuItem.Enabled = false;
                redoToolStripMenuItem.Enabled = false;
                pictureBox3.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch
            {
            }

        }
        #endregion
        #region Toolbar_Buttons_Events
        #region OpenFolder_Event
        /// <summary>
        /// Left clicks only: cancels an active crop when a picture is loaded, then lets the user
        /// pick a folder; unlike OpenFolder it only lists the pictures and loads none of them.
        /// </summary>
        private void toolBarButton1_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {

            if (e.Button == MouseButtons.Left)
            {
                if (srcBitmap != null)
                {
                    Cancel_PanelCrop();
                }

                pictureBox3.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // cancel is read right after ChangeAlert(false); only a false value lets the
                // folder dialog open, otherwise just the cursor changes and is reset at the end.
                ChangeAlert(false);

                if (cancel == false)
                {
                    if (fld.ShowDialog() == DialogResult.OK)
                    {
                        // The thumbnail panel is disabled before loading starts; this handler does
                        // not enable it again.
                        flowLayoutPanelMain.Enabled = false;
                        historyListBox1.Items.Clear();

                        try
                        {
                            // Deletes the whole "PhotoSun 14" folder under the user's Templates
                            // special folder, recursively, so history files of the previous
                            // picture are gone; a missing folder throws DirectoryNotFoundException
                            // and any failure here is ignored by the empty catch.
                            System.IO.Directory.Delete(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Templates) + "\\PhotoSun 14", true);

                        }
                        catch
                        {
                        }

                        // openFolder is set true on folder opens, while the single-image paths set
                        // it false once they finish.
                        openFolder = true;

                        // panel3 keeps its current client width and gets a height of 109 when the
                        // image file panel menu item is checked, or 0 to hide it.
                        if (imageFilePanelToolStripMenuItem.Checked)
                        {
                            panel3.Size = new System.Drawing.Size(panel3.ClientRectangle.Width, 109);
                        }
                        else
                        {
                            panel3.Size = new System.Drawing.Size(panel3.ClientRectangle.Width, 0);
                        }

                        dri = new DirectoryInfo(fld.SelectedPath);

                        flowLayoutPanelMain.Controls.Clear();

                        // m_Controller.AddFolder gets the chosen path only after the old thumbnail
                        // controls are cleared.
                        m_Controller.AddFolder(fld.SelectedPath);

                        // srt_List is rebuilt with the same extension filter as OpenFolder, so
                        // both list the same files for the same folder.
                        this.srt_List.Clear();
                        foreach (FileInfo picture in dri.GetFiles())
                        {

                            if (picture.Extension == ".jpeg" || picture.Extension == ".JPEG" || picture.Extension == ".jpg" || picture.Extension == ".JPG" || picture.Extension == ".png" || picture.Extension == ".PNG" || picture.Extension == ".bmp" || picture.Extension == ".BMP" || picture.Extension == ".emf" || picture.Extension == ".EMF" || picture.Extension == ".gif" || picture.Extension == ".GIF" || picture.Extension == ".ico" || picture.Extension == ".ICO" || picture.Extension == ".exif" || picture.Extension == ".EXIF")
                            {
                                this.srt_List.Add(picture.FullName);
                            }
                        }
                    }
                }

                // This reset also runs when cancel was true or the dialog was dismissed, so the
                // wait cursor never stays.
                pictureBox3.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        #endregion
        /// <summary>
        /// Dosay Açar
        /// </summary>
        /// <param name="FolderName"></param>
        private void OpenFolderDragDrop(string FolderName)
        {
            // Drop counterpart of the folder button: the same steps with FolderName in place of
            // the dialog's path, but with no crop cancel, no cursor change, and the thumbnail
            // panel left enabled.
            ChangeAlert(false);

            if (cancel == false)
            {

                historyListBox1.Items.Clear();

                try
                {
                    // Clears the previous picture's history files; a missing or locked folder is
                    // ignored.
                    System.IO.Directory.Delete(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Templates) + "\\PhotoSun 14", true);

                }
                catch
                {

                }

                openFolder = true;

                if (imageFilePanelToolStripMenuItem.Checked)
                {
                    panel3.Size = new System.Drawing.Size(panel3.ClientRectangle.Width, 109);
                }
                else
                {
                    panel3.Size = new System.Drawing.Size(panel3.ClientRectangle.Width, 0);
                }

                // DirectoryInfo does not check that the folder exists; GetFiles below throws for a
                // missing one, and with no catch in this method the exception reaches the caller.
                dri = new DirectoryInfo(FolderName);

                flowLayoutPanelMain.Controls.Clear();

                m_Controller.AddFolder(FolderName);

                this.srt_List.Clear();
                foreach (FileInfo picture in dri.GetFiles())
                {

                    if (picture.Extension == ".jpeg" || picture.Extension == ".JPEG" || picture.Extension == ".jpg" || picture.Extension == ".JPG" || picture.Extension == ".png" || picture.Extension == ".PNG" || picture.Extension == ".bmp" || picture.Extension == ".BMP" || picture.Extension == ".emf" || picture.Extension == ".EMF" || picture.Extension == ".gif" || picture.Extension == ".GIF" || picture.Extension == ".ico" || picture.Extension == ".ICO" || picture.Extension == ".exif" || picture.Extension == ".EXIF")
                    {
                        this.srt_List.Add(picture.FullName);
                    }
                }
            }
        }
        /// <summary>
        /// İlk resmi ekler
        /// </summary>
        /// <param name="FileName"></param>
        private void OpenImage(string FileName)
        {
            // Opens one file as the only entry, with no outer try, so a failing load, a missing
            // thumbnail or a missing history file reaches the caller; the red-eye mode and both
            // tool button states are reset before ChangeAlert runs.
            toolBarButton8.selected = false;
            toolBarButton8.Invalidate();
            redeyes = false;
            toolBarButton14.selected = false;
            toolBarButton14.Invalidate();
            this.ChangeAlert(false);

            if (cancel == false)
            {
                pictureBox3.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                this.historyIndex = 0;
                this.history_Count = 0;
                this.fli = new FileInfo(FileName);

                // buttonum1 is enabled only for the JPEG spellings listed (.jpg, .jpeg, .jpe,
                // .jfif, each all lower or all upper case) and disabled for any other extension.
                if (fli.Extension == ".JPG" || fli.Extension == ".jpg" || fli.Extension == ".jpeg" || fli.Extension == ".JPEG" || fli.Extension == ".jpe" || fli.Extension == ".JPE" || fli.Extension == ".jfif" || fli.Extension == ".JFIF")
                {   //UyariFormu_GirisResmi_Icin_
                    buttonum1.Enabled = true;
                }
                else
                {//UyariFormu_GirisResmi_Icin_
                    buttonum1.Enabled = false;
                }
                historyListBox1.Items.Clear();

                try
                {
                    // The disposals run in order inside one try: the first that throws, for
                    // example on a null srcBitmap or preview picture on the first open, ends the
                    // block and leaves the rest undisposed.
                    srcBitmap.Dispose();
                    previewPicture1.Picture.Dispose();
                    if (RedEyes != null)
                    {
                        RedEyes.Dispose();
                    }
                    if (this.srcBitmap_Adjust != null)
                    {
                        srcBitmap_Adjust.Dispose();
                    }
                    if (this.btm_Back != null)
                    {
                        btm_Back.Dispose();
                    }
                    // The first thumbnail control is disposed here, before Controls.Clear below
                    // removes the rest from the panel.
                    flowLayoutPanelMain.PictureThumbs[0].Dispose();

                }
                catch
                {
                }


                if (imageFilePanelToolStripMenuItem.Checked)
                {
                    panel3.Size = new System.Drawing.Size(panel3.ClientRectangle.Width, 109);
                }
                else
                {
                    panel3.Size = new System.Drawing.Size(panel3.ClientRectangle.Width, 0);
                }

                flowLayoutPanelMain.Controls.Clear();

                this.srt_List.Clear();
                // AddImage fills flowLayoutPanelMain, and the next line reads PictureThumbs[0], so
                // AddImage has to leave at least one thumbnail there or an index exception
                // follows.
                AddImage(FileName);

                flowLayoutPanelMain.PictureThumbs[0].IsActive = true;

                // The picture is first loaded from the thumbnail's ImageLocation, and a full
                // collection follows to release the bitmaps disposed above.
                this.srcBitmap = (Bitmap)Image.FromFile(flowLayoutPanelMain.PictureThumbs[0].ImageLocation);
                GCFullCollect();

                #region HistorySys its a Time for PhotoSOun

                try
                {
                    // The history folder is removed before the first step so History_BackSystem
                    // starts from an empty folder.
                    System.IO.Directory.Delete(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Templates) + "\\PhotoSun 14", true);

                }
                catch
                {
                }

                History_BackSystem(Res_manager.GetString("openimage", Res_Lang));
                #endregion

                srcBitmap.Dispose();
                // srcBitmap is swapped for the history copy at Templates\PhotoSun 14\ plus
                // (history_Count - 1) plus the extension; if History_BackSystem left history_Count
                // at 1, a .jpg opens "0.jpg". Image.FromFile keeps its file locked until the image
                // is disposed, so after this swap the history copy is held and the user's own file
                // is not.
                srcBitmap = (Bitmap)Image.FromFile(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Templates) + "\\PhotoSun 14\\" + (history_Count - 1).ToString() + fli.Extension);
                previewPicture1.Picture = Util.CreateThumbnail(srcBitmap, previewPicture1.Height);

                // srt_List ends up holding only this file, having been cleared before AddImage.
                srt_List.Add(FileName);

                SelectMode();

                toolBarButton3.Enabled = true;
                toolBarButton4.Enabled = true;
                toolBarButton10.Enabled = true;
                toolBarButton9.Enabled = true;
                toolBarButton14.Enabled = true;
                toolBarButton8.Enabled = true;
                toolBarButton7.Enabled = true;
                toolBarButton11.Enabled = true;
                toolBarButton16.Enabled = true;
                toolBarButton13.Enabled = true;
                toolBarButton12.Enabled = true;
                saveAsToolStripMenuItem1.Enabled = true;
                saveToolStripMenuItem1.Enabled = true;
                printToolStripMenuItem1.Enabled = true;
                wallPaperToolStripMenuItem.Enabled = true;
                sendToolStripMenuItem.Enabled = true;
                rotateToolStripMenuItem.Enabled = true;
                flipToolStripMenuItem.Enabled = true;
                resizeToolStripMenuItem.Enabled = true;
                cropToolStripMenuItem.Enabled = true;
                redEyesToolStripMenuItem.Enabled = true;
                adjustToolStripMenuItem.Enabled = true;
                effectToolStripMenuItem.Enabled = true;
                zoomToolStripMenuItem.Enabled = true;
                zoomToolStripMenuItem2.Enabled = true;
                saveAsToolStripMenuItem2.Enabled = true;
                printToolStripMenuItem2.Enabled = true;
                rotateToolStripMenuItem1.Enabled = true;
                flipToolStripMenuItem1.Enabled = true;
                wallpaperToolStripMenuItem1.Enabled = true;
                toolBarButton5.Enabled = true;
                toolBarButton6.Enabled = true;
                undoToolStripMenuItem.Enabled = false;
                redoToolStripMenuItem.Enabled = false;
                string filename = fli.Name;
                // Names longer than 35 characters become the first 16, "..." and the last 16,
                // which is 35 characters; a 40-character name keeps characters 1 to 16 and 25 to
                // 40. Names of 35 or fewer are shown whole.
                if (filename.Length > 35)
                {
                    string first = filename.Substring(0, 16) + "...";
                    string last = filename.Substring(filename.Length - 16, 16);
                    filename = first + last;
                }

                label4.Text = filename;
                // label5 shows the FileSize text, two spaces, then width "x" height of the loaded
                // bitmap, such as "4000x3000".
                label5.Text = this.FileSize(fli) + "  " + srcBitmap.Width.ToString() + "x" + srcBitmap.Height.ToString();
                // The creation date is formatted with the current culture's short date pattern.
                label6.Text = fli.CreationTime.ToShortDateString();
                openFolder = false;
                // InfoMetaData gets the full path of the opened file, after all labels are set.
                this.InfoMetaData(fli.FullName);
                pictureBox3.Cursor = System.Windows.Forms.Cursors.Default;
            }

        }
        #region OpenImageFile

        /// <summary>
        /// Dialog version of OpenImage: it resets the red-eye mode, builds the filter, and after an
        /// OK runs the same load steps inside a try that shows any error in a message box.
        /// </summary>
        private void openImageFile()
        {
            toolBarButton8.selected = false;
            toolBarButton8.Invalidate();
            redeyes = false;
            toolBarButton14.selected = false;
            toolBarButton14.Invalidate();


            // The filter has eight entries; FilterIndex is 1-based, so 7 preselects "All Image
            // files" (JPEG, Bitmap, PNG, GIF, ICON, TIFF, All Image, All files). TIFF is offered
            // here although the folder filter does not list it.
            opn.Filter = "JPEG files (*.jpg;*.jpeg;*.jpe;*.jfif)|*.jpg;*.jpeg;*.jpe;*.jfif" + "|Bitmap files (*.bmp)|*.bmp" +
                 "|PNG files (*.png)|*.png" + "|GIF files (*.gif)|*.gif" + "|ICON files (*.ico)|*.ico" + "|TIFF files (*.tif;*.tiff)|*.tif;*.tiff" +
                 "|All Image files |*.jpg;*.jpeg;*.jpe;*.jfif;*.bmp;*.png;*.gif;*.ico;*.tif;*.tiff" + "|All files (*.*)|*.*";
            opn.FilterIndex = 7;
            ChangeAlert(false);

            if (cancel == false)
            {
                // The dialog is shown only when ChangeAlert left cancel false.
                if (opn.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        pictureBox3.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                        this.historyIndex = 0;
                        this.history_Count = 0;
                        this.fli = new FileInfo(opn.FileName);

                        if (fli.Extension == ".JPG" || fli.Extension == ".jpg" || fli.Extension == ".jpeg" || fli.Extension == ".JPEG" || fli.Extension == ".jpe" || fli.Extension == ".JPE" || fli.Extension == ".jfif" || fli.Extension == ".JFIF")
                        {
                            buttonum1.Enabled = true;
                        }
                        else
                        {
                            buttonum1.Enabled = false;
                        }

                        #region EmptyAndClear

                        // Clears the history list shown to the user before the old bitmaps are
                        // released.
                        historyListBox1.Items.Clear();

                        try
                        {
                            srcBitmap.Dispose();
                            previewPicture1.Picture.Dispose();
                            if (RedEyes != null)
                            {
                                RedEyes.Dispose();
                            }

                            if (this.srcBitmap_Adjust != null)
                            {
                                srcBitmap_Adjust.Dispose();
                            }
                            if (this.btm_Back != null)
                            {
                                btm_Back.Dispose();
                            }

                            flowLayoutPanelMain.PictureThumbs[0].Dispose();

                        }
                        catch
                        {
                        }
                        #endregion

                        if (imageFilePanelToolStripMenuItem.Checked)
                        {
                            panel3.Size = new System.Drawing.Size(panel3.ClientRectangle.Width, 109);
                        }
                        else
                        {
                            panel3.Size = new System.Drawing.Size(panel3.ClientRectangle.Width, 0);
                        }

                        flowLayoutPanelMain.Controls.Clear();

                        this.srt_List.Clear();
                        // opn.FileName is passed to AddImage and later added to srt_List, so the
                        // thumbnail and the list name the same file.
                        AddImage(opn.FileName);

                        flowLayoutPanelMain.PictureThumbs[0].IsActive = true;

                        this.srcBitmap = (Bitmap)Image.FromFile(flowLayoutPanelMain.PictureThumbs[0].ImageLocation);
                        GCFullCollect();

                        #region HistorySys its a Time for PhotoSOun

                        try
                        {
                            System.IO.Directory.Delete(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Templates) + "\\PhotoSun 14", true);

                        }
                        catch
                        {
                            // On this path a failed delete of the history folder calls
                            // InvalidateBitmap; the other open paths ignore the failure.
                            this.InvalidateBitmap();
                        }
                        History_BackSystem(Res_manager.GetString("openimage", Res_Lang));
                        #endregion

                        srcBitmap.Dispose();
                        // Same reload from the history copy as in OpenImage, built from
                        // history_Count - 1 and the file's extension.
                        srcBitmap = (Bitmap)Image.FromFile(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Templates) + "\\PhotoSun 14\\" + (history_Count - 1).ToString() + fli.Extension);
                        previewPicture1.Picture = Util.CreateThumbnail(srcBitmap, previewPicture1.Height);

                        srt_List.Add(opn.FileName);

                        SelectMode();
                        // pictureBox3 is repainted after SelectMode so the new picture is drawn.
                        pictureBox3.Invalidate();

                        toolBarButton3.Enabled = true;
                        toolBarButton4.Enabled = true;
                        toolBarButton10.Enabled = true;
                        toolBarButton9.Enabled = true;
                        toolBarButton14.Enabled = true;
                        toolBarButton8.Enabled = true;
                        toolBarButton7.Enabled = true;
                        toolBarButton11.Enabled = true;
                        toolBarButton16.Enabled = true;
                        toolBarButton13.Enabled = true;
                        toolBarButton12.Enabled = true;
                        saveAsToolStripMenuItem1.Enabled = true;
                        saveToolStripMenuItem1.Enabled = true;
                        printToolStripMenuItem1.Enabled = true;
                        wallPaperToolStripMenuItem.Enabled = true;
                        sendToolStripMenuItem.Enabled = true;
                        rotateToolStripMenuItem.Enabled = true;
                        flipToolStripMenuItem.Enabled = true;
                        resizeToolStripMenuItem.Enabled = true;
                        cropToolStripMenuItem.Enabled = true;
                        redEyesToolStripMenuItem.Enabled = true;
                        adjustToolStripMenuItem.Enabled = true;
                        effectToolStripMenuItem.Enabled = true;
                        zoomToolStripMenuItem.Enabled = true;
                        zoomToolStripMenuItem2.Enabled = true;
                        saveAsToolStripMenuItem2.Enabled = true;
                        printToolStripMenuItem2.Enabled = true;
                        rotateToolStripMenuItem1.Enabled = true;
                        flipToolStripMenuItem1.Enabled = true;
                        wallpaperToolStripMenuItem1.Enabled = true;
                        toolBarButton5.Enabled = true;
                        toolBarButton6.Enabled = true;
                        undoToolStripMenuItem.Enabled = false;
                        redoToolStripMenuItem.Enabled = false;

                        string filename = fli.Name;
                        if (filename.Length > 35)
                        {
                            string first = filename.Substring(0, 16) + "...";
                            string last = filename.Substring(filename.Length - 16, 16);
                            filename = first + last;
                        }

                        label4.Text = filename;
                        label5.Text = this.FileSize(fli) + "  " + srcBitmap.Width.ToString() + "x" + srcBitmap.Height.ToString();
                        label6.Text = fli.CreationTime.ToShortDateString();
                        openFolder = false;
                        this.InfoMetaData(fli.FullName);
                        pictureBox3.Cursor = System.Windows.Forms.Cursors.Default;
                    }
                    catch (Exception err)
                    {
                        // Any failure from the first load through the labels ends here, showing
                        // the exception message under the title "PhotoSun 14"; the steps already
                        // done stay as they are, with the cursor possibly still set to wait.
                        System.Windows.Forms.MessageBox.Show(err.Message, "PhotoSun 14");
                    }
                }
            }
        }

        /// <summary>
        /// Drop counterpart of openImageFile with no dialog: an active crop is cancelled first when
        /// a picture is loaded, and every failure in the load steps is swallowed with no message.
        /// </summary>
        private void OpenImageDragDrop(string FileName)
        {
            if (srcBitmap != null)
            {
                Cancel_PanelCrop();
            }
            toolBarButton8.selected = false;
            toolBarButton8.Invalidate();
            redeyes = false;
            toolBarButton14.selected = false;
            toolBarButton14.Invalidate();
            this.ChangeAlert(false);

            if (cancel == false)
            {
                try
                {
                    pictureBox3.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    this.historyIndex = 0;
                    this.history_Count = 0;
                    this.fli = new FileInfo(FileName);

                    // buttonum1 follows the same JPEG-only extension rule as in OpenImage.
                    if (fli.Extension == ".JPG" || fli.Extension == ".jpg" || fli.Extension == ".jpeg" || fli.Extension == ".JPEG" || fli.Extension == ".jpe" || fli.Extension == ".JPE" || fli.Extension == ".jfif" || fli.Extension == ".JFIF")
                    {   //UyariFormu_GirisResmi_Icin_
                        buttonum1.Enabled = true;
                    }
                    else
                    {//UyariFormu_GirisResmi_Icin_
                        buttonum1.Enabled = false;
                    }
                    historyListBox1.Items.Clear();

                    try
                    {
                        // Same ordered disposal as the other paths: the first Dispose that throws
                        // ends the block.
                        srcBitmap.Dispose();
                        previewPicture1.Picture.Dispose();
                        if (RedEyes != null)
                        {
                            RedEyes.Dispose();
                        }
                        if (this.srcBitmap_Adjust != null)
                        {
                            srcBitmap_Adjust.Dispose();
                        }
                        if (this.btm_Back != null)
                        {
                            btm_Back.Dispose();
                        }

                        flowLayoutPanelMain.PictureThumbs[0].Dispose();

                    }
                    catch
                    {

                    }


                    if (imageFilePanelToolStripMenuItem.Checked)
                    {
                        panel3.Size = new System.Drawing.Size(panel3.ClientRectangle.Width, 109);
                    }
                    else
                    {
                        panel3.Size = new System.Drawing.Size(panel3.ClientRectangle.Width, 0);
                    }

                    flowLayoutPanelMain.Controls.Clear();

                    this.srt_List.Clear();
                    AddImage(FileName);

                    flowLayoutPanelMain.PictureThumbs[0].IsActive = true;

                    this.srcBitmap = (Bitmap)Image.FromFile(flowLayoutPanelMain.PictureThumbs[0].ImageLocation);
                    GCFullCollect();

                    #region HistorySys its a Time for PhotoSOun

                    try
                    {
                        System.IO.Directory.Delete(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Templates) + "\\PhotoSun 14", true);

                    }
                    catch
                    {
                    }

                    History_BackSystem(Res_manager.GetString("openimage", Res_Lang));
                    #endregion

                    srcBitmap.Dispose();
                    // srcBitmap is again reloaded from the history copy named by history_Count - 1
                    // and the file extension.
                    srcBitmap = (Bitmap)Image.FromFile(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Templates) + "\\PhotoSun 14\\" + (history_Count - 1).ToString() + fli.Extension);
                    previewPicture1.Picture = Util.CreateThumbnail(srcBitmap, previewPicture1.Height);

                    srt_List.Add(FileName);

                    SelectMode();

                    toolBarButton3.Enabled = true;
                    toolBarButton4.Enabled = true;
                    toolBarButton10.Enabled = true;
                    toolBarButton9.Enabled = true;
                    toolBarButton14.Enabled = true;
                    toolBarButton8.Enabled = true;
                    toolBarButton7.Enabled = true;
                    toolBarButton11.Enabled = true;
                    toolBarButton16.Enabled = true;
                    toolBarButton13.Enabled = true;
                    toolBarButton12.Enabled = true;
                    saveAsToolStripMenuItem1.Enabled = true;
                    saveToolStripMenuItem1.Enabled = true;
                    printToolStripMenuItem1.Enabled = true;
                    wallPaperToolStripMenuItem.Enabled = true;
                    sendToolStripMenuItem.Enabled = true;
                    rotateToolStripMenuItem.Enabled = true;
                    flipToolStripMenuItem.Enabled = true;
                    resizeToolStripMenuItem.Enabled = true;
                    cropToolStripMenuItem.Enabled = true;
                    redEyesToolStripMenuItem.Enabled = true;
                    adjustToolStripMenuItem.Enabled = true;
                    effectToolStripMenuItem.Enabled = true;
                    zoomToolStripMenuItem.Enabled = true;
                    zoomToolStripMenuItem2.Enabled = true;
                    saveAsToolStripMenuItem2.Enabled = true;
                    printToolStripMenuItem2.Enabled = true;
                    rotateToolStripMenuItem1.Enabled = true;
                    flipToolStripMenuItem1.Enabled = true;
                    wallpaperToolStripMenuItem1.Enabled = true;
                    toolBarButton5.Enabled = true;
                    toolBarButton6.Enabled = true;
                    undoToolStripMenuItem.Enabled = false;
                    redoToolStripMenuItem.Enabled = false;
                    string filename = fli.Name;
                    if (filename.Length > 35)
                    {
                        string first = filename.Substring(0, 16) + "...";
                        string last = filename.Substring(filename.Length - 16, 16);
                        filename = first + last;
                    }

                    label4.Text = filename;
                    label5.Text = this.FileSize(fli) + "  " + srcBitmap.Width.ToString() + "x" + srcBitmap.Height.ToString();
                    label6.Text = fli.CreationTime.ToShortDateString();
                    openFolder = false;
                    this.InfoMetaData(fli.FullName);
                    pictureBox3.Cursor = System.Windows.Forms.Cursors.Default;
                    // Repaints the whole main box, so no part of it keeps the previous picture.
                    pictureBox3.Invalidate();
                }
                catch
                {
                }
            }
        }

        #endregion
        #region OpenImageFile_Event
        /// <summary>
        /// Left clicks only: any active crop is cancelled when a picture is loaded, then the
        /// open-file dialog flow runs.
        /// </summary>
        private void toolBarButton2_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {

            if (e.Button == MouseButtons.Left)
            {
                if (srcBitmap != null)
                {
                    Cancel_PanelCrop();
                }
                openImageFile();
            }
        }
        #endregion
        /// <summary>
        /// Moves the view rectangle Mrec by fractions of the full picture size and repaints the
        /// preview and main picture; with Mrec.X at -100, a width of 2000 and a rate of 0.05, x
        /// becomes 100 + 100 = 200.
        /// </summary>
        public void OnScrollPictureEvent(float xMovementRate, float yMovementRate)
        {
            // Locking previewPicture1 keeps this update from running at the same time as other
            // code that locks the same control.
            lock (previewPicture1)
            {
                // Math.Abs makes a negative Mrec origin count as a positive offset, and the int
                // cast truncates toward zero, so 200.9 becomes 200.
                int x = (int)(Math.Abs(Mrec.X) + srcBitmap.Width * xMovementRate);
                int y = (int)(Math.Abs(Mrec.Y) + srcBitmap.Height * yMovementRate);

                Mrec.Location = new Point(x, y);
                previewPicture1.Invalidate();
                InvalidateBitmap();
            }
        }
        /// <summary>
        /// Re-lays out the thumbnails when there are any and shows or hides toolBarButton15; any
        /// error during resize is ignored.
        /// </summary>
        private void Form1_Resize(object sender, System.EventArgs e)
        {
            try
            {
                if (flowLayoutPanelMain.Controls.Count != 0)
                {
                    this.OnImageComb(flowLayoutPanelMain, panel3);
                }
                // toolBarButton15 is visible only when its left edge lies past toolBarButton12's
                // right edge; with toolBarButton12 at X 500 and 40 wide, toolBarButton15 needs an
                // X above 540.
                if (toolBarButton15.Location.X > toolBarButton12.Location.X + toolBarButton12.ClientRectangle.Width)
                {
                    toolBarButton15.Visible = true;
                }
                else
                {
                    toolBarButton15.Visible = false;
                }

            }
            catch
            {
            }
        }

        #region Image_ADJUST
        /// <summary>
        /// Resets the red-eye mode and shows the adjust dialog modally, after giving it a histogram
        /// picture and keeping a copy of the current picture.
        /// </summary>
        private void AdjustForm()
        {
            toolBarButton8.selected = false;
            toolBarButton8.Invalidate();
            redeyes = false;
            toolBarButton14.selected = false;
            toolBarButton14.Invalidate();
            pictureBox3.Cursor = System.Windows.Forms.Cursors.Default;
            frm_A = new Form_Adjust(this);
            // The histogram is built from a thumbnail at the preview's height, not from the
            // full-size picture.
            frm_A.histogramBitmap1.HistogramImage = (Bitmap)Util.CreateThumbnail(srcBitmap, previewPicture1.Height);
            // srcBitmap_Adjust is a copy of the picture as it was before the dialog opened;
            // OpenImage and the other open paths dispose it on the next open.
            this.srcBitmap_Adjust = (Bitmap)this.srcBitmap.Clone();
            lock (frm_A)
            {

                // ShowDialog blocks until the dialog closes, so the lock on frm_A is held for as
                // long as the dialog is open.
                frm_A.ShowDialog();
            }
        }
        /// <summary>
        /// Left clicks only: the crop is cancelled before the adjust dialog opens.
        /// </summary>
        private void toolBarButton7_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Cancel_PanelCrop();
                AdjustForm();
            }
        }
        #endregion
        #region Image_EFECT
        /// <summary>
        /// Resets the red-eye mode and shows the effect dialog modally with this form as its owner.
        /// </summary>
        private void EffectForm()
        {
            toolBarButton8.selected = false;
            toolBarButton8.Invalidate();
            redeyes = false;
            toolBarButton14.selected = false;
            toolBarButton14.Invalidate();
            pictureBox3.Cursor = System.Windows.Forms.Cursors.Default;
            frm_E = new Form_Effect(this);
            // Places the dialog 30 pixels in from the form's right client edge and centres it
            // vertically; a form at (100, 50) with a 1000x700 client and a 300x400 dialog gives x
            // = 100 + 1000 - 300 - 30 = 770 and y = 50 + (350 - 200) = 200.
            frm_E.Location = new Point(this.Location.X + ClientRectangle.Width - frm_E.ClientRectangle.Width - 30, this.Location.Y + (ClientRectangle.Height / 2 - frm_E.ClientRectangle.Height / 2));
            frm_E.ShowDialog(this);
        }
        /// <summary>
        /// Left clicks only: the crop is cancelled before the effect dialog opens.
        /// </summary>
        private void toolBarButton11_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Cancel_PanelCrop();
                EffectForm();
            }
        }
        #endregion
        #region Image_PRINT
        /// <summary>
        /// Left clicks only: opens the print dialog for the current picture; any exception,
        /// including one from Cancel_PanelCrop, is ignored.
        /// </summary>
        private void toolBarButton4_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                try
                {
                    Cancel_PanelCrop();
                    frm_P = new Form_Print();
                    // The print form gets srcBitmap itself rather than a copy, along with every
                    // path now in srt_List.
                    frm_P.pictureBox1.Image = srcBitmap;
                    frm_P.path_List.AddRange(this.srt_List);
                    frm_P.ShowDialog();

                    // The red-eye mode and tool button states are reset only after the print
                    // dialog closes.
                    toolBarButton8.selected = false;
                    toolBarButton8.Invalidate();
                    redeyes = false;
                    toolBarButton14.selected = false;
                    toolBarButton14.Invalidate();
                    pictureBox3.Cursor = System.Windows.Forms.Cursors.Default;
                }
                catch
                { }
            }
        }
        #endregion
        #region Image_RESIZE

        /// <summary>
        /// Returns a new bitmap of the size typed in the resize dialog, with the whole original
        /// drawn stretched into it, so the aspect ratio changes whenever the two sizes are not in
        /// proportion.
        /// </summary>
        public Image ResizeImage(Image orginal)
        {
            // The canvas and the drawn size are both clamped to the range 1 to 5000 on each side.
            int ToWidth = Math.Max(1, Math.Min(
                5000, int.Parse(rsz.textBox1.Text)));
            int ToHeight = Math.Max(1, Math.Min(
                5000, int.Parse(rsz.textBox2.Text)));
            // Parsing happens before clamping: "8000" gives 5000, "0" or "-5" gives 1, while an
            // empty or non-numeric text throws FormatException and a value beyond int range throws
            // OverflowException.
            Bitmap bitmap = new Bitmap(ToWidth, ToHeight);
            Graphics Graph = Graphics.FromImage(bitmap);
            // The mode is chosen by comparing the combo box text with the localized resource
            // strings; when none match, the Graphics default mode stays, and a null SelectedItem
            // throws.
            if (rsz.comboBox1.SelectedItem.ToString() == Res_manager.GetString("bicubic", Res_Lang))
            {
                Graph.InterpolationMode =
                    System.Drawing.Drawing2D.InterpolationMode.Bicubic;
            }
            else if (rsz.comboBox1.SelectedItem.ToString() == Res_manager.GetString("bilinear", Res_Lang))
            {
                Graph.InterpolationMode =
                    System.Drawing.Drawing2D.InterpolationMode.Bilinear;
            }
            else if (rsz.comboBox1.SelectedItem.ToString() == Res_manager.GetString("highqualitybicubic", Res_Lang))
            {
                Graph.InterpolationMode =
                    System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            }
            else if (rsz.comboBox1.SelectedItem.ToString() == Res_manager.GetString("nearestneighbor", Res_Lang))
            {
                Graph.InterpolationMode =
                    System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            }
            else if (rsz.comboBox1.SelectedItem.ToString() == Res_manager.GetString("low", Res_Lang))
            {
                Graph.InterpolationMode =
                    System.Drawing.Drawing2D.InterpolationMode.Low;
            }
            // The source is scaled into the full target rectangle from its top-left corner.
            Graph.DrawImage(orginal,
                0, 0, ToWidth, ToHeight);
            Graph.Dispose();

            return bitmap;
        }
        /// <summary>
        /// Replaces srcBitmap with the resized bitmap and rebuilds the preview thumbnail from it.
        /// </summary>
        private void ResizeImageEvent()
        {
            try
            {
                srcBitmap = (Bitmap)ResizeImage(srcBitmap);
                previewPicture1.Picture = Util.CreateThumbnail(srcBitmap, previewPicture1.Height);


                // The resize dialog closes only after a successful resize; on any error it stays
                // open and the message box shows the reason.
                rsz.Close();

            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.Message, "PhotoSun 14", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Left clicks only: cancels the crop, then builds the resize dialog with the picture's
        /// current size and shows it modally; any exception here is ignored.
        /// </summary>
        private void toolBarButton9_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                try
                {
                    Cancel_PanelCrop();
                    rsz = new Form_Resize();
                    // The TextChanged handlers are attached before the boxes get the current width
                    // and height, so both handlers run once for those first values; text_changed
                    // is set false only after that.
                    rsz.textBox1.TextChanged += new EventHandler(textBox1_TextChanged);
                    rsz.textBox2.TextChanged += new EventHandler(textBox2_TextChanged);
                    rsz.textBox1.Text = srcBitmap.Width.ToString();
                    rsz.textBox2.Text = srcBitmap.Height.ToString();
                    // spc_ResizeButton is hooked to the dialog's button, so the resize itself runs
                    // from that button while the dialog is open.
                    rsz.specialButton1.MouseClick +=
                        new MouseEventHandler(spc_ResizeButton);

                    toolBarButton8.selected = false;
                    toolBarButton8.Invalidate();
                    redeyes = false;
                    toolBarButton14.selected = false;
                    toolBarButton14.Invalidate();
                    pictureBox3.Cursor = System.Windows.Forms.Cursors.Default;
                    text_changed = false;
                    // ShowDialog blocks until the dialog closes, either from ResizeImageEvent or
                    // by the user.
                    rsz.ShowDialog();
                }
                catch
                {
                }

            }
        }
        #endregion
        #endregion
    }
}

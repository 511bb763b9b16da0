/*
 * Reads and writes Windows shell metadata for photos and keeps an on-disk undo history of edit
 * steps for the shared srcBitmap image. InfoMetaData copies a file's properties into form fields,
 * and SaveAddProperties later writes those fields onto a newly saved JPEG. SaveProperties instead
 * writes the values typed into frm_Met. Each history step is a numbered file in the PhotoSun 14
 * folder under the Templates special folder, using the current image's extension. The list box
 * shows the newest step at index 0, so the selected entry maps to file number Count - 1 -
 * SelectedIndex. Selecting an entry loads that file, and the next History_BackSystem call first
 * drops every step newer than it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;
using Microsoft.WindowsAPICodePack.Shell;
using System.Resources;
using Facebook;
using System.Dynamic;
using Microsoft.WindowsAPICodePack.Shell.PropertySystem;

namespace PhotoSun_13
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// On a left click, opens the GPS dialog modally. It is built from gpsPosition, and its
        /// labels are filled from the GPS text fields before ShowDialog, so the values are already
        /// in place when it opens.
        /// </summary>
        private void specialButton2_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                gps_F = new Form_GPSInfo(gpsPosition);
                // Latitude and longitude are shown with their reference value after one space. The
                // version, satellite, altitude and differential fields are shown unchanged.
                gps_F.label1.Text = latitude + " " + latitudeRef;
                gps_F.label2.Text = longitude + " " + longitudeRef;
                gps_F.label3.Text = GPS_VersionID;
                gps_F.label6.Text = satellites;
                gps_F.label5.Text = altitude;
                gps_F.label4.Text = differential;
                gps_F.ShowDialog();
            }
        }

        /// <summary>
        /// Writes the values currently entered in frm_Met onto the given shell object through a
        /// single property writer. Each write has its own empty catch, so a value that fails, such
        /// as an unparsable date, skips only that property and the rest are still written. The
        /// writer commits its changes when it is disposed at the end of the using block.
        /// </summary>
        private void SaveProperties(ShellObject so)
        {

            using (ShellPropertyWriter spw = so.Properties.GetPropertyWriter())
            {
                try
                {
                    // The selected star count is converted to UInt32. A value that cannot be
                    // converted throws, which is swallowed here, and the existing rating is left
                    // unchanged.
                    spw.WriteProperty<UInt32?>(so.Properties.System.SimpleRating, Convert.ToUInt32(frm_Met.ratingStar1.m_selectedStar));
                }
                catch { }
                try
                {
                    // The masked text is parsed using the current culture. An empty or partly
                    // filled mask makes Convert.ToDateTime throw FormatException, so no date is
                    // written.
                    spw.WriteProperty<DateTime?>(so.Properties.System.Photo.DateTaken, Convert.ToDateTime(frm_Met.maskedTextBox1.Text));
                }
                catch { }
                try
                {
                    // An empty text box is passed as null rather than as an empty string. The same
                    // pattern is used for every text property below.
                    spw.WriteProperty(so.Properties.System.Author, !String.IsNullOrEmpty(frm_Met.textBox4.Text) ? frm_Met.textBox4.Text : null);
                }
                catch { }
                try
                {
                    spw.WriteProperty(so.Properties.System.Keywords, !String.IsNullOrEmpty(frm_Met.textBox2.Text) ? frm_Met.textBox2.Text : null);
                }
                catch { }
                try
                {
                    spw.WriteProperty<string>(so.Properties.System.Title, !String.IsNullOrEmpty(frm_Met.textBox3.Text) ? frm_Met.textBox3.Text : null);
                }
                catch { }
                try
                {
                   spw.WriteProperty<string>(so.Properties.System.Comment, !String.IsNullOrEmpty(frm_Met.textBox5.Text) ? frm_Met.textBox5.Text : null);
                }
                catch { }
                try
                {
                   spw.WriteProperty<string>(so.Properties.System.Photo.CameraManufacturer, !String.IsNullOrEmpty(frm_Met.textBox6.Text) ? frm_Met.textBox6.Text : null);
                }
                catch { }
                try
                {
                   spw.WriteProperty<string>(so.Properties.System.Photo.CameraModel, !String.IsNullOrEmpty(frm_Met.textBox7.Text) ? frm_Met.textBox7.Text : null);
                }
                catch { }
                try
                {
                   spw.WriteProperty<string>(so.Properties.System.Subject, !String.IsNullOrEmpty(frm_Met.textBox8.Text) ? frm_Met.textBox8.Text : null);
                }
                catch { }
                try
                {
                    spw.WriteProperty<string>(so.Properties.System.Copyright, !String.IsNullOrEmpty(frm_Met.textBox11.Text) ? frm_Met.textBox11.Text : null);
                }
                catch { }
                try
                {
                    spw.WriteProperty<string>(so.Properties.System.Photo.CameraSerialNumber, !String.IsNullOrEmpty(frm_Met.textBox12.Text) ? frm_Met.textBox12.Text : null);
                }
                catch { }
                try
                {
                    spw.WriteProperty<string>(so.Properties.System.Photo.FlashManufacturer, !String.IsNullOrEmpty(frm_Met.textBox1.Text) ? frm_Met.textBox1.Text : null);
                }
                catch { }
                try
                {
                    spw.WriteProperty<string>(so.Properties.System.Photo.FlashModel, !String.IsNullOrEmpty(frm_Met.textBox13.Text) ? frm_Met.textBox13.Text : null);
                }
                catch { }
                try
                {
                    spw.WriteProperty<string>(so.Properties.System.Photo.LensManufacturer, !String.IsNullOrEmpty(frm_Met.textBox15.Text) ? frm_Met.textBox15.Text : null);
                }
                catch { }
                try
                {
                    spw.WriteProperty<string>(so.Properties.System.Photo.LensModel, !String.IsNullOrEmpty(frm_Met.textBox14.Text) ? frm_Met.textBox14.Text : null);
                }
                catch { }
            }
        }

        /// <summary>
        /// Captures the properties of the file at FullName into form fields so that
        /// SaveAddProperties can copy them onto another file later. Each property is read through a
        /// fresh ShellObject parsed from the path. Only the date read is guarded, so any other
        /// failure, such as a path that cannot be parsed, propagates to the caller.
        /// </summary>
        public void InfoMetaData(string FullName)
        {
            prop = ShellObject.FromParsingName(FullName).Properties.System.SimpleRating;           
            // The rating is stored as decimal text. When the file has no rating, ValueAsObject is
            // null and Convert.ToUInt32(null) returns 0, so rating becomes "0".
            rating = Convert.ToUInt32(prop.ValueAsObject).ToString();
            // When the date is absent, ToString on a null value throws. dateTaken is then empty,
            // which SaveAddProperties cannot convert, so no date is written.
            try
            {
                prop = ShellObject.FromParsingName(FullName).Properties.System.Photo.DateTaken;
                dateTaken = prop.ValueAsObject.ToString();
            }
            catch
            {
                dateTaken = "";
            }
            prop = ShellObject.FromParsingName(FullName).Properties.System.Author;
            // Text properties are taken as their shell display strings. Keywords therefore arrive
            // in tags as a single string rather than as a list.
            author = prop.FormatForDisplay(PropertyDescriptionFormat.Default);
            prop = ShellObject.FromParsingName(FullName).Properties.System.Keywords;
            tags = prop.FormatForDisplay(PropertyDescriptionFormat.Default);
            prop = ShellObject.FromParsingName(FullName).Properties.System.Title;
            title = prop.FormatForDisplay(PropertyDescriptionFormat.Default);
            prop = ShellObject.FromParsingName(FullName).Properties.System.Comment;
            comment = prop.FormatForDisplay(PropertyDescriptionFormat.Default);
            prop = ShellObject.FromParsingName(FullName).Properties.System.Photo.CameraManufacturer;
            cameraManu = prop.FormatForDisplay(PropertyDescriptionFormat.Default);
            prop = ShellObject.FromParsingName(FullName).Properties.System.Photo.CameraModel;
            cameraMod = prop.FormatForDisplay(PropertyDescriptionFormat.Default);
            prop = ShellObject.FromParsingName(FullName).Properties.System.Subject;
            subject = prop.FormatForDisplay(PropertyDescriptionFormat.Default);
               prop = ShellObject.FromParsingName(FullName).Properties.System.Photo.LensManufacturer;
                lensManu = prop.FormatForDisplay(PropertyDescriptionFormat.Default);
                prop = ShellObject.FromParsingName(FullName).Properties.System.Photo.LensModel;
                lensModel = prop.FormatForDisplay(PropertyDescriptionFormat.Default);
            prop = ShellObject.FromParsingName(FullName).Properties.System.Photo.FlashManufacturer;
                flashManu = prop.FormatForDisplay(PropertyDescriptionFormat.Default);
                prop = ShellObject.FromParsingName(FullName).Properties.System.Photo.FlashModel;
                flashModel = prop.FormatForDisplay(PropertyDescriptionFormat.Default);
            prop = ShellObject.FromParsingName(FullName).Properties.System.Photo.CameraSerialNumber;
            cameraSerial = prop.FormatForDisplay(PropertyDescriptionFormat.Default);
            prop = ShellObject.FromParsingName(FullName).Properties.System.Copyright;
            copyright = prop.FormatForDisplay(PropertyDescriptionFormat.Default);
            
        }

        /// <summary>
        /// Writes the fields captured by InfoMetaData onto the given shell object. Unlike
        /// SaveProperties, every property gets its own writer, which is opened, written and
        /// disposed before the next one. Each value is therefore committed on its own, and a write
        /// that throws affects only that property.
        /// </summary>
        private void SaveAddProperties(ShellObject so)
        {

                using (ShellPropertyWriter spw = so.Properties.GetPropertyWriter())
                {                                              
                    try
                    {
                        // rating holds the text produced in InfoMetaData. Any exception from this
                        // write is swallowed, and the remaining properties are still attempted.
                        spw.WriteProperty(so.Properties.System.SimpleRating, rating);
                    }
                    catch { }
                }
                using (ShellPropertyWriter spw = so.Properties.GetPropertyWriter())
                {            
                    try
                    {
                        // dateTaken was produced by DateTime.ToString and is parsed back here with
                        // Convert.ToDateTime, both using the current culture. The round trip
                        // therefore depends on the culture staying the same between InfoMetaData
                        // and this call.
                        spw.WriteProperty<DateTime?>(so.Properties.System.Photo.DateTaken, Convert.ToDateTime(dateTaken));
                    }
                    catch { }
                }
                using (ShellPropertyWriter spw = so.Properties.GetPropertyWriter())
                {            
                    
                    try
                    {
                        spw.WriteProperty(so.Properties.System.Author, author);
                    }
                    catch { }
                }
                using (ShellPropertyWriter spw = so.Properties.GetPropertyWriter())
                {     
              
                    try
                    {
                        spw.WriteProperty(so.Properties.System.Keywords, tags);
                    }
                    catch { }
                }
                using (ShellPropertyWriter spw = so.Properties.GetPropertyWriter())
                {     
 
                    try
                    {
                        spw.WriteProperty<string>(so.Properties.System.Title, title);
                    }
                    catch { }
                }
                using (ShellPropertyWriter spw = so.Properties.GetPropertyWriter())
                {            
    
                    try
                    {
                        spw.WriteProperty<string>(so.Properties.System.Comment, comment);
                    }
                    catch { }
                }
                using (ShellPropertyWriter spw = so.Properties.GetPropertyWriter())
                {       
           
                    try
                    {
                        spw.WriteProperty<string>(so.Properties.System.Photo.CameraManufacturer, cameraManu);
                    }
                    catch { }
                }
                using (ShellPropertyWriter spw = so.Properties.GetPropertyWriter())
                {       

                    try
                    {
                        spw.WriteProperty<string>(so.Properties.System.Photo.CameraModel, cameraMod);
                    }
                    catch { }
                }
                using (ShellPropertyWriter spw = so.Properties.GetPropertyWriter())
                {       

                    try
                    {
                        spw.WriteProperty<string>(so.Properties.System.Subject, subject);
                    }
                    catch { } 
                }
                using (ShellPropertyWriter spw = so.Properties.GetPropertyWriter())
                {            
                    
                    try
                    {
                        spw.WriteProperty<string>(so.Properties.System.Photo.FlashManufacturer, flashManu);
                    }
                    catch { } 
                }
                using (ShellPropertyWriter spw = so.Properties.GetPropertyWriter())
                {            
                    
                    try
                    {
                        spw.WriteProperty<string>(so.Properties.System.Photo.FlashModel, flashModel);
                    }
                    catch { } 
                }
                using (ShellPropertyWriter spw = so.Properties.GetPropertyWriter())
                {            
                    try
                    {
                        spw.WriteProperty<string>(so.Properties.System.Photo.LensManufacturer, lensManu);
                    }
                    catch { } 
                }
                using (ShellPropertyWriter spw = so.Properties.GetPropertyWriter())
                {        

                    try
                    {
                        spw.WriteProperty<string>(so.Properties.System.Photo.LensModel, lensModel);
                    }
                    catch { } 
                }
                using (ShellPropertyWriter spw = so.Properties.GetPropertyWriter())
                {            
                       
                    try
                    {
                        spw.WriteProperty<string>(so.Properties.System.Photo.CameraSerialNumber, cameraSerial);
                    }
                    catch { } 
                }
                using (ShellPropertyWriter spw = so.Properties.GetPropertyWriter()) 
                {            
                    
                    try
                    {
                        spw.WriteProperty<string>(so.Properties.System.Copyright, copyright);
                    }
                    catch { } 
                }
        }

        /// <summary>
        /// Saves the metadata edited in frm_Met to the file whose path is in label37. It then
        /// reloads the image of the selected history step into srcBitmap and the preview. Whether
        /// the save succeeds or fails, the editor ends up holding the selected step again.
        /// </summary>
        private void specialButton3_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // The bitmaps are released before the properties are written, so none of them
                // keeps a file open during the write. If srcBitmap is null, this line throws,
                // nothing is saved, and the catch block reloads the step.
                srcBitmap.Dispose();
                previewPicture1.Picture.Dispose();
                if (btm_Back != null)
                    btm_Back.Dispose();                
                if (RedEyes != null)
                    RedEyes.Dispose();
                if (srcBitmap_Adjust != null)
                    srcBitmap_Adjust.Dispose();
                // fli is reset to the metadata file's path. Its extension then decides the name of
                // the history file loaded here and of later step files.
                this.SaveProperties(ShellObject.FromParsingName(frm_Met.label37.Text));
                fli = new FileInfo(frm_Met.label37.Text);               
                // Loads the selected step's file. For example, with 3 entries and SelectedIndex 0,
                // the file is "2" plus the extension, which is the newest step.
                srcBitmap = (Bitmap)Image.FromFile(Environment.GetFolderPath(Environment.SpecialFolder.Templates) + "\\PhotoSun 14\\" + ((historyListBox1.Items.Count - 1) - historyListBox1.SelectedIndex).ToString() + fli.Extension);
                previewPicture1.Picture = Util.CreateThumbnail(srcBitmap, previewPicture1.Height);
                MessageBox.Show(Res_manager.GetString("allmetadatasaved", Res_Lang), "PhotoSun 14", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                // After reporting the error, the same step file is reloaded so that srcBitmap and
                // the preview are not left disposed.
                MessageBox.Show(ex.Message, "PhotoSun 14", MessageBoxButtons.OK, MessageBoxIcon.Error);
                fli = new FileInfo(frm_Met.label37.Text);
                srcBitmap = (Bitmap)Image.FromFile(Environment.GetFolderPath(Environment.SpecialFolder.Templates) + "\\PhotoSun 14\\" + ((historyListBox1.Items.Count - 1) - historyListBox1.SelectedIndex).ToString() + fli.Extension);
                previewPicture1.Picture = Util.CreateThumbnail(srcBitmap, previewPicture1.Height);
            }
        }

        /// <summary>
        /// Toggles red-eye mode on a left click, based on toolBarButton8.selected. When the button
        /// is not selected, red-eye mode turns on with a cross cursor over pictureBox3. Otherwise
        /// it turns off and the default cursor returns.
        /// </summary>
        private void toolBarButton8_MouseClick(object sender, MouseEventArgs e)
        {

            if (e.Button == MouseButtons.Left)
            {
                Cancel_PanelCrop();
                if (!toolBarButton8.selected)
                {
                    redeyes = true;
                    pictureBox3.Cursor = Cursors.Cross;
                }
                else
                {
                    redeyes = false;
                    pictureBox3.Cursor = Cursors.Default;
                }
                // toolBarButton14 is cleared and repainted in both branches, so it is drawn
                // unselected whenever red-eye mode is toggled.
                toolBarButton14.selected = false;
                toolBarButton14.Invalidate();
            }
        }

        /// <summary>
        /// Cancels any crop, resets the red-eye and toolBarButton14 modes and the cursor, then
        /// shows a new mail form modally. The mail form receives this form as its argument.
        /// </summary>
        private void toolBarButton13_MouseClick(object sender, MouseEventArgs e)
        {
            Cancel_PanelCrop();
            frm_Mail = new Form_Mail(this);
            toolBarButton8.selected = false;
            toolBarButton8.Invalidate();
            redeyes = false;
            toolBarButton14.selected = false;
            toolBarButton14.Invalidate();
            pictureBox3.Cursor = Cursors.Default;
            frm_Mail.ShowDialog();
        }

        /// <summary>
        /// Forces a full garbage collection. Each Begin call made here has a matching End call
        /// before the method returns.
        /// </summary>
        private void GCFullCollect()
        {
            Thread.MemoryBarrier();
            Thread.BeginCriticalRegion();
            Thread.BeginThreadAffinity();
            // The first collect queues finalizers and the wait lets them run. The second collect
            // then frees objects that were only released by those finalizers.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.SuppressFinalize(this);
            Thread.MemoryBarrier();
            Thread.EndCriticalRegion();
            Thread.EndThreadAffinity();
            Thread.MemoryBarrier();
        }

        /// <summary>
        /// Loads the history step the user picked into srcBitmap and updates the preview, the
        /// change flags and the undo and redo menu items. All exceptions are swallowed without a
        /// message.
        /// </summary>
        private void historyListBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // history is set true by MouseEnter and false by MouseLeave. Selection changes made in
            // code while the pointer is elsewhere, such as History_BackSystem setting
            // SelectedIndex, therefore do not reload an image.
            if (this.history)
            {
                try
                {
                    if (srcBitmap != null)
                        this.Cancel_PanelCrop();                    
                    GCFullCollect();
                    if (this.srcBitmap != null)
                    {
                        this.srcBitmap.Dispose();
                        this.previewPicture1.Picture.Dispose();
                    }
                    // The file is opened, copied into a new Bitmap and disposed at once. srcBitmap
                    // is an in-memory copy, so the step file is not held open and
                    // History_List_RemoveAt can delete it later.
                    using (Image step = Image.FromFile(Environment.GetFolderPath(Environment.SpecialFolder.Templates) + "\\PhotoSun 14\\" + ((historyListBox1.Items.Count - 1) - historyListBox1.SelectedIndex).ToString() + fli.Extension))
                        this.srcBitmap = new Bitmap(step);
                    // fliW points at the step file that was just loaded, using the same number
                    // formula.
                    this.fliW = new FileInfo(Environment.GetFolderPath(Environment.SpecialFolder.Templates) + "\\PhotoSun 14\\" + ((historyListBox1.Items.Count - 1) - historyListBox1.SelectedIndex).ToString() + fli.Extension);
                    this.pictureBox3.Invalidate();
                    previewPicture1.Picture = Util.CreateThumbnail(srcBitmap, this.previewPicture1.Height);
                    // Marks that an entry was picked, so the next History_BackSystem call trims
                    // the steps newer than this one through History_List_RemoveAt.
                    this.selectList = true;
                    // The last entry is file 0, the first recorded step. For example, with 4
                    // entries and SelectedIndex 3, file 0 is loaded and changeAlert is cleared.
                    // Any other entry sets changeAlert.
                    if (historyListBox1.SelectedIndex == historyListBox1.Items.Count - 1 || historyListBox1.Items.Count == 1)
                    {
                        this.changeAlert = false;
                        this.cancel = false;
                    }
                    else
                        this.changeAlert = true;
                    this.historyIndex = historyListBox1.SelectedIndex;
                    // Only runs with more than one entry. At the oldest entry, undo is off and
                    // redo is on. At the newest entry (index 0), redo is off and undo is on. In
                    // between, undo, redo, print and Save As are all enabled.
                    if (historyListBox1.Items.Count > 1)
                        if (historyListBox1.SelectedIndex == historyListBox1.Items.Count - 1)
                        {
                            undoToolStripMenuItem.Enabled = false;
                            redoToolStripMenuItem.Enabled = true;
                        }
                        else
                        {
                            if (historyListBox1.SelectedIndex == 0)
                            {
                                redoToolStripMenuItem.Enabled = false;
                                undoToolStripMenuItem.Enabled = true;
                            }
                            else
                            {
                                undoToolStripMenuItem.Enabled = true;
                                printToolStripMenuItem2.Enabled = true;
                                redoToolStripMenuItem.Enabled = true;
                                saveAsToolStripMenuItem2.Enabled = true;
                            }
                        }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Enables reloading on selection while the pointer is over the list.
        /// </summary>
        private void historyListBox1_MouseEnter(object sender, EventArgs e)
        {
            this.history = true;
        }

        /// <summary>
        /// Disables reloading on selection once the pointer leaves the list.
        /// </summary>
        private void historyListBox1_MouseLeave(object sender, EventArgs e)
        {
            this.history = false;
        }

        /// <summary>
        /// Records the current srcBitmap as a new history step labelled with text. It saves a copy
        /// as file number history_Count, increments the count, and puts the label at the top of the
        /// list as the selected entry. Errors are shown in a message box.
        /// </summary>
        public void History_BackSystem(string text)
        {
            try
            {
                // Runs before the new file is written, so the steps newer than a picked entry are
                // removed and history_Count points just past that entry.
                History_List_RemoveAt();
                // When the folder is missing, the counters restart at 0 and the folder is created.
                // For example, after SaveAs deletes the folder, the next step is written as file
                // "0" again.
                if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Templates) + "\\PhotoSun 14"))
                {
                    historyIndex = 0;
                    history_Count = 0;
                    Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Templates) + "\\PhotoSun 14");
                }
                // Example: right after an image opens, history_Count is 0, so the step is written
                // as "0" plus the extension and the count becomes 1. The next edit writes "1".
                btm_Back = new Bitmap(srcBitmap);
                btm_Back.Save(Environment.GetFolderPath(Environment.SpecialFolder.Templates) + "\\PhotoSun 14\\" + history_Count.ToString() + fli.Extension);
                this.fliW = new FileInfo(Environment.GetFolderPath(Environment.SpecialFolder.Templates) + "\\PhotoSun 14\\" + history_Count.ToString() + fli.Extension);
                history_Count++;
                // Inserting at index 0 keeps the newest step on top, which the Count - 1 -
                // SelectedIndex mapping relies on.
                historyListBox1.Items.Insert(0, text);
                historyListBox1.SelectedIndex = 0;
                historyIndex = 0;
                // Undo is available only once there are at least two steps to move between.
                undoToolStripMenuItem.Enabled = historyListBox1.Items.Count > 1;
                btm_Back.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "PhotoSun 14", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Discards the steps newer than the selected entry, both as files and as list items. It
        /// acts only when selectList was set by a selection in the list, and it clears that flag
        /// afterwards.
        /// </summary>
        public void History_List_RemoveAt()
        {
            if (selectList == true)
            {
                // Deletes files Count - SelectedIndex through Count. For example, with 5 entries
                // (files 0 to 4) and SelectedIndex 2, files 3, 4 and 5 are deleted. File 5 does
                // not exist, and File.Delete does not throw for a missing file. With SelectedIndex
                // 0, only the absent file Count is targeted.
                for (int fileNumber = historyListBox1.Items.Count - historyListBox1.SelectedIndex; fileNumber <= historyListBox1.Items.Count; fileNumber++)
                {
                    File.Delete(Environment.GetFolderPath(Environment.SpecialFolder.Templates) + "\\PhotoSun 14\\" + fileNumber.ToString() + fli.Extension);
                }

                // The selected entry is file Count - 1 - SelectedIndex, so the next step takes the
                // number after it. Counted before the removals, which under Mono leave
                // SelectedIndex where it was instead of following the selected entry.
                history_Count = historyListBox1.Items.Count - historyListBox1.SelectedIndex;
                // Removes the entries above the selection from the highest index down. Removing
                // index i leaves indices 0 to i-1 unchanged, so no entry is skipped and the
                // selected entry ends at the top.
                for (int i = historyListBox1.SelectedIndex - 1; i >= 0; i--)
                {
                    historyListBox1.Items.RemoveAt(i);
                }
                selectList = false;
            }
        }

        /// <summary>
        /// Finds an installed GDI+ encoder by its format description, compared in upper case. For
        /// example, "png" becomes "PNG". The match is exact, so a name spelled differently from the
        /// description gives null.
        /// </summary>
        private static ImageCodecInfo GetImageEncoder(string imageType)
        {
            imageType = imageType.ToUpperInvariant();
            foreach (ImageCodecInfo enc in ImageCodecInfo.GetImageEncoders())
            {
                if (enc.FormatDescription == imageType)
                {
                    return enc;
                }
            }
            return null;
        }

        /// <summary>
        /// On a left click, cancels any crop and overwrites the current file through Save only
        /// after the user confirms with OK.
        /// </summary>
        private void toolBarButton3_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Cancel_PanelCrop();
                if (MessageBox.Show(Res_manager.GetString("overwrite", Res_Lang), "PhotoSun 14", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                    Save();
            }
        }

        /// <summary>
        /// Asks for a target file and saves a copy of srcBitmap there. On success, the saved file
        /// becomes the current image with a fresh history. Cancelling the dialog sets cancel, and
        /// any failure shows a message box.
        /// </summary>
        private void SaveAs()
        {
            try
            {
                sfd.OverwritePrompt = true;
                // The order of these filters fixes the 1-based FilterIndex values tested below:
                // jpeg is 1, jpg is 2, through png at 8.
                sfd.Filter = "Jpeg Files(*.jpeg)|*.jpeg|Jpg Files(*.jpg)|*.jpg|Bmp Files(*.bmp)|*.bmp|Emf Files(*.emf)|*.emf|Exif Files(*.exif)|*.exif|Gif Files(*.gif)|*.gif|Icon Files(*.ico)|*.ico|Png Files(*.png)|*.png";
                // Preselects the filter that matches the current extension. The comparison is
                // case-sensitive, so an extension such as ".JPG" leaves FilterIndex as it was.
                if (fli.Extension == ".jpeg")
                    sfd.FilterIndex = 1;
                else if (fli.Extension == ".jpg")
                    sfd.FilterIndex = 2;
                else if (fli.Extension == ".bmp")
                    sfd.FilterIndex = 3;
                else if (fli.Extension == ".emf")
                    sfd.FilterIndex = 4;
                else if (fli.Extension == ".exif")
                    sfd.FilterIndex = 5;
                else if (fli.Extension == ".gif")
                    sfd.FilterIndex = 6;
                else if (fli.Extension == ".ico")
                    sfd.FilterIndex = 7;
                else if (fli.Extension == ".png")
                    sfd.FilterIndex = 8;

                if (sfd.ShowDialog() == DialogResult.OK)
                {                         
                    // Takes 3 characters after the last dot, or 4 characters for .jpeg and .exif.
                    // For example, "shot.png" gives "png" and "shot.jpeg" gives "jpeg".
                    if (!sfd.FileName.ToLower().EndsWith(".jpeg") && !sfd.FileName.ToLower().EndsWith(".exif"))
                        this.imageEncoder = GetImageEncoder(sfd.FileName.Substring(sfd.FileName.LastIndexOf(".") + 1, 3));
                    else
                        this.imageEncoder = GetImageEncoder(sfd.FileName.Substring(sfd.FileName.LastIndexOf(".") + 1, 4));
                    EncoderParameters myEncoderParameters = new EncoderParameters(1);
                    myEncoderParameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Compression, 0L);
                    // srcBitmap is disposed after copying, which releases any file that
                    // Image.FromFile still holds, so saving over the current image's own path can
                    // proceed. The copy carries the pixels.
                    Bitmap sourse = new Bitmap(srcBitmap);
                    srcBitmap.Dispose();
                    try
                    {
                        // The first two filters save as JPEG and then copy the metadata that
                        // InfoMetaData captured onto the new file. Every other choice is saved
                        // with the encoder found from the file name.
                        if (sfd.FilterIndex == 1 || sfd.FilterIndex == 2)
                        {
                            sourse.Save(sfd.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                            this.SaveAddProperties(ShellObject.FromParsingName(sfd.FileName));
                        }
                        else
                        {
                            sourse.Save(sfd.FileName, imageEncoder, myEncoderParameters);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "PhotoSun 14", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Not saved: the copy keeps the edits, and the history stays.
                        srcBitmap = sourse;
                        return;
                    }
                    try
                    {
                        // Once saved, the whole history folder is removed, ignoring errors.
                        // History_BackSystem then recreates it and restarts numbering at file "0"
                        // with the new extension.
                        System.IO.Directory.Delete(Environment.GetFolderPath(Environment.SpecialFolder.Templates) + "\\PhotoSun 14", true);
                    }
                    catch
                    {
                    }
                    historyListBox1.Items.Clear();
                    previewPicture1.Picture.Dispose();
                    if (RedEyes != null)
                        RedEyes.Dispose();
                    if (srcBitmap_Adjust != null)
                        srcBitmap_Adjust.Dispose();
                    fli = new FileInfo(sfd.FileName);
                    // The saved file becomes the current image and stays open through
                    // Image.FromFile while srcBitmap uses it.
                    srcBitmap = (Bitmap)Image.FromFile(fli.FullName);
                    previewPicture1.Picture = Util.CreateThumbnail(srcBitmap, previewPicture1.Height);
                    AddImage(sfd.FileName);
                    // Deactivates every thumbnail except the last control, and then marks that
                    // last one as active.
                    for (int i = 0; i < flowLayoutPanelMain.Controls.Count - 1; i++)
                        flowLayoutPanelMain.PictureThumbs[i].IsActive = false;
                    flowLayoutPanelMain.PictureThumbs[flowLayoutPanelMain.Controls.Count - 1].IsActive = true;
                    if (flowLayoutPanelMain.Controls.Count != 0)
                        OnImageComb.Invoke(flowLayoutPanelMain, panel3);
                    // With the list just cleared, History_List_RemoveAt does no deleting or
                    // removing, and the missing folder resets history_Count. The opened image
                    // therefore becomes step 0.
                    History_BackSystem(Res_manager.GetString("openimage", Res_Lang));
                    string text;
                    text = fli.Name;
                    // Names longer than 35 characters are shortened to the first 16 characters,
                    // "...", and the last 16 characters. For example, a 40-character name becomes
                    // 35 characters.
                    if (text.Length > 35)
                    {
                        string text2 = text.Substring(0, 16) + "...";
                        string text3 = text.Substring(text.Length - 16, 16);
                        text = text2 + text3;
                    }
                    label4.Text = text;
                    label5.Text = FileSize(fli) + "  " + srcBitmap.Width + "x" + srcBitmap.Height;
                    label6.Text = fli.CreationTime.ToShortDateString();
                    sourse.Dispose();
                    historyIndex = 0;
                    changeAlert = false;
                }
                else
                    cancel = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "PhotoSun 14", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}

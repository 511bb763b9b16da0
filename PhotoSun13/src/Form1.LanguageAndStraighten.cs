/*
 * Part of the main window: it fills the interface text from a resource table, runs the startup
 * steps (splash dialog, language, clearing temporary folders, opening an image given on the
 * command line), and handles zoom, fit-to-screen, drag and drop, the add-text dialog and
 * straighten mode. SelectLanguage sets Res_manager and Res_Lang, which later prompts and history
 * entries read, so it runs early in Form1_Load. Straighten mode keeps an unrotated copy in img and
 * rebuilds srcBitmap from it at each slider angle. It then centres the largest upright rectangle
 * that fits inside the rotated picture. The changeAlert and cancel flags link the save prompt in
 * ChangeAlert to Form1_FormClosing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

using System.Text;
using PhotoSun_13.Forms;
using PhotoSun_13.Properties;
using System.Globalization;
using System.Resources;
using Microsoft.Win32;
using System.Net.Mail;
using Microsoft.WindowsAPICodePack.Shell;


namespace PhotoSun_13
{
    public partial class Form1 : Form
    {

        public void SelectLanguage()
        {
            // The base name must match an embedded resource in this assembly, and the culture
            // comes from the saved language setting; every GetString call below uses both fields.
            Res_manager = new ResourceManager("PhotoSun_13.Resource", typeof(Form1).Assembly);
            Res_Lang = CultureInfo.CreateSpecificCulture(Preferences.Default.Language);

           
            // ResourceManager.GetString returns null for a missing key, so an absent translation
            // leaves a blank caption, or just the colon on the labels.
            toolBarButton16.TextS = Res_manager.GetString("slide",Res_Lang);
            toolBarButton15.TextS = Res_manager.GetString("help",Res_Lang);
            toolBarButton14.TextS = Res_manager.GetString("crop",Res_Lang);
            toolBarButton1.TextS = Res_manager.GetString("open",Res_Lang);
            toolBarButton2.TextS = Res_manager.GetString("image",Res_Lang);
            toolBarButton3.TextS = Res_manager.GetString("save",Res_Lang);
            toolBarButton4.TextS = Res_manager.GetString("print",Res_Lang);
            toolBarButton10.TextS = Res_manager.GetString("rotate",Res_Lang);
            toolBarButton9.TextS = Res_manager.GetString("resize",Res_Lang);
            toolBarButton8.TextS = Res_manager.GetString("redeye",Res_Lang);
            toolBarButton7.TextS = Res_manager.GetString("adjust",Res_Lang);
            toolBarButton11.TextS = Res_manager.GetString("effect",Res_Lang);
            toolBarButton13.TextS = Res_manager.GetString("mail",Res_Lang);
            
                  
       
            fileToolStripMenuItem.Text = Res_manager.GetString("file",Res_Lang);
            editToolStripMenuItem.Text = Res_manager.GetString("edit",Res_Lang);
           
            windowToolStripMenuItem.Text = Res_manager.GetString("window",Res_Lang);
            
            helpToolStripMenuItem.Text = Res_manager.GetString("help",Res_Lang);
   
            openDirectoryToolStripMenuItem1.Text = Res_manager.GetString("openfolder",Res_Lang);
            openImageToolStripMenuItem.Text = Res_manager.GetString("openimage",Res_Lang);
            saveToolStripMenuItem1.Text = Res_manager.GetString("save",Res_Lang);
            saveAsToolStripMenuItem1.Text = Res_manager.GetString("saveas",Res_Lang);
            printToolStripMenuItem1.Text = Res_manager.GetString("print",Res_Lang);
            printerToolStripMenuItem.Text = Res_manager.GetString("printer",Res_Lang);
            
            wallPaperToolStripMenuItem.Text = Res_manager.GetString("wall",Res_Lang);
            tiledToolStripMenuItem.Text = Res_manager.GetString("tiled",Res_Lang);
            centeredToolStripMenuItem.Text = Res_manager.GetString("centered",Res_Lang);
            stretchedToolStripMenuItem1.Text = Res_manager.GetString("stretched",Res_Lang);
            
            sendToolStripMenuItem.Text = Res_manager.GetString("send",Res_Lang);
            emailToolStripMenuItem.Text = Res_manager.GetString("mail",Res_Lang);
            
            exitToolStripMenuItem1.Text = Res_manager.GetString("exit",Res_Lang);
            undoToolStripMenuItem.Text = Res_manager.GetString("undo",Res_Lang);
            redoToolStripMenuItem.Text = Res_manager.GetString("redo",Res_Lang);
            rotateToolStripMenuItem.Text = Res_manager.GetString("rotate",Res_Lang);

            flipToolStripMenuItem.Text = Res_manager.GetString("flip",Res_Lang);
            flipHorizontalToolStripMenuItem.Text = Res_manager.GetString("flipH",Res_Lang);
            flipVerticalToolStripMenuItem.Text = Res_manager.GetString("flipV",Res_Lang);
            resizeToolStripMenuItem.Text = Res_manager.GetString("resize",Res_Lang);
            cropToolStripMenuItem.Text = Res_manager.GetString("crop",Res_Lang);
            redEyesToolStripMenuItem.Text = Res_manager.GetString("redeye",Res_Lang);
            adjustToolStripMenuItem.Text = Res_manager.GetString("adjust",Res_Lang);
            effectToolStripMenuItem.Text = Res_manager.GetString("effect",Res_Lang);
            preferencesToolStripMenuItem.Text = Res_manager.GetString("preferences",Res_Lang);
            panelToolStripMenuItem.Text = Res_manager.GetString("panels",Res_Lang);
            showMenuToolStripMenuItem.Text = Res_manager.GetString("showmenu",Res_Lang);
            showToolbarToolStripMenuItem.Text = Res_manager.GetString("showtoolbar", Res_Lang);
            previewPanelToolStripMenuItem.Text = Res_manager.GetString("previewpanel",Res_Lang);
            historyPanelToolStripMenuItem.Text = Res_manager.GetString("historypanel",Res_Lang);
            imageFilePanelToolStripMenuItem.Text = Res_manager.GetString("filenavigationpanel",Res_Lang);
            screenModeToolStripMenuItem.Text = Res_manager.GetString("screenmode",Res_Lang);
            normalToolStripMenuItem.Text = Res_manager.GetString("normal",Res_Lang);
            fullScreenWithMenubarToolStripMenuItem.Text = Res_manager.GetString("fullscreenmenu",Res_Lang);
            fullScreenToolStripMenuItem.Text = Res_manager.GetString("fullscreen",Res_Lang);
          
            // The program name is fixed text; only the word after it is translated.
            photoSun2010HelpToolStripMenuItem.Text = "PhotoSun 14 "+Res_manager.GetString("help",Res_Lang);
            aboutPhotoSun2010ToolStripMenuItem.Text = Res_manager.GetString("about",Res_Lang);


            label1.Text = Res_manager.GetString("name",Res_Lang)+":";
            label2.Text = Res_manager.GetString("size", Res_Lang)+":";
            label3.Text = Res_manager.GetString("date", Res_Lang)+":";
            buttonum1.Text = Res_manager.GetString("metadata", Res_Lang);
            label7.Text = Res_manager.GetString("history", Res_Lang);
            // The open and save dialogs get translated titles as well, since they are fields
            // reused on each call.
            opn.Title = Res_manager.GetString("image", Res_Lang);
            sfd.Title = Res_manager.GetString("saveas", Res_Lang);
            zoomToolStripMenuItem.Text = Res_manager.GetString("zoomin", Res_Lang) + " +";
            zoomToolStripMenuItem2.Text = Res_manager.GetString("zoomout", Res_Lang) + " -";

            printToolStripMenuItem2.Text = Res_manager.GetString("print", Res_Lang);
            saveAsToolStripMenuItem2.Text = Res_manager.GetString("saveas", Res_Lang);

            rotateToolStripMenuItem1.Text = Res_manager.GetString("rotate", Res_Lang);
            flipToolStripMenuItem1.Text = Res_manager.GetString("flip", Res_Lang);
            flipHorizontalToolStripMenuItem1.Text = Res_manager.GetString("flipH", Res_Lang);
            flipVerticalToolStripMenuItem1.Text = Res_manager.GetString("flipV", Res_Lang);
      
            wallpaperToolStripMenuItem1.Text = Res_manager.GetString("wall", Res_Lang);
            tiledToolStripMenuItem1.Text = Res_manager.GetString("tiled", Res_Lang);
            centeredToolStripMenuItem1.Text = Res_manager.GetString("centered", Res_Lang);
            stretchedToolStripMenuItem.Text = Res_manager.GetString("stretched", Res_Lang);
            
           
            preferencesPhotoSun2010ToolStripMenuItem1.Text = Res_manager.GetString("preferences", Res_Lang);
         
            buttonum3.Text = Res_manager.GetString("cancel", Res_Lang);
            buttonum2.Text = Res_manager.GetString("crop", Res_Lang);

            actualPixelsToolStripMenuItem.Text = Res_manager.GetString("actualpixels", Res_Lang);
            fitOnScreenToolStripMenuItem.Text = Res_manager.GetString("fitonscreen", Res_Lang);

            donatePleaseToolStripMenuItem.Text = Res_manager.GetString("donate", Res_Lang);
            checkUpdateToolStripMenuItem.Text = Res_manager.GetString("checkup", Res_Lang);
      
      
           
           
            toolBarButton5.TextS = Res_manager.GetString("addtext", Res_Lang);
            toolBarButton6.TextS = Res_manager.GetString("straighten", Res_Lang);

            label28.Text = Res_manager.GetString("angle", Res_Lang) + ":";
 
            // Tooltips are assigned after the TextS values above, so each one copies the
            // translated caption; moving these lines earlier would show the old text.
            this.toolTip1.SetToolTip(toolBarButton1, toolBarButton1.TextS);
            this.toolTip2.SetToolTip(toolBarButton2, toolBarButton2.TextS);
            this.toolTip3.SetToolTip(toolBarButton3, toolBarButton3.TextS);
            this.toolTip4.SetToolTip(toolBarButton4, toolBarButton4.TextS);
            this.toolTip5.SetToolTip(toolBarButton10, toolBarButton10.TextS);
            this.toolTip6.SetToolTip(toolBarButton9, toolBarButton9.TextS);
            this.toolTip7.SetToolTip(toolBarButton14, toolBarButton14.TextS);
            this.toolTip8.SetToolTip(toolBarButton8, toolBarButton8.TextS);
            this.toolTip9.SetToolTip(toolBarButton7, toolBarButton7.TextS);
            this.toolTip10.SetToolTip(toolBarButton11, toolBarButton11.TextS);


            this.toolTip11.SetToolTip(toolBarButton16, toolBarButton16.TextS);

            this.toolTip12.SetToolTip(toolBarButton13, toolBarButton13.TextS);

            // toolBarButton12 gets no TextS here, so its tooltip takes whatever text the button
            // already has.
            this.toolTip13.SetToolTip(toolBarButton12, toolBarButton12.TextS);
            this.toolTip14.SetToolTip(toolBarButton15, toolBarButton15.TextS);
            
            this.toolTip15.SetToolTip(toolBarButton5, toolBarButton5.TextS);
            toolTip16.SetToolTip(toolBarButton6, toolBarButton6.TextS);

            
            
        }


        private void Updates()
        {
            // The menu command goes through the same checks, so the update dialog appears only
            // when automatic checking is on and update is set. Any exception from the check or the dialog is
            // ignored.
            if (Preferences.Default.AutomaticlyCheckUpdate)
            {
                try
                {
                    // Version parsing throws on a malformed string, and the empty catch below
                    // absorbs that, so bad update data shows nothing. The result is stored in the
                    // update field.
                    update = new Version(Form_Update.ReadUpdate()[0]) > typeof(Form1).Assembly.GetName().Version;
                    if (update)
                    {
                        Form_Update frm_Up = new Form_Update();
                        frm_Up.ShowDialog();
                    }
                }
                catch { }
            }

        }

        private void checkUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Updates();
        }

      

        /// <summary>
        /// Runs once when the form loads; the order matters because the later steps can use the
        /// resource fields that SelectLanguage sets.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // The splash dialog is modal, so loading pauses until it closes, and it is skipped
            // when the donate preference is set.
            if (pref.ShowSplashScreen)
            {
                if (!(Preferences.Default.donate))
                {
                    
                    Form_Screen frmScreen = new Form_Screen();
                    frmScreen.ShowDialog();
                }


            }
            
            SelectLanguage();

            try
            {
                // Recursive delete of leftover temporary folders; a missing folder throws, which
                // the empty catch turns into a no-op.
                Directory.Delete(Path.GetTempPath() + "\\PhotoSun 14Mail", true);
            }
            catch
            { }
            try
            {
                Directory.Delete(Path.GetTempPath() + "\\PhotoSun 14Face", true);
            }
            catch
            { }

            try
            {

                // Element 0 of GetCommandLineArgs is the program itself, so a length above 1 means
                // a file path was passed, as when a file is opened with the program.
                string[] cmdLine = System.Environment.GetCommandLineArgs();//Uygulama nasil baslatilirsa baslatilsin,

                if (cmdLine.Length > 1)
                {

                    OpenImage(cmdLine[1].ToString());
                }

            }
            catch (Exception b)
            {
                MessageBox.Show(b.Message);
            }
            
        }

        private void zoomToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (pzoom)
            {
                // Each step multiplies or divides by 1.3, so starting from 1 the zoom goes 1.3,
                // 1.69, 2.197; the limit is tested against the value before the step.
                if (Zfactor < MaxZ)
                {
                    // The previous factor is kept in oldZfactor before the change, and Zfac is
                    // updated to match the new factor.
                    oldZfactor = Zfactor;
                    Zfactor = Convert.ToSingle(Zfactor * 1.3);
                    Zfac = Zfactor;
                    // Cursor.Position is in screen coordinates, and it is passed to DrawPic as the
                    // zoom reference.
                    DrawPic(Cursor.Position.X, Cursor.Position.Y);
                    InvalidateBitmap();
                }

            }
        }

        private void zoomToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (pzoom)
            {
                if (Zfactor > MinZ)
                {
                    oldZfactor = Zfactor;
                    Zfactor = Convert.ToSingle(Zfactor / 1.3);
                    Zfac = Zfactor;

                    DrawPic(Cursor.Position.X, Cursor.Position.Y);
                    InvalidateBitmap();
                }
            }

        }

        
       
        private void photoSun2010HelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form_Help frmHelp = new Form_Help();

            frmHelp.ShowDialog();

            
        }

        private void onlineHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

       
        /// <summary>
        /// The close only goes ahead if the prompt in ChangeAlert did not set cancel.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
           

           
            ChangeAlert(true);

            if (cancel)
            {
                // cancel is reset at once so the next close attempt asks again instead of being
                // blocked for good.
                e.Cancel = true;
                cancel = false;
            }
            else
            {
                e.Cancel = false;
                changeAlert = false;
                try
                {
                    // Removes the program's folder under the user's Templates directory; failures
                    // are ignored.
                    Directory.Delete(Environment.GetFolderPath(Environment.SpecialFolder.Templates)+"\\PhotoSun 14",true);
                }
                catch
                { }
            }



        }

        /// <summary>
        /// Prompts only while changeAlert is true; close says whether the caller is shutting the
        /// window, which decides whether No also calls Close.
        /// </summary>
        private void ChangeAlert(bool close)
        {
            
            if (changeAlert)
            {
                
                

                cancel = false;

                dlg = MessageBox.Show(Res_manager.GetString("savechanges",Res_Lang), "PhotoSun 14", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                if (dlg == DialogResult.Yes)
                {
                
                    // Yes saves but leaves changeAlert and cancel as they are here, so the close
                    // proceeds after Save returns.
                    Save();

                    
                }
                else if (dlg == DialogResult.No)
                {
                   if(close)
                    {
                        cancel = false;
                        // changeAlert is cleared before Close so the nested FormClosing pass does
                        // not prompt a second time.
                        changeAlert = false;
                        try
                        {
                            Directory.Delete(Environment.GetFolderPath(Environment.SpecialFolder.Templates) + "\\PhotoSun 14", true);
                        }
                        catch
                        { }
                        Close();
                    }
                    else
                    {
                        cancel = false;
                        changeAlert = false;
                        try
                        {
                            Directory.Delete(Environment.GetFolderPath(Environment.SpecialFolder.Templates) + "\\PhotoSun 14", true);
                        }
                        catch
                        { }
                    
           
                    }
                    // Runs for both No paths and sets the history list selection to historyIndex.
                    historyListBox1.SelectedIndex = historyIndex;
                }
                else if (dlg == DialogResult.Cancel)
                {
                    
                    // Read by Form1_FormClosing to cancel the close.
                    cancel = true;
                }
            }

           
        }


        private void pictureBox3_DragDrop(object sender, DragEventArgs e)
        {

            FileInfo f;


            // Only the first dropped item is used, and a file is passed to the image opener.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                Array data = (Array)e.Data.GetData(DataFormats.FileDrop);
                // data.GetValue(0) is read without a length check, so this relies on a file drop
                // holding at least one path.
                if (data != null && !Directory.Exists(data.GetValue(0).ToString()))
                {
                
                    pictureBox3.Cursor = Cursors.WaitCursor;
                    // The dropped file's FileInfo is kept in the fli field as well as being
                    // opened.
                    fli = new FileInfo(data.GetValue(0).ToString());
                    

                    OpenImageDragDrop(fli.FullName);



                    // The wait cursor is restored only after the opener returns; an exception from
                    // it would leave the wait cursor showing.
                    pictureBox3.Cursor = Cursors.Default;
                }
            }

            // A folder is opened as a folder; other dropped data is ignored.
            f = e.Data.GetData(DataFormats.FileDrop) is string[] files ? new FileInfo(files[0]) : null;

            if (f != null && Directory.Exists(f.FullName))
            {

                pictureBox3.Cursor = Cursors.WaitCursor;
                

                OpenFolderDragDrop(f.FullName);

               
               
              
                pictureBox3.Cursor = Cursors.Default;

                

            }
        }

        private void pictureBox3_DragEnter(object sender, DragEventArgs e)
        {
            // Every drag is accepted as a copy whatever it carries; the drop handler sorts out
            // what to use.
            e.Effect = DragDropEffects.Copy;
        }

       
        private void flowLayoutPanelMain_Scroll(object sender, ScrollEventArgs e)
        {

          
                
            // Pending window messages are processed before the invalidate so the panel repaints at
            // its new scroll position.
            Application.DoEvents();
            flowLayoutPanelMain.Invalidate();

        }

      


        /// <summary>
        /// An image smaller than the view in both dimensions is shown at 1:1; otherwise it is
        /// scaled to fit. Example: 640×480 in an 800×600 view gives 1, while 640×700 uses the fit
        /// ratio.
        /// </summary>
        private void SelectMode()
        {

            if (srcBitmap.Width < pictureBox3.ClientRectangle.Width && srcBitmap.Height < pictureBox3.ClientRectangle.Height)
            {
                Zfactor = 1;
                DrawPic(0, 0);
             
             
            }
            else

            {
                Zfactor = getScaledImageDimensions(srcBitmap.Width, srcBitmap.Height, pictureBox3.ClientRectangle.Width, pictureBox3.ClientRectangle.Height);
                DrawPic(0, 0);

             
               
            }
            
        }

        /// <summary>
        /// Sets 1:1 zoom and redraws from the origin.
        /// </summary>
        private void actualPixelsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Zfactor = 1f;
            DrawPic(0, 0);
            InvalidateBitmap();
        }

        /// <summary>
        /// Unlike SelectMode, this also enlarges small images: a 400×300 image in an 800×600 view
        /// gets factor 2.
        /// </summary>
        private void FitScreen()
        {


            Zfactor = getScaledImageDimensions(srcBitmap.Width, srcBitmap.Height, pictureBox3.ClientRectangle.Width, pictureBox3.ClientRectangle.Height);
            DrawPic(0, 0);

            
            InvalidateBitmap();
        }

        private void fitOnScreenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FitScreen();

            
        }
      
             
        /// <summary>
        /// Returns the scale that fits the whole image inside the target box, the smaller of the
        /// two ratios. Example: 1000×500 into 800×600 gives min(0.8, 1.2) = 0.8. A zero source
        /// width or height gives an infinite ratio from float division.
        /// </summary>
        float getScaledImageDimensions(
         int currentImageWidth,
         int currentImageHeight,
         int desiredImageWidth,
         int desiredImageHeight)
        {
            return Math.Min((float)desiredImageWidth / currentImageWidth, (float)desiredImageHeight / currentImageHeight);
        }

        private void donatePleaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes a fixed web address to Form_Update.Browse.
            Form_Update.Browse("https://www.paypal.com/cgi-bin/webscr?cmd=_s-xclick&hosted_button_id=HOSTED_BUTTON_ID");
        }

      
        private void toolBarButton5_MouseClick_1(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {

                // Any open crop selection is closed and the image fitted to the view before the
                // text dialog opens.
                Cancel_PanelCrop();

               

                FitScreen();

                

                // Each click builds a new dialog and attaches the handler to its button, so the
                // handler reads controls on the dialog held in frm_Text.
                frm_Text = new Form_AddText();

                frm_Text.buttonum_AddText.MouseClick += new MouseEventHandler(buttonum_AddText_MouseClick);

                frm_Text.ShowDialog();

               
            }
        }

        private void buttonum_AddText_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Empty text skips the overlay, but the dialog still closes below.
                if (frm_Text.textBox1.Text != "")
                {
                    // The font family is taken from the first combo box and the point size is
                    // parsed from the second.
                    Font fonts = new Font(frm_Text.comboBox1.Text, Convert.ToSingle(frm_Text.comboBox2.Text));

                    

                    // srcBitmap is replaced by the returned bitmap; the thumbnail, the change flag
                    // and the history entry all follow from this new image.
                    srcBitmap = AddText.TextOverlay(srcBitmap, frm_Text.textBox1.Text, fonts, frm_Text.label1.BackColor, frm_Text.label7.BackColor, frm_Text.mailpreview1.Selects, frm_Text.mailpreview2.Selects, frm_Text.mailpreview3.Selects, frm_Text.mailpreview4.Selects, frm_Text.textLocationSelect1.AnchorEdges, 1, frm_Text.trackBarS1.Value);
                    

                   

                    previewPicture1.Picture = Util.CreateThumbnail(srcBitmap, previewPicture1.Height);
                    InvalidateBitmap();
                    changeAlert = true;
                    // The history entry is labelled with the translated add-text caption.
                    History_BackSystem(Res_manager.GetString("addtext",Res_Lang));
                }
                frm_Text.Close();
            }
        }
       
        
       /// <summary>
       /// Toggles straighten mode: the first click sets up the crop panel, angle panel and an
       /// unrotated copy; the next click tears them down and restores the crop caption.
       /// </summary>
       private void toolBarButton6_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                    
               
                
                if (!straighten)
                {
                    Cancel_PanelCrop();
                    mIsClick = false;
                    panel_Crop.Visible = true;


                    // Fits to the view when the image comes within 100 px of the view in either
                    // direction. Example: a 900×700 view and an 850×500 image gives 850 ≥ 800, so
                    // it is fitted.
                    if (srcBitmap.Width >= pictureBox3.ClientRectangle.Width - 100 || (srcBitmap.Height >= pictureBox3.ClientRectangle.Height - 100))
                    {


                        Zfactor = getScaledImageDimensions(srcBitmap.Width, srcBitmap.Height, pictureBox3.ClientRectangle.Width, pictureBox3.ClientRectangle.Height);
                        DrawPic(0, 0);                 
                    }


                    // Both rectangles are taken from Brec; recS stays fixed as the base rectangle
                    // that StraightImage rotates.
                    rect = new Rectangle((int)Brec.X, (int)Brec.Y, (int)Brec.Width, (int)Brec.Height);
                    recS = Rectangle.Truncate(Brec);
                    straighten = true;
                    cropRect = true;
                    buttonum2.Text = Res_manager.GetString("straighten", Res_Lang);

                    
                    panel13.Visible = true;
                    // img keeps the unrotated image, so each slider move rotates from this copy
                    // rather than from an already rotated result.
                    img = (Bitmap)srcBitmap.Clone();


                    InvalidateBitmap();

                }
                else
                {
                    Cancel_PanelCrop();
                    panel13.Visible = false;
                    toolBarButton6.selected = true;
                    toolBarButton6.Invalidate();
                    buttonum2.Text = Res_manager.GetString("crop", Res_Lang);
                    
                     InvalidateBitmap();
                }
                // Red-eye mode is switched off on both paths so only one tool is active.
                toolBarButton8.selected = false;
                toolBarButton8.Invalidate();
                redeyes = false;
            }
        }

       
        /// <summary>
        /// Rebuilds srcBitmap from img at the slider angle. If Draw_Rect is true it also recomputes
        /// the crop rectangle, and it does nothing outside straighten mode.
        /// </summary>
        private void StraightImage(bool Draw_Rect)
        {
            if (straighten)
            {
                srcBitmap = PhotoSun_13.Forms.Straighten.rotateImage(img, trackBarS1.Value);


                if(Draw_Rect)
                {
                Size sz;

                
               
                Rectangle re;

               

                // The rotated bounds of recS are fed to rotatedRectWithMaxArea, and the resulting
                // size is centred on pictureBox3's full width and height.
                re = PhotoSun_13.Forms.Straighten.Rotates(img, trackBarS1.Value, recS);
                // The slider value is in degrees and is converted to radians here.
                sz = rotatedRectWithMaxArea(re.Width, re.Height, (DegreeToRadian(trackBarS1.Value)));
                rect = new Rectangle(pictureBox3.Width / 2 - sz.Width / 2, pictureBox3.Height / 2 - sz.Height / 2, sz.Width, sz.Height);
                    
                    InvalidateBitmap();
                }

             
               
            }
        }
        private void trackBarS1_ValueChangedS(object sender, EventArgs e)
        {
            StraightImage(true);
            // label29 shows the raw slider angle after the image has been rebuilt.
            label29.Text = trackBarS1.Value.ToString();
        }

        #region Rotate

        /// <summary>
        /// Example: 90 gives π/2 ≈ 1.5708.
        /// </summary>
        private double DegreeToRadian(double angle)
        {
            return (Math.PI * angle) / 180.0;
        }

        private double RadianToDegree(double angle)
        {
            return angle * (180.0 / Math.PI);
        }


        /// <summary>
        /// Given the width and height of a rectangle
        /// this method will return the dimensions of the
        /// rectangle with the maximum area which can be
        /// inscribed inside this rotated rectangle.
        /// </summary>
        /// <param name="w">Width of the rectangle</param>
        /// <param name="h">Height of the rectangle</param>
        /// <param name="angle">Angle of Rotation</param>
        private Size rotatedRectWithMaxArea(int w, int h, double angle)
        {
            // Negative or zero sizes are treated as an empty rectangle.
            if (w <= 0 || h <= 0)
            {
                w = 0;
                h = 0;
            }
            if (w >= h)
            {
                // These intermediate values live in form fields rather than locals, so they hold
                // the last call's numbers afterwards.
                width_is_longer = true;
            }else
            {
                
                width_is_longer = false;
            }
            if (width_is_longer)
            {
                side_long = w;
                side_short = h;
            }
            else
            {
                side_long = h;
                side_short = w;
            }

            // Absolute values make the result the same for +θ and −θ.
            Sin_a = Math.Abs(Math.Sin(angle));
            Cos_a = Math.Abs(Math.Cos(angle));
            // At angle 0 the right side is 0, so any real rectangle takes the fully constrained
            // branch and comes back unchanged (Cos_2a is 1). At 45° the factor 2·sin·cos is 1 and
            // the short side never exceeds the long one, so this branch is taken and Cos_2a, which
            // is 0 there, is never a divisor.
            if (side_short <= 2.0 * Sin_a * Cos_a * side_long)
            {
                //half constrained case: two crop corners touch the longer side, 
                //   the other two corners are on the mid-line parallel to the longer line
                x = 0.5 * side_short;
                if (width_is_longer)
                {
                    // Example: 1000×100 at 30° gives 100 ≤ 866, so x is 50, wr = 50/0.5 = 100 and
                    // hr = 50/0.866 ≈ 57.7.
                    wr = x / Sin_a;
                    hr = x / Cos_a;
                }
                else
                {
                    wr = x / Cos_a;
                    hr = x / Sin_a;
                }
            }
            else
            {
                //fully constrained case: crop touches all 4 sides
                Cos_2a = Cos_a * Cos_a - Sin_a * Sin_a;
                // Example: 400×300 at 10° gives Cos_2a ≈ 0.9397, wr ≈ (393.9 − 52.1)/0.9397 ≈
                // 363.8 and hr ≈ (295.4 − 69.5)/0.9397 ≈ 240.5.
                wr = (w * Cos_a - h * Sin_a) / Cos_2a;
                hr = (h * Cos_a - w * Sin_a) / Cos_2a;
            }
            
            // The casts drop fractions, so the examples above give 100×57 and 363×240.
            return new Size((int)wr, (int)hr);
            

        }

        #endregion
    

       
        private void toolBarButton2_MouseCaptureChanged(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// On activation the current Mrec and Brec are saved as copies before redrawing;
        /// Form1_Deactivate puts these copies back. Any exception, such as one from DrawPic, is
        /// ignored.
        /// </summary>
        private void Form1_Activated(object sender, EventArgs e)
        {
           
            try
            {
                MrecCopy = Mrec;
                BrecCopy = Brec;
                DrawPic(0, 0);
            }
            catch
            { }
            
               
            
            
        }

        private void Form1_Deactivate(object sender, EventArgs e)
        {

            
            try
            {
            // Restores the rectangles saved at the last activation.
            Mrec = MrecCopy;
            Brec = BrecCopy;
            }
            catch
            { }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose call, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

       
    }
   
}

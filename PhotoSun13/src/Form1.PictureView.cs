/*
 * Shows the working picture in pictureBox3 and turns mouse input on it into zoom, pan, crop-box
 * edits and red-eye correction, and loads a newly picked picture once the thumbnail controller
 * finishes. The working image is srcBitmap; Mrec is the part of it being shown, in bitmap pixels,
 * and Brec is where that part lands in pictureBox3 client pixels. DrawPic rebuilds both from
 * Zfactor and the control size and runs at the start of every paint, so handlers only change
 * Zfactor, Mrec or the crop rect and then call InvalidateBitmap. Mouse down stores start points
 * and mode flags, mouse move updates them, and mouse up applies the red-eye edit and clears the
 * modes. In red-eye mode the cursor's bitmap position goes out through the SetMouseMove event, and
 * Form1_SetMouseMove stores such a position in pnt, which mouse down and mouse up read as the box
 * corners.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
namespace PhotoSun_13
{
    partial class Form1
    {

        /// <summary>
        /// Off the UI thread this makes three blocking Invoke calls in turn: a run of this same
        /// method on the UI thread, the picture swap, and then this method again. On the UI thread
        /// it resets the history list, fills the labels from the first thumbnail's file, enables
        /// buttonum1 only for JPEG extensions, and loads that file's metadata. Every failure along
        /// the way is absorbed by an empty catch.
        /// </summary>
        private void m_Controller_OnEnd(object sender, ThumbnailControllerEventArgs e)
        {
            // Control.Invoke waits until its delegate has finished on the UI thread, so the three
            // calls below never overlap and run in the order written.
            if (this.InvokeRequired)
            {
                try
                {
                    // This first pass runs the UI-thread branch below before the picture is
                    // swapped, so the size it writes into label5 comes from whatever srcBitmap
                    // holds at that moment; the pass at the end writes it again.
                    this.Invoke(new ThumbnailController.ThumbnailControllerEventHandler(m_Controller_OnEnd), new object[] { sender, e });

                    // The picture is replaced on the UI thread as well, so no paint meets it half
                    // replaced.
                    this.Invoke((MethodInvoker)delegate
                    {
                    // fli is the first thumbnail's file. Its Extension is reused as the file name
                    // suffix of each history copy saved below.
                    fli = new FileInfo(flowLayoutPanelMain.PictureThumbs[0].ImageLocation);
                    // All the disposals share one try, so the first one that throws skips the
                    // rest. When srcBitmap is still null on the first load, its
                    // NullReferenceException stops the block right away.
                    try
                    {
                        // The previous srcBitmap was opened from a file in the history folder, and
                        // that file stays locked until the image is disposed. It has to be
                        // released here, before the folder is deleted further down.
                        srcBitmap.Dispose();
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
                    }
                    catch
                    {
                    }
                   
                    // This is the bitmap read from the picked file. It is held only until the
                    // history copy below is saved and loaded back.
                    srcBitmap = new System.Drawing.Bitmap(flowLayoutPanelMain.PictureThumbs[0].ImageLocation);

                    GCFullCollect();
                    try
                    {
                        // Removes the whole history folder under the user's Templates special
                        // folder, recursively. A failure, such as the folder not existing or a
                        // file in it still being open, is ignored.
                        Directory.Delete(Environment.GetFolderPath(Environment.SpecialFolder.Templates) + @"\PhotoSun 14", true);
                    }
                    catch
                    {

                    }
                    try
                    {
                        History_List_RemoveAt();
                        // The counters are reset only when the folder has to be created again. If
                        // the delete above failed and the folder is still there, history_Count
                        // keeps counting and the new copy takes the next number instead of
                        // overwriting entry 0.
                        if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Templates) + @"\PhotoSun 14"))
                        {

                            historyIndex = 0;

                            history_Count = 0;
                            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Templates) + @"\PhotoSun 14");

                        }
                        // The copy is written as entry number history_Count. After a reset with a
                        // ".jpg" source, that is "0.jpg"; history_Count then becomes 1, so
                        // history_Count - 1 at the load below points back to it.
                        btm_Back = new System.Drawing.Bitmap(srcBitmap);

                        btm_Back.Save(Environment.GetFolderPath(Environment.SpecialFolder.Templates) + @"\PhotoSun 14\" + history_Count.ToString() + fli.Extension);
                        fliW = new System.IO.FileInfo(Environment.GetFolderPath(Environment.SpecialFolder.Templates) + @"\PhotoSun 14\" + history_Count.ToString() + fli.Extension);
                        history_Count++;
                        btm_Back.Dispose();
                    }
                    catch
                    {

                    }
                    // srcBitmap is loaded from the history entry just saved, not from the picked
                    // file, which is released once the copy is loaded. Image.FromFile keeps the
                    // file it reads open until the image is disposed, so that lock falls on the copy.
                    System.Drawing.Bitmap picked = srcBitmap;
                    // If the save above failed, this path is missing and FromFile throws. The rest
                    // of the delegate is then skipped, picked stays in srcBitmap undisposed, and
                    // Invoke passes the exception on to the outer catch.
                    srcBitmap = (System.Drawing.Bitmap)System.Drawing.Image.FromFile(Environment.GetFolderPath(Environment.SpecialFolder.Templates) + @"\PhotoSun 14\" + (history_Count - 1) + fli.Extension) ;
                    picked.Dispose();

                    // Unlike after a red-eye edit, the preview receives a thumbnail sized from
                    // previewPicture1's height, made by Util.CreateThumbnail, and not the full
                    // bitmap.
                    previewPicture1.Picture = Util.CreateThumbnail(srcBitmap, previewPicture1.Height);
                    SelectMode();
                    // Resets to 0 to match PictureThumbs[0], which this swap read from.
                    activeThumbIndex = 0;
                    });
                }
                catch
                {

                }
                // The view is then updated with the new picture, on the UI thread too.
                try
                {
                    // Second UI-thread pass. The labels now read the size of the swapped
                    // srcBitmap.
                    this.Invoke(new ThumbnailController.ThumbnailControllerEventHandler(m_Controller_OnEnd), new object[] { sender, e });
                }
                catch
                {
                }
                // Returning here keeps the worker thread from touching any control below.
                return;
            }

            pictureBox3.Invalidate();
            try
            {
                // The history list starts again with a single localized entry, looked up by the
                // key "openimage" in Res_Lang, and that entry is selected.
                historyListBox1.Items.Clear();

                historyListBox1.Items.Insert(0, Res_manager.GetString("openimage", Res_Lang));

                historyListBox1.SelectedIndex = 0;
            }
            catch
            {

            }
            // Runs only when the thumbnail panel holds controls, because the lines below read
            // PictureThumbs[0].
            if (flowLayoutPanelMain.Controls.Count != 0)
            {
                this.OnImageComb.Invoke(flowLayoutPanelMain, this.panel1);

                fli = new FileInfo(flowLayoutPanelMain.PictureThumbs[0].ImageLocation);

                String n = fli.Name;

                // Long names keep their first and last 16 characters around "...". A 40-character
                // name becomes 16 + 3 + 16 = 35 characters; names of 35 characters or fewer are
                // shown unchanged.
                if (n.Length > 35)
                {
                    String br1 = n.Substring(0, 16) + "...";
                    String br2 = n.Substring(n.Length - 16, 16);

                    n = br1 + br2;
                }



                try
                {
                     

                    this.label4.Text = n;
                    this.label5.Text =FileSize(fli) + "  " + srcBitmap.Width.ToString() + "x" + srcBitmap.Height.ToString();
                    this.label6.Text = fli.CreationTime.ToShortDateString();
                    pictureBox3.Invalidate();

                }
                catch
                {
                    // These toolbar buttons and menu items are enabled only on this path, which
                    // runs when filling the labels throws, for example with srcBitmap still null.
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
                    this.toolBarButton5.Enabled = true;
                    this.toolBarButton6.Enabled = true;

                }


                // The comparison is case-sensitive, so only these eight spellings count. A
                // mixed-case ".Jpg" disables buttonum1.
                if (fli.Extension == ".JPG" || fli.Extension == ".jpg" || fli.Extension == ".jpeg" ||
                   fli.Extension == ".JPEG" || fli.Extension == ".jpe" || fli.Extension == ".JPE" || fli.Extension == ".jfif" || fli.Extension == ".JFIF") { buttonum1.Enabled = true; }
                else
                {
                    buttonum1.Enabled = false;
                }


            }
          
          
             
            try
            {
                // The panel is enabled before InfoMetaData runs, so it stays enabled even when fli
                // is null or the metadata read throws.
                flowLayoutPanelMain.Enabled = true;
                InfoMetaData(fli.FullName);

            }
            catch
            {
            }


        }




        /// <summary>
        /// Stores the bitmap pixel under the cursor in pnt and leaves pnt unchanged for positions
        /// outside the bitmap. For a 640x480 bitmap, (12.7, 30.2) gives (12, 30), and Px = -0.5 is
        /// rejected. A null srcBitmap throws inside the try and is ignored.
        /// </summary>
        private void Form1_SetMouseMove(float Px, float Py)
        {
            try
            {
                // The bounds are inclusive, so Px equal to the bitmap width is still stored, as the
                // last pixel column. The cast truncates toward zero.
                if (Px >= 0 && Py >= 0 && Px <= srcBitmap.Width && Py <= srcBitmap.Height)
                {
                    pnt = new System.Drawing.Point(Math.Min((int)Px, srcBitmap.Width - 1), Math.Min((int)Py, srcBitmap.Height - 1));
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Each wheel notch multiplies or divides Zfactor by 1.2, so 1 becomes 1.2 and then 1.44. A
        /// Delta of 0 counts as zooming in. The bound is checked before the step, so Zfactor can
        /// pass MaxZ or MinZ by one step. The wheel is ignored in straighten mode.
        /// </summary>
        private void pictureBox3_MouseWheel(object sender, MouseEventArgs e)
        {
            if (!straighten)
            {
                if (srcBitmap != null)
                {
                    P.X = e.X;
                    P.Y = e.Y;
                    CP.X = 0;
                    CP.Y = 0;

                    CS.X = e.X;
                    CS.Y = e.Y;
                    if (CS.X == e.X && CS.Y == e.Y)
                    {
                        if (e.Delta >= 0)
                        {
                            if (Zfactor < MaxZ)
                            {
                                // oldZfactor keeps the zoom from before the step, so DrawPic can
                                // shift Mrec and keep the bitmap point under the cursor at e.X,
                                // e.Y in place.
                                oldZfactor = Zfactor;
                                Zfactor = Convert.ToSingle(Zfactor * 1.2);
                                Zfac = Zfactor;
                                DrawPic(e.X, e.Y);
                            }

                        }
                        else
                        {
                            if (Zfactor > MinZ)
                            {
                                oldZfactor = Zfactor;
                                Zfactor = Convert.ToSingle((Zfactor / 1.2));
                                Zfac = Zfactor;
                                DrawPic(e.X, e.Y);
                            }
                        }

                        InvalidateBitmap();
                        this.previewPicture1.Invalidate();
                    }
                    else
                    {
                        this.previewPicture1.Invalidate();
                    }
                    if (cropRect)
                    {
                        // After each zoom step the crop box is set back to a quarter of Brec's
                        // size, centred in the control. With an 800x600 control and Brec the same
                        // size, the box is 200x150 at (300, 225).
                        rect = new System.Drawing.Rectangle((pictureBox3.Width / 2) - (int)(Brec.Width / 4) / 2, (pictureBox3.Height / 2) - (int)Brec.Height / 4 / 2, (int)Brec.Width / 4, (int)Brec.Height / 4);
                    }
                }


            }
        }
        /// <summary>
        /// Repaints the view. DrawPic sets Mrec and Brec first, then that part of srcBitmap is
        /// scaled into Brec, followed by the straighten grid, the crop overlay and the red-eye
        /// rubber band when their flags are set.
        /// </summary>
        private void pictureBox3_Paint(object sender, PaintEventArgs e)
        {
            // Nearest-neighbour scaling shows magnified pixels as sharp squares instead of
            // blurring them.
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
         
            try
            {
                // Passing (0, 0) gives no zoom shift. The divisor in DrawPic is then infinite, and
                // oldZfactor already equals Zfactor.
                DrawPic(0, 0);
            }
            catch
            {
            }
            if (srcBitmap != null)
            {
                try
                {

                    e.Graphics.DrawImage(srcBitmap, Brec, Mrec, System.Drawing.GraphicsUnit.Pixel);
                    actualPixelsToolStripMenuItem.Enabled = true;
                    fitOnScreenToolStripMenuItem.Enabled = true;
                    if (straighten)
                    {
                        // Both pens are about half transparent, with alpha 120 of 255. Each grid
                        // line is drawn as three 1-pixel lines, light, dark, light, so it stays
                        // visible on any background.
                        System.Drawing.Pen pen0 = new System.Drawing.Pen(System.Drawing.Color.FromArgb(120, Color.WhiteSmoke));
                        System.Drawing.Pen pen1 = new System.Drawing.Pen(System.Drawing.Color.FromArgb(120, Color.Black));

                        // Calculate the points for each line.
                        for (float i50 = Brec.Width / 10; i50 < Brec.Width; i50 += Brec.Width / 5)
                        {
                            e.Graphics.DrawLine(pen0, Brec.X + i50, Brec.Y, Brec.X + i50, Brec.Y + Brec.Height);
                            e.Graphics.DrawLine(pen1, Brec.X + i50 + 1, Brec.Y, Brec.X + i50 + 1, Brec.Y + Brec.Height);
                            e.Graphics.DrawLine(pen0, Brec.X + i50 + 2, Brec.Y, Brec.X + i50 + 2, Brec.Y + Brec.Height);



                        }

                        for (float i = Brec.Height / 10; i < Brec.Height; i += Brec.Height / 5)
                        {
                            e.Graphics.DrawLine(pen0, Brec.X, Brec.Y + i, Brec.X + Brec.Width, Brec.Y + i);

                            e.Graphics.DrawLine(pen1, Brec.X, Brec.Y + i + 1, Brec.X + Brec.Width, Brec.Y + i + 1);

                            e.Graphics.DrawLine(pen0, Brec.X, Brec.Y + i + 2, Brec.X + Brec.Width, Brec.Y + i + 2);




                        }
                        pen0.Dispose();
                        pen1.Dispose();

                    }


                    if (cropRect)
                    {
                        Draw(e.Graphics);
                        DrawOutCropArea(rect, e.Graphics);
                    }



                }
                catch
                {
                    // If drawing fails, Mrec is put back from MrecCopy so the next paint starts
                    // from that rectangle.
                    try
                    {
                        Mrec = MrecCopy;
                    }
                    catch
                    {
                    }

                }
            }
            // draw1 is set by the red-eye drag once the mouse has moved at least twice. The rubber
            // band runs from ptOriginal to ptLast in control coordinates.
            if (draw1)
            {
               
                this.MyDrawReversibleRectangle(ptOriginal, ptLast, e.Graphics);
            }


        }
        private void pictureBox3_Resize(object sender, EventArgs e)
        {
            // SelectMode is skipped for resizes that happen before HPanelLoadComplate is set.
            if (HPanelLoadComplate)
            {
                try
                {
                    try
                    {
                        SelectMode();
                    }
                    catch
                    {
                    }
                }
                catch
                {
                }
            }
        }
        public void InvalidateBitmap()
        {
            // This is called on every drag step, so each mouse move while panning or cropping
            // queues a repaint and also calls GCFullCollect.
            pictureBox3.Invalidate();
            GCFullCollect();
        }



        /// <summary>
        /// Carries bitmap coordinates out of the red-eye branch of mouse move. It is raised without
        /// a null check, so a handler must be attached before red-eye mode is used.
        /// </summary>
        public event SetMouseMoveDelegate SetMouseMove;
        private void pictureBox3_MouseMove(object sender, MouseEventArgs e)
        {
            // Taking focus on every move lets wheel events, which WinForms sends to the focused
            // control, reach pictureBox3 while the cursor is over it.
            pictureBox3.Focus();
            if (srcBitmap != null)
            {
                if (DownPress && move)
                {
                    pictureBox3.Cursor = System.Windows.Forms.Cursors.NoMove2D;

                    if (e.Button == System.Windows.Forms.MouseButtons.Right)
                    {
                        // The extra right-button offset uses integer division, so srcBitmap.Width
                        // / 2000 is 0 for bitmaps under 2000 pixels wide and CP stays 0. A
                        // 4500-wide bitmap gives 2, so a 10-pixel drag adds 20.
                        CP.X =(float)( (P.X - e.X) * (srcBitmap.Width / 2000));
                        CP.Y = (float)((P.Y - e.Y) * (srcBitmap.Height / 2000));

                    }
                    
                    
                    // The visible part moves against the drag, in bitmap pixels. At Zfactor 2,
                    // dragging 10 screen pixels to the right lowers Mrec.X by 5.
                    Mrec.X = (P.X - e.X) / Zfactor + Mrec.X + CP.X;
                    Mrec.Y = (P.Y - e.Y) / Zfactor + Mrec.Y + CP.Y;


                    // Xout and Yout come from DrawPic's last pass, which sets them when it pushed
                    // Mrec back inside the bitmap. While one is set, P keeps its old anchor, so
                    // the picture moves back only after the cursor returns past that point.
                    if (!Xout)
                    {
                        P.X = e.X;
                    }

                    if (!Yout)
                    {
                        P.Y = e.Y;
                    }


                 
                    InvalidateBitmap();
                }








                // In red-eye mode each move reports the cursor's bitmap position and sets
                // ptCurrent, the rubber-band end, pulled onto Brec's border when outside it. The
                // ifs are not exclusive, so the last one that matches decides. With Brec.X = 100,
                // Zfactor = 2, Mrec.X = 50 and e.X = 300, the reported X is 200 / 2 + 50 = 150.
                if (redeyes)
                {


                    SetMouseMove((e.X - Brec.X) / Zfactor + Mrec.X, (e.Y - Brec.Y) / Zfactor + Mrec.Y);

                    ptCurrent.X = e.X;
                    ptCurrent.Y = e.Y;


                    if (e.X < Brec.X)
                    {
                        SetMouseMove(Mrec.X, (e.Y - Brec.Y) / Zfactor + Mrec.Y);
                    }
                    if (e.Y < Brec.Y)
                    {
                        ptCurrent.X = e.X;
                        ptCurrent.Y = (int)Brec.Y;
                        SetMouseMove((float)(e.X), Mrec.Y);
                    }
                    if (e.X > Brec.Right)
                    {
                        ptCurrent.X = (int)Brec.Right;
                        ptCurrent.Y = e.Y;
                        SetMouseMove((Brec.Right - Brec.X) / Zfactor + Mrec.X, (e.Y - Brec.Y) / Zfactor + Mrec.Y);
                    }
                    if (e.Y > Brec.Bottom)
                    {
                        ptCurrent.X = e.X;
                        ptCurrent.Y = (int)Brec.Bottom;
                        SetMouseMove((e.X - Brec.X) / Zfactor + Mrec.X, (Brec.Bottom - Brec.Y) / Zfactor + Mrec.Y);
                    }
                    if (e.X > Brec.X && e.Y < Brec.Y)
                    {
                        ptCurrent.X = e.X;
                        ptCurrent.Y = (int)Brec.Y;
                        SetMouseMove((e.X - Brec.X) / Zfactor + Mrec.X, Mrec.Y);
                    }
                    if (e.X < Brec.X && e.Y > Brec.Y)
                    {
                        ptCurrent.X = (int)Brec.X;
                        ptCurrent.Y = e.Y;
                        SetMouseMove(Mrec.X, (e.Y - Brec.Y) / Zfactor + Mrec.Y);
                    }
                    if (e.X > Brec.Right && e.Y < Brec.Bottom)
                    {
                        ptCurrent.X = (int)Brec.Right;
                        ptCurrent.Y = e.Y;
                        SetMouseMove((Brec.Right - Brec.X) / Zfactor + Mrec.X, (e.Y - Brec.Y) / Zfactor + Mrec.Y);
                    }

                    if (e.X < Brec.X && e.Y < Brec.Bottom)
                    {
                        ptCurrent.X = (int)Brec.X;
                        ptCurrent.Y = e.Y;
                        SetMouseMove(Mrec.X, (e.Y - Brec.Y) / Zfactor + Mrec.Y);
                    }
                    if (e.X < Brec.X && e.Y > Brec.Bottom)
                    {
                        ptCurrent.X = (int)Brec.X;
                        ptCurrent.Y = (int)Brec.Bottom;
                        SetMouseMove(Mrec.X, (Brec.Bottom - Brec.Y) / Zfactor + Mrec.Y);
                    }
                    if (e.X < Brec.X && e.Y < Brec.Y)
                    {
                        ptCurrent.X = (int)Brec.X;
                        ptCurrent.Y = (int)Brec.Y;
                        SetMouseMove(Mrec.X, Mrec.Y);
                    }
                    if (e.X > Brec.Right && e.Y < Brec.Y)
                    {
                        ptCurrent.X = (int)Brec.Right;
                        ptCurrent.Y = (int)Brec.Y;
                        SetMouseMove((Brec.Right - Brec.X) / Zfactor + Mrec.X, Mrec.Y);
                    }
                    if (e.X > Brec.Right && e.Y > Brec.Bottom)
                    {
                        ptCurrent.X = (int)Brec.Right;
                        ptCurrent.Y = (int)Brec.Bottom;
                        SetMouseMove((Brec.Right - Brec.X) / Zfactor + Mrec.X, (Brec.Bottom - Brec.Y) / Zfactor + Mrec.Y);
                    }


                    // ptLast is -1 right after mouse down, so the first move only records a point.
                    // From the second move on, draw1 makes the paint draw the band.
                    if (bHaveMouse == true && !move && redeyes == true)
                    {
                        if (ptLast.X != -1)
                        {
                            draw1 = true;
                        }
                        ptLast = ptCurrent;
                    }


                    InvalidateBitmap();
                }

                if (cropRect)
                {




                    // Only the cursor shape changes until a crop handle or the box itself has been
                    // pressed.
                    ChangeCursor(e.Location);
                    if (!mIsClick)
                        return;
                    System.Drawing.Rectangle rectOld = rect;
                    // Each handle moves only its own edges. Left and up handles shift X or Y and
                    // shrink Width or Height by the same amount, so the opposite edge stays put:
                    // LeftUp dragged by (+10, +5) gives X + 10, Width - 10, Y + 5, Height - 5.
                    switch (this.nodeSelected)
                    {

                        case PosSizableRect.LeftUp: // Left-up corner.
                            {
                                rect.X += e.X - oldX;
                                rect.Width -= e.X - oldX;
                                rect.Y += e.Y - oldY;
                                rect.Height -= e.Y - oldY;
                                break;
                            }
                        case PosSizableRect.LeftMiddle: // Left middle.
                            {
                                rect.X += e.X - oldX;
                                rect.Width -= e.X - oldX;
                                break;
                            }
                        case PosSizableRect.LeftBottom: // Left-bottom corner.
                            {
                                rect.Width -= e.X - oldX;
                                rect.X += e.X - oldX;
                                rect.Height += e.Y - oldY;
                                break;
                            }
                        case PosSizableRect.BottomMiddle: // bottom middle.
                            {
                                rect.Height += e.Y - oldY;
                                break;
                            }
                        case PosSizableRect.RightUp: // Right-up corner.
                            {
                                rect.Width += e.X - oldX;
                                rect.Y += e.Y - oldY;
                                rect.Height -= e.Y - oldY;
                                break;
                            }
                        case PosSizableRect.RightBottom: // Right-bottom corner.
                            {
                                rect.Width += e.X - oldX;
                                rect.Height += e.Y - oldY;
                                break;
                            }
                        case PosSizableRect.RightMiddle: // right middle.
                            {
                                rect.Width += e.X - oldX;
                                break;
                            }
                        case PosSizableRect.UpMiddle: // up middle.
                            {
                                rect.Y += e.Y - oldY;
                                rect.Height -= e.Y - oldY;
                                break;
                            }

                        default:
                            {
                                // Without a handle, the whole box moves only when the press
                                // started inside it, as recorded in mMove.
                                if (mMove == true)
                                {
                                    rect.X = rect.X + e.X - oldX;
                                    rect.Y = rect.Y + e.Y - oldY;
                                }

                                break;
                            }
                    }

                    //记录上一次的鼠标位置
                    oldX = e.X;
                    oldY = e.Y;

                    // A change that would make the box narrower or shorter than 5 pixels is thrown
                    // away whole. For example, a width of 6 dragged in by 3 gives 3, and the old
                    // rect comes back.
                    if (rect.Width < 5 || rect.Height < 5)
                    {
                        rect = rectOld;
                    }
                    TestIfRectInsideArea();


                    InvalidateBitmap();
                }
        }
        }
   


        /// <summary>
        /// Ends any drag. If a red-eye drag moved at least once, this greys the too-red pixels
        /// inside the circle in the dragged box, makes the result the new srcBitmap, and records a
        /// history step. It then leaves red-eye mode and restores panning.
        /// </summary>
        private void pictureBox3_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (srcBitmap != null)
            {

                draw1 = false;
                DownPress = false;
                if (!pzoom)
                {
                    pictureBox3.Cursor = System.Windows.Forms.Cursors.Default;

                }
                if (cropRect)
                {
                    mIsClick = false;
                    mMove = false;
                }
                if (redeyes == true)
                {
                    try
                    {
                        bHaveMouse = false;
                        // ptLast.X is still -1 when no move happened after the press, so a plain
                        // click changes no pixels.
                        if (ptLast.X != -1)
                        {
                            System.Drawing.Point pntON;

                            if (move != true)
                            {
                                // The correction is made on a copy, which then replaces srcBitmap.
                                RedEyes = new System.Drawing.Bitmap(srcBitmap);
                                // Uppnt is the last bitmap pixel stored through SetMouseMove, and
                                // Downpnt is the one stored at mouse down. Together they are the
                                // corners of the box.
                                Uppnt = new System.Drawing.Point(pnt.X, pnt.Y);

                                double dblZone = 0;
                                byte r, g, b;
                                int x, y;
                                // The four branches cover the four drag directions, and each scans
                                // the box including both corner rows and columns. When either span
                                // is 0, no condition holds and nothing changes.
                                if (Uppnt.X > (Downpnt.X) && Uppnt.Y > (Downpnt.Y))
                                {
                                    lngWidth = Uppnt.X - Downpnt.X;
                                    lngHeight = Uppnt.Y - Downpnt.Y;
                                    for (x = Downpnt.X; x <= Uppnt.X; x++)
                                    {
                                        for (y = Downpnt.Y; y <= Uppnt.Y; y++)
                                        {
                                            // A zone below 100 means the pixel lies within half
                                            // the box width of the box centre, so the edit covers
                                            // a circle.
                                            dblZone = fGetZone(x, y, lngWidth, lngHeight, (Uppnt.X + Downpnt.X) / 2, (Uppnt.Y + Downpnt.Y) / 2);
                                            System.Drawing.Color pixelColor = RedEyes.GetPixel(x, y);
                                            r = pixelColor.R; g = pixelColor.G; b = pixelColor.B;
                                            if (dblZone < 100)
                                            {
                                                if (fPixelIsTooRed(r, g, b) == true)
                                                {
                                                    // Greys the pixel with luminance weights 0.3, 0.59
                                                    // and 0.11, at full alpha. For example, (200, 40,
                                                    // 30) gives 60 + 23.6 + 3.3 = 86.9, which truncates
                                                    // to 86.
                                                    int dblR = (int)(pixelColor.R * (0.3) + pixelColor.G * (0.59) + pixelColor.B * (0.11));
                                                    RedEyes.SetPixel(x, y, System.Drawing.Color.FromArgb(dblR, dblR, dblR));

                                                }
                                            }
                                        }
                                    }
                                }

                                // This is the same scan for a drag up and to the right, with y
                                // running from Uppnt.Y down to Downpnt.Y.
                                if (Uppnt.X > Downpnt.X && Uppnt.Y < Downpnt.Y)
                                {
                                    lngWidth = Uppnt.X - Downpnt.X;
                                    lngHeight = Downpnt.Y - Uppnt.Y;
                                    for (x = Downpnt.X; x <= Uppnt.X; x++)
                                    {
                                        for (y = Uppnt.Y; y <= Downpnt.Y; y++)
                                        {
                                            dblZone = fGetZone(x, y, lngWidth, lngHeight, (Uppnt.X + Downpnt.X) / 2, (Uppnt.Y + Downpnt.Y) / 2);
                                            System.Drawing.Color pixelColor = RedEyes.GetPixel(x, y);
                                            r = pixelColor.R; g = pixelColor.G; b = pixelColor.B;
                                            if (dblZone < 100)
                                            {
                                                if (fPixelIsTooRed(r, g, b) == true)
                                                {
                                                    int dblR = (int)(pixelColor.R * (0.3) + pixelColor.G * (0.59) + pixelColor.B * (0.11));
                                                    RedEyes.SetPixel(x, y, System.Drawing.Color.FromArgb(dblR, dblR, dblR));

                                                }

                                            }
                                        }
                                    }
                                }

                                if (Uppnt.X < Downpnt.X && Uppnt.Y > Downpnt.Y)
                                {
                                    lngWidth = Downpnt.X - Uppnt.X;
                                    lngHeight = Uppnt.Y - Downpnt.Y;
                                    for (x = Uppnt.X; x <= Downpnt.X; x++)
                                    {
                                        for (y = Downpnt.Y; y <= Uppnt.Y; y++)
                                        {
                                            dblZone = fGetZone(x, y, lngWidth, lngHeight, (Uppnt.X + Downpnt.X) / 2, (Uppnt.Y + Downpnt.Y) / 2);
                                            System.Drawing.Color pixelColor = RedEyes.GetPixel(x, y);
                                            r = pixelColor.R; g = pixelColor.G; b = pixelColor.B;
                                            if (dblZone < 100)
                                            {
                                                if (fPixelIsTooRed(r, g, b) == true)
                                                {

                                                    int dblR = (int)(pixelColor.R * (0.3) + pixelColor.G * (0.59) + pixelColor.B * (0.11));
                                                    RedEyes.SetPixel(x, y, System.Drawing.Color.FromArgb(dblR, dblR, dblR));

                                                }
                                            }
                                        }
                                    }
                                }

                                if (Uppnt.X < Downpnt.X && Uppnt.Y < Downpnt.Y)
                                {
                                    lngWidth = Downpnt.X - Uppnt.X;
                                    lngHeight = Downpnt.Y - Uppnt.Y;
                                    for (x = Uppnt.X; x <= Downpnt.X; x++)
                                    {
                                        for (y = Uppnt.Y; y <= Downpnt.Y; y++)
                                        {
                                            dblZone = fGetZone(x, y, lngWidth, lngHeight, (Uppnt.X + Downpnt.X) / 2, (Uppnt.Y + Downpnt.Y) / 2);
                                            System.Drawing.Color pixelColor = RedEyes.GetPixel(x, y);
                                            r = pixelColor.R; g = pixelColor.G; b = pixelColor.B;
                                            if (dblZone < 100)
                                            {
                                                if (fPixelIsTooRed(r, g, b) == true)
                                                {
                                                    int dblR = (int)(pixelColor.R * (0.3) + pixelColor.G * (0.59) + pixelColor.B * (0.11));
                                                    RedEyes.SetPixel(x, y, System.Drawing.Color.FromArgb(dblR, dblR, dblR));
                                                }

                                            }


                                        }
                                    }
                                }

                                
                                srcBitmap = RedEyes;
                                // The preview receives the full corrected bitmap itself, not a
                                // thumbnail.
                                previewPicture1.Picture = srcBitmap;
                                
                                InvalidateBitmap();
                                this.History_BackSystem(Res_manager.GetString("redeye", Res_Lang));
                            }

                            
                            pntON = new System.Drawing.Point(pnt.X, pnt.Y);
                        }
                        // The whole red-eye block shares one catch, so an exception such as
                        // GetPixel outside the bitmap silently leaves srcBitmap unchanged.
                        historyIndex = 0;
                        undoToolStripMenuItem.Enabled = true;

                        printToolStripMenuItem2.Enabled = true;
                        historyListBox1.SelectedIndex = 0;

                        changeAlert = true;
                    }
                    catch
                    {
                    }
                }
                // Red-eye mode lasts for one drag only. toolBarButton8 is unselected and move is
                // set back so the next drag pans.
                move = true;
                bHaveMouse = false;
                toolBarButton8.selected = false;
                toolBarButton8.Invalidate();
                redeyes = false;
                pictureBox3.Cursor = System.Windows.Forms.Cursors.Default;

                InvalidateBitmap();


            }



        }
        private void pictureBox3_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // P is the anchor for panning and CP its extra offset. Both are reset on every press,
            // whatever the mode.
            P.X = e.X;
            P.Y = e.Y;
            CP.X = 0;
            CP.Y = 0;

            CS.X = e.X;
            CS.Y = e.Y;
            DownPress = true;
            if (redeyes == true)
            {
                move = false;
                bHaveMouse = true;
                this.ptOriginal.X = e.X;
                this.ptOriginal.Y = e.Y;
             
                // Like the mouse-move branch, these ifs pull the band's start onto Brec's border.
                // Later matches override earlier ones, so a press beyond a corner ends on that
                // corner.
                if (e.X < Brec.X)
                {
                    this.ptOriginal = new System.Drawing.Point((int)Brec.X, (e.Y));

                }
                if (e.Y < Brec.Y)
                {
                    this.ptOriginal = new System.Drawing.Point((e.X), (int)Brec.Y);
                }
                if (e.X > Brec.Right)
                {
                    this.ptOriginal = new System.Drawing.Point((int)Brec.Right, (e.Y));
                }
                if (e.Y > Brec.Bottom)
                {
                    this.ptOriginal = new System.Drawing.Point((e.X), (int)Brec.Bottom);
                }
                if (e.X > Brec.X && e.Y < Brec.Y)
                {
                    this.ptOriginal = new System.Drawing.Point((e.X), (int)Brec.Y);
                }
                if (e.X < Brec.X && e.Y > Brec.Y)
                {
                    this.ptOriginal = new System.Drawing.Point((int)Brec.X, (e.Y));
                }
                if (e.X > Brec.Right && e.Y < Brec.Bottom)
                {
                    this.ptOriginal = new System.Drawing.Point((int)Brec.Right, (e.Y));
                }
                if (e.X < Brec.X && e.Y < Brec.Bottom)
                {
                    this.ptOriginal = new System.Drawing.Point((int)Brec.X, (e.Y));
                }
                if (e.X < Brec.X && e.Y > Brec.Bottom)
                {
                    this.ptOriginal = new System.Drawing.Point((int)Brec.X, (int)Brec.Bottom);
                }
                if (e.X < Brec.X && e.Y < Brec.Y)
                {
                    this.ptOriginal = new System.Drawing.Point((int)Brec.X, (int)Brec.Y);
                }
                if (e.X > Brec.Right && e.Y < Brec.Y)
                {
                    this.ptOriginal = new System.Drawing.Point((int)Brec.Right, (int)Brec.Y);
                }
                if (e.X > Brec.Right && e.Y > Brec.Bottom)
                {
                    this.ptOriginal = new System.Drawing.Point((int)Brec.Right, (int)Brec.Bottom);
                }


                // -1 marks that no move has happened yet. Mouse move and mouse up both test for
                // it.
                ptLast.X = -1;
                ptLast.Y = -1;
                if (move != true)
                {

                    // This is the first corner of the red-eye box, taken from pnt, the bitmap
                    // pixel last stored while the cursor moved.
                    Downpnt = new System.Drawing.Point(pnt.X, pnt.Y);
                }

            }
            else
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    // A right click outside red-eye mode opens the context menu at the cursor. It
                    // also still arms panning through DownPress.
                    this.contextMenuStrip1.Show(pictureBox3, e.X, e.Y);
                }
            }

            if (cropRect)
            {
                // A crop press turns off panning. It picks the handle under the cursor and records
                // whether the press landed inside the box, for mouse move to use.
                mIsClick = true;
                move = false;
                nodeSelected = PosSizableRect.None;
                nodeSelected = GetNodeSelectable(e.Location);
                if (rect.Contains(new System.Drawing.Point(e.X, e.Y)))
                {
                    mMove = true;
                }
                oldX = e.X; //e表示控件的属性
                oldY = e.Y;
            }
        }


       // 中心点是图片的1/2  PictureBox的鼠标点击位置是中心   PictureBox对应的原图坐标为x0,y0
       //和大小为lngwidth，lngheight  
       // 调用举例 原图坐标(100,120)：fGetZone(100-x0,120-y0，lngwidth,lngheight,0,0)
        public double fGetZone(double x, double y, long lngwidth, long lngheight, double xc, double yc)
        {

            double a, b1;
            // a is computed with integer division before being stored as a double. A width of 41
            // gives 20, and a width of 1 gives 0, which makes every zone infinite or NaN, so no
            // pixel qualifies.
            a = lngwidth / 2;//数学中的a
            double lngpow;

            lngpow = (x - xc) * (x - xc) + (y - yc) * (y - yc);

            b1 = System.Math.Sqrt(System.Math.Abs(lngpow));


            // The result is the distance to (xc, yc) as a percentage of a, and it is also stored
            // in fGet. With a = 20, a point 10 pixels away gives 50, and one 20 pixels away gives
            // exactly 100, which the caller's < 100 test excludes.
            fGet = (b1 / (a)) * 100;
            return fGet;
        }

        //判断是否是红色像素
        public bool fPixelIsTooRed(byte r, byte g, byte b)
        {
            // Red must beat both green and blue by more than 10. The sums are computed as int, so
            // they cannot wrap at 255. For example, (120, 110, 50) fails, because 120 is not
            // greater than 120.
            if (r > (b + 10) && r > (g + 10))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private void Square()
        {
            {
                long lngDecrement;
                // Trims the longer side of the Downpnt–Uppnt box down to the shorter one, taking
                // half of the difference from each end. A 30x20 box has a difference of 10, so
                // each X end moves in by 5. An odd difference of 11 moves each end by 5, which
                // leaves one extra pixel.
                if ((Uppnt.X - Downpnt.X) > (Uppnt.Y - Downpnt.Y))
                {
                    lngDecrement = (Uppnt.X - Downpnt.X) - (Uppnt.Y - Downpnt.Y);
                    Uppnt.X = Uppnt.X - Convert.ToInt32(lngDecrement / 2);
                    Downpnt.X = Downpnt.X + Convert.ToInt32(lngDecrement / 2);
                }
                else
                {
                    lngDecrement = (Uppnt.Y - Downpnt.Y) - (Uppnt.X - Downpnt.X);
                    Uppnt.Y = Uppnt.Y - Convert.ToInt32(lngDecrement / 2);
                    Downpnt.Y = Downpnt.Y + Convert.ToInt32(lngDecrement / 2);
                }

                // draw1 makes the next paint draw the rubber band.
                draw1 = true;
            }
        }





        public void DrawPic(float ZoomX, float ZoomY)
        {
            // Works out which part of srcBitmap is shown (Mrec) and where it is drawn (Brec), one
            // axis at a time. When the zoomed bitmap is smaller than the control, the whole bitmap
            // is centred. Otherwise the control is filled and Mrec is as wide as the control width
            // divided by the zoom. Mrec is then kept inside the bitmap and the preview control is
            // told what is shown.
            if (srcBitmap != null)
            {
                Xout = false;
                Yout = false;
                try
                {

                    if (pictureBox3.ClientRectangle.Width > this.srcBitmap.Width * Zfactor)
                    {
                        Mrec.X = 0;
                        Mrec.Width = srcBitmap.Width;
                        // Centring example: a control 800 wide showing a 300-pixel bitmap at zoom
                        // 2 gives Brec 600 wide at X = 100.
                        Brec.X = ((pictureBox3.ClientRectangle.Width) - this.srcBitmap.Width * Zfactor) / 2;
                        Brec.Width = this.srcBitmap.Width * Zfactor;


                    }
                    else
                    {
                        // Shifts the view by the fraction ZoomX / width of the lost visible width,
                        // so the bitmap point under the cursor stays put. With width 1000,
                        // oldZfactor 1, Zfactor 1.2 and ZoomX 500, the loss is 1000 - 833.3 =
                        // 166.7 and Mrec.X grows by about 83.3, since 83.3 + 500 / 1.2 = 500. The
                        // 0.001 keeps the divisor from being 0 when the width is 0.
                        Mrec.X = Convert.ToSingle(Mrec.X + ((pictureBox3.ClientRectangle.Width / oldZfactor) - (pictureBox3.ClientRectangle.Width / Zfactor)) / ((pictureBox3.ClientRectangle.Width + 0.001f) / ZoomX));

                        Mrec.Width = pictureBox3.ClientRectangle.Width / Zfactor;

                        Brec.X = 0;
                        Brec.Width = pictureBox3.ClientRectangle.Width;

                    }

                    if (pictureBox3.ClientRectangle.Height > this.srcBitmap.Height * Zfactor)
                    {
                        Mrec.Y = 0;
                        Mrec.Height = srcBitmap.Height;
                        Brec.Y = ((pictureBox3.ClientRectangle.Height) - this.srcBitmap.Height * Zfactor) / 2;
                        Brec.Height = this.srcBitmap.Height * Zfactor;

                    }
                    else
                    {
                        Mrec.Y = Convert.ToSingle(Mrec.Y + ((pictureBox3.ClientRectangle.Height / oldZfactor) - (pictureBox3.ClientRectangle.Height / Zfactor)) / ((pictureBox3.ClientRectangle.Height + 0.001f) / ZoomY));


                        Mrec.Height = pictureBox3.ClientRectangle.Height / Zfactor;

                        Brec.Y = 0;
                        Brec.Height = pictureBox3.ClientRectangle.Height;

                    }
                    // Once DrawPic has run, later calls see no zoom change and add no shift.
                    oldZfactor = Zfactor;
                    // Pushes Mrec back inside the bitmap. Xout and Yout record that this happened,
                    // for the pan logic in mouse move.
                    if (Mrec.Right > srcBitmap.Width)
                    {
                        Xout = true;
                        Mrec.X = srcBitmap.Width - Mrec.Width;
                    }
                    if (Mrec.X < 0)
                    {
                        Xout = true;
                        Mrec.X = 0;
                    }
                    if (Mrec.Bottom > srcBitmap.Height)
                    {
                        Yout = true;
                        Mrec.Y = srcBitmap.Height - Mrec.Height;
                    }
                    if (Mrec.Y < 0)
                    {
                        Yout = true;
                        Mrec.Y = 0;
                    }

                    try
                    {
                        previewPicture1.OnPictureBoxPainted(Mrec, srcBitmap);
                    }
                    catch
                    {
                    }

                }
                catch
                {
                }
            }
        }





    }
}

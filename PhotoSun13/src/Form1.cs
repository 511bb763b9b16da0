/*
 * Main image-viewing window. The constructor builds the designer controls, paints them in one of
 * two colour schemes from the stored preferences, and shows or hides the menu, toolbar, preview,
 * history and thumbnail panels to match the saved settings. A ThumbnailController reports each
 * image through OnAdd; m_Controller_OnAdd passes the path to AddImage, which moves to the UI
 * thread when needed and adds a PictureThumb to the thumbnail strip. A left click on a thumb frees
 * the previous bitmaps and loads the picked file. It then reloads the image from the history
 * snapshot folder under the Templates special folder and fills the preview, name, size, date and
 * metadata displays. srcBitmap, fli and history_Count are the state that opening an image and the
 * history snapshot path share.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Resources;
using System.Globalization;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Security;
using System.Drawing.Design;
using System.Media;
using WMPLib;
using Microsoft.WindowsAPICodePack.Shell.PropertySystem;
using Microsoft.WindowsAPICodePack.Shell;
using Microsoft.Win32;
using PhotoSun_13.Forms;
using PhotoSun_13.Properties;


namespace PhotoSun_13
{
    /// <summary>
    /// メインフォーム
    /// </summary>
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Win32 call that sets a process's minimum and maximum working-set size; passing -1 for
        /// both asks Windows to trim the process's working set.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern bool SetProcessWorkingSetSize(System.IntPtr proc, int min, int max); //ガベージコレクション アンマネージリソース

        public float Zfactor = 1F;　//過去
        private float MinZ = 0.05F;
        private float MaxZ = 20F;
        private float oldZfactor = 1F;
        private bool Xout = false;
        private bool Yout = false;
        /// <summary>
        /// Set true in the constructor right after the zoom limits and move/pzoom flags are
        /// configured.
        /// </summary>
        private bool HPanelLoadComplate = false;
        private bool DownPress = false;
        public bool move = true;

        /// <summary>
        /// Reset to false in the constructor; clicking a thumbnail also calls ChangeAlert(false).
        /// </summary>
        public bool changeAlert = false;

        /// <summary>
        /// Starts at 0, the first thumb, which m_Controller_OnAdd also marks active after each
        /// addition.
        /// </summary>
        public int activeThumbIndex = 0;
        //過去
        public Bitmap srcBitmap;
        /// <summary>
        /// RedEyes, srcBitmap_Adjust and btm_Back are each disposed, when non-null, every time
        /// another thumbnail is opened, so no other object should keep using them after a switch.
        /// </summary>
        public Bitmap RedEyes;
        public Bitmap srcBitmap_Adjust;
        private Point ptOriginal = new Point();
        private Point ptLast = new Point();
        public Point P;
        public PointF CP;
        public PointF CS;
        public RectangleF Mrec;
        public RectangleF Brec;
        public bool pzoom = false;
        public float Zfac = 1F;

        public List<string> srt_List = new List<string>();  //Directory list

        /// <summary>
        /// Thumbnail producer; its OnAdd event feeds AddImage one file path at a time, and OnEnd is
        /// handled by m_Controller_OnEnd.
        /// </summary>
        private ThumbnailController m_Controller;
        /// <summary>
        /// Multicast delegate: every AddImage call subscribes the new thumb's ImageSizeComp and
        /// then invokes the whole delegate, so with n thumbs already loaded, adding one more runs
        /// n+1 size handlers against flowLayoutPanelMain and panel3.
        /// </summary>
        public ThumbSizeComb OnImageComb;

        // holds a reference to the active PictureThumb
        private PictureThumb m_ActiveImageViewer;

        /// <summary>
        /// Separate Preferences instance, read here only for Language; every other setting the
        /// constructor uses comes from Preferences.Default.
        /// </summary>
        Preferences pref;
        // holds a reference to loaded resource manager
        private CultureInfo Res_Lang;
        /// <summary>
        /// Paired with Res_Lang to look up localized text, such as the "openimage" history entry
        /// text.
        /// </summary>
        private ResourceManager Res_manager;

        private bool updating = false;

        #region NodeData

        private bool update; //進捗状況の更新

        /// <summary>
        /// Bound to AddImage in the constructor so that AddImage can re-invoke itself on the UI
        /// thread through Invoke.
        /// </summary>
        Form1.DelegateAddImage m_AddImageDelegate; //委任関係

        /// <summary>
        /// Most recently created thumb; AddImage overwrites it on each call.
        /// </summary>
        PictureThumb imageViewer;           //進捗状況

        private bool draw1;                     //処理中

        private bool bHaveMouse = false;        //マウスイベント

        private Point ptCurrent;                //マウスイベント

        #endregion

        //画像のサイズ
        private long lngWidth;
        private long lngHeight;
        #region NodeData

        private bool mIsClick;
        private bool mMove;
        private int sizeNodeRect = 10;
        private PosSizableRect nodeSelected = PosSizableRect.None;

        #endregion

        public int historyIndex = 0;
        Point pnt = new Point();
        Point Downpnt = new Point();
        Point Uppnt = new Point();
        double fGet;
        DirectoryInfo dri;
        bool openFolder;
        FolderBrowserDialog fld;

        /// <summary>
        /// File info of the image opened from a thumb; its Extension picks the snapshot file name
        /// in the history folder and decides whether buttonum1 is enabled.
        /// </summary>
        public FileInfo fli;

        OpenFileDialog opn;

        Form_Adjust frm_A;
        Form_Effect frm_E;
        Form_Print frm_P;
        Form_Resize rsz;
        bool text_changed = false;//Viewerとかで使っているアドレス
        /// <summary>
        /// history_Count - 1 is the number used as the file name of the snapshot that opening an
        /// image reloads, e.g. 0.png when history_Count is 1 and the source is a .png.
        /// </summary>
        public int history_Count;
        public Rectangle rect;
        private int oldX;
        private int oldY;

        public bool cropRect;
        bool selectList;

        bool history;
        Rectangle rc, rc1;

        ImageCodecInfo imageEncoder;

        SaveFileDialog sfd;
        Bitmap btm, btm_Back;

        #region MetaData
        string fileSizeText;
        Form_MetaData frm_Met;

        string latitudeRef, longitudeRef, GPS_VersionID, satellites, altitude, differential, latitude,
           lat, lat1, lat2, lat3, longitude, lon, lon1, lon2, lon3, gpsPosition;
        Form_GPSInfo gps_F;
        private IShellProperty prop;
        string rating, dateTaken, author, tags, title, comment, cameraManu, cameraMod, subject, lensManu, lensModel, flashManu, flashModel, cameraSerial, copyright;
        #endregion


        /// <summary>
        /// Cleared, together with the selected state of toolBarButton8, whenever another thumbnail
        /// is opened.
        /// </summary>
        bool redeyes;

        Form_Mail frm_Mail;

        Form_FaceBookLogin frmFL;
        private const string AppId = "YOUR_FACEBOOK_APP_ID";
        private const string ExtendedPermissions = "publish_stream,user_photos,user_about_me,user_birthday,user_hometown,user_location,publish_actions,offline_access,user_events";

        Form_SlideSel frm_Slide;

        public FileInfo fliW;

        //wallpaper
        private const int SPI_SETDESKWALLPAPER = 20;
        /// <summary>
        /// Flags for SystemParametersInfo: 0x01 writes the change to the user profile and 0x02
        /// broadcasts the setting change to other top-level windows.
        /// </summary>
        private const int SPIF_UPDATEINIFILE = 0x01;
        private const int SPIF_SENDWININICHANGE = 0x02;
        /// <summary>
        /// Win32 call used with SPI_SETDESKWALLPAPER, where lpvParam carries the path of the
        /// wallpaper image.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int SystemParametersInfo(int uAction, int uParam, string lpvParam, int fuWinIni);
        DialogResult dlg;

        bool cancel = false;  //Viewerが前に開かれていても更新できるように！！
        Forms.Form_AddText frm_Text;

        bool straighten = false;

        Bitmap img;
        Rectangle recS;

        bool width_is_longer;

        int side_long, side_short;
        double Sin_a, Cos_a, x, wr, hr, Cos_2a;

        RectangleF MrecCopy, BrecCopy;

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        public Panel panel_Crop;
        private Panel panel4;
        public Label label3;
        public Label label2;
        public Label label1;
        public Label label4;
        public Label label5;
        public Label label6;
        public PictureBox pictureBox4;
        public ToolBarButton toolBarButton5;
        public ToolBarButton toolBarButton6;
        private PictureBox pictureBox8;
        private Panel panel6;
        private Label label7;
        public HistoryListBox historyListBox1;
        public PreviewPicture previewPicture1;
        public ThumbnailFlowLayoutPanel flowLayoutPanelMain;


        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem openDirectoryToolStripMenuItem1;
        private ToolStripMenuItem openImageToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripMenuItem saveToolStripMenuItem1;
        private ToolStripMenuItem saveAsToolStripMenuItem1;
        private ToolStripSeparator toolStripMenuItem6;
        private ToolStripMenuItem printToolStripMenuItem1;
        private ToolStripMenuItem printerToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem7;

        private ToolStripMenuItem wallPaperToolStripMenuItem;
        private ToolStripMenuItem tiledToolStripMenuItem;
        private ToolStripMenuItem centeredToolStripMenuItem;
        private ToolStripMenuItem stretchedToolStripMenuItem1;
        private ToolStripSeparator toolStripMenuItem8;

        private ToolStripMenuItem sendToolStripMenuItem;
        public ToolStripMenuItem undoToolStripMenuItem;
        private ToolStripMenuItem windowToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem emailToolStripMenuItem;
        private ToolStripMenuItem faceBookToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem redoToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem rotateToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem1;
        private ToolStripMenuItem flipToolStripMenuItem;
        private ToolStripMenuItem flipHorizontalToolStripMenuItem;
        private ToolStripMenuItem flipVerticalToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem resizeToolStripMenuItem;
        private ToolStripMenuItem cropToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem redEyesToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem9;
        private ToolStripMenuItem adjustToolStripMenuItem;
        private ToolStripMenuItem effectToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem11;
        private ToolStripMenuItem preferencesToolStripMenuItem;
        private ToolStripMenuItem photoSun2010HelpToolStripMenuItem;
        private ToolStripMenuItem aboutPhotoSun2010ToolStripMenuItem;
        private ToolStripMenuItem panelToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem13;
        private ToolStripMenuItem screenModeToolStripMenuItem;
        private ToolStripMenuItem normalToolStripMenuItem;
        private ToolStripMenuItem fullScreenWithMenubarToolStripMenuItem;
        private ToolStripMenuItem fullScreenToolStripMenuItem;
        public ToolStripMenuItem showMenuToolStripMenuItem;
        public ToolStripMenuItem previewPanelToolStripMenuItem;
        public ToolStripMenuItem imageFilePanelToolStripMenuItem;
        public ToolStripMenuItem historyPanelToolStripMenuItem;
        public ToolStripMenuItem showToolbarToolStripMenuItem;
        public Panel panel1;
        public Panel panel2;
        public Panel panel3;
        public Panel panel5;
        public MenuStrip menuStrip1;
        public Panel panel8;
        public Panel panel7;
        private Panel panel9;
        private Panel panel10;
        private Panel panel11;
        private Label label8;
        private Label label13;
        private PictureBox pictureBox7;
        private Label label12;
        private Label label11;
        private Label label10;
        private Label label9;
        private Label label19;
        private Label label18;
        private Label label17;
        private PictureBox pictureBox6;
        private Label label16;
        private Label label15;
        private Label label14;
        private Label label23;
        private Label label22;
        private PictureBox pictureBox5;
        private Label label21;
        private Label label20;
        private Label label24;

        private ToolTip toolTip1;
        private ToolTip toolTip2;
        private ToolTip toolTip3;
        private ToolTip toolTip4;
        private ToolTip toolTip5;
        private ToolTip toolTip6;
        private ToolTip toolTip7;
        private ToolTip toolTip8;
        private ToolTip toolTip9;
        private ToolTip toolTip10;
        private ToolTip toolTip11;
        private ToolTip toolTip12;
        private ToolTip toolTip13;
        private ToolTip toolTip14;
        public ToolBarButton toolBarButton10;
        public ToolBarButton toolBarButton4;
        public ToolBarButton toolBarButton3;
        public ToolBarButton toolBarButton2;
        public ToolBarButton toolBarButton1;
        public ToolBarButton toolBarButton7;
        public ToolBarButton toolBarButton8;
        public ToolBarButton toolBarButton14;
        public ToolBarButton toolBarButton9;
        public ToolBarButton toolBarButton12;
        public ToolBarButton toolBarButton13;
        public ToolBarButton toolBarButton16;
        public ToolBarButton toolBarButton11;
        public ToolBarButton toolBarButton15;
        private Buttonum buttonum1;
        private Panel panel12;
        private ImageList imageList1;
        public PictureBox pictureBox3;
        private Buttonum buttonum3;
        private Buttonum buttonum2;
        private PictureBox pictureBox9;
        private PictureBox pictureBox10;
        private ToolStripSeparator toolStripMenuItem20;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem donatePleaseToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem10;
        private ToolStripMenuItem checkUpdateToolStripMenuItem;
        private Label label26;
        private PictureBox pictureBox11;
        private Label label25;
        private ToolTip toolTip15;
        private Label label27;
        private ToolTip toolTip16;
        private Panel panel13;
        private Label label29;
        private TrackBarS trackBarS1;
        private Label label28;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem zoomToolStripMenuItem;
        private ToolStripMenuItem zoomToolStripMenuItem2;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem actualPixelsToolStripMenuItem;
        private ToolStripMenuItem fitOnScreenToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem printToolStripMenuItem2;
        private ToolStripSeparator toolStripMenuItem19;
        private ToolStripMenuItem saveAsToolStripMenuItem2;
        private ToolStripSeparator toolStripMenuItem15;
        private ToolStripMenuItem rotateToolStripMenuItem1;
        private ToolStripSeparator toolStripMenuItem17;
        private ToolStripMenuItem flipToolStripMenuItem1;
        private ToolStripMenuItem flipHorizontalToolStripMenuItem1;
        private ToolStripMenuItem flipVerticalToolStripMenuItem1;
        private ToolStripSeparator toolStripMenuItem16;
        private ToolStripMenuItem wallpaperToolStripMenuItem1;
        private ToolStripMenuItem tiledToolStripMenuItem1;
        private ToolStripMenuItem centeredToolStripMenuItem1;
        private ToolStripMenuItem stretchedToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem18;
        private ToolStripMenuItem preferencesPhotoSun2010ToolStripMenuItem1;

        #endregion

        #region Form1

        /// <summary>
        /// Builds the window, applies the colour scheme, wires pictureBox3's mouse, paint, resize
        /// and wheel handlers and the preview's scroll event, creates the thumbnail controller, and
        /// then applies the saved panel visibility.
        /// </summary>
        public Form1()
        {
            pref = new Preferences();

            // Must run before any control property below is touched, because it creates every
            // designer control referenced in the rest of the constructor.
            InitializeComponent();

            // Both branches set the same panels, boxes and toolbar buttons, so a control added to
            // one branch needs a matching line in the other; only label1-3 and the toolbar buttons
            // get a text colour.
            if (Preferences.Default.material) //マテリアルデザイン
            {
                panel1.BackColor = Color.FromArgb(48, 63, 159);
                panel2.BackColor = Color.FromArgb(63, 81, 181);
                BackColor = Color.FromArgb(48, 63, 159);
                flowLayoutPanelMain.BackColor = Color.FromArgb(76, 175, 80);
                pictureBox3.BackColor = Color.FromArgb(250, 250, 250);
                previewPicture1.BackColor = Color.FromArgb(63, 81, 181);
                pictureBox4.BackColor = Color.FromArgb(48, 63, 159);
                historyListBox1.BackColor = Color.FromArgb(63, 81, 181);
                panel_Crop.BackColor = Color.FromArgb(48, 63, 159);

                label1.ForeColor = Color.White;
                label2.ForeColor = Color.White;
                label3.ForeColor = Color.White;
                toolBarButton1.ForeColor = Color.White;
                toolBarButton2.ForeColor = Color.White;
                toolBarButton3.ForeColor = Color.White;
                toolBarButton4.ForeColor = Color.White;
                toolBarButton5.ForeColor = Color.White;
                toolBarButton10.ForeColor = Color.White;
                toolBarButton9.ForeColor = Color.White;
                toolBarButton14.ForeColor = Color.White;
                toolBarButton8.ForeColor = Color.White;
                toolBarButton7.ForeColor = Color.White;
                toolBarButton11.ForeColor = Color.White;
                toolBarButton15.ForeColor = Color.White;
                toolBarButton16.ForeColor = Color.White;
                toolBarButton13.ForeColor = Color.White;
                toolBarButton12.ForeColor = Color.White;
                toolBarButton6.ForeColor = Color.White;
            }
            else
            {
                panel1.BackColor = Color.FromArgb(128, 128, 128);
                panel2.BackColor = Color.Silver;
                BackColor = Color.Gray;
                flowLayoutPanelMain.BackColor = Color.Gray;
                pictureBox3.BackColor = Color.FromArgb(54, 54, 54);
                previewPicture1.BackColor = Color.Gray;
                pictureBox4.BackColor = Color.Gray;
                historyListBox1.BackColor = Color.Gray;
                panel_Crop.BackColor = Color.Gray;

                label1.ForeColor = Color.Black;
                label2.ForeColor = Color.Black;
                label3.ForeColor = Color.Black;
                toolBarButton1.ForeColor = Color.Black;
                toolBarButton2.ForeColor = Color.Black;
                toolBarButton3.ForeColor = Color.Black;
                toolBarButton4.ForeColor = Color.Black;
                toolBarButton5.ForeColor = Color.Black;
                toolBarButton10.ForeColor = Color.Black;
                toolBarButton9.ForeColor = Color.Black;
                toolBarButton14.ForeColor = Color.Black;
                toolBarButton8.ForeColor = Color.Black;
                toolBarButton7.ForeColor = Color.Black;
                toolBarButton11.ForeColor = Color.Black;
                toolBarButton15.ForeColor = Color.Black;
                toolBarButton16.ForeColor = Color.Black;
                toolBarButton13.ForeColor = Color.Black;
                toolBarButton12.ForeColor = Color.Black;
                toolBarButton6.ForeColor = Color.Black;
            }

            // With an empty Language setting, the language chooser runs modally here, before the
            // file dialogs and event handlers below are created.
            if (pref.Language == "")
            {
                PhotoSun_13.Forms.Form_SelLan sel = new PhotoSun_13.Forms.Form_SelLan();
                sel.ShowDialog();
            }

            this.pictureBox3.AllowDrop = true; //ドラッグアンドドロップを可能に
            changeAlert = false;
            fld = new FolderBrowserDialog();
            opn = new OpenFileDialog();
            sfd = new SaveFileDialog();

            // Global setting: it applies to every ToolStrip in the process that uses the manager
            // render mode, not only this form's menus.
            ToolStripManager.Renderer = new Office2007Renderer();//メニュールック,
            // These set the zoom limits MinZ and MaxZ (declared 0.05 to 20) to 0.01 to 40.
            MinZoom = Convert.ToSingle(0.01);
            MaxZoom = 40F;
            move = true;
            pzoom = true;

            HPanelLoadComplate = true;

            // pictureBox3 is the main canvas; these handlers cover press, drag, release, resize,
            // paint and wheel on it.
            pictureBox3.MouseDown += new MouseEventHandler(pictureBox3_MouseDown);
            pictureBox3.MouseUp += new MouseEventHandler(pictureBox3_MouseUp);
            pictureBox3.MouseMove += new MouseEventHandler(pictureBox3_MouseMove);

            pictureBox3.Resize += new EventHandler(pictureBox3_Resize);
            pictureBox3.Paint += new PaintEventHandler(pictureBox3_Paint);
            pictureBox3.MouseWheel += new MouseEventHandler(pictureBox3_MouseWheel);

            SetMouseMove += new SetMouseMoveDelegate(Form1_SetMouseMove);
            // Scrolling in the preview control is reported back to this form through
            // OnScrollPictureEvent.
            previewPicture1.ScrollPictureEvent += new PreviewPicture.ScrollPictureEventHandler(OnScrollPictureEvent);

            trackBarS1.ThumbSize = 16;

            // create a thumbnail controller and add events

            m_Controller = new ThumbnailController();

            // Created before the controller events are hooked, so a cross-thread OnAdd can already
            // marshal through it.
            m_AddImageDelegate = new Form1.DelegateAddImage(this.AddImage);
            m_Controller.OnAdd += new ThumbnailControllerEventHandler(this.m_Controller_OnAdd);
            m_Controller.OnEnd += new ThumbnailControllerEventHandler(this.m_Controller_OnEnd);


            //画面のメニュー等の表示・非表示（常）
            if (Preferences.Default.ShowMenu == true)
            {
                // The menu is hidden by collapsing panel1 to height 0 as well as hiding
                // menuStrip1; 24 is the shown height.
                panel1.Size = new System.Drawing.Size(panel1.Size.Width, 24);
                menuStrip1.Visible = true;
                showMenuToolStripMenuItem.Checked = true;
            }
            else
            {
                panel1.Size = new System.Drawing.Size(panel1.Size.Width, 0);
                menuStrip1.Visible = false;
                showMenuToolStripMenuItem.Checked = false;
            }

            if (Preferences.Default.ShowToolbar == true)
            {
                panel2.Visible = true;
                showToolbarToolStripMenuItem.Checked = true;
            }
            else
            {
                panel2.Visible = false;
                showToolbarToolStripMenuItem.Checked = false;
            }

            if (Preferences.Default.PreviewPanel == true)
            {
                panel7.Visible = true;
                previewPanelToolStripMenuItem.Checked = true;
            }
            else
            {
                panel7.Visible = false;
                previewPanelToolStripMenuItem.Checked = false;
            }

            if (Preferences.Default.HistoryPanel == true)
            {
                panel8.Visible = true;
                historyPanelToolStripMenuItem.Checked = true;
            }
            else
            {
                panel8.Visible = false;
                historyPanelToolStripMenuItem.Checked = false;
            }

            //右パネルの表示・非表示
            if (Preferences.Default.HistoryPanel == false && Preferences.Default.PreviewPanel == false)
            {
                // panel5 is visible exactly when at least one of the history and preview panels is
                // enabled.
                panel5.Visible = false;
            }
            else if (Preferences.Default.HistoryPanel == true || Preferences.Default.PreviewPanel == true)
            {
                panel5.Visible = true;
            }

            if (Preferences.Default.ImageFilePanel == true)
            {
                // The thumbnail strip is shown at height 109 or collapsed to 0; only its height
                // and the menu item's check mark change.
                panel3.Size = new System.Drawing.Size(panel3.Size.Width, 109);
                imageFilePanelToolStripMenuItem.Checked = true;
            }
            else
            {
                panel3.Size = new System.Drawing.Size(panel3.Size.Width, 0);
                imageFilePanelToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Adds one thumbnail for imageFilename. When called off the UI thread it re-enters itself
        /// through Invoke, which blocks the caller until the UI thread has added the thumb.
        /// </summary>
        private void AddImage(string imageFilename)
        {
            if (InvokeRequired)
            {
                Invoke(m_AddImageDelegate, new object[] { imageFilename });
            }
            else
            {
                imageViewer = new PictureThumb();

                FileInfo fi = new FileInfo(imageFilename);
                imageViewer.LoadImage(imageFilename);
                flowLayoutPanelMain.PictureThumbs.Add(imageViewer);
                // The new thumb's handler joins OnImageComb and then the whole delegate fires,
                // sizing every thumb added so far to the current panel sizes; the 5th image
                // triggers 5 handler calls.
                this.OnImageComb += new ThumbSizeComb(imageViewer.ImageSizeComp);
                OnImageComb(flowLayoutPanelMain, panel3);
                // Every thumb shares imageViewer_MouseDown, which identifies the clicked thumb
                // through sender.
                imageViewer.MouseDown += new MouseEventHandler(imageViewer_MouseDown);
            }
        }

        /// <summary>
        /// Opens the clicked thumb's image. Only a left click acts, and when cancel is true nothing
        /// past ChangeAlert(false) runs; otherwise tool state is reset, old bitmaps are freed,
        /// history restarts and all file labels are refreshed.
        /// </summary>
        void imageViewer_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (srcBitmap != null)
                {
                    // Cancel_PanelCrop runs only once an image has been loaded, before anything
                    // about the previous image is released.
                    Cancel_PanelCrop();
                }

                ChangeAlert(false);

                if (cancel == false)  //初期値
                {
                    toolBarButton8.selected = false;
                    toolBarButton8.Invalidate();
                    redeyes = false;

                    toolBarButton14.selected = false;
                    toolBarButton14.Invalidate();

                    pictureBox3.Cursor = Cursors.Default;

                    // History starts over for each opened file; the snapshot folder is deleted
                    // further down to match.
                    historyListBox1.Items.Clear();

                    //Imageの開放
                    try
                    {
                        // One try covers every Dispose in order; the first exception, for example
                        // srcBitmap being null before any image was opened, ends the sequence and
                        // is ignored, so the later Dispose calls in the block are skipped.
                        srcBitmap.Dispose();
                        this.previewPicture1.Picture.Dispose();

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

                    // The cast requires sender to be a PictureThumb; AddImage attaches this
                    // handler only to PictureThumbs.
                    m_ActiveImageViewer = (PictureThumb)sender;

                    if (m_ActiveImageViewer != null)
                    {
                        m_ActiveImageViewer.IsActive = false;
                        // Clears IsActive on the thumbs by index; the loop bound is
                        // Controls.Count, so PictureThumbs is read as having at least as many
                        // entries as the panel has controls.
                        for (int i = 0; i < flowLayoutPanelMain.Controls.Count; ++i)
                        {
                            flowLayoutPanelMain.PictureThumbs[i].IsActive = false;
                        }
                    }
                    // After the loop, the clicked thumb is the one this method marks active.
                    m_ActiveImageViewer.IsActive = true;

                    // new Bitmap copies the pixels, so srcBitmap does not share the file-backed
                    // Image returned by FromFile, which is released at once.
                    using (Image picked = Image.FromFile(m_ActiveImageViewer.ImageLocation))
                        srcBitmap = new Bitmap(picked);
                    GCFullCollect();

                    // Deleting the whole PhotoSun 14 folder under the Templates special folder
                    // discards the previous image's snapshots; errors, such as the folder not
                    // existing on the first open, are ignored.
                    try
                    {
                        //履歴用一時フォルダの削除
                        System.IO.Directory.Delete(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Templates) + "\\PhotoSun 14", true);
                    }
                    catch
                    {
                    }

                    fli = new FileInfo(m_ActiveImageViewer.ImageLocation);
                    // Passes the localized "openimage" text as the history entry text for this
                    // open.
                    History_BackSystem(Res_manager.GetString("openimage", Res_Lang)); //ファイルを開くとき

                    Bitmap copied = srcBitmap;
                    // Swaps srcBitmap for the snapshot file that the history step is expected to
                    // have written: the PhotoSun 14 folder plus (history_Count - 1) plus the
                    // source extension, e.g. 0.jpg when history_Count is 1. Image.FromFile keeps
                    // that file open until this bitmap is disposed.
                    srcBitmap = (Bitmap)Image.FromFile(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Templates) + "\\PhotoSun 14\\" + (history_Count - 1) + fli.Extension);
                    // The in-memory copy is released only after the snapshot has replaced it in
                    // srcBitmap.
                    copied.Dispose();
                    // The preview image is scaled from the reloaded bitmap to the preview
                    // control's height.
                    previewPicture1.Picture = Util.CreateThumbnail(srcBitmap, previewPicture1.Height);

                    SelectMode();

                    this.pictureBox3.Invalidate();

                    // activeThumbIndex is the position of the active thumb among the panel's controls, or -1
                    // if it is not found there.
                    activeThumbIndex = flowLayoutPanelMain.Controls.IndexOf(m_ActiveImageViewer);

                    string Ad = fli.Name;
                    // Names longer than 35 characters keep their first and last 16 characters
                    // around "...", 35 in all; a 50-character name shows characters 1-16, then
                    // "...", then characters 35-50.
                    if (Ad.Length > 35)
                    {
                        string a = Ad.Substring(0, 16) + "...";
                        string b = Ad.Substring(Ad.Length - 16, 16);
                        Ad = a + b;
                    }

                    label4.Text = Ad; //ファイル名
                    // The dimensions come from srcBitmap, which now holds the reloaded snapshot
                    // rather than the original file.
                    label5.Text = FileSize(fli) + "  " + srcBitmap.Width + "x" + srcBitmap.Height; //サイズ、大きさ
                    label6.Text = fli.CreationTime.ToShortDateString(); //作成日時


                    InfoMetaData(fli.FullName);    //Exifをそのまま下のフォームに渡すメソッド

                    // The comparison is exact-case: only the listed all-lower or all-upper JPEG
                    // extensions enable buttonum1, and a mixed-case extension such as .Jpg leaves
                    // it disabled.
                    if (fli.Extension == ".JPG" || fli.Extension == ".jpg" || fli.Extension == ".jpeg" || fli.Extension == ".JPEG" || fli.Extension == ".jpe" || fli.Extension == ".JPE" || fli.Extension == ".jfif" || fli.Extension == ".JFIF")
                    {
                        buttonum1.Enabled = true;
                    }
                    else
                    {
                        buttonum1.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Runs for each image the controller reports. DoEvents first processes pending window
        /// messages so the window keeps repainting during a long load; AddImage then adds the
        /// thumb, marshalling to the UI thread if needed.
        /// </summary>
        void m_Controller_OnAdd(object sender, ThumbnailControllerEventArgs e)
        {
            Application.DoEvents();
            AddImage(e.ImageFilename);
            // Marks the first thumb as active again after every addition so the first image loaded
            // stays highlighted; IsActive on the other thumbs is left as it is.
            flowLayoutPanelMain.PictureThumbs[0].IsActive = true;
        }
        #endregion
    }
}

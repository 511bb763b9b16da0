namespace PhotoSun_13
{
    partial class Form_Effect
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Effect));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_Menu_Collage = new Label_Menu();
            this.label_Menu_Frames = new Label_Menu();
            this.label_Menu_Standart = new Label_Menu();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.buttonum_Revert = new Buttonum();
            this.Buttonum_Close = new Buttonum();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel_Standart = new System.Windows.Forms.Panel();
            this.Effect_ReColor = new Button_Effect();
            this.Effect_Matte = new Button_Effect();
            this.Effect_Vignette = new Button_Effect();
            this.Effect_Boost = new Button_Effect();
            this.Effect_Orginal = new Button_Effect();
            this.Effect_Fade = new Button_Effect();
            this.Effect_Antique = new Button_Effect();
            this.Effect_Sepia = new Button_Effect();
            this.Effect_BW = new Button_Effect();
            this.panel_Collage = new System.Windows.Forms.Panel();
            this.Effects_Wedding = new mailpreview();
            this.Effects_Wall = new mailpreview();
            this.Effects_Romantic = new mailpreview();
            this.Effects_Polaroid = new mailpreview();
            this.Effects_Street = new mailpreview();
            this.Effects_Hands = new mailpreview();
            this.Effects_Elephant = new mailpreview();
            this.Effects_DVD = new mailpreview();
            this.Effects_Nature = new mailpreview();
            this.panel_Frames = new System.Windows.Forms.Panel();
            this.Frame_Color = new mailpreview();
            this.Frame_Golden = new mailpreview();
            this.Frame_Old = new mailpreview();
            this.Frame_Silver = new mailpreview();
            this.Frame_Tablet = new mailpreview();
            this.Frame_White = new mailpreview();
            this.Frame_Classic = new mailpreview();
            this.Frame_Inlaid = new mailpreview();
            this.Frame_Wood = new mailpreview();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel_Standart.SuspendLayout();
            this.panel_Collage.SuspendLayout();
            this.panel_Frames.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label_Menu_Collage);
            this.panel1.Controls.Add(this.label_Menu_Frames);
            this.panel1.Controls.Add(this.label_Menu_Standart);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(339, 54);
            this.panel1.TabIndex = 0;
            // 
            // label_Menu_Collage
            // 
            this.label_Menu_Collage.Active = false;
            this.label_Menu_Collage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(0)))), ((int)(((byte)(87)))));
            this.label_Menu_Collage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label_Menu_Collage.ForeColor = System.Drawing.Color.Black;
            this.label_Menu_Collage.Image = ((System.Drawing.Image)(resources.GetObject("label_Menu_Collage.Image")));
            this.label_Menu_Collage.Location = new System.Drawing.Point(227, 2);
            this.label_Menu_Collage.Name = "label_Menu_Collage";
            this.label_Menu_Collage.Size = new System.Drawing.Size(112, 35);
            this.label_Menu_Collage.TabIndex = 59;
            this.label_Menu_Collage.Text = "Collage";
            this.label_Menu_Collage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_Menu_Collage.UseCompatibleTextRendering = true;
            this.label_Menu_Collage.MouseClick += new System.Windows.Forms.MouseEventHandler(this.label_Menu_Collage_MouseClick);
            // 
            // label_Menu_Frames
            // 
            this.label_Menu_Frames.Active = false;
            this.label_Menu_Frames.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(0)))), ((int)(((byte)(87)))));
            this.label_Menu_Frames.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label_Menu_Frames.ForeColor = System.Drawing.Color.Black;
            this.label_Menu_Frames.Image = ((System.Drawing.Image)(resources.GetObject("label_Menu_Frames.Image")));
            this.label_Menu_Frames.Location = new System.Drawing.Point(108, 2);
            this.label_Menu_Frames.Name = "label_Menu_Frames";
            this.label_Menu_Frames.Size = new System.Drawing.Size(121, 35);
            this.label_Menu_Frames.TabIndex = 58;
            this.label_Menu_Frames.Text = "Frames";
            this.label_Menu_Frames.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_Menu_Frames.UseCompatibleTextRendering = true;
            this.label_Menu_Frames.MouseClick += new System.Windows.Forms.MouseEventHandler(this.label_Menu_Frames_MouseClick);
            // 
            // label_Menu_Standart
            // 
            this.label_Menu_Standart.Active = true;
            this.label_Menu_Standart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(17)))), ((int)(((byte)(98)))));
            this.label_Menu_Standart.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label_Menu_Standart.ForeColor = System.Drawing.Color.White;
            this.label_Menu_Standart.Image = ((System.Drawing.Image)(resources.GetObject("label_Menu_Standart.Image")));
            this.label_Menu_Standart.Location = new System.Drawing.Point(0, 2);
            this.label_Menu_Standart.Name = "label_Menu_Standart";
            this.label_Menu_Standart.Size = new System.Drawing.Size(111, 35);
            this.label_Menu_Standart.TabIndex = 57;
            this.label_Menu_Standart.Text = "Standart";
            this.label_Menu_Standart.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_Menu_Standart.UseCompatibleTextRendering = true;
            this.label_Menu_Standart.MouseClick += new System.Windows.Forms.MouseEventHandler(this.label_Menu_Standart_MouseClick);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(0, 43);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(339, 11);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 56;
            this.pictureBox2.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.buttonum_Revert);
            this.panel2.Controls.Add(this.Buttonum_Close);
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 407);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(339, 45);
            this.panel2.TabIndex = 1;
            // 
            // buttonum_Revert
            // 
            this.buttonum_Revert.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonum_Revert.Location = new System.Drawing.Point(5, 17);
            this.buttonum_Revert.Models = Model.Blue;
            this.buttonum_Revert.Name = "buttonum_Revert";
            this.buttonum_Revert.Size = new System.Drawing.Size(105, 23);
            this.buttonum_Revert.TabIndex = 58;
            this.buttonum_Revert.Text = "Revert to Orginal";
            this.buttonum_Revert.MouseClick += new System.Windows.Forms.MouseEventHandler(this.buttonum_Revert_MouseClick);
            // 
            // Buttonum_Close
            // 
            this.Buttonum_Close.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Buttonum_Close.Location = new System.Drawing.Point(261, 17);
            this.Buttonum_Close.Models = Model.Black;
            this.Buttonum_Close.Name = "Buttonum_Close";
            this.Buttonum_Close.Size = new System.Drawing.Size(75, 23);
            this.Buttonum_Close.TabIndex = 57;
            this.Buttonum_Close.Text = "Close";
            this.Buttonum_Close.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Buttonum_Close_MouseClick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(339, 11);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 56;
            this.pictureBox1.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel_Standart);
            this.panel3.Controls.Add(this.panel_Collage);
            this.panel3.Controls.Add(this.panel_Frames);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 54);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(339, 353);
            this.panel3.TabIndex = 2;
            // 
            // panel_Standart
            // 
            this.panel_Standart.Controls.Add(this.Effect_ReColor);
            this.panel_Standart.Controls.Add(this.Effect_Matte);
            this.panel_Standart.Controls.Add(this.Effect_Vignette);
            this.panel_Standart.Controls.Add(this.Effect_Boost);
            this.panel_Standart.Controls.Add(this.Effect_Orginal);
            this.panel_Standart.Controls.Add(this.Effect_Fade);
            this.panel_Standart.Controls.Add(this.Effect_Antique);
            this.panel_Standart.Controls.Add(this.Effect_Sepia);
            this.panel_Standart.Controls.Add(this.Effect_BW);
            this.panel_Standart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Standart.Location = new System.Drawing.Point(0, 0);
            this.panel_Standart.Name = "panel_Standart";
            this.panel_Standart.Size = new System.Drawing.Size(339, 353);
            this.panel_Standart.TabIndex = 3;
            // 
            // Effect_ReColor
            // 
            this.Effect_ReColor.BackColor = System.Drawing.Color.Transparent;
            this.Effect_ReColor.Effect = Button_Effect.Effects.ReColor;
            this.Effect_ReColor.EnterON = false;
            this.Effect_ReColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Effect_ReColor.ForeColor = System.Drawing.Color.White;
            this.Effect_ReColor.Location = new System.Drawing.Point(227, 241);
            this.Effect_ReColor.Name = "Effect_ReColor";
            this.Effect_ReColor.Size = new System.Drawing.Size(100, 100);
            this.Effect_ReColor.TabIndex = 17;
            this.Effect_ReColor.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Effect_ReColor_MouseClick);
            // 
            // Effect_Matte
            // 
            this.Effect_Matte.BackColor = System.Drawing.Color.Transparent;
            this.Effect_Matte.Effect = Button_Effect.Effects.Matte;
            this.Effect_Matte.EnterON = false;
            this.Effect_Matte.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Effect_Matte.ForeColor = System.Drawing.Color.White;
            this.Effect_Matte.Location = new System.Drawing.Point(118, 241);
            this.Effect_Matte.Name = "Effect_Matte";
            this.Effect_Matte.Size = new System.Drawing.Size(100, 100);
            this.Effect_Matte.TabIndex = 16;
            this.Effect_Matte.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Effect_Matte_MouseClick);
            this.Effect_Matte.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Effect_Matte_MouseDoubleClick);
            // 
            // Effect_Vignette
            // 
            this.Effect_Vignette.BackColor = System.Drawing.Color.Transparent;
            this.Effect_Vignette.Effect = Button_Effect.Effects.Vignette;
            this.Effect_Vignette.EnterON = false;
            this.Effect_Vignette.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Effect_Vignette.ForeColor = System.Drawing.Color.White;
            this.Effect_Vignette.Location = new System.Drawing.Point(12, 241);
            this.Effect_Vignette.Name = "Effect_Vignette";
            this.Effect_Vignette.Size = new System.Drawing.Size(100, 100);
            this.Effect_Vignette.TabIndex = 15;
            this.Effect_Vignette.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Effect_Vignette_MouseClick);
            this.Effect_Vignette.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Effect_Vignette_MouseDoubleClick);
            // 
            // Effect_Boost
            // 
            this.Effect_Boost.BackColor = System.Drawing.Color.Transparent;
            this.Effect_Boost.Effect = Button_Effect.Effects.BoostColor;
            this.Effect_Boost.EnterON = false;
            this.Effect_Boost.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Effect_Boost.ForeColor = System.Drawing.Color.White;
            this.Effect_Boost.Location = new System.Drawing.Point(227, 123);
            this.Effect_Boost.Name = "Effect_Boost";
            this.Effect_Boost.Size = new System.Drawing.Size(100, 100);
            this.Effect_Boost.TabIndex = 14;
            this.Effect_Boost.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Effect_Boost_MouseClick);
            this.Effect_Boost.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Effect_Boost_MouseDoubleClick);
            // 
            // Effect_Orginal
            // 
            this.Effect_Orginal.BackColor = System.Drawing.Color.Transparent;
            this.Effect_Orginal.Effect = Button_Effect.Effects.Orginal;
            this.Effect_Orginal.EnterON = false;
            this.Effect_Orginal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Effect_Orginal.ForeColor = System.Drawing.Color.White;
            this.Effect_Orginal.Location = new System.Drawing.Point(118, 123);
            this.Effect_Orginal.Name = "Effect_Orginal";
            this.Effect_Orginal.Size = new System.Drawing.Size(100, 100);
            this.Effect_Orginal.TabIndex = 13;
            this.Effect_Orginal.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Effect_Orginal_MouseClick);
            // 
            // Effect_Fade
            // 
            this.Effect_Fade.BackColor = System.Drawing.Color.Transparent;
            this.Effect_Fade.Effect = Button_Effect.Effects.FadeColor;
            this.Effect_Fade.EnterON = false;
            this.Effect_Fade.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Effect_Fade.ForeColor = System.Drawing.Color.White;
            this.Effect_Fade.Location = new System.Drawing.Point(12, 123);
            this.Effect_Fade.Name = "Effect_Fade";
            this.Effect_Fade.Size = new System.Drawing.Size(100, 100);
            this.Effect_Fade.TabIndex = 12;
            this.Effect_Fade.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Effect_Fade_MouseClick);
            this.Effect_Fade.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Effect_Fade_MouseDoubleClick);
            // 
            // Effect_Antique
            // 
            this.Effect_Antique.BackColor = System.Drawing.Color.Transparent;
            this.Effect_Antique.Effect = Button_Effect.Effects.Antique;
            this.Effect_Antique.EnterON = false;
            this.Effect_Antique.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Effect_Antique.ForeColor = System.Drawing.Color.White;
            this.Effect_Antique.Location = new System.Drawing.Point(227, 6);
            this.Effect_Antique.Name = "Effect_Antique";
            this.Effect_Antique.Size = new System.Drawing.Size(100, 100);
            this.Effect_Antique.TabIndex = 11;
            this.Effect_Antique.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Effect_Antique_MouseClick);
            // 
            // Effect_Sepia
            // 
            this.Effect_Sepia.BackColor = System.Drawing.Color.Transparent;
            this.Effect_Sepia.Effect = Button_Effect.Effects.Sepia;
            this.Effect_Sepia.EnterON = false;
            this.Effect_Sepia.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Effect_Sepia.ForeColor = System.Drawing.Color.White;
            this.Effect_Sepia.Location = new System.Drawing.Point(118, 6);
            this.Effect_Sepia.Name = "Effect_Sepia";
            this.Effect_Sepia.Size = new System.Drawing.Size(100, 100);
            this.Effect_Sepia.TabIndex = 10;
            this.Effect_Sepia.MouseClick += new System.Windows.Forms.MouseEventHandler(this.EffectSepia_MouseClick);
            // 
            // Effect_BW
            // 
            this.Effect_BW.BackColor = System.Drawing.Color.Transparent;
            this.Effect_BW.Effect = Button_Effect.Effects.BW;
            this.Effect_BW.EnterON = false;
            this.Effect_BW.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Effect_BW.ForeColor = System.Drawing.Color.White;
            this.Effect_BW.Location = new System.Drawing.Point(12, 6);
            this.Effect_BW.Name = "Effect_BW";
            this.Effect_BW.Size = new System.Drawing.Size(100, 100);
            this.Effect_BW.TabIndex = 9;
            this.Effect_BW.MouseClick += new System.Windows.Forms.MouseEventHandler(this.EffectBW_MouseClick);
            // 
            // panel_Collage
            // 
            this.panel_Collage.Controls.Add(this.Effects_Wedding);
            this.panel_Collage.Controls.Add(this.Effects_Wall);
            this.panel_Collage.Controls.Add(this.Effects_Romantic);
            this.panel_Collage.Controls.Add(this.Effects_Polaroid);
            this.panel_Collage.Controls.Add(this.Effects_Street);
            this.panel_Collage.Controls.Add(this.Effects_Hands);
            this.panel_Collage.Controls.Add(this.Effects_Elephant);
            this.panel_Collage.Controls.Add(this.Effects_DVD);
            this.panel_Collage.Controls.Add(this.Effects_Nature);
            this.panel_Collage.Location = new System.Drawing.Point(260, 12);
            this.panel_Collage.Name = "panel_Collage";
            this.panel_Collage.Size = new System.Drawing.Size(51, 62);
            this.panel_Collage.TabIndex = 5;
            this.panel_Collage.Visible = false;
            // 
            // Effects_Wedding
            // 
            this.Effects_Wedding.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Effects_Wedding.Image = ((System.Drawing.Image)(resources.GetObject("Effects_Wedding.Image")));
            this.Effects_Wedding.Location = new System.Drawing.Point(229, 246);
            this.Effects_Wedding.Name = "Effects_Wedding";
            this.Effects_Wedding.Selects = false;
            this.Effects_Wedding.Size = new System.Drawing.Size(100, 100);
            this.Effects_Wedding.TabIndex = 9;
            this.Effects_Wedding.TextBottom = "Wedding";
            this.Effects_Wedding.Paint += new System.Windows.Forms.PaintEventHandler(this.Effects_Wedding_Paint);
            this.Effects_Wedding.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Effects_Wedding_MouseClick);
            // 
            // Effects_Wall
            // 
            this.Effects_Wall.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Effects_Wall.Image = ((System.Drawing.Image)(resources.GetObject("Effects_Wall.Image")));
            this.Effects_Wall.Location = new System.Drawing.Point(120, 246);
            this.Effects_Wall.Name = "Effects_Wall";
            this.Effects_Wall.Selects = false;
            this.Effects_Wall.Size = new System.Drawing.Size(100, 100);
            this.Effects_Wall.TabIndex = 8;
            this.Effects_Wall.TextBottom = "Wall";
            this.Effects_Wall.Paint += new System.Windows.Forms.PaintEventHandler(this.Effects_Wall_Paint);
            this.Effects_Wall.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Effects_Wall_MouseClick);
            // 
            // Effects_Romantic
            // 
            this.Effects_Romantic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Effects_Romantic.Image = ((System.Drawing.Image)(resources.GetObject("Effects_Romantic.Image")));
            this.Effects_Romantic.Location = new System.Drawing.Point(10, 246);
            this.Effects_Romantic.Name = "Effects_Romantic";
            this.Effects_Romantic.Selects = false;
            this.Effects_Romantic.Size = new System.Drawing.Size(100, 100);
            this.Effects_Romantic.TabIndex = 7;
            this.Effects_Romantic.TextBottom = "Romantic";
            this.Effects_Romantic.Paint += new System.Windows.Forms.PaintEventHandler(this.Effects_Romantic_Paint);
            this.Effects_Romantic.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Effects_Romantic_MouseClick);
            // 
            // Effects_Polaroid
            // 
            this.Effects_Polaroid.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Effects_Polaroid.Image = ((System.Drawing.Image)(resources.GetObject("Effects_Polaroid.Image")));
            this.Effects_Polaroid.Location = new System.Drawing.Point(229, 128);
            this.Effects_Polaroid.Name = "Effects_Polaroid";
            this.Effects_Polaroid.Selects = false;
            this.Effects_Polaroid.Size = new System.Drawing.Size(100, 100);
            this.Effects_Polaroid.TabIndex = 6;
            this.Effects_Polaroid.TextBottom = "Polaroid";
            this.Effects_Polaroid.Paint += new System.Windows.Forms.PaintEventHandler(this.Effects_Polaroid_Paint);
            this.Effects_Polaroid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Effects_Polaroid_MouseClick);
            // 
            // Effects_Street
            // 
            this.Effects_Street.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Effects_Street.Image = ((System.Drawing.Image)(resources.GetObject("Effects_Street.Image")));
            this.Effects_Street.Location = new System.Drawing.Point(120, 128);
            this.Effects_Street.Name = "Effects_Street";
            this.Effects_Street.Selects = false;
            this.Effects_Street.Size = new System.Drawing.Size(100, 100);
            this.Effects_Street.TabIndex = 5;
            this.Effects_Street.TextBottom = "Street";
            this.Effects_Street.Paint += new System.Windows.Forms.PaintEventHandler(this.Effects_Street_Paint);
            this.Effects_Street.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Effects_Street_MouseClick);
            // 
            // Effects_Hands
            // 
            this.Effects_Hands.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Effects_Hands.Image = ((System.Drawing.Image)(resources.GetObject("Effects_Hands.Image")));
            this.Effects_Hands.Location = new System.Drawing.Point(10, 128);
            this.Effects_Hands.Name = "Effects_Hands";
            this.Effects_Hands.Selects = false;
            this.Effects_Hands.Size = new System.Drawing.Size(100, 100);
            this.Effects_Hands.TabIndex = 4;
            this.Effects_Hands.TextBottom = "Hands";
            this.Effects_Hands.Paint += new System.Windows.Forms.PaintEventHandler(this.Effects_Hands_Paint);
            this.Effects_Hands.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Effects_Hands_MouseClick);
            // 
            // Effects_Elephant
            // 
            this.Effects_Elephant.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Effects_Elephant.Image = ((System.Drawing.Image)(resources.GetObject("Effects_Elephant.Image")));
            this.Effects_Elephant.Location = new System.Drawing.Point(229, 10);
            this.Effects_Elephant.Name = "Effects_Elephant";
            this.Effects_Elephant.Selects = false;
            this.Effects_Elephant.Size = new System.Drawing.Size(100, 100);
            this.Effects_Elephant.TabIndex = 3;
            this.Effects_Elephant.TextBottom = "Elephant";
            this.Effects_Elephant.Paint += new System.Windows.Forms.PaintEventHandler(this.Effects_Elephant_Paint);
            this.Effects_Elephant.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Effects_Elephant_MouseClick);
            // 
            // Effects_DVD
            // 
            this.Effects_DVD.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Effects_DVD.Image = ((System.Drawing.Image)(resources.GetObject("Effects_DVD.Image")));
            this.Effects_DVD.Location = new System.Drawing.Point(120, 10);
            this.Effects_DVD.Name = "Effects_DVD";
            this.Effects_DVD.Selects = false;
            this.Effects_DVD.Size = new System.Drawing.Size(100, 100);
            this.Effects_DVD.TabIndex = 2;
            this.Effects_DVD.TextBottom = "DVD Cover";
            this.Effects_DVD.Paint += new System.Windows.Forms.PaintEventHandler(this.Effects_DVD_Paint);
            this.Effects_DVD.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Effects_DVD_MouseClick);
            // 
            // Effects_Nature
            // 
            this.Effects_Nature.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Effects_Nature.Image = ((System.Drawing.Image)(resources.GetObject("Effects_Nature.Image")));
            this.Effects_Nature.Location = new System.Drawing.Point(10, 10);
            this.Effects_Nature.Name = "Effects_Nature";
            this.Effects_Nature.Selects = false;
            this.Effects_Nature.Size = new System.Drawing.Size(100, 100);
            this.Effects_Nature.TabIndex = 1;
            this.Effects_Nature.TextBottom = "Nature";
            this.Effects_Nature.Paint += new System.Windows.Forms.PaintEventHandler(this.Effects_Nature_Paint);
            this.Effects_Nature.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Effects_Nature_MouseClick);
            // 
            // panel_Frames
            // 
            this.panel_Frames.Controls.Add(this.Frame_Color);
            this.panel_Frames.Controls.Add(this.Frame_Golden);
            this.panel_Frames.Controls.Add(this.Frame_Old);
            this.panel_Frames.Controls.Add(this.Frame_Silver);
            this.panel_Frames.Controls.Add(this.Frame_Tablet);
            this.panel_Frames.Controls.Add(this.Frame_White);
            this.panel_Frames.Controls.Add(this.Frame_Classic);
            this.panel_Frames.Controls.Add(this.Frame_Inlaid);
            this.panel_Frames.Controls.Add(this.Frame_Wood);
            this.panel_Frames.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Frames.Location = new System.Drawing.Point(0, 0);
            this.panel_Frames.Name = "panel_Frames";
            this.panel_Frames.Size = new System.Drawing.Size(339, 353);
            this.panel_Frames.TabIndex = 4;
            this.panel_Frames.Visible = false;
            // 
            // Frame_Color
            // 
            this.Frame_Color.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Frame_Color.Image = ((System.Drawing.Image)(resources.GetObject("Frame_Color.Image")));
            this.Frame_Color.Location = new System.Drawing.Point(229, 248);
            this.Frame_Color.Name = "Frame_Color";
            this.Frame_Color.Selects = false;
            this.Frame_Color.Size = new System.Drawing.Size(100, 100);
            this.Frame_Color.TabIndex = 9;
            this.Frame_Color.TextBottom = "Color";
            this.Frame_Color.Paint += new System.Windows.Forms.PaintEventHandler(this.Frame_Color_Paint);
            this.Frame_Color.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Frame_Color_MouseClick);
            // 
            // Frame_Golden
            // 
            this.Frame_Golden.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Frame_Golden.Image = ((System.Drawing.Image)(resources.GetObject("Frame_Golden.Image")));
            this.Frame_Golden.Location = new System.Drawing.Point(120, 248);
            this.Frame_Golden.Name = "Frame_Golden";
            this.Frame_Golden.Selects = false;
            this.Frame_Golden.Size = new System.Drawing.Size(100, 100);
            this.Frame_Golden.TabIndex = 8;
            this.Frame_Golden.TextBottom = "Golden";
            this.Frame_Golden.Paint += new System.Windows.Forms.PaintEventHandler(this.Frame_Golden_Paint);
            this.Frame_Golden.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Frame_Golden_MouseClick);
            // 
            // Frame_Old
            // 
            this.Frame_Old.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Frame_Old.Image = ((System.Drawing.Image)(resources.GetObject("Frame_Old.Image")));
            this.Frame_Old.Location = new System.Drawing.Point(10, 248);
            this.Frame_Old.Name = "Frame_Old";
            this.Frame_Old.Selects = false;
            this.Frame_Old.Size = new System.Drawing.Size(100, 100);
            this.Frame_Old.TabIndex = 7;
            this.Frame_Old.TextBottom = "Old";
            this.Frame_Old.Paint += new System.Windows.Forms.PaintEventHandler(this.Frame_Old_Paint);
            this.Frame_Old.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Frame_Old_MouseClick);
            // 
            // Frame_Silver
            // 
            this.Frame_Silver.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Frame_Silver.Image = ((System.Drawing.Image)(resources.GetObject("Frame_Silver.Image")));
            this.Frame_Silver.Location = new System.Drawing.Point(229, 130);
            this.Frame_Silver.Name = "Frame_Silver";
            this.Frame_Silver.Selects = false;
            this.Frame_Silver.Size = new System.Drawing.Size(100, 100);
            this.Frame_Silver.TabIndex = 6;
            this.Frame_Silver.TextBottom = "Silver";
            this.Frame_Silver.Paint += new System.Windows.Forms.PaintEventHandler(this.Frame_Silver_Paint);
            this.Frame_Silver.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Frame_Silver_MouseClick);
            // 
            // Frame_Tablet
            // 
            this.Frame_Tablet.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Frame_Tablet.Image = ((System.Drawing.Image)(resources.GetObject("Frame_Tablet.Image")));
            this.Frame_Tablet.Location = new System.Drawing.Point(120, 130);
            this.Frame_Tablet.Name = "Frame_Tablet";
            this.Frame_Tablet.Selects = false;
            this.Frame_Tablet.Size = new System.Drawing.Size(100, 100);
            this.Frame_Tablet.TabIndex = 5;
            this.Frame_Tablet.TextBottom = "Tablet";
            this.Frame_Tablet.Paint += new System.Windows.Forms.PaintEventHandler(this.Frame_Tablet_Paint);
            this.Frame_Tablet.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Frame_Tablet_MouseClick);
            // 
            // Frame_White
            // 
            this.Frame_White.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Frame_White.Image = ((System.Drawing.Image)(resources.GetObject("Frame_White.Image")));
            this.Frame_White.Location = new System.Drawing.Point(10, 130);
            this.Frame_White.Name = "Frame_White";
            this.Frame_White.Selects = false;
            this.Frame_White.Size = new System.Drawing.Size(100, 100);
            this.Frame_White.TabIndex = 4;
            this.Frame_White.TextBottom = "White";
            this.Frame_White.Paint += new System.Windows.Forms.PaintEventHandler(this.Frame_White_Paint);
            this.Frame_White.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Frame_White_MouseClick);
            // 
            // Frame_Classic
            // 
            this.Frame_Classic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Frame_Classic.Image = ((System.Drawing.Image)(resources.GetObject("Frame_Classic.Image")));
            this.Frame_Classic.Location = new System.Drawing.Point(229, 11);
            this.Frame_Classic.Name = "Frame_Classic";
            this.Frame_Classic.Selects = false;
            this.Frame_Classic.Size = new System.Drawing.Size(100, 100);
            this.Frame_Classic.TabIndex = 3;
            this.Frame_Classic.TextBottom = "Classic";
            this.Frame_Classic.Paint += new System.Windows.Forms.PaintEventHandler(this.Frame_Classic_Paint);
            this.Frame_Classic.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Frame_Classic_MouseClick);
            // 
            // Frame_Inlaid
            // 
            this.Frame_Inlaid.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Frame_Inlaid.Image = ((System.Drawing.Image)(resources.GetObject("Frame_Inlaid.Image")));
            this.Frame_Inlaid.Location = new System.Drawing.Point(120, 11);
            this.Frame_Inlaid.Name = "Frame_Inlaid";
            this.Frame_Inlaid.Selects = false;
            this.Frame_Inlaid.Size = new System.Drawing.Size(100, 100);
            this.Frame_Inlaid.TabIndex = 2;
            this.Frame_Inlaid.TextBottom = "Inlaid";
            this.Frame_Inlaid.Paint += new System.Windows.Forms.PaintEventHandler(this.Frame_Inlaid_Paint);
            this.Frame_Inlaid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Frame_Inlaid_MouseClick);
            // 
            // Frame_Wood
            // 
            this.Frame_Wood.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Frame_Wood.Image = ((System.Drawing.Image)(resources.GetObject("Frame_Wood.Image")));
            this.Frame_Wood.Location = new System.Drawing.Point(10, 11);
            this.Frame_Wood.Name = "Frame_Wood";
            this.Frame_Wood.Selects = false;
            this.Frame_Wood.Size = new System.Drawing.Size(100, 100);
            this.Frame_Wood.TabIndex = 1;
            this.Frame_Wood.TextBottom = "Wood";
            this.Frame_Wood.Paint += new System.Windows.Forms.PaintEventHandler(this.Frame_Wood_Paint);
            this.Frame_Wood.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Frame_Wood_MouseClick);
            // 
            // Form_Effect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(339, 452);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Effect";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Effects";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Effect_FormClosing);
            this.Load += new System.EventHandler(this.Form_Effect_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel_Standart.ResumeLayout(false);
            this.panel_Collage.ResumeLayout(false);
            this.panel_Frames.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel_Standart;
        private Buttonum Buttonum_Close;
        private Button_Effect Effect_ReColor;
        private Button_Effect Effect_Matte;
        private Button_Effect Effect_Vignette;
        private Button_Effect Effect_Boost;
        private Button_Effect Effect_Orginal;
        private Button_Effect Effect_Fade;
        private Button_Effect Effect_Antique;
        private Button_Effect Effect_Sepia;
        private Button_Effect Effect_BW;
        private Label_Menu label_Menu_Standart;
        private Label_Menu label_Menu_Collage;
        private Label_Menu label_Menu_Frames;
        private System.Windows.Forms.Panel panel_Frames;
        private System.Windows.Forms.Panel panel_Collage;
        private mailpreview Effects_Wedding;
        private mailpreview Effects_Wall;
        private mailpreview Effects_Romantic;
        private mailpreview Effects_Polaroid;
        private mailpreview Effects_Street;
        private mailpreview Effects_Hands;
        private mailpreview Effects_Elephant;
        private mailpreview Effects_DVD;
        private mailpreview Effects_Nature;
        private mailpreview Frame_Color;
        private mailpreview Frame_Golden;
        private mailpreview Frame_Old;
        private mailpreview Frame_Silver;
        private mailpreview Frame_Tablet;
        private mailpreview Frame_White;
        private mailpreview Frame_Classic;
        private mailpreview Frame_Inlaid;
        private mailpreview Frame_Wood;
        private Buttonum buttonum_Revert;
    }
}

namespace PhotoSun_13
{
    partial class Form_SlideRightLeft
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_SlideRightLeft));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.axWindowsMediaPlayer1 = new AxWMPLib.AxWindowsMediaPlayer();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolBarButton3 = new ToolBarButton();
            this.toolBarButton2 = new ToolBarButton();
            this.toolBarButton1 = new ToolBarButton();
            this.timer4 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 1;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // axWindowsMediaPlayer1
            // 
            this.axWindowsMediaPlayer1.Enabled = true;
            this.axWindowsMediaPlayer1.Location = new System.Drawing.Point(31, 25);
            this.axWindowsMediaPlayer1.Name = "axWindowsMediaPlayer1";
            this.axWindowsMediaPlayer1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWindowsMediaPlayer1.OcxState")));
            this.axWindowsMediaPlayer1.Size = new System.Drawing.Size(25, 24);
            this.axWindowsMediaPlayer1.TabIndex = 3;
            this.axWindowsMediaPlayer1.Visible = false;
            this.axWindowsMediaPlayer1.PlayStateChange += new AxWMPLib._WMPOCXEvents_PlayStateChangeEventHandler(this.axWindowsMediaPlayer1_PlayStateChange);
            // 
            // timer2
            // 
            this.timer2.Interval = 5000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // timer3
            // 
            this.timer3.Interval = 1;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel1.Controls.Add(this.toolBarButton3);
            this.panel1.Controls.Add(this.toolBarButton2);
            this.panel1.Controls.Add(this.toolBarButton1);
            this.panel1.Location = new System.Drawing.Point(269, 478);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(257, 68);
            this.panel1.TabIndex = 4;
            this.panel1.Visible = false;
            // 
            // toolBarButton3
            // 
            this.toolBarButton3.BackColor = System.Drawing.Color.Transparent;
            this.toolBarButton3.Enabled = false;
            this.toolBarButton3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.toolBarButton3.ForeColor = System.Drawing.Color.Gray;
            this.toolBarButton3.ImageS = ((System.Drawing.Image)(resources.GetObject("toolBarButton3.ImageS")));
            this.toolBarButton3.Location = new System.Drawing.Point(181, 6);
            this.toolBarButton3.Name = "toolBarButton3";
            this.toolBarButton3.Selectable = false;
            this.toolBarButton3.Size = new System.Drawing.Size(61, 58);
            this.toolBarButton3.TabIndex = 2;
            this.toolBarButton3.TextS = "OYNAT";
            this.toolBarButton3.UseCompatibleTextRendering = true;
            this.toolBarButton3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.toolBarButton3_MouseClick);
            // 
            // toolBarButton2
            // 
            this.toolBarButton2.BackColor = System.Drawing.Color.Transparent;
            this.toolBarButton2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.toolBarButton2.ForeColor = System.Drawing.Color.Gray;
            this.toolBarButton2.ImageS = ((System.Drawing.Image)(resources.GetObject("toolBarButton2.ImageS")));
            this.toolBarButton2.Location = new System.Drawing.Point(98, 6);
            this.toolBarButton2.Name = "toolBarButton2";
            this.toolBarButton2.Selectable = false;
            this.toolBarButton2.Size = new System.Drawing.Size(61, 58);
            this.toolBarButton2.TabIndex = 1;
            this.toolBarButton2.TextS = "DURDUR";
            this.toolBarButton2.UseCompatibleTextRendering = true;
            this.toolBarButton2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.toolBarButton2_MouseClick);
            // 
            // toolBarButton1
            // 
            this.toolBarButton1.BackColor = System.Drawing.Color.Transparent;
            this.toolBarButton1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.toolBarButton1.ForeColor = System.Drawing.Color.Gray;
            this.toolBarButton1.ImageS = ((System.Drawing.Image)(resources.GetObject("toolBarButton1.ImageS")));
            this.toolBarButton1.Location = new System.Drawing.Point(12, 6);
            this.toolBarButton1.Name = "toolBarButton1";
            this.toolBarButton1.Selectable = false;
            this.toolBarButton1.Size = new System.Drawing.Size(61, 58);
            this.toolBarButton1.TabIndex = 0;
            this.toolBarButton1.TextS = "KAPAT";
            this.toolBarButton1.UseCompatibleTextRendering = true;
            this.toolBarButton1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.toolBarButton1_MouseClick);
            // 
            // timer4
            // 
            this.timer4.Interval = 50;
            this.timer4.Tick += new System.EventHandler(this.timer4_Tick);
            // 
            // Form_SlideRightLeft
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(721, 582);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.axWindowsMediaPlayer1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "Form_SlideRightLeft";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Slide Left to Right";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_SlideRightLeft_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_SlideRightLeft_FormClosed);
            this.Load += new System.EventHandler(this.Form_SlideRightLeft_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form_SlideRightLeft_Paint);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form_SlideRightLeft_KeyUp);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Form_SlideRightLeft_MouseClick);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form_SlideRightLeft_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer timer1;
        private AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.Panel panel1;
        private ToolBarButton toolBarButton3;
        private ToolBarButton toolBarButton2;
        private ToolBarButton toolBarButton1;
        private System.Windows.Forms.Timer timer4;
    }
}

namespace PhotoSun_13.Forms
{
    partial class Form_SlideSel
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
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownDelay = new System.Windows.Forms.NumericUpDown();
            this.checkBoxMusic = new System.Windows.Forms.CheckBox();
            this.checkBoxMusicDelay = new System.Windows.Forms.CheckBox();
            this.checkBoxFullScreen = new System.Windows.Forms.CheckBox();
            this.checkBoxReplay = new System.Windows.Forms.CheckBox();
            this.buttonStart = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelay)).BeginInit();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.Items.AddRange(new object[] {
            "Classic",
            "RightLeft",
            "Balloon",
            "Explosion",
            "Ocean",
            "Origami",
            "Reflection",
            "Shapes"});
            this.listBox1.Location = new System.Drawing.Point(12, 12);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(130, 160);
            this.listBox1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(155, 12);
            this.label1.Name = "label1";
            this.label1.Text = "Delay (seconds)";
            // 
            // numericUpDownDelay
            // 
            this.numericUpDownDelay.DecimalPlaces = 1;
            this.numericUpDownDelay.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numericUpDownDelay.Location = new System.Drawing.Point(158, 30);
            this.numericUpDownDelay.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
            this.numericUpDownDelay.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDownDelay.Name = "numericUpDownDelay";
            this.numericUpDownDelay.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownDelay.TabIndex = 1;
            this.numericUpDownDelay.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // checkBoxMusic
            // 
            this.checkBoxMusic.AutoSize = true;
            this.checkBoxMusic.Location = new System.Drawing.Point(158, 62);
            this.checkBoxMusic.Name = "checkBoxMusic";
            this.checkBoxMusic.TabIndex = 2;
            this.checkBoxMusic.Text = "Play music";
            // 
            // checkBoxMusicDelay
            // 
            this.checkBoxMusicDelay.AutoSize = true;
            this.checkBoxMusicDelay.Location = new System.Drawing.Point(158, 86);
            this.checkBoxMusicDelay.Name = "checkBoxMusicDelay";
            this.checkBoxMusicDelay.TabIndex = 3;
            this.checkBoxMusicDelay.Text = "Delay from music";
            // 
            // checkBoxFullScreen
            // 
            this.checkBoxFullScreen.AutoSize = true;
            this.checkBoxFullScreen.Location = new System.Drawing.Point(158, 110);
            this.checkBoxFullScreen.Name = "checkBoxFullScreen";
            this.checkBoxFullScreen.TabIndex = 4;
            this.checkBoxFullScreen.Text = "Full screen";
            // 
            // checkBoxReplay
            // 
            this.checkBoxReplay.AutoSize = true;
            this.checkBoxReplay.Location = new System.Drawing.Point(158, 134);
            this.checkBoxReplay.Name = "checkBoxReplay";
            this.checkBoxReplay.TabIndex = 5;
            this.checkBoxReplay.Text = "Replay";
            // 
            // buttonStart
            // 
            this.buttonStart.Location = new System.Drawing.Point(158, 180);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(80, 26);
            this.buttonStart.TabIndex = 6;
            this.buttonStart.Text = "Start";
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // Form_SlideSel
            // 
            this.AcceptButton = this.buttonStart;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 218);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericUpDownDelay);
            this.Controls.Add(this.checkBoxMusic);
            this.Controls.Add(this.checkBoxMusicDelay);
            this.Controls.Add(this.checkBoxFullScreen);
            this.Controls.Add(this.checkBoxReplay);
            this.Controls.Add(this.buttonStart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_SlideSel";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Slide Show";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelay)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDownDelay;
        private System.Windows.Forms.CheckBox checkBoxMusic;
        private System.Windows.Forms.CheckBox checkBoxMusicDelay;
        private System.Windows.Forms.CheckBox checkBoxFullScreen;
        private System.Windows.Forms.CheckBox checkBoxReplay;
        private System.Windows.Forms.Button buttonStart;
    }
}

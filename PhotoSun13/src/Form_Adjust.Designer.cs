namespace PhotoSun_13
{
    partial class Form_Adjust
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

        private void InitializeComponent()
        {
            this.histogramBitmap1 = new HistogramBitmap();
            this.label_Brightness = new System.Windows.Forms.Label();
            this.scrollBar_Brightness = new JalreFen.BlackHScrollBar();
            this.label_Contrast = new System.Windows.Forms.Label();
            this.scrollBar_Contrast = new JalreFen.BlackHScrollBar();
            this.buttonum_OK = new Buttonum();
            this.buttonum_Cancel = new Buttonum();
            this.SuspendLayout();
            // 
            // histogramBitmap1
            // 
            this.histogramBitmap1.Location = new System.Drawing.Point(12, 12);
            this.histogramBitmap1.Name = "histogramBitmap1";
            this.histogramBitmap1.Size = new System.Drawing.Size(276, 100);
            this.histogramBitmap1.TabIndex = 0;
            // 
            // label_Brightness
            // 
            this.label_Brightness.ForeColor = System.Drawing.Color.White;
            this.label_Brightness.Location = new System.Drawing.Point(12, 120);
            this.label_Brightness.Name = "label_Brightness";
            this.label_Brightness.Size = new System.Drawing.Size(276, 16);
            this.label_Brightness.TabIndex = 1;
            this.label_Brightness.Text = "Brightness";
            // 
            // scrollBar_Brightness
            // 
            this.scrollBar_Brightness.Location = new System.Drawing.Point(12, 138);
            this.scrollBar_Brightness.Maximum = 100;
            this.scrollBar_Brightness.Minimum = -100;
            this.scrollBar_Brightness.Name = "scrollBar_Brightness";
            this.scrollBar_Brightness.Size = new System.Drawing.Size(276, 18);
            this.scrollBar_Brightness.TabIndex = 2;
            this.scrollBar_Brightness.Value = 0;
            this.scrollBar_Brightness.ValueChanged += new System.EventHandler(this.scrollBar_ValueChanged);
            // 
            // label_Contrast
            // 
            this.label_Contrast.ForeColor = System.Drawing.Color.White;
            this.label_Contrast.Location = new System.Drawing.Point(12, 162);
            this.label_Contrast.Name = "label_Contrast";
            this.label_Contrast.Size = new System.Drawing.Size(276, 16);
            this.label_Contrast.TabIndex = 3;
            this.label_Contrast.Text = "Contrast";
            // 
            // scrollBar_Contrast
            // 
            this.scrollBar_Contrast.Location = new System.Drawing.Point(12, 180);
            this.scrollBar_Contrast.Maximum = 100;
            this.scrollBar_Contrast.Minimum = -100;
            this.scrollBar_Contrast.Name = "scrollBar_Contrast";
            this.scrollBar_Contrast.Size = new System.Drawing.Size(276, 18);
            this.scrollBar_Contrast.TabIndex = 4;
            this.scrollBar_Contrast.Value = 0;
            this.scrollBar_Contrast.ValueChanged += new System.EventHandler(this.scrollBar_ValueChanged);
            // 
            // buttonum_OK
            // 
            this.buttonum_OK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonum_OK.Location = new System.Drawing.Point(132, 212);
            this.buttonum_OK.Models = Model.Blue;
            this.buttonum_OK.Name = "buttonum_OK";
            this.buttonum_OK.Size = new System.Drawing.Size(75, 23);
            this.buttonum_OK.TabIndex = 5;
            this.buttonum_OK.Text = "OK";
            this.buttonum_OK.MouseClick += new System.Windows.Forms.MouseEventHandler(this.buttonum_OK_MouseClick);
            // 
            // buttonum_Cancel
            // 
            this.buttonum_Cancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonum_Cancel.Location = new System.Drawing.Point(213, 212);
            this.buttonum_Cancel.Models = Model.Black;
            this.buttonum_Cancel.Name = "buttonum_Cancel";
            this.buttonum_Cancel.Size = new System.Drawing.Size(75, 23);
            this.buttonum_Cancel.TabIndex = 6;
            this.buttonum_Cancel.Text = "Cancel";
            this.buttonum_Cancel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.buttonum_Cancel_MouseClick);
            // 
            // Form_Adjust
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(300, 247);
            this.Controls.Add(this.histogramBitmap1);
            this.Controls.Add(this.label_Brightness);
            this.Controls.Add(this.scrollBar_Brightness);
            this.Controls.Add(this.label_Contrast);
            this.Controls.Add(this.scrollBar_Contrast);
            this.Controls.Add(this.buttonum_OK);
            this.Controls.Add(this.buttonum_Cancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Adjust";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Adjust";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Adjust_FormClosing);
            this.ResumeLayout(false);

        }

        public HistogramBitmap histogramBitmap1;
        private System.Windows.Forms.Label label_Brightness;
        private JalreFen.BlackHScrollBar scrollBar_Brightness;
        private System.Windows.Forms.Label label_Contrast;
        private JalreFen.BlackHScrollBar scrollBar_Contrast;
        private Buttonum buttonum_OK;
        private Buttonum buttonum_Cancel;
    }
}

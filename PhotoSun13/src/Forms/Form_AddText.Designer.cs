namespace PhotoSun_13.Forms
{
    partial class Form_AddText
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
            this.label2 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.mailpreview1 = new PhotoSun_13.mailpreview();
            this.mailpreview2 = new PhotoSun_13.mailpreview();
            this.mailpreview3 = new PhotoSun_13.mailpreview();
            this.mailpreview4 = new PhotoSun_13.mailpreview();
            this.textLocationSelect1 = new PhotoSun_13.TextLocationSelect();
            this.label4 = new System.Windows.Forms.Label();
            this.trackBarS1 = new PhotoSun_13.TrackBarS();
            this.buttonum_AddText = new PhotoSun_13.Buttonum();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Location = new System.Drawing.Point(12, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(356, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "Text";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(12, 30);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(356, 20);
            this.textBox1.TabIndex = 1;
            // 
            // comboBox1
            // 
            this.comboBox1.Location = new System.Drawing.Point(12, 58);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(250, 21);
            this.comboBox1.TabIndex = 2;
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.Items.AddRange(new object[] { "8", "10", "12", "14", "18", "24", "36", "48", "72" });
            this.comboBox2.Text = "24";
            this.comboBox2.Location = new System.Drawing.Point(268, 58);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(100, 21);
            this.comboBox2.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label3.Location = new System.Drawing.Point(12, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "Colour";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseClick);
            this.label1.Location = new System.Drawing.Point(75, 90);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 20);
            this.label1.TabIndex = 5;
            // 
            // label8
            // 
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label8.Location = new System.Drawing.Point(120, 90);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(60, 20);
            this.label8.TabIndex = 6;
            this.label8.Text = "Shadow";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Black;
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label7.MouseClick += new System.Windows.Forms.MouseEventHandler(this.labelColor_MouseClick);
            this.label7.Location = new System.Drawing.Point(183, 90);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(30, 20);
            this.label7.TabIndex = 7;
            // 
            // mailpreview1
            // 
            this.mailpreview1.Selects = false;
            this.mailpreview1.TextBottom = "Bold";
            this.mailpreview1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mailpreview_MouseClick);
            this.mailpreview1.Location = new System.Drawing.Point(12, 120);
            this.mailpreview1.Name = "mailpreview1";
            this.mailpreview1.Size = new System.Drawing.Size(84, 40);
            this.mailpreview1.TabIndex = 8;
            // 
            // mailpreview2
            // 
            this.mailpreview2.Selects = false;
            this.mailpreview2.TextBottom = "Italic";
            this.mailpreview2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mailpreview_MouseClick);
            this.mailpreview2.Location = new System.Drawing.Point(100, 120);
            this.mailpreview2.Name = "mailpreview2";
            this.mailpreview2.Size = new System.Drawing.Size(84, 40);
            this.mailpreview2.TabIndex = 9;
            // 
            // mailpreview3
            // 
            this.mailpreview3.Selects = false;
            this.mailpreview3.TextBottom = "Underline";
            this.mailpreview3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mailpreview_MouseClick);
            this.mailpreview3.Location = new System.Drawing.Point(188, 120);
            this.mailpreview3.Name = "mailpreview3";
            this.mailpreview3.Size = new System.Drawing.Size(84, 40);
            this.mailpreview3.TabIndex = 10;
            // 
            // mailpreview4
            // 
            this.mailpreview4.Selects = false;
            this.mailpreview4.TextBottom = "Shadow";
            this.mailpreview4.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mailpreview_MouseClick);
            this.mailpreview4.Location = new System.Drawing.Point(276, 120);
            this.mailpreview4.Name = "mailpreview4";
            this.mailpreview4.Size = new System.Drawing.Size(84, 40);
            this.mailpreview4.TabIndex = 11;
            // 
            // textLocationSelect1
            // 
            this.textLocationSelect1.AnchorEdges = ((PhotoSun_13.AnchorEdges)((PhotoSun_13.AnchorEdges.Bottom | PhotoSun_13.AnchorEdges.Right)));
            this.textLocationSelect1.ForeColor = System.Drawing.Color.White;
            this.textLocationSelect1.Location = new System.Drawing.Point(12, 170);
            this.textLocationSelect1.Name = "textLocationSelect1";
            this.textLocationSelect1.Size = new System.Drawing.Size(90, 90);
            this.textLocationSelect1.TabIndex = 12;
            // 
            // label4
            // 
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label4.Location = new System.Drawing.Point(110, 170);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(258, 20);
            this.label4.TabIndex = 13;
            this.label4.Text = "Opacity";
            // 
            // trackBarS1
            // 
            this.trackBarS1.Maximum = 100;
            this.trackBarS1.Minimum = 0;
            this.trackBarS1.Value = 100;
            this.trackBarS1.Location = new System.Drawing.Point(110, 192);
            this.trackBarS1.Name = "trackBarS1";
            this.trackBarS1.Size = new System.Drawing.Size(258, 18);
            this.trackBarS1.TabIndex = 14;
            // 
            // buttonum_AddText
            // 
            this.buttonum_AddText.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonum_AddText.Models = PhotoSun_13.Model.Blue;
            this.buttonum_AddText.Text = "Add Text";
            this.buttonum_AddText.Location = new System.Drawing.Point(268, 237);
            this.buttonum_AddText.Name = "buttonum_AddText";
            this.buttonum_AddText.Size = new System.Drawing.Size(100, 23);
            this.buttonum_AddText.TabIndex = 15;
            // 
            // Form_AddText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(380, 272);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.mailpreview1);
            this.Controls.Add(this.mailpreview2);
            this.Controls.Add(this.mailpreview3);
            this.Controls.Add(this.mailpreview4);
            this.Controls.Add(this.textLocationSelect1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.trackBarS1);
            this.Controls.Add(this.buttonum_AddText);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_AddText";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Text";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox textBox1;
        public System.Windows.Forms.ComboBox comboBox1;
        public System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.Label label7;
        public PhotoSun_13.mailpreview mailpreview1;
        public PhotoSun_13.mailpreview mailpreview2;
        public PhotoSun_13.mailpreview mailpreview3;
        public PhotoSun_13.mailpreview mailpreview4;
        public PhotoSun_13.TextLocationSelect textLocationSelect1;
        private System.Windows.Forms.Label label4;
        public PhotoSun_13.TrackBarS trackBarS1;
        public PhotoSun_13.Buttonum buttonum_AddText;
        private System.Windows.Forms.ColorDialog colorDialog1;
    }
}

namespace PhotoSun_13
{
    partial class Form_MetaData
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.ratingStar1 = new PhotoSun_13.RatingStar();
            this.label9 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.maskedTextBox1 = new System.Windows.Forms.MaskedTextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.textBox15 = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.textBox14 = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.textBox13 = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.specialButton2 = new PhotoSun_13.Buttonum();
            this.specialButton4 = new PhotoSun_13.Buttonum();
            this.specialButton3 = new PhotoSun_13.Buttonum();
            this.SuspendLayout();
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(12, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(540, 20);
            this.label2.Text = "Dimensions:";
            this.label2.Location = new System.Drawing.Point(12, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 18);
            this.label6.Location = new System.Drawing.Point(92, 36);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(120, 18);
            this.label3.Text = "Size:";
            this.label3.Location = new System.Drawing.Point(290, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 18);
            this.label7.Location = new System.Drawing.Point(370, 36);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(120, 18);
            this.label4.Text = "Title:";
            this.label4.Location = new System.Drawing.Point(12, 67);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(95, 18);
            this.textBox3.Location = new System.Drawing.Point(110, 64);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(160, 20);
            this.label5.Text = "Subject:";
            this.label5.Location = new System.Drawing.Point(12, 93);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(95, 18);
            this.textBox8.Location = new System.Drawing.Point(110, 90);
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new System.Drawing.Size(160, 20);
            this.label8.Text = "Rating:";
            this.label8.Location = new System.Drawing.Point(12, 119);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(95, 18);
            this.ratingStar1.Location = new System.Drawing.Point(110, 116);
            this.ratingStar1.Name = "ratingStar1";
            this.ratingStar1.Size = new System.Drawing.Size(110, 22);
            this.label9.Text = "Tags:";
            this.label9.Location = new System.Drawing.Point(12, 145);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(95, 18);
            this.textBox2.Location = new System.Drawing.Point(110, 142);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(160, 20);
            this.label10.Text = "Comments:";
            this.label10.Location = new System.Drawing.Point(12, 171);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(95, 18);
            this.textBox5.Location = new System.Drawing.Point(110, 168);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(160, 20);
            this.label11.Text = "Authors:";
            this.label11.Location = new System.Drawing.Point(12, 197);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(95, 18);
            this.textBox4.Location = new System.Drawing.Point(110, 194);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(160, 20);
            this.label12.Text = "Date taken:";
            this.label12.Location = new System.Drawing.Point(12, 223);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(95, 18);
            this.maskedTextBox1.Location = new System.Drawing.Point(110, 220);
            this.maskedTextBox1.Name = "maskedTextBox1";
            this.maskedTextBox1.Size = new System.Drawing.Size(160, 20);
            this.label13.Text = "Copyright:";
            this.label13.Location = new System.Drawing.Point(12, 249);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(95, 18);
            this.textBox11.Location = new System.Drawing.Point(110, 246);
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new System.Drawing.Size(160, 20);
            this.label14.Text = "Created:";
            this.label14.Location = new System.Drawing.Point(12, 275);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(95, 18);
            this.textBox9.ReadOnly = true;
            this.textBox9.Location = new System.Drawing.Point(110, 272);
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new System.Drawing.Size(160, 20);
            this.label15.Text = "Modified:";
            this.label15.Location = new System.Drawing.Point(12, 301);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(95, 18);
            this.textBox10.ReadOnly = true;
            this.textBox10.Location = new System.Drawing.Point(110, 298);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new System.Drawing.Size(160, 20);
            this.label22.Text = "Camera maker:";
            this.label22.Location = new System.Drawing.Point(290, 67);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(95, 18);
            this.textBox6.Location = new System.Drawing.Point(388, 64);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(160, 20);
            this.label23.Text = "Camera model:";
            this.label23.Location = new System.Drawing.Point(290, 93);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(95, 18);
            this.textBox7.Location = new System.Drawing.Point(388, 90);
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new System.Drawing.Size(160, 20);
            this.label24.Text = "Serial number:";
            this.label24.Location = new System.Drawing.Point(290, 119);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(95, 18);
            this.textBox12.Location = new System.Drawing.Point(388, 116);
            this.textBox12.Name = "textBox12";
            this.textBox12.Size = new System.Drawing.Size(160, 20);
            this.label25.Text = "Lens maker:";
            this.label25.Location = new System.Drawing.Point(290, 145);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(95, 18);
            this.textBox15.Location = new System.Drawing.Point(388, 142);
            this.textBox15.Name = "textBox15";
            this.textBox15.Size = new System.Drawing.Size(160, 20);
            this.label26.Text = "Lens model:";
            this.label26.Location = new System.Drawing.Point(290, 171);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(95, 18);
            this.textBox14.Location = new System.Drawing.Point(388, 168);
            this.textBox14.Name = "textBox14";
            this.textBox14.Size = new System.Drawing.Size(160, 20);
            this.label27.Text = "Flash maker:";
            this.label27.Location = new System.Drawing.Point(290, 197);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(95, 18);
            this.textBox1.Location = new System.Drawing.Point(388, 194);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(160, 20);
            this.label28.Text = "Flash model:";
            this.label28.Location = new System.Drawing.Point(290, 223);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(95, 18);
            this.textBox13.Location = new System.Drawing.Point(388, 220);
            this.textBox13.Name = "textBox13";
            this.textBox13.Size = new System.Drawing.Size(160, 20);
            this.label29.Text = "ISO speed:";
            this.label29.Location = new System.Drawing.Point(290, 249);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(95, 18);
            this.label16.Text = "-";
            this.label16.Location = new System.Drawing.Point(388, 249);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(160, 18);
            this.label30.Text = "F-stop:";
            this.label30.Location = new System.Drawing.Point(290, 275);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(95, 18);
            this.label17.Text = "-";
            this.label17.Location = new System.Drawing.Point(388, 275);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(160, 18);
            this.label31.Text = "Exposure time:";
            this.label31.Location = new System.Drawing.Point(290, 301);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(95, 18);
            this.label20.Text = "-";
            this.label20.Location = new System.Drawing.Point(388, 301);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(160, 18);
            this.label32.Text = "Exposure bias:";
            this.label32.Location = new System.Drawing.Point(290, 327);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(95, 18);
            this.label18.Text = "-";
            this.label18.Location = new System.Drawing.Point(388, 327);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(160, 18);
            this.label33.Text = "Focal length:";
            this.label33.Location = new System.Drawing.Point(290, 353);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(95, 18);
            this.label19.Text = "-";
            this.label19.Location = new System.Drawing.Point(388, 353);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(160, 18);
            this.label34.Text = "Max aperture:";
            this.label34.Location = new System.Drawing.Point(290, 379);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(95, 18);
            this.label21.Text = "-";
            this.label21.Location = new System.Drawing.Point(388, 379);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(160, 18);
            this.label37.Location = new System.Drawing.Point(12, 410);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(540, 18);
            this.specialButton2.Models = PhotoSun_13.Model.Blue;
            this.specialButton2.Text = "GPS";
            this.specialButton2.Location = new System.Drawing.Point(12, 436);
            this.specialButton2.Name = "specialButton2";
            this.specialButton2.Size = new System.Drawing.Size(105, 23);
            this.specialButton4.Models = PhotoSun_13.Model.Blue;
            this.specialButton4.Text = "All properties";
            this.specialButton4.Location = new System.Drawing.Point(125, 436);
            this.specialButton4.Name = "specialButton4";
            this.specialButton4.Size = new System.Drawing.Size(105, 23);
            this.specialButton3.Models = PhotoSun_13.Model.Blue;
            this.specialButton3.Text = "Save";
            this.specialButton3.Location = new System.Drawing.Point(447, 436);
            this.specialButton3.Name = "specialButton3";
            this.specialButton3.Size = new System.Drawing.Size(105, 23);
            // 
            // Form_MetaData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(564, 471);
            this.ForeColor = System.Drawing.Color.White;
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label1,
            this.label2,
            this.label6,
            this.label3,
            this.label7,
            this.label4,
            this.textBox3,
            this.label5,
            this.textBox8,
            this.label8,
            this.ratingStar1,
            this.label9,
            this.textBox2,
            this.label10,
            this.textBox5,
            this.label11,
            this.textBox4,
            this.label12,
            this.maskedTextBox1,
            this.label13,
            this.textBox11,
            this.label14,
            this.textBox9,
            this.label15,
            this.textBox10,
            this.label22,
            this.textBox6,
            this.label23,
            this.textBox7,
            this.label24,
            this.textBox12,
            this.label25,
            this.textBox15,
            this.label26,
            this.textBox14,
            this.label27,
            this.textBox1,
            this.label28,
            this.textBox13,
            this.label29,
            this.label16,
            this.label30,
            this.label17,
            this.label31,
            this.label20,
            this.label32,
            this.label18,
            this.label33,
            this.label19,
            this.label34,
            this.label21,
            this.label37,
            this.specialButton2,
            this.specialButton4,
            this.specialButton3});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_MetaData";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Metadata";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.Label label8;
        public PhotoSun_13.RatingStar ratingStar1;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label12;
        public System.Windows.Forms.MaskedTextBox maskedTextBox1;
        private System.Windows.Forms.Label label13;
        public System.Windows.Forms.TextBox textBox11;
        private System.Windows.Forms.Label label14;
        public System.Windows.Forms.TextBox textBox9;
        private System.Windows.Forms.Label label15;
        public System.Windows.Forms.TextBox textBox10;
        private System.Windows.Forms.Label label22;
        public System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.Label label23;
        public System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.Label label24;
        public System.Windows.Forms.TextBox textBox12;
        private System.Windows.Forms.Label label25;
        public System.Windows.Forms.TextBox textBox15;
        private System.Windows.Forms.Label label26;
        public System.Windows.Forms.TextBox textBox14;
        private System.Windows.Forms.Label label27;
        public System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label28;
        public System.Windows.Forms.TextBox textBox13;
        private System.Windows.Forms.Label label29;
        public System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label30;
        public System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label31;
        public System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label32;
        public System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label33;
        public System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label34;
        public System.Windows.Forms.Label label21;
        public System.Windows.Forms.Label label37;
        public PhotoSun_13.Buttonum specialButton2;
        public PhotoSun_13.Buttonum specialButton4;
        public PhotoSun_13.Buttonum specialButton3;
    }
}

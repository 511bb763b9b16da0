namespace PhotoSun_13
{
    partial class Form_Print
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
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.buttonum_Properties = new Buttonum();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.buttonum_Preview = new Buttonum();
            this.buttonum_Print = new Buttonum();
            this.buttonum_Close = new Buttonum();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(340, 255);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(12, 280);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 15);
            this.label1.Text = "Printer";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new System.Drawing.Point(65, 277);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(206, 21);
            this.comboBox1.TabIndex = 0;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // buttonum_Properties
            // 
            this.buttonum_Properties.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonum_Properties.Location = new System.Drawing.Point(277, 276);
            this.buttonum_Properties.Models = Model.Black;
            this.buttonum_Properties.Name = "buttonum_Properties";
            this.buttonum_Properties.Size = new System.Drawing.Size(75, 23);
            this.buttonum_Properties.TabIndex = 1;
            this.buttonum_Properties.Text = "Properties";
            this.buttonum_Properties.MouseClick += new System.Windows.Forms.MouseEventHandler(this.buttonum_Properties_MouseClick);
            // 
            // checkBox1
            // 
            this.checkBox1.Enabled = false;
            this.checkBox1.ForeColor = System.Drawing.Color.White;
            this.checkBox1.Location = new System.Drawing.Point(12, 306);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(340, 20);
            this.checkBox1.TabIndex = 2;
            this.checkBox1.Text = "All pictures in the folder";
            // 
            // buttonum_Preview
            // 
            this.buttonum_Preview.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonum_Preview.Location = new System.Drawing.Point(115, 335);
            this.buttonum_Preview.Models = Model.Blue;
            this.buttonum_Preview.Name = "buttonum_Preview";
            this.buttonum_Preview.Size = new System.Drawing.Size(75, 23);
            this.buttonum_Preview.TabIndex = 3;
            this.buttonum_Preview.Text = "Preview";
            this.buttonum_Preview.MouseClick += new System.Windows.Forms.MouseEventHandler(this.buttonum_Preview_MouseClick);
            // 
            // buttonum_Print
            // 
            this.buttonum_Print.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonum_Print.Location = new System.Drawing.Point(196, 335);
            this.buttonum_Print.Models = Model.Blue;
            this.buttonum_Print.Name = "buttonum_Print";
            this.buttonum_Print.Size = new System.Drawing.Size(75, 23);
            this.buttonum_Print.TabIndex = 4;
            this.buttonum_Print.Text = "Print";
            this.buttonum_Print.MouseClick += new System.Windows.Forms.MouseEventHandler(this.buttonum_Print_MouseClick);
            // 
            // buttonum_Close
            // 
            this.buttonum_Close.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonum_Close.Location = new System.Drawing.Point(277, 335);
            this.buttonum_Close.Models = Model.Black;
            this.buttonum_Close.Name = "buttonum_Close";
            this.buttonum_Close.Size = new System.Drawing.Size(75, 23);
            this.buttonum_Close.TabIndex = 5;
            this.buttonum_Close.Text = "Close";
            this.buttonum_Close.MouseClick += new System.Windows.Forms.MouseEventHandler(this.buttonum_Close_MouseClick);
            // 
            // printDocument1
            // 
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(600, 500);
            this.printPreviewDialog1.Document = this.printDocument1;
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            // 
            // Form_Print
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(364, 368);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.buttonum_Properties);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.buttonum_Preview);
            this.Controls.Add(this.buttonum_Print);
            this.Controls.Add(this.buttonum_Close);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Print";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print";
            this.Load += new System.EventHandler(this.Form_Print_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox comboBox1;
        private Buttonum buttonum_Properties;
        private System.Windows.Forms.CheckBox checkBox1;
        private Buttonum buttonum_Preview;
        private Buttonum buttonum_Print;
        private Buttonum buttonum_Close;
        public System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
    }
}

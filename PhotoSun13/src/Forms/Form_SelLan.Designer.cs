using System.Collections.Generic;
namespace PhotoSun_13.Forms
{
	public partial class Form_SelLan : global::System.Windows.Forms.Form
	{
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager res = new System.ComponentModel.ComponentResourceManager(typeof(Form_SelLan));
			this.label1 = new global::System.Windows.Forms.Label();
			this.comboBox1 = new global::System.Windows.Forms.ComboBox();
			this.buttonum_OK = new global::PhotoSun_13.Buttonum();
			this.pictureBox1 = new global::System.Windows.Forms.PictureBox();
			((global::System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
			base.SuspendLayout();
			this.label1.Font = new global::System.Drawing.Font("Tahoma", 9f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 162);
			this.label1.ForeColor = global::System.Drawing.Color.White;
			this.label1.Image = ((global::System.Drawing.Image)(res.GetObject("label1.Image")));
			this.label1.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			this.label1.Location = new global::System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new global::System.Drawing.Size(184, 41);
			this.label1.TabIndex = 0;
			this.label1.Text = "Select Language";
			this.label1.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
			this.comboBox1.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Items.AddRange(new object[]
			{
				"English",
				"Türkçe",
				"Deutsch",
				"Svenska",
				"Français"
			});
			this.comboBox1.Location = new global::System.Drawing.Point(8, 52);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new global::System.Drawing.Size(354, 21);
			this.comboBox1.TabIndex = 1;
			this.buttonum_OK.DialogResult = global::System.Windows.Forms.DialogResult.None;
			this.buttonum_OK.Location = new global::System.Drawing.Point(285, 97);
			this.buttonum_OK.Models = global::PhotoSun_13.Model.Blue;
			this.buttonum_OK.Name = "buttonum_OK";
			this.buttonum_OK.Size = new global::System.Drawing.Size(84, 23);
			this.buttonum_OK.TabIndex = 60;
			this.buttonum_OK.Text = "OK";
			this.buttonum_OK.MouseClick += new global::System.Windows.Forms.MouseEventHandler(this.buttonum_OK_MouseClick);
			this.pictureBox1.BackColor = global::System.Drawing.Color.Transparent;
			this.pictureBox1.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.pictureBox1.Image = ((global::System.Drawing.Image)(res.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new global::System.Drawing.Point(2, 80);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new global::System.Drawing.Size(371, 11);
			this.pictureBox1.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 59;
			this.pictureBox1.TabStop = false;
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = global::System.Drawing.Color.Gray;
			base.ClientSize = new global::System.Drawing.Size(374, 125);
			base.Controls.Add(this.buttonum_OK);
			base.Controls.Add(this.pictureBox1);
			base.Controls.Add(this.comboBox1);
			base.Controls.Add(this.label1);
			this.DoubleBuffered = true;
			this.Font = new global::System.Drawing.Font("Tahoma", 8.25f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			base.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((global::System.Drawing.Icon)(res.GetObject("$this.Icon")));
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "Form_SelLan";
			base.ShowInTaskbar = false;
			base.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "PhotoSun 14";
			base.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.Form_SelLan_FormClosing);
			((global::System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
			base.ResumeLayout(false);
		}
		private global::System.Windows.Forms.Label label1;
		private global::System.Windows.Forms.ComboBox comboBox1;
		private global::PhotoSun_13.Buttonum buttonum_OK;
		private global::System.Windows.Forms.PictureBox pictureBox1;
		private global::System.ComponentModel.IContainer components = null;
	}
}

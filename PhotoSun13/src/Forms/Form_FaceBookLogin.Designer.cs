namespace PhotoSun_13
{
    partial class Form_FaceBookLogin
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
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.buttonum_Login = new Buttonum();
            this.label10 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.buttonum_Share = new Buttonum();
            this.buttonum_Close = new Buttonum();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 15);
            this.label1.Text = "E-mail or phone";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(105, 12);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(250, 21);
            this.textBox1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 15);
            this.label2.Text = "Password";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(105, 39);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(250, 21);
            this.textBox2.TabIndex = 1;
            this.textBox2.UseSystemPasswordChar = true;
            // 
            // buttonum_Login
            // 
            this.buttonum_Login.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonum_Login.Location = new System.Drawing.Point(280, 66);
            this.buttonum_Login.Models = Model.Blue;
            this.buttonum_Login.Name = "buttonum_Login";
            this.buttonum_Login.Size = new System.Drawing.Size(75, 23);
            this.buttonum_Login.TabIndex = 2;
            this.buttonum_Login.Text = "Log in";
            this.buttonum_Login.MouseClick += new System.Windows.Forms.MouseEventHandler(this.buttonum_Login_MouseClick);
            // 
            // label10
            // 
            this.label10.AutoEllipsis = true;
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Location = new System.Drawing.Point(12, 100);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(343, 15);
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(12, 122);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 15);
            this.label3.Text = "Caption";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(105, 119);
            this.textBox3.Multiline = true;
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(250, 60);
            this.textBox3.TabIndex = 3;
            // 
            // buttonum_Share
            // 
            this.buttonum_Share.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonum_Share.Enabled = false;
            this.buttonum_Share.Location = new System.Drawing.Point(199, 188);
            this.buttonum_Share.Models = Model.Blue;
            this.buttonum_Share.Name = "buttonum_Share";
            this.buttonum_Share.Size = new System.Drawing.Size(75, 23);
            this.buttonum_Share.TabIndex = 4;
            this.buttonum_Share.Text = "Share";
            this.buttonum_Share.MouseClick += new System.Windows.Forms.MouseEventHandler(this.buttonum_Share_MouseClick);
            // 
            // buttonum_Close
            // 
            this.buttonum_Close.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonum_Close.Location = new System.Drawing.Point(280, 188);
            this.buttonum_Close.Models = Model.Black;
            this.buttonum_Close.Name = "buttonum_Close";
            this.buttonum_Close.Size = new System.Drawing.Size(75, 23);
            this.buttonum_Close.TabIndex = 5;
            this.buttonum_Close.Text = "Close";
            this.buttonum_Close.MouseClick += new System.Windows.Forms.MouseEventHandler(this.buttonum_Close_MouseClick);
            // 
            // label4
            // 
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(12, 218);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(343, 30);
            // 
            // Form_FaceBookLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(367, 252);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.buttonum_Login);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.buttonum_Share);
            this.Controls.Add(this.buttonum_Close);
            this.Controls.Add(this.label4);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_FaceBookLogin";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Facebook";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox2;
        private Buttonum buttonum_Login;
        public System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox3;
        private Buttonum buttonum_Share;
        private Buttonum buttonum_Close;
        private System.Windows.Forms.Label label4;
    }
}

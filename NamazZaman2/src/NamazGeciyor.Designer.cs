namespace Namaz_Zamanı2
{
	partial class NamazGeciyor
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label MesajLBL;
		private System.Windows.Forms.Button Anladim_BTN;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NamazGeciyor));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.MesajLBL = new System.Windows.Forms.Label();
			this.Anladim_BTN = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(69, 2);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(150, 100);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 5;
			this.pictureBox1.TabStop = false;
			// 
			// MesajLBL
			// 
			this.MesajLBL.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.MesajLBL.ForeColor = System.Drawing.Color.Red;
			this.MesajLBL.Location = new System.Drawing.Point(7, 124);
			this.MesajLBL.Name = "MesajLBL";
			this.MesajLBL.Size = new System.Drawing.Size(302, 23);
			this.MesajLBL.TabIndex = 4;
			this.MesajLBL.Text = ".......";
			this.MesajLBL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Anladim_BTN
			// 
			this.Anladim_BTN.AutoSize = true;
			this.Anladim_BTN.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.Anladim_BTN.Location = new System.Drawing.Point(216, 150);
			this.Anladim_BTN.Name = "Anladim_BTN";
			this.Anladim_BTN.Size = new System.Drawing.Size(93, 35);
			this.Anladim_BTN.TabIndex = 3;
			this.Anladim_BTN.Text = "Anladım...";
			this.Anladim_BTN.UseVisualStyleBackColor = true;
			this.Anladim_BTN.Click += new System.EventHandler(this.Anladim_BTN_Click);
			// 
			// NamazGeciyor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(317, 193);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.MesajLBL);
			this.Controls.Add(this.Anladim_BTN);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "NamazGeciyor";
			this.Text = "****---___  NAMAZ GEÇİYOR ___---****";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.NamazGeciyor_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

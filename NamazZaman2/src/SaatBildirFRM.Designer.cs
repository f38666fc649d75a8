namespace Namaz_Zamanı2
{
    partial class SaatBildirFRM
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
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.Aktar_LBL = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.FontuBuyuttoolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.FontuKucult_toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.SaatBildir_contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.buKonumuKaydetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaatBildirFrmLOC_toolStripTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.uyarıModundanNormalModaGeçToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.test2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TEST_LBL = new System.Windows.Forms.Label();
            this.FormModu_LBL = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            this.SaatBildir_contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Aktar_LBL
            // 
            this.Aktar_LBL.AutoSize = true;
            this.Aktar_LBL.BackColor = System.Drawing.Color.MediumSeaGreen;
            this.Aktar_LBL.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Aktar_LBL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Aktar_LBL.Font = new System.Drawing.Font("Calibri", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Aktar_LBL.Location = new System.Drawing.Point(0, 0);
            this.Aktar_LBL.Name = "Aktar_LBL";
            this.Aktar_LBL.Size = new System.Drawing.Size(17, 13);
            this.Aktar_LBL.TabIndex = 0;
            this.Aktar_LBL.Text = "99";
            this.Aktar_LBL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Aktar_LBL.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Aktar_LBL_MouseDown);
            this.Aktar_LBL.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Aktar_LBL_MouseMove);
            this.Aktar_LBL.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Aktar_LBL_MouseUp);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.menuStrip1.Font = new System.Drawing.Font("Segoe UI", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Document);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FontuBuyuttoolStripMenuItem1,
            this.FontuKucult_toolStripMenuItem2});
            this.menuStrip1.Location = new System.Drawing.Point(20, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(70, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.Visible = false;
            // 
            // FontuBuyuttoolStripMenuItem1
            // 
            this.FontuBuyuttoolStripMenuItem1.Name = "FontuBuyuttoolStripMenuItem1";
            this.FontuBuyuttoolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Up)));
            this.FontuBuyuttoolStripMenuItem1.Size = new System.Drawing.Size(31, 20);
            this.FontuBuyuttoolStripMenuItem1.Text = "Fontu Büyüt";
            this.FontuBuyuttoolStripMenuItem1.Click += new System.EventHandler(this.FontuBuyuttoolStripMenuItem1_Click);
            // 
            // FontuKucult_toolStripMenuItem2
            // 
            this.FontuKucult_toolStripMenuItem2.Name = "FontuKucult_toolStripMenuItem2";
            this.FontuKucult_toolStripMenuItem2.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Down)));
            this.FontuKucult_toolStripMenuItem2.Size = new System.Drawing.Size(31, 20);
            this.FontuKucult_toolStripMenuItem2.Text = "Fontu küçült";
            this.FontuKucult_toolStripMenuItem2.Click += new System.EventHandler(this.FontuKucult_toolStripMenuItem2_Click);
            // 
            // SaatBildir_contextMenuStrip
            // 
            this.SaatBildir_contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buKonumuKaydetToolStripMenuItem,
            this.SaatBildirFrmLOC_toolStripTextBox,
            this.uyarıModundanNormalModaGeçToolStripMenuItem,
            this.testToolStripMenuItem,
            this.test2ToolStripMenuItem});
            this.SaatBildir_contextMenuStrip.Name = "SaatBildir_contextMenuStrip";
            this.SaatBildir_contextMenuStrip.Size = new System.Drawing.Size(261, 117);
            // 
            // buKonumuKaydetToolStripMenuItem
            // 
            this.buKonumuKaydetToolStripMenuItem.Name = "buKonumuKaydetToolStripMenuItem";
            this.buKonumuKaydetToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.buKonumuKaydetToolStripMenuItem.Text = "Bu konumu ve font boyunu kaydet";
            this.buKonumuKaydetToolStripMenuItem.Click += new System.EventHandler(this.buKonumuKaydetToolStripMenuItem_Click);
            // 
            // SaatBildirFrmLOC_toolStripTextBox
            // 
            this.SaatBildirFrmLOC_toolStripTextBox.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.SaatBildirFrmLOC_toolStripTextBox.Name = "SaatBildirFrmLOC_toolStripTextBox";
            this.SaatBildirFrmLOC_toolStripTextBox.ReadOnly = true;
            this.SaatBildirFrmLOC_toolStripTextBox.Size = new System.Drawing.Size(200, 23);
            // 
            // uyarıModundanNormalModaGeçToolStripMenuItem
            // 
            this.uyarıModundanNormalModaGeçToolStripMenuItem.Name = "uyarıModundanNormalModaGeçToolStripMenuItem";
            this.uyarıModundanNormalModaGeçToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.uyarıModundanNormalModaGeçToolStripMenuItem.Text = "Uyarı modu >>  Normal mod";
            this.uyarıModundanNormalModaGeçToolStripMenuItem.Click += new System.EventHandler(this.uyarıModundanNormalModaGeçToolStripMenuItem_Click);
            // 
            // testToolStripMenuItem
            // 
            this.testToolStripMenuItem.Name = "testToolStripMenuItem";
            this.testToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.testToolStripMenuItem.Text = "Test Küçült";
            this.testToolStripMenuItem.Click += new System.EventHandler(this.testToolStripMenuItem_Click);
            // 
            // test2ToolStripMenuItem
            // 
            this.test2ToolStripMenuItem.Name = "test2ToolStripMenuItem";
            this.test2ToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.test2ToolStripMenuItem.Text = "Test Büyüt";
            this.test2ToolStripMenuItem.Click += new System.EventHandler(this.test2ToolStripMenuItem_Click);
            // 
            // TEST_LBL
            // 
            this.TEST_LBL.AutoSize = true;
            this.TEST_LBL.BackColor = System.Drawing.Color.Transparent;
            this.TEST_LBL.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TEST_LBL.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(162)));
            this.TEST_LBL.ForeColor = System.Drawing.Color.IndianRed;
            this.TEST_LBL.Location = new System.Drawing.Point(0, 5);
            this.TEST_LBL.Name = "TEST_LBL";
            this.TEST_LBL.Size = new System.Drawing.Size(19, 14);
            this.TEST_LBL.TabIndex = 2;
            this.TEST_LBL.Text = "99";
            this.TEST_LBL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TEST_LBL.Visible = false;
            this.TEST_LBL.Click += new System.EventHandler(this.TEST_LBL_Click);
            // 
            // FormModu_LBL
            // 
            this.FormModu_LBL.BackColor = System.Drawing.Color.LightSalmon;
            this.FormModu_LBL.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FormModu_LBL.Font = new System.Drawing.Font("Calibri", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.FormModu_LBL.ForeColor = System.Drawing.Color.MidnightBlue;
            this.FormModu_LBL.Location = new System.Drawing.Point(30, 7);
            this.FormModu_LBL.Name = "FormModu_LBL";
            this.FormModu_LBL.Size = new System.Drawing.Size(15, 17);
            this.FormModu_LBL.TabIndex = 3;
            this.FormModu_LBL.Text = "U";
            this.FormModu_LBL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FormModu_LBL.Visible = false;
            this.FormModu_LBL.TextChanged += new System.EventHandler(this.FormModu_LBL_TextChanged);
            // 
            // SaatBildirFRM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(48, 26);
            this.ContextMenuStrip = this.SaatBildir_contextMenuStrip;
            this.Controls.Add(this.FormModu_LBL);
            this.Controls.Add(this.TEST_LBL);
            this.Controls.Add(this.Aktar_LBL);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaatBildirFRM";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "SaatBildir";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.SaatBildir_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.SaatBildir_contextMenuStrip.ResumeLayout(false);
            this.SaatBildir_contextMenuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label AKtar_Label;
        private bool mouseDown;
        private System.Drawing.Point lastLocation;
        private float InitialFontSize;
        private System.Drawing.Point OrgLoc;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label Aktar_LBL;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem FontuBuyuttoolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem FontuKucult_toolStripMenuItem2;
        private Fonks_Lib.XML_Works XW = new Fonks_Lib.XML_Works();
        private System.Windows.Forms.ContextMenuStrip SaatBildir_contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem buKonumuKaydetToolStripMenuItem;
        private System.Windows.Forms.ToolStripTextBox SaatBildirFrmLOC_toolStripTextBox;
        private System.Windows.Forms.Label TEST_LBL;
        private System.Windows.Forms.Label FormModu_LBL;
        private System.Windows.Forms.ToolStripMenuItem uyarıModundanNormalModaGeçToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem testToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem test2ToolStripMenuItem;
        private int EkraninEnAlti = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
        private int EkraninEnSagi = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
        string NL = System.Environment.NewLine;
        private fonksiyonlar_lokal Fn = new fonksiyonlar_lokal();
        private Fonks_Lib.Fonksiyonlar fn = new Fonks_Lib.Fonksiyonlar();
        private bool UyariModuAktif = true;
    }
}

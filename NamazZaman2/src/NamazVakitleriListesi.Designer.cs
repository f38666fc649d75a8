namespace Namaz_Zamanı2
{
    partial class NamazVakitleriListesi
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox SorguSatir_TXT;
        private System.Windows.Forms.Button ExceleExport_BTN;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button NamazVakitleri_srg_BTN;
        private Telerik.WinControls.UI.RadGridView NamazVakitleriTablosu_radGridView;
        private System.Windows.Forms.DateTimePicker BaslamaTarihi_DTP;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;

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
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NamazVakitleriListesi));
            this.panel2 = new System.Windows.Forms.Panel();
            this.BaslamaTarihi_DTP = new System.Windows.Forms.DateTimePicker();
            this.SorguSatir_TXT = new System.Windows.Forms.TextBox();
            this.ExceleExport_BTN = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.NamazVakitleri_srg_BTN = new System.Windows.Forms.Button();
            this.NamazVakitleriTablosu_radGridView = new Telerik.WinControls.UI.RadGridView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NamazVakitleriTablosu_radGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NamazVakitleriTablosu_radGridView.MasterTemplate)).BeginInit();
            this.NamazVakitleriTablosu_radGridView.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.BaslamaTarihi_DTP);
            this.panel2.Controls.Add(this.SorguSatir_TXT);
            this.panel2.Controls.Add(this.ExceleExport_BTN);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.NamazVakitleri_srg_BTN);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(634, 43);
            this.panel2.TabIndex = 94;
            // 
            // BaslamaTarihi_DTP
            // 
            this.BaslamaTarihi_DTP.Location = new System.Drawing.Point(110, 9);
            this.BaslamaTarihi_DTP.Name = "BaslamaTarihi_DTP";
            this.BaslamaTarihi_DTP.ShowCheckBox = true;
            this.BaslamaTarihi_DTP.Size = new System.Drawing.Size(200, 20);
            this.BaslamaTarihi_DTP.TabIndex = 104;
            // 
            // SorguSatir_TXT
            // 
            this.SorguSatir_TXT.Location = new System.Drawing.Point(329, 10);
            this.SorguSatir_TXT.Name = "SorguSatir_TXT";
            this.SorguSatir_TXT.Size = new System.Drawing.Size(31, 20);
            this.SorguSatir_TXT.TabIndex = 103;
            this.SorguSatir_TXT.Text = "100";
            this.SorguSatir_TXT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ExceleExport_BTN
            // 
            this.ExceleExport_BTN.BackgroundImage = global::Namaz_Zamanı2.Properties.Resources.Excel_2013_48;
            this.ExceleExport_BTN.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ExceleExport_BTN.Location = new System.Drawing.Point(498, 7);
            this.ExceleExport_BTN.Name = "ExceleExport_BTN";
            this.ExceleExport_BTN.Size = new System.Drawing.Size(30, 30);
            this.ExceleExport_BTN.TabIndex = 93;
            this.ExceleExport_BTN.UseVisualStyleBackColor = true;
            this.ExceleExport_BTN.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 13);
            this.label3.TabIndex = 65;
            this.label3.Text = "Namaz Vakitleri";
            // 
            // NamazVakitleri_srg_BTN
            // 
            this.NamazVakitleri_srg_BTN.Location = new System.Drawing.Point(392, 10);
            this.NamazVakitleri_srg_BTN.Name = "NamazVakitleri_srg_BTN";
            this.NamazVakitleri_srg_BTN.Size = new System.Drawing.Size(86, 23);
            this.NamazVakitleri_srg_BTN.TabIndex = 64;
            this.NamazVakitleri_srg_BTN.Text = "Listele";
            this.NamazVakitleri_srg_BTN.UseVisualStyleBackColor = true;
            this.NamazVakitleri_srg_BTN.Click += new System.EventHandler(this.NamazVakitleri_srg_BTN_Click);
            // 
            // NamazVakitleriTablosu_radGridView
            // 
            this.NamazVakitleriTablosu_radGridView.Controls.Add(this.statusStrip1);
            this.NamazVakitleriTablosu_radGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NamazVakitleriTablosu_radGridView.Location = new System.Drawing.Point(0, 43);
            this.NamazVakitleriTablosu_radGridView.MasterTemplate.AllowAddNewRow = false;
            this.NamazVakitleriTablosu_radGridView.MasterTemplate.EnableGrouping = false;
            this.NamazVakitleriTablosu_radGridView.MasterTemplate.ShowRowHeaderColumn = false;
            this.NamazVakitleriTablosu_radGridView.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.NamazVakitleriTablosu_radGridView.Name = "NamazVakitleriTablosu_radGridView";
            this.NamazVakitleriTablosu_radGridView.Size = new System.Drawing.Size(634, 389);
            this.NamazVakitleriTablosu_radGridView.TabIndex = 96;
            this.NamazVakitleriTablosu_radGridView.ViewCellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.NamazVakitleriTablosu_radGridView_ViewCellFormatting);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 444);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(954, 22);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            this.statusStrip1.Visible = false;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(88, 17);
            this.toolStripStatusLabel1.Text = "Namaz Vakitleri";
            // 
            // NamazVakitleriListesi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 432);
            this.Controls.Add(this.NamazVakitleriTablosu_radGridView);
            this.Controls.Add(this.panel2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(650, 1000);
            this.Name = "NamazVakitleriListesi";
            this.Text = "Namaz Vakitleri Tablosu";
            this.Load += new System.EventHandler(this.NamazVakitleriListesi_Load);
            this.Resize += new System.EventHandler(this.NamazVakitleriListesi_Resize);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NamazVakitleriTablosu_radGridView.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NamazVakitleriTablosu_radGridView)).EndInit();
            this.NamazVakitleriTablosu_radGridView.ResumeLayout(false);
            this.NamazVakitleriTablosu_radGridView.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

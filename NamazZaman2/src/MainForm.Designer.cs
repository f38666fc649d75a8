namespace Namaz_Zamanı2
{
    partial class MainForm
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
            this.Tarih_LBL = new System.Windows.Forms.Label();
            this.HicriTarih_LBL = new System.Windows.Forms.Label();
            this.ImsakBaslik_LBL = new System.Windows.Forms.Label();
            this.Imsak_LBL = new System.Windows.Forms.Label();
            this.GunesBaslik_LBL = new System.Windows.Forms.Label();
            this.Gunes_LBL = new System.Windows.Forms.Label();
            this.OgleBaslik_LBL = new System.Windows.Forms.Label();
            this.Ogle_LBL = new System.Windows.Forms.Label();
            this.IkindiBaslik_LBL = new System.Windows.Forms.Label();
            this.Ikindi_LBL = new System.Windows.Forms.Label();
            this.AksamBaslik_LBL = new System.Windows.Forms.Label();
            this.Aksam_LBL = new System.Windows.Forms.Label();
            this.YatsiBaslik_LBL = new System.Windows.Forms.Label();
            this.Yatsi_LBL = new System.Windows.Forms.Label();
            this.SiradakiVakit_LBL = new System.Windows.Forms.Label();
            this.KalanSure_LBL = new System.Windows.Forms.Label();
            this.Durum_LBL = new System.Windows.Forms.Label();
            this.TakvimBaslik_LBL = new System.Windows.Forms.Label();
            this.SehirBaslik_LBL = new System.Windows.Forms.Label();
            this.CumaBaslik_LBL = new System.Windows.Forms.Label();
            this.TestBasSaatiBaslik_LBL = new System.Windows.Forms.Label();
            this.Takvim_CMB = new System.Windows.Forms.ComboBox();
            this.Sehir_CMB = new System.Windows.Forms.ComboBox();
            this.CumaHatirlatma_TXT = new System.Windows.Forms.TextBox();
            this.TestModu_CHK = new System.Windows.Forms.CheckBox();
            this.TestBasSaati_DTP = new System.Windows.Forms.DateTimePicker();
            this.Kaydet_BTN = new System.Windows.Forms.Button();
            this.Listele_BTN = new System.Windows.Forms.Button();
            this.Ayarlar_GRP = new System.Windows.Forms.GroupBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.Ayarlar_GRP.SuspendLayout();
            this.SuspendLayout();
            // 
            // Tarih_LBL
            // 
            this.Tarih_LBL.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Tarih_LBL.Location = new System.Drawing.Point(12, 9);
            this.Tarih_LBL.Name = "Tarih_LBL";
            this.Tarih_LBL.Size = new System.Drawing.Size(140, 23);
            this.Tarih_LBL.Text = "--.--.----";
            // 
            // HicriTarih_LBL
            // 
            this.HicriTarih_LBL.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.HicriTarih_LBL.ForeColor = System.Drawing.Color.DarkRed;
            this.HicriTarih_LBL.Location = new System.Drawing.Point(158, 9);
            this.HicriTarih_LBL.Name = "HicriTarih_LBL";
            this.HicriTarih_LBL.Size = new System.Drawing.Size(170, 23);
            this.HicriTarih_LBL.Text = "";
            this.HicriTarih_LBL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ImsakBaslik_LBL
            // 
            this.ImsakBaslik_LBL.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.ImsakBaslik_LBL.Location = new System.Drawing.Point(12, 40);
            this.ImsakBaslik_LBL.Name = "ImsakBaslik_LBL";
            this.ImsakBaslik_LBL.Size = new System.Drawing.Size(90, 23);
            this.ImsakBaslik_LBL.Text = "İmsak";
            // 
            // Imsak_LBL
            // 
            this.Imsak_LBL.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Imsak_LBL.ForeColor = System.Drawing.Color.MidnightBlue;
            this.Imsak_LBL.Location = new System.Drawing.Point(108, 40);
            this.Imsak_LBL.Name = "Imsak_LBL";
            this.Imsak_LBL.Size = new System.Drawing.Size(80, 23);
            this.Imsak_LBL.Text = "--:--";
            // 
            // GunesBaslik_LBL
            // 
            this.GunesBaslik_LBL.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.GunesBaslik_LBL.Location = new System.Drawing.Point(12, 66);
            this.GunesBaslik_LBL.Name = "GunesBaslik_LBL";
            this.GunesBaslik_LBL.Size = new System.Drawing.Size(90, 23);
            this.GunesBaslik_LBL.Text = "Güneş";
            // 
            // Gunes_LBL
            // 
            this.Gunes_LBL.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Gunes_LBL.ForeColor = System.Drawing.Color.MidnightBlue;
            this.Gunes_LBL.Location = new System.Drawing.Point(108, 66);
            this.Gunes_LBL.Name = "Gunes_LBL";
            this.Gunes_LBL.Size = new System.Drawing.Size(80, 23);
            this.Gunes_LBL.Text = "--:--";
            // 
            // OgleBaslik_LBL
            // 
            this.OgleBaslik_LBL.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.OgleBaslik_LBL.Location = new System.Drawing.Point(12, 92);
            this.OgleBaslik_LBL.Name = "OgleBaslik_LBL";
            this.OgleBaslik_LBL.Size = new System.Drawing.Size(90, 23);
            this.OgleBaslik_LBL.Text = "Öğle";
            // 
            // Ogle_LBL
            // 
            this.Ogle_LBL.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Ogle_LBL.ForeColor = System.Drawing.Color.MidnightBlue;
            this.Ogle_LBL.Location = new System.Drawing.Point(108, 92);
            this.Ogle_LBL.Name = "Ogle_LBL";
            this.Ogle_LBL.Size = new System.Drawing.Size(80, 23);
            this.Ogle_LBL.Text = "--:--";
            // 
            // IkindiBaslik_LBL
            // 
            this.IkindiBaslik_LBL.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.IkindiBaslik_LBL.Location = new System.Drawing.Point(12, 118);
            this.IkindiBaslik_LBL.Name = "IkindiBaslik_LBL";
            this.IkindiBaslik_LBL.Size = new System.Drawing.Size(90, 23);
            this.IkindiBaslik_LBL.Text = "İkindi";
            // 
            // Ikindi_LBL
            // 
            this.Ikindi_LBL.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Ikindi_LBL.ForeColor = System.Drawing.Color.MidnightBlue;
            this.Ikindi_LBL.Location = new System.Drawing.Point(108, 118);
            this.Ikindi_LBL.Name = "Ikindi_LBL";
            this.Ikindi_LBL.Size = new System.Drawing.Size(80, 23);
            this.Ikindi_LBL.Text = "--:--";
            // 
            // AksamBaslik_LBL
            // 
            this.AksamBaslik_LBL.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.AksamBaslik_LBL.Location = new System.Drawing.Point(12, 144);
            this.AksamBaslik_LBL.Name = "AksamBaslik_LBL";
            this.AksamBaslik_LBL.Size = new System.Drawing.Size(90, 23);
            this.AksamBaslik_LBL.Text = "Akşam";
            // 
            // Aksam_LBL
            // 
            this.Aksam_LBL.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Aksam_LBL.ForeColor = System.Drawing.Color.MidnightBlue;
            this.Aksam_LBL.Location = new System.Drawing.Point(108, 144);
            this.Aksam_LBL.Name = "Aksam_LBL";
            this.Aksam_LBL.Size = new System.Drawing.Size(80, 23);
            this.Aksam_LBL.Text = "--:--";
            // 
            // YatsiBaslik_LBL
            // 
            this.YatsiBaslik_LBL.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.YatsiBaslik_LBL.Location = new System.Drawing.Point(12, 170);
            this.YatsiBaslik_LBL.Name = "YatsiBaslik_LBL";
            this.YatsiBaslik_LBL.Size = new System.Drawing.Size(90, 23);
            this.YatsiBaslik_LBL.Text = "Yatsı";
            // 
            // Yatsi_LBL
            // 
            this.Yatsi_LBL.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Yatsi_LBL.ForeColor = System.Drawing.Color.MidnightBlue;
            this.Yatsi_LBL.Location = new System.Drawing.Point(108, 170);
            this.Yatsi_LBL.Name = "Yatsi_LBL";
            this.Yatsi_LBL.Size = new System.Drawing.Size(80, 23);
            this.Yatsi_LBL.Text = "--:--";
            // 
            // SiradakiVakit_LBL
            // 
            this.SiradakiVakit_LBL.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.SiradakiVakit_LBL.Location = new System.Drawing.Point(12, 202);
            this.SiradakiVakit_LBL.Name = "SiradakiVakit_LBL";
            this.SiradakiVakit_LBL.Size = new System.Drawing.Size(220, 23);
            this.SiradakiVakit_LBL.Text = "";
            // 
            // KalanSure_LBL
            // 
            this.KalanSure_LBL.Font = new System.Drawing.Font("Calibri", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.KalanSure_LBL.ForeColor = System.Drawing.Color.Green;
            this.KalanSure_LBL.Location = new System.Drawing.Point(232, 196);
            this.KalanSure_LBL.Name = "KalanSure_LBL";
            this.KalanSure_LBL.Size = new System.Drawing.Size(96, 36);
            this.KalanSure_LBL.Text = "--";
            this.KalanSure_LBL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Durum_LBL
            // 
            this.Durum_LBL.ForeColor = System.Drawing.Color.Red;
            this.Durum_LBL.Location = new System.Drawing.Point(12, 236);
            this.Durum_LBL.Name = "Durum_LBL";
            this.Durum_LBL.Size = new System.Drawing.Size(316, 36);
            this.Durum_LBL.Text = "";
            // 
            // TakvimBaslik_LBL
            // 
            this.TakvimBaslik_LBL.Location = new System.Drawing.Point(8, 22);
            this.TakvimBaslik_LBL.Name = "TakvimBaslik_LBL";
            this.TakvimBaslik_LBL.Size = new System.Drawing.Size(110, 20);
            this.TakvimBaslik_LBL.Text = "Takvim";
            // 
            // SehirBaslik_LBL
            // 
            this.SehirBaslik_LBL.Location = new System.Drawing.Point(8, 49);
            this.SehirBaslik_LBL.Name = "SehirBaslik_LBL";
            this.SehirBaslik_LBL.Size = new System.Drawing.Size(110, 20);
            this.SehirBaslik_LBL.Text = "Şehir";
            // 
            // CumaBaslik_LBL
            // 
            this.CumaBaslik_LBL.Location = new System.Drawing.Point(8, 76);
            this.CumaBaslik_LBL.Name = "CumaBaslik_LBL";
            this.CumaBaslik_LBL.Size = new System.Drawing.Size(110, 20);
            this.CumaBaslik_LBL.Text = "Cuma hatırlatma (dk)";
            // 
            // TestBasSaatiBaslik_LBL
            // 
            this.TestBasSaatiBaslik_LBL.Location = new System.Drawing.Point(8, 130);
            this.TestBasSaatiBaslik_LBL.Name = "TestBasSaatiBaslik_LBL";
            this.TestBasSaatiBaslik_LBL.Size = new System.Drawing.Size(110, 20);
            this.TestBasSaatiBaslik_LBL.Text = "Test başlama saati";
            // 
            // Takvim_CMB
            // 
            this.Takvim_CMB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Takvim_CMB.FormattingEnabled = true;
            this.Takvim_CMB.Items.AddRange(new object[] {
            "Diyanet Takvimi",
            "Fazilet Takvimi",
            "Türkiye Gazetesi Takvimi"});
            this.Takvim_CMB.Location = new System.Drawing.Point(124, 19);
            this.Takvim_CMB.Name = "Takvim_CMB";
            this.Takvim_CMB.Size = new System.Drawing.Size(180, 21);
            this.Takvim_CMB.TabIndex = 0;
            // 
            // Sehir_CMB
            // 
            this.Sehir_CMB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Sehir_CMB.FormattingEnabled = true;
            this.Sehir_CMB.Location = new System.Drawing.Point(124, 46);
            this.Sehir_CMB.Name = "Sehir_CMB";
            this.Sehir_CMB.Size = new System.Drawing.Size(180, 21);
            this.Sehir_CMB.TabIndex = 1;
            // 
            // CumaHatirlatma_TXT
            // 
            this.CumaHatirlatma_TXT.Location = new System.Drawing.Point(124, 73);
            this.CumaHatirlatma_TXT.Name = "CumaHatirlatma_TXT";
            this.CumaHatirlatma_TXT.Size = new System.Drawing.Size(50, 20);
            this.CumaHatirlatma_TXT.TabIndex = 2;
            // 
            // TestModu_CHK
            // 
            this.TestModu_CHK.AutoSize = true;
            this.TestModu_CHK.Location = new System.Drawing.Point(124, 102);
            this.TestModu_CHK.Name = "TestModu_CHK";
            this.TestModu_CHK.Size = new System.Drawing.Size(76, 17);
            this.TestModu_CHK.TabIndex = 3;
            this.TestModu_CHK.Text = "Test modu";
            this.TestModu_CHK.UseVisualStyleBackColor = true;
            // 
            // TestBasSaati_DTP
            // 
            this.TestBasSaati_DTP.CustomFormat = "dd.MM.yyyy HH:mm";
            this.TestBasSaati_DTP.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.TestBasSaati_DTP.Location = new System.Drawing.Point(124, 127);
            this.TestBasSaati_DTP.Name = "TestBasSaati_DTP";
            this.TestBasSaati_DTP.Size = new System.Drawing.Size(180, 20);
            this.TestBasSaati_DTP.TabIndex = 4;
            // 
            // Kaydet_BTN
            // 
            this.Kaydet_BTN.Location = new System.Drawing.Point(214, 156);
            this.Kaydet_BTN.Name = "Kaydet_BTN";
            this.Kaydet_BTN.Size = new System.Drawing.Size(90, 25);
            this.Kaydet_BTN.TabIndex = 5;
            this.Kaydet_BTN.Text = "Kaydet";
            this.Kaydet_BTN.UseVisualStyleBackColor = true;
            this.Kaydet_BTN.Click += new System.EventHandler(this.Kaydet_BTN_Click);
            // 
            // Listele_BTN
            // 
            this.Listele_BTN.Location = new System.Drawing.Point(12, 474);
            this.Listele_BTN.Name = "Listele_BTN";
            this.Listele_BTN.Size = new System.Drawing.Size(316, 27);
            this.Listele_BTN.TabIndex = 0;
            this.Listele_BTN.Text = "Namaz Vakitleri Listesi";
            this.Listele_BTN.UseVisualStyleBackColor = true;
            this.Listele_BTN.Click += new System.EventHandler(this.Listele_BTN_Click);
            // 
            // Ayarlar_GRP
            // 
            this.Ayarlar_GRP.Controls.Add(this.TakvimBaslik_LBL);
            this.Ayarlar_GRP.Controls.Add(this.Takvim_CMB);
            this.Ayarlar_GRP.Controls.Add(this.SehirBaslik_LBL);
            this.Ayarlar_GRP.Controls.Add(this.Sehir_CMB);
            this.Ayarlar_GRP.Controls.Add(this.CumaBaslik_LBL);
            this.Ayarlar_GRP.Controls.Add(this.CumaHatirlatma_TXT);
            this.Ayarlar_GRP.Controls.Add(this.TestModu_CHK);
            this.Ayarlar_GRP.Controls.Add(this.TestBasSaatiBaslik_LBL);
            this.Ayarlar_GRP.Controls.Add(this.TestBasSaati_DTP);
            this.Ayarlar_GRP.Controls.Add(this.Kaydet_BTN);
            this.Ayarlar_GRP.Location = new System.Drawing.Point(12, 276);
            this.Ayarlar_GRP.Name = "Ayarlar_GRP";
            this.Ayarlar_GRP.Size = new System.Drawing.Size(316, 190);
            this.Ayarlar_GRP.TabIndex = 1;
            this.Ayarlar_GRP.TabStop = false;
            this.Ayarlar_GRP.Text = "Ayarlar";
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 511);
            this.Controls.Add(this.Ayarlar_GRP);
            this.Controls.Add(this.Listele_BTN);
            this.Controls.Add(this.Durum_LBL);
            this.Controls.Add(this.KalanSure_LBL);
            this.Controls.Add(this.SiradakiVakit_LBL);
            this.Controls.Add(this.Yatsi_LBL);
            this.Controls.Add(this.YatsiBaslik_LBL);
            this.Controls.Add(this.Aksam_LBL);
            this.Controls.Add(this.AksamBaslik_LBL);
            this.Controls.Add(this.Ikindi_LBL);
            this.Controls.Add(this.IkindiBaslik_LBL);
            this.Controls.Add(this.Ogle_LBL);
            this.Controls.Add(this.OgleBaslik_LBL);
            this.Controls.Add(this.Gunes_LBL);
            this.Controls.Add(this.GunesBaslik_LBL);
            this.Controls.Add(this.Imsak_LBL);
            this.Controls.Add(this.ImsakBaslik_LBL);
            this.Controls.Add(this.HicriTarih_LBL);
            this.Controls.Add(this.Tarih_LBL);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Namaz Zamanı";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Ayarlar_GRP.ResumeLayout(false);
            this.Ayarlar_GRP.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label Tarih_LBL;
        private System.Windows.Forms.Label HicriTarih_LBL;
        private System.Windows.Forms.Label ImsakBaslik_LBL;
        private System.Windows.Forms.Label Imsak_LBL;
        private System.Windows.Forms.Label GunesBaslik_LBL;
        private System.Windows.Forms.Label Gunes_LBL;
        private System.Windows.Forms.Label OgleBaslik_LBL;
        private System.Windows.Forms.Label Ogle_LBL;
        private System.Windows.Forms.Label IkindiBaslik_LBL;
        private System.Windows.Forms.Label Ikindi_LBL;
        private System.Windows.Forms.Label AksamBaslik_LBL;
        private System.Windows.Forms.Label Aksam_LBL;
        private System.Windows.Forms.Label YatsiBaslik_LBL;
        private System.Windows.Forms.Label Yatsi_LBL;
        private System.Windows.Forms.Label SiradakiVakit_LBL;
        private System.Windows.Forms.Label KalanSure_LBL;
        private System.Windows.Forms.Label Durum_LBL;
        private System.Windows.Forms.Label TakvimBaslik_LBL;
        private System.Windows.Forms.Label SehirBaslik_LBL;
        private System.Windows.Forms.Label CumaBaslik_LBL;
        private System.Windows.Forms.Label TestBasSaatiBaslik_LBL;
        private System.Windows.Forms.ComboBox Takvim_CMB;
        private System.Windows.Forms.ComboBox Sehir_CMB;
        private System.Windows.Forms.TextBox CumaHatirlatma_TXT;
        private System.Windows.Forms.CheckBox TestModu_CHK;
        private System.Windows.Forms.DateTimePicker TestBasSaati_DTP;
        private System.Windows.Forms.Button Kaydet_BTN;
        private System.Windows.Forms.Button Listele_BTN;
        private System.Windows.Forms.GroupBox Ayarlar_GRP;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label[] VakitLBLleri;
        private fonksiyonlar_lokal Fn = new fonksiyonlar_lokal();
        private Fonks_Lib.Fonksiyonlar fn = new Fonks_Lib.Fonksiyonlar();
        private Fonks_Lib.XML_Works XW = new Fonks_Lib.XML_Works();
        private SaatBildirFRM SaatBildir;
        private string CumaHatirlatmaZamani;
        private System.TimeSpan TestSaatFarki;
        private System.DateTime YukluGun;
        private System.DateTime[] Vakitler;
        private System.DateTime UyarilanVakit;
        private System.DateTime CumaUyarildigiGun;
    }
}

/*
 * Shows one day's six prayer times for the chosen calendar and city, counts down to the next one
 * each second and opens reminder windows. Load copies the saved settings into Program's static
 * fields and the form's controls, fills the city list, and runs one tick by hand before the timer
 * starts. Each tick reads the clock through Simdi, which adds the test offset, reloads the day
 * through GunuYukle when the date changes, and searches Vakitler for the next time. Saving writes
 * the settings back, resets the offset and clears YukluGun so the next tick reloads the day.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace Namaz_Zamanı2
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Read by Fn.ReadXML on load and written by Fn.WriteXML on save; form location and font
        /// size go through XW instead.
        /// </summary>
        public const string AyarDosyasi = "NamazZamani_Ayarlar.xml";

        // GununVakitleriniGetir dizisinde İmsak, Güneş, Öğle, İkindi, Akşam ve Yatsı'nın yerleri.
        private static readonly int[] VakitSirasi = { 1, 3, 5, 6, 8, 9 };
        /// <summary>
        /// Same order as VakitLBLleri and the first six Vakitler slots; slot 6 of Vakitler is
        /// tomorrow's İmsak, so callers name a slot with sira % 6.
        /// </summary>
        private static readonly string[] VakitAdlari = { "İmsak", "Güneş", "Öğle", "İkindi", "Akşam", "Yatsı" };

        public MainForm()
        {
            InitializeComponent();
            // This order must match VakitAdlari and VakitSirasi, because GunuYukle writes label i
            // from the column at VakitSirasi[i].
            VakitLBLleri = new Label[] { Imsak_LBL, Gunes_LBL, Ogle_LBL, Ikindi_LBL, Aksam_LBL, Yatsi_LBL };
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            Program.ProgramVersiyonu = Fn.ProgramVersiyonu();
            this.Text = "Namaz Zamanı " + Program.ProgramVersiyonu;

            Prog_Ayarlari Ayarlar = Fn.ReadXML(AyarDosyasi);
            Program.Secilen_Takvim = Ayarlar.TakvimAdi;
            Program.Secilen_Sehir = Ayarlar.Sehir;
            Program.Test_modu = Ayarlar.Test_modu;
            Program.TestBasSaati = Ayarlar.TestBasSaati;
            CumaHatirlatmaZamani = Ayarlar.CumaHatirlatmaZamani;

            // SaatBildirFRM.KonumveFontBilgileriniXMLdenGetir'in okuduğu yerden.
            Program.SaatbildirFontBoyu = XW.ProgAyarlariniOkuXML("SaatBildirFontBoyu");
            Program.SaatBildirFrmLocation = XW.ProgAyarlariniOkuXML("SaatBildirFrmLocation");
            Program.MainFormLocation = XW.ProgAyarlariniOkuXML("MainFormLocation");

            // 0,0 kayıtlı konum sayılmaz, SaatBildirFRM'de olduğu gibi.
            string[] loc = Program.MainFormLocation.Split(',');
            // The saved position is used only when the value splits into exactly two parts and at
            // least one reads as nonzero; "0,0", a value without a comma or one with more commas
            // keeps the designer's CenterScreen.
            if (loc.Length == 2 && (fn.SayiyiIntCevirSifir(loc[0]) != 0 || fn.SayiyiIntCevirSifir(loc[1]) != 0))
            {
                this.StartPosition = FormStartPosition.Manual;
                this.Location = new System.Drawing.Point(fn.SayiyiIntCevirSifir(loc[0]), fn.SayiyiIntCevirSifir(loc[1]));
            }

            SehirleriDoldur();
            Takvim_CMB.Text = Program.Secilen_Takvim;
            Sehir_CMB.Text = Program.Secilen_Sehir;
            CumaHatirlatma_TXT.Text = CumaHatirlatmaZamani;
            TestModu_CHK.Checked = Program.Test_modu;
            // A default DateTime lies below the picker's MinDate, and assigning it would throw, so
            // an unset value leaves the picker's own default.
            if (Program.TestBasSaati > TestBasSaati_DTP.MinDate) TestBasSaati_DTP.Value = Program.TestBasSaati;

            // The offset must be set before the first tick, since the tick reads the clock through
            // Simdi; the manual tick fills the labels at once instead of one second later.
            TestSaatiniKur();
            timer1_Tick(null, null);

            SaatBildir = new SaatBildirFRM(KalanSure_LBL);
            SaatBildir.Show();
            timer1.Start();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saved as "X,Y", the shape that the load code splits on the comma.
            XW.ProgAyarlariniGuncelleXML("MainFormLocation", this.Location.X.ToString() + "," + this.Location.Y.ToString());
        }

        /// <summary>
        /// Test modunda saat TestBasSaati'nden yürür.
        /// </summary>
        private void TestSaatiniKur()
        {
            // In test mode the offset is the test start time minus now, so Simdi starts at the
            // test time and then advances in real time: a start of 12:00 set at 09:30 gives +2:30.
            // Outside test mode the offset is zero.
            TestSaatFarki = Fn.TestModAktifMi() ? Fn.TestBaslamaSaatiniAta() - DateTime.Now : TimeSpan.Zero;
        }

        public DateTime Simdi()
        {
            return DateTime.Now + TestSaatFarki;
        }

        /// <summary>
        /// Günün altı vaktini şehrin dakika farkı kadar kaydırır. Yatsı'dan sonrası için yarının
        /// İmsak'ı da alınır. HATA dönerse dizinin söylediği ekranda gösterilir.
        /// </summary>
        private void GunuYukle(DateTime Gun)
        {
            // Set before the lookup, so even a failed day is not reloaded on every tick until the
            // date changes.
            YukluGun = Gun;
            Tarih_LBL.Text = Gun.ToString("dd.MM.yyyy");
            string takvim = Fn.SecilenTakvimKisa(Program.Secilen_Takvim);
            string[] bugun = Fn.GununVakitleriniGetir(Gun, takvim);
            string[] yarin = Fn.GununVakitleriniGetir(Gun.AddDays(1), takvim);
            // The city's shift in minutes, added to every time including tomorrow's İmsak.
            TimeSpan fark = TimeSpan.FromMinutes(fn.SayiyiDblCevirSifir(Fn.IstanbulaGoreYerelVaktiHesapla(Program.Secilen_Sehir)));

            // On HATA, Vakitler becomes null so ticks return right after this check, and elements
            // 1 to 3 form the message.
            if (bugun[0] == "HATA")
            {
                Vakitler = null;
                Durum_LBL.Text = bugun[1] + " " + bugun[2] + " " + bugun[3];
                foreach (Label lbl in VakitLBLleri) lbl.Text = "--:--";
                HicriTarih_LBL.Text = "";
                SiradakiVakit_LBL.Text = "";
                KalanSure_LBL.Text = "--";
                return;
            }

            Durum_LBL.Text = "";
            Program.BugununHicriTarihi = bugun[12];
            HicriTarih_LBL.Text = bugun[12];
            // Seven slots: six for today and one for tomorrow's İmsak, so that after Yatsı the
            // search still finds a next time.
            Vakitler = new DateTime[7];
            for (int i = 0; i < 6; i++)
            {
                // For example Gun 01.03 plus "05:42" plus a 3 minute shift gives 01.03 05:45.
                Vakitler[i] = Gun + TimeSpan.Parse(bugun[VakitSirasi[i]]) + fark;
                VakitLBLleri[i].Text = Vakitler[i].ToString("HH:mm");
            }
            // Tomorrow's İmsak comes from column 1 of the next day's row, shifted the same way as
            // today's times.
            Vakitler[6] = yarin[0] == "HATA" ? DateTime.MaxValue : Gun.AddDays(1) + TimeSpan.Parse(yarin[1]) + fark;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            DateTime simdi = Simdi();
            // A day is loaded once; at midnight, or after a save clears YukluGun, the next tick
            // reloads it.
            if (simdi.Date != YukluGun) GunuYukle(simdi.Date);
            if (Vakitler == null) return;

            // The first slot later than now is the next time; -1 only when every slot has passed,
            // and then the labels are left as they are.
            int sira = Array.FindIndex(Vakitler, v => v > simdi);
            if (sira < 0) return;
            // Truncated minutes: 12 minutes 50 seconds left shows 12.
            int kalan = (int)(Vakitler[sira] - simdi).TotalMinutes;
            SiradakiVakit_LBL.Text = VakitAdlari[sira % 6] + " vaktine kalan dakika :";
            KalanSure_LBL.Text = kalan.ToString();

            // SaatBildirFRM'nin uyarı aralığı: 1..25. Her vakit için bir kez.
            if (kalan >= 1 && kalan <= 25 && UyarilanVakit != Vakitler[sira])
            {
                UyarilanVakit = Vakitler[sira];
                NamazGeciyor Uyari = new NamazGeciyor();
                Uyari.UyariMesaji = VakitAdlari[(sira + 5) % 6] + " vakti geçiyor. Kalan : " + kalan.ToString() + " dk";
                Uyari.Show();
            }

            // On Fridays with Öğle next, this fires once per date as soon as the minutes left
            // reach the saved threshold or less; a threshold read as 0 waits until under a minute
            // remains.
            if (simdi.DayOfWeek == DayOfWeek.Friday && sira == 2 && CumaUyarildigiGun != simdi.Date
                && kalan <= fn.SayiyiIntCevirSifir(CumaHatirlatmaZamani))
            {
                CumaUyarildigiGun = simdi.Date;
                NamazGeciyor Cuma = new NamazGeciyor("Cuma");
                Cuma.UyariMesaji = "Cuma namazına " + kalan.ToString() + " dk kaldı.";
                Cuma.Show();
            }
        }

        private void Kaydet_BTN_Click(object sender, EventArgs e)
        {
            // Non-numeric input stops here before any field or file changes.
            if (!Fn.SayisalMi(CumaHatirlatma_TXT.Text))
            {
                Durum_LBL.Text = ">>" + CumaHatirlatma_TXT.Text + "<< Cuma hatırlatma süresi sayısal değil.";
                return;
            }

            Program.Secilen_Takvim = Takvim_CMB.Text;
            Program.Secilen_Sehir = Sehir_CMB.Text;
            Program.Test_modu = TestModu_CHK.Checked;
            Program.TestBasSaati = TestBasSaati_DTP.Value;
            CumaHatirlatmaZamani = CumaHatirlatma_TXT.Text;

            Fn.WriteXML(AyarDosyasi, Program.Secilen_Takvim, Program.Secilen_Sehir, CumaHatirlatmaZamani,
                Program.Test_modu, Program.TestBasSaati, Program.SaatbildirFontBoyu);

            TestSaatiniKur();
            // MinValue never equals a real date, so the following tick reloads the day with the
            // new calendar, city and offset.
            YukluGun = DateTime.MinValue;
            timer1_Tick(null, null);
            // Shown only when the reload succeeded; otherwise Durum_LBL keeps the error text
            // GunuYukle wrote.
            if (Vakitler != null) Durum_LBL.Text = "Ayarlar kaydedildi.";
        }

        private void Listele_BTN_Click(object sender, EventArgs e)
        {
            NamazVakitleriListesi Liste = new NamazVakitleriListesi();
            Liste.Show();
        }

        private void SehirleriDoldur()
        {
            // The database file is read from a DB folder beside the executable.
            string ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;" +
                @"Data Source=" + AppDomain.CurrentDomain.BaseDirectory + "\\DB\\NamazVakitleri.mdb;Persist Security Info=True;Jet OLEDB:Database Password=myPassword;";
            try
            {
                OleDbConnection Conn = new OleDbConnection();
                Conn.ConnectionString = ConnectionString;
                Conn.Open();
                OleDbCommand Command = Conn.CreateCommand();
                Command.CommandText = "SELECT Sehir FROM Sehirler ORDER BY Sehir";
                DataTable Tablom = new DataTable();
                // CloseConnection closes the connection when the reader closes after Load has read
                // all rows.
                Tablom.Load(Command.ExecuteReader(CommandBehavior.CloseConnection));
                foreach (DataRow row in Tablom.Rows)
                    Sehir_CMB.Items.Add(row["Sehir"].ToString());
            }
            catch (Exception ex)
            {
                // On failure the city list stays empty; the first successful day load clears this
                // message.
                Durum_LBL.Text = " OLEDB Connection FAILED: " + ex.Message;
            }
        }
    }
}

/*
 * Runs the main window the way the program shows it, after AyarlariYaz writes the settings in test
 * mode with a fixed clock time, so prayer times and countdowns are known in advance. Each test
 * shows a new MainForm, handles pending messages and then reads controls by name, as well as the
 * windows it opens and the saved settings. Timer ticks are triggered by calling the handlers
 * directly through Cagir instead of waiting. One test writes to the registry and reads the value
 * back.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Namaz_Zamanı2;
using Xunit;

namespace Tests
{
    /// <summary>MainForm as Program starts it, its clock in test mode at a fixed time.</summary>
    public class MainFormTests : PencereTesti
    {
        private static MainForm Baslat()
        {
            MainForm ana = new MainForm();
            ana.Show();
            // DoEvents handles the messages queued by Show before any control is read.
            Application.DoEvents();
            return ana;
        }

        /// <summary>
        /// Find searches nested controls, and [0] throws if the name is missing, which fails the
        /// test.
        /// </summary>
        private static string Yazi(Form f, string ad) { return f.Controls.Find(ad, true)[0].Text; }

        [Fact]
        public void GununVakitleriKalanDakikaVeSaatPenceresi()
        {
            AyarlariYaz("Diyanet Takvimi", "İstanbul", "45", true, new DateTime(2026, 12, 14, 10, 0, 0));
            MainForm ana = Baslat();

            Assert.Equal("Namaz Zamanı " + Program.ProgramVersiyonu, ana.Text);
            Assert.Equal("14.12.2026", Yazi(ana, "Tarih_LBL"));
            Assert.Equal("5 Recep 1448", Yazi(ana, "HicriTarih_LBL"));
            Assert.Equal("5 Recep 1448", Program.BugununHicriTarihi);
            Assert.Equal(new[] { "06:42", "08:14", "13:03", "15:22", "17:43", "19:09" },
                new[] { "Imsak_LBL", "Gunes_LBL", "Ogle_LBL", "Ikindi_LBL", "Aksam_LBL", "Yatsi_LBL" }.Select(a => Yazi(ana, a)));
            Assert.Equal("Öğle vaktine kalan dakika :", Yazi(ana, "SiradakiVakit_LBL"));
            // At 10:00, Öğle at 13:03 is the next time: 13:03 - 10:00 = 183 minutes.
            Assert.Equal("183", Yazi(ana, "KalanSure_LBL"));

            SaatBildirFRM saat = Pencere<SaatBildirFRM>();
            // The clock window's tick is expected to copy the same remaining minutes into
            // Aktar_LBL.
            Cagir(saat, "timer1_Tick", null, EventArgs.Empty);
            Assert.Equal("183", Alan<Label>(saat, "Aktar_LBL").Text);

            ((Button)ana.Controls.Find("Listele_BTN", true)[0]).PerformClick();
            Assert.NotNull(Pencere<NamazVakitleriListesi>());
        }

        [Fact]
        public void AyarlarKaydedilirVeSonrakiAcilistaOkunur()
        {
            AyarlariYaz("Diyanet Takvimi", "İstanbul", "45", true, new DateTime(2026, 12, 14, 10, 0, 0));
            MainForm ana = Baslat();
            Button kaydet = (Button)ana.Controls.Find("Kaydet_BTN", true)[0];

            // A reminder that is not a number is rejected with a status message, and the file
            // still holds İstanbul, so nothing was saved.
            ana.Controls.Find("CumaHatirlatma_TXT", true)[0].Text = "kırk";
            kaydet.PerformClick();
            Assert.Contains("sayısal değil", Yazi(ana, "Durum_LBL"));
            Assert.Equal("İstanbul", new fonksiyonlar_lokal().ReadXML(MainForm.AyarDosyasi).Sehir);

            ana.Controls.Find("CumaHatirlatma_TXT", true)[0].Text = "30";
            ((ComboBox)ana.Controls.Find("Sehir_CMB", true)[0]).SelectedItem = "Ankara";
            kaydet.PerformClick();
            // Ankara, İstanbul'dan 15,53 dakika önce: 13:03:39 -> 12:48
            Assert.Equal("12:48", Yazi(ana, "Ogle_LBL"));
            Assert.Equal("Ankara", Program.Secilen_Sehir);
            Prog_Ayarlari kayit = new fonksiyonlar_lokal().ReadXML(MainForm.AyarDosyasi);
            Assert.Equal("Ankara", kayit.Sehir);
            Assert.Equal("30", kayit.CumaHatirlatmaZamani);
            Assert.True(kayit.Test_modu);

            // The location set before Close is expected to be stored and read back at the next
            // start as "120,80".
            ana.Location = new System.Drawing.Point(120, 80);
            ana.Close();
            MainForm yeni = Baslat();
            Assert.Equal("Ankara", Yazi(yeni, "Sehir_CMB"));
            Assert.Equal("12:48", Yazi(yeni, "Ogle_LBL"));
            Assert.Equal("120,80", Program.MainFormLocation);
        }

        [Fact]
        public void RegistryeYazilanAyarGeriOkunur()
        {
            fonksiyonlar_lokal fn = new fonksiyonlar_lokal();
            fn.RegistryeAyarlariYaz("Sehir", "Ankara");
            Assert.Equal("Ankara", fn.RegistrydenAyarlariGetir("Sehir"));
        }

        [Fact]
        public void VaktinUyariAraligindaNamazGeciyorBirKezAcilir()
        {
            // At 17:30, İkindi ends at Akşam 17:43, so 13 minutes are left and the warning opens
            // at start.
            AyarlariYaz("Diyanet Takvimi", "İstanbul", "45", true, new DateTime(2026, 12, 14, 17, 30, 0));
            MainForm ana = Baslat();

            NamazGeciyor uyari = Pencere<NamazGeciyor>();
            Assert.Equal("İkindi vakti geçiyor. Kalan : 13 dk", uyari.UyariMesaji);
            Assert.Equal(uyari.UyariMesaji, Alan<Label>(uyari, "MesajLBL").Text);
            // A further tick must not open a second warning window.
            Cagir(ana, "timer1_Tick", null, EventArgs.Empty);
            Assert.Single(Application.OpenForms.OfType<NamazGeciyor>());

            Alan<Button>(uyari, "Anladim_BTN").PerformClick();
            Application.DoEvents();
            Assert.Empty(Application.OpenForms.OfType<NamazGeciyor>());
        }

        [Fact]
        public void YatsidanSonraYarininImsakinaSayar()
        {
            AyarlariYaz("Diyanet Takvimi", "İstanbul", "45", true, new DateTime(2026, 12, 14, 22, 0, 0));
            MainForm ana = Baslat();
            Assert.Equal("İmsak vaktine kalan dakika :", Yazi(ana, "SiradakiVakit_LBL"));
            // At 22:00, after Yatsı, the countdown targets İmsak the next morning: 22:00 plus 522
            // minutes is 06:42.
            Assert.Equal("522", Yazi(ana, "KalanSure_LBL"));
        }

        [Fact]
        public void VeriOlmayanGundeHATAPenceredeGosterilir()
        {
            // For a day with no data, the status names the problem and the times show dashes
            // instead of values.
            AyarlariYaz("Diyanet Takvimi", "İstanbul", "45", true, new DateTime(2030, 1, 1, 10, 0, 0));
            MainForm ana = Baslat();
            Assert.Contains("bulunamadı", Yazi(ana, "Durum_LBL"));
            Assert.Equal("--:--", Yazi(ana, "Ogle_LBL"));
            Assert.Equal("--", Yazi(ana, "KalanSure_LBL"));
        }

        [Fact]
        public void CumaGunuOgleyeKalanHatirlatmayaGelinceCumaUyarisi()
        {
            // 18.12.2026 is a Friday, so at 12:30 the Friday reminder opens in the same warning
            // window.
            AyarlariYaz("Diyanet Takvimi", "İstanbul", "45", true, new DateTime(2026, 12, 18, 12, 30, 0));
            Baslat();
            NamazGeciyor cuma = Pencere<NamazGeciyor>();
            Assert.Equal("Cuma vakti yaklaşıyor...", cuma.Text);
            Assert.Equal("Cuma namazına 35 dk kaldı.", cuma.UyariMesaji);
        }
    }
}

/*
 * Checks the prayer-time lookups of fonksiyonlar_lokal and the NamazVakitleriListesi window
 * against the database file under DB in the output folder. Most cases use 14 December 2026. A
 * failed lookup returns an array whose first element is "HATA" and whose second is the message.
 * Listele sets the window's date picker, row box and query button by reflection, then returns the
 * grid, whose DataTable and cell formatting the tests inspect.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Namaz_Zamanı2;
using Telerik.WinControls.UI;
using Xunit;

namespace Tests
{
    /// <summary>The prayer-times database through the Jet stand-in, from the program's own callers.</summary>
    public class VakitVeritabaniTests : PencereTesti
    {
        private readonly fonksiyonlar_lokal Fn = new fonksiyonlar_lokal();
        /// <summary>
        /// The values asserted below hold for this date.
        /// </summary>
        private static readonly DateTime Gun = new DateTime(2026, 12, 14);

        [Fact]
        public void UcTakvimdeGununVakitleri()
        {
            // Element 0 is the date as dd.MM.yyyy, elements 1 to 11 are times and element 12 is
            // the Hijri date. Diy and Faz give times with seconds; Tur gives only hours and
            // minutes.
            string[] diy = Fn.GununVakitleriniGetir(Gun, "Diy");
            Assert.Equal(new[] { "14.12.2026", "06:42:00", "13:03:39", "19:09:48", "5 Recep 1448" }, new[] { diy[0], diy[1], diy[5], diy[9], diy[12] });

            string[] faz = Fn.GununVakitleriniGetir(Gun, "Faz");
            Assert.Equal(new[] { "14.12.2026", "06:37:15", "13:02:39", "5 Recep 1448" }, new[] { faz[0], faz[1], faz[5], faz[12] });
            Assert.All(faz.Skip(1).Take(11), v => Assert.Matches(@"^\d\d:\d\d:\d\d$", v));

            string[] tur = Fn.GununVakitleriniGetir(Gun, "Tur");
            Assert.Equal(new[] { "14.12.2026", "06:36", "13:05" }, new[] { tur[0], tur[1], tur[5] });
            Assert.All(tur.Skip(1).Take(11), v => Assert.Matches(@"^\d\d:\d\d$", v));

            // GununVakitleriniGetir iş parçacığını en-US'de bırakır; gün.ay yine gün.ay okunur.
            Assert.Equal(Gun, Fn.TarihSaatsiz(Gun.AddHours(13.5)));
        }

        [Fact]
        public void VeriDisiGunVeBilinmeyenTakvimHATA()
        {
            // A day outside the data gives HATA, with the message in element 1.
            string[] yok = Fn.GununVakitleriniGetir(new DateTime(2031, 5, 1), "Diy");
            Assert.Equal("HATA", yok[0]);
            Assert.Equal("Seçilen gün için namaz vakitleri bulunamadı.", yok[1]);

            // For a calendar name it does not know, the code received is echoed in element 3
            // between >> and <<.
            string[] takvimsiz = Fn.GununVakitleriniGetir(Gun, Fn.SecilenTakvimKisa("Başka Takvim"));
            Assert.Equal(new[] { "HATA", "Takvim tablosu DB'de yok.", "Takvim >>B/Y<<" }, new[] { takvimsiz[0], takvimsiz[1], takvimsiz[3] });

            // Veritabanı açılamazsa Tur da HATA döner, 00:00'lı bir gün değil.
            string vt = Kok + "DB/NamazVakitleri.mdb";
            // Moving the file aside makes the open fail; the finally block moves it back so later
            // tests still find it.
            File.Move(vt, vt + ".yedek");
            try { Assert.Equal("HATA", Fn.GununVakitleriniGetir(Gun, "Tur")[0]); }
            finally { File.Move(vt + ".yedek", vt); }
        }

        [Fact]
        public void SehrinDakikaFarki()
        {
            // Ankara comes back as -15.53 minutes from Istanbul, with the padding trimmed.
            // Istanbul gives "0" and an unknown city gives "-1".
            Assert.Equal(-15.53, double.Parse(Fn.IstanbulaGoreYerelVaktiHesapla(" Ankara ")), 2);
            Assert.Equal("0", Fn.IstanbulaGoreYerelVaktiHesapla("İstanbul"));
            Assert.Equal("-1", Fn.IstanbulaGoreYerelVaktiHesapla("Atlantis"));
        }

        private static RadGridView Listele(NamazVakitleriListesi liste, bool baslangicli, string satir)
        {
            DateTimePicker dtp = Alan<DateTimePicker>(liste, "BaslamaTarihi_DTP");
            dtp.Value = Gun;
            // When Checked is on, the list starts at the picked date and has as many rows as the
            // box asks for. When it is off with an empty box, the test below gets 300 rows from 1
            // January 2026.
            dtp.Checked = baslangicli;
            Alan<TextBox>(liste, "SorguSatir_TXT").Text = satir;
            Alan<Button>(liste, "NamazVakitleri_srg_BTN").PerformClick();
            Application.DoEvents();
            return Alan<RadGridView>(liste, "NamazVakitleriTablosu_radGridView");
        }

        [Fact]
        public void ListeleBaslangictanNGunVeIlkGundenItibaren()
        {
            Program.Secilen_Takvim = "Diyanet Takvimi";
            NamazVakitleriListesi liste = new NamazVakitleriListesi();
            liste.Show();

            RadGridView grid = Listele(liste, true, "5");
            DataTable dt = (DataTable)grid.DataSource;
            Assert.Equal(5, dt.Rows.Count);
            // 5 rows from 14 December end on 18 December.
            Assert.Equal(new DateTime(2026, 12, 18), (DateTime)dt.Rows[4]["MiladiTarih"]);
            var fn = new Fonks_Lib.Fonksiyonlar();
            // Looked up by column name, the time shows hours and minutes only. Looked up by index,
            // a row past the 5 shown gives "NULL".
            Assert.Equal("06:42", fn.RadGridViewDataAlIsimle(grid, 0, "Imsak"));
            Assert.Equal("5 Recep 1448", fn.RadGridViewDataAl(grid, 0, 2));
            Assert.Equal("NULL", fn.RadGridViewDataAl(grid, 9, 2));
            // Özet satırı: satır sayısı ve en son tarih
            Assert.Contains("Satır : 5  18.12.2026", grid.Controls.OfType<Control>().Select(c => c.Text));

            dt = (DataTable)Listele(liste, false, "").DataSource;
            Assert.Equal(300, dt.Rows.Count);
            Assert.Equal(new DateTime(2026, 1, 1), (DateTime)dt.Rows[0]["MiladiTarih"]);
        }

        [Fact]
        public void ListeninHucreBicimleri()
        {
            Program.Secilen_Takvim = "Diyanet Takvimi";
            NamazVakitleriListesi liste = new NamazVakitleriListesi();
            liste.Show();
            // Single requires the Telerik grid to host exactly one standard DataGridView, which
            // holds the columns checked below.
            DataGridView izgara = Listele(liste, true, "3").Controls.OfType<DataGridView>().Single();

            DataGridViewColumn tarih = izgara.Columns["MiladiTarih"];
            Assert.Equal("Tarih", tarih.HeaderText);
            Assert.Equal(85, tarih.Width);
            Assert.Equal("dd.MM.yyyy", tarih.DefaultCellStyle.Format);
            Assert.Equal("14.12.2026", izgara.Rows[0].Cells["MiladiTarih"].FormattedValue);
            Assert.Equal("Öğle", izgara.Columns["Ogle"].HeaderText);
            Assert.Equal(Color.YellowGreen, izgara.Columns["Kimlik"].HeaderCell.Style.BackColor);
            Assert.Equal(Color.YellowGreen, izgara.Columns["Yatsi"].HeaderCell.Style.BackColor);

            // Raises the grid's CellFormatting through the protected OnCellFormatting and returns
            // the style that the window's handler leaves.
            Func<int, string, DataGridViewCellStyle> bicim = (satir, sutun) =>
            {
                var e = new DataGridViewCellFormattingEventArgs(izgara.Columns[sutun].Index, satir, "", typeof(string), new DataGridViewCellStyle());
                typeof(DataGridView).GetMethod("OnCellFormatting", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(izgara, new object[] { e });
                return e.CellStyle;
            };
            // The Imsak cell is light green in row 1 but not in row 2, and row 0's Hijri date is
            // red and bold.
            Assert.Equal(Color.LightGreen, bicim(1, "Imsak").BackColor);
            Assert.NotEqual(Color.LightGreen, bicim(2, "Imsak").BackColor);
            Assert.Equal(Color.Red, bicim(0, "HicriTarih").ForeColor);
            Assert.True(bicim(0, "HicriTarih").Font.Bold);
        }
    }
}

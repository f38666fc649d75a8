/*
 * Checks the library helpers that need no database server, each fact calling them as an
 * application would: XML settings files, number, date and phone text helpers, the text cipher,
 * filling controls from a DataTable, form sizing, stopping a process, downloading files over HTTP
 * and the exe config connection string. Kok is put in front of every settings file path, so
 * readers and writers resolve to one folder. Culture, current directory, default proxy, files and
 * config entries that a test changes are put back in finally blocks. The download test runs a
 * small loopback HTTP server on a background thread that sends back each request's path as the
 * body.
 */
using System;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Fonks_Lib;
using Telerik.WinControls.UI;
using Xunit;

namespace Tests
{
    /// <summary>Fonks_Lib's jobs that need no SQL Server, called as a caller would.</summary>
    public class KutuphaneTests : PencereTesti
    {
        private readonly Fonksiyonlar Fn;
        private readonly XML_Works XW = new XML_Works();

        // Fonksiyonlar reads Prg_Ayarlari.xml when made: after TestTabani has set the folder.
        public KutuphaneTests() { Fn = new Fonksiyonlar(); }

        [Fact]
        public void AyarDosyasiGirisleriOkuGuncelleEkleYap()
        {
            // The reader by id and the id-only readers use this same file, so the update at 77 is
            // what 78 sees. The file is expected to hold 30 for this id when the test begins.
            string dosya = Kok + "Prg_Ayarlari.xml";
            Assert.Equal("30", XW.ReadXMLid(dosya, "SaatBildirFontBoyu"));
            // A missing id is not an exception or null: it comes back as the "@HATA@ ID YOK." text
            // with the id added after it.
            Assert.Equal("@HATA@ ID YOK.Yok", XW.ProgAyarlariniOkuXML("Yok"));

            // UpdateXMLid returns the value it replaced (30), not the new one (40).
            Assert.Equal("30", XW.UpdateXMLid(dosya, "SaatBildirFontBoyu", "40"));
            Assert.Equal("40", XW.ProgAyarlariniOkuXML("SaatBildirFontBoyu"));
            // Updating an id that is not there returns the same error text as reading one.
            Assert.Equal("@HATA@ ID YOK.Yok", XW.ProgAyarlariniGuncelleXML("Yok", "1"));

            // A GUID name keeps the new file from clashing with existing files. MakeXMLid and
            // AddXMLid take the bare name, while ReadXMLid takes Kok plus the name.
            string yeni = "Test_" + Guid.NewGuid().ToString("N") + ".xml";
            try
            {
                XW.MakeXMLid(yeni);
                XW.AddXMLid(yeni, "Anahtar", "Değer");
                Assert.Equal("Değer", XW.ReadXMLid(Kok + yeni, "Anahtar"));
                // The overload without an id returns a two-row array, with ids in row 0 and values
                // in row 1; the single entry sits in column 0.
                string[,] hepsi = XW.ReadXMLid(Kok + yeni);
                Assert.Equal(new[] { "Anahtar", "Değer" }, new[] { hepsi[0, 0], hepsi[1, 0] });
            }
            finally { File.Delete(Kok + yeni); }

            try
            {
                // ReadXML returns each asked id's value, then " :" and the id, in the order asked.
                // The date given to WriteXMLOnlyOne comes back as UpdateTarihi.
                XW.WriteXML();
                XW.WriteXMLOnlyOne("14.12.2026");
                Assert.Equal(new[] { "14.12.2026 :UpdateTarihi", "124^ :SQLUPDATE" }, XW.ReadXML(Kok + "test.xml", new[] { "UpdateTarihi", "SQLUPDATE" }));
            }
            finally { File.Delete(Kok + "test.xml"); }
        }

        [Fact]
        public void ElemanVeSiraIleAyarlar()
        {
            // The value read by id is the reference for the index-based readers below.
            string constr = XW.ProgAyarlariniOkuXML("constr");
            // Entry index 3 is constr, in the same "value :id" form that ProgAyariOkuXML gives by
            // id.
            Assert.Equal(constr + " :constr", Fn.ProgyarOkuXML(3));
            Assert.Equal("H :LoginRememberMe", Fn.ProgAyariOkuXML("LoginRememberMe"));
            // An index past the entries returns the text "İndiz hatası..." instead of throwing.
            Assert.Equal("İndiz hatası...", Fn.ProgyarOkuXML(5));

            // The SQLWorks reader returns a two-item array instead: index 1 gives "OK" and "0",
            // and index 3 gives the bare constr in item 1. Index 4 is already out of range here,
            // while the Fonksiyonlar reader is checked with 5.
            SQLWorks sw = new SQLWorks(false);
            Assert.Equal(new[] { "OK", "0" }, sw.ProgyarOkuXML(1));
            Assert.Equal(constr, sw.ProgyarOkuXML(3)[1]);
            Assert.Equal("İndiz hatası...", sw.ProgyarOkuXML(4)[0]);
            Assert.Equal(constr, sw.ConnectionStr);
        }

        [Fact]
        public void SayiYardimcilari()
        {
            Assert.True(Fn.SayisalMi("12"));
            Assert.False(Fn.SayisalMi("on iki"));
            // Three failure results are in use: the ...Sifir methods give 0, SayiyiIntCevir gives
            // int.MinValue and SayiyiDecCevir gives decimal.MinValue. A caller must test for the
            // one that matches the method.
            Assert.Equal(0, Fn.SayiyiIntCevirSifir("x"));
            Assert.Equal(int.MinValue, Fn.SayiyiIntCevir("x"));
            Assert.Equal(decimal.MinValue, Fn.SayiyiDecCevir("x"));
            Assert.Equal(42L, Fn.SayiyiLongCevirSifir("42"));

            // Words within a group of thousands are joined without spaces, and groups are
            // separated by a space: 2980 gives "ikibin" + " " + "dokuzyüzseksen". 1000 gives "bin"
            // alone, and 0 gives an empty string.
            Assert.Equal("bin", Fn.SayiyiYaziyaCevir(1000));
            Assert.Equal("ikibin dokuzyüzseksen", Fn.SayiyiYaziyaCevir(2980));
            Assert.Equal("birmilyon yüzbin", Fn.SayiyiYaziyaCevir(1100000));
            Assert.Equal("", Fn.SayiyiYaziyaCevir(0));

            // The number is left-padded to the width; a longer value comes back whole, not cut.
            Assert.Equal("    12", Fn.SayiyiFormatla("12", 6));
            Assert.Equal("1234567", Fn.SayiyiFormatla("1234567", 6));

            // A date string in the current culture is rewritten as yyyy.MM.dd HH:mm:ss. Text that
            // does not parse gives the literal NULL for use in SQL.
            Assert.Equal("2026.12.14 08:30:00", Fn.TarihiSQLicinCevir(new DateTime(2026, 12, 14, 8, 30, 0).ToString()));
            Assert.Equal("NULL", Fn.TarihiSQLicinCevir("tarih değil"));

            // Under tr-TR, whose own dates are day.month.year, the expected output is still
            // month/day/year. The culture is restored in finally so later tests on this thread are
            // not affected.
            System.Globalization.CultureInfo kultur = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("tr-TR");
            try { Assert.Equal("12/14/2026", new SQLWorks(false).ConDate2US(new DateTime(2026, 12, 14))); }
            finally { Thread.CurrentThread.CurrentCulture = kultur; }
        }

        [Fact]
        public void TelefonVeSayisalTemizlik()
        {
            SQLWorks sw = new SQLWorks(false);
            // Traced cases: the +90 prefix or a leading 0 is dropped along with the spaces,
            // leaving ten digits. Too short a number gives "Hatalı no!", and "12" gives an empty
            // string.
            Assert.Equal("5321234567", sw.TelefonNoyuDuzelt("+90 532 123 45 67"));
            Assert.Equal("3125550000", sw.TelefonNoyuDuzelt("0 312 5550000"));
            Assert.Equal("Hatalı no!", sw.TelefonNoyuDuzelt("0532 12"));
            Assert.Equal("", sw.TelefonNoyuDuzelt("12"));
            Assert.Equal("(532) 123 45 67", sw.TelefonNoFormatla("5321234567"));
            // Only the leading plus sign and the digits are kept; spaces, parentheses and dashes
            // are dropped.
            Assert.Equal("+905551234567", sw.TelnoTemizle("+90 (555) 123-45-67"));
            Assert.Equal("1234", sw.SayisalDegeriTemizle("1.2a3,4"));
            // Traced case: the minus sign and the dots are kept, the comma becomes a dot, and the
            // letters and the quote are dropped.
            Assert.Equal("-1.234.5", sw.SayisalDegeriTemizleSQL("-1.234,5 TL'"));
            // An "@@" prefix gives an N'...' literal with the inner quote doubled. An "FN" prefix
            // gives the rest as a bare expression with a space on each side.
            Assert.Equal("N'O''Neil'", sw.UnicodeMu("@@O'Neil"));
            Assert.Equal(" GetDate() ", sw.UnicodeMu("FNGetDate()"));
        }

        [Fact]
        public void SifreIleMetinSifreleVeCoz()
        {
            Sifre s = new Sifre();
            // Encrypting and then decrypting with the same key gives back the text, Turkish
            // letters included.
            string sifreli = s.islemi(Sifre.Mod.sifrele, "Namaz Zamanı 2", "testin anahtarı");
            Assert.NotEqual("Namaz Zamanı 2", sifreli);
            Assert.Equal("Namaz Zamanı 2", s.islemi(Sifre.Mod.coz, sifreli, "testin anahtarı"));
            // This text and key pair gives an error string, not an exception.
            Assert.Equal("Anahtarda hata var !", s.islemi(Sifre.Mod.coz, "A", "Z"));

            Assert.Equal(255, s.ConvertHex2Int("ff"));
            Assert.Equal("1010", s.DecimalToBase(10, 2));
            Assert.Equal(10, s.BaseToDecimal("1010", 2));
            Assert.Equal(171, s.BaseToDecimal("AB", 16));

            // Anahtar asıl sayıdan büyükse 256'da döner: 5 - 10 = 251, 6 - 10 = 252.
            Assert.Equal(new byte[] { 251, 252 }, new[] { s.ByteTekerlegi(5, 10), s.ByteTekerlegi(6, 10) });
        }

        [Fact]
        public void DTdenEkranaKontrollere()
        {
            // One row is enough: Ad has spaces to see which paths trim, and Bos holds
            // DateTime.MinValue to test the empty-date handling.
            DataTable dt = new DataTable();
            dt.Columns.Add("Ad", typeof(string));
            dt.Columns.Add("Tarih", typeof(DateTime));
            dt.Columns.Add("Bos", typeof(DateTime));
            dt.Rows.Add(" Ayşe ", new DateTime(2026, 12, 14), DateTime.MinValue);

            TextBox txt = new TextBox();
            Label lbl = new Label();
            DateTimePicker dtp = new DateTimePicker();
            RadLabel rlbl = new RadLabel();
            RadTextBox rtxt = new RadTextBox();
            RadDateTimePicker rdtp = new RadDateTimePicker();
            // The char-code method returns the column's .NET type name and trims text for a
            // TextBox. With the string codes, L and RL copy the text untrimmed and RT trims it, as
            // checked at 198.
            Assert.Equal("System.String", Fn.DTdenEkranaYaz(dt, 'T', "Ad", txt));
            Fn.DTdenalEkrandaGoster(dt, "L", "Ad", lbl);
            Fn.DTdenalEkrandaGoster(dt, "RL", "Ad", rlbl);
            Fn.DTdenalEkrandaGoster(dt, "RT", "Ad", rtxt);
            Fn.DTdenEkranaYaz(dt, 'D', "Tarih", dtp);
            // MinValue is below MinDate, so the RadDateTimePicker setter switches to the blank
            // custom format, and its getter then returns MinValue.
            Fn.DTdenalEkrandaGoster(dt, "RD", "Bos", rdtp);
            Assert.Equal(new[] { "Ayşe", " Ayşe ", " Ayşe ", "Ayşe" }, new[] { txt.Text, lbl.Text, rlbl.Text, rtxt.Text });
            Assert.Equal(new DateTime(2026, 12, 14), dtp.Value);
            Assert.Equal(DateTime.MinValue, rdtp.Value);
            Assert.Equal(" ", rdtp.CustomFormat);

            // A plain DateTimePicker given the empty date is expected to end up in Custom format.
            DateTimePicker bos = new DateTimePicker();
            Fn.DTdenEkranaYaz(dt, 'D', "Bos", bos);
            Assert.Equal(DateTimePickerFormat.Custom, bos.Format);
            Assert.Equal(DateTime.MinValue, Fn.RadDateTimePickerBosGoster().Value);
        }

        [Fact]
        public void FormVeEkranBoyutu()
        {
            Form f = new Form();
            // The minimum and maximum sizes are set equal to the size and the maximize box is off,
            // so the form cannot be resized.
            Fn.FormBoyutunuMinMaxAyarla(f, 400, 300);
            Assert.Equal(new System.Drawing.Size(400, 300), f.Size);
            Assert.Equal(f.MinimumSize, f.MaximumSize);
            Assert.False(f.MaximizeBox);
            Assert.Equal(Screen.PrimaryScreen.WorkingArea.Width + "x" + Screen.PrimaryScreen.WorkingArea.Height, Fn.MonitorResInfo());
        }

        [Fact]
        public void AdiVerilenSureciKapatir()
        {
            // A random process name ensures KillProcess, which is given only a name, matches just
            // the copy of sleep started here, which runs for 60 seconds.
            string ad = "fnks" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string yol = Path.Combine(Path.GetTempPath(), ad);
            File.Copy("/bin/sleep", yol, true);
            Process p = Process.Start(yol, "60");
            try
            {
                // The pause gives the new process time to appear before it is looked up by name.
                Thread.Sleep(200);
                Fn.KillProcess(ad);
                Assert.True(p.WaitForExit(5000));
            }
            finally { if (!p.HasExited) p.Kill(); File.Delete(yol); }
        }

        [Fact]
        public void LauncherDosyalariIndirilir()
        {
            // Port 0 lets the system choose a free port, which is read back at 241.
            TcpListener sunucu = new TcpListener(IPAddress.Loopback, 0);
            sunucu.Start();
            int port = ((IPEndPoint)sunucu.LocalEndpoint).Port;
            Thread t = new Thread(() => HttpCevapla(sunucu)) { IsBackground = true };
            t.Start();
            // Launcheri_indir writes into the current directory and sends its requests through the
            // default proxy. Pointing that proxy at the local server makes every URL arrive there;
            // both settings are restored in finally.
            string eski = Environment.CurrentDirectory;
            IWebProxy eskiVekil = WebRequest.DefaultWebProxy;
            string klasor = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            try
            {
                Environment.CurrentDirectory = klasor;
                WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
                Assert.Equal("OK", Fn.Launcheri_indir());
                // The server sends back the request path, so the file's content shows the URL path
                // that was fetched.
                Assert.Equal("/downloads/O3Y/Ionic.Zip.dll", File.ReadAllText(Path.Combine(klasor, "Ionic.Zip.dll")));
                Assert.True(File.Exists(Path.Combine(klasor, "Prg_Ayarlari.xml")));

                // With the listener stopped, the next download fails and the method returns its
                // error text.
                sunucu.Stop();
                Assert.Equal("Launcher indirilemedi....", Fn.Launcheri_indir());
            }
            finally
            {
                // Stop is repeated here so the listener closes even if an assertion fails before
                // 255.
                sunucu.Stop();
                Environment.CurrentDirectory = eski;
                WebRequest.DefaultWebProxy = eskiVekil;
                Directory.Delete(klasor, true);
            }
        }

        /// <summary>Answers each request with its own path.</summary>
        private static void HttpCevapla(TcpListener sunucu)
        {
            try
            {
                // The loop ends only when AcceptTcpClient throws after the listener is stopped,
                // and that exception is swallowed.
                while (true)
                    using (TcpClient c = sunucu.AcceptTcpClient())
                    {
                        NetworkStream ag = c.GetStream();
                        StreamReader r = new StreamReader(ag, Encoding.ASCII);
                        string istek = r.ReadLine();
                        // Header lines are read up to the blank line that ends the request.
                        while (!string.IsNullOrEmpty(r.ReadLine())) { }
                        // A request sent through a proxy carries an absolute URI as its second
                        // word, so Uri can extract the path.
                        string yol = new Uri(istek.Split(' ')[1]).AbsolutePath;
                        byte[] govde = Encoding.ASCII.GetBytes(yol);
                        // Content-Length and Connection: close let the client read exactly the
                        // body before the using block closes the socket.
                        byte[] baslik = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + govde.Length + "\r\nConnection: close\r\n\r\n");
                        ag.Write(baslik, 0, baslik.Length);
                        ag.Write(govde, 0, govde.Length);
                    }
            }
            catch (Exception) { }
        }

        [Fact]
        public void ExeConfigBaglantiCumlesiGuncellenir()
        {
            const string ad = "Fonks_Lib.Properties.Settings.aaa";
            Configuration cfg = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // The entry is added only if it is missing and is removed in finally only in that
            // case, so an existing entry stays in place.
            bool vardi = cfg.ConnectionStrings.ConnectionStrings[ad] != null;
            if (!vardi)
            {
                cfg.ConnectionStrings.ConnectionStrings.Add(new ConnectionStringSettings(ad, "Data Source=127.0.0.1,1433"));
                cfg.Save(ConfigurationSaveMode.Modified);
            }
            try
            {
                new SQLWorks(false).AppConfig_connectionStrings_Guncelleme('D');
                // The config is opened again because cfg was loaded before the call and does not
                // show the change.
                string yeni = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).ConnectionStrings.ConnectionStrings[ad].ConnectionString;
                Assert.Contains("Initial Catalog=AppDB", yeni);
            }
            finally
            {
                if (!vardi)
                {
                    // The config is opened again so that the removal works on the file as it now
                    // stands.
                    cfg = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                    cfg.ConnectionStrings.ConnectionStrings.Remove(ad);
                    cfg.Save(ConfigurationSaveMode.Modified);
                }
            }
        }
    }
}

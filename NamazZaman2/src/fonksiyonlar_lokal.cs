/*
 * Reads and writes the application's settings, looks up prayer times and city data, and offers
 * small conversion helpers. Settings live as string values under one current-user registry key and
 * as an XML-serialized Prog_Ayarlari file beside the executable. Prayer times come from an Access
 * database in the DB folder: SecilenTakvimKisa turns a calendar's display name into the short code
 * that GununVakitleriniGetir maps to a table. Registry reads and writes upper-case the value name
 * and report failures through ShowErrorMessage, which the showError field gates.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.Win32;


namespace Namaz_Zamanı2
{
    class fonksiyonlar_lokal
    {
        bool showError = true;      // Bu true olmadığı sürece registry hataları MESAJ olarak gösterilmez.
        /// <summary>
        /// Relative to BaseRegistryKey; RegistryRead and RegistryWrite use it, while
        /// TestModunuAktifYap and RegistryeAyarlariYaz pass the same location as a full path to
        /// Registry.SetValue.
        /// </summary>
        private string SubKey = "Software\\Obvolor Yazılım\\Namaz Zamanı";

        private RegistryKey BaseRegistryKey = Registry.CurrentUser;
        /// <summary>
        /// Appended in front of database error text so it starts on a new line after any earlier
        /// message in the same slot.
        /// </summary>
        public string NL = System.Environment.NewLine;


        #region Fonksiyonlar

        public bool TestModAktifMi()
        {
            return Program.Test_modu;
        }
        /// <summary>
        /// Stores the flag as the text "Aktif" or "Pasif" under "Test Modu"; unlike the other
        /// writers it does not upper-case the value name.
        /// </summary>
        public void TestModunuAktifYap(bool AktifOlsunMu)
        {   // Bu deger hiç düşünülmeden Test Modu Registry'e yazılabiliyor. Bu da Üretim modu ile Test modunun karışmasına sebebiyet veriyor :(
            string sAktifPasifDegeri = "";
            if (AktifOlsunMu) { sAktifPasifDegeri = "Aktif"; }
            else { sAktifPasifDegeri = "Pasif"; }
            Registry.SetValue("HKEY_CURRENT_USER\\Software\\Obvolor Yazılım\\Namaz Zamanı", "Test Modu", sAktifPasifDegeri);
        }
        public string GetEXEPath()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }
        public string ProgramVersiyonu()
        {
            string versiyonNo = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            string[] versNo = versiyonNo.Split(new char[] { '.' });
            if (versNo[3] == "0") versiyonNo = versNo[0] + "." + versNo[1] + "." + versNo[2];
            return versiyonNo;
        }

        /// <summary>
        /// RegistryRead already catches its own read errors and returns null, so this catch only
        /// sees exceptions thrown before that, such as from opening the subkey; a missing key or
        /// value still comes back as null, not "**".
        /// </summary>
        public string RegistrydenAyarlariGetir(string Anahtar)
        {
            string degeri = "**";
            try
            {
                degeri = RegistryRead(Anahtar);
            }
            catch (Exception)
            {
                MessageBox.Show("Programın ayarları yapılmamıştır." + Anahtar);
                degeri = "İlk giriş";
            }

            return degeri;
        }
        public void RegistryeAyarlariYaz(string Anahtar, string Deger)
        {
            // The name is upper-cased so RegistryRead, which also upper-cases, finds the same
            // value.
            Registry.SetValue("HKEY_CURRENT_USER\\Software\\Obvolor Yazılım\\Namaz Zamanı", Anahtar.ToUpper(), Deger);
        }
        public string RegistryRead(string KeyName)
        {
            return RegistryRead(KeyName, this.SubKey);
        }
        /// <summary>
        /// Returns null when the subkey does not exist or the value is missing; a value that is not
        /// a string fails the cast, is reported through ShowErrorMessage, and also gives null.
        /// </summary>
        public string RegistryRead(string KeyName, string Subkey_)
        {
            RegistryKey rk = this.BaseRegistryKey;
            RegistryKey sk1 = rk.OpenSubKey(Subkey_);
            if (sk1 == null)
            {
                return null;
            }
            else
            {
                try
                {
                    // The using disposes the opened subkey once the value has been fetched.
                    using (sk1) return (string)sk1.GetValue(KeyName.ToUpper());
                }
                catch (Exception e)
                {
                    ShowErrorMessage(e, "Reading registry " + KeyName.ToUpper());
                    return null;
                }
            }
        }
        /// <summary>
        /// CreateSubKey opens the key or creates it first, so a first write succeeds on an empty
        /// profile; false means an error was reported.
        /// </summary>
        public bool RegistryWrite(string KeyName, object Value)
        {
            try
            {
                RegistryKey rk = this.BaseRegistryKey;
                using (RegistryKey sk1 = rk.CreateSubKey(this.SubKey))
                    sk1.SetValue(KeyName.ToUpper(), Value);

                return true;
            }
            catch (Exception e)
            {
                ShowErrorMessage(e, "Writing registry " + KeyName.ToUpper());
                return false;
            }
        }
        /// <summary>
        /// Gathers the given settings plus the running program version into one Prog_Ayarlari
        /// object and serializes it to the named file, replacing any earlier file.
        /// </summary>
        public void WriteXML(string XMLDosyaAdi, string TakvimAdi, string Sehir, string CumaHatirlatmaZamani,
            bool Test_modu, DateTime TestBasSaati, string SaatBildirFontBoyu)
        {
            Prog_Ayarlari XMLYaz = new Prog_Ayarlari();

            XMLYaz.ProgramVersiyonNo = ProgramVersiyonu();
            XMLYaz.TakvimAdi = TakvimAdi;
            XMLYaz.Sehir = Sehir;
            XMLYaz.CumaHatirlatmaZamani = CumaHatirlatmaZamani;
            XMLYaz.Test_modu = Test_modu;
            XMLYaz.TestBasSaati = TestBasSaati;
            XMLYaz.SaatBildirFontBoyu = SaatBildirFontBoyu;


            XmlSerializer ser = new XmlSerializer(typeof(Prog_Ayarlari));
            // The path is the base directory plus "//" plus the file name; ReadXML builds it the
            // same way, so both reach the same file.
            string XMLDosyaYeri = GetEXEPath() + "//" + XMLDosyaAdi;
            FileStream fs = File.Create(XMLDosyaYeri);
            ser.Serialize(fs, XMLYaz);
            fs.Close();
        }
        public Prog_Ayarlari ReadXML(string XMLDosyaAdi)
        {
            string XMLDosyaYeri = GetEXEPath() + "//" + XMLDosyaAdi;
            // With no file yet, callers get a default Prog_Ayarlari instead of an exception, so a
            // first run works without settings.
            if (!File.Exists(XMLDosyaYeri)) return new Prog_Ayarlari();

            XmlSerializer ser = new XmlSerializer(typeof(Prog_Ayarlari));
            using (FileStream fs = File.OpenRead(XMLDosyaYeri))
                return (Prog_Ayarlari)ser.Deserialize(fs);
        }
        public void SaatBildirFontBoyuKaydet(string SaatBildirFontBoyu)
        {
            new Fonks_Lib.XML_Works().ProgAyarlariniGuncelleXML("SaatBildirFontBoyu", SaatBildirFontBoyu);
        }
        public void SaatBildirFontBoyuKaydetEsKi(string SaatBildirFontBoyu)
        {
        }

        /// <summary>
        /// True when Convert.ToDecimal accepts the text under the current culture, so the decimal
        /// separator depends on that culture; a null string converts to zero and counts as numeric.
        /// </summary>
        public bool SayisalMi(String GirisDegeri)
        {
            bool gecerliMi = true;
            try
            {
                decimal HatirlamaSuresi = Convert.ToDecimal(GirisDegeri);
            }
            catch (Exception)
            {
                gecerliMi = false;
            }
            return gecerliMi;
        }

        /// <summary>
        /// Shows the exception text only while showError is true; otherwise the failure stays
        /// silent and only the caller's return value shows it.
        /// </summary>
        private void ShowErrorMessage(Exception e, String Title)
        {
            if (this.showError)
                MessageBox.Show(e.Message, Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Query errors are shown with the full exception text, and the table is returned anyway,
        /// empty or partly filled.
        /// </summary>
        public System.Data.DataTable SQLdenDataTableDoldur(string SelectStr)
        {
            System.Data.SqlClient.SqlDataAdapter SQLAdapter =
                new System.Data.SqlClient.SqlDataAdapter(SelectStr, "*****");

            System.Data.DataTable SQLegelDT = new System.Data.DataTable();

            try
            {
                SQLAdapter.Fill(SQLegelDT);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString(), "SQL Hatası");
            }

            return SQLegelDT;
        }
        /// <summary>
        /// Drops the time part by formatting to day-level text and parsing it back in the same
        /// format, whatever the thread culture.
        /// </summary>
        public DateTime TarihSaatsiz(DateTime Tarih_)
        {
            string Tarih2Str = Tarih_.ToString("dd.MM.yyyy");
            DateTime result2 = DateTime.ParseExact(Tarih2Str, "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture);

            return result2;
        }
        /// <summary>
        /// Falls back to the current time when the program-wide start time is unset, that is still
        /// DateTime.MinValue.
        /// </summary>
        public DateTime TestBaslamaSaatiniAta()
        {
            DateTime TestBasSaati;

            try
            {
                TestBasSaati = Program.TestBasSaati;
            }
            catch (Exception)
            {
                TestBasSaati = DateTime.Now;
            }

            if (TestBasSaati == DateTime.MinValue) TestBasSaati = DateTime.Now;

            return TestBasSaati;
        }
        /// <summary>
        /// Returns the value in slot 0 and a success flag in slot 1: "42" gives {42, 1}, "abc"
        /// gives {-1, 0}; a null string converts to zero and gives {0, 1}.
        /// </summary>
        public int[] Convert2Int(string Veri)
        {
            int[] sonuc = { -1, -1, };
            try
            {
                sonuc[0] = Convert.ToInt32(Veri);
                sonuc[1] = 1; // Basarı
            }
            catch (Exception)
            {
                sonuc[1] = 0; // Başarısızlık
            }

            return sonuc;
        }
        public string[] GununVakitleriniGetir(DateTime Gun, string TakvimAdi)
        {
            // Layout: slot 0 holds the date as dd.MM.yyyy or "HATA", slots 1–11 hold Imsak through
            // KibleSaati, and slot 12 holds HicriTarih (filled for Diy and Faz). On error, slots 1–3
            // carry the message, day and calendar.
            string[] StrNamazVakitleri = new string[14]; // StrNamazVakitleri değerleri fonksiyona atanır.

            string EXEKok = AppDomain.CurrentDomain.BaseDirectory;
            string ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;" +
                @"Data Source=" + EXEKok + "\\DB\\NamazVakitleri.mdb;Persist Security Info=True;Jet OLEDB:Database Password=myPassword;";

            // Only the codes "Diy", "Tur" and "Faz" have tables, matching the codes
            // SecilenTakvimKisa produces; anything else, including "B/Y", returns the error layout
            // without opening the database.
            string TakvimTabloAdi = "";
            if (TakvimAdi == "Diy") TakvimTabloAdi = "Vakitler_Diy";
            if (TakvimAdi == "Tur") TakvimTabloAdi = "Vakitler_tur";
            if (TakvimAdi == "Faz") TakvimTabloAdi = "Vakitler_Faz";
            if (TakvimTabloAdi == "")
            {
                StrNamazVakitleri[0] = "HATA";
                StrNamazVakitleri[1] = "Takvim tablosu DB'de yok.";
                StrNamazVakitleri[2] = "Gün : " + Gun.ToString();
                StrNamazVakitleri[3] = "Takvim >>" + TakvimAdi + "<<";
                return StrNamazVakitleri;
            }

            DateTime MiladiTarih = DateTime.MinValue;
            DateTime Imsak = DateTime.MinValue;
            DateTime Sabah = DateTime.MinValue;
            DateTime Gunes = DateTime.MinValue;
            DateTime Kusluk = DateTime.MinValue;
            DateTime Ogle = DateTime.MinValue;
            DateTime Ikindi = DateTime.MinValue;
            DateTime AsriSani = DateTime.MinValue;
            DateTime Aksam = DateTime.MinValue;
            DateTime Yatsi = DateTime.MinValue;
            DateTime ISani = DateTime.MinValue;
            DateTime KibleSaati = DateTime.MinValue;


            System.Data.OleDb.OleDbConnection MyConnection
              = new System.Data.OleDb.OleDbConnection();
            try
            {
                MyConnection.ConnectionString = ConnectionString;
                MyConnection.Open();

                // The thread culture is set so the "/" in the format prints as a slash; it stays
                // en-US on this thread after the method returns.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                // The Access date literal below is month first: day 5 of month 3 becomes 03/05
                // followed by the year, wrapped in # signs.
                string Tarih2Str = Gun.ToString("MM/dd/yyyy");

                System.Data.OleDb.OleDbCommand Command = MyConnection.CreateCommand();
                Command.CommandText = "SELECT * FROM " + TakvimTabloAdi + " where MiladiTarih = #" + Tarih2Str + "#";
                // With CloseConnection, closing the reader also closes the connection; the catch
                // closes it when the query fails.
                System.Data.OleDb.OleDbDataReader Reader = Command.ExecuteReader(System.Data.CommandBehavior.CloseConnection);

                System.Data.DataTable Tablom = new System.Data.DataTable();

                Tablom.Load(Reader);
                int TabRows = Tablom.Rows.Count;
                // No row for that day gives the same error layout as an unknown calendar, with its
                // own message.
                if (TabRows == 0)
                {
                    StrNamazVakitleri[0] = "HATA";
                    StrNamazVakitleri[1] = "Seçilen gün için namaz vakitleri bulunamadı.";
                    StrNamazVakitleri[2] = "Gün : " + Gun.ToString();
                    StrNamazVakitleri[3] = "Takvim >>" + TakvimAdi + "<<";
                    return StrNamazVakitleri;
                }
                // If several rows match the date, each one overwrites the previous values, so the
                // last row wins.
                foreach (DataRow row in Tablom.Rows)
                {
                    MiladiTarih = (DateTime)row["MiladiTarih"];
                    // Tur times are read as DateTime and shown as HH:mm further down. Diy and Faz
                    // text is copied as stored, seconds included.
                    if (TakvimAdi == "Tur") // Türkiye sadece saat:dk hassasiyetinde tutuluyor
                    {
                        Imsak = Obj2DateTime(row["Imsak"]);
                        Sabah = Obj2DateTime(row["Sabah"]);
                        Gunes = Obj2DateTime(row["Gunes"]);
                        Kusluk = Obj2DateTime(row["Kusluk"]);
                        Ogle = Obj2DateTime(row["Ogle"]);
                        Ikindi = Obj2DateTime(row["Ikindi"]);
                        AsriSani = Obj2DateTime(row["AsriSani"]);
                        Aksam = Obj2DateTime(row["Aksam"]);
                        Yatsi = Obj2DateTime(row["Yatsi"]);
                        ISani = Obj2DateTime(row["ISani"]);
                        KibleSaati = Obj2DateTime(row["KibleSaati"]);

                    }
                    if (TakvimAdi == "Diy" || TakvimAdi == "Faz") // Diy ve Faz saniye hassasiyetinde tutuluyor
                    {
                        StrNamazVakitleri[12] = row["HicriTarih"].ToString();
                        StrNamazVakitleri[0] = MiladiTarih.ToString("dd.MM.yyyy"); ;
                        StrNamazVakitleri[1] = row["Imsak"].ToString();
                        StrNamazVakitleri[2] = row["Sabah"].ToString();
                        StrNamazVakitleri[3] = row["Gunes"].ToString();
                        StrNamazVakitleri[4] = row["Kusluk"].ToString();
                        StrNamazVakitleri[5] = row["Ogle"].ToString();
                        StrNamazVakitleri[6] = row["Ikindi"].ToString();
                        StrNamazVakitleri[7] = row["AsriSani"].ToString();
                        StrNamazVakitleri[8] = row["Aksam"].ToString();
                        StrNamazVakitleri[9] = row["Yatsi"].ToString();
                        StrNamazVakitleri[10] = row["ISani"].ToString();
                        StrNamazVakitleri[11] = row["KibleSaati"].ToString();
                    }


                }

            }
            catch (Exception ex)
            {
                MyConnection.Close();
                StrNamazVakitleri[0] = "HATA";
                // Appends to whatever slot 1 already holds; on this path it is normally empty.
                StrNamazVakitleri[1] += NL + " OLEDB Connection FAILED: " + ex.Message;
                return StrNamazVakitleri;
            }

            // This runs after the try/catch, so Tur values are formatted from whatever the loop
            // assigned. Times that were never assigned stay DateTime.MinValue and print as
            // "00:00". An error returns above with its "HATA" marker.
            if (TakvimAdi == "Tur") // Türkiye sadece saat:dk hassasiyetinde tutuluyor
            {
                StrNamazVakitleri[0] = MiladiTarih.ToString("dd.MM.yyyy"); ;
                StrNamazVakitleri[1] = Imsak.ToString("HH:mm");
                StrNamazVakitleri[2] = Sabah.ToString("HH:mm");
                StrNamazVakitleri[3] = Gunes.ToString("HH:mm");
                StrNamazVakitleri[4] = Kusluk.ToString("HH:mm");
                StrNamazVakitleri[5] = Ogle.ToString("HH:mm");
                StrNamazVakitleri[6] = Ikindi.ToString("HH:mm");
                StrNamazVakitleri[7] = AsriSani.ToString("HH:mm");
                StrNamazVakitleri[8] = Aksam.ToString("HH:mm");
                StrNamazVakitleri[9] = Yatsi.ToString("HH:mm");
                StrNamazVakitleri[10] = ISani.ToString("HH:mm");
                StrNamazVakitleri[11] = KibleSaati.ToString("HH:mm");
            }
            return StrNamazVakitleri;
        }

        /// <summary>
        /// Any value that is not a boxed DateTime, such as DBNull for an empty column, fails the
        /// cast and becomes DateTime.MinValue, which later prints as "00:00".
        /// </summary>
        public DateTime Obj2DateTime(object Data)
        {
            DateTime Tarih;
            try
            {
                Tarih = (DateTime)Data;
            }
            catch (Exception)
            {
                Tarih = DateTime.MinValue;
            }

            return Tarih;
        }
        /// <summary>
        /// Ignores null or empty labels and values, so such an entry is never stored and an
        /// existing one is never cleared.
        /// </summary>
        public void HTEkleGuncelle(Hashtable ht, string HTLabel, string HTValue)
        {
            if (String.IsNullOrEmpty(HTLabel) || String.IsNullOrEmpty(HTValue)) return;

            // A missing key makes HTOku return "@null@", so such a label reaches the indexer
            // assignment, which adds new keys and replaces existing ones alike.
            string res = HTOku(ht, HTLabel);

            if (res == "@KEY YOK@")
                ht.Add(HTLabel, HTValue);
            else
                ht[HTLabel] = HTValue;
        }
        public string HTOku(Hashtable ht, string AlanAdi)
        {
            if (ht[AlanAdi] == null) return "@null@";
            string ValCevap;
            try
            {
                ValCevap = ht[AlanAdi].ToString();
            }
            catch (Exception)
            {
                ValCevap = "@KEY YOK@";
            }

            return ValCevap;
        }
        /// <summary>
        /// Looks the trimmed city name up in the Sehirler table with a parameter and returns the
        /// text of its DakikaFarki column; with no matching row or on a database error it returns
        /// "-1".
        /// </summary>
        public string IstanbulaGoreYerelVaktiHesapla(string Sehir)
        {
            string Sonuc = "B/Y";

            string[] pDATA = new string[4];

            string EXEKok = AppDomain.CurrentDomain.BaseDirectory;
            string ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;" +
                @"Data Source=" + EXEKok + "\\DB\\NamazVakitleri.mdb;Persist Security Info=True;Jet OLEDB:Database Password=myPassword;";


            string WF_Enlem = "-1";
            string WF_Boylam = "-1";
            string ServerDk_Bolge = "-1";
            string ServerDk_Yuvarlak = "-1";
            System.Data.OleDb.OleDbConnection MyConnection
              = new System.Data.OleDb.OleDbConnection();
            try
            {
                MyConnection.ConnectionString = ConnectionString;
                MyConnection.Open();

                System.Data.OleDb.OleDbCommand Command = MyConnection.CreateCommand();
                Command.CommandText = "SELECT * FROM Sehirler where Sehir = ?";
                Command.Parameters.AddWithValue("@Sehir", Sehir.Trim());
                System.Data.OleDb.OleDbDataReader Reader = Command.ExecuteReader(System.Data.CommandBehavior.CloseConnection);

                System.Data.DataTable Tablom = new System.Data.DataTable();

                Tablom.Load(Reader);
                // Each matching row overwrites the values, so with duplicate city names the last
                // row wins.
                foreach (DataRow row in Tablom.Rows)
                {
                    WF_Enlem = row["Enlem"].ToString();
                    WF_Boylam = row["Boylam"].ToString();
                    ServerDk_Bolge = row["DakikaFarki"].ToString();
                    ServerDk_Yuvarlak = row["DFYuvarlak"].ToString();
                }
                WF_Boylam = Tablom.Rows.Count.ToString();

            }
            catch (Exception ex)
            {
                MyConnection.Close();
                pDATA[0] = "HATA";
                pDATA[1] += NL + " OLEDB Connection FAILED: " + ex.Message;
            }
            // These assignments run after the catch as well and overwrite whatever it wrote into
            // pDATA, so an error leaves the "-1" defaults here.
            pDATA[0] = WF_Enlem;
            pDATA[1] = WF_Boylam;
            pDATA[2] = ServerDk_Bolge;
            pDATA[3] = ServerDk_Yuvarlak;

            return pDATA[2];

        }
        /// <summary>
        /// Maps the three calendar display names to the short codes used for table selection; any
        /// other text gives "B/Y", which GununVakitleriniGetir reports as an error.
        /// </summary>
        public string SecilenTakvimKisa(string SecilenTakvim)
        {
            string SecilenTakvimKisa = "B/Y";

            if (SecilenTakvim == "Diyanet Takvimi") SecilenTakvimKisa = "Diy";
            if (SecilenTakvim == "Fazilet Takvimi") SecilenTakvimKisa = "Faz";
            if (SecilenTakvim == "Türkiye Gazetesi Takvimi") SecilenTakvimKisa = "Tur";

            return SecilenTakvimKisa;
        }
        #endregion

    }
}

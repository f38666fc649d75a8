using System;
using System.IO;
using System.Configuration;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Collections;
using System.Globalization;

namespace Fonks_Lib
{
    public class SQLWorks
    {

        /// <summary>
        /// One connection per instance, opened and closed inside each method, so an instance serves
        /// one call at a time.
        /// </summary>
        SqlConnection conn;
        SqlCommand comm;

        /// <summary>
        /// Sonuc döndürmesi gereken metodlar hariç bütün Sql İslemlerinde buraya yazılmalıdır...
        /// </summary>
        public string IslenenKodSayfaAdiveSatirNo;

        /// <summary>
        /// In seconds, applied only where CommandTimeout is set (Insert, Update,
        /// DBVersiyonuveDili); other commands keep the SqlCommand default of 30.
        /// </summary>
        int Timeoutdegeri = 600;

        XML_Works xw = new XML_Works();
        private string Dcsk;
        public string DCSK { get => Dcsk; set => Dcsk = value; }
        private string DcskKey;
        public string DcskKEY { get => DcskKey; set => DcskKey = value; }

        Sifre sfr = new Sifre();

        public string NL = Environment.NewLine;

        /// <summary>
        /// GecerliSQLstr => Butun SQLWorks islemleri için connection str
        /// </summary>
        public string GecerliSQLstr { get => gecerliSQLstr; set => gecerliSQLstr = value; }
        public string ConnectionStr { get => connectionStr; set => connectionStr = value; }

        private string gecerliSQLstr = " ";
        private string connectionStr = " ";
        Structure sc = new Structure();


        #region SQL SCRIPT DEYİMLERİ
        string SetLangTR = " Set Language Turkish ";
        #endregion

        #region CLASS STRUCUTE DEFINITION & PROPERTIES

        /// <summary>
        /// Set DB Stucture in order to work with.
        /// </summary>
        public class Structure
        {
            private string SQLDBDataSource_;
            public string SQLDBDataSource
            {
                get { return SQLDBDataSource_; }
                set { SQLDBDataSource_ = value; }
            }

            private string SQLDBInitCatalog_;
            public string SQLDBInitCatalog
            {
                get { return SQLDBInitCatalog_; }
                set { SQLDBInitCatalog_ = value; }
            }

            private string SQLDBUserID_;
            public string SQLDBUserID
            {
                get { return SQLDBUserID_; }
                set { SQLDBUserID_ = value; }
            }

            private string SQLDBPassword_;
            public string SQLDBPassword
            {
                get { return SQLDBPassword_; }
                set { SQLDBPassword_ = value; }
            }
        }

        /// <summary>
        /// SQL Query kullanabilmesi için kullanılır.
        /// </summary>
        public class TableStruct
        {
            #region OBJE DEFINES

            private string TBLName_;
            /// <summary>
            /// TABLE NAME 
            /// </summary>
            public string TBLName
            {
                get { return TBLName_; }
                set { TBLName_ = value; }
            }

            private string SelectString_;
            /// <summary>
            /// Select query string => Select * from sdsdsd  SQLWorks.TableStruct.SelectString dan aktarılacak
            /// </summary>
            public string SelectString
            {
                get { return SelectString_; }
                set { SelectString_ = value; }
            }

            private string WhereString_;
            /// <summary>
            /// Where query string => where Field1 = value1 and... SQLWorks.TableStruct.WhereString e aktarılacak
            /// </summary>
            public string WhereString
            {
                get { return WhereString_; }
                set { WhereString_ = value; }
            }

            /// <summary>
            /// As input, column name to value text with the prefixes FieldValueyuIncele reads.
            /// After Select, column name to string for one row or string[] for several.
            /// </summary>
            private Hashtable TBLFields_;
            /// <summary>
            /// Field lar
            /// FieldValue => TABLE FIELD (CLM NAME) & CLM VALUE
            /// SQLWorks.TableStruct.TBLFields e aktarılacak
            /// </summary>
            public Hashtable TBLFields
            {
                get { return TBLFields_; }
                set { TBLFields_ = value; }
            }

            private bool IslemBasarili_;
            /// <summary>
            /// Islem başarılı ise dönüş değeri true
            /// </summary>
            public bool IslemBasarili
            {
                get { return IslemBasarili_; }
                set { IslemBasarili_ = value; }
            }

            private int SelectRowsCount_;
            /// <summary>
            /// Select işleminde dönen satır sayısı
            /// </summary>
            public int SelectRowsCount
            {
                get { return SelectRowsCount_; }
                set { SelectRowsCount_ = value; }
            }

            private DataTable Sonuclar_;
            /// <summary>
            /// Select sonucunda dönen Datatable
            /// </summary>
            public DataTable Sonuclar
            {
                get { return Sonuclar_; }
                set { Sonuclar_ = value; }
            }

            private string KodSatirNumarasi_;
            /// <summary>
            /// SQLWorks.TableStruct metoduna gelen metodun numarası
            /// </summary>
            public string KodSatirNumarasi
            {
                get { return KodSatirNumarasi_; }
                set { KodSatirNumarasi_ = value; }
            }
            #endregion
        }

        #endregion

        #region CLASS METHODS

        /// <summary>
        /// SQLWorks class constructor with parameters
        /// For instance creation.
        /// </summary>
        /// <param name="DBYapisi">
        /// Structure => SQL YAPISI
        /// </param>
        public SQLWorks(Structure DBYapisi)
        {
            // This constructor skips BaslangicIsleri, so the settings file is not read and sc
            // keeps null fields.
            SQLStrMakerfromDBStrc(DBYapisi);
            conn = new SqlConnection(GecerliSQLstr);
        }

        /// <summary>
        /// SQLWorks class constructor without parameters
        /// For instance creation.
        /// </summary>
        public SQLWorks()
        {
            BaslangicIsleri(true);
        }

        /// <summary>
        /// SQLWorks class constructor with parameters
        /// For instance creation.
        /// </summary>
        /// <param name="SQLConnHataMesajiVerilsinMi">Hata mesajı verilmesini
        /// istiyorsanız 1 yoksa 0 veya boşbırakın.</param>
        public SQLWorks(bool SQLConnHataMesajiVerilsinMi)
        {
            BaslangicIsleri(SQLConnHataMesajiVerilsinMi);
        }
        /// <summary>
        /// Instance oluştuğunda ...
        /// SQL connString hazırlamak için ...
        /// </summary>
        public void BaslangicIsleri(bool MesajOlsun)
        {
            // Reset first, so sc.SQLDBUserID stays empty unless SQLStrMaker sets it.
            sc.SQLDBDataSource = "";
            sc.SQLDBInitCatalog = "";
            sc.SQLDBUserID = "";
            sc.SQLDBPassword = "";

            // Order matters: the stored DCSK is decrypted with DcskKEY, and the decrypted value is
            // then the key for the connection string in the settings file.
            DcskKEY = "<DCSK_KEY>";
            Dcsk = xw.ProgAyarlariniOkuXML("DCSK");
            Dcsk = sfr.islemi(Sifre.Mod.coz, Dcsk, DcskKEY);

            SQLStrMaker(Dcsk);
            try
            {
                conn = new SqlConnection(GecerliSQLstr);
            }
            catch (Exception hata)
            {
                // The connection is only created here, not opened. When creation fails conn stays
                // null, and later calls throw NullReferenceException.
                if (MesajOlsun)
                    MessageBox.Show("Sql Connection da hata :" + hata.Message + "<<");
            }

            // Copied once; later changes to GecerliSQLstr do not reach ConnectionStr.
            ConnectionStr = GecerliSQLstr;
        }

        private void SQLStrMaker(string Sifre)
        {
            string[] connActive = GetConnStrfromXMLFile(Sifre);
            // On failure GecerliSQLstr keeps its previous value, initially a single space.
            if (connActive[0] == "OK")
                GecerliSQLstr = connActive[1];
            else
            {
                MessageBox.Show("HATA (SQLStrMaker) -> " + connActive[0], "DİKKAT !", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // sc.SQLDBUserID is set only for this one data source. With any other server
            // AlterLoginTurkish builds its statement with an empty login name.
            if (GecerliSQLstr.IndexOf("Data Source=DEVPC1.example") >= 0 )
                sc.SQLDBUserID = "appuser";
            else
                return;
        }

        private void SQLStrMakerfromDBStrc(Structure DBYapisi)
        {
            // The password is wrapped in single quotes so a ';' inside it does not end the key.
            GecerliSQLstr = "Data Source=" + DBYapisi.SQLDBDataSource + ";" +
                            " Initial Catalog=" + DBYapisi.SQLDBInitCatalog + ";" +
                            " User ID=" + DBYapisi.SQLDBUserID + ";" +
                            " Password='" + DBYapisi.SQLDBPassword + "'";
        }

        public void AppConfig_connectionStrings_Guncelleme(char DBMod)
        {
            Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            string EklenecekConnectionstr = "";
            // Any DBMod other than D, H, A or L, and L on an unlisted machine, writes an empty
            // connection string.
            if (DBMod == 'D')
                EklenecekConnectionstr = string.Format(@"Data Source=DEVPC1.example\SQLEXPRESS2019;Initial Catalog=AppDB;User ID=appuser;Password=<DB_PASSWORD>");
            if (DBMod == 'H')
                EklenecekConnectionstr = string.Format(@"Data Source=203.0.113.10\MSSQLSERVER2014;Initial Catalog=exampledb;User ID=appuser;Password=<DB_PASSWORD>");
            if (DBMod == 'A')
                EklenecekConnectionstr = string.Format(@"Data Source=999.99.99.99\SQLEXPRESS2014;Initial Catalog=AppDB;User ID=******;Password=********");
            if (DBMod == 'L')
            {
                string MachineismiAL = Environment.MachineName.ToString();
                // Blocks until closed; the machine name decides which string is written.
                MessageBox.Show("ComputerName : " + MachineismiAL);
                if (MachineismiAL == "DEVNB1.example")
                    EklenecekConnectionstr = string.Format(@"Data Source=DEVNB1.example\SQLEXPRESS;Initial Catalog=exampledb;Persist Security Info=True;User ID=appuser;Password=<DB_PASSWORD>");

                if (MachineismiAL == "DEVNB2.example")
                    EklenecekConnectionstr = string.Format(@"Data Source=DEVNB2.example\SQLEXPRESS;Initial Catalog=exampledb;Persist Security Info=True;User ID=appuser;Password=<DB_PASSWORD>");
            }

            // The entry must already exist. The indexer returns null for a missing name, and this
            // line then throws NullReferenceException.
            configuration.ConnectionStrings.ConnectionStrings["Fonks_Lib.Properties.Settings.aaa"].ConnectionString = EklenecekConnectionstr;

            configuration.Save(ConfigurationSaveMode.Modified, forceSaveAll: true);
            // Refreshed after saving so that later ConfigurationManager reads in this process load
            // the new value instead of the cached section.
            ConfigurationManager.RefreshSection("connectionStrings");
        }

        /// <summary>
        /// Güncellemeden yapıldıktan sonra sql db sinin ai prog yeni versiyonundan ne oldugunu gormek için ....
        /// Prg_Ayarlari.xml dosyasından oku ....
        /// </summary>
        /// <param name="kacinciAyarOkunacak">
        /// 0 = "ProgramVersiyonNo", 1 = "SQLUPDATE", 2 = "UpdateTarihi", 3 = "constr"
        /// </param>
        /// <returns></returns>
        public string[] ProgyarOkuXML(int kacinciAyarOkunacak)
        {
            string[] ProgyarOkuXML_res = { "OK", "" };
            string XMLyolu = AppDomain.CurrentDomain.BaseDirectory + "Prg_Ayarlari.xml";

            if (!File.Exists(XMLyolu))
            {
                ProgyarOkuXML_res[0] = XMLyolu + " isimli dosya bulunamadı.";
                return ProgyarOkuXML_res;
            }

            string[] XMLid = new string[] {"ProgramVersiyonNo", "SQLUPDATE"
                                            ,"UpdateTarihi", "constr" };
            // ReadXMLid runs before the index check, so a bad index still reads the file. Row 1 is
            // read at the requested column, and the index must stay in 0..3.
            string[,] prgavlar = xw.ReadXMLid(XMLyolu);

            if (kacinciAyarOkunacak < 0 || kacinciAyarOkunacak >= XMLid.Length)
                ProgyarOkuXML_res[0] = "İndiz hatası...";
            else
                ProgyarOkuXML_res[1] = prgavlar[1, kacinciAyarOkunacak];
            return ProgyarOkuXML_res;
        }

        /// <summary>
        /// (her program çalıştığı zaman)
        /// Prg_Ayarlari.xml dosyasından connection str oku ....
        /// </summary>
        /// <returns></returns>
        public string[] GetConnStrfromXMLFile(string Sifre)
        {
            string[] GetConnStrfromXMLFile_res = { "OK", "" };

            //@HATA@ var ise boş dön
            //@HATA@ yok ise şifre çöz, str'yi kullan
            //@HATA@ yok ama şifre uzunluğu sıfır ise ve bi sorun yoksa str'yi kullan

            string ConnStrfromXMLFile = xw.ProgAyarlariniOkuXML("constr");
            // Values shorter than 6 characters cannot hold the "@HATA@" marker, and the check also
            // keeps Substring(0, 6) below in range.
            if (ConnStrfromXMLFile.Length < 6)
            {
                GetConnStrfromXMLFile_res[0] = "HATA ";
                return GetConnStrfromXMLFile_res;
            }

            if (ConnStrfromXMLFile.Substring(0, 6) == "@HATA@")
            {
                GetConnStrfromXMLFile_res[0] = "HATA ";
                return GetConnStrfromXMLFile_res;
            }

            GetConnStrfromXMLFile_res[1] = ConnStrfromXMLFile;
            // An empty key means the stored string is used as it is. A null key is not equal to
            // string.Empty, so it still goes to decryption.
            if (Sifre != string.Empty)
                GetConnStrfromXMLFile_res[1] = SifreCoz(ConnStrfromXMLFile, Sifre);

            return GetConnStrfromXMLFile_res;
        }

        public string SifreCoz(string Hammetin, string Anahtar)
        {
            string cozulmushali = sfr.islemi(Sifre.Mod.coz, Hammetin, Anahtar);
            return cozulmushali;
        }

        /// <summary>
        /// Web config dan connection SQLWorks Connection Str nin webconfigden alindigi metod.
        /// </summary>
        /// <returns></returns>
        public string GetConnStrfromConfigMngr()
        {
            string ConnStrfromConfigManager = "Bu metod Kullanılmıyor.";
            return ConnStrfromConfigManager;
        }

        /// <summary>
        /// O verinin (TabloAdi & Field Value) SQL de Olup Olmadigini Kontrol Ediyor.
        /// </summary>
        /// <param name="TabloAdi">SQL Tablo Adı : </param>
        /// <param name="FieldAdi">@ -> Metin alanı || 1-> sayı alanı || Tablo Alanı Adı</param>
        /// <param name="SorgulanacakBilgi">Sql de sorgulanacak Bilgi</param>
        /// <param name="GosterimModu">V : Sonucu VAR - YOK olarak göster || S : Sayı olarak göster</param>
        /// <returns></returns>
        public string SQLTableBilgiKontrolu(string TabloAdi, string FieldAdi, string SorgulanacakBilgi, string GosterimModu)
        {
            string SQLTableBilgiKontroluSqldentKontrolu_res = "";

            string MetinMi_SayiMi_Tarihmi = " ";
            // Lowercase is accepted; a null GosterimModu throws NullReferenceException.
            GosterimModu = GosterimModu.ToUpper();
            if (GosterimModu != "V" && GosterimModu != "S")
                return "GosterimModu Parametre hatası.(V veya S olmalı.)";

            // The first character is a type marker, not part of the name: "@MusteriAdi" -> column
            // MusteriAdi. Both markers only pass validation, and the value is always sent as a
            // string parameter.
            if (FieldAdi.Length > 1)
                MetinMi_SayiMi_Tarihmi = FieldAdi.Substring(0, 1);
            else
                return "FieldAdi Parametre hatası.(Uzunluk 1 olmamalıdır.)";

            if (MetinMi_SayiMi_Tarihmi != "@" && MetinMi_SayiMi_Tarihmi != "1")
                return "FieldAdi Parametre hatası.(Tip belirtme hatası.)";

            FieldAdi = FieldAdi.Remove(0, 1);

            // A fresh SQLWorks reads and decrypts the settings again, and shows a MessageBox if
            // its connection cannot be created.
            SQLWorks SQLBilgiKontrolu = new SQLWorks();
            SQLWorks.TableStruct SQLBilgileri = new SQLWorks.TableStruct();

            SQLBilgileri.TBLName = TabloAdi;
            // Sorgulanacak bilgi SQL metnine yazılmaz, parametre olarak gider.
            SQLBilgileri.WhereString = FieldAdi + "=@SorgulanacakBilgi";
            SQLBilgileri.KodSatirNumarasi = DosyaAdi_MetodAdiveSatirNo();
            // A SqlParameter whose Value is null is reported as not supplied, so null is sent as
            // "".
            int intSonucSayisi = SQLBilgiKontrolu.SelectResultCount(SQLBilgileri, false, new SqlParameter("@SorgulanacakBilgi", SorgulanacakBilgi ?? ""));

            if (GosterimModu == "V")
            {
                if (intSonucSayisi == 0)
                    SQLTableBilgiKontroluSqldentKontrolu_res = "YOK";
                else
                    SQLTableBilgiKontroluSqldentKontrolu_res = "VAR";
            }

            if (GosterimModu == "S")
                SQLTableBilgiKontroluSqldentKontrolu_res = intSonucSayisi.ToString();

            return SQLTableBilgiKontroluSqldentKontrolu_res;
        }

        /// <summary>
        /// Dbye erişebiliyormuyum? E veya H (false-true) metinleri danlar
        /// MNU -> BilgisayarBilgileri
        /// GenPro -> InitComp -> InternetKontrolu
        /// </summary>
        /// <returns>true false</returns>
        public bool connect()
        {
            return connect(false);
        }

        /// <summary>
        /// Dbye erişebiliyormuyum? E veya H (false-true) metinleri danlar
        /// </summary>
        /// <param name="UyariMesajiOlsunMu">
        ///  E H  deger döndürür
        /// </param>
        /// <returns></returns>
        public string connect(char UyariMesajiOlsunMu)
        {
            bool UyariMesajiOL;
            if (Char.ToUpper(UyariMesajiOlsunMu) == 'E')
                UyariMesajiOL = true;
            else UyariMesajiOL = false;
            // Returns "True" or "False"; only 'E' or 'e' turns the message on.
            return Convert.ToString(connect(UyariMesajiOL));
        }

        /// <summary>
        /// Dbye erişebiliyormuyum? E veya H (false-true) metinleri danlar
        /// Mesaj MessageBox ile gösterildi buda blokluyor.
        /// </summary>
        /// <param name="UyariMesajiOlsunMu">
        ///  E H  deger döndürür
        /// </param>
        /// <returns>
        ///  true veya false döndürür
        /// </returns>
        public bool connect(bool UyariMesajiOlsunMu)
        {

            string Cevap = "";
            bool Basariliydi = false;
            comm = new SqlCommand();
            comm.Connection = conn;
            // Success needs at least one row, so a reachable database with no tables or views
            // reports false.
            comm.CommandText = "SELECT * FROM INFORMATION_SCHEMA.TABLES ";
            try
            {
                conn.Open();
                SqlDataReader mrdr;
                mrdr = comm.ExecuteReader();
                if (mrdr.Read())
                {
                    Cevap = "DB bağlantısı  OK [SQL works]";
                    Basariliydi = true;
                }
                mrdr.Close();
            }
            catch (Exception)
            {
                Cevap = "SQL works >> Bağlantı hatası ...";
                Basariliydi = false;
            }
            // Reached on both paths; closing a connection that never opened does nothing.
            conn.Close();


            if (UyariMesajiOlsunMu)
                MessageBox.Show(Cevap);

            return Basariliydi;
        }

        /// <summary>
        /// Store Procedure çalıştırır
        /// Message Box ayarlanmış
        /// Metod : SPExec (StoreProcedureAdiveParam)
        /// </summary>
        /// <param name="StoreProcedureAdiveParam">
        /// SP'nin adı, parametreleri ise dizeye dahil edilmelidir.
        /// ör "w_untactivities  '" + tarih + "'";
        /// </param>
        public void SPExec(string StoreProcedureAdiveParam)
        {
            SPExec(StoreProcedureAdiveParam, true);
        }

        /// <summary>
        /// Store Procedure çalıştırır
        /// Message Box ayarlanmış
        /// Metod : SPExec (StoreProcedureAdiveParam)
        /// </summary>
        /// <param name="StoreProcedureAdiveParam">
        /// SP'nin adı, parametreleri ise dizeye dahil edilmelidir.
        /// ör "w_untactivities  '" + tarih + "'";
        /// </param>
        /// <param name="HataMsgbox">true ise hata MessageBox ile gösterilir, false ise exception fırlatılır.</param>
        public bool SPExec(string StoreProcedureAdiveParam, bool HataMsgbox)
        {
            bool spBasariliMi = false;
            try
            {
                // Goes through the passmod path of Insert, so the text runs as one batch. A
                // procedure that reports no row counts returns -1 and still counts as success;
                // only 0 gives false.
                spBasariliMi = Insert(false, " EXEC " + StoreProcedureAdiveParam + "; ");
            }
            catch (Exception hata)
            {
                string HataMesaji = "Store Procedure da hata oluştu :" + hata.Message + "  SP Adı : " + StoreProcedureAdiveParam + NL +
                    "Kod Sayfasının Adı ve Satır No: " + IslenenKodSayfaAdiveSatirNo;
                if (HataMsgbox == true)
                    MessageBox.Show(HataMesaji, "HATA !");
                else
                    throw new ArgumentOutOfRangeException("HATA! :", HataMesaji);

            }
            return spBasariliMi;
        }

        /// <summary>
        /// SQL de veri ekleme işlemi
        /// </summary>
        /// <param name="TestMode">
        ///  true veya false
        /// </param>
        /// <param name="InsertCommand">
        /// Insert Komutu
        /// INSERT INTO table_name
        /// VALUES(value1, value2, value3,...)
        /// </param>
        /// <returns></returns>
        public bool Insert(bool TestMode, string InsertCommand)
        {
            SQLWorks.TableStruct SQLBilgileri = new SQLWorks.TableStruct();
            // passmod is a marker, not a table. Insert then runs SelectString as it is instead of
            // building the statement from TBLFields.
            SQLBilgileri.TBLName = "passmod";
            SQLBilgileri.SelectString = InsertCommand;
            return Insert(SQLBilgileri, TestMode);
        }

        /// <summary>
        /// SQL de veri ekleme işlemi
        /// </summary>
        /// <param name="TabloYapisi">
        /// SQLWorks.TableStruct
        /// </param>
        /// <returns>
        /// true veya false döndürür
        /// </returns>
        public bool Insert(SQLWorks.TableStruct TabloYapisi)
        {
            return Insert(TabloYapisi, false);
        }

        /// <summary>
        /// SQL de veri ekleme işlemi
        /// </summary>
        /// <param name="TabloYapisi">SQLWorks.TableStruct</param>
        /// <param name="testmode">true veya false</param>
        /// <returns>true veya false döndürür</returns>
        public bool Insert(SQLWorks.TableStruct TabloYapisi, bool testmode)
        {
            // TBLName "passmod" ise SelectString içindeki komut olduğu gibi çalıştırılır.

            string InsertScriptStr = "";
            string InsertProcFields = "";
            string InsertProsValue = "";
            int AlanSayisi = -1;

            if (TabloYapisi.TBLName == "passmod")
            {
                InsertScriptStr = TabloYapisi.SelectString;
            }
            else
            {
                if (string.IsNullOrEmpty(TabloYapisi.TBLName))
                    TabloYapisi.TBLName = "*** TABLO ADI YOK !!!!!!!!!!! ***";

                AlanSayisi = TabloYapisi.TBLFields.Count;
                if (testmode == true)
                    MessageBox.Show(AlanSayisi.ToString() + " ad. FieldValue ve value var. [SQLWorks]");

                if (AlanSayisi < 1)
                {
                    MessageBox.Show("Hiç kayıt alanı yok.");
                    return false;
                }

                // Keys and values come from the same enumerator, so each column stays paired with
                // its value although Hashtable order is unspecified. {Ad: "@@Ali", Yas: "##30"}
                // gives (Ad,Yas) values(N'Ali',30) in either order.
                IDictionaryEnumerator InstEnumerator = TabloYapisi.TBLFields.GetEnumerator();
                while (InstEnumerator.MoveNext())
                {
                    InsertProcFields = InsertProcFields + InstEnumerator.Key.ToString() + ",";

                    string FieldEditi = FieldValueyuIncele(InstEnumerator.Value.ToString());
                    InsertProsValue = InsertProsValue + FieldEditi + ",";
                }
                // Drops the trailing comma; the AlanSayisi check above guarantees at least one
                // entry.
                InsertProcFields = InsertProcFields.Remove(InsertProcFields.Length - 1);
                InsertProsValue = InsertProsValue.Remove(InsertProsValue.Length - 1);

                // The language is set in the same batch, so date and number text in the values is
                // read under Turkish settings for this statement.
                InsertScriptStr = "Set Language Turkish Insert into " + TabloYapisi.TBLName + " (" + InsertProcFields + ") values(" + InsertProsValue + ")";
            }


            bool res_ = true;

            if (testmode == true)
            {
                MessageBox.Show("Fiels  : " + InsertProcFields + NL + NL +
                                "Values : " + InsertProsValue + NL + NL +
                                "SQLCommand : " + InsertScriptStr);
            }
            else
            {
                comm = new SqlCommand();
                comm.CommandTimeout = Timeoutdegeri;
                comm.Connection = conn;
                comm.CommandText = InsertScriptStr;
                int result = -1;
                // Open is outside the try, so an open failure propagates as it is. An already open
                // conn makes Open throw InvalidOperationException, so calls on one instance must
                // not overlap.
                conn.Open();

                try
                {
                    result = comm.ExecuteNonQuery();
                }
                catch (Exception hata)
                {
                    // Closed before throwing so the instance can run the next command.
                    conn.Close();
                    throw new ArgumentOutOfRangeException(TabloYapisi.KodSatirNumarasi + " . satırdaki Insert te Hata oluştu :",
                        hata.Message + " " + TabloYapisi.SelectString + "  Tablo Adı : " + TabloYapisi.TBLName);
                }

                // Zero affected rows counts as failure; -1, from statements that report no count,
                // counts as success.
                if (result == 0) res_ = false;

                conn.Close();
            }

            return res_;
        }

        /// <summary>
        /// SQL de update işlemi
        /// </summary>
        /// <param name="TabloYapisi">SQLWorks.TableStruct</param>
        /// <param name="testmode">true veya false</param>
        /// <returns>true veya false döndürür</returns>
        public bool Update(SQLWorks.TableStruct TabloYapisi, bool testmode)
        {
            return Update(TabloYapisi, testmode, false);
        }

        /// <summary>
        /// SQL de update işlemi
        /// </summary>
        /// <param name="TabloYapisi">SQLWorks.TableStruct</param>
        /// <param name="testmode">true veya false</param>
        /// <param name="DevMod">piyasa çıkan program da değiştirilemez. Geçmişde oluşan bilgiler değişmemelidir. Sadece sistem ve dev mod ile dikkat edilerek yapılmalıdır</param>
        /// <returns>true veya false döndürür</returns>
        public bool Update(SQLWorks.TableStruct TabloYapisi, bool testmode, bool DevMod)
        {
            // DevMod forces execution: the statement runs even when testmode was requested.
            if (DevMod)
                testmode = false; // dev modu geçerli ise başka mod devre olamaz.

            string UpdateSQLStr;
            int AlanSayisi = TabloYapisi.TBLFields.Count;
            if (AlanSayisi < 1)
            {
                MessageBox.Show("Update için hiç kayıt alanı (SQL Field) yok.");
                return false;
            }

            // Only null is rejected. An empty WhereString leaves "WHERE " with nothing after it,
            // and the server rejects the statement.
            if (TabloYapisi.WhereString == null)
            {
                MessageBox.Show("Wherestring olmadan update yapılamaz.");
                return false;
            }

            // Only warns; execution continues and the server rejects a statement without a table
            // name.
            if (TabloYapisi.TBLName == null) MessageBox.Show("Tablo adı olmadan update yapılamaz.");

            IDictionaryEnumerator UpdateE = TabloYapisi.TBLFields.GetEnumerator();

            string UpdateFieldStr = "";
            while (UpdateE.MoveNext())
            {
                string Onkey = UpdateE.Key.ToString();
                string FieldDegeri = UpdateE.Value.ToString();

                UpdateFieldStr = UpdateFieldStr + Onkey + " = " + FieldValueyuIncele(FieldDegeri) + ",";
            }
            UpdateFieldStr = UpdateFieldStr.Remove(UpdateFieldStr.Length - 1);

            UpdateSQLStr = SetLangTR + NL + "UPDATE " + TabloYapisi.TBLName + " SET " + UpdateFieldStr + " WHERE " + TabloYapisi.WhereString;

            string clbdmsg = "Dikkat !!! SQL string clipboard a kopyalandı.";
            // The line-broken copy is only for the clipboard and message; commas inside values get
            // broken too, but UpdateSQLStr is what runs.
            string SQLstrclp = UpdateSQLStr.Replace(",", "," + NL);
            SQLstrclp = SQLstrclp.Replace("SET ", NL + "SET" + NL);
            SQLstrclp = SQLstrclp.Replace("WHERE ", NL + "WHERE" + NL);

            if (testmode == true)
            {
                MessageBox.Show(AlanSayisi.ToString() + " ad. FieldValue var. [SQLWorks]" + NL +
                    ">" + SQLstrclp + NL + "< sqlworks (Update) " + NL + NL + NL +
                    clbdmsg);

                // Clipboard.SetText needs an STA thread; from another thread it throws
                // ThreadStateException.
                Clipboard.SetText(SQLstrclp);

                if (UpdateSQLStr != "")
                    return true;
                else
                    return false;
            }
            else
            {
                comm = new SqlCommand();
                comm.CommandTimeout = Timeoutdegeri;
                comm.Connection = conn;
                comm.CommandText = UpdateSQLStr;
                int result = -1;
                bool res_ = true;

                conn.Open();

                try
                {
                    result = comm.ExecuteNonQuery();
                }
                catch (Exception hata)
                {
                    // Unlike Insert, Update shows the error and returns false instead of throwing.
                    string nl1 = "";
                    if (DevMod)
                    {
                        Clipboard.SetText(SQLstrclp);
                        nl1 = " >> " + NL + UpdateSQLStr + NL + NL + clbdmsg;
                    }
                    MessageBox.Show("Hata Mesajı :" + NL + hata.Message + nl1 + NL + NL +
                        "Hatanın lokasyonu :" + NL + TabloYapisi.KodSatirNumarasi, "Update de hata oluştu :");
                    res_ = false;
                }

                if (result == 0) res_ = false;
                conn.Close();
                return res_;
            }
        }

        /// <summary>
        /// DB nin versiyonunu ve dilini döndürür.
        /// </summary>
        /// <returns>DB dili ve versiyonu</returns>
        public string DBVersiyonuveDili()
        {
            string VersiyonSQLStr = "select @@VERSION as[DBVersiyon], @@LANGUAGE as [DBDili] ";
            string DBBilgisi = "?";
            comm = new SqlCommand();
            comm.Connection = conn;
            comm.CommandTimeout = Timeoutdegeri;
            comm.CommandText = VersiyonSQLStr;
            conn.Open();
            SqlDataReader VersiyonOku = comm.ExecuteReader();
            // Column 1 is @@LANGUAGE and column 0 is @@VERSION, in select-list order.
            if (VersiyonOku.Read())
                DBBilgisi = " DataBase Language : " + Convert.ToString(VersiyonOku[1]) + " > DB version :" + Convert.ToString(VersiyonOku[0]);
            else
                MessageBox.Show("Problem : select @@LANGUAGE");
            VersiyonOku.Close();
            conn.Close();
            return DBBilgisi;
        }

        /// <summary>
        /// SQL oturum dilini Türkçe yapar.
        /// </summary>
        public void Set_Language_Turkish()
        {
            string DilSQLStr = " Set Language Turkish ";
            comm = new SqlCommand();
            comm.Connection = conn;
            comm.CommandText = DilSQLStr;
            conn.Open();
            if (comm.ExecuteNonQuery() == 0)
                MessageBox.Show("Problem : Set Language Turkish command.");
            conn.Close();
        }

        /// <summary>
        /// Login in varsayılan dilini Türkçe yapar.
        /// </summary>
        public void AlterLoginTurkish()
        {
            // sc.SQLDBUserID is set by SQLStrMaker for only one data source; elsewhere it is empty
            // or null.
            string LoginSQLStr = "ALTER LOGIN " + sc.SQLDBUserID + "  WITH DEFAULT_LANGUAGE = Turkish";
            comm = new SqlCommand();
            comm.Connection = conn;
            comm.CommandText = LoginSQLStr;
            conn.Open();
            if (comm.ExecuteNonQuery() == 0)
                MessageBox.Show("Problem : ALTER LOGIN .... WITH DEFAULT_LANGUAGE = Turkish");
            conn.Close();
        }

        /// <summary>
        /// DataTable daki verilen field in son satırdaki değerini döndürür.
        /// </summary>
        /// <param name="DT_">DataTable</param>
        /// <param name="TabloFieldAdi">Field adı</param>
        /// <returns></returns>
        public string DTdanFieldCek(DataTable DT_, string TabloFieldAdi)
        {
            string FieldDegeri = "";
            if (string.IsNullOrEmpty(TabloFieldAdi))
                return "Field adı yok.";

            foreach (DataRow Satr in DT_.Rows)
            {
                // Each row overwrites the value, so the result comes from the last row. An empty
                // table or DBNull gives "", and a missing column throws ArgumentException.
                FieldDegeri = Convert.ToString(Satr[TabloFieldAdi]);
            }
            return FieldDegeri;
        }

        /// <summary>
        /// SQL de silme işlemi
        /// </summary>
        /// <param name="TabloYapisi">SQLWorks.TableStruct</param>
        /// <returns>Kayıt silindiyse true</returns>
        public bool Delete(SQLWorks.TableStruct TabloYapisi)
        {
            bool Silindi = false;
            int SilinenSayisi = Delete(TabloYapisi, false);
            // True only when at least one row was removed; errors propagate from the overload.
            if (SilinenSayisi > 0) Silindi = true;
            return Silindi;
        }

        /// <summary>
        /// SQL de silme işlemi
        /// </summary>
        /// <param name="TabloYapisi">SQLWorks.TableStruct</param>
        /// <param name="Test">true ise SQL komutu gösterilir</param>
        /// <returns>Silinen kayıt sayısı</returns>
        public int Delete(SQLWorks.TableStruct TabloYapisi, bool Test)
        {
            int Delete_res = -1;
            // A null WhereString leaves "where " with nothing after it, which the server rejects.
            // "1=1" would remove every row.
            string DeleteSQLStr = "Set Language Turkish Delete from " + TabloYapisi.TBLName + " where " + TabloYapisi.WhereString;

            // Test only shows the command; the delete still runs once the box is closed.
            if (Test)
                MessageBox.Show("TEST MODU: SQLCommand = " + DeleteSQLStr + NL + TabloYapisi.KodSatirNumarasi);

            comm = new SqlCommand();
            comm.Connection = conn;
            comm.CommandText = DeleteSQLStr;
            conn.Open();
            try
            {
                Delete_res = comm.ExecuteNonQuery();
            }
            catch (Exception)
            {
                conn.Close();
                throw;
            }
            conn.Close();
            return Delete_res;
        }

        /// <summary>
        /// Select ile gelen tabloyu sadece count döndürür
        /// </summary>
        /// <param name="TabloYapisi">
        /// 
        /// </param>
        /// <param name="Testmod">
        /// 
        /// </param>
        /// <returns></returns>
        public int SelectResultCount(SQLWorks.TableStruct TabloYapisi, bool Testmod, params SqlParameter[] Parametreler)
        {
            int SelectResultCount_res = -1;
            // TBLName is required here; SelectString plays no part in the count.
            string Sql_CmmdStr = "select count(*) from " + TBLNameVarmi(TabloYapisi);

            if (TabloYapisi.WhereString != null)
                Sql_CmmdStr = Sql_CmmdStr + " Where " + TabloYapisi.WhereString;

            comm = new SqlCommand();
            comm.Connection = conn;
            comm.CommandText = Sql_CmmdStr;
            // A SqlParameter belongs to one command's collection at a time, and reusing the same
            // instance in a second call throws ArgumentException. Create new parameters per call.
            comm.Parameters.AddRange(Parametreler);

            conn.Open();
            SqlDataReader SQLNTFnd;
            try
            {
                SQLNTFnd = comm.ExecuteReader();
            }
            catch (Exception)
            {
                conn.Close();
                throw;
            }
            // count(*) returns one row, so -1 remains only if the read yields nothing.
            if (SQLNTFnd.Read())
            {
                try
                {
                    SelectResultCount_res = Convert.ToInt32(SQLNTFnd[0]);
                }
                catch (Exception hata)
                {
                    throw new ArgumentOutOfRangeException("SelectResultCount convert hatası...Hata mesajı:" + NL + TabloYapisi.KodSatirNumarasi, hata.Message);
                }
            }
            SQLNTFnd.Close();
            conn.Close();
            return SelectResultCount_res;
        }

        /// <summary>
        /// select işlemi yapıldı sonucunda kayıt var mı? 
        /// </summary>
        /// <param name="TabloYapisi">
        /// SQLWorks.TableStruct
        /// </param>
        /// <param name="Testmod">
        /// 
        /// </param>
        /// <returns></returns>
        public bool SelectResultExist(SQLWorks.TableStruct TabloYapisi, bool Testmod)
        {
            int VarmıYokmu = SelectResultCount(TabloYapisi, Testmod);
            return (VarmıYokmu > 0);
        }

        /// <summary>
        /// Standart select sorgularının SQL den datatable a atıldığı metod
        /// Benden ne istediğini bilmiyorsam vs. bu metodu kullan.
        /// select Metodunun farklı verileri döndüren metodu : SELECT 
        /// </summary>
        /// <param name="TabloYapisi">SQLWorks.TableStruct</param>
        /// <returns>
        /// Tablo yapısı ile dönüş yapar.(M)
        /// </returns>
        public SQLWorks.TableStruct Select(SQLWorks.TableStruct TabloYapisi)
        {
            return Select(TabloYapisi, false, "M");
        }

        /// <summary>
        /// Select yapar, tablodan sadece bir field dönüyor ise onu dönüyor.
        /// </summary>
        /// <param name="TabloYapisi">SQLWorks.TableStruct</param>
        /// <param name="TestModu">true veya false</param>
        /// <returns>Select ten dönen tek field, birden fazla ise EXCEPTION hata fırlatıyor !!!! Tek sonuc beklendi...</returns>
        public string SelectTekSonucGetir(SQLWorks.TableStruct TabloYapisi, bool TestModu)
        {
            string SelectTekSonucGetir_res = string.Empty;

            if (TabloYapisi.SelectString == null) throw new ArgumentNullException("SelectString", "SelectString boş bırakılamaz....");

            TabloYapisi = Select(TabloYapisi, TestModu, "S");

            // Test mode returns before Sonuclar is filled, so the row and column checks below
            // would hit null. The empty string is the test-mode result.
            if (TestModu) return SelectTekSonucGetir_res;

            int ResSatirSayisi = TabloYapisi.Sonuclar.Rows.Count;
            int ResKolonSayisi = TabloYapisi.Sonuclar.Columns.Count;
            if (ResKolonSayisi > 1 || ResSatirSayisi > 1)
                throw new ArgumentNullException("Sonuç olarak bir tane Sütun ve bir tane satır dönmeliydi.",
                                                " Sütun Sayısı :" + ResKolonSayisi.ToString() + " Satır Sayısı: " + ResSatirSayisi.ToString() +
                                                " >>> " + TabloYapisi.KodSatirNumarasi);


            // Zero rows gives the marker "@YOK@" rather than "", so an empty value and a missing
            // row stay distinguishable. With one row Select stored the value in TBLFields as a
            // plain string.
            if (ResSatirSayisi == 0)
                SelectTekSonucGetir_res = "@YOK@";
            else
                SelectTekSonucGetir_res = TabloYapisi.TBLFields[TabloYapisi.Sonuclar.Columns[0].ColumnName].ToString();

            return SelectTekSonucGetir_res;
        }

        /// <summary>
        /// Select işsimi da bu metodla yapılıyor. Sadece birden fazla satır gelmesin yoksa exception hata veriyor.
        /// </summary>
        /// <param name="TabloYapisi">SQLWorks.TableStruct</param>
        /// <param name="TestModu">true veya false</param>
        /// <returns>SQLWorks.TableStruct tablo yapısı dönüyor.</returns>
        public SQLWorks.TableStruct SelectBirSatırSonucGetir(SQLWorks.TableStruct TabloYapisi, bool TestModu)
        {
            SQLWorks.TableStruct SelectBirSatırSonucGetir_res = new SQLWorks.TableStruct();

            // && short-circuits, so TBLFields is read only when SelectString is empty. In that
            // case it must not be null, or this throws NullReferenceException.
            if (string.IsNullOrEmpty(TabloYapisi.SelectString) && TabloYapisi.TBLFields.Count < 1)
                throw new ArgumentNullException("SelectBirSatırSonucGetir", "SelectString ve TBLFields'in ikisi birden boş bırakılamaz.... : " + TabloYapisi.KodSatirNumarasi);

            SelectBirSatırSonucGetir_res = Select(TabloYapisi, TestModu, "R");
            return SelectBirSatırSonucGetir_res;
        }

        /// <summary>
        /// Standart select sorgularının SQL den datatable a atıldığı metod
        /// Benden ne istediğini bilmiyorsam vs. bu metodu kullan.
        /// select Metodunun farklı verileri döndüren metodu : SELECT 
        /// </summary>
        /// <param name="TabloYapisi">SQLWorks.TableStruct</param>
        /// <param name="testmode">true veya false</param>
        /// <returns>
        /// Tablo yapısı ile dönüş yapar.(M)
        /// </returns>
        public SQLWorks.TableStruct Select(SQLWorks.TableStruct TabloYapisi, bool testmode)
        {
            return Select(TabloYapisi, testmode, "M");
        }

        /// <summary>
        /// Standart select sorgularının SQL den datatable a atıldığı metod
        /// Benden ne istediğini bilmiyorsam vs. bu metodu kullan.
        /// select Metodunun farklı verileri döndüren metodu : SELECT 
        /// </summary>
        /// <param name="TabloYapisi">SQLWorks.TableStruct</param>
        /// <param name="testmode">true veya false</param>
        /// <param name="SonucModu">
        /// T : Tablo yapısı || 
        /// S : Tek Field Döner || 
        /// R : Bir Row dönüyor||
        /// M : Tüm satırlar dönüyor...  Table olarak
        /// </param>
        /// <returns></returns>
        private SQLWorks.TableStruct Select(SQLWorks.TableStruct TabloYapisi, bool testmode, string SonucModu)
        {
            TabloYapisiniKontrolet(TabloYapisi);

            SonucModu = SonucModuYorumu(SonucModu);

            // SelectString is the whole query here; TBLName and WhereString are only used by the
            // count, update and delete methods.
            string SQLCommand = SetLangTR + NL + TabloYapisi.SelectString;

            if (testmode == true)
            {
                MessageBox.Show("Test modu: SQLCommand:" + SQLCommand + NL + TabloYapisi.KodSatirNumarasi);
                return TabloYapisi;
            }

            // The adapter gets the connection string, not conn, so it opens and closes a
            // connection of its own and does not depend on the state of conn.
            SqlDataAdapter da = new SqlDataAdapter(SQLCommand, GecerliSQLstr);

            DataTable Data = new DataTable();
            int SatirSayisi;
            try
            {
                da.Fill(Data);

            }
            catch (Exception hata)
            {
                throw new ArgumentOutOfRangeException("[Select metodu] select str: " + SQLCommand + ".Kaynak kod sayfası ve  satır numarası : "
                                                      + TabloYapisi.KodSatirNumarasi, hata.Message);
            }

            TabloYapisi.Sonuclar = Data;
            SatirSayisi = Data.Rows.Count;
            TabloYapisi.SelectRowsCount = SatirSayisi;
            // With no rows TBLFields is left as the caller passed it. To tell an empty result,
            // read SelectRowsCount or Sonuclar, not TBLFields.
            if (SatirSayisi == 0)
            {
                return TabloYapisi;
            }

            if (TabloYapisi.TBLFields == null) TabloYapisi.TBLFields = new Hashtable();
            foreach (DataColumn Clm in Data.Columns)
            {
                string[] SonucTekrarı = new string[SatirSayisi];
                int KacinciSatir = 0;
                foreach (DataRow Satr in Data.Rows)
                {
                    SonucTekrarı[KacinciSatir] = Satr[Clm.ColumnName].ToString();
                    KacinciSatir++;
                }

                // Columns are stored with Hashtable.Add, so a key with the same column name
                // already in TBLFields makes this throw ArgumentException. Reuse of a TableStruct
                // needs a fresh or cleared TBLFields. With one row each key maps to a string; with
                // several rows it maps to a string[] in row order, e.g. 3 rows of column Ad give
                // Ad -> string[3].
                if (SatirSayisi > 1)
                    TabloYapisi.TBLFields.Add(Clm.ColumnName, SonucTekrarı);
                else
                    TabloYapisi.TBLFields.Add(Clm.ColumnName, SonucTekrarı[0]);
            }

            return TabloYapisi;
        }

        /// <summary>
        /// Yukarıdaki Select de "M" "SonucModu" içinde 4 farklı gelme şekli vardı. Her biri ne demek oluyor?
        /// </summary>
        /// <param name="SonucModu_">
        /// T : Tablo yapısı || 
        /// S : Tek Field Döner || 
        /// R : Bir Row dönüyor||
        /// M : Tüm satırlar dönüyor...  Table olarak
        /// </param>
        /// <returns></returns>
        private string SonucModuYorumu(string SonucModu_)
        {
            // A null SonucModu throws NullReferenceException before this check; only "" reaches
            // the ArgumentNullException.
            if (SonucModu_.Length < 1) throw new ArgumentNullException("Sonuc modu verilmemiş.");
            string SonucModuStr = SonucModu_.ToUpper();

            return SonucModuStr;
        }

        /// <summary>
        /// struct yapısı içindeki where string in debuging actiğinde "not null" kontrolünü yap
        /// </summary>
        /// <param name="TabloYapisi">SQLWorks.TableStruct</param>
        /// <param name="testmode">true veya false</param>
        /// <returns>null ise "" not null ise ([TabloYapisi.WhereString]) doner</returns>
        private string WhereStringiEkle(SQLWorks.TableStruct TabloYapisi, bool testmode)
        {
            string WhereStr = "";
            if (TabloYapisi.WhereString != null)
            {
                WhereStr = " Where " + TabloYapisi.WhereString;

                if (testmode == true)
                    MessageBox.Show("where is ...>" + TabloYapisi.WhereString + "<");
            }
            else
            {
                if (testmode == true)
                    MessageBox.Show("where is NULL");
            }
            return WhereStr;
        }

        /// <summary>
        /// TABLE daki Field ların sayısını döndürür.
        /// </summary>
        /// <param name="TabloYapisi">SQLWorks.TableStruct</param>
        /// <returns>TABLE daki Field ların sayısı dönüyor.</returns>
        private int TablodakiAlanSayisi(SQLWorks.TableStruct TabloYapisi)
        {
            int AlanSayisi;
            try
            {
                // A null TBLFields surfaces as ArgumentNullException carrying the original
                // message; zero fields throws too.
                AlanSayisi = TabloYapisi.TBLFields.Count;
            }
            catch (Exception hata)
            {
                throw new ArgumentNullException("Tablo Alan Sayısı", hata.Message);
            }

            if (AlanSayisi == 0)
            {
                throw new ArgumentNullException("Select sorgusunu yaptırırken en az 1 tane FieldValue eklenmelidir.");
            }

            return AlanSayisi;
        }

        private void TabloYapisiniKontrolet(SQLWorks.TableStruct TabloYapisi)
        {
            string SelectString = TabloYapisi.SelectString;
            string TBLName = TabloYapisi.TBLName;
            string WhereString = TabloYapisi.WhereString;
            // Throws only when all four are empty; setting any one is enough to pass.
            if (TabloYapisi.TBLFields == null && string.IsNullOrEmpty(SelectString) && string.IsNullOrEmpty(TBLName) && string.IsNullOrEmpty(WhereString))
                throw new ArgumentNullException("TabloYapisi", "TabloYapisi atamaları yapılmamış ...");
        }

        private string TBLNameVarmi(SQLWorks.TableStruct TabloYapisi)
        {

            if (TabloYapisi.TBLName == null)
                throw new ArgumentNullException("TabloYapisi", "Tablo adı yok.... : " + TabloYapisi.KodSatirNumarasi);

            return TabloYapisi.TBLName;
        }

        /// <summary>
        /// Metodu çağıran CS dosya adı, metod adı ve satır numarası dönüyor ....
        /// </summary>
        /// <param name="lineNumber"></param>
        /// <param name="caller"></param>
        /// <param name="callerFilePath"></param>
        /// <returns></returns>
        public string DosyaAdi_MetodAdiveSatirNo ([CallerLineNumber] int lineNumber = 0, [CallerMemberName] string caller = null, [CallerFilePath] string callerFilePath = null)
        {
            // The caller attributes are filled in at the call site; passing arguments explicitly
            // replaces them.
            var fileName = Path.GetFileName(callerFilePath);
            return "CS dosya adı : " + fileName + " , Metod adı : " + caller + " , Satır no :" + lineNumber.ToString() + "<<";
        }


        /// <summary>
        /// Matris haline getirilmiş veriyi tek boyutlu dizi haline getirir.
        /// </summary>
        /// <param name="StringMatriks">String Matriks</param>
        /// <param name="KacinciSutunAlinacak">Matriksdeki kaçıncı sutun</param>
        /// <returns></returns>
        public string[] MatriksdenDiziyeCevir(string[,] StringMatriks, int KacinciSutunAlinacak)
        {
            // KacinciSutunAlinacak is used as the first index, and the result has one element per
            // entry of dimension 1. For a 3x4 matrix and index 2 this gives M[2,0]..M[2,3]. An
            // out-of-range index throws IndexOutOfRangeException.
            int SutunSayisi = StringMatriks.GetLength(dimension: 1);
            string[] DiziyeCevir_res = new string[SutunSayisi];
            for (int i = 0; i < SutunSayisi; i++)
            {
                DiziyeCevir_res[i] = StringMatriks[KacinciSutunAlinacak, i];
            }

            return DiziyeCevir_res;
        }

        /// <summary>
        /// Bir dizi alıp dizinin sadece birinci elamanını döndürür...
        /// </summary>
        /// <param name="IslenecekDizi">Dizi string olmalı</param>
        /// <returns>Girilen dizinin sadece 1. elamanını döndürür.
        /// Genelde dizi alırken Metodun "out string [] bx_sonuclasori" şeklinde tanıtıldığı metodların ilk parametrelerini gönderiyorum...
        /// </returns>
        public string DizininSadeceBirincisi(object IslenecekDizi)
        {
            string[] Emaneti;

            try
            {
                // A non-string[] is shown and gives null. Null input passes the cast and then
                // fails at [0], as does an empty array.
                Emaneti = (string[])IslenecekDizi;
            }
            catch (Exception exp)
            {
                MessageBox.Show(" 'DizininSadeceBirincisi' metoduna verilen parametre string dizi olmalıdır." + exp.Message);
                return null;
            }

            return Emaneti[0];
        }



        #region Metods to clean...

        /// <summary>
        /// Datetime old getirmek için...
        /// </summary>
        /// <param name="TarihSaat"></param>
        /// <returns></returns>
        public string ConDate2US(string TarihSaat)
        {
            CultureInfo t_CikisDilKultur = new CultureInfo("tr-TR");
            // Reads tr-TR day.month.year order and writes month/day/year. Unparseable text throws
            // FormatException, and null gives DateTime.MinValue.
            return Convert.ToDateTime(TarihSaat, t_CikisDilKultur).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Datetime old getirmek için...
        /// </summary>
        /// <param name="TarihSaat"></param>
        /// <returns></returns>
        public string ConDate2US(DateTime TarihSaat)
        {
            return TarihSaat.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Amaç "@@xxxx" yerine "N" xxx "<<" olmasını sağlar.
        /// 1 ile başlayanlara unicode degil, ı ve numericdeki nokta degisimi.
        /// </summary>
        /// <param name="FieldValue"></param>
        /// <returns></returns>
        public string FieldValueyuIncele(string FieldValue)
        {
            return UnicodeMu(FieldValue);
        }

        /// <summary>
        /// Amaç "@@xxxx" yerine "N" xxx "<<" olmasını sağlar.
        /// Tabi numeric/sayısal yoksa.
        /// </summary>
        /// <param name="FieldValue"></param>
        /// <returns></returns>
        public string UnicodeMu(string FieldValue)
        {
            var Tirnak = "'";
            // The default wraps the value in single quotes after doubling embedded quotes, e.g.
            // O'Neil becomes 'O''Neil'. The checks below override it in order. A null FieldValue
            // throws here, so callers send the text "NULL" for a database null.
            string UnicodeMu = Tirnak + TirnaklariDuzelt(FieldValue) + Tirnak;
            // Only the exact text "NULL" goes unquoted; "null" is quoted as ordinary text.
            if (FieldValue == "NULL") UnicodeMu = FieldValue;
            if (FieldValue.Length >= 2)
            {
                string Onek = FieldValue.Substring(0, 2);
                string Deger = FieldValue.Remove(0, 2);
                // "@@Ali" -> N'Ali', "##1.234,5" -> numeric text without quotes, "FNGETDATE()" ->
                // the rest inserted as is between spaces. Any value starting with one of these
                // prefixes loses its first two characters, so plain text cannot begin with them.
                if (Onek == "@@") UnicodeMu = "N'" + TirnaklariDuzelt(Deger) + Tirnak;
                if (Onek == "##") UnicodeMu = SayisalDegeriTemizleSQL(Deger);
                if (Onek == "FN") UnicodeMu = " " + Deger + " ";

            }
            return UnicodeMu;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="SQLValue"></param>
        /// <returns>' not kabul ederlerse '' ile atla</returns>
        private string TirnaklariDuzelt(string SQLValue)
        {
            return SQLValue.Replace("'", "''");
        }

        /// <summary>
        /// Sql yazılan güne null göndermek için ....
        /// </summary>
        /// <param name="Tarih"></param>
        /// <returns></returns>
        public string Tarihi_Kontrol_Et(string Tarih)
        {
            string Tarih_Fromat_Kont_Str = Tarih;
            if (String.IsNullOrEmpty(Tarih))
                Tarih_Fromat_Kont_Str = "NULL";
            return Tarih_Fromat_Kont_Str;
        }

        /// <summary>
        /// TelNo formatlar
        /// </summary>
        /// <param name="TelNo">
        /// Format formatı verildiği şekilde ilk önce 10 digite çeviriyor sonra formatlıyor 
        /// 5555555555
        /// </param>
        /// <returns>
        /// (###) ### ## ##" şeklinde 10 digit sayı dönderiyor.
        /// </returns>
        public string TelefonNoFormatla(string TelNo)
        {
            ulong Telefon;
            try
            {
                // Non-numeric, negative or too large input throws, and the input comes back
                // unchanged. A null string converts to 0 instead.
                Telefon = Convert.ToUInt64(TelNo);
            }
            catch (Exception)
            {
                return TelNo;
            }
            // Ten digits fill the pattern: 5555555555 -> "(555) 555 55 55". # drops leading zeros.
            return Telefon.ToString("(###) ### ## ##");
        }

        /// <summary>
        /// Rakamı ayarlar
        /// </summary>
        /// <returns></returns>
        public string StringFormatla()
        {
            int Misiris = 1234;
            //                           9 birim yerde sağa yaslı veri    
            System.Console.WriteLine(Misiris.ToString().PadLeft(9, ' ') + "<<<<");
            System.Console.Write(Misiris.ToString().PadRight(9, ' ') + "<<<<<");

            return "Bu metodu incele.";
        }

        /// <summary>
        /// Bir string alıp reku ile sayisal olmayan değerleri temizle,
        /// sonra gelen değeri string olarak döndür
        /// </summary>
        /// <param name="SayisalDegerTXT"></param>
        /// <returns></returns>
        public string SayisalDegeriTemizle(string SayisalDegerTXT)
        {
            // Only digits survive: "-12,5" -> "125".
            return Regex.Replace(SayisalDegerTXT, "[^0-9]", "");
        }

        /// <summary>
        /// İçindeki değerleri decimal yapamazsa false dönüyor ... yapabilirse true ....
        /// </summary>
        /// <param name="Deger"></param>
        /// <returns></returns>
        public bool SayisalDegeriOnayla(string Deger)
        {
            decimal decimalDeger = new decimal();
            bool sonuc = true;

            try
            {
                // Parses with the current culture. Convert.ToDecimal on a null string returns 0,
                // so null counts as valid.
                decimalDeger = Convert.ToDecimal(Deger);
            }
            catch (Exception)
            {
                sonuc = false;
            }

            return sonuc;
        }

        /// <summary>
        /// Bir string alıp reku ile sayisal olmayan değerleri temizle,
        /// sonra gelen değeri literal string olarak döndür
        /// </summary>
        /// <param name="SayisalDegerTXT"></param>
        /// <returns></returns>
        public string SayisalDegeriTemizleSQL(string SayisalDegerTXT)
        {
            // Keeps digits, dot, comma and minus, and VirguluTemizle then turns commas into dots:
            // "-12,5 TL" -> "-12.5". No quote survives this regex.
            string Res_ = Regex.Replace(SayisalDegerTXT, "[^0-9.,-]", "");

            Res_ = VirguluTemizle(Res_);

            return Res_;
        }

        /// <summary>
        /// String içindeki virgülü nokta yapıyor ve
        /// tek tırnak işaretini SQLInj attack lar için ` ile değiştiriyor.
        ///                                    ,      ->  . 
        ///                                    '      ->  `
        /// </summary>
        /// <param name="GirisMetni"></param>
        /// <returns></returns>
        public string VirguluTemizle(string GirisMetni)
        {
            string VirgulTemizle_Res = GirisMetni;
            VirgulTemizle_Res = VirgulTemizle_Res.Replace(",", ".");
            VirgulTemizle_Res = VirgulTemizle_Res.Replace("'", "`");

            return VirgulTemizle_Res;
        }

        /// <summary>
        /// Bir string alıp reku ile sayisal olmayan değerleri temizle, nokta ve virgül kalır.
        /// sonra gelen değeri string olarak döndür
        /// </summary>
        /// <param name="SayisalDegerTXT"></param>
        /// <returns></returns>
        public string SayisalDegeriTemizleInt(string SayisalDegerTXT)
        {
            // Keeps dot and comma but drops minus: "-3,5" -> "3,5".
            return System.Text.RegularExpressions.Regex.Replace(SayisalDegerTXT, "[^0-9.,]", "");
        }

        /// <summary>
        /// Tel no düzeltme 
        /// </summary>
        /// <param name="TelefonNo">
        /// tel no formatı verilen zaman
        /// 0 312 5550000 
        /// 05555555555 veya
        /// 5555555555 veya
        /// +905555555555
        /// 
        /// 10 haneli tel numarası verileri dönüyor kapalı hat için ""
        /// </param>
        /// <returns></returns>
        public string TelefonNoyuDuzelt(string TelefonNo)
        {
            // A null TelefonNo throws at Trim; two digits or fewer give "".
            string Yenitelno = SayisalDegeriTemizle(TelefonNo.Trim());

            if (Yenitelno.Length > 2)
            {
                string Teno1 = Yenitelno.Substring(0, 1);
                string Teno2 = Yenitelno.Substring(0, 2);

                // Teno2 was taken before the 0 was removed, so "+905555555555" -> "905555555555"
                // -> "5555555555", and "05555555555" -> "5555555555". Anything not 10 digits
                // afterwards becomes "Hatalı no!".
                if (Teno1 == "0") Yenitelno = Yenitelno.Remove(0, 1);
                if (Teno2 == "90") Yenitelno = Yenitelno.Remove(0, 2);
                if (Yenitelno.Length != 10) Yenitelno = "Hatalı no!";
            }
            else
                Yenitelno = "";

            return Yenitelno;
        }

        /// <summary>
        /// TelNo digit harici tüm karakterleri siliyor...
        /// </summary>
        /// <param name="TelNo">Whatsup tel numaraları 
        /// +90 555 555 55 55 </param>
        /// <returns></returns>
        public string TelnoTemizle(string TelNo)
        {
            // The class [^0-9^+] keeps digits, '+' and '^': "+90 555 555 55 55" ->
            // "+905555555555".
            return Regex.Replace(TelNo, "[^0-9^+]", "");
        }

        /// <summary>
        /// SQL DB den kayit getirir
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public static DataTable GetRelatedRecords(string query)
        {
            // Uses its own config entry, not GecerliSQLstr. The entry must exist, or this throws
            // NullReferenceException.
            SqlConnection conn = new SqlConnection(ConfigurationManager.ConnectionStrings["hostingComtrConnectionString"].ConnectionString);
            SqlDataAdapter sda = new SqlDataAdapter();
            sda.SelectCommand = new SqlCommand(query, conn);
            DataTable dt = new DataTable();
            conn.Open();
            try
            {
                sda.Fill(dt);
            }
            finally
            {
                // Fill leaves a connection open when it was already open, so finally closes it
                // even if Fill throws.
                conn.Close();
            }
            return dt;
        }
        #endregion


        #endregion
    }
}

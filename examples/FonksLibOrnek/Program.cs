/*
 * Uses Fonks_Lib from a console: reads and updates the UpdateTarihi setting through XML_Works,
 * prints sample conversions, and runs the database calls only after connect(false) returns true.
 */
using System;
using Fonks_Lib;

namespace FonksLibOrnek
{
    /// <summary>
    /// Fonks_Lib'i bir çağıran gibi kullanır. SQL kısmı için önce SQL Server stand-in'i başlatılmalı
    /// (README).
    /// </summary>
    class Program
    {
        static void Main()
        {
            XML_Works XW = new XML_Works();
            Fonksiyonlar Fn = new Fonksiyonlar();

            Console.WriteLine("UpdateTarihi       : " + XW.ProgAyarlariniOkuXML("UpdateTarihi"));
            // Reading the value before and after the update shows whether the write reached the
            // settings.
            XW.ProgAyarlariniGuncelleXML("UpdateTarihi", DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss"));
            Console.WriteLine("UpdateTarihi       : " + XW.ProgAyarlariniOkuXML("UpdateTarihi"));
            Console.WriteLine("constr (element)   : " + Fn.ProgAyariOkuXML("constr"));

            Console.WriteLine("1234567 yazıyla    : " + Fn.SayiyiYaziyaCevir(1234567));
            // Called on a fresh SQLWorks before any connect call.
            Console.WriteLine("Telefon            : " + new SQLWorks(false).TelefonNoFormatla("5321234567"));
            Console.WriteLine("SQL tarihi         : " + Fn.TarihiSQLicinCevir(DateTime.Now.ToString()));

            SQLWorks SW = new SQLWorks(false);
            Console.WriteLine("Bağlantı           : " + SW.connect(false));
            // connect is called a second time here; a false result ends the program before any
            // query runs.
            if (!SW.connect(false)) return;
            Console.WriteLine("DB                 : " + SW.DBVersiyonuveDili());
            // These calls come after the connection check, so they run only when connect returned
            // true.
            Console.WriteLine("Yeni teklif no     : " + Fn.DegistirKullanYeniTeklifNo_Al("ABC", "2026"));
            Console.WriteLine("Yeni iş emri no    : " + Fn.DegistirYeniIsEmriNo_Getir());
            string[] AdSoyad = Fn.RastgeleOgrenciAdiSoyadi("K");
            Console.WriteLine("Rastgele öğrenci   : " + AdSoyad[0] + " " + AdSoyad[1] + ", " + Fn.RastgeleDogumYeri());
            Console.WriteLine("İlçe satırları     : " + SQLWorks.GetRelatedRecords("select IlceAdi from Ademo_Adres_ilceler_TBL").Rows.Count);
        }
    }
}

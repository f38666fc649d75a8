/*
 * Entry point that runs the Windows Forms message loop on MainForm. The static fields hold
 * process-wide state; for example, NamazVakitleriListesi reads Secilen_Takvim to choose its table.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
namespace Namaz_Zamanı2
{
    static class Program
    {
        public static string ProgramVersiyonu;
        public static string Secilen_Sehir;
        public static string Secilen_Takvim;
        public static string BugununHicriTarihi;
        public static bool Test_modu;
        public static DateTime TestBasSaati;
        public static string SaatbildirFontBoyu ;
		public static string SaatBildirFrmLocation;
        public static string MainFormLocation;


        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
        
           // Visual styles and text rendering must be set before any form is created.
           Application.EnableVisualStyles();
           Application.SetCompatibleTextRenderingDefault(false);

            Application.Run(new MainForm());
            
        }
        
  
     
    }
}

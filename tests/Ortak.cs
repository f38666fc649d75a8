using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The program and the library read their files from AppDomain.BaseDirectory with the name
    /// added straight on, as Windows gives it: with its closing separator. xunit's domain under
    /// Mono has it without, so it is put back once.
    /// </summary>
    public abstract class TestTabani
    {
        static TestTabani()
        {
            string kok = AppDomain.CurrentDomain.BaseDirectory;
            if (!kok.EndsWith("/"))
                ((AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance)
                    .GetValue(AppDomain.CurrentDomain)).ApplicationBase = kok + "/";
        }
    }

    /// <summary>
    /// Keeps the settings files beside the program as they were, and closes every window a test
    /// opened.
    /// </summary>
    public class PencereTesti : TestTabani, IDisposable
    {
        protected static string Kok { get { return AppDomain.CurrentDomain.BaseDirectory; } }
        private readonly string[] dosyalar = { "Prg_Ayarlari.xml", "NamazZamani_Ayarlar.xml" };
        private readonly string[] yedekler;

        public PencereTesti()
        {
            yedekler = dosyalar.Select(d => File.ReadAllText(Path.Combine(Kok, d))).ToArray();
        }

        public virtual void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
            Application.DoEvents();
            for (int i = 0; i < dosyalar.Length; i++) File.WriteAllText(Path.Combine(Kok, dosyalar[i]), yedekler[i]);
        }

        protected static T Alan<T>(object nesne, string ad)
        {
            return (T)nesne.GetType().GetField(ad, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(nesne);
        }

        protected static object Cagir(object nesne, string ad, params object[] argumanlar)
        {
            return nesne.GetType().GetMethod(ad, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(nesne, argumanlar);
        }

        protected static T Pencere<T>() where T : Form
        {
            Application.DoEvents();
            return Application.OpenForms.OfType<T>().LastOrDefault();
        }

        /// <summary>The program's own settings file, as MainForm reads it at start.</summary>
        protected static void AyarlariYaz(string takvim, string sehir, string cuma, bool testModu, DateTime testBasSaati)
        {
            new Namaz_Zamanı2.fonksiyonlar_lokal().WriteXML(Namaz_Zamanı2.MainForm.AyarDosyasi, takvim, sehir, cuma, testModu, testBasSaati, "30");
        }
    }
}

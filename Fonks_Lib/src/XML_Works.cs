/*
 * Reads and writes program settings kept in XML files in the executable's directory, where a
 * Prog_Ayarlari root holds AYAR elements that each carry an id attribute and a DEGER child.
 * ProgAyarlariniOkuXML and ProgAyarlariniGuncelleXML work on Prg_Ayarlari.xml and hand off to
 * ReadXMLid and UpdateXMLid. UpdateXMLid calls ReadXMLid first to confirm the id exists. Failures
 * come back as strings beginning with "@HATA@" rather than as exceptions, and HataMesajiMi detects
 * them. WriteXML and WriteXMLOnlyOne work on a separate test.xml built by XmlSerializer.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
namespace Fonks_Lib
{
    public class XML_Works
    {

        //* XML_WORKS 

        //XMLler

        //XML Di Local Olarak Okuma
        public string ProgAyarlariniOkuXML(string ID)
        {
            string XMLFileName;

            // The file name is appended straight onto the base directory string, with no separator
            // added.
            XMLFileName = GetEXEPath() + "Prg_Ayarlari.xml";

            // A missing file is reported as an "@HATA@" string, so callers must check the result
            // with HataMesajiMi.
            if (!File.Exists(XMLFileName)) return "@HATA@ Prg_Ayarlari.xml dosyası yok.";
            else
            {
                string deger = ReadXMLid(XMLFileName, ID);
                return deger;
            }
        }

        public string ProgAyarlariniGuncelleXML(string ID, string Value_)
        {
            string sonuc = "OK";
            string XMLFileName;

            XMLFileName = GetEXEPath() + "Prg_Ayarlari.xml";

            if (!File.Exists(XMLFileName)) return "@HATA@ Prg_Ayarlari.xml dosyası yok.";
            else
            {
                // On success this returns the setting's previous value, not "OK", because
                // UpdateXMLid passes back what ReadXMLid found.
                sonuc = UpdateXMLid(XMLFileName, ID, Value_);
                return sonuc;
            }
        }



        public void MakeXMLid(string NewXMLFileName)
        {
            // The name is resolved against the executable directory, and Save replaces any
            // existing file with one holding only an empty root.
            string XMLFileName = GetEXEPath() + NewXMLFileName;

            XmlDocument doc = new XmlDocument();
            // oluşturulacak elemanları hazırlıyoruz
            XmlElement ROOT = doc.CreateElement("Prog_Ayarlari");
            // dokümandaki yerlerini belirliyoruz.
            doc.AppendChild(ROOT);
            doc.Save(XMLFileName);

        }
        public string[,] ReadXMLid(string XMLFileName)
        {
            // Row 0 holds ids and row 1 holds text, one column per AYAR; with two AYAR elements,
            // columns 2 to 19 stay null.
            string[,] ID_DEGER = new string[2, 20];

            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(XMLFileName);
            XmlNodeList kategoriler = xmldoc.SelectNodes("Prog_Ayarlari/AYAR");
            int cntr = 0;
            foreach (XmlNode kategori in kategoriler)
            {
                // This takes the first attribute whatever its name, while UpdateXMLid looks up
                // "id" by name.
                ID_DEGER[0, cntr] = kategori.Attributes[0].Value;
                // InnerText of the whole AYAR gathers the text of all its children, which is the
                // DEGER text in the usual layout.
                ID_DEGER[1, cntr] = kategori.InnerText;
                cntr++;
            }

            return ID_DEGER;
        }
        public string ReadXMLid(string XMLFileName, string ID)
        {
            string ID_ = "", Deger = "";
            string Hata_Mesaji = "@HATA@ ID YOK." + ID;

            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(XMLFileName);
            XmlNodeList kategoriler = xmldoc.SelectNodes("Prog_Ayarlari/AYAR");
            foreach (XmlNode kategori in kategoriler)
            {
                ID_ = kategori.Attributes[0].Value;
                // The value is taken from the first child node, which AddXMLid always creates as
                // DEGER.
                Deger = kategori.ChildNodes[0].InnerText;
                // The first matching AYAR wins, so later duplicates of the same id are never read.
                if (ID_ == ID) return Deger;
            }

            // The id is appended with no space, so a missing "X" yields "@HATA@ ID YOK.X".
            return Hata_Mesaji;
        }
        public void AddXMLid(string XMLFileName, string IDName, string Value)
        {
            // No check for an existing id is made, so a repeat call adds a duplicate that
            // ReadXMLid never reaches.
            string dosya_yolu = GetEXEPath() + XMLFileName;

            XmlDocument doc = new XmlDocument();
            doc.Load(dosya_yolu);

            XmlNode root_node = doc.SelectSingleNode("Prog_Ayarlari");


            XmlElement eleman = doc.CreateElement("AYAR");
            root_node.AppendChild(eleman);
            XmlAttribute id = doc.CreateAttribute("id");
            id.Value = IDName;
            eleman.Attributes.Append(id);

            XmlElement value = doc.CreateElement("DEGER");
            value.InnerText = Value;
            eleman.AppendChild(value);

            // Kaydet
            doc.Save(dosya_yolu);
        }

        public string UpdateXMLid(string XMLFileName, string NodetoUpdate, string Value)
        {
            string result = "OK";

            // Reading first doubles as the existence check, and result keeps the current value for
            // the return below.
            result = ReadXMLid(XMLFileName, NodetoUpdate);
            if (HataMesajiMi(result))
            {
                // An unknown key returns ReadXMLid's "@HATA@ ID YOK." text, which callers
                // recognise with HataMesajiMi.
                return result;
            }
            else
            {

                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(XMLFileName);

                XmlNode node = null;
                // The search stops at the first AYAR whose id attribute matches and that has a
                // DEGER child.
                foreach (XmlNode ayar in xmldoc.SelectNodes("Prog_Ayarlari/AYAR"))
                {
                    XmlAttribute idAttr = ayar.Attributes["id"];
                    if (idAttr != null && idAttr.Value == NodetoUpdate)
                    {
                        node = ayar.SelectSingleNode("DEGER");
                        if (node != null) break;
                    }
                }

                node.InnerText = Value;

                // Save rewrites the whole document in place at XMLFileName, which is used as given
                // rather than joined to the executable path.
                xmldoc.Save(XMLFileName);

                return result;
            }

        }

        public string[] ReadXML(string XMLFileName, string[] nodes)
        {
            int cl = nodes.Length;
            string[] s = new string[cl];

            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(XMLFileName);
            // Only the root matches this path, so the outer loop runs at most once.
            XmlNodeList kategoriler = xmldoc.SelectNodes("Prog_Ayarlari");
            foreach (XmlNode kategori in kategoriler)
            {
                for (int i = 0; i < cl; i++)
                {
                    s[i] = kategori.SelectSingleNode(nodes[i]).InnerText;
                    // Each entry is the text, then " :" and the element name, e.g. "abc
                    // :LoginUsername".
                    s[i] += " :" + kategori.SelectSingleNode(nodes[i]).LocalName;
                }
            }

            return s;
        }

        public void WriteXML()
        {
            Prog_Ayarlari alt_ = new Prog_Ayarlari();
            alt_.ProgramVersiyonNo = "9.9.9.9";
            alt_.SQLUPDATE = "124^";
            alt_.UpdateTarihi = "124^";
            alt_.constr = "124^";
            alt_.LoginRememberMe = "124^";
            alt_.LoginUsername = "124^";

            XmlSerializer serializer = new XmlSerializer(typeof(Prog_Ayarlari));
            string path = GetEXEPath() + "test.xml";

            // File.Create replaces any existing test.xml, and Close below flushes the serialized
            // output.
            FileStream Xs = File.Create(path);
            serializer.Serialize(Xs, alt_);

            Xs.Close();
        }

        public void WriteXMLOnlyOne(string YazilacakBilgi)
        {
            string dosya_yolu = GetEXEPath() + "test.xml";
            XmlDocument MyXml = new XmlDocument();
            MyXml.Load(dosya_yolu);
            // Only an UpdateTarihi still holding the literal WriteXML wrote is replaced, so a
            // second call changes nothing.
            string XMLid = "124^";

            XmlNodeList nodes = MyXml.SelectNodes("Prog_Ayarlari");
            foreach (XmlNode node in nodes)
            {
                string GuncellemeTarihi = node.SelectSingleNode("UpdateTarihi").InnerText;
                if (GuncellemeTarihi == XMLid)
                {
                    XmlNode GuncellemeTarihiNode = node.SelectSingleNode("UpdateTarihi");
                    GuncellemeTarihiNode.InnerText = YazilacakBilgi;
                }
            }
            MyXml.Save(dosya_yolu);
        }

        //EXE Pathı Buluyor
        public string GetEXEPath()
        {            
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        #region Hata Metodu

        public bool HataMesajiMi(string Mesaj)
        {
            // Strings shorter than six characters cannot hold the marker, and this check keeps
            // Substring from throwing.
            if (Mesaj.Length < 6) return false;
            else
            {
                bool sonuc;
                if (Mesaj.Substring(0, 6) == "@HATA@") sonuc = true;
                else sonuc = false;
                return sonuc;
            }
        }
        #endregion

        public string NL = Environment.NewLine;
    }

}

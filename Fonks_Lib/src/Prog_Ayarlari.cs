namespace Fonks_Lib
{
    /// <summary>
    /// XML_Works.WriteXML bu sınıfı XML'e yazar.
    /// </summary>
    public class Prog_Ayarlari
    {
        public string ProgramVersiyonNo;
        public string SQLUPDATE;
        public string UpdateTarihi;
        public string constr;
        public string LoginRememberMe;
        public string LoginUsername;
    }
}

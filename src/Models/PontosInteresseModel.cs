using SQLite;

namespace LorraLia.Models
{
    public class PontosInteresseModelLocal
    {
        [PrimaryKey]
        public string id { get; set; }
        public string ativo { get; set; }
        public string titulo { get; set; }
        public string tipo { get; set; }
        public string categoria { get; set; }
        public string regiao { get; set; }
        public string local { get; set; }
        public string descricao { get; set; }
        public string descricao2 { get; set; }
        public string latitude { get; set; }
        public string altitude { get; set; }
        public string url { get; set; }
        public string video { get; set; }
        public string file { get; set; }
    }

    /// <summary>
    /// A row as the content service sends it: the columns kept locally and the ones only shown online.
    /// </summary>
    public class PontosInteresseModel : PontosInteresseModelLocal
    {
        public string titulo_en { get; set; }
        public string local_en { get; set; }
        public string descricao_en { get; set; }
    }
}

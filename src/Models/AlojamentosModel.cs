using SQLite;

namespace LorraLia.Models
{
    public class AlojamentosModelLocal
    {
        [PrimaryKey]
        public string id { get; set; }
        public string titulo { get; set; }
        public string tipo { get; set; }
        public string descricao { get; set; }
        public string localidade { get; set; }
        public string freguesia { get; set; }
        public string numeroquartos { get; set; }
        public string plataforma { get; set; }
        public string latitude { get; set; }
        public string altitude { get; set; }
        public string file { get; set; }
    }

    /// <summary>
    /// A row as the content service sends it, with the same columns as are kept locally.
    /// </summary>
    public class AlojamentosModel : AlojamentosModelLocal
    {
    }
}

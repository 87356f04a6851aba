using SQLite;

namespace LorraLia.Models
{
    public class RestaurantesModelLocal
    {
        [PrimaryKey]
        public string id { get; set; }
        public string ativo { get; set; }
        public string titulo { get; set; }
        public string local { get; set; }
        public string descricao { get; set; }
        public string link_mapas { get; set; }
        public string url { get; set; }
        public string img { get; set; }
    }

    /// <summary>
    /// A row as the content service sends it: the columns kept locally and the ones only shown online.
    /// </summary>
    public class RestaurantesModel : RestaurantesModelLocal
    {
        public string regiao { get; set; }
        public string latitude { get; set; }
    }
}

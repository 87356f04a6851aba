using SQLite;

namespace LorraLia.Models
{
    public class RestaurantesModel
    {
        public string id { get; set; }
        public string ativo { get; set; }
        public string titulo { get; set; }
        public string regiao { get; set; }
        public string local { get; set; }
        public string descricao { get; set; }
        public string latitude { get; set; }
        public string link_mapas { get; set; }
        public string url { get; set; }
        public string img { get; set; }
    }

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
}

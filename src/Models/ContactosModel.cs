using SQLite;

namespace LorraLia.Models
{
    public class ContactosModel
    {
        public string id { get; set; }
        public string numero { get; set; }
        public string tipo { get; set; }
        public string img { get; set; }
    }

    public class ContactosModelLocal
    {
        [PrimaryKey]
        public string id { get; set; }
        public string numero { get; set; }
        public string tipo { get; set; }
        public string img { get; set; }
    }
}

using SQLite;

namespace LorraLia.Models
{
    public class ContactosModelLocal
    {
        [PrimaryKey]
        public string id { get; set; }
        public string numero { get; set; }
        public string tipo { get; set; }
        public string img { get; set; }
    }

    /// <summary>
    /// A row as the content service sends it, with the same columns as are kept locally.
    /// </summary>
    public class ContactosModel : ContactosModelLocal
    {
    }
}

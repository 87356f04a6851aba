namespace LorraLia.Models
{
    /// <summary>
    /// A favourite: the same id can stand under several tipos, so the pair of id and tipo names it.
    /// </summary>
    public class FavoritosLocal
    {
        public string id { get; set; }
        public string tipo { get; set; }
        public string file { get; set; }
        public string title { get; set; }
    }
}

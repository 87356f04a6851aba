namespace LorraLia.Models
{
    /// <summary>
    /// An entry of the personal route, named by its id and tipo pair as a favourite is.
    /// </summary>
    public class MinhaRota
    {
        public string id { get; set; }
        public string tipo { get; set; }
        public string file { get; set; }
        public string title { get; set; }
    }
}

/*
 * Plain holder of four strings: Image, Titulo, SubTitulo and Butao.
 */
namespace LorraLia.Models
{
    public class Slide
    {
        public string Image { get; set; }
        public string Titulo { get; set; }
        public string SubTitulo { get; set; }
        public string Butao { get; set; }
    }
}

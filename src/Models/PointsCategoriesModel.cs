/*
 * Plain holder of an id and a category name, both strings.
 */
namespace LorraLia.Models
{
    public class PointsCategoriesModel
    {
        public string id { get; set; }
        public string categoryname { get; set; }
    }
}

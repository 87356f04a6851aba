/*
 * SQLite row type for activities, keyed by id through PrimaryKey; ActivitiesModel adds no fields,
 * so any ActivitiesModel can be copied field for field into a local row.
 */
using SQLite;

namespace LorraLia.Models
{
    public class ActivitiesModelLocal
    {
        /// <summary>
        /// The key is a string, so two rows whose id text is the same cannot both be stored.
        /// </summary>
        [PrimaryKey]
        public string id { get; set; }
        public string ativo { get; set; }
        public string titulo { get; set; }
        public string tipo { get; set; }
        public string local { get; set; }
        public string descricao { get; set; }
        public string dificuldade { get; set; }
        public string duracao { get; set; }
        public string importante { get; set; }
        public string inclui { get; set; }
        public string nao_inclui { get; set; }
        public string requisitos { get; set; }
        public string sugestao { get; set; }
        public string plataforma { get; set; }
        /// <summary>
        /// Coordinates, duration and view counts are all kept as text, so any numeric use has to
        /// parse them first.
        /// </summary>
        public string mapa_la_lat { get; set; }
        public string mapa_la_lon { get; set; }
        public string mapa_pe_lat { get; set; }
        public string mapa_pe_lon { get; set; }
        public string video { get; set; }
        public string visualizacoes { get; set; }
        public string file { get; set; }
    }

    /// <summary>
    /// A row as the content service sends it, with the same columns as are kept locally.
    /// </summary>
    public class ActivitiesModel : ActivitiesModelLocal
    {
    }
}

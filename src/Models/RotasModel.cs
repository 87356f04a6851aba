/*
 * SQLite row type for rotas keyed by id through PrimaryKey; RotasModel extends it with the _en
 * fields, which have no column in this local type.
 */
using SQLite;

namespace LorraLia.Models
{
    public class RotasModelLocal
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
        /// <summary>
        /// The fields a to h have counterparts a_en to h_en only in RotasModel.
        /// </summary>
        public string a { get; set; }
        public string b { get; set; }
        public string c { get; set; }
        public string d { get; set; }
        public string e { get; set; }
        public string f { get; set; }
        public string g { get; set; }
        public string h { get; set; }
    }

    /// <summary>
    /// A row as the content service sends it: the columns kept locally and the ones only shown online.
    /// </summary>
    public class RotasModel : RotasModelLocal
    {
        /// <summary>
        /// Fields declared from here on have no column in RotasModelLocal, so a row copied into the
        /// local type loses them.
        /// </summary>
        public string titulo_en { get; set; }
        public string local_en { get; set; }
        public string descricao_en { get; set; }
        public string a_en { get; set; }
        public string b_en { get; set; }
        public string c_en { get; set; }
        public string d_en { get; set; }
        public string e_en { get; set; }
        public string f_en { get; set; }
        public string g_en { get; set; }
        public string h_en { get; set; }
    }
}

/*
 * Stores one font as three file formats, EOT, WOFF and TTF, each with a link and a name; the
 * entity has no relationships.
 */
namespace Database
{
    using System.ComponentModel.DataAnnotations;

    public class TblFontSingle
    {
        [Key]
        public int Id { get; set; }

        public string EotLink { get; set; }

        public string WoffLink { get; set; }

        public string TtfLink { get; set; }

        public string EotName { get; set; }

        public string WoffName { get; set; }

        public string TtfName { get; set; }
    }
}

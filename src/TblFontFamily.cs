/*
 * Groups a regular and a bold single font under a required name of at most 50 characters. It also
 * holds a flag and the projects that use the family. The constructor starts Projects as an empty
 * set.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Database
{
    public class TblFontFamily
    {
        [Key]
        public int Id { get; set; }

        public virtual TblFontSingle Regular { get; set; }

        public virtual TblFontSingle Bold { get; set; }
        
        [Required]
        [StringLength(50)]
        public string Name { get; set; }

        public bool IsBuildInWebFont { get; set; }

        public virtual ICollection<TblProject> Projects { get; set; }

        public TblFontFamily()
        {
            Projects = new HashSet<TblProject>();
        }
    }
}

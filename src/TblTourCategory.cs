/*
 * Join entity between tours and categories: each row pairs one TblTour with one TblCategory
 * through nullable keys named by ForeignKey attributes, so either side may be empty.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Database
{
    /// <summary>
    /// Table for N-to-N relationship
    /// </summary>
    public class TblTourCategory
    {
        [Key]
        public int Id { get; set; }

        [ForeignKey("TblTourId")]
        public virtual TblTour TblTour { get; set; }

        public int? TblTourId { get; set; }

        [ForeignKey("TblCategoryId")]
        public virtual TblCategory TblCategory { get; set; }

        public int? TblCategoryId { get; set; }
    }
}

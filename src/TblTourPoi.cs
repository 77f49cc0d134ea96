/*
 * Join entity between tours and points of interest, with nullable keys for both sides and an
 * optional per-link PoiVisibilityRangeTour kept apart from TblTour.VisibilityRange.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Database
{
    /// <summary>
    /// Table for N-to-N relationship
    /// </summary>
    public class TblTourPoi
    {
        [Key]
        public int Id { get; set; }

        [ForeignKey("TblTourId")]
        public virtual TblTour TblTour { get; set; }

        public int? TblTourId { get; set; }

        [ForeignKey("TblPoiId")]
        public virtual TblPoi TblPoi { get; set; }

        public int? TblPoiId { get; set; }

        public double? PoiVisibilityRangeTour { get; set; }
    }
}

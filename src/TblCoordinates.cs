/*
 * Stores one point as an ExVector, optionally tied to a tour through the nullable TourId; TblTour
 * uses this type both for its icon position and for its tour points.
 */
using System.ComponentModel.DataAnnotations;
using Exchange.Export;

namespace Database
{
    public class TblCoordinates
    {
        #region properties

        [Key]
        public int Id { get; set; }

        public ExVector Vector { get; set; }
        
        public int? TourId { get; set; }

        public virtual TblTour TblTour { get; set; }

        #endregion

        #region ctor

        //do not remove, used for ef code first
        public TblCoordinates() { }

        #endregion
    }
}

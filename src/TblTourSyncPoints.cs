/*
 * Stores one geographic sample for a tour, made of a TimeId, a longitude, a latitude and an
 * optional altitude, linked to the tour through the nullable TourId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Database
{
    public class TblTourSyncPoints
    {
        [Key]
        public int Id { get; set; }

        public int TimeId { get; set; }

        public double Longitude { get; set; }

        public double Latitude { get; set; }

        public double? Altitude { get; set; }

        [ForeignKey("TourId")]
        public virtual TblTour TblTour { get; set; }

        public int? TourId { get; set; }
    }
}

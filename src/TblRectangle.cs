/*
 * Stores an area as two ExVector corners, LeftTop and RightBotton; both TblProject and TblTour
 * reference it as their zoom rectangle.
 */
using System.ComponentModel.DataAnnotations;
using Exchange.Export;

namespace Database
{
    public class TblRectangle
    {
        #region properties

        [Key]
        public int Id { get; set; }
        public ExVector LeftTop { get; set; }
        public ExVector RightBotton { get; set; }

        #endregion

        #region ctor

        //do not remove, used for ef code first

        public TblRectangle() { }

        #endregion
    }
}

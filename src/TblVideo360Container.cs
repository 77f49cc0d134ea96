using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Database.Enums;

namespace Database
{
    public class TblVideo360Container
    {
        #region ctor

        /// <summary>
        /// Tours starts empty. It is the other end of TblTour.TblVideo360Container.
        /// </summary>
        public TblVideo360Container()
        {
            Tours = new HashSet<TblTour>();
        }

        #endregion

        #region properties

        [Key]
        public int Id { get; set; }
        public virtual TblImage DefaultVideoImage { get; set; }
        /// <summary>
        /// Four separately stored quality variants, any of which may be null.
        /// </summary>
        public virtual TblVideo VideoLow { get; set; }
        public virtual TblVideo VideoMedium { get; set; }
        public virtual TblVideo VideoHigh { get; set; }
        public virtual TblVideo VideoMobile { get; set; }
        public string VideoThumbnailLink { get; set; }

        public string VideoThumbnailName { get; set; }

        // in seconds
        public int VideoLength { get; set; }

        //description of the video - this is desplayed wenn the mouse 
        //hoovers over the info icon at the video detail view
        public string Description { get; set; }

        //title of the video - this is the text displayed below the video 
        //at the video detail view
        public string Title { get; set; }

        /// <summary>
        /// Stored as its integer value, so changing member numbers alters existing rows.
        /// </summary>
        public EnumVideoHostType VideoHostType { get; set; }

        //N to N
        public virtual ICollection<TblTour> Tours { get; set; }

        /// <summary>
        /// One single-track audio plus six numbered 360 tracks. Each is an optional reference with
        /// its own hidden key column.
        /// </summary>
        public virtual TblAudio TblAudioSingle { get; set; }
        public virtual TblAudio Tbl1Audio360 { get; set; }
        public virtual TblAudio Tbl2Audio360 { get; set; }
        public virtual TblAudio Tbl3Audio360 { get; set; }
        public virtual TblAudio Tbl4Audio360 { get; set; }
        public virtual TblAudio Tbl5Audio360 { get; set; }
        public virtual TblAudio Tbl6Audio360 { get; set; }
        #endregion
    }
}

using System.ComponentModel.DataAnnotations;
using Database.Enums;

namespace Database
{
    public class TblVideo
    {
        #region properties

        [Key]
        public int Id { get; set; }

        /// <summary>
        /// Link and the text fields below are unrestricted nullable strings; no length or required
        /// attribute applies to them.
        /// </summary>
        public string Link { get; set; }


        //original name of the video - used in administration
        public string OriginalName { get; set; }

        //describes what the video does show
        public string Tag { get; set; }

        //description of the video - this is desplayed wenn the mouse 
        //hoovers over the info icon at the video detail view
        public string Description { get; set; }

        //title of the video - this is the text displayed below the video 
        //at the video detail view
        public string Title { get; set; }

        /// <summary>
        /// Enums are stored as their integer values, so renumbering or reordering members changes
        /// the meaning of rows already saved. This applies to ContentState too.
        /// </summary>
        public EnumVideoType VideoType { get; set; }

        public EnumContentState ContentState { get; set; }



        #endregion

        #region ctor

        //do not remove, used for ef code first
        public TblVideo() { }

        #endregion
    }
}

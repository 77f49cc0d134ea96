/*
 * Holds one image record: two image strings, their names, a display name, a description, an image
 * type and a content state.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Database.Enums;

namespace Database
{
    public class TblImage
    {
        #region properties


        //image entity identification
        [Key]
        public int Id { get; set; }

        /// <summary>
        /// Required with AllowEmptyStrings rejects null but accepts an empty string, so an image
        /// with no content must be saved with empty text rather than null; the same rule applies to
        /// ImageLow.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        public string ImageHigh { get; set; }

        [Required(AllowEmptyStrings = true)]
        public string ImageLow { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string NameHigh { get; set; }

        public string NameLow { get; set; }

        public EnumImageType ImageType { get; set; }

        public EnumContentState ContentState { get; set; }

        #endregion

        #region ctor

        //do not remove, used for ef code first
        public TblImage() { }

        #endregion
    }
}

namespace Database
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class TblOverlay
    {
        [Key]
        public int Id { get; set; }

        public string Description { get; set; }

        public string Title { get; set; }

        public virtual TblLanguage OverlayImagesLink { get; set; }

        public virtual TblLanguage OverlayImagesLinkTag { get; set; }


        /// <summary>
        /// Mapped in TalvevoDb as optional through TblLevel.OverlayId, so a level may have no
        /// overlay. The constructor sets it to an empty set.
        /// </summary>
        public virtual ICollection<TblLevel> Levels { get; set; }

        public Database.Enums.EnumContentState ContentState { get; set; }

        public TblOverlay()
        {
            Levels = new HashSet<TblLevel>();
        }
    }
}

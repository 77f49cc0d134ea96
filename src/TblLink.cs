/*
 * Describes one project link: a localized title and target, an optional image and glyph name, enum
 * values for its type and behaviour, and an integer SortIndex.
 */
namespace Database
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class TblLink
    {
        #region Properties

        [Key]
        public int Id { get; set; }

        public int SortIndex { get; set; }

        [ForeignKey("ProjectId")]
        public virtual TblProject TblProject { get; set; }

        /// <summary>
        /// Nullable, so a link can be saved without a project; the ForeignKey attribute above names
        /// this property as the key for TblProject.
        /// </summary>
        public int? ProjectId { get; set; }

        public string Glyphicon { get; set; }

        public Database.Enums.EnumLinkTypes LinkType { get; set; }

        public Database.Enums.EnumLinkBehavior LinkBehavior { get; set; }

        public virtual TblLanguage Title { get; set; }

        public virtual TblLanguage Link { get; set; }

        public virtual TblImage Image { get; set; }

        //Intern Description of the item. Probably not to be used for localization or similar
        public string Name { get; set; }

        #endregion Properties

        #region Constructors

        public TblLink()
        {
        }

        #endregion Constructors
    }
}

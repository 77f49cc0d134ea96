/*
 * Links one POI to one category. Both keys are nullable, and TalvevoDb's mappings for
 * TblPoi.TblCategories and TblCategory.Pois use these same key names. Nothing here stops the same
 * pair being stored twice.
 */
namespace Database
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class TblPoiCategory
    {
        [Key]
        public int Id { get; set; }

        [ForeignKey("TblPoiId")]
        public virtual TblPoi TblPoi { get; set; }

        public int? TblPoiId { get; set; }

        [ForeignKey("TblCategoryId")]
        public virtual TblCategory TblCategory { get; set; }

        public int? TblCategoryId { get; set; }
    }
}

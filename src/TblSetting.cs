/*
 * Key-value setting row. Key is required and at most 50 characters; Value is required with no
 * length limit, and keys are not declared unique.
 */
namespace Database
{
    using System.ComponentModel.DataAnnotations;

    public class TblSetting
    {
        [Key]
        public int Id { get; set; }

        [Required]
        [StringLength(50)]
        public string Key { get; set; }

        [Required]
        public string Value { get; set; }
    }
}

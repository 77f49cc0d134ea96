/*
 * Names a group of project masters. The collection starts as an empty HashSet, so masters can be
 * added to a new group without a null check.
 */
namespace Database
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;

    public class TblProjectGroup
    {
        [Key]
        public int Id { get; set; }

        public string Name { get; set; }

        public virtual ICollection<TblProjectMaster> TblProjectMasters { get; set; }

        public TblProjectGroup()
        {
            this.TblProjectMasters = new HashSet<TblProjectMaster>();
        }
    }
}

/*
 * Groups projects under one master record. The master has a required name of at most 150
 * characters, an optional commission number of at most 50 characters, a virtual directory, an
 * optional project group and advertisement settings.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Database
{
    public class TblProjectMaster
    {
        #region properties

        [Key]
        public int Id { get; set; }

        [Required]
        [StringLength(150)]
        public string Name { get; set; }
        
        [StringLength(50)]
        public string Commissionnumber { get; set; }
        public string VirtualDirectory { get; set; }

        /// <summary>
        /// Nullable, so a master can exist without a group; the ForeignKey attribute on
        /// ProjectGroup names this property as its key.
        /// </summary>
        public int? ProjectGroupId { get; set; }

        [ForeignKey("ProjectGroupId")]
        public virtual TblProjectGroup ProjectGroup { get; set; }

        // 1 to n
        public virtual ICollection<TblProject> TblProjects { get; set; }

        public bool AdvertisementAvailable { get; set; }
        
        public string AdvertisementUserName { get; set; }
        
        public string AdvertisementPassword { get; set; }

        /// <summary>
        /// Only TblProjects is created in the constructor, so on a newly constructed master this
        /// collection stays null until it is assigned.
        /// </summary>
        public virtual ICollection<TblAdvertisement> Advertisements { get; set; }
        #endregion

        #region ctor

        //do not remove, used for ef code first
        public TblProjectMaster()
        {
            // Projects reach this master through their nullable ProjectMasterId.
            TblProjects = new HashSet<TblProject>();
        }
        #endregion
    }
}

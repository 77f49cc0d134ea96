/*
 * Holds one advertisement belonging to a project master. Its texts and link are TblLanguage
 * references, its colours are plain strings, and its placement on tours goes through
 * TblTourAdvertisement rows.
 */
namespace Database
{
    using Exchange.Annotations;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Runtime.CompilerServices;

    public class TblAdvertisement : INotifyPropertyChanged
    {
        [Key]
        public int Id { get; set; }

        public string InternDescription { get; set; }

        /// <summary>
        /// These four text references are not virtual, so EF6 cannot lazy-load them; a query must
        /// Include them or they stay null.
        /// </summary>
        public TblLanguage HeaderText { get; set; }

        public TblLanguage DetailText { get; set; }

        public TblLanguage LinkText { get; set; }

        public TblLanguage Link { get; set; }

        public string HeaderTextColor { get; set; }

        public string DetailTextColor { get; set; }

        public string LinkColor { get; set; }

        public string LinkBgColor { get; set; }

        public string BgColor { get; set; }

        /// <summary>
        /// A non-nullable key makes the project-master relationship required, and EF6 turns on
        /// cascade delete by convention for required one-to-many relationships.
        /// </summary>
        public int ProjectMasterId { get; set; }

        [ForeignKey("ProjectMasterId")]
        public virtual TblProjectMaster ProjectMaster { get; set; }

        public virtual ICollection<TblTourAdvertisement> TourAdvertisements { get; set; }

        public TblAdvertisement()
        {
            // Starts empty, so a new advertisement can take tour links before it is saved.
            this.TourAdvertisements = new HashSet<TblTourAdvertisement>();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

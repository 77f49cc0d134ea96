/*
 * Defines a category entity mapped through data annotations. It holds a key, an optional link to
 * its owning project, header and detail texts, an image, a sort position and a deactivation flag.
 * Categories are tied to points of interest and tours through the TblPoiCategory and
 * TblTourCategory join entities. Only Description and Image raise PropertyChanged when assigned;
 * the other properties change without notification. The constructor fills both join collections
 * with empty hash sets, so links can be added before the entity is saved.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using Database.Annotations;

namespace Database
{
    /// <summary>
    /// Tbl_Category
    /// </summary>
    public class TblCategory : INotifyPropertyChanged
    {
        //for xml file
        [Key]
        public int Id { get; set; }

        //Link to the project where this category is defined
        [ForeignKey("ProjectId")]
        public virtual TblProject TblProject { get; set; }

        /// <summary>
        /// Foreign key column named by the ForeignKey attribute on TblProject; null leaves the
        /// category without a project.
        /// </summary>
        public int? ProjectId { get; set; }

        //Description
        private string _description;
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
                // The event is raised on every assignment, even when the same string is set again.
                OnPropertyChanged(nameof(Description));
            }
        }

        //Sorting
        public int SortIndex { get; set; }

        //Icon
        private TblImage _image;

        public virtual TblImage Image
        {
            get
            {
                return _image;
            }
            set
            {
                _image = value;
                OnPropertyChanged(nameof(Image));
            }
        }

        public virtual TblLanguage HeaderText { get; set; }
        public virtual TblLanguage DetailText { get; set; }

        public bool IsDeactived { get; set; }

        // n to n
        public virtual ICollection<TblPoiCategory> Pois { get; set; }
        // n to n
        public virtual ICollection<TblTourCategory> Tours { get; set; }

        public TblCategory()
        {
            // Both sets start empty rather than null, so adding a link never needs a null check.
            Pois = new HashSet<TblPoiCategory>();
            Tours = new HashSet<TblTourCategory>();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The null-conditional call skips raising when no handler is subscribed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

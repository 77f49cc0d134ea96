/*
 * Represents a level entity with an overlay, a header text, a description, a sort position, a
 * deactivation flag and an optional owning project. It also lists the points of interest and tours
 * placed on it. TblPoi.Level and TblTour.Level are the references that these Pois and Tours
 * collections mirror. Only Overlay and Description raise PropertyChanged when set; the other
 * properties do not. The constructor creates both collections empty, so a new level can be filled
 * before it is saved.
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
    /// Tbl_Level
    /// </summary>
    public class TblLevel : INotifyPropertyChanged
    {
        #region constructor

        public TblLevel()
        {
            // Starting with empty sets rather than null keeps callers from having to check before
            // adding items.
            Pois = new HashSet<TblPoi>();
            Tours = new HashSet<TblTour>();
        }

        #endregion

        #region properties

        public virtual ICollection<TblPoi> Pois { get; set; }
        public virtual ICollection<TblTour> Tours { get; set; }

        //for export xml file
        [Key]
        public int Id { get; set; }
        
        //Overlay-Picture
        private TblOverlay _overlay;

        public virtual TblOverlay Overlay
        {
            get
            {
                return _overlay;
            }
            set
            {
                _overlay = value;
                OnPropertyChanged(nameof(Overlay));
            }
        }
        /// <summary>
        /// Nullable, so a level can exist without an overlay; this class puts no ForeignKey
        /// attribute on it.
        /// </summary>
        public int? OverlayId { get; set; }

        //Headertext
        public virtual TblLanguage HeaderText { get; set; }
        

        private string _description;
        //additional overlay description text 
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
                OnPropertyChanged(nameof(Description));
            }
        }


        //used for sorting the items 
        public int SortIndex { get; set; }

        //if the item should not be displayed within the player 
        public bool IsDeactived { get; set; }

        //Link to the project where this level is defined
        [ForeignKey("ProjectId")]
        public virtual TblProject TblProject { get; set; }

        /// <summary>
        /// Nullable key named by the ForeignKey attribute on TblProject; TblProject lists these
        /// rows in its Levels collection.
        /// </summary>
        public int? ProjectId { get; set; }

        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The null-conditional call skips raising when no handler is subscribed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

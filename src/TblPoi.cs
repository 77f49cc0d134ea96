/*
 * Models a point of interest. It holds exported data in an ExPoi, metadata content, header and
 * detail texts, two images, a level, coordinates, a sort position and an optional jump-to-tour
 * action, and it is owned by a project through ProjectId. Tours and categories are linked through
 * the TblTourPoi and TblPoiCategory join entities, so one point can belong to many tours and
 * categories. TblTourPoi can also carry per-link data such as PoiVisibilityRangeTour. Description,
 * OverviewImage, ImageMapVideo and TblJumpToTourActionSet raise PropertyChanged when set; the
 * remaining properties do not.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using Database.Annotations;
using Exchange.Export;

namespace Database
{
    public class TblPoi : INotifyPropertyChanged
    {
        #region properties
        
        //for xml file
        [Key]
        public int Id { get; set; }

        public ExPoi Poi { get; set; }

        public virtual TblContent Metadata { get; set; }

        //Headertext
        public virtual TblLanguage HeaderText { get; set; }

        //Zusatztext
        public virtual TblLanguage DetailText { get; set; }

        //Beschreibungstext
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
                // Raised on every assignment, including when the same value is set again.
                OnPropertyChanged(nameof(Description));
            }
        }

        //Overview-Picture
        private TblImage _overviewImage;

        public virtual TblImage OverviewImage
        {
            get
            {
                return _overviewImage;
            }
            set
            {
                _overviewImage = value;
                OnPropertyChanged(nameof(OverviewImage));
            }
        }

        //Image-MapVideo
        private TblImage _imageMapVideo;

        public virtual TblImage ImageMapVideo
        {
            get
            {
                return _imageMapVideo;
            }
            set
            {
                _imageMapVideo = value;
                OnPropertyChanged(nameof(ImageMapVideo));
            }
        }

        /// <summary>
        /// Stored as a plain flag; nothing in this class reads it.
        /// </summary>
        public bool DoNotExportToPlayer { get; set; }

        public virtual TblLevel Level { get; set; }

        /// <summary>
        /// ExVector is used here directly, whereas TblTour stores its points as separate
        /// TblCoordinates rows.
        /// </summary>
        public ExVector Coordinates { get; set; }
        
        public int SortIndex { get; set; }

        //JumpTo Tour
        private TblJumpToTourActionSet _tblJumpToTourActionSet;

        /// <summary>
        /// Several points can reference the same action set, and that set lists them back in its
        /// TblPois collection.
        /// </summary>
        public virtual TblJumpToTourActionSet TblJumpToTourActionSet
        {
            get
            {
                return _tblJumpToTourActionSet;
            }
            set
            {
                _tblJumpToTourActionSet = value;
                OnPropertyChanged(nameof(TblJumpToTourActionSet));
            }
        }

        //Link to the project where this Poi is defined
        [ForeignKey("ProjectId")]
        public virtual TblProject TblProject { get; set; }

        /// <summary>
        /// Nullable key named by the ForeignKey attribute on TblProject; TblProject lists these
        /// rows in its Pois collection.
        /// </summary>
        public int? ProjectId { get; set; }

        //N to N
        public virtual ICollection<TblTourPoi> TblTours { get; set; }

        //N to N
        public virtual ICollection<TblPoiCategory> TblCategories { get; set; }

        #endregion

        #region ctor

        //do not remove, used for ef code first
        public TblPoi()
        {
            // Both join collections start empty, so links can be added before the entity is saved.
            TblTours = new HashSet<TblTourPoi>();
            TblCategories = new HashSet<TblPoiCategory>();
        }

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

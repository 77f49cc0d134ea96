/*
 * Represents a tour. It holds exported data in an ExTour, three images, a 360 video container,
 * header and detail texts, a level, a zoom rectangle, an icon position and an optional visibility
 * range, and it is owned by a project through ProjectId. Point rows of type TblCoordinates and
 * TblTourSyncPoints, jump actions and advertisements each link back to the tour through their own
 * TourId. Points of interest and categories are linked through the TblTourPoi and TblTourCategory
 * join entities. The constructor fills five of the six collections with empty sets, while
 * TourAdvertisements stays null until it is assigned.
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
    public class TblTour : INotifyPropertyChanged
    {
        #region properties

        [Key]
        public int Id { get; set; }

        public ExTour TourData { get; set; }

        public bool IsCircularCourse { get; set; }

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
                // Raised on every assignment, including when the same image is set again.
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

        //Postcard-Picture
        private TblImage _imagePostcard;
        public virtual TblImage ImagePostcard
        {
            get
            {
                return _imagePostcard;
            }
            set
            {
                _imagePostcard = value;
                OnPropertyChanged(nameof(ImagePostcard));
            }
        }

        /// <summary>
        /// TblVideo360Container.Tours lists the tours that reference a container, so one container
        /// can serve several tours.
        /// </summary>
        private TblVideo360Container _tblVideo360Container;
        public virtual TblVideo360Container TblVideo360Container
        {
            get
            {
                return _tblVideo360Container;
            }
            set
            {
                _tblVideo360Container = value;
                OnPropertyChanged(nameof(TblVideo360Container));
            }
        }

        // 1 to n
        public virtual TblCoordinates TourIconPosition { get; set; }

        /// <summary>
        /// Null means no range is stored; TblTourPoi.PoiVisibilityRangeTour holds a separate
        /// nullable value for each linked point.
        /// </summary>
        public double? VisibilityRange { get; set; }



        // n to n
        public virtual ICollection<TblTourCategory> TblCategories { get; set; }


        // n to n
        public virtual ICollection<TblTourPoi> TblPois { get; set; }

        // 1 to n
        public virtual TblRectangle ZoomRectangle { get; set; }

        //Link to the level
        public virtual TblLevel Level { get; set; }
        
        
        //Headertext
        public virtual TblLanguage HeaderText { get; set; }

        //Detailtext
        public virtual TblLanguage DetailText { get; set; }

        /// <summary>
        /// Each TblCoordinates row links back to its tour through its own nullable TourId.
        /// </summary>
        public virtual ICollection<TblCoordinates> TblTourPoints { get; set; }

        //used for sorting the items
        public int SortIndex { get; set; }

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
                OnPropertyChanged(nameof(Description));
            }
        }

        /// <summary>
        /// A free string with no attributes; this class does not define its content format.
        /// </summary>
        public string TourUiData { get; set; }

        //Link to the project where this tour is defined
        [ForeignKey("ProjectId")]
        public virtual TblProject TblProject { get; set; }

        /// <summary>
        /// Nullable key named by the ForeignKey attribute on TblProject; TblProject lists these
        /// rows in its Tours collection.
        /// </summary>
        public int? ProjectId { get; set; }

        public bool DoNotExportToPlayer { get; set; }
        
        /// <summary>
        /// The collection has the same name as its element type, so references inside the class
        /// need the type spelled out or qualified.
        /// </summary>
        public virtual ICollection<TblJumpToTourActionSet> TblJumpToTourActionSet { get; set; }

        public virtual ICollection<TblTourSyncPoints> TblTourSyncPoints { get; set; }

        /// <summary>
        /// Not initialised in the constructor, so code that adds to this collection on a new tour
        /// must assign it first.
        /// </summary>
        public virtual ICollection<TblTourAdvertisement> TourAdvertisements { get; set; }

        #endregion

        #region ctor

        //do not remove, used for ef code first
        public TblTour()
        {
            // Empty sets let callers add points, actions, sync points and links right after
            // construction.
            TblTourPoints = new HashSet<TblCoordinates>();
            TblJumpToTourActionSet = new HashSet<TblJumpToTourActionSet>();
            TblTourSyncPoints = new HashSet<TblTourSyncPoints>();
            TblCategories = new HashSet<TblTourCategory>();
            TblPois = new HashSet<TblTourPoi>();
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

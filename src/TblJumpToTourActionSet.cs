/*
 * Describes a jump-to-tour action with a Millisecond value, an optional zoom level, the points of
 * interest that carry it and the tour it belongs to. Millisecond and ZoomLevel raise
 * PropertyChanged on each assignment, while the navigation properties do not. The relation to
 * points is one-to-many: each TblPoi holds a single reference to an action set, and this set lists
 * those points back in TblPois.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using Database.Annotations;

namespace Database
{
    public class TblJumpToTourActionSet : INotifyPropertyChanged
    {
        #region properties

        [Key]
        public int Id { get; set; }
        private double _millisecond;
        public double Millisecond
        {
            get
            {
                return _millisecond;
            }
            set
            {
                _millisecond = value;
                OnPropertyChanged(nameof(Millisecond));
            }
        }
        
        /// <summary>
        /// Nullable, so null stands for no zoom level being stored; setting null still raises
        /// PropertyChanged.
        /// </summary>
        private double? _zoomLevel;
        public double? ZoomLevel
        {
            get
            {
                return _zoomLevel;
            }
            set
            {
                _zoomLevel = value;
                OnPropertyChanged(nameof(ZoomLevel));
            }
        }

        // n to n
        public virtual ICollection<TblPoi> TblPois { get; set; }

        /// <summary>
        /// reverse navigation
        /// </summary>
        [ForeignKey("TourId")]
        public virtual TblTour TblTour { get; set; }

        /// <summary>
        /// Nullable key named by the ForeignKey attribute on TblTour; TblTour lists these rows in
        /// its TblJumpToTourActionSet collection.
        /// </summary>
        public int? TourId { get; set; }
        #endregion

        #region ctor

        //do not remove, used for ef code first
        public TblJumpToTourActionSet()
        {
            // Starts empty so points can be attached before the entity is saved.
            TblPois = new HashSet<TblPoi>();
        }

        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

/*
 * Links one tour to one advertisement with a start second, a duration in seconds and a
 * ShowFullTour flag. Both foreign keys are non-nullable ints named by ForeignKey attributes, so
 * every row must reference a tour and an advertisement. The event and its raiser are declared, but
 * none of the auto-properties calls OnPropertyChanged.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using Exchange.Annotations;

namespace Database
{
    public class TblTourAdvertisement : INotifyPropertyChanged
    {
        [Key]
        public int Id { get; set; }
        public float StartSecond { get; set; }
        public float DurationInSeconds { get; set; }
        public bool ShowFullTour { get; set; }
        public int TourId { get; set; }
        [ForeignKey("TourId")]
        public virtual TblTour Tour { get; set; }

        public int AdvertisementId { get; set; }
        [ForeignKey("AdvertisementId")]
        public virtual TblAdvertisement Advertisement { get; set; }

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The null-conditional call skips raising when no handler is subscribed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}

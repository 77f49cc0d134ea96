/*
 * Represents one content item that can point at localized text, a video, an audio entry, an image,
 * a localized video and a localized image, with ContentType and AutoPlay as plain settings. The
 * setters for Description and the six references raise PropertyChanged with the property's name;
 * ContentType and AutoPlay do not raise it.
 */
namespace Database
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Runtime.CompilerServices;
    using Database.Annotations;

    public class TblContent : INotifyPropertyChanged
    {
        [Key]
        public int Id { get; set; }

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
        /// Comes from Exchange.Enums, unlike the Database.Enums types used on other entities, and
        /// EF6 stores it as its integer value.
        /// </summary>
        public Exchange.Enums.EnumContentType ContentType { get; set; }

        public bool AutoPlay { get; set; }

        private TblLanguage _content;
        /// <summary>
        /// Virtual, so an EF6 lazy-loading proxy can override the getter. No key property is
        /// declared, so the reference is mapped as an independent association with its own
        /// foreign-key column.
        /// </summary>
        public virtual TblLanguage Content
        {
            get { return _content; }
            set
            {
                _content = value;
                OnPropertyChanged(nameof(Content));
            }
        }

        private TblVideo _video;
        public virtual TblVideo Video
        {
            get { return _video; }
            set
            {
                _video = value;
                OnPropertyChanged(nameof(Video));
            }
        }

        private TblAudio _audio;
        public virtual TblAudio Audio
        {
            get { return _audio; }
            set
            {
                _audio = value;
                OnPropertyChanged(nameof(Audio));
            }
        }

        private TblImage _image;
        public virtual TblImage Image
        {
            get { return _image; }
            set
            {
                _image = value;
                OnPropertyChanged(nameof(Image));
            }
        }


        /// <summary>
        /// Nullable, so content may have no localized video. The ForeignKey attribute below ties
        /// this value to LocalizedVideo, and EF reconciles the two when it detects changes.
        /// </summary>
        public int? LocalizedVideoId { get; set; }

        private TblLocalizedVideo _localizedVideo;

        [ForeignKey(nameof(LocalizedVideoId))]

        public virtual TblLocalizedVideo LocalizedVideo
        {
            get => _localizedVideo;
            set
            {
                _localizedVideo = value;
                OnPropertyChanged(nameof(LocalizedVideo));
            }
        }

        /// <summary>
        /// Same optional pattern as LocalizedVideoId, for LocalizedImage.
        /// </summary>
        public int? LocalizedImageId { get; set; }

        private TblLocalizedImage _localizedImage;

        [ForeignKey(nameof(LocalizedImageId))]

        public virtual TblLocalizedImage LocalizedImage
        {
            get => _localizedImage;
            set
            {
                _localizedImage = value;
                OnPropertyChanged(nameof(LocalizedImage));
            }
        }


        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

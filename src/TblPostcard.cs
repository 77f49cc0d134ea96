/*
 * Holds the localized texts of a postcard form (field captions, required-field messages, the send
 * caption and the result messages) together with the postcard image and the link wording. Only
 * PostcardImage raises PropertyChanged when set; the TblLanguage properties are auto-properties
 * and raise nothing.
 */
using System.ComponentModel;
using Database.Annotations;
using System.Runtime.CompilerServices;

// ReSharper disable once CheckNamespace
namespace Database
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class TblPostcard : INotifyPropertyChanged
    {
        [Key]
        public int Id { get; set; }

        /// <summary>
        /// Each caption and message is a virtual TblLanguage reference without a key property, so
        /// EF6 gives it its own column and lazy-loads it on first read.
        /// </summary>
        public virtual TblLanguage FromMailDisplayname { get; set; }

        public virtual TblLanguage ToMailDisplayname { get; set; }

        public virtual TblLanguage MessageDisplayname { get; set; }

        public virtual TblLanguage TitleDisplayname { get; set; }

        public virtual TblLanguage ValFromMailRequired { get; set; }

        public virtual TblLanguage ValToMailRequired { get; set; }

        public virtual TblLanguage ValMessageRequired { get; set; }

        public virtual TblLanguage SendDisplayname { get; set; }

        public virtual TblLanguage SuccessMessage { get; set; }

        public virtual TblLanguage FailMessage { get; set; }

        private TblImage _postcardImage;

        public virtual TblImage PostcardImage
        {
            get => _postcardImage;
            set
            {
                _postcardImage = value;
                // The value is assigned before the notification, so a handler that reads
                // PostcardImage sees the new image.
                OnPropertyChanged(nameof(PostcardImage));
            }
        }

        public virtual TblLanguage LinkWording { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

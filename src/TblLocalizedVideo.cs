/*
 * Groups one TblVideo per language, nine in all, any of which may be null. Each setter writes its
 * backing field before raising PropertyChanged, so a handler that reads the property back already
 * sees the new video.
 */
using Database.Annotations;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;

// ReSharper disable once CheckNamespace
namespace Database

{
    public class TblLocalizedVideo : INotifyPropertyChanged
    {
        [Key] public int Id { get; set; }

        /// <summary>
        /// These fields back the nine language properties. The properties carry no key property, so
        /// each maps to its own nullable foreign-key column as an independent association, and a
        /// new language needs a field, a property and a column.
        /// </summary>
        private TblVideo _ar;
        private TblVideo _de;
        private TblVideo _en;
        private TblVideo _es;
        private TblVideo _fr;
        private TblVideo _it;
        private TblVideo _pt;
        private TblVideo _tr;
        private TblVideo _zh;

        /// <summary>
        /// Virtual, so a lazy-loading proxy can fetch the video the first time the getter is read.
        /// Code that walks every language without Include pays one query per property that is not
        /// yet loaded.
        /// </summary>
        public virtual TblVideo De
        {
            get => _de;
            set
            {
                _de = value;
                OnPropertyChanged(nameof(De));
            }
        }

        public virtual TblVideo En
        {
            get => _en;
            set
            {
                _en = value;
                OnPropertyChanged(nameof(En));
            }
        }

        public virtual TblVideo Fr
        {
            get => _fr;
            set
            {
                _fr = value;
                OnPropertyChanged(nameof(Fr));
            }
        }


        public virtual TblVideo It
        {
            get => _it;
            set
            {
                _it = value;
                OnPropertyChanged(nameof(It));
            }
        }

        public virtual TblVideo Zh
        {
            get => _zh;
            set
            {
                _zh = value;
                OnPropertyChanged(nameof(Zh));
            }
        }

        public virtual TblVideo Ar
        {
            get => _ar;
            set
            {
                _ar = value;
                OnPropertyChanged(nameof(Ar));
            }
        }


        public virtual TblVideo Es
        {
            get => _es;
            set
            {
                _es = value;
                OnPropertyChanged(nameof(Es));
            }
        }

        public virtual TblVideo Tr
        {
            get => _tr;
            set
            {
                _tr = value;
                OnPropertyChanged(nameof(Tr));
            }
        }


        public virtual TblVideo Pt
        {
            get => _pt;
            set
            {
                _pt = value;
                OnPropertyChanged(nameof(Pt));
            }
        }

        /// <summary>
        /// Protected virtual, so a subclass can intercept notifications; the null-conditional call
        /// skips raising when no handler is attached.
        /// </summary>
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}

/*
 * Groups one image per language, nine in all, each a separate TblImage reference that may be null.
 * Every setter stores the value in its backing field and then raises PropertyChanged with that
 * language's property name. Bound views therefore refresh when the image for one language is
 * swapped.
 */
using Database.Annotations;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;

// ReSharper disable once CheckNamespace
namespace Database

{
    public class TblLocalizedImage : INotifyPropertyChanged
    {
        [Key] public int Id { get; set; }

        /// <summary>
        /// No key properties are declared for these references, so EF6 maps each one as an
        /// independent association with its own nullable column. Adding a language means adding a
        /// field, a property and a column.
        /// </summary>
        private TblImage _ar;
        private TblImage _de;
        private TblImage _en;
        private TblImage _es;
        private TblImage _fr;
        private TblImage _it;
        private TblImage _pt;
        private TblImage _tr;
        private TblImage _zh;

        /// <summary>
        /// Virtual, so EF6 can lazy-load the image on first access. Reading all nine languages this
        /// way issues up to nine separate queries unless they are included in the original query.
        /// </summary>
        public virtual TblImage De
        {
            get => _de;
            set
            {
                _de = value;
                OnPropertyChanged(nameof(De));
            }
        }

        public virtual TblImage En
        {
            get => _en;
            set
            {
                _en = value;
                OnPropertyChanged(nameof(En));
            }
        }

        public virtual TblImage Fr
        {
            get => _fr;
            set
            {
                _fr = value;
                OnPropertyChanged(nameof(Fr));
            }
        }


        public virtual TblImage It
        {
            get => _it;
            set
            {
                _it = value;
                OnPropertyChanged(nameof(It));
            }
        }

        public virtual TblImage Zh
        {
            get => _zh;
            set
            {
                _zh = value;
                OnPropertyChanged(nameof(Zh));
            }
        }

        public virtual TblImage Ar
        {
            get => _ar;
            set
            {
                _ar = value;
                OnPropertyChanged(nameof(Ar));
            }
        }


        public virtual TblImage Es
        {
            get => _es;
            set
            {
                _es = value;
                OnPropertyChanged(nameof(Es));
            }
        }

        public virtual TblImage Tr
        {
            get => _tr;
            set
            {
                _tr = value;
                OnPropertyChanged(nameof(Tr));
            }
        }


        public virtual TblImage Pt
        {
            get => _pt;
            set
            {
                _pt = value;
                OnPropertyChanged(nameof(Pt));
            }
        }

        /// <summary>
        /// The explicit nameof arguments in the setters pass the same name that CallerMemberName
        /// would supply.
        /// </summary>
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}

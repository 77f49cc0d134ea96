/*
 * Holds one translatable text: a required description, a content type, an optional owning project
 * and nine string columns, one per language. Other entities refer to it for header, detail, link
 * and tag texts instead of storing the strings themselves. All properties are auto-properties;
 * because OnPropertyChanged is protected virtual, only this class or a subclass can raise
 * PropertyChanged.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using Database.Annotations;
using Database.Enums;

namespace Database
{
    /// <summary>
    /// Tbl_Language
    /// </summary>
    public class TblLanguage : INotifyPropertyChanged
    {
        //for XML file
        [Key]
        public int Id { get; set; }

        //Content-Type
        public EnumLanguageContentType ContentType { get; set; }

        //Link to the project where this text is defined
        [ForeignKey("ProjectId")]
        public virtual TblProject TblProject { get; set; }

        /// <summary>
        /// Nullable key named by the ForeignKey attribute on TblProject; TblProject gathers these
        /// rows in its TblLanguages collection.
        /// </summary>
        public int? ProjectId { get; set; }

        //Description
        [Required]
        public string Description { get; set; }

        //language 1
        public string De { get; set; }

        //language 2
        public string En { get; set; }

        //language 3
        public string Fr { get; set; }

        //language 4
        public string It { get; set; }

        //language 5
        public string Zh { get; set; }

        //language 6
        public string Ar { get; set; }

        //language 7
        public string Es { get; set; }

        //language 8
        public string Tr { get; set; }

        //language 9
        public string Pt { get; set; }
        
        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The null-conditional call skips raising when no handler is subscribed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

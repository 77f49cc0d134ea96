/*
 * Stores one audio entry. The MP3 link and tag are localized through TblLanguage, while the
 * background track is given as plain strings. Loop is a flag, and AudioType and ContentState are
 * enums that EF6 stores as integers.
 */
namespace Database
{
    using System.ComponentModel.DataAnnotations;

    public class TblAudio
    {
        [Key]
        public int Id { get; set; }

        public virtual TblLanguage Mp3Link { get; set; }

        public virtual TblLanguage Mp3Tag { get; set; }

        public bool Loop { get; set; }

        public virtual string Mp3LinkBackground { get; set; }

        public virtual string Mp3TagBackground { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        public Database.Enums.EnumAudioType AudioType { get; set; }

        public Database.Enums.EnumContentState ContentState { get; set; }
    }
}

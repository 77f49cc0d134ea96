/*
 * Turns a stored postcard into its export form, resolving each localized text through DbLanguage's
 * requested-then-default fallback and handing the image to DbImage.
 */
using Database.Entities.Customer;
using Exchange.Export;

namespace Database.Helper
{
    public static class DbPostcard
    {
        /// <summary>
        /// Returns null for a missing postcard. Otherwise a text field with no row becomes
        /// "[Content Null]", and an unknown defaultLanguage reached during the fallback throws
        /// NotSupportedException.
        /// </summary>
        public static ExPostcard GetPlayerPostcard(TblPostcard card, string language, string defaultLanguage)
        {
            // Checked before any field is read, so a null card never reaches DbImage or
            // DbLanguage.
            if (card == null) { return null; }

            return new ExPostcard
            {
                PostcardImage = DbImage.GetImageLinks(card.PostcardImage),
                SuccessMessage = DbLanguage.GetContent(card.SuccessMessage, language, defaultLanguage),
                FromMailDisplayname = DbLanguage.GetContent(card.FromMailDisplayname, language, defaultLanguage),
                ToMailDisplayname = DbLanguage.GetContent(card.ToMailDisplayname, language, defaultLanguage),
                MessageDisplayname = DbLanguage.GetContent(card.MessageDisplayname, language, defaultLanguage),
                TitleDisplayname = DbLanguage.GetContent(card.TitleDisplayname, language, defaultLanguage),
                SendDisplayname = DbLanguage.GetContent(card.SendDisplayname, language, defaultLanguage),
                FailMessage = DbLanguage.GetContent(card.FailMessage, language, defaultLanguage),
                ValFromMailRequired = DbLanguage.GetContent(card.ValFromMailRequired, language, defaultLanguage),
                ValMessageRequired = DbLanguage.GetContent(card.ValMessageRequired, language, defaultLanguage),
                ValToMailRequired = DbLanguage.GetContent(card.ValToMailRequired, language, defaultLanguage),
                LinkWording = DbLanguage.GetContent(card.LinkWording, language, defaultLanguage)
            };
        }

    }
}

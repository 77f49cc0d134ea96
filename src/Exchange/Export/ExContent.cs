using Exchange.Enums;

namespace Exchange.Export
{
    /// <summary>
    /// One content item for the player, as DbContent.GetContent exports it.
    /// </summary>
    public class ExContent
    {
        public EnumContentType ContentType { get; set; }

        public string Content { get; set; }

        public string AdditionalContent { get; set; }

        public bool CustomFlag { get; set; }
    }
}

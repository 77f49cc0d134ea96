/*
 * Pairs a link string with a video type taken from Database.Enums.
 */
using Database.Enums;

namespace Exchange.Export
{
    public class ExVideoItem
    {
        public string Link { get; set; }

        public EnumVideoType VideoType { get; set; }
    }
}

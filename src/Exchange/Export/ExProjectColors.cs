/*
 * Holds one colour as a free string; nothing here checks its format.
 */
namespace Exchange.Export
{
    public class ExProjectColors
    {
        public string BackgroundColor { get; set; }
    }
}

namespace Exchange.Export
{
    /// <summary>
    /// One entry of the player's language picker.
    /// </summary>
    public class ExLanguage
    {
        public string IsoCode { get; set; }

        public string DisplayName { get; set; }
    }
}

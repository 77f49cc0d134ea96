namespace Exchange.Export
{
    /// <summary>
    /// The share targets a project offers, one flag for each target the player names.
    /// </summary>
    public class ExProjectSocial
    {
        public bool Facebook { get; set; }

        public bool Twitter { get; set; }

        public bool GooglePlus { get; set; }

        public bool SmsOrMms { get; set; }
    }
}

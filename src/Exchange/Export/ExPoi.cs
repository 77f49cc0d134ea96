namespace Exchange.Export
{
    public class ExPoi
    {
        /// <summary>
        /// Null means unset.
        /// </summary>
        public double? VisibilityRange { get; set; }
    }
}

namespace Exchange.Export
{
    /// <summary>
    /// A point in degrees. EF stores it as a complex type, in two columns per property.
    /// </summary>
    public class ExVector
    {
        public double Lat { get; set; }

        public double Lon { get; set; }
    }
}

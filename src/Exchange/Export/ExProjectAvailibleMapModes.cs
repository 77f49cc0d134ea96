namespace Exchange.Export
{
    /// <summary>
    /// The map modes a project offers, one flag for each mode the player names.
    /// </summary>
    public class ExProjectAvailibleMapModes
    {
        public bool Map { get; set; }

        public bool Street { get; set; }

        public bool Hybrid { get; set; }

        public bool NoMap { get; set; }
    }
}

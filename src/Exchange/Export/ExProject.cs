namespace Exchange.Export
{
    /// <summary>
    /// Project settings, stored by EF as a complex type in the Project_* columns of TblProjects.
    /// </summary>
    public class ExProject
    {
        public bool MapVisibleOnLoad { get; set; }

        public bool VrModeEnabled { get; set; }
    }
}

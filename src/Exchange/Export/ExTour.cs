/*
 * Holds only StartDirectionOfView, a plain int with no unit or range checked.
 */
namespace Exchange.Export
{
    public class ExTour
    {
        public int StartDirectionOfView { get; set; }
    }
}

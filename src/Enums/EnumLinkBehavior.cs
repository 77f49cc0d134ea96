/*
 * Names no values; any int cast to it is accepted, and its default is zero.
 */
namespace Database.Enums
{
    public enum EnumLinkBehavior
    {
    }
}

/*
 * Declares no members, so only casts from int give it values; its default is zero.
 */
namespace Database.Enums
{
    public enum EnumContentState
    {
    }
}

/*
 * Declares no members, so values come only from int casts; its default is zero.
 */
namespace Database.Enums
{
    public enum EnumLinkTypes
    {
    }
}

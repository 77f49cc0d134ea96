/*
 * Names no values; a variable holds whatever int is cast to it, zero by default.
 */
namespace Database.Enums
{
    public enum EnumVideoType
    {
    }
}

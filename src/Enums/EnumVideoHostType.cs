/*
 * Has no named members; any int can be cast to it, zero by default.
 */
namespace Database.Enums
{
    public enum EnumVideoHostType
    {
    }
}

/*
 * Has no named members; a variable still holds any int cast to it, zero by default.
 */
namespace Database.Enums
{
    public enum EnumImageType
    {
    }
}

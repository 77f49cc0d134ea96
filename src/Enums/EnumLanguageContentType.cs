/*
 * Its one member, Text, is zero, the value a new variable holds by default.
 */
namespace Database.Enums
{
    public enum EnumLanguageContentType
    {
        Text
    }
}

/*
 * Names no values; any int can be cast to it, and zero is its default.
 */
namespace Database.Enums
{
    public enum EnumAudioType
    {
    }
}

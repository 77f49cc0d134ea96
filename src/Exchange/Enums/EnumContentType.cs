namespace Exchange.Enums
{
    /// <summary>
    /// Stored as its integer value in TblContents.ContentType.
    /// </summary>
    public enum EnumContentType
    {
        Audio,
        Figure,
        ImageWithAudio,
        Movie,
        MusicFull,
        LocalizedImage,
        LocalizedMovie
    }
}

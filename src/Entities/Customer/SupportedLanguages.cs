namespace Database.Entities.Customer
{
    /// <summary>
    /// The nine languages that TblLanguage has a column for.
    /// </summary>
    public enum SupportedLanguages
    {
        De,
        En,
        Fr,
        It,
        Zh,
        Ar,
        Es,
        Tr,
        Pt
    }
}

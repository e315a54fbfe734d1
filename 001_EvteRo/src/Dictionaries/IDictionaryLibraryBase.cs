namespace EvteRo.Dictionaries
{
    /// <summary>
    /// Common base of IDictionaryLibrary and IDictionaryLibrary2, so the host keeps both kinds of plug-in library in one list.
    /// </summary>
    public interface IDictionaryLibraryBase
    {
    }
}

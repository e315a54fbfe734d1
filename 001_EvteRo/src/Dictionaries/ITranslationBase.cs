namespace EvteRo.Dictionaries
{
    /// <summary>
    /// Common base of Translation, Translation2 and Suggestion, so one result list can hold every kind.
    /// </summary>
    public interface ITranslationBase
    {
    }
}

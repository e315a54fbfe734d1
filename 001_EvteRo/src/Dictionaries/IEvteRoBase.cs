namespace EvteRo.Dictionaries
{
    /// <summary>
    /// Common base of IEvteRo and IEvteRo2, so the host keeps both kinds of dictionary in one list.
    /// </summary>
    public interface IEvteRoBase
    {
    }
}

using System.Collections.Generic;

namespace EvteRo.Util
{
    /// <summary>
    /// The words looked up in this run with their results, newest first.
    /// </summary>
    public class TranslationHistory
    {
        private static readonly TranslationHistory instance = new TranslationHistory();
        private readonly List<TranslationHistoryItem> items = new List<TranslationHistoryItem>();

        private TranslationHistory()
        {
        }

        public static TranslationHistory GetInstance()
        {
            return instance;
        }

        public void AddTranslation(TranslationHistoryItem item)
        {
            // Inserting at index 0 keeps the newest first; each add shifts the whole list, and
            // repeated words are kept.
            items.Insert(0, item);
        }

        public IList<TranslationHistoryItem> GetAllTranslations()
        {
            // Callers get a copy, so changes to the returned list never reach the history.
            return new List<TranslationHistoryItem>(items);
        }
    }
}

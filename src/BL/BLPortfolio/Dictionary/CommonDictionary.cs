namespace Portfolio.BL.Dictionary
{
    using System.Collections.Generic;

    /// <summary>
    /// Słowniki list rozwijanych (singleton)
    /// </summary>
    public class CommonDictionary
    {
        public static readonly CommonDictionary Instance = new CommonDictionary();

        CommonDictionary()
        {
        }

        /// <summary>
        /// Statusy: opublikowany, roboczy
        /// </summary>
        public Dictionary<int, string> GetStatusDictionary()
        {
            return new Dictionary<int, string> { { 1, "Opublikowany" }, { 2, "Roboczy" } };
        }

        /// <summary>
        /// Aktywność: aktywny, nieaktywny
        /// </summary>
        public Dictionary<bool, string> GetActiveDictionary()
        {
            return new Dictionary<bool, string> { { true, "Aktywny" }, { false, "Nieaktywny" } };
        }

        /// <summary>
        /// Rozmiary strony listy
        /// </summary>
        public Dictionary<int, string> GetPageSizeDictionary()
        {
            return new Dictionary<int, string> { { 1, "10" }, { 2, "20" }, { 3, "50" } };
        }
    }
}

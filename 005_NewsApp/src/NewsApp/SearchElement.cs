using System.Collections.Generic;

namespace NewsApp
{
    public enum SearchElementType
    {
        Select,
        PUSH,
        RESET,
    }

    /// <summary>
    /// The vehicle search the customer set up; with push_active its selected values are sent to the
    /// push registry.
    /// </summary>
    public class SearchSettings
    {
        public bool push_active { get; set; }

        public List<SearchElement> SearchElements { get; set; } = new List<SearchElement>();
    }

    /// <summary>
    /// One row of the search settings: a select with its values, the push switch or the reset row.
    /// </summary>
    public class SearchElement
    {
        public string Name { get; set; }

        public string Label { get; set; }

        public string postLabel { get; set; }

        public int Position { get; set; }

        public bool push_active { get; set; }

        public SearchElementType SearchElementType { get; set; }

        public List<ElementValue> Values { get; set; } = new List<ElementValue>();
    }

    public class ElementValue
    {
        public string Value { get; set; }

        public bool selected { get; set; }
    }

    public class SearchSettingsStorage : PropertiesJsonStorage<SearchSettings>
    {
        public SearchSettings settings
        {
            get { return GetStorage(); }
            set { UpdateStorage(value ?? new SearchSettings()); }
        }
    }
}

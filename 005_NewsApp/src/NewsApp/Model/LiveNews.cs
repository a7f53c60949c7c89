using System.Collections.ObjectModel;

namespace NewsApp.Model
{
    /// <summary>
    /// The live TV channels of one language.
    /// </summary>
    public class LiveNews
    {
        public string Lang { get; set; }
        public ObservableCollection<LiveTV> TVList { get; set; }
    }
}

/*
 * Holds a single settable string, LogText, which stays null after construction because the empty
 * constructor assigns nothing.
 */
namespace NewsApp
{
    public class Logger
    {
        public string LogText { get; set; }
        public Logger()
        {
        }
    }
}

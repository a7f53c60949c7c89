/*
 * Declares an awaitable share call that takes a title, a message and a file path.
 */
using System.Threading.Tasks;

namespace NewsApp
{
    public interface IShare
    {
        Task Show(string title, string message, string filePath);
    }
}

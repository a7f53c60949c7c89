/*
 * Declares a single call that returns a country as a string.
 */
namespace NewsApp
{
    public interface IServices
    {
        
        string GetCountry();

    }

}

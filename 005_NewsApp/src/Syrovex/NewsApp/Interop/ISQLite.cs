/*
 * Contract supplying a SQLite library connection along with the database file's full path name.
 */
using SQLite;

namespace Syrovex.NewsApp.Interop
{
    public interface ISQLite
    {
        SQLiteConnection DbConnection();
        string GetSQLiteFullPathName();
    }
}

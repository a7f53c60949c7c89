/*
 * Finds the app's SQLite database file in the personal folder and opens connections to it with
 * sqlite-net.
 */
#region Using Directives

using Syrovex.NewsApp.Interop;
using Syrovex.NewsApp.Util;

using SQLite;
using System;
using System.IO;

#endregion

namespace Syrovex.NewsApp.Droid.Interop
{
    /// <summary>
    /// SQLite_Android
    /// </summary>
    public class SQLite_Android : ISQLite
    {
        public SQLite_Android()
        {
        }

        public SQLiteConnection DbConnection()
        {
            var sqliteFilename = AppConstants.SQLiteDatabaseName;
            string strSqLitePath = GetSqLitePath(sqliteFilename);

            // Each call opens a new connection that the caller owns; the true argument stores
            // DateTime values as ticks.
            return new SQLiteConnection(strSqLitePath, true);
        }

        private string GetSqLitePath(string strDbName)
        {
            string strDocumentsPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            return Path.Combine(strDocumentsPath, strDbName);
        }

        public string GetSQLiteFullPathName()
        {
            // Returns the same path that DbConnection opens, for callers that need the file
            // itself.
            return GetSqLitePath(AppConstants.SQLiteDatabaseName);
        }
    }
}

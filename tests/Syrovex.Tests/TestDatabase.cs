using System;
using System.IO;
using System.Runtime.CompilerServices;
using Microsoft.Maui.Controls;
using SQLite;
using Syrovex.NewsApp.Interop;

// The tests share the app's static service access (ServiceHelper), so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Syrovex.Tests
{
    /// <summary>
    /// The platform's database for the tests: every data service gets a fresh file in the temp folder.
    /// </summary>
    public class TestDatabase : ISQLite
    {
        private string m_strPath;

        [ModuleInitializer]
        internal static void Register() => DependencyService.RegisterSingleton<ISQLite>(new TestDatabase());

        public SQLiteConnection DbConnection()
        {
            m_strPath = Path.Combine(Path.GetTempPath(), $"syrovex-tests-{Guid.NewGuid():N}.db3");
            return new SQLiteConnection(m_strPath, SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create | SQLiteOpenFlags.FullMutex);
        }

        public string GetSQLiteFullPathName() => m_strPath;
    }
}

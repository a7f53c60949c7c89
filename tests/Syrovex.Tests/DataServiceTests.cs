/*
 * Exercises the local store through a new CDataService in each test. Rows written by Save or
 * SaveStory come back by id, by guid, and through include and exclude filters. Filter values are
 * matched literally, and column names not in the table are refused. App-only state such as the
 * watch-list flag is carried onto copies that come from the server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Syrovex.NewsApp.Api;
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.Services;
using Syrovex.NewsApp.Util;
using Xunit;

namespace Syrovex.Tests
{
    public class DataServiceTests
    {
        [Fact]
        public void SavedRowsLoadBackByIdGuidAndFilter()
        {
            CDataService oData = new CDataService();
            oData.Save(new CIssue { Id = 7, EditionId = 3, Name = "Morning", PubDate = new DateTime(2026, 12, 1), Downloaded = true });
            oData.Save(new CIssue { Id = 8, EditionId = 4, Name = "Evening", PubDate = new DateTime(2026, 12, 2) });
            oData.SaveStory(new CLiveNewsStory { Id = 11, Guid = "g-11", Heading = "A", OnWatchList = true });
            oData.SaveStory(new CPrintStory { Id = 12, Guid = "g-12", Heading = "B" });

            CIssue oIssue = oData.Load<CIssue>(7);
            Assert.Equal("Morning", oIssue.Name);
            Assert.True(oIssue.Downloaded);
            Assert.Equal(new DateTime(2026, 12, 1), oIssue.PubDate);
            Assert.Equal("A", oData.Load<CLiveNewsStory>("g-11").Heading);
            // A single object value is an equality match; a list value matches any of its members,
            // and the exclude filter drops the rows whose column holds a listed value.
            Assert.Equal(new[] { 8 }, oData.LoadWithFilter<CIssue>("EditionId", (object)4).Select(o => o.Id));
            Assert.Equal(new[] { 7, 8 }, oData.LoadWithFilter<CIssue>("Id", new List<int> { 7, 8 }).Select(o => o.Id).OrderBy(n => n));
            Assert.Equal(new[] { 8 }, oData.LoadWithExcludeFilter<CIssue>("Id", new List<object> { 7 }).Select(o => o.Id));
            // The watch list's filter: "1".ToSqlObjectList() against a bool column.
            Assert.Single(oData.LoadWithFilter<CLiveNewsStory>("OnWatchList", "1".ToSqlObjectList()));
            // The print story was saved without the flag, so the same filter finds nothing for
            // CPrintStory.
            Assert.Empty(oData.LoadWithFilter<CPrintStory>("OnWatchList", "1".ToSqlObjectList()));
            // The lookup passes 15:00 on the publication date and still finds issue 7, stored at
            // midnight, so the time of day does not stop the match.
            Assert.Equal(7, oData.GetIssueByEditionAndPubDate(3, new DateTime(2026, 12, 1, 15, 0, 0)).Id);
        }

        [Fact]
        public void FilterValuesAreParametersAndColumnsMustExist()
        {
            CDataService oData = new CDataService();
            oData.Save(new CEdition { Id = 1, Name = "x' OR '1'='1" });
            oData.Save(new CEdition { Id = 2, Name = "other" });

            // A name holding quotes and OR finds only its own row and not edition 2, so the text
            // is compared as a value.
            Assert.Equal(new[] { 1 }, oData.LoadWithFilter<CEdition>("Name", (object)"x' OR '1'='1").Select(o => o.Id));
            // A value shaped to make the condition true for every row matches nothing.
            Assert.Empty(oData.LoadWithFilter<CEdition>("Name", (object)"' OR 1=1 --"));
            // A column name that is not a column of the table throws ArgumentException.
            Assert.Throws<ArgumentException>(() => oData.LoadWithFilter<CEdition>("Name = Name OR 1", (object)1));

            // DeleteWithFilter takes a plain value here, and afterwards only edition 1 is left.
            oData.DeleteWithFilter<CEdition>("Name", "other");
            Assert.Equal(new[] { 1 }, oData.LoadAll<CEdition>().Select(o => o.Id));
        }

        [Fact]
        public void AppStateSurvivesAServerCopyAndSingleRowsUpdate()
        {
            CDataService oData = new CDataService();
            oData.SaveStory(new CLiveNewsStory { Id = 5, Guid = "g-5", Heading = "old", OnWatchList = true });

            // A fresh copy from the server does not carry the watch-list flag.
            CLiveNewsStory oFromServer = new CLiveNewsStory { Id = 5, Guid = "g-5", Heading = "new" };
            // The stored watch-list flag is copied onto the server copy, and the server's new
            // heading stays in place.
            oData.UpdateNonSerializable(oFromServer);
            Assert.True(oFromServer.OnWatchList);
            Assert.Equal("new", oFromServer.Heading);

            // A stored CLogin with a token is enough for LoggedIn to be true; after DeleteAll it
            // turns false.
            oData.Save(new CLogin { Id = 1, AccessToken = "t" });
            Assert.True(oData.LoggedIn());
            oData.DeleteAll<CLogin>();
            Assert.False(oData.LoggedIn());
        }
    }
}

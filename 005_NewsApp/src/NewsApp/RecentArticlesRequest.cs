/*
 * Builds the query for one page of recent articles and unwraps the parsed reply for the
 * GenericApiRequest base. GetData, GetTimestamp and GetError all read the Articles part of the
 * same ArticlesRootObject. Only a success callback is given; the base gets null for failure.
 */
using System;
using System.Collections.Generic;
using NewsApp.Client.Shared;

namespace NewsApp
{
    /// <summary>
    /// One page of the newest articles of all categories (category id 0).
    /// </summary>
    public class RecentArticlesRequest : GenericApiRequest<ArticlesRootObject, List<ArticleInfo>>
    {
        private readonly int _limit;
        private readonly int _offset;

        public RecentArticlesRequest(int limit, int offset, Action<List<ArticleInfo>> success)
            : base(success, null)
        {
            _limit = limit;
            _offset = offset;
        }

        public override string Url
        {
            // The numbers are put in as they are: limit 100 and offset 0 give
            // ...nh_limit=100&nh_offset=0&nh_prefix=nh.
            get { return "ynaa=nh_articles&nh_id=0&nh_limit=" + _limit + "&nh_offset=" + _offset + "&nh_prefix=nh"; }
        }

        protected override List<ArticleInfo> GetData(ArticlesRootObject root)
        {
            // A missing item list becomes an empty list, so the success callback is never handed
            // null from here.
            return root.Articles.Items ?? new List<ArticleInfo>();
        }

        protected override DateTime? GetTimestamp(ArticlesRootObject root)
        {
            return root.Articles.Timestamp;
        }

        protected override Error GetError(ArticlesRootObject root)
        {
            return root.Articles.Error;
        }
    }
}

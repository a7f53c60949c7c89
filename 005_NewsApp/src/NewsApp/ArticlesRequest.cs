/*
 * Asks the server for one category's articles and takes the article list, the server timestamp and
 * the error out of the parsed reply. The success and failure callbacks go to the GenericApiRequest
 * base unchanged.
 */
using System;
using System.Collections.Generic;
using NewsApp.Client.Shared;

namespace NewsApp
{
    /// <summary>
    /// The articles of one category, as many as the server sends by default.
    /// </summary>
    public class ArticlesRequest : GenericApiRequest<ArticlesRootObject, List<ArticleInfo>>
    {
        private readonly int _categoryId;

        public ArticlesRequest(int categoryId, Action<List<ArticleInfo>> success, Action<Error> failure)
            : base(success, failure)
        {
            _categoryId = categoryId;
        }

        public override string Url
        {
            // The category id is put into the query as a number; for example, category 12 gives
            // "ynaa=nh_articles&nh_id=12&nh_prefix=nh".
            get { return "ynaa=nh_articles&nh_id=" + _categoryId + "&nh_prefix=nh"; }
        }

        protected override List<ArticleInfo> GetData(ArticlesRootObject root)
        {
            // A reply without items gives an empty list rather than null.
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

/*
 * Requests the category list with a fixed query and returns the parsed Categories with collections
 * that are never null. The timestamp and the error come from the same Categories object.
 */
using System;
using NewsApp.Client.Shared;
using System.Collections.Generic;

namespace NewsApp
{
    public class CategoriesRequest : GenericApiRequest< CategoriesRootObject, Categories >
    {
        public CategoriesRequest( Action< Categories > success, Action< Error > failure )
            : base( success, failure )
		{
        }

        public override string Url
        {
            get 
            {
                return "ynaa=nh_categories&nh_prefix=nh";
            }
        }

        protected override Categories GetData( CategoriesRootObject root )
        {
            Categories categories = root.Categories;

            // Missing collections are replaced with empty ones. Callers then get an empty list and
            // an empty dictionary rather than null when the response leaves them out.
            if ( categories.Items == null )
                categories.Items = new List< Category >();

            if ( categories.ItemsDictionary == null )
                categories.ItemsDictionary = new Dictionary<Int32, Category >();

            return categories;
        }

        protected override DateTime? GetTimestamp( CategoriesRootObject root )
        {
            return root.Categories.Timestamp;
        }

        protected override Error GetError( CategoriesRootObject root )
        {
            return root.Categories.Error;
        }

     }
}

/*
 * Breadth-first search through a view's descendants for the nearest view of type T, returning null
 * when none matches.
 */
using System;
using System.Collections.Generic;
using Android.Views;
using Android.Widget;

namespace NewsApp.Droid
{
    public static class ViewUtils
	{
	    public static T FindFirstSubview<T>(this View view) where T : View
	    {
	        var queue = new Queue<View>();
	        // Tracks every view already queued, so none is visited twice.
	        var viewsEnqueued = new List<View>();

	        queue.Enqueue(view);
	        viewsEnqueued.Add(view);

	        while(queue.Count > 0)
	        {
	            var v = queue.Dequeue();

	            // The starting view is skipped even when it is a T, so only descendants can match.
	            if(v is T && v != view)
	                return (T)v;

	            ViewGroup viewGroup = v as ViewGroup;

	            if(viewGroup == null) 
	                continue;
	            
	            for(int i=0; i<viewGroup.ChildCount; i++)
	            {
	                var obj = viewGroup.GetChildAt(i);
	                if(viewsEnqueued.Contains(obj)) 
	                    continue;
	                queue.Enqueue(obj);
	                viewsEnqueued.Add(obj);
	            }
	        }

	        return default(T);
	    }
	}
}

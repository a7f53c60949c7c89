/*
 * Java.Lang.Object subclass holding one TextView and one ImageView reference.
 */
using System;
using Android.Widget;
using Java.Lang;

namespace NewsApp.Droid
{
    class ViewHolder : Java.Lang.Object
    {
        public TextView txtTitle;

        public ImageView img;
    }
}

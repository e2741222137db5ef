/*
 * Shows a list of ListItem objects as single-line rows using the platform's simple list item
 * layout, with each item's DisplayItem text in large, bold, black default typeface. Rows alternate
 * between the odd and even backgrounds by position, and each GetView call inflates a new row
 * instead of reusing the one passed in.
 */
using Android.App;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Content;
using Android.Graphics;
using Android.Content.Res;
using Java.IO;
using Java.Lang;

namespace Activities
{
    class SimpleListAdapter : BaseAdapter<ListItem>
    {
        Android.App.Activity activity;
        public List<ListItem> items;

        public SimpleListAdapter(Android.App.Activity activity, List<ListItem> listItems)
        {
            this.activity = activity;
            this.items = listItems;
        }

        public override int Count
        {
            get { return items.Count; }
        }

        public override ListItem this[int position]
        {
            get { return items[position]; }
        }

        public override int GetItemViewType(int position)
        {
            return Android.Resource.Layout.SimpleSpinnerDropDownItem;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // get our current item
            ListItem item = items[position];

            // create a new row view
            View v = convertView;
            // The incoming convertView is replaced without any check, so rows are never recycled.
            v = activity.LayoutInflater.Inflate(Android.Resource.Layout.SimpleListItem1, null);

            // get our field from the row view
            TextView textView = v.FindViewById<TextView>(Android.Resource.Id.Text1);

            // set the field's value
            textView.SetText(item.DisplayItem, TextView.BufferType.Normal);

            if (IsOddPosition(position) == true) { v.SetBackgroundResource(Resource.Drawable.fons_odd); }
            else { v.SetBackgroundResource(Resource.Drawable.fons_even); }
            // The appearance is applied before the typeface and colour, so the two calls after it
            // override the typeface and colour that the style would set.
            textView.SetTextAppearance(activity, Android.Resource.Style.TextAppearanceLarge);
            textView.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Bold);
            textView.SetTextColor(Color.Black);
            return v;
        }

        public override long GetItemId(int position)
        {
            return position;
        } //GetItemId

        /// <summary>
        /// Computes parity by toggling once per step from zero to position: 2 gives false and 7
        /// gives true.
        /// </summary>
        public bool IsOddPosition(int position) //IsOdd
        {
            int i = 0;
            bool isOdd = false;
            for (; i != position; i++)
                isOdd = !isOdd;
            return isOdd;
        }
    }
}

/*
 * Binds a list of ListItem2 objects to list rows, each showing the item's title in the shared
 * default typeface with its image resource as the ImageView's content. The adapter keeps the
 * caller's list by reference, so later changes to it show up in Count and the indexer. GetView
 * builds a new row on every call, stores a holder in the row's Tag, and gives the row one of two
 * backgrounds depending on whether its position is odd or even.
 */
using Android.App;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Content;
using Android.Graphics;
using Android.Content.Res;
using Java.IO;
using Java.Lang;

namespace Activities
{
    class ImageItemAdapter : BaseAdapter<ListItem2>
    {
        Android.App.Activity activity;
        public List<ListItem2> items = new List<ListItem2>();

        public ImageItemAdapter(Android.App.Activity activity, List<ListItem2> items)
        {
            this.activity = activity;
            this.items = items;
        }

        public override int Count
        {
            get { return items.Count; }
        }

        public override ListItem2 this[int position]
        {
            get { return items[position]; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            ImageItemViewHolder holder = null;
            ListItem2 objecte = items[position];
            // The framework's convertView is overwritten here, so recycled rows are never reused
            // and every call inflates a new layout.
            convertView = activity.LayoutInflater.Inflate(Resource.Layout.listview_item, null);
            holder = new ImageItemViewHolder();
            holder.Title = convertView.FindViewById<TextView>(Resource.Id.gridview_item_text);
            holder.imageItem = convertView.FindViewById<ImageView>(Resource.Id.file_iconLbl);
            convertView.Tag = holder;
            holder.Title.SetText(objecte.MTitle, TextView.BufferType.Normal);
            holder.Title.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Normal);
            // SetImageResource sets the picture as the image content itself, unlike
            // ItemListAdapter, which sets it as the view background.
            holder.imageItem.SetImageResource(objecte.Image);
            if (IsOddPosition(position) == true) { convertView.SetBackgroundResource(Resource.Drawable.fons_odd); }
            else { convertView.SetBackgroundResource(Resource.Drawable.fons_even); }
            return convertView;
        }

        public override long GetItemId(int position)
        {
            // The position serves as the row id, so an item's id changes if the list is reordered.
            return position;
        }

        /// <summary>
        /// Computes parity by flipping a flag once per step from zero up to position. For example,
        /// position 3 flips three times and gives true, while position 0 skips the loop and gives
        /// false.
        /// </summary>
        public bool IsOddPosition(int position) //IsOdd
        {
            int i = 0;
            bool isOdd = false;
            for (; i != position; i++)
                isOdd = !isOdd;
            return isOdd;
        }

        class ImageItemViewHolder : Java.Lang.Object
        {
            TextView title;
            ImageView image;

            public ImageItemViewHolder() { }

            public TextView Title
            {
                get { return title; }
                set { title = value; }
            }

            public ImageView imageItem
            {
                get { return image; }
                set { image = value; }
            }
        }
    }
}

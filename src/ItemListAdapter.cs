/*
 * Binds a list of ListItem2 objects to grid cells built from the gridview_item layout, each
 * showing the title in the shared default typeface above the item's image. The caller's list is
 * kept by reference, so Count and the indexer see later changes to it. Every GetView call inflates
 * a fresh cell, fills a holder kept in the cell's Tag, and chooses the odd or even background from
 * the position.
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
    class ItemListAdapter : BaseAdapter<ListItem2>
    {
        Android.App.Activity activity;
        public List<ListItem2> items = new List<ListItem2>();

        public ItemListAdapter(Android.App.Activity activity, List<ListItem2> items)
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
            ItemViewHolder holder = null;
            ListItem2 objecte = items[position];
            // Any recycled convertView is discarded here, so a new cell is inflated for every
            // position shown.
            convertView = activity.LayoutInflater.Inflate(Resource.Layout.gridview_item, null);
            holder = new ItemViewHolder();
            holder.Title = convertView.FindViewById<TextView>(Resource.Id.gridview_item_text);
            holder.imageItem = convertView.FindViewById<ImageView>(Resource.Id.gridview_item_image);
            convertView.Tag = holder;
            holder.Title.SetText(objecte.MTitle, TextView.BufferType.Normal);
            holder.Title.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Normal);
            // The image resource goes in as the ImageView background, so it is stretched to the
            // view's bounds rather than scaled as image content.
            holder.imageItem.SetBackgroundResource(objecte.Image);
            if (IsOddPosition(position) == true) { convertView.SetBackgroundResource(Resource.Drawable.fons_odd); }
            else { convertView.SetBackgroundResource(Resource.Drawable.fons_even); }
            return convertView;
        }

        public override long GetItemId(int position)
        {
            // Ids equal positions, so they do not follow an item when the list changes order.
            return position;
        }

        /// <summary>
        /// Flips a flag position times: position 4 ends false (even) and position 5 ends true
        /// (odd).
        /// </summary>
        public bool IsOddPosition(int position) //IsOdd
        {
            int i = 0;
            bool isOdd = false;
            for (; i != position; i++)
                isOdd = !isOdd;
            return isOdd;
        }

        class ItemViewHolder : Java.Lang.Object
        {
            TextView title;
            ImageView image;
            public ItemViewHolder() {}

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

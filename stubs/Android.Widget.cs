// Stand-in for Android's Android.Widget namespace: text views, buttons, images, lists, spinners,
// adapters and toasts, as far as the app calls them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        internal Typeface Typeface;
        public string Text { get; set; } = "";
        public ITransformationMethod TransformationMethod { get; set; }

        public enum BufferType { Normal, Spannable, Editable }

        public void SetText(string text, BufferType type) => Text = text;
        public void SetTypeface(Typeface tf, TypefaceStyle style) => Typeface = tf;
        /// <summary>
        /// These two methods have empty bodies, so text colour and text appearance are ignored
        /// here, unlike Android, which restyles the text.
        /// </summary>
        public void SetTextColor(Color color) { }
        public void SetTextAppearance(Context context, int resId) { }
    }

    public class EditText : TextView
    {
        public InputTypes InputType { get; set; } = InputTypes.ClassText;
    }

    public class Button : TextView { }

    public class ImageView : View
    {
        internal int Image;
        public void SetImageResource(int resId) => Image = resId;
    }

    public class LinearLayout : ViewGroup { }

    public class AdapterView : ViewGroup
    {
        public virtual BaseAdapter Adapter { get; set; }

        public class ItemClickEventArgs : EventArgs
        {
            internal ItemClickEventArgs(int position) { Position = position; }
            public int Position { get; }
        }

        public class ItemSelectedEventArgs : EventArgs
        {
            internal ItemSelectedEventArgs(int position) { Position = position; }
            public int Position { get; }
        }

        public class AdapterContextMenuInfo : IContextMenuContextMenuInfo
        {
            internal AdapterContextMenuInfo(int position) { Position = position; }
            public int Position { get; }
        }
    }

    public enum ChoiceMode { None, Single }

    public class ListView : AdapterView
    {
        public event EventHandler<ItemClickEventArgs> ItemClick;
        public ChoiceMode ChoiceMode { get; set; }
        public SparseBooleanArray CheckedItemPositions { get; } = new SparseBooleanArray();
        /// <summary>
        /// Fixed at 0, and SetSelection does nothing, unlike Android, where both follow the list's
        /// scroll position.
        /// </summary>
        public int FirstVisiblePosition => 0;
        public void SetSelection(int position) { }

        /// <summary>A tap on a row; in single-choice mode it also checks that row alone.</summary>
        internal void Tap(int position)
        {
            if (ChoiceMode == ChoiceMode.Single)
            {
                CheckedItemPositions.Clear();
                CheckedItemPositions.Put(position, true);
            }
            ItemClick?.Invoke(this, new ItemClickEventArgs(position));
        }
    }

    public class Spinner : AdapterView
    {
        BaseAdapter adapter;
        internal int Selected = -1;
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        /// <summary>As on Android, a spinner that is shown reports its first item selected.</summary>
        public override BaseAdapter Adapter
        {
            get { return adapter; }
            set
            {
                adapter = value;
                Selected = -1;
                if (value.Count > 0)
                    Device.Current.Post(() => Select(0));
            }
        }

        internal void Select(int position)
        {
            if (position == Selected)
                return;
            Selected = position;
            ItemSelected?.Invoke(this, new ItemSelectedEventArgs(position));
        }
    }

    public abstract class BaseAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public abstract long GetItemId(int position);
        public virtual int GetItemViewType(int position) => 0;
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
    }

    public class ArrayAdapter : BaseAdapter
    {
        readonly int layout;
        readonly IList items;

        public ArrayAdapter(Context context, int textViewResourceId, IList objects)
        {
            layout = textViewResourceId;
            items = objects;
        }

        public override int Count => items.Count;
        public override long GetItemId(int position) => position;

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // Builds a new row on every call and ignores convertView, which Android's ArrayAdapter
            // reuses when one is given.
            TextView row = (TextView)Device.Current.Inflate(layout);
            row.Text = items[position].ToString();
            return row;
        }
    }

    public enum ToastLength { Short, Long }

    public class Toast
    {
        readonly string text;
        Toast(string text) { this.text = text; }

        /// <summary>
        /// Ignores the duration; Show only records the text in the device's Toasts list.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);
        public void Show() => Device.Current.Toasts.Add(text);
    }
}

// Stand-in for Android's Android.Views namespace: views, the layout inflater, the window and context
// menus, as far as the app calls them. Views are built by the device from the app's layout XML.
using System;
using System.Collections.Generic;

namespace Android.Views
{
    public class View
    {
        internal string IdName;
        internal int Background;
        internal bool HasContextMenu;
        public int Id { get; set; }
        public Java.Lang.Object Tag { get; set; }
        public event EventHandler Click;

        internal void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
        public void SetBackgroundResource(int resid) => Background = resid;
        public View FindViewById(int id) => Find(v => v.Id == id);
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);
        internal virtual View Find(Predicate<View> match) => match(this) ? this : null;
        internal virtual IEnumerable<View> Children => new View[0];
    }

    public class ViewGroup : View
    {
        internal readonly List<View> Views = new List<View>();
        internal override IEnumerable<View> Children => Views;

        internal override View Find(Predicate<View> match)
        {
            if (match(this))
                return this;
            foreach (View child in Views)
                if (child.Find(match) is View found)
                    return found;
            return null;
        }
    }

    public class LayoutInflater
    {
        /// <summary>
        /// Ignores root, unlike Android, which with a non-null root adds the inflated view to it
        /// and returns the root.
        /// </summary>
        public View Inflate(int resource, ViewGroup root) => Device.Current.Inflate(resource);
    }

    public enum WindowFeatures { NoTitle = 1 }

    [Flags]
    public enum WindowManagerFlags { Fullscreen = 1024 }

    public class Window
    {
        /// <summary>
        /// Has an empty body, so fullscreen and other flags have no effect here, unlike on Android.
        /// </summary>
        public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask) { }
    }

    public interface IContextMenuContextMenuInfo { }

    public interface IMenuItem
    {
        int ItemId { get; }
        IContextMenuContextMenuInfo MenuInfo { get; }
    }

    public interface IContextMenu
    {
        void SetHeaderTitle(string title);
        IMenuItem Add(int groupId, int itemId, int order, string title);
    }

    class ContextMenu : IContextMenu
    {
        internal string Title;
        internal readonly List<MenuItem> Items = new List<MenuItem>();
        internal readonly IContextMenuContextMenuInfo Info;

        internal ContextMenu(IContextMenuContextMenuInfo info) { Info = info; }

        public void SetHeaderTitle(string title) => Title = title;

        public IMenuItem Add(int groupId, int itemId, int order, string title)
        {
            MenuItem item = new MenuItem { ItemId = itemId, Title = title, MenuInfo = Info };
            Items.Add(item);
            return item;
        }
    }

    class MenuItem : IMenuItem
    {
        internal string Title;
        public int ItemId { get; set; }
        public IContextMenuContextMenuInfo MenuInfo { get; set; }
    }
}

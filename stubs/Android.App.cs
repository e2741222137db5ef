// Stand-in for Android's Android.App namespace: activities, the application context and dialogs, as far
// as the app calls them. The device (Device.cs) runs their lifecycle.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
    }

    public class Application : Context
    {
        public static Context Context { get; internal set; }
    }

    public class Activity : Context
    {
        internal View ContentView;
        internal readonly List<Dialog> Dialogs = new List<Dialog>();
        internal ContextMenu Menu;

        public Window Window { get; } = new Window();
        public Android.Content.PM.ScreenOrientation RequestedOrientation { get; set; }
        public LayoutInflater LayoutInflater => new LayoutInflater();

        protected virtual void OnCreate(Bundle bundle) { }
        protected virtual void OnResume() { }
        public virtual void OnAttachedToWindow() { }
        public virtual void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo) { }
        public virtual bool OnContextItemSelected(IMenuItem item) => false;

        internal void Create()
        {
            OnCreate(null);
            OnResume();
            OnAttachedToWindow();
        }

        internal void Resume() => OnResume();

        /// <summary>
        /// Always returns true and does nothing, even after SetContentView, unlike Android, which
        /// throws when a feature is requested after content has been added.
        /// </summary>
        public bool RequestWindowFeature(WindowFeatures feature) => true;
        public void SetContentView(int layoutResId) => ContentView = Device.Current.Inflate(layoutResId);
        public View FindViewById(int id) => ContentView?.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);
        public void StartActivity(Intent intent) => Device.Current.StartActivity(intent);
        public bool IsFinishing { get; private set; }
        public void Finish() { IsFinishing = true; Device.Current.Finish(this); }
        public void RunOnUiThread(Action action) => Device.Current.RunOnUiThread(action);
        public void RegisterForContextMenu(View view) => view.HasContextMenu = true;
    }

    public class Dialog
    {
        internal readonly Activity Owner;
        internal string Title;
        internal View ContentView;

        public Dialog(Context context) { Owner = (Activity)context; }

        public void SetContentView(int layoutResId) => ContentView = Device.Current.Inflate(layoutResId);
        public void SetTitle(string title) => Title = title;
        public View FindViewById(int id) => ContentView?.FindViewById(id);

        public void Show()
        {
            if (!Owner.Dialogs.Contains(this))
                Owner.Dialogs.Add(this);
        }

        public void Dismiss() => Owner.Dialogs.Remove(this);
    }

    public class AlertDialog : Dialog
    {
        internal string Message;
        internal readonly List<KeyValuePair<string, EventHandler<DialogClickEventArgs>>> Buttons =
            new List<KeyValuePair<string, EventHandler<DialogClickEventArgs>>>();

        AlertDialog(Context context) : base(context) { }

        /// <summary>Android calls the button's listener, then closes the dialog.</summary>
        internal void Press(int which)
        {
            Buttons[which].Value?.Invoke(this, new DialogClickEventArgs(which));
            Dismiss();
        }

        public class Builder
        {
            readonly AlertDialog dialog;

            public Builder(Context context) { dialog = new AlertDialog(context); }

            public Builder SetMessage(string message) { dialog.Message = message; return this; }
            /// <summary>
            /// Ignores the icon, which Android shows beside the title.
            /// </summary>
            public Builder SetIcon(int iconId) => this;
            public Builder SetTitle(string title) { dialog.Title = title; return this; }
            /// <summary>
            /// Appends a button each time, so buttons are numbered in call order and a repeat call
            /// adds a second button, unlike Android, where a repeat call replaces the earlier one.
            /// </summary>
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => AddButton(text, handler);
            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) => AddButton(text, handler);

            Builder AddButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.Buttons.Add(new KeyValuePair<string, EventHandler<DialogClickEventArgs>>(text, handler));
                return this;
            }

            public AlertDialog Show()
            {
                dialog.Show();
                return dialog;
            }
        }
    }
}

// Stand-in for Android's Android.Content namespaces: contexts, intents, resources and assets, as far as
// the app calls them. Resources and assets are read from the app's Resources/ and Assets/ folders.
using System;
using System.IO;

namespace Android.Content
{
    public class Context
    {
        public Res.AssetManager Assets => new Res.AssetManager(Path.Combine(Device.Current.AppDir, "Assets"));
        public Res.Resources Resources => new Res.Resources();
    }

    public class Intent
    {
        public const string ActionView = "android.intent.action.VIEW";
        internal readonly Type ActivityType;
        internal readonly Net.Uri Data;

        public Intent(Context context, Type type) { ActivityType = type; }
        public Intent(string action, Net.Uri uri) { Data = uri; }
    }

    public class DialogClickEventArgs : EventArgs
    {
        internal DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }
}

namespace Android.Content.Res
{
    public class Resources
    {
        public string GetString(int id) => Device.Current.GetString(id);
    }

    public class AssetManager
    {
        internal readonly string Root;
        internal AssetManager(string root) { Root = root; }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation { Unspecified, Portrait }
}

// Stand-in for the rest of the Android platform and Java bindings that the app calls: Android's own
// resource ids, graphics, storage, URIs, input types and small collections.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Android
{
    /// <summary>Android's own resources that the app names; each of these layouts is one TextView, Text1.</summary>
    public class Resource
    {
        public class Layout
        {
            public const int SimpleListItem1 = 17367043;
            public const int SimpleSpinnerDropDownItem = 17367049;
            public const int SimpleListItemChecked = 17367056;
        }

        public class Id
        {
            public const int Text1 = 16908308;
        }

        public class Style
        {
            public const int TextAppearanceLarge = 16973890;
        }
    }
}

namespace Android.Graphics
{
    public enum TypefaceStyle { Normal, Bold }

    public struct Color
    {
        readonly int argb;
        Color(int argb) { this.argb = argb; }
        public static Color White => new Color(-1);
        public static Color Black => new Color(-16777216);
        public static Color Red => new Color(-65536);
    }

    public class Typeface
    {
        internal readonly string Asset;
        Typeface(string asset) { Asset = asset; }

        /// <summary>As on Android, a font asset that is missing throws.</summary>
        public static Typeface CreateFromAsset(Content.Res.AssetManager mgr, string path)
        {
            if (!File.Exists(Path.Combine(mgr.Root, path)))
                throw new FileNotFoundException("Font asset not found " + path);
            return new Typeface(path);
        }

        public override string ToString() => Asset;
    }
}

namespace Android.OS
{
    public class Bundle { }

    public static class Environment
    {
        public static Java.IO.File ExternalStorageDirectory => new Java.IO.File(Device.Current.SdCard);
    }
}

namespace Android.Net
{
    public class Uri
    {
        readonly string text;
        Uri(string text) { this.text = text; }
        public static Uri Parse(string uriString) => new Uri(uriString);
        public override string ToString() => text;
    }
}

namespace Android.Text
{
    public enum InputTypes { ClassText = 1, ClassNumber = 2 }
}

namespace Android.Text.Method
{
    public interface ITransformationMethod { }

    public class PasswordTransformationMethod : ITransformationMethod { }
}

namespace Android.Util
{
    public class SparseBooleanArray
    {
        readonly SortedDictionary<int, bool> values = new SortedDictionary<int, bool>();

        public int Size() => values.Count;
        public int KeyAt(int index) => values.Keys.ElementAt(index);
        public bool ValueAt(int index) => values.Values.ElementAt(index);
        public bool Get(int key) => values.TryGetValue(key, out bool value) && value;
        public void Put(int key, bool value) => values[key] = value;
        public void Clear() => values.Clear();
    }
}

namespace Java.Lang
{
    public class Object { }
}

namespace Java.IO
{
    public class File
    {
        readonly string path;
        public File(string path) { this.path = path; }
        /// <summary>
        /// True whenever the path exists, with no check of write permission, unlike Java, whose
        /// canWrite also requires that the file be writable.
        /// </summary>
        public bool CanWrite() => Directory.Exists(path) || System.IO.File.Exists(path);
        public override string ToString() => path;
    }
}

// Namespaces the app only imports; nothing in them is used.
namespace Android.Database { class Placeholder { } }
namespace Android.Database.Sqlite { class Placeholder { } }
namespace Android.Graphics.Drawables { class Placeholder { } }
namespace Android.InputMethodServices { class Placeholder { } }
namespace Android.Runtime { class Placeholder { } }
namespace Android.Views.InputMethods { class Placeholder { } }
namespace Java.Util.Concurrent { class Placeholder { } }

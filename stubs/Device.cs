// Stand-in for the Android device and the host that runs the app: it keeps the activity stack and runs
// the lifecycle on its own UI thread, builds views from the app's layout XML with ids from the app's
// Resource class, reads its strings, keeps dialogs, menus, toasts and the URLs it cannot open (there is
// no browser), and keeps the app's private files and SD card under one folder. The tests and the
// console drive it as a user does by touch, and read its screen.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Widget;

namespace Android
{
    public class Device
    {
        static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        public static Device Current { get; private set; }

        /// <summary>The device's storage: the app's files in files/, the SD card in sdcard/.</summary>
        public string Folder { get; }
        public string SdCard { get; }
        public List<string> Toasts { get; } = new List<string>();
        /// <summary>The URLs that the app asked to view.</summary>
        public List<string> Urls { get; } = new List<string>();
        internal string AppDir;

        Assembly app;
        readonly List<Activity> stack = new List<Activity>();
        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        readonly List<Action> pending = new List<Action>();
        readonly Thread ui;
        int toastsShown, urlsShown;
        event Action<Exception> Posted;

        /// <summary>The folder is the setting ANDROID_DEVICE_DIR unless given; by default ./device.</summary>
        public Device(string folder = null)
        {
            Folder = Path.GetFullPath(folder ?? System.Environment.GetEnvironmentVariable("ANDROID_DEVICE_DIR") ?? "device");
            SdCard = Path.Combine(Folder, "sdcard");
            string files = Path.Combine(Folder, "files");
            Directory.CreateDirectory(SdCard);
            Directory.CreateDirectory(files);
            // As on Xamarin.Android, HOME and SpecialFolder.Personal are the app's files folder (.NET on Linux
            // reads Personal from XDG_DOCUMENTS_DIR).
            System.Environment.SetEnvironmentVariable("HOME", files);
            System.Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", files);
            Current = this;
            ui = new Thread(() => { foreach (Action action in queue.GetConsumingEnumerable()) action(); }) { IsBackground = true, Name = "ui" };
            ui.Start();
        }

        public Activity Top => stack.LastOrDefault();

        /// <summary>The host's part: starts the app's activity marked MainLauncher = true.</summary>
        public void Launch(Assembly app) =>
            Start(app.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true));

        public void Start(System.Type activity)
        {
            app = activity.Assembly;
            AppDir = Path.GetDirectoryName(app.Location);
            Application.Context = new Application();
            Invoke(() => StartActivity(new Intent(null, activity)));
        }

        /// <summary>Runs the action on the UI thread, then what it posted, and rethrows what they threw.</summary>
        void Invoke(Action action)
        {
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            queue.Add(() => { error = Run(action); done.Set(); });
            done.Wait();
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>Waits until the condition, read on the UI thread, holds; false after the time.</summary>
        public bool Until(Func<bool> condition, int milliseconds = 10000)
        {
            System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
            for (bool met = false; ; Thread.Sleep(50))
            {
                Invoke(() => met = condition());
                if (met || watch.ElapsedMilliseconds > milliseconds)
                    return met;
            }
        }

        Exception Run(Action action)
        {
            try
            {
                action();
                for (; pending.Count > 0; pending.RemoveAt(0))
                    pending[0]();
                return null;
            }
            catch (Exception e)
            {
                pending.Clear();
                return e;
            }
        }

        /// <summary>Runs the action after the event that the UI thread is handling now.</summary>
        internal void Post(Action action) => pending.Add(action);

        internal void RunOnUiThread(Action action)
        {
            if (Thread.CurrentThread == ui)
                action();
            else
                queue.Add(() =>
                {
                    // An exception from an action posted by another thread is handed to Posted,
                    // which the console prints, and the UI thread goes on; on Android, such an
                    // exception ends the app.
                    Exception error = Run(action);
                    Posted?.Invoke(error);
                });
        }

        internal void StartActivity(Intent intent)
        {
            if (intent.Data != null)
            {
                Urls.Add(intent.Data.ToString());
                return;
            }
            // The new activity is created and resumed at once, inside the caller's call, and the
            // caller is not paused, unlike Android, which starts the activity after the current
            // callback returns and pauses the caller.
            Activity activity = (Activity)Activator.CreateInstance(intent.ActivityType);
            stack.Add(activity);
            activity.Create();
        }

        internal void Finish(Activity activity)
        {
            // The activity leaves the stack at once and the one below is resumed in the same call,
            // whereas Android does this after the current callback returns.
            bool top = activity == Top;
            stack.Remove(activity);
            if (top && Top != null)
                Top.Resume();
        }

        FieldInfo[] Fields(string kind) =>
            app.GetTypes().First(t => t.Name == "Resource" && t.DeclaringType == null).GetNestedType(kind).GetFields();

        string Name(string kind, int value) => Fields(kind).FirstOrDefault(f => (int)f.GetRawConstantValue() == value)?.Name;

        internal string GetString(int id)
        {
            XElement strings = XElement.Load(Path.Combine(AppDir, "Resources", "values", "strings.xml"));
            // A name missing from strings.xml makes First throw InvalidOperationException, unlike
            // Android, which throws Resources.NotFoundException.
            return strings.Elements("string").First(s => (string)s.Attribute("name") == Name("String", id)).Value;
        }

        internal View Inflate(int layout)
        {
            // Android's own layouts that the app uses are one TextView, Text1.
            if (layout >> 24 == 1)
                return new TextView { Id = Resource.Id.Text1, IdName = "text1" };
            string name = Name("Layout", layout) ?? throw new ArgumentException("no layout " + layout);
            return Build(XElement.Load(Path.Combine(AppDir, "Resources", "layout", name + ".xml")));
        }

        View Build(XElement element)
        {
            // Any tag with no widget class here, a layout such as RelativeLayout included, becomes
            // a LinearLayout; Android inflates the named class and throws for one it cannot find.
            System.Type type = typeof(View).Assembly.GetType("Android.Widget." + element.Name.LocalName) ?? typeof(LinearLayout);
            View view = (View)Activator.CreateInstance(type);
            string id = (string)element.Attribute(AndroidNs + "id");
            if (id != null)
            {
                view.IdName = id.Substring(id.IndexOf('/') + 1);
                view.Id = (int)Fields("Id").First(f => f.Name == view.IdName).GetRawConstantValue();
            }
            // Only android:id and android:text are read. Other attributes, such as
            // android:inputType or android:background, are ignored, so an EditText stays ClassText
            // unless code sets its InputType.
            if (view is TextView text)
                text.Text = (string)element.Attribute(AndroidNs + "text") ?? "";
            if (view is ViewGroup group)
                group.Views.AddRange(element.Elements().Select(Build));
            return view;
        }

        // The driver: what a user does by touch.

        Activity Open => Top ?? throw new InvalidOperationException("the app is closed");

        T Find<T>(string id) where T : View
        {
            View window = Open.Dialogs.Count > 0 ? Open.Dialogs.Last().ContentView : Open.ContentView;
            return window?.Find(v => v.IdName == id) as T ?? throw new ArgumentException("no " + typeof(T).Name + " " + id + " on the screen");
        }

        static int Check(AdapterView view, int n) =>
            n >= 0 && n < view.Adapter.Count ? n : throw new ArgumentException(view.IdName + " has no row " + n);

        static int Choose(string choice, List<string> texts)
        {
            int n = int.TryParse(choice, out int i) ? i : texts.IndexOf(choice);
            return n >= 0 && n < texts.Count ? n : throw new ArgumentException("no choice " + choice);
        }

        public void TypeText(string id, string text) => Invoke(() =>
        {
            EditText field = Find<EditText>(id);
            field.Text = field.InputType == InputTypes.ClassNumber ? new string(text.Where(char.IsDigit).ToArray()) : text;
        });

        public void Tap(string id) => Invoke(() => Find<View>(id).PerformClick());

        public void TapRow(string list, int n) => Invoke(() =>
        {
            ListView view = Find<ListView>(list);
            view.Tap(Check(view, n));
        });

        /// <summary>A long press: a list registered for a context menu opens it for that row.</summary>
        public void HoldRow(string list, int n) => Invoke(() =>
        {
            ListView view = Find<ListView>(list);
            if (!view.HasContextMenu)
                return;
            ContextMenu menu = new ContextMenu(new AdapterView.AdapterContextMenuInfo(Check(view, n)));
            Open.OnCreateContextMenu(menu, view, menu.Info);
            Open.Menu = menu;
        });

        public void ChooseMenu(string item) => Invoke(() =>
        {
            ContextMenu menu = Open.Menu ?? throw new InvalidOperationException("no menu is open");
            Open.Menu = null;
            Open.OnContextItemSelected(menu.Items[Choose(item, menu.Items.Select(i => i.Title).ToList())]);
        });

        public void PickItem(string spinner, int n) => Invoke(() =>
        {
            Spinner view = Find<Spinner>(spinner);
            view.Select(Check(view, n));
        });

        public void PressButton(string button) => Invoke(() =>
        {
            AlertDialog dialog = Open.Dialogs.LastOrDefault() as AlertDialog ?? throw new InvalidOperationException("no dialog with buttons is open");
            dialog.Press(Choose(button, dialog.Buttons.Select(b => b.Key).ToList()));
        });

        public void Back() => Invoke(() =>
        {
            if (Open.Menu != null)
                Open.Menu = null;
            else if (Open.Dialogs.Count > 0)
                Open.Dialogs.RemoveAt(Open.Dialogs.Count - 1);
            else
                Top?.Finish();
        });

        // The screen.

        public string Text(string id)
        {
            string text = null;
            Invoke(() => text = Find<TextView>(id).Text);
            return text;
        }

        public List<string> Rows(string list)
        {
            List<string> rows = null;
            Invoke(() => rows = RowTexts(Find<AdapterView>(list)));
            return rows;
        }

        public string Screen()
        {
            string screen = null;
            Invoke(() => screen = Render());
            return screen;
        }

        List<string> RowTexts(AdapterView view) =>
            Enumerable.Range(0, view.Adapter?.Count ?? 0).Select(i => Show(view.Adapter.GetView(i, null, view))).ToList();

        string Show(View view)
        {
            switch (view)
            {
                case EditText edit:
                    return "[" + (edit.TransformationMethod is PasswordTransformationMethod ? new string('•', edit.Text.Length) : edit.Text) + "]";
                case Button button:
                    return "(" + button.Text + ")";
                case TextView text:
                    return text.Text;
                case ImageView image:
                    return "<" + Name("Drawable", image.Image != 0 ? image.Image : image.Background) + ">";
                default:
                    return string.Join(" ", view.Children.Select(Show).Where(s => s != ""));
            }
        }

        void Render(StringBuilder screen, View view, string indent)
        {
            if (view is AdapterView list)
            {
                screen.AppendLine(indent + list.IdName + ":");
                List<string> rows = RowTexts(list);
                for (int i = 0; i < rows.Count; i++)
                {
                    bool marked = list is ListView l ? l.CheckedItemPositions.Get(i) : ((Spinner)list).Selected == i;
                    screen.AppendLine(indent + (marked ? "  * " : "    ") + i + ": " + rows[i]);
                }
                return;
            }
            if (view?.IdName != null)
                screen.AppendLine(indent + view.IdName + ": " + Show(view));
            foreach (View child in view?.Children ?? new View[0])
                Render(screen, child, indent);
        }

        string Render()
        {
            StringBuilder screen = new StringBuilder();
            Activity top = Top;
            if (top == null)
                screen.AppendLine("(no activity: the app is closed)");
            else
            {
                TextView styled = top.ContentView?.Find(v => v is TextView t && t.Typeface != null) as TextView;
                screen.AppendLine("== " + top.GetType().Name + ": " + top.GetType().GetCustomAttribute<ActivityAttribute>()?.Label +
                    (styled != null ? "   font: " + styled.Typeface : "") + " ==");
                Render(screen, top.ContentView, "  ");
                foreach (Dialog dialog in top.Dialogs)
                {
                    screen.AppendLine("  -- dialog: " + dialog.Title + " --");
                    if (dialog is AlertDialog alert)
                        screen.AppendLine("    " + alert.Message + Environment.NewLine + "    " +
                            string.Join("  ", alert.Buttons.Select((b, i) => i + ": (" + b.Key + ")")));
                    Render(screen, dialog.ContentView, "    ");
                }
                if (top.Menu != null)
                {
                    screen.AppendLine("  -- menu: " + top.Menu.Title + " --");
                    for (int i = 0; i < top.Menu.Items.Count; i++)
                        screen.AppendLine("    " + i + ": " + top.Menu.Items[i].Title);
                }
            }
            for (; toastsShown < Toasts.Count; toastsShown++)
                screen.AppendLine("toast: " + Toasts[toastsShown]);
            for (; urlsShown < Urls.Count; urlsShown++)
                screen.AppendLine("browser (none on this device): " + Urls[urlsShown]);
            return screen.ToString();
        }

        // The console.

        /// <summary>Prints the screen after each command, and when the app changes it by itself, until quit
        /// or the end of the input.</summary>
        public void RunConsole(TextReader input, TextWriter output)
        {
            object gate = new object();
            Posted += error =>
            {
                lock (gate)
                    output.Write((error != null ? "error: " + error.Message + Environment.NewLine : "") + Render() + "> ");
            };
            for (string line = ""; line != null && line.Trim() != "quit"; line = input.ReadLine())
            {
                string shown;
                try
                {
                    if (line.Trim() != "")
                        Command(line.Trim());
                    shown = Screen();
                }
                catch (Exception e)
                {
                    shown = "error: " + e.Message + Environment.NewLine;
                }
                lock (gate)
                    output.Write(shown + "> ");
            }
        }

        void Command(string line)
        {
            string[] words = line.Split(' ');
            string rest = line.Contains(' ') ? line.Substring(line.IndexOf(' ') + 1) : "";
            switch (words[0])
            {
                case "type": TypeText(words[1], words.Length > 2 ? rest.Substring(words[1].Length + 1) : ""); break;
                case "tap": Tap(words[1]); break;
                case "row": TapRow(words[1], int.Parse(words[2])); break;
                case "hold": HoldRow(words[1], int.Parse(words[2])); break;
                case "menu": ChooseMenu(rest); break;
                case "pick": PickItem(words[1], int.Parse(words[2])); break;
                case "button": PressButton(rest); break;
                case "back": Back(); break;
                default:
                    throw new ArgumentException("commands: type <id> <text>, tap <id>, row <list> <n>, hold <list> <n>, " +
                        "menu <n|text>, pick <spinner> <n>, button <n|text>, back, quit; an empty line shows the screen again");
            }
        }
    }
}

using Activities;
using Android;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests;

/// <summary>Each test gets a new device with its own storage folder.</summary>
public abstract class AppTest : IDisposable
{
    protected readonly Device Device = new Device(Path.Combine(Path.GetTempPath(), "device-" + Guid.NewGuid()));

    protected static string Text(int offset) => StringDecoder.DecodeString(offset);

    protected string DatabasePath => Path.Combine(Device.Folder, "files", "passwords.db");

    /// <summary>Starts the app at its login screen and logs in.</summary>
    protected void Login(string password = "")
    {
        Device.Start(typeof(LoginActivity));
        Device.TypeText("txtLoginPassword", password);
        Device.Tap("btnLogin");
    }

    /// <summary>Logs in on the first run and taps the main menu's item.</summary>
    protected void OpenMenu(int item)
    {
        Login();
        Device.TapRow("listcontent", item);
    }

    /// <summary>Long-presses the list's first row and chooses the context-menu item.</summary>
    protected void HoldFirstRow(string list, string item)
    {
        Device.HoldRow(list, 0);
        Device.ChooseMenu(item);
    }

    /// <summary>Deletes the list's only row: the dialog's keep button leaves it, its confirm button removes it.</summary>
    protected void DeleteOnlyRow(string list, string item, string keep, string confirm)
    {
        HoldFirstRow(list, item);
        Device.PressButton(keep);
        Assert.Single(Device.Rows(list));
        HoldFirstRow(list, item);
        Device.PressButton(confirm);
        Assert.Empty(Device.Rows(list));
    }

    /// <summary>The database file holds none of the typed texts.</summary>
    protected void AssertStoredEncrypted(params string[] typed)
    {
        string stored = System.Text.Encoding.UTF8.GetString(File.ReadAllBytes(DatabasePath));
        Assert.All(typed, text => Assert.DoesNotContain(text, stored));
    }

    public void Dispose() => Directory.Delete(Device.Folder, true);
}

/*
 * Exercises the settings screen (main menu row 4), whose list "lv" holds the master password,
 * font, backup and restore items in that order. The backup and restore tests share the Backup
 * helper. The restore tests make a backup and then change the data, so the result shows whether
 * the backup was used.
 */
using Activities;

namespace Tests;

public class SettingsTests : AppTest
{
    [Fact]
    public void NewMasterPasswordTakesLettersAndIsTheOnlyOneThatLogsInNext()
    {
        OpenMenu(4);
        Device.TapRow("lv", 0);
        Device.Tap("BtnSaveGroupName");
        // An empty field is refused with a toast; "12ab34", mixing digits and letters, is then
        // accepted and the dialog closes.
        Assert.Equal(Text(10039), Device.Toasts.Last());
        Device.TypeText("txtGroupName", "12ab34");
        Device.Tap("BtnSaveGroupName");
        Assert.Equal(Text(9994), Device.Toasts.Last());
        Assert.DoesNotContain("-- dialog", Device.Screen());
        Device.Tap("btnAdd");
        Assert.IsType<MainActivity>(Device.Top);
        Device.Back();
        // After the change an empty password no longer logs in, so the screen stays on login until
        // the new one is typed.
        Login("");
        Assert.IsType<LoginActivity>(Device.Top);
        Device.TypeText("txtLoginPassword", "12ab34");
        Device.Tap("btnLogin");
        Assert.IsType<MainActivity>(Device.Top);
    }

    [Fact]
    public void FontDialogSavesTheFirstFontUnpickedAndThePickedOneAfter()
    {
        OpenMenu(4);
        Device.TapRow("lv", 1);
        Assert.Equal(new[] { "بدون فونت", "فونت دلخواه شما", "فونت غزل", "فونت روزگار", "فونت ترافیک", "فونت روزنامه" }, Device.Rows("spFonts"));
        Device.Tap("BtnSaveGroupName");
        // With no pick the saved number is 1, and picking spinner row 3 saves 4, so the stored
        // value is the row index plus one. The matching font file becomes the default typeface.
        Assert.Equal(1, new DataRepository().getFont());
        Assert.Equal("fonts/DroidSansPersian.ttf", CommonUtilities.DefaultTypeface.ToString());
        Device.TapRow("lv", 1);
        Device.PickItem("spFonts", 3);
        Device.Tap("BtnSaveGroupName");
        Assert.Equal(4, new DataRepository().getFont());
        Assert.Equal("fonts/rooz.ttf", CommonUtilities.DefaultTypeface.ToString());
    }

    [Fact]
    public void BackupCopiesTheDatabaseUnderItsNameOrAGeneratedOne()
    {
        OpenMenu(4);
        Backup("mine");
        string backup = Path.Combine(Device.SdCard, "psdb", "mine.db");
        Assert.Equal(File.ReadAllBytes(DatabasePath), File.ReadAllBytes(backup));
        Assert.Contains(Text(160) + backup + Text(195), Device.Screen());
        Device.PressButton("0");
        Backup("");
        // An empty name gives "backup_" followed by 14 digits and ".db", and Single also asserts
        // that only one such file exists.
        Assert.Matches(@"^backup_\d{14}\.db$", Path.GetFileName(Directory.GetFiles(Path.Combine(Device.SdCard, "psdb"), "backup_*").Single()));
    }

    [Fact]
    public void FailedBackupShowsTheFailureDialogAndNoSdCardShowsNothing()
    {
        // A plain file at the backup folder's path makes the backup fail.
        File.WriteAllText(Path.Combine(Device.SdCard, "psdb"), "not a folder");
        OpenMenu(4);
        Backup("mine");
        Assert.Contains(Text(225), Device.Screen());
        Device.PressButton("0");
        Directory.Delete(Device.SdCard, true);
        // With no SD card folder the backup shows no dialog and creates no folder.
        Backup("mine");
        Assert.DoesNotContain("-- dialog", Device.Screen());
        Assert.False(Directory.Exists(Device.SdCard));
    }

    [Fact]
    public void RestoreBringsBackTheBackupAndClosesTheScreen()
    {
        OpenRestoreAfterBackup("before", "added after");
        // Backups are listed by name without ".db", and tapping restore with none selected only
        // shows a toast.
        Assert.Equal(new[] { "before" }, Device.Rows("listcontent"));
        Device.Tap("retButton");
        Assert.Equal("یک فایل پشتیبان انتخاب کنید", Device.Toasts.Last());
        Device.TapRow("listcontent", 0);
        Device.Tap("retButton");
        Assert.Contains("Restore completed.", Device.Screen());
        Device.PressButton("OK");
        Assert.IsType<PasswordListActivity>(Device.Top);
        Device.Back();
        Device.TapRow("listcontent", 3);
        // The account was added after the backup, so the restored data has no accounts.
        Assert.Empty(Device.Rows("MainListView"));
    }

    [Fact]
    public void RestoreOfAMissingBackupSaysItFailedAndKeepsTheData()
    {
        OpenRestoreAfterBackup("gone", "kept");
        File.Delete(Path.Combine(Device.SdCard, "psdb", "gone.db"));
        Device.TapRow("listcontent", 0);
        Device.Tap("retButton");
        Assert.Contains("Restore failed.", Device.Screen());
        Device.PressButton("OK");
        Device.Back();
        Device.TapRow("listcontent", 3);
        // With the backup file gone the restore fails, and the account added after the backup is
        // still there.
        Assert.Equal(new[] { "<ic_launcher> kept" }, Device.Rows("MainListView"));
    }

    /// <summary>Backs up under the name, then adds the account and opens settings item 4, the restore list.</summary>
    void OpenRestoreAfterBackup(string name, string account)
    {
        OpenMenu(4);
        Backup(name);
        Device.PressButton("0");
        // The account is added straight through the repository after the backup, so only a
        // successful restore removes it.
        new DataRepository().addAccount(account, "", "", "");
        Device.TapRow("lv", 3);
    }

    /// <summary>Settings item 3: the backup dialog, its name field and Save.</summary>
    void Backup(string name)
    {
        Device.TapRow("lv", 2);
        Device.TypeText("txtGroupName", name);
        Device.Tap("BtnSaveGroupName");
    }
}

/*
 * Covers the password list (main menu row 1) and the account list (row 3). The first two tests
 * each add a record, check its summary screen, edit it from the long-press menu and delete it. The
 * two lists show the same records: a password added in one appears as an account in the other with
 * the fields they share, and an account appears as a password. The field tables below pair each
 * entry field with its typed value and its label.
 */
using Activities;

namespace Tests;

public class PasswordAndAccountTests : AppTest
{
    static readonly string[] EntryFields = { "txt_service", "txt_segPin", "txt_username", "txt_email", "txt_password",
        "txt_securityQuestions", "txt_securityAnswers", "txt_comment", "txt_ids" };
    static readonly string[] SummaryFields = { "txtTitle", "txtExpiryDate", "txtUserName", "txtPassword", "txtURL", "txtSecurity",
        "txtMemo", "txtGrpName", "txtStarred" };
    static readonly string[] EntryLabels = { "txt_service_text", "seg_pin", "username", "Email", "txt_password_text", "SecurityQuestins",
        "SecurityAnswers", "comments", "labelUid" };
    static readonly string[] Entry = { "Yahoo", "pin-9911", "reza", "r@mail.example", "pw-first", "pet-question", "cat-answer", "old-notes", "id-5" };
    // The entry field that each summary row shows.
    static readonly int[] Shown = { 0, 1, 2, 4, 3, 5, 7, 6, 8 };

    [Fact]
    public void PasswordsAreAddedSummarizedEditedAndDeleted()
    {
        OpenMenu(1);
        Device.Tap("retButton");
        Assert.Equal("ADD or Edit a password", Device.Text("TitleText"));
        Device.Tap("btnSave");
        Assert.Contains("Pelo menos o campo service deve ser preenchido!", Device.Screen());
        Device.PressButton("0");
        for (int i = 0; i < EntryFields.Length; i++)
            Device.TypeText(EntryFields[i], Entry[i]);
        // Labels are read off the entry form before saving, so the summary's Label1 to Label9 can
        // be checked against the same texts, reordered by Shown.
        string[] labels = EntryLabels.Select(Device.Text).ToArray();
        Device.Tap("btnSave");
        Assert.Equal(new[] { "<login_icon> Yahoo" }, Device.Rows("listcontent"));
        Device.TapRow("listcontent", 0);
        Assert.Equal(Shown.Select(i => Entry[i]), SummaryFields.Select(Device.Text));
        Assert.Equal(Shown.Select(i => labels[i]), Enumerable.Range(1, 9).Select(n => Device.Text("Label" + n)));
        Device.Back();
        HoldFirstRow("listcontent", "0");
        Assert.IsType<SummaryActivity>(Device.Top);
        Device.Back();
        HoldFirstRow("listcontent", "1");
        Assert.Equal(Entry, EntryFields.Select(Device.Text));
        Device.TypeText("txt_service", "Yahoo2");
        Device.Tap("btnSave");
        Assert.Equal(new[] { "<login_icon> Yahoo2" }, Device.Rows("listcontent"));
        // The original values, "Yahoo" included, are checked along with the edited name, so none
        // of them may appear in the file.
        AssertStoredEncrypted(Entry.Append("Yahoo2").ToArray());
        DeleteOnlyRow("listcontent", "2", "1", "0");
        Assert.Equal("رمز حذف شد", Device.Toasts.Last());
    }

    [Fact]
    public void AccountsAreAddedSummarizedEditedAndDeleted()
    {
        OpenMenu(3);
        Device.Tap("MainListViewAddAccount");
        // Account screens take their header, toasts, menu items and dialog buttons from Text at
        // fixed offsets, so the asserts compare against those same texts.
        Assert.Equal(Text(7526), Device.Text("txtHeader"));
        Device.Tap("btnSaveRecord");
        Assert.Contains(Text(7749), Device.Screen());
        Device.PressButton("0");
        string[] fields = { "txtTitleEdit", "txtLoginEdit", "txtPasswordEdit", "txtOtherEdit" };
        string[] values = { "Shop", "sara", "pw-second", "gift card" };
        for (int i = 0; i < fields.Length; i++)
            Device.TypeText(fields[i], values[i]);
        Device.Tap("btnSaveRecord");
        Assert.Equal(Text(7968), Device.Toasts.Last());
        Assert.Equal(new[] { "<ic_launcher> Shop" }, Device.Rows("MainListView"));
        Device.TapRow("MainListView", 0);
        Assert.Equal(values, new[] { "MaindatabaseText2", "DetailUsernameDatabase", "DetailPasswordDatabase", "MaindatabaseText0" }.Select(Device.Text));
        Device.Back();
        HoldFirstRow("MainListView", Text(7551));
        Assert.IsType<RecordSummaryActivity>(Device.Top);
        Device.Back();
        HoldFirstRow("MainListView", Text(7574));
        Assert.Equal(values, fields.Select(Device.Text));
        Device.TypeText("txtTitleEdit", "Shop2");
        Device.Tap("btnSaveRecord");
        Assert.Equal(Text(8007), Device.Toasts.Last());
        Assert.Equal(new[] { "<ic_launcher> Shop2" }, Device.Rows("MainListView"));
        AssertStoredEncrypted("Shop2", "sara", "pw-second", "gift card");
        // The three texts are the context-menu delete item, the dialog button that keeps the row
        // and the one that removes it.
        DeleteOnlyRow("MainListView", Text(7599), Text(7439), Text(7432));
        Assert.Equal(Text(9894), Device.Toasts.Last());
    }

    [Fact]
    public void BothListsShowTheSameRecordsWithTheValuesTheyShare()
    {
        OpenMenu(1);
        Device.Tap("retButton");
        for (int i = 0; i < EntryFields.Length; i++)
            Device.TypeText(EntryFields[i], Entry[i]);
        Device.Tap("btnSave");
        Device.Back();
        Device.TapRow("listcontent", 3);
        Device.Tap("MainListViewAddAccount");
        Device.TypeText("txtTitleEdit", "Shop");
        Device.TypeText("txtLoginEdit", "sara");
        Device.Tap("btnSaveRecord");
        Device.TapRow("MainListView", 0);
        // The password added on the other list shows here as an account: its service is the title,
        // and its username, password and comment fill the other fields.
        Assert.Equal(new[] { "Yahoo", "reza", "pw-first", "old-notes" },
            new[] { "MaindatabaseText2", "DetailUsernameDatabase", "DetailPasswordDatabase", "MaindatabaseText0" }.Select(Device.Text));
        Device.Back();
        Device.Back();
        Device.TapRow("listcontent", 1);
        Assert.Equal(new[] { "<login_icon> Yahoo", "<login_icon> Shop" }, Device.Rows("listcontent"));
        Device.HoldRow("listcontent", 1);
        Device.ChooseMenu("1");
        // Editing that row shows the account's title as the service, an empty segment pin and its
        // login as the username.
        Assert.Equal(new[] { "Shop", "", "sara" }, EntryFields.Take(3).Select(Device.Text));
    }
}

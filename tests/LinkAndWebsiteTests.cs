/*
 * Drives the link list (main menu row 0) and the website list (row 2) through one full cycle each.
 * That cycle is a save refused while the title is empty, an add, a read-only detail view, an edit
 * from the long-press menu and a delete. Each test ends by checking that the database file holds
 * none of the entered text and that a fresh repository query returns no rows.
 */
using Activities;

namespace Tests;

public class LinkAndWebsiteTests : AppTest
{
    [Fact]
    public void LinksAreAddedViewedEditedAndDeleted()
    {
        OpenMenu(0);
        Device.Tap("btnNew");
        // The new-link form opens with an empty service field, so the first Save breaks the rule
        // that the service must be filled.
        Assert.Equal("", Device.Text("txt_service"));
        Device.Tap("btnSave");
        Assert.Contains("Pelo menos o campo service deve ser preenchido!", Device.Screen());
        // Dismissing the validation dialog leaves the form open with nothing saved, which the next
        // assert checks.
        Device.PressButton("0");
        Assert.IsType<DetailFormActivity>(Device.Top);
        Device.TypeText("txt_service", "Gmail");
        Device.TypeText("txt_link", "https://mail.example");
        Device.TypeText("txt_ids", "id-77");
        Device.Tap("btnSave");
        Assert.Equal(new[] { "<list_icon_card> Gmail" }, Device.Rows("listView1"));
        Device.TapRow("listView1", 0);
        // The comment field shows empty because the add step never typed one.
        Assert.Equal(new[] { "Gmail", "https://mail.example", "", "id-77" },
            new[] { "MaindatabaseText2", "MaindatabaseText3", "MaindatabaseText4", "MaindatabaseText0" }.Select(Device.Text));
        Device.Back();
        HoldFirstRow("listView1", "View");
        Assert.IsType<RecordDetailActivity>(Device.Top);
        Device.Back();
        HoldFirstRow("listView1", "Edit");
        Assert.Equal("https://mail.example", Device.Text("txt_link"));
        Device.TypeText("txt_service", "Mail");
        Device.Tap("btnSave");
        Assert.Equal(new[] { "<list_icon_card> Mail" }, Device.Rows("listView1"));
        AssertStoredEncrypted("Mail", "mail.example", "id-77");
        DeleteOnlyRow("listView1", "Delete", "No", "Yes");
        Assert.Equal("Record Is Deleted", Device.Toasts.Last());
        Assert.Empty(new DataRepository().GetCardList("").Rows);
    }

    [Fact]
    public void WebsitesAreAddedViewedEditedAndDeleted()
    {
        OpenMenu(2);
        Device.Tap("buttonNewSite");
        Assert.Equal(Text(8052), Device.Text("txtHeader"));
        Device.Tap("btnSaveRecord");
        Assert.Contains(Text(7749), Device.Screen());
        Device.PressButton("0");
        string[] fields = { "txtTitleEdit", "txtFieldEdit1", "txtFieldEdit2", "txtFieldEdit3", "txtOtherEdit" };
        string[] values = { "Bank", "https://bank.example", "ali-user", "s3cret", "site-note" };
        for (int i = 0; i < fields.Length; i++)
            Device.TypeText(fields[i], values[i]);
        Device.Tap("btnSaveRecord");
        Assert.Equal(Text(8110), Device.Toasts.Last());
        Assert.Equal(new[] { "<key2> Bank" }, Device.Rows("listView1"));
        Device.TapRow("listView1", 0);
        Assert.Equal(values, new[] { "textView2", "textView4", "textView10", "textView12", "textView6" }.Select(Device.Text));
        Device.Back();
        // This list's context menu and delete dialog are addressed by item labels "0", "1" and
        // "2": "0" opens the detail view, "1" the edit form and "2" the delete dialog.
        HoldFirstRow("listView1", "0");
        Assert.IsType<WebsiteDetailActivity>(Device.Top);
        Device.Back();
        HoldFirstRow("listView1", "1");
        Assert.Equal(Text(8081), Device.Text("txtHeader"));
        Assert.Equal(values, fields.Select(Device.Text));
        Device.TypeText("txtTitleEdit", "Bank2");
        Device.Tap("btnSaveRecord");
        Assert.Equal(new[] { "<key2> Bank2" }, Device.Rows("listView1"));
        AssertStoredEncrypted("Bank2", "bank.example", "ali-user", "s3cret", "site-note");
        // Here "1" is the dialog button that keeps the row and "0" the one that removes it.
        DeleteOnlyRow("listView1", "2", "1", "0");
        Assert.Empty(new DataRepository().SELECT("").Rows);
    }
}

/*
 * Checks the path from launch to the main menu: the splash screen, first-run and stored-password
 * logins, the font chosen at login, and where each main-menu row leads. Several tests press Back
 * at the end to show that the next screen replaced the previous one instead of stacking on it.
 */
using Activities;

namespace Tests;

public class StartTests : AppTest
{
    [Fact]
    public void SplashShowsForThreeSecondsThenLoginReplacesIt()
    {
        Device.Launch(typeof(SplashActivity).Assembly);
        Assert.IsType<SplashActivity>(Device.Top);
        // At 2.5 seconds the splash must still be up, and Until then waits for the login screen to
        // replace it.
        Thread.Sleep(2500);
        Assert.IsType<SplashActivity>(Device.Top);
        Assert.True(Device.Until(() => Device.Top is LoginActivity));
        Device.Back();
        Assert.Null(Device.Top);
    }

    [Fact]
    public void FirstRunLoginShowsNoticeRefusesWrongPasswordAndOpensMenuOnEmpty()
    {
        Device.Start(typeof(LoginActivity));
        Assert.Equal(Text(8229), Device.Text("lblError"));
        Device.TypeText("txtLoginPassword", "1");
        Device.Tap("btnLogin");
        // A wrong password keeps the login screen with an error, and on first run the empty one
        // opens the menu.
        Assert.Equal(Text(8495), Device.Text("lblError"));
        Assert.IsType<LoginActivity>(Device.Top);
        Device.TypeText("txtLoginPassword", "");
        Device.Tap("btnLogin");
        Assert.IsType<MainActivity>(Device.Top);
        Device.Back();
        Assert.Null(Device.Top);
    }

    [Fact]
    public void StoredPasswordAloneOpensMenuAndStoredFontIsUsedOrTheDefaultForAnUnknownOne()
    {
        DataRepository repository = new DataRepository();
        repository.FirstRun();
        repository.AddEntry("4321");
        repository.SaveFontSetting(5);
        Login("");
        Assert.Equal(Text(8495), Device.Text("lblError"));
        // Stored font 5 gives the typeface text at offset 8415. After 9 is saved, restarting the
        // login screen falls back to the text at offset 8343.
        Assert.Equal(Text(8415), CommonUtilities.DefaultTypeface.ToString());
        Device.TypeText("txtLoginPassword", "4321");
        Device.Tap("btnLogin");
        Assert.IsType<MainActivity>(Device.Top);
        repository.SaveFontSetting(9);
        Device.Start(typeof(LoginActivity));
        Assert.Equal(Text(8343), CommonUtilities.DefaultTypeface.ToString());
    }

    [Fact]
    public void MainMenuOpensEachScreenClosesOnExitAndShowsVendorSite()
    {
        Login();
        Assert.Equal(new[] { "<listview_icon_login_chg> لینک ها", "<listview_icon_login_reg> رمزها", "<listview_icon_login_exp> وب سایت ها",
            "<listview_icon_login_bak> حساب ها", "<listview_icon_login_inp> تنظیمات", "<listview_icon_login_set> خروج" },
            Device.Rows("listcontent"));
        Type[] screens = { typeof(ItemListActivity), typeof(RecordListActivity2), typeof(WebsiteListActivity), typeof(RecordListActivity),
            typeof(PasswordListActivity) };
        for (int item = 0; item < screens.Length; item++)
        {
            Device.TapRow("listcontent", item);
            Assert.IsType(screens[item], Device.Top);
            Device.Back();
        }
        // retButton opens the site link, and row 5 closes the app, leaving no screen.
        Device.Tap("retButton");
        Assert.Equal(new[] { "http://www.vendor.example/" }, Device.Urls);
        Device.TapRow("listcontent", 5);
        Assert.Null(Device.Top);
    }
}

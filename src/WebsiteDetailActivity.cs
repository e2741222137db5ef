/*
 * Shows one stored website record as read-only text. OnCreate builds the screen and then calls
 * fillFields with the id that the list screen put in the static WebsiteListActivity.SelectedId
 * just before starting this activity. fillFields asks DataRepository for that id, decrypts each
 * stored column and places the results in the five value views. Values are drawn bold and red, and
 * labels are drawn in normal style.
 */
using System.Data;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.InputMethodServices;
using Android.OS;
using Android.Runtime;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using PasswordPal;

namespace Activities
{
    [Activity(Label = "نمايش وب سايت")]
    public class WebsiteDetailActivity : Activity
    {
        DataRepository classDB = new DataRepository();
        CommonUtilities utilities = new CommonUtilities();
        TextView titleText, addressText, userText, passwordText, notesText;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Android only accepts window features before content is set, so this call has to stay
            // ahead of SetContentView.
            RequestWindowFeature(WindowFeatures.NoTitle);  // NoTitleBar
            SetContentView(Resource.Layout.WebsiteAnzeigenAlert);

            TextView label1 = FindViewById<TextView>(Resource.Id.textView1);
            label1.Text = "نمایش";
            label1.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Bold);
           
            titleText = FindViewById<TextView>(Resource.Id.textView2);
            addressText = FindViewById<TextView>(Resource.Id.textView4);
            userText = FindViewById<TextView>(Resource.Id.textView10);
            passwordText = FindViewById<TextView>(Resource.Id.textView12);
            notesText = FindViewById<TextView>(Resource.Id.textView6);
            // SelectedId is read once, here, so the screen keeps showing the same record for the
            // life of the activity.
            fillFields(WebsiteListActivity.SelectedId);

        }

        private void fillFields(string Id)
        {
            // Only the first row is used; if SELECT returns no rows, indexing Rows[0] throws.
            DataTable DT = classDB.SELECT(Id);

            // Every column is stored encrypted, so each one goes through DecryptString before
            // display. The column names must match the table's schema exactly.
            titleText.Text = utilities.DecryptString(DT.Rows[0]["Title"].ToString());
            addressText.Text = utilities.DecryptString(DT.Rows[0]["Ziel"].ToString());
            userText.Text = utilities.DecryptString(DT.Rows[0]["user"].ToString());
            passwordText.Text = utilities.DecryptString(DT.Rows[0]["password"].ToString());
            notesText.Text = utilities.DecryptString(DT.Rows[0]["notiz"].ToString());

            titleText.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Bold);
            titleText.SetTextColor(Color.Red);
            addressText.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Bold);
            addressText.SetTextColor(Color.Red);
            userText.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Bold);
            userText.SetTextColor(Color.Red);
            passwordText.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Bold);
            passwordText.SetTextColor(Color.Red);
            notesText.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Bold);
            notesText.SetTextColor(Color.Red);

            // These are the caption views beside the values; Normal style sets them apart from the
            // bold values above.
            TextView t1 = FindViewById<TextView>(Resource.Id.textView3);
            t1.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Normal);
            TextView t2 = FindViewById<TextView>(Resource.Id.textView5);
            t2.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Normal); //notizen
            TextView t3 = FindViewById<TextView>(Resource.Id.textView9);
            t3.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Normal);
            TextView t4 = FindViewById<TextView>(Resource.Id.textView11);
            t4.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Normal);
            TextView t5 = FindViewById<TextView>(Resource.Id.textView13);
            t5.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Normal);

        }
       
    }
}

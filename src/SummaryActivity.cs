/*
 * Shows every field of one stored record as read-only text. In OnCreate it finds nine value views,
 * fills them through FillCard with the record whose id is in RecordListActivity2.lastSelectedId,
 * then styles the values bold red and the nine caption labels in normal weight. Each value is read
 * from the first row of the table that DataRepository.getCard returns and passed through
 * CommonUtilities.DecryptString before display. There is no input handling; the screen only
 * displays.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Database;
using System.Data;


namespace Activities
{
    [Activity(Label = "My Activity")]
    public class SummaryActivity : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // This must come before SetContentView, because Android rejects feature requests after
            // content is set.
            RequestWindowFeature(WindowFeatures.NoTitle);
            SetContentView(Resource.Layout.Main22);
            TextView txtHeader = FindViewById<TextView>(Resource.Id.ViewCardTitle);
            txtHeader.Text = StringDecoder.DecodeString(7178);
            txtHeader.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Bold);

            txtTitle = FindViewById<TextView>(Resource.Id.txtTitle);
            txtExpiryDate = FindViewById<TextView>(Resource.Id.txtExpiryDate);
            txtUserName = FindViewById<TextView>(Resource.Id.txtUserName);
            txtPassword = FindViewById<TextView>(Resource.Id.txtPassword);
            txtURL = FindViewById<TextView>(Resource.Id.txtURL);
            txtSecurity = FindViewById<TextView>(Resource.Id.txtSecurity);
            txtMemo = FindViewById<TextView>(Resource.Id.txtMemo);
            txtGroupName = FindViewById<TextView>(Resource.Id.txtGrpName);
            txtStarred = FindViewById<TextView>(Resource.Id.txtStarred);


            // FillCard writes to all nine value views, so every FindViewById above must run first;
            // the styling below can come after because it does not depend on the text.
            FillCard(RecordListActivity2.lastSelectedId);
            // Values are set bold and red while the captions below stay normal weight, so each
            // value stands out from its caption.
            txtTitle.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Bold);
            txtTitle.SetTextColor(Android.Graphics.Color.Red);
            txtExpiryDate.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Bold);
            txtExpiryDate.SetTextColor(Android.Graphics.Color.Red);
            txtUserName.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Bold);
            txtUserName.SetTextColor(Android.Graphics.Color.Red);
            txtPassword.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Bold);
            txtPassword.SetTextColor(Android.Graphics.Color.Red);
            txtURL.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Bold);
            txtURL.SetTextColor(Android.Graphics.Color.Red);
            txtSecurity.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Bold);
            txtSecurity.SetTextColor(Android.Graphics.Color.Red);
            txtMemo.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Bold);
            txtMemo.SetTextColor(Android.Graphics.Color.Red);
            txtGroupName.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Bold);
            txtGroupName.SetTextColor(Android.Graphics.Color.Red);
            txtStarred.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Bold);
            txtStarred.SetTextColor(Android.Graphics.Color.Red);


            // The nine captions only get a typeface here; their text comes from the layout.
            TextView label1 = FindViewById<TextView>(Resource.Id.Label1);
            TextView label2 = FindViewById<TextView>(Resource.Id.Label2);
            TextView label3 = FindViewById<TextView>(Resource.Id.Label3);
            TextView label4 = FindViewById<TextView>(Resource.Id.Label4);
            TextView label5 = FindViewById<TextView>(Resource.Id.Label5);
            TextView label6 = FindViewById<TextView>(Resource.Id.Label6);
            TextView label7 = FindViewById<TextView>(Resource.Id.Label7);
            TextView label8 = FindViewById<TextView>(Resource.Id.Label8);
            TextView label9 = FindViewById<TextView>(Resource.Id.Label9);

            label1.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Normal);
            label2.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Normal);
            label3.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Normal);
            label4.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Normal);
            label5.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Normal);
            label6.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Normal);
            label7.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Normal);
            label8.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Normal);
            label9.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Normal);

            

        }

        /// <summary>
        /// Only Rows[0] is read: an empty result throws IndexOutOfRangeException, and any extra
        /// rows are ignored. Each column name must match the table exactly, or DataTable throws
        /// ArgumentException. Every column is decrypted, including ExpiryDates and Starred, and the
        /// result is shown as plain text with no reformatting.
        /// </summary>
        void FillCard(string id1)
        {
            DataTable dtCard = repo.getCard(id1);

            // A DBNull column turns into an empty string through ToString before it reaches
            // DecryptString.
            txtTitle.Text = cPublic.DecryptString(dtCard.Rows[0]["Title"].ToString());
            txtExpiryDate.Text = cPublic.DecryptString(dtCard.Rows[0]["ExpiryDates"].ToString());
            txtUserName.Text = cPublic.DecryptString(dtCard.Rows[0]["UserName"].ToString());
            txtPassword.Text = cPublic.DecryptString(dtCard.Rows[0]["Password"].ToString());
            txtURL.Text = cPublic.DecryptString(dtCard.Rows[0]["URL"].ToString());
            txtSecurity.Text = cPublic.DecryptString(dtCard.Rows[0]["SecurityQuestions"].ToString());
            txtMemo.Text = cPublic.DecryptString(dtCard.Rows[0]["Memo"].ToString());
            txtGroupName.Text = cPublic.DecryptString(dtCard.Rows[0]["GroupName"].ToString());
            txtStarred.Text = cPublic.DecryptString(dtCard.Rows[0]["Starred"].ToString());
        }



        TextView txtTitle;
        TextView txtExpiryDate;
        TextView txtUserName;
        TextView txtPassword;
        TextView txtURL;
        TextView txtSecurity;
        TextView txtMemo;
        TextView txtGroupName;
        TextView txtStarred;

        /// <summary>
        /// Each activity instance creates its own repository and utility object; none are shared
        /// with the list screen.
        /// </summary>
        DataRepository repo = new DataRepository();
        CommonUtilities cPublic = new CommonUtilities();
    }
}

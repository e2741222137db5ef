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
        CommonUtilities encrypPass = new CommonUtilities();
        TextView textView1, textView3, textView7, textView9, textView5;
        /// <summary>
        /// Shows one site's decrypted fields for the id the list screen stored in
        /// WebsiteListActivity.SelectedId.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            RequestWindowFeature(WindowFeatures.NoTitle);  // NoTitleBar
            SetContentView(Resource.Layout.WebsiteAnzeigenAlert);

            TextView label1 = FindViewById<TextView>(Resource.Id.textView1);
            label1.Text = "نمایش";
            label1.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Bold);
           
            textView1 = FindViewById<TextView>(Resource.Id.textView2);
            textView3 = FindViewById<TextView>(Resource.Id.textView4);
            textView7 = FindViewById<TextView>(Resource.Id.textView10);
            textView9 = FindViewById<TextView>(Resource.Id.textView12);
            textView5 = FindViewById<TextView>(Resource.Id.textView6);
            // SelectedId must be set before this activity starts; it is static, so it keeps the
            // last value chosen.
            fillFields(WebsiteListActivity.SelectedId);

        }

        /// <summary>
        /// Reads only the first returned row; an id with no matching row makes Rows[0] throw.
        /// </summary>
        private void fillFields(string Id)
        {
            DataTable DT = classDB.SELECT(Id);

            // Each stored field is decrypted on its own before it is shown; the column names must
            // match the stored table.
            textView1.Text = encrypPass.DecryptString(DT.Rows[0]["Title"].ToString());
            textView3.Text = encrypPass.DecryptString(DT.Rows[0]["Ziel"].ToString());
            textView7.Text = encrypPass.DecryptString(DT.Rows[0]["user"].ToString());
            textView9.Text = encrypPass.DecryptString(DT.Rows[0]["password"].ToString());
            textView5.Text = encrypPass.DecryptString(DT.Rows[0]["notiz"].ToString());

            // Value fields are bold and red, while the caption views below stay normal weight to
            // tell them apart.
            textView1.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Bold);
            textView1.SetTextColor(Color.Red);
            textView3.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Bold);
            textView3.SetTextColor(Color.Red);
            textView7.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Bold);
            textView7.SetTextColor(Color.Red);
            textView9.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Bold);
            textView9.SetTextColor(Color.Red);
            textView5.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Bold);
            textView5.SetTextColor(Color.Red);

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

using Android.Runtime;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Database.Sqlite;

namespace Activities
{
    /// <summary>
    /// Shows one stored entry read by the id held in ItemListActivity.selectedId; each field is
    /// stored encrypted and is decrypted before display.
    /// </summary>
    [Activity(Label = "My Activity")]
    public class RecordDetailActivity : Activity
    {
        TextView titleText, usernameText, passwordText, notesText;
        DataRepository repository = new DataRepository();
        CommonUtilities utilities = new CommonUtilities();
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // RequestWindowFeature must run before SetContentView, since Android rejects window
            // feature requests once content has been set.
            RequestWindowFeature(WindowFeatures.NoTitle);
            SetContentView(Resource.Layout.MainLayout);

            TextView headerText = FindViewById<TextView>(Resource.Id.textView1);
            headerText.Text = StringDecoder.DecodeString(7272);
            headerText.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Bold); //Bu kod hangi fontu kullanması gerektiğini belirtmektedir.

            titleText = FindViewById<TextView>(Resource.Id.MaindatabaseText2);
            usernameText = FindViewById<TextView>(Resource.Id.MaindatabaseText3);
            passwordText = FindViewById<TextView>(Resource.Id.MaindatabaseText4);
            notesText = FindViewById<TextView>(Resource.Id.MaindatabaseText0);

            // The id is read from a static field rather than from the Intent, so it is whatever
            // value was last written there when this screen starts.
            ShowRecord(ItemListActivity.selectedId);
        }
        //Alttaki kod, veritabanındaki verileri TextView'lerde gösterme işlemini yapmaktadır.
        void ShowRecord(string id)
        {
            
            System.Data.DataTable table = repository.GetRecord(id);
            // Only the first row is read; if GetRecord returns no rows, Rows[0] throws and the
            // screen fails to open.
            titleText.Text = utilities.DecryptString(table.Rows[0]["mTitle"].ToString());
            usernameText.Text = utilities.DecryptString(table.Rows[0]["mUsername"].ToString());
            passwordText.Text = utilities.DecryptString(table.Rows[0]["mPassword"].ToString());
            notesText.Text = utilities.DecryptString(table.Rows[0]["mNotes"].ToString());

            titleText.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Bold); //Bu kod hangi fontu kullanması gerektiğini belirtmektedir.
            // The four value fields are drawn bold and red while the four labels below stay normal
            // weight, which sets values apart from their captions.
            titleText.SetTextColor(Color.Red);
            usernameText.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Bold); //Bu kod hangi fontu kullanması gerektiğini belirtmektedir.
            usernameText.SetTextColor(Color.Red);
            passwordText.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Bold); //Bu kod hangi fontu kullanması gerektiğini belirtmektedir.
            passwordText.SetTextColor(Color.Red);
            notesText.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Bold); //Bu kod hangi fontu kullanması gerektiğini belirtmektedir.
            notesText.SetTextColor(Color.Red);

            TextView label1 = FindViewById<TextView>(Resource.Id.textView22);
            label1.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Normal); //Bu kod hangi fontu kullanması gerektiğini belirtmektedir.

            TextView label2 = FindViewById<TextView>(Resource.Id.textView23);
            label2.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Normal); //Bu kod hangi fontu kullanması gerektiğini belirtmektedir.

            TextView label3 = FindViewById<TextView>(Resource.Id.textView24);
            label3.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Normal); //Bu kod hangi fontu kullanması gerektiğini belirtmektedir.

            TextView label4 = FindViewById<TextView>(Resource.Id.textView25);
            label4.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Normal); //Bu kod hangi fontu kullanması gerektiğini belirtmektedir.
        }
    }
}

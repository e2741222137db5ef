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
    //This class is used for delivering data on the certain ID.
    [Activity(Label = "My Activity")]
    public class RecordSummaryActivity : Activity
    {
        TextView titleText, usernameText, passwordText, notesText;
        DataRepository repository = new DataRepository();
        CommonUtilities utilities = new CommonUtilities();
        /// <summary>
        /// Shows one entry's title, username, password and notes in a read-only view for the id the
        /// list screen stored in RecordListActivity.SelectedId.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // The feature must be requested before SetContentView.
            base.RequestWindowFeature(WindowFeatures.NoTitle);
            SetContentView(Resource.Layout.DetailViewLayout);

            TextView headerText = FindViewById<TextView>(Resource.Id.textView1);
            headerText.Text = StringDecoder.DecodeString(7551);
            headerText.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Bold); //Bu kod hangi fontu kullanması gerektiğini belirtmektedir.

            titleText = FindViewById<TextView>(Resource.Id.MaindatabaseText2);
            usernameText = FindViewById<TextView>(Resource.Id.DetailUsernameDatabase);
            passwordText = FindViewById<TextView>(Resource.Id.DetailPasswordDatabase);
            notesText = FindViewById<TextView>(Resource.Id.MaindatabaseText0);

            //SelectedId is a database id
            ShowRecord(RecordListActivity.SelectedId);
        }
        void ShowRecord(string id)
        {

            // The id is passed to GetRecords, the same call the list uses with an empty string,
            // and only the first row it returns is shown.
            System.Data.DataTable table = repository.GetRecords(id);
            // Rows[0] throws if no row matches the id, and each column value is decrypted before
            // it is put in a field.
            titleText.Text = utilities.DecryptString(table.Rows[0][StringDecoder.DecodeString(3265)].ToString());
            usernameText.Text = utilities.DecryptString(table.Rows[0][StringDecoder.DecodeString(5017)].ToString());
            passwordText.Text = utilities.DecryptString(table.Rows[0][StringDecoder.DecodeString(5044)].ToString());
            notesText.Text = utilities.DecryptString(table.Rows[0][StringDecoder.DecodeString(3369)].ToString());

            titleText.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Bold); //Bu kod hangi fontu kullanması gerektiğini belirtmektedir.
            // Values are bold and red while labels stay normal weight, so the stored data stands
            // out from its captions.
            titleText.SetTextColor(Color.Red);
            usernameText.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Bold); //Bu kod hangi fontu kullanması gerektiğini belirtmektedir.
            usernameText.SetTextColor(Color.Red);
            passwordText.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Bold); //Bu kod hangi fontu kullanması gerektiğini belirtmektedir.          
            passwordText.SetTextColor(Color.Red);
            notesText.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Bold); //Bu kod hangi fontu kullanması gerektiğini belirtmektedir.
            notesText.SetTextColor(Color.Red);


            //Aşağıdaki kodlar, konuya göre ayarlanmaktadır.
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

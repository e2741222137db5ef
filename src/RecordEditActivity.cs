/*
 * Shows a form for adding or editing a login record made of title, login, password and other text.
 * When RecordListActivity.SelectedId differs from a fixed decoded string, that record is read
 * through DataRepository. Its columns are decrypted into the fields, and itemfound is set so that
 * Save calls updateAccount instead of addAccount. An empty title blocks saving with an alert. A
 * successful save shows a toast and closes the activity, and Back closes it without writing.
 */
using System;

using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using System.Data;
namespace Activities
{
    [Activity(Label = "My Activity")]
    public class RecordEditActivity : Activity
    {
        /// <summary>
        /// The four boxes go to addAccount and updateAccount in this order: title, login, password,
        /// other.
        /// </summary>
        private EditText titleEdit, loginEdit, passwordEdit, otherEdit;
        private Button btnSave, btnBack;
        /// <summary>
        /// False until searchRecords succeeds. It decides on Save whether a new account is added or
        /// the selected one is updated.
        /// </summary>
        bool itemfound = false;
        DataRepository dbh = new DataRepository();
        CommonUtilities utilities = new CommonUtilities();
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Must come before SetContentView, since Android only accepts window features before
            // content is set.
            base.RequestWindowFeature(WindowFeatures.NoTitle);
           
            
            base.SetContentView(Resource.Layout.RecordEdit);
            TextView Title = (TextView)this.FindViewById(Resource.Id.txtHeader);
            // The header shows the add-mode text unless an existing record is loaded below.
            Title.Text = StringDecoder.DecodeString(7526);
           
            Title.SetTypeface(CommonUtilities.DefaultTypeface, Android.Graphics.TypefaceStyle.Bold);
            titleEdit = (EditText)this.FindViewById(Resource.Id.txtTitleEdit);
            loginEdit = (EditText)this.FindViewById(Resource.Id.txtLoginEdit);
            passwordEdit = (EditText)this.FindViewById(Resource.Id.txtPasswordEdit);
            otherEdit = (EditText)this.FindViewById(Resource.Id.txtOtherEdit);
            btnSave = (Button)this.FindViewById(Resource.Id.btnSaveRecord);
            btnBack = (Button)this.FindViewById(Resource.Id.btnBack);
            btnSave.Click += delegate(object sender, EventArgs e)
            {
                // A null or empty title stops here with an alert. Nothing is written and the form
                // stays open.
                if (string.IsNullOrEmpty(this.titleEdit.Text))
                {
                    CommonUtilities.ShowAlertDialog(StringDecoder.DecodeString(7749), StringDecoder.DecodeString(214), Resource.Drawable.ic_dialog_alert, this);
                    return;
                }

                if (!this.itemfound)
                {
                    dbh.addAccount(this.titleEdit.Text, this.loginEdit.Text, this.passwordEdit.Text,
                                    this.otherEdit.Text);
                    
                    CommonUtilities.ShowToast(StringDecoder.DecodeString(7968), this);
                }
                else
                {
                    // The id comes from the static RecordListActivity.SelectedId, read again at
                    // click time.
                    dbh.updateAccount(RecordListActivity.SelectedId, this.titleEdit.Text, this.loginEdit.Text,
                                       this.passwordEdit.Text, this.otherEdit.Text);
                    
                    CommonUtilities.ShowToast(StringDecoder.DecodeString(8007), this);
                }
                // Reached after either add or update, returning to the previous screen.
                this.Finish();
            };
            this.btnBack.Click += delegate(object sender, EventArgs e)
                                        {
                                            this.Finish();
                                        };
            // The decoded string marks "no selection". Any other value is loaded as an existing
            // record, and the header text is switched.
            if (RecordListActivity.SelectedId != StringDecoder.DecodeString(7446))
            {
                this.searchRecords(RecordListActivity.SelectedId);
                Title.Text = StringDecoder.DecodeString(7574);
            }
            // Styling runs last, using the typeface LoginActivity stored in
            // CommonUtilities.DefaultTypeface.
            this.SetTextViewsFontStyle();
        }
        private void SetTextViewsFontStyle()
        {
            btnSave.SetTypeface(CommonUtilities.DefaultTypeface, Android.Graphics.TypefaceStyle.Bold);
            btnBack.SetTypeface(CommonUtilities.DefaultTypeface, Android.Graphics.TypefaceStyle.Bold);

            // Four labels here, one per edit box.
            int[] labelIds = { Resource.Id.textLabel1, Resource.Id.textLabel2, Resource.Id.textLabel3, Resource.Id.textLabel4 };
            foreach (int labelId in labelIds)
            {
                TextView label = (TextView)this.FindViewById(labelId);
                label.SetTypeface(CommonUtilities.DefaultTypeface, Android.Graphics.TypefaceStyle.Normal);
            }

            titleEdit.SetTypeface(CommonUtilities.DefaultTypeface, Android.Graphics.TypefaceStyle.Normal);
            loginEdit.SetTypeface(CommonUtilities.DefaultTypeface, Android.Graphics.TypefaceStyle.Normal);
            passwordEdit.SetTypeface(CommonUtilities.DefaultTypeface, Android.Graphics.TypefaceStyle.Normal);
            otherEdit.SetTypeface(CommonUtilities.DefaultTypeface, Android.Graphics.TypefaceStyle.Normal);
        }
        /// <summary>
        /// Uses only the first row of the result, so a missing record makes Rows[0] throw. Each
        /// value is decrypted before display. itemfound is set only after all four fields are
        /// filled.
        /// </summary>
        private void searchRecords(String id)
        {
            DataTable dataTable = dbh.searchRecords(id);
            titleEdit.Text = utilities.DecryptString(dataTable.Rows[0][StringDecoder.DecodeString(3265)].ToString());
            loginEdit.Text = utilities.DecryptString(dataTable.Rows[0][StringDecoder.DecodeString(5017)].ToString());
            passwordEdit.Text = utilities.DecryptString(dataTable.Rows[0][StringDecoder.DecodeString(5044)].ToString());
            otherEdit.Text = utilities.DecryptString(dataTable.Rows[0][StringDecoder.DecodeString(3369)].ToString());
            itemfound = true;
        }
    }
}

/*
 * Shows a form for adding or editing a record made of a title, three numbered fields and a
 * free-text field. When WebsiteListActivity.SelectedId differs from a fixed decoded string, the
 * record with that id is read through DataRepository. Each column is decrypted into the matching
 * field, and itemfound is set so that Save updates the record instead of adding a new one. Save
 * refuses an empty title with an alert. Otherwise it writes the five fields, shows a toast and
 * closes the activity, as Back also does.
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
    public class ExtendedRecordActivity : Activity
    {
        /// <summary>
        /// These five boxes are handed to the repository in the same order on both add and update:
        /// title, field 1, field 2, field 3, other.
        /// </summary>
        private EditText titleEdit, fieldEdit1, fieldEdit2, fieldEdit3, otherEdit;
        private Button btnSave, btnBack;
        /// <summary>
        /// Chooses between add and update on Save. It starts false and becomes true only when
        /// searchExtendedRecords has filled every field.
        /// </summary>
        bool itemfound = false;
        DataRepository dbh = new DataRepository();
        CommonUtilities utilities = new CommonUtilities();
       
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Android requires window features to be requested before SetContentView adds content,
            // so these two calls must stay in this order.
            base.RequestWindowFeature(WindowFeatures.NoTitle);
            base.SetContentView(Resource.Layout.WebsiteEdit);
            TextView Title = (TextView)this.FindViewById(Resource.Id.txtHeader);
            // The header starts with the add-mode text. It is replaced further down only when an
            // existing record is loaded.
            Title.Text = StringDecoder.DecodeString(8052);
            Title.SetTypeface(CommonUtilities.DefaultTypeface, Android.Graphics.TypefaceStyle.Bold);
         
            this.titleEdit = (EditText)this.FindViewById(Resource.Id.txtTitleEdit);
            this.fieldEdit1 = (EditText)this.FindViewById(Resource.Id.txtFieldEdit1);
            this.fieldEdit2 = (EditText)this.FindViewById(Resource.Id.txtFieldEdit2);
            this.fieldEdit3 = (EditText)this.FindViewById(Resource.Id.txtFieldEdit3);
            this.otherEdit = (EditText)this.FindViewById(Resource.Id.txtOtherEdit);
            this.btnSave = (Button)this.FindViewById(Resource.Id.btnSaveRecord);
            this.btnBack = (Button)this.FindViewById(Resource.Id.btnBack);
            this.btnSave.Click += delegate(object sender, EventArgs e)
            {
                // A null or empty title shows an alert and returns before any write or Finish, so
                // the user stays on the form to correct it.
                if (string.IsNullOrEmpty(this.titleEdit.Text))
                {
                    CommonUtilities.ShowAlertDialog(StringDecoder.DecodeString(7749), StringDecoder.DecodeString(214), Resource.Drawable.ic_dialog_alert, this);
                    return;
                }

                if (!itemfound)
                {
                    // Add mode passes no id.
                    dbh.addExtendedAccount(titleEdit.Text, fieldEdit1.Text, fieldEdit2.Text, fieldEdit3.Text, otherEdit.Text);
                    CommonUtilities.ShowToast(StringDecoder.DecodeString(8110), this);
                }
                else
                {
                    // Update mode takes the id from WebsiteListActivity's static SelectedId, the
                    // same value that chose the record in OnCreate.
                    dbh.updateExtendedAccount(WebsiteListActivity.SelectedId, this.titleEdit.Text, this.fieldEdit1.Text, this.fieldEdit2.Text, this.fieldEdit3.Text, this.otherEdit.Text);
                    CommonUtilities.ShowToast(StringDecoder.DecodeString(8153), this);
                }
                // Both save paths close the form. An empty title never reaches this point.
                this.Finish();
            };
            this.btnBack.Click += delegate(object sender, EventArgs e)
            {
                this.Finish();
            };
            // Any id other than the decoded string is treated as an existing record. The click
            // handlers above only run later, so they still see the itemfound value set by this
            // load.
            if (WebsiteListActivity.SelectedId != StringDecoder.DecodeString(7446))
            {
                this.searchExtendedRecords(WebsiteListActivity.SelectedId);
                Title.Text = StringDecoder.DecodeString(8081);
            }
            // Runs after the optional load, so the typeface is applied to whatever text the fields
            // hold.
            this.SetTextViewsFontStyle();
        }
        /// <summary>
        /// Applies the shared CommonUtilities.DefaultTypeface, which LoginActivity sets when it
        /// starts: bold on both buttons, normal on the five labels and the five edit boxes.
        /// </summary>
        private void SetTextViewsFontStyle()
        {
            btnSave.SetTypeface(CommonUtilities.DefaultTypeface, Android.Graphics.TypefaceStyle.Bold);
            btnBack.SetTypeface(CommonUtilities.DefaultTypeface, Android.Graphics.TypefaceStyle.Bold);

            // One id for each of the five field labels.
            int[] labelIds = { Resource.Id.textLabel1, Resource.Id.textLabel2, Resource.Id.textLabel3, Resource.Id.textLabel4, Resource.Id.comments };
            foreach (int labelId in labelIds)
            {
                TextView label = (TextView)this.FindViewById(labelId);
                label.SetTypeface(CommonUtilities.DefaultTypeface, Android.Graphics.TypefaceStyle.Normal);
            }

            titleEdit.SetTypeface(CommonUtilities.DefaultTypeface, Android.Graphics.TypefaceStyle.Normal);
            fieldEdit2.SetTypeface(CommonUtilities.DefaultTypeface, Android.Graphics.TypefaceStyle.Normal);
            fieldEdit3.SetTypeface(CommonUtilities.DefaultTypeface, Android.Graphics.TypefaceStyle.Normal);
            fieldEdit1.SetTypeface(CommonUtilities.DefaultTypeface, Android.Graphics.TypefaceStyle.Normal);
            otherEdit.SetTypeface(CommonUtilities.DefaultTypeface, Android.Graphics.TypefaceStyle.Normal);
        }
        /// <summary>
        /// Reads only row 0 of the returned table, so at least one row is assumed. Each column is
        /// looked up by a decoded name and passed through DecryptString before display. itemfound
        /// is set last, so if any lookup or decrypt throws, the form stays in add mode.
        /// </summary>
        private void searchExtendedRecords(String id)
        {
            DataTable dataTable = dbh.searchRecordsExtended(id);
            titleEdit.Text = utilities.DecryptString(dataTable.Rows[0][StringDecoder.DecodeString(3265)].ToString());
            fieldEdit1.Text = utilities.DecryptString(dataTable.Rows[0][StringDecoder.DecodeString(5772)].ToString());
            fieldEdit2.Text = utilities.DecryptString(dataTable.Rows[0][StringDecoder.DecodeString(5795)].ToString());
            fieldEdit3.Text = utilities.DecryptString(dataTable.Rows[0][StringDecoder.DecodeString(5820)].ToString());
            otherEdit.Text = utilities.DecryptString(dataTable.Rows[0][StringDecoder.DecodeString(3369)].ToString());
            itemfound = true;
        }
    }
}

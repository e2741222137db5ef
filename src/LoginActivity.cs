/*
 * Acts as the entry screen that gates access to MainActivity with a password. OnCreate first calls
 * the repository's FirstRun, then loads the stored font choice into the static
 * CommonUtilities.DefaultTypeface before styling any view, because every view here takes that
 * typeface. A login click asks LoginCheck about the typed text. A match starts MainActivity and
 * finishes this screen; a mismatch shows an error message. When IsFirstRun reports true, the error
 * label is filled with a first-run message instead.
 */
using System;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Text.Method;

namespace Activities
{
    [Activity(Label = "My Activity")]
    public class LoginActivity : Activity
    {
        private EditText passwordEdit;
        private TextView errorLabel;
         /// <summary>
         /// The repository is created with the activity, so FirstRun and the font lookup use it
         /// before any view is styled.
         /// </summary>
         DataRepository dbh = new DataRepository();
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            base.RequestWindowFeature(WindowFeatures.NoTitle);

            base.SetContentView(Resource.Layout.Login);
           
            // Called before LoadFontSetting and IsFirstRun, which both read from the same
            // repository.
            dbh.FirstRun();
           

            // Must run before the SetTypeface calls below, which read
            // CommonUtilities.DefaultTypeface.
            LoadFontSetting();


            var btnLogin = FindViewById<Button>(Resource.Id.btnLogin);
            var btnLogin2 = FindViewById<Button>(Resource.Id.btnLogin2);
            this.passwordEdit = (EditText)this.FindViewById(Resource.Id.txtLoginPassword);
            TextView Title = (TextView)FindViewById(Resource.Id.txtHeader);
            errorLabel = (TextView)this.FindViewById(Resource.Id.lblError);
            Title.Text = StringDecoder.DecodeString(8202);
          
            btnLogin.Click += delegate(object sender, EventArgs e)
            {
                // A true result opens MainActivity. Finish then removes this screen, so Back from
                // MainActivity does not return here.
                if (dbh.LoginCheck(passwordEdit.Text))
                {
                    var intent = new Intent(this, typeof(MainActivity));
                this.StartActivity(intent);
                Finish();
                    
                }
                else
                {
                    // A false result only changes the label. The typed text stays and the user can
                    // try again.
                    errorLabel.Text = StringDecoder.DecodeString(8495);
                }
            };

            btnLogin.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Bold);
            btnLogin2.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Bold);
            passwordEdit.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Normal);
            Title.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Bold);
            errorLabel.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Bold);
            TextView passwordLabel = (TextView)FindViewById(Resource.Id.textLabel1);
            passwordLabel.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Normal);

           // Masks each typed character in the password box.
           passwordEdit.TransformationMethod = new PasswordTransformationMethod();
            btnLogin.SetTextColor(Color.White);
            btnLogin2.SetTextColor(Color.White);

            // Checked after all setup, so on a first run this text replaces whatever the label
            // held.
            if (dbh.IsFirstRun())
            {
                errorLabel.Text = StringDecoder.DecodeString(8229);
            }
        }
        /// <summary>
        /// Maps the stored font id to a font asset. Ids 1 to 6 each name an asset, and any other id
        /// falls back to the same asset as id 1. If getFont or CreateFromAsset throws, the
        /// exception is swallowed and DefaultTypeface keeps its earlier value.
        /// </summary>
        private void LoadFontSetting()
        {
            try
            {
                switch (dbh.getFont()) //Font ID
                {
                    case 2: //font id = 2
                        CommonUtilities.DefaultTypeface =
                            Typeface.CreateFromAsset(Android.App.Application.Context.Assets, StringDecoder.DecodeString(8310));
                        break;
                    case 1: //font id = 1
                        CommonUtilities.DefaultTypeface =
                            Typeface.CreateFromAsset(Android.App.Application.Context.Assets, StringDecoder.DecodeString(8343));
                        break;
                    case 3: //font id = 3
                        CommonUtilities.DefaultTypeface =
                            Typeface.CreateFromAsset(Android.App.Application.Context.Assets, StringDecoder.DecodeString(301));
                        break;
                    case 4: //font id = 4
                        CommonUtilities.DefaultTypeface =
                            Typeface.CreateFromAsset(Android.App.Application.Context.Assets, StringDecoder.DecodeString(8378));
                        break;
                    case 5: //font id = 5
                        CommonUtilities.DefaultTypeface =
                            Typeface.CreateFromAsset(Android.App.Application.Context.Assets, StringDecoder.DecodeString(8415));
                        break;
                    case 6: //font id = 6
                        CommonUtilities.DefaultTypeface =
                            Typeface.CreateFromAsset(Android.App.Application.Context.Assets, StringDecoder.DecodeString(8454));
                        break;
                    default: //any other, set default font
                        CommonUtilities.DefaultTypeface =
                            Typeface.CreateFromAsset(Android.App.Application.Context.Assets, StringDecoder.DecodeString(8343));
                        break;
                }
            }
            catch (Exception) { } //Catch error
        }

    }
}

/*
 * Shows a form for adding or editing a credential record with service, security PIN, username,
 * email, password, security questions and answers, comments and ids. OnCreate builds the view and
 * wires Save and Cancel. When RecordListActivity2.lastSelectedId is not the text "none", it calls
 * connectWithDB to decrypt that row into the fields and set flag. btnSave_OnClick uses flag to
 * pick UpdateData, keyed by the same static id, or InsertData, and passes all nine field values in
 * one fixed order. Afterwards it closes the activity.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System.Data;
using Mono.Data.Sqlite;

namespace Activities
{
	[Activity (Label = "My Activity")]			
	public class EntryFormActivity : Activity
	{
		//Campos a serem consultados
		EditText txt_service = null;
		EditText txt_segPin = null;
		EditText txt_username = null;
		EditText txt_email = null;
		EditText txt_password = null;
		EditText txt_securityQuestions = null;
		EditText txt_securityAnswers = null;
		EditText txt_comments = null;
		EditText txt_ids = null;

		//Botões
		Button btnSave = null;
		Button btnCancel = null;

		//Um flag que indica quando temos que editar um registro
		bool flag;
		//Base de dados
		DataRepository bl = new DataRepository ();
		/// <summary>
		/// This instance is used only for DecryptString. The alert, toast and typeface members are
		/// reached statically on the class.
		/// </summary>
		CommonUtilities Util = new CommonUtilities();
		
		//Eventos
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			// This must come before SetContentView, because Android rejects window features
			// requested after the content has been set.
			RequestWindowFeature (WindowFeatures.NoTitle);

			//Pegando nossos campos do formulário
			SetContentView (Resource.Layout.Form);
			// This is the default title. OnCreate replaces it with "Edit" once a record is loaded.
			TextView tv = (TextView)FindViewById (Resource.Id.TitleText);
			tv.Text = "ADD or Edit a password";
			tv.SetTypeface (CommonUtilities.DefaultTypeface, TypefaceStyle.Bold);

			// The lookups must finish before connectWithDB and setFonts, since both write into
			// these fields. The comments input is found under the layout id txt_comment, not
			// txt_comments.
			txt_service = (EditText)FindViewById (Resource.Id.txt_service);
			txt_segPin = (EditText)FindViewById (Resource.Id.txt_segPin);
			txt_username = (EditText)FindViewById (Resource.Id.txt_username);
			txt_email = (EditText)FindViewById (Resource.Id.txt_email);
			txt_password = (EditText)FindViewById (Resource.Id.txt_password);
			txt_securityQuestions = (EditText)FindViewById (Resource.Id.txt_securityQuestions);
			txt_securityAnswers = (EditText)FindViewById (Resource.Id.txt_securityAnswers);
			txt_comments = (EditText)FindViewById (Resource.Id.txt_comment);
			txt_ids = (EditText)FindViewById (Resource.Id.txt_ids);

			btnSave = (Button)FindViewById (Resource.Id.btnSave);
			btnCancel = (Button)FindViewById (Resource.Id.btnCancel);
			//Adicionando eventos
			btnSave.Click += btnSave_OnClick;
			btnCancel.Click += btnCancel_OnClick;

			// The literal "none" means no record was chosen. The form then stays empty and flag
			// stays false, so Save inserts a new row.
			if (RecordListActivity2.lastSelectedId != "none") {
				connectWithDB (RecordListActivity2.lastSelectedId);
				tv.Text = "Edit";
			}
			// Runs last because it touches every view found above, including the texts loaded by
			// connectWithDB.
			setFonts ();
		}

		/// <summary>
		/// Método que define a fonte
		/// </summary>
		protected void setFonts(){
			// Applies the shared default typeface: bold on the two buttons, and normal on the nine
			// labels and the nine inputs of the Form layout.
			btnSave.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Bold);
			btnCancel.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Bold);
			TextView service2 = (TextView)FindViewById(Resource.Id.txt_service_text);
			service2.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Normal);
			TextView segurityPin = (TextView)FindViewById(Resource.Id.seg_pin);
			segurityPin.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Normal);
			TextView username = (TextView)FindViewById(Resource.Id.username);
			username.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Normal);
			TextView email = (TextView)FindViewById(Resource.Id.Email);
			email.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Normal);
			TextView password = (TextView)FindViewById(Resource.Id.txt_password_text);
			password.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Normal);
			TextView securityQuestins = (TextView)FindViewById(Resource.Id.SecurityQuestins);
			securityQuestins.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Normal);
			TextView securityAnswers = (TextView)FindViewById(Resource.Id.SecurityAnswers);
			securityAnswers.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Normal);
			TextView comments = (TextView)FindViewById(Resource.Id.comments);
			comments.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Normal);
			TextView uid1 = (TextView)FindViewById(Resource.Id.labelUid);
			uid1.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Normal);
			txt_service.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Normal);
			txt_segPin.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Normal);
			txt_username.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Normal);
			txt_email.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Normal);
			txt_password.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Normal);
			txt_securityQuestions.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Normal);
			txt_securityAnswers.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Normal);
			txt_comments.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Normal);
			txt_ids.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Normal);
		}
		
		/// <summary>
		/// Método que carrega dos dados no banco de dados
		/// </summary>
		/// <param name="id">Identificador</param>
		protected void connectWithDB(string id){
			// Loads one credential row by id, decrypts each stored column into its field, and
			// switches the form into edit mode.
			// Only the first row is read, so the id must match at least one row. An empty table
			// makes Rows[0] throw before any field is filled.
			DataTable dtSecret = bl.SelectDataWhere(id);
			txt_service.Text = Util.DecryptString(dtSecret.Rows[0]["service"].ToString());
			// Some column names differ from the field names: segpin, questions and answers fill
			// the PIN, security question and security answer inputs.
			txt_segPin.Text = Util.DecryptString(dtSecret.Rows[0]["segpin"].ToString());
			txt_username.Text = Util.DecryptString(dtSecret.Rows[0]["username"].ToString());
			txt_email.Text = Util.DecryptString(dtSecret.Rows[0]["email"].ToString());
		    txt_password.Text = Util.DecryptString(dtSecret.Rows[0]["password"].ToString());
			txt_securityQuestions.Text = Util.DecryptString(dtSecret.Rows[0]["questions"].ToString());
			txt_securityAnswers.Text = Util.DecryptString(dtSecret.Rows[0]["answers"].ToString());
			txt_comments.Text = Util.DecryptString(dtSecret.Rows[0]["comments"].ToString());
			txt_ids.Text = Util.DecryptString(dtSecret.Rows[0]["ids"].ToString());

			// Marks edit mode. Nothing in this class sets flag back to false, so every save after
			// a load updates.
			flag = true;
		}
		
		//Eventos
		
		/// <summary>
		/// método engatilhado faz a insersão ou update no banco
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">The event data.</param>
		void btnSave_OnClick(object sender, EventArgs e){
			// Only service is required, and a value of spaces passes because IsNullOrEmpty does
			// not trim. On failure an alert shows and nothing is written.
			if(string.IsNullOrEmpty(txt_service.Text)) {
					CommonUtilities.ShowAlertDialog("Pelo menos o campo service deve ser preenchido!", "Atenção", Resource.Drawable.ic_dialog_alert, this);
			}else{
				//Update data
				if(flag){
					// The row to overwrite is RecordListActivity2.lastSelectedId, read at this
					// moment. All nine arguments are strings in the order service, PIN, username,
					// email, password, questions, answers, comments, ids. A swap here would still
					// compile and would store values in the wrong columns.
					bl.UpdateData (RecordListActivity2.lastSelectedId, txt_service.Text, txt_segPin.Text,
					               txt_username.Text, txt_email.Text,
					               txt_password.Text, txt_securityQuestions.Text,
					               txt_securityAnswers.Text, txt_comments.Text,
					               txt_ids.Text);
					CommonUtilities.ShowToast("Registro atualizado!", this);
				}
				else{
					// This branch runs when no record was loaded, and it keeps the same argument
					// order as UpdateData without the id.
					bl.InsertData (txt_service.Text, txt_segPin.Text,
					               txt_username.Text, txt_email.Text,
					               txt_password.Text, txt_securityQuestions.Text,
					               txt_securityAnswers.Text, txt_comments.Text,
					               txt_ids.Text);
					CommonUtilities.ShowToast("Registro inserido!", this);
				}
				// Reached only after a write, so the form closes only when the service field was
				// filled.
				Finish ();
			}
		}
		
		/// <summary>
		/// método engatilhado fecha a Activity
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">The event data.</param>
		void btnCancel_OnClick(object sender, EventArgs e){
			// Closes without writing, so any edits in the fields are dropped.
			Finish ();
		}
	}	
}

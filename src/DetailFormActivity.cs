/*
 * Shows a form for adding or editing a link record with service, link, comments and ids fields.
 * OnCreate builds the view and wires Save and Cancel. When ItemListActivity.selectedId is not the
 * text "none", it loads that record through connectWithDB, which decrypts each column into its
 * field and sets flag. btnSave_OnClick reads flag to choose between InsertLinkData and
 * UpdateLinkData, the latter keyed by the same static selectedId, and then closes the activity.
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
	public class DetailFormActivity : Activity
	{
		//Campos a serem consultados
		EditText txt_service = null;
		EditText txt_link = null;
		EditText txt_comments = null;
		EditText txt_ids = null;

		//Botões
		Button btnSave = null;
		Button btnCancel = null;

		//Um flag que indica quando temos que editar um registro
		bool flag;
		//Base de dados
		DataRepository bl = new DataRepository ();
		CommonUtilities Util = new CommonUtilities();
		
		//Eventos
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			// This must run before SetContentView, because Android rejects window features
			// requested after the content has been set.
			RequestWindowFeature (WindowFeatures.NoTitle);

			//Pegando nossos campos do formulário
			SetContentView (Resource.Layout.Form2);
			TextView tv = (TextView)FindViewById (Resource.Id.TitleText);
			tv.Text = "ADD or Edit a links";
			tv.SetTypeface (CommonUtilities.DefaultTypeface, TypefaceStyle.Bold);

			// The fields are looked up here, before connectWithDB and setFonts run, because both
			// of them write into these fields.
			txt_service = (EditText)FindViewById (Resource.Id.txt_service);
			txt_link = (EditText)FindViewById (Resource.Id.txt_link);
			txt_comments = (EditText)FindViewById (Resource.Id.txt_comments);
			txt_ids = (EditText)FindViewById (Resource.Id.txt_ids);

			btnSave = (Button)FindViewById (Resource.Id.btnSave);
			btnCancel = (Button)FindViewById (Resource.Id.btnCancel);
			//Adicionando eventos
			btnSave.Click += btnSave_OnClick;
			btnCancel.Click += btnCancel_OnClick;

			// The literal "none" means no record was chosen. In that case the form stays blank and
			// flag stays false, so Save inserts.
			if (ItemListActivity.selectedId != "none") {
				connectWithDB (ItemListActivity.selectedId);
				tv.Text = "Edit";
			}
			setFonts ();
		}

		/// <summary>
		/// Método que define a fonte
		/// </summary>
		protected void setFonts(){
			// Applies the shared default typeface: bold on the two buttons and normal on the
			// labels and inputs of the Form2 layout.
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
			txt_service.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Normal);
			txt_link.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Normal);
			txt_comments.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Normal);
			txt_ids.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Normal);
		}
		
		/// <summary>
		/// Método que carrega os dados no banco de dados
		/// </summary>
		/// <param name="id">Identificador</param>
		protected void connectWithDB(string id){
			// Only the first returned row is used. If no row comes back, Rows[0] throws before any
			// field changes.
			DataTable dtSecret = bl.SelectLinkDataWhere(id);
			txt_service.Text = Util.DecryptString(dtSecret.Rows[0]["service"].ToString());
			txt_link.Text = Util.DecryptString(dtSecret.Rows[0]["link"].ToString());
			txt_comments.Text = Util.DecryptString(dtSecret.Rows[0]["comments"].ToString());
			txt_ids.Text = Util.DecryptString(dtSecret.Rows[0]["ids"].ToString());
			
			// Marks edit mode. Nothing in this class sets flag back to false.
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
			// not trim. On failure an alert shows and the activity stays open.
			if(string.IsNullOrEmpty(txt_service.Text)) {
				CommonUtilities.ShowAlertDialog("Pelo menos o campo service deve ser preenchido!", "Atenção", Resource.Drawable.ic_dialog_alert, this);
			}else{
				//inserção
				if(!flag){
					// Inserts when no record was loaded. Otherwise it updates the row named by
					// ItemListActivity.selectedId, which is read again here rather than kept from
					// OnCreate.
					bl.InsertLinkData (txt_service.Text, txt_link.Text,
					               txt_comments.Text, txt_ids.Text);

					CommonUtilities.ShowToast("Registro inserido!", this);
				}else{
					//edição
					bl.UpdateLinkData (ItemListActivity.selectedId, txt_service.Text, txt_link.Text,
					               txt_comments.Text, txt_ids.Text);

					CommonUtilities.ShowToast("Registro atualizado!", this);
				}
				// Reached only after a write, so a failed validation never closes the form.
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

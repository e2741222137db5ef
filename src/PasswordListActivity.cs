/*
 * Shows a menu list and sends each tapped row to a dialog or to another activity. A tapped row's
 * position is looked up in menuItems to get its Mid, and the Mid picks the action. Each dialog's
 * controls and this activity are kept in a small handler object, and that object's click method
 * does the work when the dialog button is pressed. The font dialog fills fontItems and records the
 * picked id in selectedFontId. Its confirm button stores that id and loads the matching asset into
 * the shared CommonUtilities.DefaultTypeface, which later SetTypeface calls read.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using PasswordSaver;

namespace Activities
{
	[Activity (Label = "My Activity")]
	public class PasswordListActivity : Activity
	{
		ListView listView;
		Button btnExit;
		/// <summary>
		/// Rebuilt each time the font dialog opens; spinner positions index straight into it, so it
		/// must be the same list the spinner's adapter was given.
		/// </summary>
		List<ListItem> fontItems;
		/// <summary>
		/// The chosen font id kept as a string, written by OnFontSelected and parsed back to an int
		/// by the confirm handler.
		/// </summary>
		string selectedFontId;
		/// <summary>
		/// A row's position in listView is its index here; LoadMenuItems replaces this list
		/// together with the adapter so the two stay aligned.
		/// </summary>
		List<ListItem2> menuItems;
		ItemListAdapter adapter;
		/// <summary>
		/// The dialog handlers reach this repository through their activity field.
		/// </summary>
		DataRepository database = new DataRepository();
		CommonUtilities utilities = new CommonUtilities();
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			base.RequestWindowFeature (WindowFeatures.NoTitle);
			this.SetContentView (Resource.Layout.Main1);
			Android.Widget.TextView txtTitle = (Android.Widget.TextView)FindViewById (Resource.Id.txtTitle);
			txtTitle.Text = "کلمه عبور جدید خود را ذخیره کنید";
			// The typeface is read once here, so a later font change does not restyle this title.
			txtTitle.SetTypeface (CommonUtilities.DefaultTypeface, TypefaceStyle.Bold);
			// listView must be assigned before LoadMenuItems runs below, because that method sets
			// its adapter.
			this.listView = (ListView)FindViewById (Resource.Id.lv);
			this.btnExit = (Button)FindViewById (Resource.Id.btnAdd);
			// The btnAdd button is wired to OnExitClicked, which finishes this activity.
			this.btnExit.Click += new global::System.EventHandler (this.OnExitClicked);
			this.btnExit.Text = "افزودن پسورد جدید";
			LoadMenuItems ();
			this.btnExit.SetTypeface (CommonUtilities.DefaultTypeface, TypefaceStyle.Bold);
			RegisterForContextMenu (this.listView);
			this.listView.ItemClick += new global::System.EventHandler<global::Android.Widget.AdapterView.ItemClickEventArgs>(this.OnListItemClick);
		}
		/// <summary>
		/// Maps a row to its Mid. With the list LoadMenuItems builds, position 0 gives Mid 1 and
		/// opens the add-entry dialog, and position 2 gives Mid 3 and opens the backup dialog. A
		/// Mid outside 1 to 4 does nothing.
		/// </summary>
		void OnListItemClick (object sender, global::Android.Widget.AdapterView.ItemClickEventArgs e)
		{
			ListItem2 item = this.menuItems[e.Position];
			string mid = item.Mid.ToString ();
			if (mid == "1") {
				this.ShowAddEntryDialog ();
			} else if (mid == "2") {
				this.ShowFontDialog ();
			} else if (mid == "3") {
				this.ShowBackupDialog ();
			} else if (mid == "4") {
				this.OpenFileList ();
			}
		}
		/// <summary>
		/// The dialog, its text field and this activity are stored in one handler object, and the
		/// save button is wired to that object, so the click works on this dialog's own controls.
		/// </summary>
		void ShowAddEntryDialog ()
		{
			Android.Widget.TextView txtMessage;
			Android.Widget.TextView txtGrp;
			PasswordListActivity.AddEntryDialogHandler handler = new PasswordListActivity.AddEntryDialogHandler ();
			handler.activity = this;
			handler.dialog = new global::Android.App.Dialog (this);
			handler.dialog.SetContentView (Resource.Layout.Dialog1);
			handler.dialog.SetTitle ("پسورد جدید");
			txtMessage = (Android.Widget.TextView)handler.dialog.FindViewById (Resource.Id.txtMessage1);
			txtGrp = (Android.Widget.TextView)handler.dialog.FindViewById (Resource.Id.txtGrp);
			txtMessage.SetTypeface (CommonUtilities.DefaultTypeface, TypefaceStyle.Normal);
			txtGrp.SetTypeface (CommonUtilities.DefaultTypeface, TypefaceStyle.Normal);
			txtMessage.Text = "نام گروه";
			txtGrp.Text = "";
			handler.dialog.Show ();
			handler.input = (Android.Widget.EditText)handler.dialog.FindViewById (Resource.Id.txtGroupName);
			// The entry field takes any text here, and the text is passed to AddEntry unchanged.
			handler.input.InputType = Android.Text.InputTypes.ClassText;
			Android.Widget.Button btnSave = (Android.Widget.Button)handler.dialog.FindViewById (Resource.Id.BtnSaveGroupName);
			handler.input.SetTypeface (CommonUtilities.DefaultTypeface, TypefaceStyle.Normal);
			btnSave.SetTypeface (CommonUtilities.DefaultTypeface, TypefaceStyle.Normal);
			btnSave.Click += new global::System.EventHandler (handler.OnSaveClicked);
		}
		void ShowFontDialog ()
		{
			Spinner spFonts;
			Button btnSave;
			Android.Widget.TextView txtGrp;
			ListItem item1;
			ListItem item2;
			ListItem item3;
			ListItem item4;
			ListItem item5;
			ListItem item6;
			PasswordListActivity.ChooseOptionDialogHandler handler = new PasswordListActivity.ChooseOptionDialogHandler ();
			handler.activity = this;
			handler.dialog = new global::Android.App.Dialog (this);
			handler.dialog.SetContentView (Resource.Layout.Dialog2);
			handler.dialog.SetTitle ("تنظیمات ظاهری");
			handler.dialog.Show ();
			spFonts = (Spinner)handler.dialog.FindViewById (Resource.Id.spFonts);
			btnSave = (Button)handler.dialog.FindViewById (Resource.Id.BtnSaveGroupName);
			// A new list each time, so ids 1 to 6 sit at positions 0 to 5 and OnFontSelected can
			// look up a font by position.
			this.fontItems = new List<ListItem> ();
			txtGrp = (Android.Widget.TextView)handler.dialog.FindViewById (Resource.Id.txtMessage1);
			txtGrp.Text = "فونت دلخواه را انتخاب کنید:";
			txtGrp.SetTypeface (CommonUtilities.DefaultTypeface, TypefaceStyle.Normal);
			btnSave.SetTypeface (CommonUtilities.DefaultTypeface, TypefaceStyle.Bold);
			item1 = new ListItem ();
			item1.DisplayItem = "بدون فونت";
			item1.id = 1;
			this.fontItems.Add (item1);
			item2 = new ListItem ();
			item2.DisplayItem = "فونت دلخواه شما";
			item2.id = 2;
			this.fontItems.Add (item2);
			item3 = new ListItem ();
			item3.DisplayItem = "فونت غزل";
			item3.id = 3;
			this.fontItems.Add (item3);
			item4 = new ListItem ();
			item4.DisplayItem = "فونت روزگار";
			item4.id = 4;
			this.fontItems.Add (item4);
			item5 = new ListItem ();
			item5.DisplayItem = "فونت ترافیک";
			item5.id = 5;
			this.fontItems.Add (item5);
			item6 = new ListItem ();
			item6.DisplayItem = "فونت روزنامه";
			item6.id = 6;
			this.fontItems.Add (item6);
			spFonts.Adapter = new SimpleListAdapter (this, this.fontItems);
			// A selection only records the id; nothing is stored or applied until the dialog
			// button's handler runs.
			spFonts.ItemSelected += new global::System.EventHandler<global::Android.Widget.AdapterView.ItemSelectedEventArgs>(this.OnFontSelected);
			btnSave.Click += new global::System.EventHandler (handler.OnConfirmClicked);
		}
		/// <summary>
		/// Loads the font asset for an id into the shared typeface; id 1 and any unknown id load
		/// the same file. For example, id 4 loads fonts/rooz.ttf. If loading throws, the catch
		/// leaves the previous typeface in place.
		/// </summary>
		void ApplyFont (int fontId)
		{
			try {
				switch (fontId) {
				case 2:
					CommonUtilities.DefaultTypeface = Typeface.CreateFromAsset (Android.App.Application.Context.Assets, "fonts/FARSNSKH.TTF");
					break;
				case 1:
					CommonUtilities.DefaultTypeface = Typeface.CreateFromAsset (Android.App.Application.Context.Assets, "fonts/DroidSansPersian.ttf");
					break;
				case 3:
					CommonUtilities.DefaultTypeface = Typeface.CreateFromAsset (Android.App.Application.Context.Assets, "fonts/ghazal.ttf");
					break;
				case 4:
					CommonUtilities.DefaultTypeface = Typeface.CreateFromAsset (Android.App.Application.Context.Assets, "fonts/rooz.ttf");
					break;
				case 5:
					CommonUtilities.DefaultTypeface = Typeface.CreateFromAsset (Android.App.Application.Context.Assets, "fonts/traffic.ttf");
					break;
				case 6:
					CommonUtilities.DefaultTypeface = Typeface.CreateFromAsset (Android.App.Application.Context.Assets, "fonts/tarikh.ttf");
					break;
				default:
					CommonUtilities.DefaultTypeface = Typeface.CreateFromAsset (Android.App.Application.Context.Assets, "fonts/DroidSansPersian.ttf");
					break;
				}
			} catch (global::System.Exception) {
			}
		}
		/// <summary>
		/// Picking the third spinner row gives position 2, whose ListItem has id 3, so
		/// selectedFontId becomes "3", which ApplyFont later maps to fonts/ghazal.ttf.
		/// </summary>
		void OnFontSelected (object sender, global::Android.Widget.AdapterView.ItemSelectedEventArgs e)
		{
			ListItem item = this.fontItems [e.Position];
			this.selectedFontId = item.id.ToString ();
		}
		/// <summary>
		/// Uses the same layout as the add-entry dialog, but its handler passes the typed text and
		/// this activity to FileBackupHelper.BackupDatabase.
		/// </summary>
		void ShowBackupDialog ()
		{
			Android.Widget.TextView txtMessage;
			Android.Widget.TextView txtGrp;
			PasswordListActivity.BackupDialogHandler handler = new PasswordListActivity.BackupDialogHandler ();
			handler.activity = this;
			handler.backupHelper = new FileBackupHelper ();
			handler.dialog = new global::Android.App.Dialog (this);
			handler.dialog.SetContentView (Resource.Layout.Dialog1);
			handler.dialog.SetTitle ("پسورد جدید");
			txtMessage = (Android.Widget.TextView)handler.dialog.FindViewById (Resource.Id.txtMessage1);
			txtGrp = (Android.Widget.TextView)handler.dialog.FindViewById (Resource.Id.txtGrp);
			txtMessage.SetTypeface (CommonUtilities.DefaultTypeface, TypefaceStyle.Normal);
			txtGrp.SetTypeface (CommonUtilities.DefaultTypeface, TypefaceStyle.Normal);
			txtMessage.Text = "عنوان پسورد جدید:";
			txtGrp.Text = "پسورد دلخواه:";
			handler.dialog.Show ();
			handler.input = (Android.Widget.EditText)handler.dialog.FindViewById (Resource.Id.txtGroupName);
			handler.input.InputType = Android.Text.InputTypes.ClassText;
			Android.Widget.Button btnSave = (Android.Widget.Button)handler.dialog.FindViewById (Resource.Id.BtnSaveGroupName);
			handler.input.SetTypeface (CommonUtilities.DefaultTypeface, TypefaceStyle.Normal);
			btnSave.SetTypeface (CommonUtilities.DefaultTypeface, TypefaceStyle.Normal);
			btnSave.Click += new global::System.EventHandler (handler.OnBackupClicked);
		}
		/// <summary>
		/// This activity is not finished here, so returning from the file list runs OnResume.
		/// </summary>
		void OpenFileList ()
		{
			Android.Content.Intent intent = new Intent (this, typeof(FileListActivity));
			this.StartActivity (intent);
		}
		/// <summary>
		/// Rebuilds the menu list and its adapter each time the activity comes back to the front.
		/// </summary>
		protected override void OnResume ()
		{
			base.OnResume ();
			LoadMenuItems ();
		}
		void OnExitClicked (object sender, global::System.EventArgs e)
		{
			this.Finish ();
		}
		/// <summary>
		/// Builds four rows with Mid 1 to 4 in order, so each row's Mid equals its position plus
		/// one; OnListItemClick relies on these values.
		/// </summary>
		void LoadMenuItems ()
		{
			this.menuItems = new List<ListItem2> ();
			ListItem2 item1 = new ListItem2 ();
			item1.MTitle = "کلمه عبور جدید";
			item1.Mid = 1;
			item1.Txt1 = "";
			item1.Txt2 = "";
			item1.Image = Resource.Drawable.a1;
			this.menuItems.Add (item1);
			ListItem2 item2 = new ListItem2 ();
			item2.MTitle = "ایجاد دسته جدید";
			item2.Mid = 2;
			item2.Txt1 = "";
			item2.Txt2 = "";
			item2.Image = Resource.Drawable.a2;
			this.menuItems.Add (item2);
			ListItem2 item3 = new ListItem2 ();
			item3.MTitle = "تغییر شکل ظاهری";
			item3.Mid = 3;
			item3.Txt1 = "";
			item3.Txt2 = "";
			item3.Image = Resource.Drawable.a0;
			this.menuItems.Add (item3);
			ListItem2 item4 = new ListItem2 ();
			item4.MTitle = "بروزرسانی برنامه";
			item4.Mid = 4;
			item4.Txt1 = "";
			item4.Txt2 = "";
			item4.Image = Resource.Drawable.a3;
			this.menuItems.Add (item4);
			this.adapter = new ItemListAdapter (this, this.menuItems);
			this.listView.Adapter = this.adapter;
		}
		/// <summary>
		/// Holds the controls of one add-entry dialog for its save click.
		/// </summary>
		private sealed class AddEntryDialogHandler
		{
			public Dialog dialog;
			public EditText input;
			public PasswordListActivity activity;
			public void OnSaveClicked (object sender, EventArgs e)
			{
				// Empty text shows a toast and leaves the dialog open for another try. Any other
				// text closes the dialog, is saved through the repository, and brings up a
				// different toast.
				if (this.input.Text != "") {
					this.dialog.Dismiss ();
					this.activity.database.AddEntry (this.input.Text);
					CommonUtilities.ShowToast (StringDecoder.DecodeString (9994), this.activity);
					return;
				}
				CommonUtilities.ShowToast (StringDecoder.DecodeString (10039), this.activity);
			}
		}
		private sealed class ChooseOptionDialogHandler
		{
			public Dialog dialog;
			public PasswordListActivity activity;
			/// <summary>
			/// The id is stored before the typeface is loaded. A failing font load is caught inside
			/// ApplyFont, so the dialog still closes.
			/// </summary>
			public void OnConfirmClicked (object sender, EventArgs e)
			{
				this.activity.database.SaveFontSetting (int.Parse (this.activity.selectedFontId));
				this.activity.ApplyFont (int.Parse (this.activity.selectedFontId));
				this.dialog.Dismiss ();
			}
		}
		private sealed class BackupDialogHandler
		{
			public FileBackupHelper backupHelper;
			public Dialog dialog;
			public EditText input;
			public PasswordListActivity activity;
			/// <summary>
			/// Closes the dialog before backing up. Unlike the add-entry handler, it does not check
			/// whether the text is empty.
			/// </summary>
			public void OnBackupClicked (object sender, EventArgs e)
			{
				this.dialog.Dismiss ();
				this.backupHelper.BackupDatabase (this.activity, this.input.Text);
			}
		}
	}
}

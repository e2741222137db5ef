/*
 * Lists the .db files in the psdb folder under external storage as a single-choice checked list,
 * then restores the checked one through FileBackupHelper when the button is pressed. LoadList
 * fills fileNames and the adapter from the same list, so a checked position in the list view is
 * also an index into fileNames. The restore result appears in an alert whose OK button closes the
 * activity; with nothing checked, a toast is shown and the activity stays open.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.IO;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Database;
using Android.Database.Sqlite;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Util;
using Android.Widget;
using Android.Views.InputMethods;
using System.Timers;
using Java.IO;

namespace Activities {
	[Activity (Label = "My Activity")]
	public class FileListActivity : Activity{
		private ListView listView;
		private Button retButton;
		/// <summary>
		/// Base names of the backup files, without the .db extension, in the same order as the list
		/// rows.
		/// </summary>
		private List<string> fileNames;

		protected override void OnCreate (Bundle bundle)
		{
			//Show title of WindowManager and Set content view as "list_layout.axml"
			base.OnCreate (bundle);
			RequestWindowFeature (WindowFeatures.NoTitle);
			//Create your application here
			SetContentView (Resource.Layout.list_layout);

			//Show title text
			TextView titleView;
			titleView = (TextView)FindViewById (Resource.Id.list_title);

			Resources rs = Resources;
			titleView.Text = rs.GetString (Resource.String.top_data_rst);
			Typeface font = CommonUtilities.DefaultTypeface;
			titleView.SetTypeface (font, Android.Graphics.TypefaceStyle.Bold);

			//List view object instance
			listView = (ListView)FindViewById (Resource.Id.listcontent);
			retButton = (Button)FindViewById (Resource.Id.retButton);
			retButton.Click += new EventHandler (this.OnRestoreClick);
			retButton.Text = rs.GetString (Resource.String.button_ok);

			//Source Method
			LoadList ();

			//Set Button, List text font
			retButton.SetTypeface (font, Android.Graphics.TypefaceStyle.Bold);
			RegisterForContextMenu (listView);
		}

		private void OnRestoreClick (object sender, EventArgs e)
		{
			string selectedItem = null;

			// The sparse array can hold entries for positions whose value is false, so only
			// entries with a true value count; the last true one wins, and in single-choice mode
			// there is at most one.
			Android.Util.SparseBooleanArray checkedItems = this.listView.CheckedItemPositions;
			int index = 0;
			while (index < checkedItems.Size ()) {
				if (checkedItems.ValueAt (index)) {
					// Maps the list position back to a name, e.g. position 1 in ["a", "b"] gives
					// "b", which is then restored as "b.db".
					selectedItem = fileNames.ElementAt (checkedItems.KeyAt (index));
				}
				index += 1;
			}

			if (selectedItem != null) {
				FileBackupHelper backupHelper = new FileBackupHelper ();
				bool restored = backupHelper.RestoreDatabase (selectedItem + ".db");			
				ShowMessage (restored ? "Restore completed." : "Restore failed.", "OK", Resource.Drawable.icon, this);
			} else {
				Resources rs = Resources;
				Toast.MakeText (this, rs.GetString (Resource.String.toast3), ToastLength.Long).Show ();
			}
		}
	
		private void LoadList ()
		{ 
			// Method source
			fileNames = new List<string> ();
			var sdCard = Android.OS.Environment.ExternalStorageDirectory;
			DirectoryInfo di = new DirectoryInfo (sdCard + "/" + "psdb");
			// Only files ending in .db are picked up; the extension is stripped below and added
			// back on restore.
			FileInfo[] files = di.GetFiles ("*.db");
			foreach (FileInfo fileSingleName in files) {
				fileNames.Add (Path.GetFileNameWithoutExtension (fileSingleName.Name));
			}

			listView.Adapter = new ArrayAdapter (this, Android.Resource.Layout.SimpleListItemChecked, fileNames);
			listView.ChoiceMode = ChoiceMode.Single;
		}

		public void ShowMessage (string message, string title, int iconId, Context context)
		{
			// Show Message Box Method
			AlertDialog.Builder builder = new AlertDialog.Builder (context);
			builder.SetMessage (message);
			builder.SetIcon (iconId);
			builder.SetTitle (title);
			builder.SetNeutralButton ("OK", OnMessageClosed);
			builder.Show ();
		}

		private void OnMessageClosed (object sender, Android.Content.DialogClickEventArgs e)
		{
			// Closing the result dialog ends this activity.
			Finish ();
		}
	}
}

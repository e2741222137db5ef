using System;
using System.Text;
using System.Collections.Generic;
using System.Data;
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
	public class RecordListActivity2 : Activity{
		private ListView listView;
		private Button retButton;
		/// <summary>
		/// This is set before each StartActivity so the started screen can read which record is
		/// meant. The value "none" means a new record.
		/// </summary>
		public static string lastSelectedId;
		private List<ListItem2> items;
		private ItemListAdapter adapter;
		/// <summary>
		/// The handler is created once and reused for every delete dialog. It is static and its
		/// target is a static method, so it holds no activity.
		/// </summary>
		private static EventHandler<DialogClickEventArgs> cancelHandler;

		DataRepository repository = new DataRepository ();
		DataTable table = new DataTable ();
		CommonUtilities utilities = new CommonUtilities ();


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
			titleView.Text = rs.GetString (Resource.String.main_account_title);
			Typeface font = CommonUtilities.DefaultTypeface;
			titleView.SetTypeface (font, Android.Graphics.TypefaceStyle.Bold);

			//List view object instance
			listView = (ListView) FindViewById (Resource.Id.listcontent);
			retButton = (Button)FindViewById (Resource.Id.retButton);
			retButton.Click += new EventHandler (this.OnAddClick);

			//set list content text font
			retButton.SetTypeface (font, Android.Graphics.TypefaceStyle.Bold);

			// set list event hander
			LoadList ();
			// This makes a long press on a row open the menu built in OnCreateContextMenu.
			RegisterForContextMenu (listView);
			listView.ItemClick += new EventHandler<Android.Widget.AdapterView.ItemClickEventArgs> (this.OnListItemClick);
		}

		// item click event method for list view
		void OnListItemClick (object sender, Android.Widget.AdapterView.ItemClickEventArgs e)
		{                  
			ListItem2 selectedItem = items[e.Position];

			lastSelectedId = selectedItem.Mid.ToString ();
			Intent intent1 = new Intent (this, typeof(SummaryActivity));
			StartActivity (intent1);
		}

		// Context Menu Call Back
		public override void OnCreateContextMenu (IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo)
		{
			//Menu Function IMenuItem changing
			base.OnCreateContextMenu (menu, v, menuInfo);

			Resources rs = Resources;
			menu.SetHeaderTitle (rs.GetString (Resource.String.edit_title));

			// The item ids 1, 2 and 3 must match the cases in OnContextItemSelected.
			menu.Add (0, 1, 1, rs.GetString (Resource.String.edit_mod));
			menu.Add (0, 2, 2, rs.GetString (Resource.String.edit_cpy));
			menu.Add (0, 3, 3, rs.GetString (Resource.String.edit_del));
		}

		// this method is called when the context menu is selected
		public override bool OnContextItemSelected (IMenuItem item)
		{
			//Cast AdapterContextMenuInfo information to menuInfo Object
			var menuInfo = (Android.Widget.AdapterView.AdapterContextMenuInfo)item.MenuInfo;

			//Choose Itme Method
			switch (item.ItemId) {
			// menuInfo.Position indexes items because the adapter was built from that list.
			case 1:
				// call the method for edit
				ListItem2 selectedItem = items[menuInfo.Position];
				EditRecord (selectedItem.Mid, menuInfo.Position);
				return true;
			case 2:
				// call the method for copy
				selectedItem = items[menuInfo.Position];
				CopyRecord (selectedItem.Mid, menuInfo.Position);
				return true;
			case 3:
				// call the method for delete
				selectedItem = items[menuInfo.Position];
				DeleteRecord (selectedItem.Mid, menuInfo.Position);
				return true;
			// Ids other than 1 to 3 go to the base handler.
			default:
				return base.OnContextItemSelected (item);
			}
		}

		// delete method searching the selected item
		private void DeleteRecord (int itemId, int position)
		{               
			// Asking user whether or not delete this item
			Resources rs = Resources;
			var alert = new AlertDialog.Builder (this);

			// The scroll position is saved before the dialog so the list can return there after
			// its adapter is replaced.
			int savedPosition = listView.FirstVisiblePosition;

			alert.SetMessage (rs.GetString (Resource.String.edit_del_note));
			alert.SetIcon (Resource.Drawable.icon);
			alert.SetTitle (rs.GetString (Resource.String.edit_del));
			alert.SetPositiveButton (rs.GetString (Resource.String.button_ok), (sender, e) =>
				{                 
					// delete method
					repository.DeleteRecord (itemId);              
					// itemId and position were captured when the menu opened. The row is dropped
					// from the local list instead of reloading from the repository.
					items.RemoveAt (position);
					// A new adapter resets the scroll, which is why SetSelection follows.
					listView.Adapter = new ItemListAdapter (this, items);
					Toast.MakeText (this, rs.GetString (Resource.String.toast2), ToastLength.Short).Show ();
					listView.SetSelection (savedPosition);
				});

			if (cancelHandler == null)
				cancelHandler = new EventHandler<DialogClickEventArgs> (OnCancelDialog);
			alert.SetNeutralButton (rs.GetString (Resource.String.button_cancel), cancelHandler);
			alert.Show ();
		}

		private void CopyRecord (int itemId, int position)
		{
			// copy method, taking selected id
			lastSelectedId = itemId.ToString ();
			Intent intent1 = new Intent (this, typeof(EntryFormActivity));
			StartActivity (intent1);
		}

		private void EditRecord (int itemId, int position)
		{
			// set global value to selected listview position for editing activity
			lastSelectedId = itemId.ToString ();
			// Editing and a plain click both open SummaryActivity for the chosen id.
			Intent intent1 = new Intent (this, typeof(SummaryActivity));
			StartActivity (intent1);
		}

		protected override void OnResume ()
		{
			//Refresh list contents
			base.OnResume ();
			// OnResume also runs right after OnCreate, so the list loads twice on first start. It
			// reloads after returning from the edit and entry screens to show their changes.
			LoadList ();
		}

		private void OnAddClick (object sender, EventArgs e)
		{
			// "none" marks a new record for EntryFormActivity
			lastSelectedId = "none";
			Intent intent1 = new Intent (this, typeof(EntryFormActivity));
			StartActivity (intent1);
		}

		private void LoadList ()
		{ 
			// method source
			table = repository.GetRecords ("");			
			items = new List<ListItem2> ();

			// Every text column is decrypted for display. userid is parsed as is, so a non-numeric
			// value makes int.Parse throw.
			foreach (DataRow dr in table.Rows) {
				items.Add (new ListItem2 () {
					// connect db data with list contents
					MTitle = utilities.DecryptString (dr [ "site" ].ToString ()),
					Mid = int.Parse (dr [ "userid" ].ToString ()),
					Txt1 = utilities.DecryptString (dr [ "login" ].ToString ()),
					Txt2 = utilities.DecryptString (dr [ "week" ].ToString ()),
					Image = Resource.Drawable.login_icon
				});
			}
			adapter = new ItemListAdapter (this, items);
			listView.Adapter = adapter;
		}

		// Exit dialog choice method
		private static void OnCancelDialog (object sender, DialogClickEventArgs e)
		{
		}
	}
}

/*
 * Shows the main menu as a list of six icon entries and routes each tap to another activity.
 * LoadMenuItems builds items and the adapter from the same list, so a tapped position indexes
 * items directly, and OnListItemClick chooses the destination from the entry's Mid rather than its
 * position. The button below the list opens a fixed web address through the system's view intent,
 * which hands it to whatever app handles web links.
 */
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
	public class MainActivity : Activity
	{
		private ListView listView;
		/// <summary>
		/// Menu entries in display order; LoadMenuItems must fill this before any click is handled.
		/// </summary>
		private List<ListItem2> items;
		private ImageItemAdapter adapter;

		DataRepository repository = new DataRepository ();
		CommonUtilities utilities = new CommonUtilities ();

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			RequestWindowFeature (WindowFeatures.NoTitle);
			//Create your application here
			SetContentView (Resource.Layout.main_list_layout);

			TextView titleView;
			titleView = (TextView)FindViewById (Resource.Id.list_title);

			Resources rs = Resources;
			titleView.Text = rs.GetString (Resource.String.main_account_title);
			Typeface font = CommonUtilities.DefaultTypeface;
			titleView.SetTypeface (font, Android.Graphics.TypefaceStyle.Bold);

			listView = (ListView) FindViewById (Resource.Id.listcontent);
			listView.ItemClick += new EventHandler<Android.Widget.AdapterView.ItemClickEventArgs> (this.OnListItemClick);
			LoadMenuItems ();

			Button button = FindViewById<Button> (Resource.Id.retButton);
			button.Click += delegate {
				Android.Content.Intent intent;
				// ActionView with an http URI lets Android pick a browser or other handler for the
				// page.
				intent = new Android.Content.Intent (Android.Content.Intent.ActionView, Android.Net.Uri.Parse ("http://www.vendor.example/"));
				StartActivity (intent);
			};
		}

		// item click event method for list view
		void OnListItemClick (object sender, Android.Widget.AdapterView.ItemClickEventArgs e)
		{                  
			ListItem2 selectedItem = items[e.Position];
			// Mid is compared as text, e.g. Mid 4 becomes "4" and opens RecordListActivity; a Mid
			// outside 1 to 6 matches no branch and the tap does nothing.
			string strFid = selectedItem.Mid.ToString();

			Android.Content.Intent intent;

			if (strFid == "1") {
				intent = new Android.Content.Intent (this, typeof(ItemListActivity));
				StartActivity (intent);
			}
			//Start another Activity to show detail list
			if (strFid == "2") {
				intent = new Android.Content.Intent (this, typeof(RecordListActivity2));
				StartActivity (intent);
			}
			if (strFid == "3") {
				intent = new Android.Content.Intent (this, typeof(WebsiteListActivity));
				StartActivity (intent);
			}
			if (strFid == "4") {
				intent = new Android.Content.Intent (this, typeof(RecordListActivity));
				StartActivity (intent);
			}
			if (strFid == "5") {
				intent = new Android.Content.Intent (this, typeof(PasswordListActivity));
				StartActivity (intent);
			}
			if (strFid == "6") {
				// Mid 6 leaves the menu by finishing this activity instead of starting another.
				Finish ();
			}
		}

		private void LoadMenuItems ()
		{
			items = new List<ListItem2> ();

			Resources rs = Resources;
			// The order of these Add calls sets the on-screen order, while Mid sets where a tap
			// leads, so reordering entries keeps navigation intact but changing a Mid changes it.
			// Txt1 and Txt2 are left empty for every entry.
			items.Add (new ListItem2 () {
				MTitle = rs.GetString (Resource.String.login_chg_acc),
				Mid = 1,
				Txt1 = "",
				Txt2 = "",
				Image = Resource.Drawable.listview_icon_login_chg
			});
			items.Add (new ListItem2 () {
				MTitle = rs.GetString (Resource.String.login_mgr_acc),
				Mid = 2,
				Txt1 = "",
				Txt2 = "",
				Image = Resource.Drawable.listview_icon_login_reg
			});
			items.Add (new ListItem2 () {
				MTitle = rs.GetString (Resource.String.login_exp_acc),
				Mid = 3,
				Txt1 = "",
				Txt2 = "",
				Image = Resource.Drawable.listview_icon_login_exp
			});
			items.Add (new ListItem2 () {
				MTitle = rs.GetString (Resource.String.login_bak_data),
				Mid = 4,
				Txt1 = "",
				Txt2 = "",
				Image = Resource.Drawable.listview_icon_login_bak
			});
			items.Add (new ListItem2 () {
				MTitle = rs.GetString (Resource.String.login_inp_acc),
				Mid = 5,
				Txt1 = "",
				Txt2 = "",
				Image = Resource.Drawable.listview_icon_login_inp
			});
			items.Add (new ListItem2 () {
				MTitle = rs.GetString (Resource.String.login_plus_info),
				Mid = 6,
				Txt1 = "",
				Txt2 = "",
				Image = Resource.Drawable.listview_icon_login_set
			});

			adapter = new ImageItemAdapter (this, items);
			listView.Adapter = adapter;
		}
	}
}

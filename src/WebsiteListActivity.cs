using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using System.Data;
using System.Collections.Generic;
using PasswordPal;
using Android.Graphics;
using Android.Util;
using Java.Util.Concurrent;
using Mono.Data.Sqlite;

namespace Activities
{
    [Activity(Label = "ليست وب سايت ها")]
    public class WebsiteListActivity : Activity
    {
        ListView listView1 ;
        Button buttonNewSite;
        /// <summary>
        /// Static so the detail and edit screens can read it after StartActivity; it holds a record
        /// id as text, or the new-record marker (text 7446) when a site is being added.
        /// </summary>
        public static String SelectedId;//ID WebSeite aus gewählte List of Web
        private List<ListItem2> siteList;
        private ItemListAdapter adapter;
        DataRepository classDB = new DataRepository();
        DataTable DTable = new DataTable();
        CommonUtilities utilities = new CommonUtilities();
        /// <summary>
        /// Lists the saved sites by decrypted title and routes taps to the detail screen and long
        /// presses to a context menu.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
          RequestWindowFeature(WindowFeatures.NoTitle);  // NoTitleBar
            SetContentView(Resource.Layout.Liste1_WebSite);

            TextView label1 = FindViewById<TextView>(Resource.Id.textView1);
            label1.Text = "لیست وب سایت ها";
            label1.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Bold);

            listView1 = FindViewById<ListView>(Resource.Id.listView1);
            buttonNewSite = FindViewById<Button>(Resource.Id.buttonNewSite);
            buttonNewSite.Click += ButtonNewSite_Click;
            buttonNewSite.Text = "سایت جدید";
            // The list is filled here and again in OnResume, so it reflects edits and deletions
            // made on the screens this activity starts.
            FillList();
            buttonNewSite.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Bold);

            // Long press opens the menu built in OnCreateContextMenu, whose item ids 1, 2 and 3
            // are matched in OnContextItemSelected.
            RegisterForContextMenu(listView1);
            listView1.ItemClick +=
                delegate (object sender, AdapterView.ItemClickEventArgs e)
                {
                    // The position indexes siteList, so siteList and the adapter must hold the
                    // same rows in the same order.
                    ListItem2 site = siteList[e.Position];
                    SelectedId = site.Mid.ToString();
                    var intent5 = new Intent(this, typeof(WebsiteDetailActivity));
                    StartActivity(intent5);
                };
        }
        public override void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo)
        {
            base.OnCreateContextMenu(menu, v, menuInfo);
            menu.SetHeaderTitle("ویرایش");
            menu.Add(0, 1, 1, "نمایش");
            menu.Add(0, 2, 2, "ویرایش");
            menu.Add(0, 3, 3, "حذف");

        }
        public override bool OnContextItemSelected(IMenuItem item)
        {
            // info.Position is the row that was long-pressed; it indexes siteList the same way a
            // tap does.
            AdapterView.AdapterContextMenuInfo info = (AdapterView.AdapterContextMenuInfo)item.MenuInfo;
            switch (item.ItemId)
            {
                //Ansehnen
                case 1:
                    ListItem2 site2 = siteList[info.Position];
                    showClicked(site2.Mid, info.Position);
                    return true;
                //Edit
                case 2:
                    ListItem2 site3 = siteList[info.Position];
                    EditClicked(site3.Mid, info.Position);
                    return true;
                //Delete
                case 3:
                    ListItem2 site1 = siteList[info.Position];
                    DeleteClicked(site1.Mid, info.Position);
                    return true;
                default:
                    return base.OnContextItemSelected(item);
            }
        }
        /// <summary>
        /// Deletes only after the user confirms; the neutral button closes the dialog and changes
        /// nothing.
        /// </summary>
        private void DeleteClicked(int siteId, int Pos)
        {
            // Captured before the dialog opens so the list can scroll back to the same place after
            // the adapter is replaced.
            var Ind = listView1.FirstVisiblePosition; // Save index

            AlertDialog.Builder builder = new AlertDialog.Builder(this);
            builder.SetMessage("برای پاک کردن ضربه بزنید").SetIcon(Resource.Drawable.Icon).SetTitle("حذف").SetPositiveButton("باشه", delegate {
                // The database row goes first, then the in-memory entry at Pos, keeping siteList
                // in step with the stored data without reloading it.
                classDB.DELETE(siteId);
                siteList.RemoveAt(Pos);
                // A new adapter over the shortened list redraws the rows and resets the scroll,
                // which SetSelection then restores.
                listView1.Adapter = new ItemListAdapter(this, siteList);
                Toast.MakeText(this, "حذف شد", ToastLength.Short).Show();
            listView1.SetSelection(Ind);
            }).SetNeutralButton("لغو", delegate (object sender, DialogClickEventArgs e) { }).Show();
        }
        private void EditClicked(int siteId, int Pos)
        {
            SelectedId = siteId.ToString();            
            var intent4 = new Intent(this, typeof(ExtendedRecordActivity));
            StartActivity(intent4);

        }
        private void showClicked(int siteId, int Pos)
        {
            SelectedId = siteId.ToString();            
            var intent4 = new Intent(this, typeof(WebsiteDetailActivity));
            StartActivity(intent4);
        }
        /// <summary>
        /// Runs again each time the user returns from the detail or edit screen.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            FillList();
        }

        private void ButtonNewSite_Click(object sender, EventArgs e)
        {
            SelectedId = StringDecoder.DecodeString(7446);
            var intent1 = new Intent(this, typeof(ExtendedRecordActivity));
            StartActivity(intent1);
        }

        /// <summary>
        /// Rebuilds siteList and the adapter from scratch; the empty argument to SELECT is passed
        /// for the full list, and each stored title is decrypted before display.
        /// </summary>
        private void FillList()
        {
            DTable = classDB.SELECT("");
            siteList = new List<ListItem2>();
                foreach (DataRow row in DTable.Rows)
                {
                siteList.Add(new ListItem2
                    {
                    MTitle = utilities.DecryptString(row["Title"].ToString()),
                    Mid = Int32.Parse(row["Id"].ToString()),
                    Txt1 = "",
                    Txt2 = "",
                    Image = Resource.Drawable.key2
                });
                }
            adapter = new ItemListAdapter(this, siteList);
            listView1.Adapter = adapter;
            
        }
    }
}

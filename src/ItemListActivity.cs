/*
 * Shows stored records as a list of decrypted titles and routes the user from it to other screens.
 * Tapping a row or choosing View opens RecordDetailActivity, Edit and New open DetailFormActivity,
 * and Delete asks for confirmation before removing the record from storage and from the list. No
 * Intent extras are set, so the chosen id is left in the static selectedId before each
 * StartActivity. FillList rebuilds the list on OnCreate and again on every OnResume, so changes
 * made on another screen show up on return.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Database;
using System.Data;



namespace Activities
{
    [Activity(Label = "My Activity")]
    public class ItemListActivity : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            //In order to Hide Title bar
            RequestWindowFeature(WindowFeatures.NoTitle);


            SetContentView(Resource.Layout.Main20);
            TextView txtHeader = FindViewById<TextView>(Resource.Id.ViewCardTitle);
            txtHeader.Text = StringDecoder.DecodeString(7199);
            txtHeader.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Bold);

            lv1 = FindViewById<ListView>(Resource.Id.listView1);
            btn_new = FindViewById<Button>(Resource.Id.btnNew);
            btn_new.Click += btn_new_Click;
            btn_new.Text = "New";
            // FillList assigns lv1.Adapter, so lv1 must be found above before this call.
            FillList();
            btn_new.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Bold);

          


            // Registering the list makes a long press raise OnCreateContextMenu for the row
            // pressed.
            RegisterForContextMenu(lv1);

            lv1.ItemClick+=lv1_itemclick;
            

           
        }
     
        void lv1_itemclick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // e.Position indexes MyListData directly, which holds only because the adapter is
            // always built from this same list in the same order.
            ListItem2 selectedItem = MyListData[e.Position];
            selectedId = selectedItem.Mid.ToString();

            Intent intent = new Intent(this, typeof(RecordDetailActivity));
            StartActivity(intent);

        }
         

        public override void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo)
        {
            base.OnCreateContextMenu(menu, v, menuInfo);
                menu.SetHeaderTitle("Options");
                // The item ids 1, 2 and 3 given here are the cases OnContextItemSelected switches
                // on, so they must change together.
                menu.Add(0, 1, 1, "View");
                menu.Add(0, 2, 2, "Edit");
                menu.Add(0, 3, 3, "Delete");
        }


        //this code is for content menu items bind
        public override bool OnContextItemSelected(IMenuItem item)
        {
            // The cast holds because the menu was registered on a ListView, and Position is the
            // pressed row's index into MyListData.
            AdapterView.AdapterContextMenuInfo menuInfo = (AdapterView.AdapterContextMenuInfo)item.MenuInfo;
            switch (item.ItemId)
            {
                case 1:
                    ListItem2 viewItem = MyListData[menuInfo.Position];
                  
                    ViewList(viewItem.Mid, menuInfo.Position);
                    return true;
                case 2:
                    ListItem2 editItem = MyListData[menuInfo.Position];
                    
                    EditList(editItem.Mid, menuInfo.Position);
                    return true;
                case 3:
                    ListItem2 deleteItem = MyListData[menuInfo.Position];
              
                    DeleteRecord(deleteItem.Mid, menuInfo.Position);
                    return true;
                default:
                    return base.OnContextItemSelected(item);

            }
        }

        void DeleteRecord(int id, int position)
        {
            // The scroll position is read before the dialog so the list can be scrolled back after
            // the adapter is replaced.
            var currentPosition = lv1.FirstVisiblePosition;
            Android.App.AlertDialog.Builder alertDiag = new Android.App.AlertDialog.Builder(this);
            alertDiag.SetMessage("Are you sure want to delete ?");
            alertDiag.SetIcon(Resource.Drawable.alert);
            alertDiag.SetTitle("Delete");
            alertDiag.SetPositiveButton("Yes", (senderAlert, args) =>
                {
                   // Storage is updated by record id and the in-memory list by row index. For
                   // example, deleting row 2 of 5 leaves 4 rows, and the old row 3 becomes row 2
                   // in the rebuilt adapter.
                   repo.DeleteCard(id);
                   MyListData.RemoveAt(position);
                   lv1.Adapter = new ItemListAdapter(this, MyListData);
                    Android.Widget.Toast.MakeText(this, "Record Is Deleted", Android.Widget.ToastLength.Short).Show();
                    lv1.SetSelection(currentPosition);

                });
            // The No button does nothing beyond closing the dialog, so nothing is deleted.
            alertDiag.SetNeutralButton("No", delegate { });
            alertDiag.Show();

        }
        
        void EditList(int id, int position)
        {
            selectedId = id.ToString();
            Intent intent = new Intent(this, typeof(DetailFormActivity));
            StartActivity(intent);
        }

        void ViewList(int id, int position)
        {
            selectedId = id.ToString();
            Intent intent = new Intent(this, typeof(RecordDetailActivity));
            StartActivity(intent);
        }
    

        protected override void OnResume()
        {
            base.OnResume();
            // OnResume also runs right after OnCreate, so on first start the list is loaded twice;
            // on return from another screen it picks up edits and additions.
            FillList();
        }
        void btn_new_Click(object sender, EventArgs e)
        {
            // New stores a decoded string, not a record id, in selectedId before opening the form.
            selectedId = StringDecoder.DecodeString(7446);
            Intent intent = new Intent(this, typeof(DetailFormActivity));
            StartActivity(intent);
        }

        void FillList()
        {
            // this code if for selecting and display data to the list
            // An empty filter string is passed to GetCardList for the whole list.
            dtCustom = repo.GetCardList(string.Empty);
            
            MyListData = new List<ListItem2>();
            
            
            foreach(DataRow dr in dtCustom.Rows)
            {
                // int.Parse throws if the id column holds non-numeric text; a DBNull title becomes
                // an empty string before decryption, and every row gets the same icon and empty
                // Txt1 and Txt2.
                MyListData.Add(new ListItem2() { MTitle = cPublic.DecryptString(dr["Title"].ToString()), Mid = int.Parse(dr["id"].ToString()), Txt1 = "", Txt2 = "", Image = Resource.Drawable.list_icon_card });


            }
            Adapter = new ItemListAdapter(this, MyListData);
            
            
            lv1.Adapter = this.Adapter;

        }

       
        
        
        ListView lv1;
        Button btn_new;
        /// <summary>
        /// Static, so the value is shared by all instances and stays set until it is overwritten.
        /// </summary>
        public static string selectedId;
        DataRepository repo = new DataRepository();
        DataTable dtCustom = new DataTable();
        List<ListItem2> MyListData;
        ItemListAdapter Adapter;
        CommonUtilities cPublic = new CommonUtilities();
    }
}

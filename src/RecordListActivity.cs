using System;
using System.Collections.Generic;
using Android.Runtime;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Database.Sqlite;

namespace Activities
{
    /// <summary>
    /// Lists saved accounts by decrypted title; a tap opens the summary and a long press offers
    /// view, edit and delete.
    /// </summary>
    [Activity(Label = "My Activity")]
    public class RecordListActivity : Activity
    {
        ListView listView;
        Button addButton;
        //This is for delivering database id.
        public static string SelectedId = null;

        List<ListItem2> items;
        ItemListAdapter adapter;
        DataRepository repository = new DataRepository();
        System.Data.DataTable table = new System.Data.DataTable();
        CommonUtilities utilities = new CommonUtilities();


        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            RequestWindowFeature(WindowFeatures.NoTitle);
            SetContentView(Resource.Layout.ListviewLayout);

            TextView headerText = FindViewById<TextView>(Resource.Id.textView1);
            headerText.Text = StringDecoder.DecodeString(7499);
            headerText.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Bold); //Bu kod hangi fontu kullanması gerektiğini belirtmektedir.

            listView = FindViewById<ListView>(Resource.Id.MainListView);

            addButton = FindViewById<Button>(Resource.Id.MainListViewAddAccount);
            addButton.Click += OnAddClick;
            addButton.Text = StringDecoder.DecodeString(7526);
            //Sadece bu Listviewdaki veriler listelensin diye bu protocol ayarlanmıştır.
            LoadList();
            addButton.SetTypeface(CommonUtilities.DefaultTypeface, TypefaceStyle.Bold); //Bu kod hangi fontu kullanması gerektiğini belirtmektedir.

            //Burada context menü(Long Clicked Menü) ekleniyor.
            RegisterForContextMenu(listView);

            //Bu kod ise veritabanındaki hangi verinin hangi ID'de olduğunu belirtiyor.
            listView.ItemClick += OnItemClick;
        }
        void OnItemClick(object sender, Android.Widget.AdapterView.ItemClickEventArgs e)
        {
            // e.Position indexes items directly, so items must stay in the same order as the rows
            // the adapter shows.
            var selectedItem = items[e.Position];
            // The id is handed to the next screen through this static field; it has to be set
            // before StartActivity so the new screen reads this entry.
            SelectedId = selectedItem.Mid.ToString();
            Intent intent = new Intent(this, typeof(RecordSummaryActivity));
            StartActivity(intent);
        }
        //Long Clicked Menü nesneleri ayarlanıyor.
        public override void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo)
        {
            base.OnCreateContextMenu(menu, v, menuInfo);
            menu.SetHeaderTitle(StringDecoder.DecodeString(7255));
            // The item ids 1, 2 and 3 given here must match the case labels in
            // OnContextItemSelected.
            menu.Add(0, 1, 1, StringDecoder.DecodeString(7551));
            menu.Add(0, 2, 2, StringDecoder.DecodeString(7574));
            menu.Add(0, 3, 3, StringDecoder.DecodeString(7599));
        }
        //Long Clicked Menü'den birini seçme işlemini belirlemek için gerekli kodlardır.
        public override bool OnContextItemSelected(IMenuItem item)
        {
            // The cast holds because the menu is registered only for listView, whose long press
            // supplies an AdapterContextMenuInfo.
            var info = (AdapterView.AdapterContextMenuInfo)item.MenuInfo;
            switch (item.ItemId)
            {
                case 1:
                    var summaryItem = items[info.Position];
                    OpenSummary(summaryItem.Mid, info.Position);
                    return true;
                case 2:
                    var editItem = items[info.Position];
                    OpenEdit(editItem.Mid, info.Position);
                    return true;
                case 3:
                    var deleteItem = items[info.Position];
                    ConfirmDelete(deleteItem.Mid, info.Position);
                    return true;
            }
            // Any other item id goes to the base handler, which returns false when nothing handles
            // it.
            return base.OnContextItemSelected(item);
        }
        //Silme işleminin yapıldığı bölümdür.
        void ConfirmDelete(int itemMid, int itemIndex)
        {
            Android.App.AlertDialog.Builder builder;
            //Bu kod ise gerekli ID'deki verileri istenilen pozisyona getiriyor
            int firstVisiblePosition = listView.FirstVisiblePosition;

            //Bu kod, silinmeden önce mesaj gelmesini sağlıyor.
            builder = new Android.App.AlertDialog.Builder(this);
            builder.SetMessage(StringDecoder.DecodeString(7618));
            builder.SetIcon(Resource.Drawable.ic_menu_delete);
            builder.SetTitle(StringDecoder.DecodeString(7599));
            builder.SetPositiveButton(StringDecoder.DecodeString(7432), (sender, e) =>
            {
                // The record is deleted only after the positive button is pressed; the neutral
                // button closes the dialog and leaves the record in place.
                repository.DeleteRecord(itemMid);
                // The row is removed from memory by its index as it was when the menu opened, so
                // the list matches the database without reading it again.
                items.RemoveAt(itemIndex);
                // A new adapter resets the scroll position, so the position saved before the
                // dialog opened is restored after it.
                listView.Adapter = new ItemListAdapter(this, items);
                Toast.MakeText(this, StringDecoder.DecodeString(9894), ToastLength.Short).Show();
                listView.SetSelection(firstVisiblePosition);
            });
            builder.SetNeutralButton(StringDecoder.DecodeString(7439), OnCancelClicked);
            builder.Show();
        }
        //Bu metot ise Detail View'e gitmek için kullandığımız metottur.
        void OpenSummary(int itemMid, int itemIndex)
        {
            SelectedId = itemMid.ToString();
            Intent intent = new Intent(this, typeof(RecordSummaryActivity));
            StartActivity(intent);
        }
        //Bu metot ise Edit View'e gitmek için kullandığımız metottur.
        void OpenEdit(int itemMid, int itemIndex)
        {
            SelectedId = itemMid.ToString();
            Intent intent = new Intent(this, typeof(RecordEditActivity));
            StartActivity(intent);

        }
        /// <summary>
        /// The list is read again each time this screen returns to the front, so edits and
        /// additions made on other screens appear here.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            LoadList();
        }
        void OnCancelClicked(object sender, Android.Content.DialogClickEventArgs e)
        {
        }
        //Veritabanındaki verileri listelemek için kullandığımız metottur.
        void LoadList()
        {
            // Both the table and the item list are replaced rather than cleared, so the adapter
            // built below always works on a fresh list.
            // The empty string is passed as the filter for listing records.
            table = repository.GetRecords("");
            items = new System.Collections.Generic.List<ListItem2>();
            foreach (System.Data.DataRow row in table.Rows)
            {
                items.Add(new ListItem2
                {
                    //MTitle is the database column for stating the Mtitle(Name).
                    MTitle = utilities.DecryptString(row[StringDecoder.DecodeString(3265)].ToString()),
                    //Mid is the database column for Mid(It is ID).
                    Mid = int.Parse(row[StringDecoder.DecodeString(3760)].ToString()),
                    //This is empty for delivering username to the custom Listview per every mail.
                    Txt1 = "",
                    //This is empty for delivering password to the custom Listview per every mail.
                    Txt2 = "",
                    //Image
                    Image = Resource.Drawable.ic_launcher
                });
            }
            adapter = new ItemListAdapter(this, items);
            // Replacing the adapter here, with OnCreate and OnResume both calling this method,
            // means the list is built twice on the first start.
            this.listView.Adapter = adapter;
        }
        //Bu kod tıklandığında Edit View'e gitmek için kullanılmaktadır.
        void OnAddClick(object sender, System.EventArgs e)
        {
            // The add button sets SelectedId to a fixed value before opening the edit screen,
            // instead of the id of an existing row.
            SelectedId = StringDecoder.DecodeString(7446);
            Intent intent = new Intent(this, typeof(RecordEditActivity));
            StartActivity(intent);
        }
  
    }
}

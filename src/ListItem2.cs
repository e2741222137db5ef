/*
 * Holds one list entry: a title, an image resource id, an integer id and two free text fields, all
 * readable and writable with no checks.
 */
using Android.App;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Content;
using Android.Graphics;
using Android.Content.Res;
using Java.IO;
using Java.Lang;

namespace Activities
{
    class ListItem2
    {
        string title; // MTitle
        int image; // Image
        int mid; // Mid
        string txt1; // Txt1
        string txt2; // Txt2
       
        /// <summary>
        /// Until they are set, strings stay null and the ints stay zero, so an unset Image is
        /// resource id 0.
        /// </summary>
        public ListItem2() { }

        public string MTitle
        {
            get { return this.title; }
            set { title = value; }
        }

        public int Image
        {
            get { return image; }
            set { image = value; }
        }

        public int Mid
        {
            get { return mid; }
            set { mid = value; }
        }

        public string Txt1
        {
            get { return txt1; }
            set { txt1 = value; }
        }

        public string Txt2
        {
            get { return txt2; }
            set { txt2 = value; }
        }

        /// <summary>
        /// Lets any view that shows the object as text display its title, which is null if none was
        /// set.
        /// </summary>
        public override string ToString() // for the Listview
        {
            return this.MTitle;
        }
    }
}

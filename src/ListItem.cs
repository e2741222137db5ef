/*
 * Holds display text with an integer id; ToString returns DisplayItem, which is null until it is
 * set.
 */
namespace Activities
{
    class ListItem
    {
        private string _DisplayItem;
        private int _id;


        public string DisplayItem
        {
            get { return _DisplayItem; }
            set { _DisplayItem = value; }
        }

        public int id
        {
            get { return _id; }
            set { _id = value; }
        }


        public override string ToString()
        {
           
            return DisplayItem;
        }
    }
}

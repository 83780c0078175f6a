/*
 * A plain row for the window and door lists, and UserControl11 sums price over the rows whose
 * active is true.
 */
using System.Windows;

namespace RalveTo
{
    [global::Autodesk.DesignScript.Runtime.IsVisibleInDynamoLibrary(false)]
    public class Shopping
    {
        public string nameCB { set; get; }
        public string nameOriginal { set; get; }
        public bool active { set; get; }
        public int quantity { set; get; }
        public double price { set; get; }
        public double uprice { set; get; }
    }
}

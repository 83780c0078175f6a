/*
 * Shows a modal window listing Component rows, lets the user sort them by clicking a column
 * header, and returns one chosen row through selected and booked. The caller fills items, whose
 * list is the ListView's ItemsSource, and reads the two public fields after the dialog closes with
 * DialogResult true. Replace leaves booked false and the apply button sets it true. Cancel closes
 * with false and leaves both fields untouched.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Autodesk.DesignScript.Runtime;

namespace RalveTo
{
    [IsVisibleInDynamoLibrary(false)]
    public partial class UserControl7: Window
    {
        /// <summary>
        /// Header of the column currently sorted and the arrow adorner drawn on it; both stay null
        /// until the first header click, and the null check in the click handler tests for that.
        /// </summary>
        private GridViewColumnHeader listViewSortCol = null;
        private SortAdorner listViewSortAdorner = null;
        
       
        public Component selected;
        public bool booked;
        public List<Component> items { get; set; }
        public UserControl7()
        {            
            InitializeComponent();
            items = new List<Component>();
            lvUsers.ItemsSource = items;            
        }    


        /// <summary>
        /// Each header's Tag must hold a Component property name, since it becomes the
        /// SortDescription path. Clicking the sorted header again flips the direction, and any
        /// other header starts ascending. Example: clicking cost three times gives ascending,
        /// descending, ascending, and then clicking gwp gives ascending.
        /// </summary>
        private void lvUsersColumnHeader_Click(object sender, RoutedEventArgs e)
        {
            GridViewColumnHeader headerClicked = sender as GridViewColumnHeader;
            string field = headerClicked.Tag.ToString();

            if (listViewSortCol != null)
            {
                // Only one sort key is kept: the old arrow is taken off its header and the
                // previous sort is cleared before the new one is added.
                AdornerLayer.GetAdornerLayer(listViewSortCol).Remove(listViewSortAdorner);
                lvUsers.Items.SortDescriptions.Clear();
            }

            ListSortDirection newDir = ListSortDirection.Ascending;
            if (listViewSortCol == headerClicked && listViewSortAdorner.Direction == newDir)
                newDir = ListSortDirection.Descending;

            listViewSortCol = headerClicked;
            listViewSortAdorner = new SortAdorner(listViewSortCol, newDir);
            AdornerLayer.GetAdornerLayer(listViewSortCol).Add(listViewSortAdorner);
            lvUsers.Items.SortDescriptions.Add(new SortDescription(field, newDir));
        }

        /// <summary>
        /// A double-click only enables the buttons. The row is read again when Replace or Book is
        /// pressed; with none highlighted, they do nothing.
        /// </summary>
        private void getSelectedItem(object sender, MouseButtonEventArgs e)
        {            
            if (lvUsers.SelectedItems.Count == 0)
                return;
            replace.IsEnabled = true;
            apply_button.IsEnabled = true;
            
        }

        private void cancel_button_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void replace_Click(object sender, RoutedEventArgs e)
        {
            if (lvUsers.SelectedItems.Count == 0)
                return;
            selected = (Component)lvUsers.SelectedItems[0];
            booked = false;
            DialogResult = true;
        }

        private void apply_button_Click(object sender, RoutedEventArgs e)
        {
            if (lvUsers.SelectedItems.Count == 0)
                return;
            selected = (Component)lvUsers.SelectedItems[0];
            booked = true;
            DialogResult = true;
        }
    }

    /// <summary>
    /// Sorting and display go by these property names, so a header Tag has to match one of them
    /// exactly.
    /// </summary>
    [IsVisibleInDynamoLibrary(false)]
    public class Component
    {
        public string name { get; set; }
        public int sizeDiff { get; set; }
        public string material { get; set; }
        public string quality { get; set; }
        public string id { get; set; }
        public double gwp { get; set; }
        public double cost { get; set; }
        public double gwpnew {get; set;}
        public double costnew { get; set;}
        public string function { get; set; }
        public string category { get; set; }
        

      public int thickness { get; set; }
    }
}

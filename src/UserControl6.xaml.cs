/*
 * Lets the user pick one component from a sortable list, decide whether it adds a new layer or
 * replaces an existing one, and returns the choice through public fields. Picking a row enables
 * the add and replace radios. The chosen mode fills the combobox from alllayerfunction or
 * layerfunction and sets replace. A combobox choice enables Apply, which stores the row in
 * selected. side records External / Top or Internal / Bottom and only matters in add mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace RalveTo
{
    /// <summary>
    /// Interaction logic for UserControl6.xaml
    /// </summary>
    /// 
    [Autodesk.DesignScript.Runtime.IsVisibleInDynamoLibrary(false)]
    public partial class UserControl6 : Window
    {
        public Component selected;
        public System.Collections.Generic.List<Component> items { get; set; } // component list
        /// <summary>
        /// Neither function list is assigned in this class; while one is null, the matching mode
        /// shows an empty combobox.
        /// </summary>
        public System.Collections.Generic.List<string> layerfunction;
        public System.Collections.Generic.List<string> alllayerfunction;
        public bool replace;

        public UserControl6()
        {
            InitializeComponent();
            items = new System.Collections.Generic.List<Component>();
            // The view keeps this List instance, which raises no change notifications, so rows
            // added after display do not appear without a refresh.
            lvUsers.ItemsSource = items;
        }

        private System.Windows.Controls.GridViewColumnHeader listViewSortCol = null;
        private SortAdorner listViewSortAdorner = null;

        // Sorting the listview
        private void lvUsersColumnHeader_Click(object sender, RoutedEventArgs e)
        {
            GridViewColumnHeader column = sender as GridViewColumnHeader;
            // The header's Tag holds the property name that is passed to SortDescription.
            string sortBy = column.Tag.ToString();
            if (listViewSortCol != null)
            {
                // Drops the old arrow and sort first, so only one column is ever sorted and
                // marked.
                AdornerLayer.GetAdornerLayer(listViewSortCol).Remove(listViewSortAdorner);
                lvUsers.Items.SortDescriptions.Clear();
            }

            ListSortDirection newDir = ListSortDirection.Ascending;
            // Only a second click on the ascending column flips it: the first click on a column
            // gives ascending, the next descending, the third ascending again, and switching
            // columns starts at ascending.
            if (listViewSortCol == column && listViewSortAdorner.Direction == newDir)
                newDir = ListSortDirection.Descending;

            listViewSortCol = column;
            listViewSortAdorner = new SortAdorner(listViewSortCol, newDir);
            AdornerLayer.GetAdornerLayer(listViewSortCol).Add(listViewSortAdorner);
            lvUsers.Items.SortDescriptions.Add(new SortDescription(sortBy, newDir));
        }

        // Methods
        private void getSelectedItem(Object sender, MouseButtonEventArgs e)
        {
            radio_add.IsEnabled = true;
            radio_replace.IsEnabled = true;
            border1.Visibility = Visibility.Hidden;
        }

        private void radio_add_Checked(object sender, RoutedEventArgs e)
        {
            combobox.IsEnabled = true;
            combobox.SelectedItem = null;
            combobox.ItemsSource = alllayerfunction;
            replace = false;
            textblock1.Text = "Select a function for the new layer";

            radio_externtop.IsEnabled = true;
            radio_internbottom.IsEnabled = true;

            border.Visibility = Visibility.Hidden;
        }

        private void radio_replace_Checked(object sender, RoutedEventArgs e)
        {
            combobox.IsEnabled = true;
            combobox.SelectedItem = null;
            combobox.ItemsSource = layerfunction;
            replace = true;
            textblock1.Text = "Select a layer to be replaced";

            // The side choice is locked in replace mode; side keeps whatever value it last had.
            radio_externtop.IsEnabled = false;
            radio_internbottom.IsEnabled = false;

            border.Visibility = Visibility.Visible;
        }

        private void combobox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Switching mode clears the choice, which raises this too and disables Apply again.
            apply_button.IsEnabled = combobox.SelectedItem != null;
        }

        private void apply_button_Click(object sender, RoutedEventArgs e)
        {
            // SelectionMode is Single, so index 0 is the one chosen row; with none, Apply waits.
            if (lvUsers.SelectedItems.Count == 0)
                return;
            selected = (Component)lvUsers.SelectedItems[0];
            DialogResult = true;
        }

        private void cancel_button_Click(object sender, RoutedEventArgs e)
        {
            // Clears the outputs so a caller reading them after a false result finds null.
            selected = null;
            combobox.SelectedItem = null;
            side = null;
            DialogResult = false;
        }

        public string side = "External / Top";
        private void radio_externtop_Checked(object sender, RoutedEventArgs e)
        {
            side = "External / Top";
        }

        private void radio_internbottom_Checked(object sender, RoutedEventArgs e)
        {
            side = "Internal / Bottom";
        }
    }
}

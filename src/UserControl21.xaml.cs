/*
 * Shows a sortable list of Component rows and records which row the user picked, whether a layer
 * is added or replaced, the layer function from the combo box, and the side. Clicking in the list
 * unlocks the add and replace options. Each option refills the combo box from its own function
 * list and clears the choice. Apply is enabled only once a function is chosen, and it still needs
 * a selected row. The public fields are both inputs and results: items, layerfunction and
 * alllayerfunction are filled beforehand, and selected, replace and side are set by the handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;


namespace RalveTo
{
    [Autodesk.DesignScript.Runtime.IsVisibleInDynamoLibrary(false)]
    public partial class UserControl21 : Window
    {
        /// <summary>
        /// A plain List raises no change notifications, so rows must be added before the list is
        /// displayed or the view must be refreshed.
        /// </summary>
        public List<Component> items { get; set; }
        //Codice per ordinare colonne
        private System.Windows.Controls.GridViewColumnHeader listViewSortCol = null;
        private SortAdorner listViewSortAdorner = null;

        //Other varaibles
        public Component selected;
        /// <summary>
        /// Replace mode only disables the side radios, so side keeps whichever value was last set.
        /// </summary>
        public string side = "External / Top";
        public List<string> layerfunction;
        public List<string> alllayerfunction;
        public bool replace;

        public UserControl21()
        {
            InitializeComponent();
            items = new List<Component>();
            this.lvUsers.ItemsSource = items;
        }



        private void lvUsersColumnHeader_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.GridViewColumnHeader column = (sender as System.Windows.Controls.GridViewColumnHeader);
            // The header's Tag holds the property path handed to SortDescription.
            string sortBy = column.Tag.ToString();
            if (listViewSortCol != null)
            {
                System.Windows.Documents.AdornerLayer.GetAdornerLayer(listViewSortCol).Remove(listViewSortAdorner);
                // Clearing first keeps the sort to a single column at a time.
                lvUsers.Items.SortDescriptions.Clear();
            }

            System.ComponentModel.ListSortDirection newDir = System.ComponentModel.ListSortDirection.Ascending;
            // Only a second click on the same column while it is ascending gives descending. For
            // example, three clicks on one header sort ascending, then descending, then ascending
            // again, and a click on another column starts that column ascending.
            if (listViewSortCol == column && listViewSortAdorner.Direction == newDir)
                newDir = System.ComponentModel.ListSortDirection.Descending;

            listViewSortCol = column;
            listViewSortAdorner = new SortAdorner(listViewSortCol, newDir);
            System.Windows.Documents.AdornerLayer.GetAdornerLayer(listViewSortCol).Add(listViewSortAdorner);
            lvUsers.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription(sortBy, newDir));
        }

        /// <summary>
        /// Clicking anywhere in the list unlocks the options even if no row ends up selected, so
        /// Apply checks for a row itself.
        /// </summary>
        private void getSelectedItem(object sender, MouseButtonEventArgs e)
        {
           
            radio_add.IsEnabled = true;
            radio_replace.IsEnabled = true;
            border1.Visibility = Visibility.Hidden;

        }

        private void radio_add_Checked(object sender, RoutedEventArgs e)
        {
            combobox.IsEnabled = true;
            combobox.SelectedItem = null;
            // Add mode offers every function, while replace mode offers only those in
            // layerfunction.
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
            // The side choice does not apply when replacing, so both side radios are locked.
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
            // A click on empty space also unlocks the options, so Apply waits for a row.
            if (lvUsers.SelectedItems.Count == 0)
                return;
            // Only the first selected row is returned.
            this.selected = (Component)lvUsers.SelectedItems[0];
            this.DialogResult = true;
        }

        private void cancel_button_Click(object sender, RoutedEventArgs e)
        {
            this.selected = null;
            combobox.SelectedItem = null;
            // A null side, together with a null selected, marks the dialog as cancelled.
            side = null;
            this.DialogResult = false;
        }

        private void radio_externtop_Checked(object sender, RoutedEventArgs e)
        {
            side = "External / Top";
        }

        private void radio_internbottom_Checked(object sender, RoutedEventArgs e)
        {
            side = "Internal / Bottom";

        }

        private void DragMe(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // DragMove throws when the left button is not down, and that throw is ignored so
                // the click does nothing.
                DragMove();
            }
            catch (Exception)
            {
            }
        }
    }
}

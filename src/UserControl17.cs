/*
 * Lets the user pick one ComponentDB from a list view that can be sorted and filtered, then close
 * the dialog asking to place or replace it. items starts empty and is the list's ItemsSource.
 * Header clicks sort the default view, checkboxes add or remove named predicates in filters, and
 * the comboboxes and slider make the view re-run FilterCandidates. Each predicate reads its
 * control's current value every time it runs. A mouse click stores the first selected row in
 * selected and enables the two action buttons, whose handlers set place or replace before closing
 * with DialogResult true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;

namespace RalveTo
{
    [Autodesk.DesignScript.Runtime.IsVisibleInDynamoLibraryAttribute(false)]
    public partial class UserControl17 : Window
    {
        
        
        public List<ComponentDB> items { get; set; }
        public ComponentDB selected;

        public UserControl17()
        {
            InitializeComponent();
            items = new List<ComponentDB>();
            // The same list instance serves as ItemsSource, so whatever is in items is what the
            // default view sorts and filters.
            this.lvUsers.ItemsSource = items;
            
        }


        /// <summary>
        /// The last sorted header and its adorner stay null until the first header click, which the
        /// null check in the click handler relies on.
        /// </summary>
        GridViewColumnHeader listViewSortCol = null;
        SortAdorner listViewSortAdorner = null;

        private bool FilterCandidates(object obj)
        {
            var c = (ComponentDB)obj;
            // Combines every active predicate with AND and stops calling them after the first
            // false; with no predicates the seed true lets every item through.
            return filters.Values.Aggregate(true, (prevValue, predicate) => prevValue && predicate(c));
        }

        void lvUsersColumnHeader_Click(object sender, RoutedEventArgs e)
        {
            GridViewColumnHeader column = (sender as GridViewColumnHeader);
            // Tag holds the property path handed to SortDescription, so each sortable header needs
            // one.
            string sortBy = column.Tag.ToString();
            // Removes the previous arrow and sort so only one column sorts at a time.
            if (listViewSortCol != null)
            {
                AdornerLayer.GetAdornerLayer(listViewSortCol).Remove(listViewSortAdorner);
                lvUsers.Items.SortDescriptions.Clear();
            }

            ListSortDirection newDir = ListSortDirection.Ascending;
            // A second click on the same column toggles: ascending becomes descending, and
            // descending falls back to ascending because newDir starts ascending; a different
            // column always starts ascending.
            if (listViewSortCol == column && listViewSortAdorner.Direction == newDir)
                newDir = ListSortDirection.Descending;

            listViewSortCol = column;
            listViewSortAdorner = new SortAdorner(listViewSortCol, newDir);
            AdornerLayer.GetAdornerLayer(listViewSortCol).Add(listViewSortAdorner);
            lvUsers.Items.SortDescriptions.Add(new SortDescription(sortBy, newDir));
        }


        void getSelectedItem(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Ignores clicks that leave nothing selected; otherwise only the first selected row is
            // kept.
            if (lvUsers.SelectedItems.Count == 0) return;
            selected = (ComponentDB)lvUsers.SelectedItems[0];
            place_button.IsEnabled = true;
            replace_button.IsEnabled = true;

        }


        /// <summary>
        /// Keyed by filter name so each checkbox removes exactly its own predicate; Dictionary.Add
        /// throws on an existing key, so each Checked handler relies on its Unchecked handler
        /// having removed the key first.
        /// </summary>
        private readonly Dictionary<string, Predicate<ComponentDB>> filters = new Dictionary<string, Predicate<ComponentDB>>();
        private void combobox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Assigning Filter and refreshing makes the view call FilterCandidates again, and the
            // predicates then read the newly selected item.
            var view = System.Windows.Data.CollectionViewSource.GetDefaultView(lvUsers.ItemsSource);
            view.Filter = FilterCandidates;
            CollectionViewSource.GetDefaultView(lvUsers.ItemsSource).Refresh();
        }
        private void combobox_material_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var view = System.Windows.Data.CollectionViewSource.GetDefaultView(lvUsers.ItemsSource);
            view.Filter = FilterCandidates;
            CollectionViewSource.GetDefaultView(lvUsers.ItemsSource).Refresh();
        }
        private void check_category_Checked(object sender, RoutedEventArgs e)
        {
            combobox_category.IsEnabled = true;
            combobox_category.SelectedIndex = 0;
            // Matches when the selected text appears anywhere in category, ignoring case;
            // SelectedItem is read each time the filter runs, not when the predicate is added.
            filters.Add("category",
                    candidate => candidate.category.IndexOf(combobox_category.SelectedItem.ToString(), StringComparison.OrdinalIgnoreCase) >= 0);
            CollectionViewSource.GetDefaultView(lvUsers.ItemsSource).Refresh();

        }

        private void check_material_Checked(object sender, RoutedEventArgs e)
        {
            combobox_material.IsEnabled = true ;
            combobox_material.SelectedIndex = 0;
            filters.Add("material",
                    candidate => candidate.material.IndexOf(combobox_material.SelectedItem.ToString(), StringComparison.OrdinalIgnoreCase) >= 0);
            CollectionViewSource.GetDefaultView(lvUsers.ItemsSource).Refresh();
        }

        private void check_material_Unchecked(object sender, RoutedEventArgs e)
        {
            
            combobox_material.SelectedIndex = 0;
            combobox_material.IsEnabled = false;
            filters.Remove("material");
            CollectionViewSource.GetDefaultView(lvUsers.ItemsSource).Refresh();
            
                
        }

        private void check_category_Unchecked(object sender, RoutedEventArgs e)
        {
            
            combobox_category.SelectedIndex = 0; 
            combobox_category.IsEnabled = false;
            filters.Remove("category");
            CollectionViewSource.GetDefaultView(lvUsers.ItemsSource).Refresh();
        }

        /// <summary>
        /// Records which button closed the window; cancel leaves both false.
        /// </summary>
        public bool place = false;
        public bool replace = false;
        private void place_button_Click(object sender, RoutedEventArgs e)
        {
            place = true;
            // Setting DialogResult closes a window opened with ShowDialog and makes ShowDialog
            // return this value.
            this.DialogResult = true;
        }

        private void cancel_button_Click(object sender, RoutedEventArgs e)
        {

            this.DialogResult = false;
        }

        private void replace_button_Click(object sender, RoutedEventArgs e)
        {
            replace = true;
            this.DialogResult = true;
        }

        private void slider_Copy_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            var view = System.Windows.Data.CollectionViewSource.GetDefaultView(lvUsers.ItemsSource);
            view.Filter = FilterCandidates;
            CollectionViewSource.GetDefaultView(lvUsers.ItemsSource).Refresh();
        }

        private void check_distance_Checked(object sender, RoutedEventArgs e)
        {
            slider_Copy.IsEnabled = true;
            // The threshold starts at 10, and the predicate keeps items whose distance is strictly
            // below the slider's current value: 9.9 passes at 10, but 10 does not.
            slider_Copy.Value= 10;
            value_Copy.IsEnabled = true;

            filters.Add("distance",
                    candidate => candidate.distance < slider_Copy.Value);
            CollectionViewSource.GetDefaultView(lvUsers.ItemsSource).Refresh();
        }

        private void check_distance_Unchecked(object sender, RoutedEventArgs e)
        {
            slider_Copy.IsEnabled = false;
            value_Copy.IsEnabled = false;
            filters.Remove("distance");
            CollectionViewSource.GetDefaultView(lvUsers.ItemsSource).Refresh();
        }

        private void DragMe(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                // DragMove throws unless the left button is down; the empty catch keeps such a
                // click from raising an error.
                DragMove();
            }
            catch (Exception) { }
        }
    }
}

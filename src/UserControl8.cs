/*
 * Shows a modal window of ComponentDB rows that can be sorted by column header and narrowed by
 * optional filters on category, material and distance. It returns one row with a flag saying
 * whether Place or Replace was chosen. Each filter checkbox adds a predicate to the filters
 * dictionary when checked and removes it when unchecked, and FilterCandidates combines whatever
 * predicates are present. The predicates read the combobox or slider when they are evaluated, so
 * the change handlers only attach FilterCandidates to the default view and refresh it. The caller
 * fills items and reads selected, place and replace after a true result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows.Documents;
using System.Windows.Data;
using System.Windows.Input;
using Autodesk.DesignScript.Runtime;

namespace RalveTo
{
    [IsVisibleInDynamoLibrary(false)]
    public partial class UserControl8 : Window
    {

        public ComponentDB selected;        
        public List<ComponentDB> items { get; set; }
        private GridViewColumnHeader listViewSortCol = null;
        private SortAdorner listViewSortAdorner = null;
        /// <summary>
        /// Both flags start false, and the Place and Replace handlers each set only their own
        /// before closing, so after a single showing at most one is true.
        /// </summary>
        public bool place = false;
        public bool replace = false;

        /// <summary>
        /// Active filters keyed by "category", "material" and "distance". Dictionary.Add throws on
        /// a key already present, so each Checked handler must be followed by its Unchecked handler
        /// before it runs again; Remove on a missing key just returns false.
        /// </summary>
        private Dictionary<string, Predicate<ComponentDB>> filters = new Dictionary<string, Predicate<ComponentDB>>();

        public UserControl8()
        {
            InitializeComponent();           
            items = new List<ComponentDB>();
            lvUsers.ItemsSource = items;
        }

        /// <summary>
        /// Seeding Aggregate with true means an empty dictionary shows every row. The &amp;&amp;
        /// short-circuits, so once one predicate rejects a row the remaining predicates are not
        /// called for it.
        /// </summary>
        private bool FilterCandidates(object obj)
        {
            ComponentDB candidate = obj as ComponentDB;

            return filters.Values.Aggregate(true, (prevValue, predicate) => prevValue && predicate(candidate));
        }

        private void lvUsersColumnHeader_Click(object sender, RoutedEventArgs e)
        {
            GridViewColumnHeader headerClicked = sender as GridViewColumnHeader;
            string field = headerClicked.Tag.ToString();

            if (listViewSortCol != null)
            {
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

        private void getSelectedItem(object sender, MouseButtonEventArgs e)
        {            
            if (lvUsers.SelectedItems.Count == 0)
                return;
            // Place and Replace read the highlighted row again when pressed, so a later click on
            // another row is what the caller gets; with none highlighted (a filter hid it) they keep this one.
            selected = (ComponentDB)lvUsers.SelectedItems[0];
            place_button.IsEnabled = true;
            replace_button.IsEnabled = true;
            
        }

        private void combobox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {         
            // The view's Filter is assigned only in this handler and the other two change
            // handlers; Refresh re-runs every predicate against the current SelectedItem and
            // slider value.
            var vw = CollectionViewSource.GetDefaultView(lvUsers.ItemsSource);
            vw.Filter = FilterCandidates;
            CollectionViewSource.GetDefaultView(lvUsers.ItemsSource).Refresh();
            
        }

        private void combobox_material_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var vw = CollectionViewSource.GetDefaultView(lvUsers.ItemsSource);
            vw.Filter = FilterCandidates;
            CollectionViewSource.GetDefaultView(lvUsers.ItemsSource).Refresh();
                   

        }

        private void check_category_Checked(object sender, RoutedEventArgs e)
        {
            combobox_category.IsEnabled = true;
            combobox_category.SelectedIndex = 0;

            // Case-insensitive substring test: with "wall" selected, a category of "Exterior Wall"
            // stays and "Floor" is hidden. A row whose category is null would make IndexOf throw
            // while this filter is active.
            filters.Add("category", candidate => candidate.category.IndexOf(combobox_category.SelectedItem.ToString(), StringComparison.OrdinalIgnoreCase) >= 0);

            CollectionViewSource.GetDefaultView(lvUsers.ItemsSource).Refresh();
        }

        private void check_material_Checked(object sender, RoutedEventArgs e)
        {
            combobox_material.IsEnabled = true;
            combobox_material.SelectedIndex = 0;
            filters.Add("material", candidate => candidate.material.IndexOf(combobox_material.SelectedItem.ToString(), StringComparison.OrdinalIgnoreCase) >= 0);

            CollectionViewSource.GetDefaultView(lvUsers.ItemsSource).Refresh();            
        }

        private void check_material_Unchecked(object sender, RoutedEventArgs e)
        {
            // The index is reset while the material predicate is still in the dictionary, so any
            // refresh this triggers still filters; the visible rows only widen at the Refresh
            // after Remove.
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

        private void place_button_Click(object sender, RoutedEventArgs e)
        {
            if (lvUsers.SelectedItems.Count > 0)
                selected = (ComponentDB)lvUsers.SelectedItems[0];
            place = true;
            DialogResult = true;
        }

        private void cancel_button_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;

        }

        private void replace_button_Click(object sender, RoutedEventArgs e)
        {
            if (lvUsers.SelectedItems.Count > 0)
                selected = (ComponentDB)lvUsers.SelectedItems[0];
            replace = true;
            DialogResult = true;
        }

        private void slider_Copy_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            var vw = CollectionViewSource.GetDefaultView(lvUsers.ItemsSource);
            vw.Filter = FilterCandidates;
            CollectionViewSource.GetDefaultView(lvUsers.ItemsSource).Refresh();

        }

        private void check_distance_Checked(object sender, RoutedEventArgs e)
        {
            slider_Copy.IsEnabled = true;
            // Setting Value before adding the predicate may raise ValueChanged, which attaches
            // FilterCandidates to the view; the predicate is then added and applied by the Refresh
            // below.
            slider_Copy.Value = 10;
            value_Copy.IsEnabled = true;

            // Strictly less than the slider: at 10, a row with distance 9.5 stays and one with
            // exactly 10 is hidden.
            filters.Add("distance", candidate => candidate.distance < slider_Copy.Value);

            CollectionViewSource.GetDefaultView(lvUsers.ItemsSource).Refresh();
        }

        private void check_distance_Unchecked(object sender, RoutedEventArgs e)
        {
            // The slider keeps its last value while disabled; the next check sets it back to 10.
            slider_Copy.IsEnabled = false;
            value_Copy.IsEnabled = false;

            filters.Remove("distance");

            CollectionViewSource.GetDefaultView(lvUsers.ItemsSource).Refresh();
        }
    }

    [IsVisibleInDynamoLibrary(false)]
    public class ComponentDB
    {  
                
        public string name { get; set; }
        public string category { get; set; }
        public int length { get; set; }
        public int width { get; set; }
        public int height { get; set; }
        public int quantity { get; set; }
        public string unit { get; set; }
        public string material { get; set; }
        public string id { get; set; }
        public string source { get; set; }
        public string location { get; set; }
        public double distance { get; set; }
        public int year { get; set; }
        public double gwp { get; set; }
        public double price { get; set; }
    }
}

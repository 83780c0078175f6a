/*
 * A modal window that lists Component rows, sorts them when a column header is clicked, and
 * compares the chosen row's new and old values with two animated bars. Callers fill items, show
 * the window, and then read selected and booked. Replace and Book both end with DialogResult true
 * and differ only in booked. Cancel ends with false and clears selected.
 */
using LiveCharts;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

namespace RalveTo
{
    [global::Autodesk.DesignScript.Runtime.IsVisibleInDynamoLibrary(false)]
    public partial class UserControl10 : Window
    {
        /// <summary>
        /// Only the list created in the constructor is bound to lvUsers, so callers should add to
        /// it rather than assign a new list.
        /// </summary>
        public List<Component> items { set; get; }

        // For Listview sorting
        GridViewColumnHeader listViewSortCol = null;
        /// <summary>
        /// Remembers the sorted column and its arrow adorner, so the next click can remove the
        /// arrow and decide the direction.
        /// </summary>
        SortAdorner listViewSortAdorner = null;

        public Component selected;
        public bool booked;
        public UserControl10()
        {
            InitializeComponent();
            items = new List<Component>();
            this.lvUsers.ItemsSource = items;
        }

        /// <summary>
        /// Clicking the column already sorted ascending switches it to descending. Any other click
        /// sorts ascending. Each column's Tag must name the property to sort by, and only one
        /// SortDescription is active at a time.
        /// </summary>
        private void lvUsersColumnHeader_Click(object sender, RoutedEventArgs e)
        {
            GridViewColumnHeader column = (sender as GridViewColumnHeader);
            string sortBy = column.Tag.ToString();
            if (listViewSortCol != null)
            {
                AdornerLayer.GetAdornerLayer(listViewSortCol).Remove(listViewSortAdorner);
                lvUsers.Items.SortDescriptions.Clear();
            }

            ListSortDirection newDir = ListSortDirection.Ascending;
            if (listViewSortCol == column && listViewSortAdorner.Direction == newDir)
                newDir = ListSortDirection.Descending;

            listViewSortCol = column;
            listViewSortAdorner = new SortAdorner(listViewSortCol, newDir);
            AdornerLayer.GetAdornerLayer(listViewSortCol).Add(listViewSortAdorner);
            lvUsers.Items.SortDescriptions.Add(new SortDescription(sortBy, newDir));
        }

        private void getSelectedItem(object sender, MouseButtonEventArgs e)
        {
            if (this.lvUsers.SelectedItems.Count == 0)
                return;

            selected = (Component)this.lvUsers.SelectedItems[0];

            // For example, gwp 80 against gwpnew 100 gives percent 80, the text "20 %" and a bar
            // 280 units wide, at 3.5 units per percent.
            double percent = (selected.gwp / selected.gwpnew) * 100;
            percent_text.Text = Convert.ToInt32(100 - percent).ToString() + " %";
            Duration duration = new Duration(TimeSpan.FromSeconds(1));
            DoubleAnimation doubleanimation = new DoubleAnimation(percent * 3.5, duration);
            bar_Copy.BeginAnimation(Rectangle.WidthProperty, doubleanimation);

            // The cost bar uses the same arithmetic with cost and costnew.
            double percent1 = (selected.cost / selected.costnew) * 100;
            percentcost_text.Text = Convert.ToInt32(100 - percent1).ToString() + " %";
            DoubleAnimation doubleanimation1 = new DoubleAnimation(percent1 * 3.5, duration);
            bar_Cost.BeginAnimation(Rectangle.WidthProperty, doubleanimation1);

            // Replace and Book stay disabled until this point; with no row highlighted later, they
            // keep the one clicked last.
            replace.IsEnabled = true;
            apply_button.IsEnabled = true;
        }

        /// <summary>
        /// Clearing selected lets the caller tell a cancel apart from a chosen row.
        /// </summary>
        private void cancel_button_Click(object sender, RoutedEventArgs e)
        {
            selected = null;
            this.DialogResult = false;
        }

        /// <summary>
        /// With no row highlighted now, selected keeps the row that getSelectedItem stored.
        /// </summary>
        private void replace_Click(object sender, RoutedEventArgs e)
        {
            if (this.lvUsers.SelectedItems.Count > 0)
                selected = (Component)this.lvUsers.SelectedItems[0];
            booked = false;
            this.DialogResult = true;
        }

        private void apply_button_Click(object sender, RoutedEventArgs e)
        {
            if (this.lvUsers.SelectedItems.Count > 0)
                selected = (Component)this.lvUsers.SelectedItems[0];
            booked = true;
            this.DialogResult = true;
        }
    }
}

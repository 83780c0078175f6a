/*
 * Shows a list of Constructions, each a name with a flag. UserControl24 fills the list before
 * showing the dialog and reads every flag back once it closes.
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
    public partial class UserControl23 : Window
    {
        public List<Constructions> constructions { get; set; }
        public UserControl23()
        {


            InitializeComponent();
            constructions = new List<Constructions>();
            this.lvUsers.ItemsSource = constructions;

        }

        private void apply_button_Click(object sender, RoutedEventArgs e)
        {
            // Apply only closes the dialog with a true result and does no checks.
            this.DialogResult = true;
        }

        private void DragMe(object sender, MouseButtonEventArgs e)
        {
            try
            {
                DragMove();
            }
            catch (Exception)
            {
            }
        }
    }
}

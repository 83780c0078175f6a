/*
 * A yes/no window. Both buttons close it with DialogResult true, so the caller tells the answers
 * apart by choice. The window can be dragged by the mouse.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RalveTo
{
    /// <summary>
    /// Interaction logic for UserControl12.xaml
    /// </summary>
    [global::Autodesk.DesignScript.Runtime.IsVisibleInDynamoLibrary(false)]
    public partial class UserControl12 : Window
    {
        public bool choice;
        public UserControl12()
        {
            InitializeComponent();
        }

        private void no_button_Click(object sender, RoutedEventArgs e)
        {
            choice = false;
            this.DialogResult = true;
        }

        private void yes_button_Click(object sender, RoutedEventArgs e)
        {
            choice = true;
            this.DialogResult = true;
        }

        private void DragMe(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws when the left button is no longer down, and that exception is
            // swallowed here.
            try { this.DragMove(); }
            catch (Exception) { }
        }
    }
}

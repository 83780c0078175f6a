/*
 * A dialog with no state of its own: the apply button closes it with DialogResult true, and
 * pressing a mouse button on the element wired to DragMe drags the window.
 */
using System;
using System.Windows;
using System.Windows.Controls;


namespace RalveTo
{
    [Autodesk.DesignScript.Runtime.IsVisibleInDynamoLibraryAttribute(false)]
    public partial class UserControl18 : Window
    {
        public UserControl18()
        {
            InitializeComponent();
        }

        private void apply_button_Click(object sender, RoutedEventArgs e)
        {

            this.DialogResult = true;
        }

        private void DragMe(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                DragMove();
            }
            catch (Exception) { }
        }


    }
}

/*
 * A yes-or-no dialog: apply closes it with DialogResult true, while cancel sets DialogResult false
 * and then calls Close, so that button always makes ShowDialog report false.
 */
using System.Windows;
using System.Windows.Controls;


namespace RalveTo
{
    /// <summary>
    /// Interaktionslogik für UserControl2.xaml
    /// </summary>
    [Autodesk.DesignScript.Runtime.IsVisibleInDynamoLibraryAttribute(false)]
    public partial class UserControl2 : Window
    {
        public UserControl2()
        {
            InitializeComponent();
        }

        private void cancel_button_Click(object sender, RoutedEventArgs e)
        {

            this.DialogResult = false;
            this.Close();
        }

        private void apply_button_Click(object sender, RoutedEventArgs e)
        {

            this.DialogResult = true;
        }
    }
}

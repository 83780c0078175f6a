/*
 * A window whose only action, Apply, closes it with a true DialogResult; it carries no data of its
 * own.
 */
using System.Windows;
using System.Windows.Controls;

namespace RalveTo
{
    /// <summary>
    /// Interaction logic for UserControl4.xaml
    /// </summary>
    /// 
    [Autodesk.DesignScript.Runtime.IsVisibleInDynamoLibrary(false)]
    public partial class UserControl4 : System.Windows.Window
    {
        public UserControl4()
        {
            InitializeComponent();
        }

        private void apply_button_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}

/*
 * Lets the user pick a folder with the Windows Forms folder browser and hands the path back
 * through x. Browsing fills x and enables Apply, Apply closes with true, and Cancel closes with
 * false after clearing x, so a caller reads x only after a true result.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RalveTo
{
    /// <summary>
    /// Interaction logic for UserControl26.xaml
    /// </summary>
    /// 
    [Autodesk.DesignScript.Runtime.IsVisibleInDynamoLibrary(false)]
    public partial class UserControl26 : Window
    {
        public string x;

        public UserControl26()
        {
            InitializeComponent();
        }

        private void apply_button_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        private void cancel_button_Click(object sender, RoutedEventArgs e)
        {
            // Retourne la valeur DialogResult = false au parent + Ferme la fenêtre
            DialogResult = false;
            // Cleared so that a path from an earlier browse is not returned by a cancelled dialog.
            x = null;
            this.Close();
        }

        private void browse_button_Click(object sender, RoutedEventArgs e)
        {
            using (var dialog = new System.Windows.Forms.FolderBrowserDialog())
            {
                System.Windows.Forms.DialogResult result = dialog.ShowDialog();
                // A cancelled browse leaves x, the shown path and Apply's state as they were.
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    textblock2.Text = dialog.SelectedPath;
                    x = dialog.SelectedPath;
                    apply_button.IsEnabled = true;
                    apply_button.Opacity = 100;
                }
            }
        }

        private void DragMe(object sender, MouseButtonEventArgs e)
        {
            try
            {
                this.DragMove();
            }
            catch (Exception)
            {
            }
        }
    }
}

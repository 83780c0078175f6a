/*
 * A file-choosing dialog. Browse opens a file picker in the user's Documents folder, shows the
 * chosen path and keeps it in x. OK closes with DialogResult true and Cancel with false.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace RalveTo
{
    [global::Autodesk.DesignScript.Runtime.IsVisibleInDynamoLibrary(false)]
    public partial class UserControl1 : Window
    {
        /// <summary>
        /// Stays null until a file is picked through browse.
        /// </summary>
        public string x;
        public UserControl1()
        {
            InitializeComponent();
        }

        private void apply_button_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void cancel_button_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }

        /// <summary>
        /// x and textblock2 change together, and only on OK.
        /// </summary>
        private void browse_button_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog();
            dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (dialog.ShowDialog() == true)
            {
                textblock2.Text = dialog.FileName;
                x = dialog.FileName;
            }
        }
    }
}

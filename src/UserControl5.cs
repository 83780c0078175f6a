/*
 * Asks for a quality grade from A to E and reports it through public fields. Each grade's Checked
 * handler overwrites quality, Apply closes with true, and Cancel closes with false and sets del.
 */
using System.Windows;
using System.Windows.Controls;

namespace RalveTo
{
    /// <summary>
    /// Interaction logic for UserControl5.xaml
    /// </summary>
    /// 
    [Autodesk.DesignScript.Runtime.IsVisibleInDynamoLibrary(false)]
    public partial class UserControl5 : Window
    {
        /// <summary>
        /// Set only by Cancel, so true here means the user backed out.
        /// </summary>
        public bool del = false;
        /// <summary>
        /// Stays "E" unless another grade's radio fires, so closing without a choice still yields
        /// E.
        /// </summary>
        public string quality = "E";
        public UserControl5()
        {
            InitializeComponent();
        }

        private void apply_button_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        private void cancel_button_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            del = true;
            this.Close();
        }

        private void a_Checked(object sender, RoutedEventArgs e)
        {
            quality = "A";
        }

        private void b_Checked(object sender, RoutedEventArgs e)
        {
            quality = "B";
        }

        private void c_Checked(object sender, RoutedEventArgs e)
        {
            quality = "C";
        }

        private void d_Checked(object sender, RoutedEventArgs e)
        {
            quality = "D";
        }

        private void e_Checked(object sender, RoutedEventArgs e)
        {
            quality = "E";
        }
    }
}

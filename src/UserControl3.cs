/*
 * Presents TheList, an observable collection of text and flag pairs, with the window as data
 * context. It closes with true on either replace or apply and with false on cancel, so
 * DialogResult alone does not tell the two positive buttons apart.
 */
using System.Windows;
using System.Windows.Controls;

namespace RalveTo
{
    /// <summary>
    /// Interaction logic for UserControl3.xaml
    /// </summary>
    /// 
    [Autodesk.DesignScript.Runtime.IsVisibleInDynamoLibrary(false)]
    public partial class UserControl3 : Window
    {
        public System.Collections.ObjectModel.ObservableCollection<BoolStringClass> TheList { get; set; }

        public UserControl3()
        {
            InitializeComponent();

            this.TheList = new System.Collections.ObjectModel.ObservableCollection<BoolStringClass>();
            DataContext = this;
        }

        private void cancel_button_Click(object sender, RoutedEventArgs e)
        {
            // Retourne la valeur DialogResult = false au parent + Ferme la fenêtre
            DialogResult = false;
            this.Close();
        }

        private void replace_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        private void apply_button_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
    /// <summary>
    /// Pairs a display text with a selection flag, one per row of TheList.
    /// </summary>
    [Autodesk.DesignScript.Runtime.IsVisibleInDynamoLibrary(false)]
    public class BoolStringClass
    {
        public string TheText { get; set; }
        public bool isSelected { get; set; }
    }
}

/*
 * Lists Walls rows and lets the user choose constructions for each row and highlight a row's
 * elements in the active Revit view. The public lists run in parallel: walls, constructions,
 * preassigned and idsbytype all share the row index that the per-row buttons recover from their
 * DataContext. More opens UserControl23 for that row and writes the checked names and their
 * positions back into the row. The highlight button fades every element in ids, draws the row's
 * elements dark and hides the window until the user finishes or cancels in Revit. It then resets
 * ids and shows the window again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Autodesk.Revit.DB;
using Color = Autodesk.Revit.DB.Color;
using Document = Autodesk.Revit.DB.Document;
using Transaction = Autodesk.Revit.DB.Transaction;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;


namespace RalveTo
{
    [Autodesk.DesignScript.Runtime.IsVisibleInDynamoLibrary(false)]
    public partial class UserControl24 : Window
    {
        public Autodesk.Revit.DB.Document doc;
        public List<Walls> walls { get; set; }
        /// <summary>
        /// For each row, constructions and preassigned hold the names and starting checks in the
        /// same order, so preassigned[row] needs at least as many entries as constructions[row].
        /// </summary>
        public List<List<string>> constructions = new List<List<string>>();
        public List<List<bool>> preassigned = new List<List<bool>>();
        /// <summary>
        /// Elements faded during highlighting and the only ones reset afterwards.
        /// </summary>
        public List<ElementId> ids = new List<ElementId>();
        public List<List<ElementId>> idsbytype = new List<List<ElementId>>();
        /// <summary>
        /// Integer id of the fill pattern element, turned into an ElementId for the surface
        /// patterns.
        /// </summary>
        public int fillPattern;
        public UIDocument uidoc;


        public UserControl24()
        {
            InitializeComponent();
            walls = new List<Walls>();
            this.lvWalls.ItemsSource = walls;
        }

        private void MoreButton_Click(object sender, RoutedEventArgs e)
        {

            var button = sender as Button;
            // Each row's button has its Walls item as DataContext, and its position in the list is
            // the index into the parallel lists.
            var index = lvWalls.Items.IndexOf(button.DataContext);
            UserControl23 window = new UserControl23();
            window.wallname.Text = walls[index].wallName;
            for (int i = 0; i < constructions[index].Count; i++)
            {
                window.constructions.Add(new Constructions() { name = constructions[index][i], value = preassigned[index][i] });
            };

            // The row is marked assigned before the dialog opens.
            walls[index].assigned = true;
            if (window.ShowDialog() != true) window.Close();

            // The flags are read back whatever the dialog result was.
            var chosenValues = new List<string>();

            for (int i = 0; i < constructions[index].Count; i++)
            {
                if (window.constructions[i].value == true)
                {
                    chosenValues.Add(window.constructions[i].name);
                }
            };
            // For example, checks on "A" and "C" give "A, C", and no checks give an empty string.
            string value = string.Join(", ", chosenValues.ToArray());
            walls[index].constrName = value;
            // Walls raises no change notifications, so the list has to be refreshed to show the
            // new text.
            this.lvWalls.Items.Refresh();


            var constrindex = new List<int>();
            for (int i = 0; i < constructions[index].Count; i++)
            {
                if (window.constructions[i].value == true)
                {
                    constrindex.Add(i);
                }
            };

            // Positions into constructions[index]; checks on the first and third names give [0,
            // 2].
            walls[index].constrindex = constrindex;

        }



        private void apply_button_Click(object sender, RoutedEventArgs e)
        {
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

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {

            OverrideGraphicSettings overrides = new OverrideGraphicSettings();

            overrides.SetSurfaceBackgroundPatternColor(new Autodesk.Revit.DB.Color(255, 255, 255));
            overrides.SetSurfaceForegroundPatternColor(new Autodesk.Revit.DB.Color(255, 255, 255));
            ElementId patternId = new ElementId(fillPattern);
            overrides.SetSurfaceBackgroundPatternId(patternId);
            overrides.SetSurfaceForegroundPatternId(patternId);
            overrides.SetSurfaceTransparency(50);
            overrides.SetHalftone(true);

            // Revit changes to a view are only allowed inside a started transaction.
            using (Transaction t = new Transaction(this.doc, "Set Element Override"))
            {
                t.Start();
                for (var i = 0; i < this.ids.Count; i++)
                {
                    this.doc.ActiveView.SetElementOverrides(this.ids[i], overrides);
                };
                t.Commit();
            }

            overrides.SetSurfaceBackgroundPatternColor(new Autodesk.Revit.DB.Color(54, 59, 63));
            overrides.SetSurfaceForegroundPatternColor(new Autodesk.Revit.DB.Color(54, 59, 63));
            overrides.SetSurfaceTransparency(0);
            overrides.SetHalftone(false);

            var button = sender as Button;
            var index = lvWalls.Items.IndexOf(button.DataContext);

            using (Transaction t2 = new Transaction(this.doc, "Set Element Override2"))
            {
                t2.Start();
                // These run after the fade, so a row element that is also in ids ends up dark
                // rather than faded.
                for (var i = 0; i < this.idsbytype[index].Count; i++)
                {
                    this.doc.ActiveView.SetElementOverrides(this.idsbytype[index][i], overrides);
                };
                t2.Commit();
            }

            // The window is hidden so the user can look at the model; picking with
            // ObjectType.Nothing just waits until the user finishes or cancels. Revit reports a
            // cancel (Escape) by throwing, and the overrides are cleared all the same.
            this.Hide();
            try
            {
                uidoc.Selection.PickObjects(Autodesk.Revit.UI.Selection.ObjectType.Nothing);
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
            }
            // A fresh OverrideGraphicSettings holds no overrides, so applying it clears the
            // highlight.
            overrides = new OverrideGraphicSettings();

            using (Transaction t = new Transaction(this.doc, "Set Element Override"))
            {
                t.Start();
                for (var i = 0; i < this.ids.Count; i++)
                {
                    this.doc.ActiveView.SetElementOverrides(this.ids[i], overrides);
                };
                t.Commit();
            }

            // Reopens the dialog modally once the view is back to normal.
            this.ShowDialog();

        }

        private void Close_button_Click(object sender, RoutedEventArgs e)
        {
            // Closes the dialog with a false result.
            this.DialogResult = false;
            
        }
    }
}

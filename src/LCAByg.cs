/*
 * Static entry points that each build a WPF dialog, fill it from the incoming lists, show it
 * modally and then read values back out of it. The read-back runs no matter how the dialog ended.
 * Each method returns object. The first two methods match input and output by list index, so every
 * parallel list passed in must line up with the others.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;


namespace RalveTo
{
    public class LCAByg
    {
        /// <summary>
        /// The constructor is private and empty, so the class is used only through its static
        /// methods.
        /// </summary>
        private LCAByg()
        {

        }
        /// <summary>
        /// Adds one row per name, in order, and reads ticks back by the same index, so ticks[i]
        /// belongs to constructions[i]. An empty list gives an empty result.
        /// </summary>
        public static object UI_AssignConstruction(string wall, List<string> constructions)
        {
            UserControl23 ui = new UserControl23();
            ui.wallname.Text = wall;

            for(int i = 0; i < constructions.Count; i++)
            {
                ui.constructions.Add(new Constructions { name = constructions[i] });
            }

            if (ui.ShowDialog() != true)
                ui.Close();

            List<bool> ticks = new List<bool>();
            for(int i = 0; i < constructions.Count; i++)
            {
                ticks.Add(ui.constructions[i].value);
            }

            return ticks;
        }


        /// <summary>
        /// assignedcnstructions, preassigned and assignedcnstructionsindex need at least wall.Count
        /// entries, or the indexing throws. result[i] is whatever ui.walls[i].constrindex holds
        /// after the dialog.
        /// </summary>
        public static object UI_AssignConstruction_2(List<string> wall , List<List<string>> constructions, List<string> assignedcnstructions, 
            List<List<bool>> assignedcnstructionsbool, List<List<int>> assignedcnstructionsindex, List<bool> preassigned, Document doc, List<int> allElementsId, List<List<int>> idByType, int fillPattern, Autodesk.Revit.UI.UIDocument uidoc)
        {
            UserControl24 ui = new UserControl24();
            ui.doc = doc;
            ui.uidoc = uidoc;
            ui.fillPattern = fillPattern;

            // Revit wants ElementId rather than int, so each id is wrapped through the ElementId
            // constructor.
            List<ElementId> ids = new List<ElementId>();
            for (int i = 0; i < allElementsId.Count; i++)
            {
                ids.Add(new ElementId(allElementsId[i]));
            }

            ui.ids = ids;

            // nids keeps the nesting of idByType, so [[5,7],[9]] becomes [[Id 5, Id 7],[Id 9]].
            List<List<ElementId>> nids = new List<List<ElementId>>();
            for (int i = 0; i < idByType.Count; i++)
            {
                nids.Add(new List<ElementId>());
                for (int j = 0; j < idByType[i].Count; j++)
                {
                    nids[i].Add(new ElementId(idByType[i][j]));
                }
            }
            ui.idsbytype = nids;

            for (int i = 0; i < wall.Count; i++)
            {
                ui.walls.Add(new Walls() { wallName = wall[i], constrName = assignedcnstructions[i], assigned = preassigned[i] });
            }

            ui.constructions = constructions;

            ui.preassigned = assignedcnstructionsbool;

            for (int i = 0; i < wall.Count; i++)
            {
                ui.walls[i].constrindex = assignedcnstructionsindex[i];
            }

            if (ui.ShowDialog() != true)
                ui.Close();

            List<List<int>> result = new List<List<int>>();
            for (int i = 0; i < wall.Count; i++)
            {
                result.Add(ui.walls[i].constrindex);
            }

            return result;
        }

        /// <summary>
        /// Returns the dialog's x field as it stands when the dialog ends.
        /// </summary>
        public static object UI_Browse()
        {
            UserControl26 ui = new UserControl26();
            if (ui.ShowDialog() != true)
                ui.Close();

            return ui.x;
        }
    }
}

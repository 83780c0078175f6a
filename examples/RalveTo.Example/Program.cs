using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace RalveTo.Example
{
    /// <summary>
    /// Does Dynamo's part: calls the LCAByg nodes with lists as a graph would hand them in and prints
    /// what they return. Inside Revit the Document and UIDocument come from Revit; here they come from
    /// the Revit stand-in.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            var ticks = (List<bool>)LCAByg.UI_AssignConstruction("Basic Wall 300",
                new List<string> { "Brick", "Mineral wool", "Concrete" });
            Console.WriteLine("Ticks: " + string.Join(", ", ticks));

            var walls = new List<string> { "Basic Wall 300", "Basic Wall 150" };
            var constructions = new List<List<string>>
            {
                new List<string> { "Brick", "Mineral wool", "Concrete" },
                new List<string> { "Timber frame", "Gypsum board" }
            };
            var indexes = (List<List<int>>)LCAByg.UI_AssignConstruction_2(
                walls,
                constructions,
                new List<string> { "Brick, Concrete", "" },
                new List<List<bool>> { new List<bool> { true, false, true }, new List<bool> { false, false } },
                new List<List<int>> { new List<int> { 0, 2 }, new List<int>() },
                new List<bool> { true, false },
                new Document(),
                new List<int> { 101, 102, 201 },
                new List<List<int>> { new List<int> { 101, 102 }, new List<int> { 201 } },
                3,
                new UIDocument());
            for (int i = 0; i < walls.Count; i++)
            {
                Console.WriteLine(walls[i] + ": " + string.Join(", ", indexes[i].Select(n => n.ToString())));
            }

            Console.WriteLine("Folder: " + LCAByg.UI_Browse());
        }
    }
}

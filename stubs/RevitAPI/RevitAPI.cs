// Stand-in for the Revit API (RevitAPI.dll and RevitAPIUI.dll): only the members that RalveTo calls.
// Revit is the CAD host and is not rebuilt: nothing here draws a model or asks the user to pick.
// On Windows, inside Revit, the real assemblies take this one's place.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class Document
    {
        public View ActiveView { get; } = new View();
    }

    public class View
    {
        /// <summary>
        /// Revit redraws the element with these settings; the stand-in has no model to draw.
        /// </summary>
        public void SetElementOverrides(ElementId elementId, OverrideGraphicSettings overrideGraphicSettings)
        {
        }
    }

    public class ElementId
    {
        public ElementId(int id)
        {
        }
    }

    public class Color
    {
        public Color(byte red, byte green, byte blue)
        {
        }
    }

    /// <summary>
    /// The settings for one element's look in a view; each setter returns the settings, as Revit's do.
    /// </summary>
    public class OverrideGraphicSettings
    {
        public OverrideGraphicSettings SetSurfaceBackgroundPatternColor(Color color) { return this; }
        public OverrideGraphicSettings SetSurfaceForegroundPatternColor(Color color) { return this; }
        public OverrideGraphicSettings SetSurfaceBackgroundPatternId(ElementId fillPatternId) { return this; }
        public OverrideGraphicSettings SetSurfaceForegroundPatternId(ElementId fillPatternId) { return this; }
        public OverrideGraphicSettings SetSurfaceTransparency(int transparency) { return this; }
        public OverrideGraphicSettings SetHalftone(bool halftone) { return this; }
    }

    public class Transaction : IDisposable
    {
        public Transaction(Document document, string name)
        {
        }

        public void Start()
        {
        }

        public void Commit()
        {
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// A picked object in the model.
    /// </summary>
    public class Reference
    {
    }
}

namespace Autodesk.Revit.DB.Structure
{
    /// <summary>
    /// Only here so that the namespace, which UserControl24 names in a using, exists.
    /// </summary>
    public enum StructuralType
    {
        NonStructural
    }
}

namespace Autodesk.Revit.UI
{
    public class UIDocument
    {
        public Selection.Selection Selection { get; } = new Selection.Selection();
    }
}

namespace Autodesk.Revit.UI.Selection
{
    public enum ObjectType
    {
        Nothing
    }

    public class Selection
    {
        /// <summary>
        /// Revit waits here while the user picks in the model and throws
        /// Exceptions.OperationCanceledException on Escape; with no model, nothing is picked.
        /// </summary>
        public IList<DB.Reference> PickObjects(ObjectType objectType)
        {
            return new List<DB.Reference>();
        }
    }
}

namespace Autodesk.Revit.Exceptions
{
    /// <summary>
    /// Thrown when the user cancels an operation, such as a pick.
    /// </summary>
    public class OperationCanceledException : Exception
    {
    }
}

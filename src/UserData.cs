/*
 * Plain data classes bound to the dialogs. Constructions pairs a name with a checkbox flag for
 * UserControl23. Walls is one UserControl24 row, which its More button fills in. UserData wraps
 * one bool and raises PropertyChanged whenever that bool changes.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace RalveTo
{

    [Autodesk.DesignScript.Runtime.IsVisibleInDynamoLibrary(false)]
    public class Constructions
    {
        public string name { get; set; }
        public bool value { get; set; }
    }

    [Autodesk.DesignScript.Runtime.IsVisibleInDynamoLibrary(false)]
    public class UserData : INotifyPropertyChanged
    {
        private bool m_value;
        public bool Value
        {
            get { return m_value; }
            set
            {
                // Leaving early for an unchanged value means the event fires only on real changes.
                if (m_value == value) return;
                // The event is raised under the property's own name, which bindings match.
                m_value = value;
                // With no subscribers the event is null, so it is raised only when something is
                // attached.
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("Value"));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    [Autodesk.DesignScript.Runtime.IsVisibleInDynamoLibrary(false)]
    public class Walls
    {
        public string wallName { get; set; }
        public string constrName { get; set; }
        /// <summary>
        /// Positions of the checked names within that row's construction list.
        /// </summary>
        public List<int> constrindex { get; set; }
        public bool assigned { get; set; }
    }
}

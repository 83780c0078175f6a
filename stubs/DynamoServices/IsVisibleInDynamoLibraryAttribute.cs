// Stand-in for Dynamo's DynamoServices assembly: only the attribute that RalveTo puts on its classes.
// Dynamo is the host that reads it; on Windows the real DynamoServices.dll takes this one's place.
using System;

namespace Autodesk.DesignScript.Runtime
{
    /// <summary>
    /// Marks a class as shown in (true) or hidden from (false) Dynamo's node library.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class IsVisibleInDynamoLibraryAttribute : Attribute
    {
        public IsVisibleInDynamoLibraryAttribute(bool visible)
        {
        }
    }
}

// Stands in for Spring.NET (Spring.Core): the errors its object factory raises when a name is not defined or
// an object cannot be built.
using System;

namespace Spring.Objects.Factory
{
    /// <summary>The code asked for a name that no object definition carries.</summary>
    public class NoSuchObjectDefinitionException : Exception
    {
        public NoSuchObjectDefinitionException(string name, string where)
            : base("No object named '" + name + "' is defined (" + where + ").")
        {
        }
    }

    /// <summary>An object is defined but cannot be built: its type does not load, no constructor fits, or the
    /// constructor failed.</summary>
    public class ObjectCreationException : Exception
    {
        public ObjectCreationException(string name, string message, Exception inner = null)
            : base("Error creating object '" + name + "': " + message, inner)
        {
        }
    }
}

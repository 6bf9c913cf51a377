// Stands in for Spring.NET (Spring.Core): [Service("Name")] marks a class as a service object under that name.
// The stand-in does not scan assemblies for it: the object is defined by that name in the web app's objects file.
using System;

namespace Spring.Stereotype
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ServiceAttribute : Attribute
    {
        public ServiceAttribute(string name)
        {
        }
    }
}

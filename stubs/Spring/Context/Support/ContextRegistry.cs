// Stands in for Spring.NET (Spring.Core): ContextRegistry.GetContext() hands out the one application context of
// the process, built from the host's configuration (Web.config for the web app, the exe's .config otherwise):
// the <spring><context> section, read through ContextHandler, lists the resources holding the object definitions.
using System.Configuration;
using Spring.Context;

namespace Spring.Context.Support
{
    public static class ContextRegistry
    {
        private const string SectionName = "spring/context";
        private static readonly object Sync = new object();
        private static IApplicationContext _context;

        public static IApplicationContext GetContext()
        {
            lock (Sync)
            {
                if (_context == null)
                {
                    object section = ConfigurationManager.GetSection(SectionName);
                    _context = section as IApplicationContext;
                    if (_context == null)
                        throw new ConfigurationErrorsException(section == null
                            ? "The configuration has no <" + SectionName + "> section (declare it with type "
                              + typeof(ContextHandler).AssemblyQualifiedName + ")."
                            : "The <" + SectionName + "> section is not read by " + typeof(ContextHandler).FullName + ".");
                }
                return _context;
            }
        }
    }
}

/*
 * Checks that the web app's Spring object definitions resolve the way the web app resolves them.
 * One test scans the C# sources for literal object names and requires the context to define each
 * one. The other builds four services and checks that each holds its DAO in a field. Each test
 * writes a temporary configuration whose spring/context section points at objects.xml, then
 * creates an AppDomain that uses it. It then calls a MarshalByRefObject probe created inside that
 * domain, so ContextRegistry there reads the generated file; the domain is unloaded and the folder
 * deleted afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Spring
{
    /// <summary>
    /// The web app's object definitions (027 Config/objects.xml), reached as the web app reaches them:
    /// ContextRegistry.GetContext() reading the &lt;spring&gt; section of the host's configuration. Each test
    /// runs in an AppDomain of its own whose configuration carries the section that Web.config carries.
    /// </summary>
    public class ObjectDefinitionsTests
    {
        [Fact]
        public void EveryNameTheCodeAsksForIsDefined()
        {
            // The root is two folders above this source file's folder, so the scan and the
            // objects.xml path both start from there.
            string root = RepositoryRoot();
            string[] names = NamesAskedFor(root);
            // Without this check, a scan that matched nothing would let the emptiness assertion
            // below pass with nothing tested.
            Assert.Contains("ServiciosVenta", names);

            // The names are plain strings, so they cross into the other domain by value, and the
            // string array of failures comes back the same way.
            string[] undefined = InWebAppDomain(root, probe => probe.Undefined(names));

            // Each entry reads "name: message", so a failure lists every missing name together
            // with Spring's error.
            Assert.Empty(undefined);
        }

        [Fact]
        public void BaseServicesComeAsTheProjectsClassesWithTheirDAOs()
        {
            string root = RepositoryRoot();
            // All four Built calls go through one probe in one domain, so they share a single
            // context.
            string[] found = InWebAppDomain(root, probe => new[]
            {
                probe.Built("ServiciosBaseDatos", "BaseDatosDAO"),
                probe.Built("ServiciosSesionUsuario", "SesionUsuarioDAO"),
                probe.Built("ServiciosVehiculo", "VehiculoDAO"),
                probe.Built("ServiciosINPC", "INPCDAO")
            });

            // Built returns "service class holds DAO class", and Assert.Equal compares the arrays
            // in order, so this list must follow the order of the calls above.
            Assert.Equal(new[]
            {
                "VelleLio.Infraestructure.Services.ServiciosBaseDatos holds VelleLio.Infraestructure.Data.BaseDatosDAO",
                "SuperADMINISTRADOR.Web.Models.ServiciosSesionUsuario holds SuperADMINISTRADOR.Data.SesionUsuarioDAO",
                "SuperADMINISTRADOR.Web.Models.ServiciosVehiculo holds SuperADMINISTRADOR.Data.VehiculoDAO",
                "SuperADMINISTRADOR.Web.Models.ServiciosINPC holds SuperADMINISTRADOR.Data.INPCDAO"
            }, found);
        }

        /// <summary>Every literal name passed to GetObject("...") or to a context's indexer ctx["..."] in the
        /// parts' sources.</summary>
        private static string[] NamesAskedFor(string root)
        {
            // This matches GetObject("Name"), optionally with @ and surrounding whitespace; only a
            // single-word literal is captured, so names passed in variables or concatenations are
            // not collected.
            var getObject = new Regex(@"GetObject\(\s*@?""(\w+)""\s*\)");
            // Group 1 captures a variable typed IApplicationContext or IObjectFactory, including
            // one after a cast's closing parenthesis. Group 2 captures one declared as var x =
            // ContextRegistry.GetContext().
            var context = new Regex(@"(?:IApplicationContext|IObjectFactory)\)?\s+(\w+)|var\s+(\w+)\s*=\s*(?:Spring\.Context\.Support\.)?ContextRegistry\.GetContext\(\)");
            // The ordinal sorted set drops names requested in several places and gives a stable
            // order.
            var names = new SortedSet<string>(StringComparer.Ordinal);
            // Only top-level folders whose names begin with "0" are scanned, recursively, for .cs
            // files.
            foreach (string part in Directory.GetDirectories(root, "0*"))
            {
                foreach (string file in Directory.EnumerateFiles(part, "*.cs", SearchOption.AllDirectories))
                {
                    string text = File.ReadAllText(file);
                    foreach (Match m in getObject.Matches(text))
                        names.Add(m.Groups[1].Value);
                    foreach (Match declared in context.Matches(text))
                    {
                        // Each match fills exactly one of the two alternatives, so the other
                        // group's Success is false.
                        string variable = declared.Groups[1].Success ? declared.Groups[1].Value : declared.Groups[2].Value;
                        // The indexer search covers the whole file for that variable name, so any
                        // use of the same name anywhere in the file is collected.
                        foreach (Match m in Regex.Matches(text, @"\b" + variable + @"\s*\[\s*@?""(\w+)""\s*\]"))
                            names.Add(m.Groups[1].Value);
                    }
                }
            }
            return names.ToArray();
        }

        /// <summary>
        /// CallerFilePath supplies this source file's compile-time path, so the root does not
        /// depend on the folder the tests run from.
        /// </summary>
        private static string RepositoryRoot([CallerFilePath] string thisFile = "")
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(thisFile), "..", ".."));
        }

        private static T InWebAppDomain<T>(string root, Func<ContextProbe, T> use)
        {
            // A GUID-named folder keeps each call's configuration file apart from any other
            // call's.
            string folder = Path.Combine(Path.GetTempPath(), "spring-objects-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string config = Path.Combine(folder, "web.config");
            File.WriteAllText(config,
                "<configuration>\n" +
                "  <configSections>\n" +
                "    <sectionGroup name=\"spring\">\n" +
                "      <section name=\"context\" type=\"Spring.Context.Support.ContextHandler, Spring.Core\" />\n" +
                "    </sectionGroup>\n" +
                "  </configSections>\n" +
                "  <spring><context><resource uri=\"file://" + Path.Combine(root, "027_SuperADMINISTRADORWeb", "Config", "objects.xml") + "\" /></context></spring>\n" +
                "</configuration>\n");
            // The application base is the test assembly's folder, so the new domain can load
            // ContextProbe and the Spring assemblies.
            var setup = new AppDomainSetup
            {
                ApplicationBase = Path.GetDirectoryName(typeof(ContextProbe).Assembly.Location),
                ConfigurationFile = config
            };
            AppDomain domain = AppDomain.CreateDomain("spring-objects", null, setup);
            try
            {
                // The result is a proxy: every call on it runs inside the new domain.
                var probe = (ContextProbe)domain.CreateInstanceAndUnwrap(typeof(ContextProbe).Assembly.FullName, typeof(ContextProbe).FullName);
                return use(probe);
            }
            finally
            {
                // Unloading happens before the delete and in finally, so the domain and folder go
                // away even when use throws.
                AppDomain.Unload(domain);
                Directory.Delete(folder, true);
            }
        }
    }

    /// <summary>Asks the application context of its own AppDomain for objects.</summary>
    public class ContextProbe : MarshalByRefObject
    {
        /// <summary>The names the context has no definition for, each with the error.</summary>
        public string[] Undefined(string[] names)
        {
            // This is the context of the probe's own domain, built from the spring section of that
            // domain's configuration file.
            IApplicationContext ctx = ContextRegistry.GetContext();
            var undefined = new List<string>();
            foreach (string name in names)
            {
                try
                {
                    // GetObject both looks up the definition and builds the object, so a creation
                    // failure is separated out below.
                    ctx.GetObject(name);
                }
                catch (NoSuchObjectDefinitionException e)
                {
                    undefined.Add(name + ": " + e.Message);
                }
                catch (ObjectCreationException)
                {
                    // Defined; its class does not load or build yet.
                }
            }
            // An empty array means every name had a definition.
            return undefined.ToArray();
        }

        /// <summary>The class of the object built for <paramref name="name"/>, and whether it holds the object
        /// built for <paramref name="daoName"/>.</summary>
        public string Built(string name, string daoName)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            try
            {
                // The indexer and GetObject both resolve by name; the service is read through the
                // indexer as the code under test does.
                object service = ctx[name];
                object dao = ctx.GetObject(daoName);
                bool holds = false;
                // The walk goes from the runtime type up through each base class with
                // DeclaredOnly, so private fields declared in base classes are also checked; it
                // stops at the first field that holds the very same DAO instance.
                for (Type type = service.GetType(); type != null && !holds; type = type.BaseType)
                    holds = type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .Any(f => ReferenceEquals(f.GetValue(service), dao));
                // For example, a service whose field holds the DAO yields
                // "Namespace.ServiciosVehiculo holds Namespace.VehiculoDAO".
                return service.GetType().FullName + (holds ? " holds " : " lacks ") + dao.GetType().FullName;
            }
            catch (Exception e)
            {
                // Any failure, including a missing definition, becomes "name: message", so the
                // array comparison in the test shows the cause.
                return name + ": " + e.Message;
            }
        }
    }
}

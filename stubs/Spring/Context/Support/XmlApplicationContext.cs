// Stands in for Spring.NET (Spring.Core): the application context built from Spring objects files.
// It reads the <objects> definitions of each resource (a later definition of a name replaces an earlier one) and
// builds each object the first time its name is asked for, then hands out that same instance (singletons):
//   <objects xmlns="http://www.springframework.net">
//     <object id="Name" type="Namespace.Class, Assembly" [autowire="constructor"]>
//       <constructor-arg [index="0" | name="param"] ref="OtherName" | value="text" />
//       <property name="Property" ref="OtherName" | value="text" />
//     </object>
//   </objects>
// Types are loaded by their assembly-qualified names only when the object is asked for, so a definition whose
// class does not load fails then, naming the object, and not before.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;

namespace Spring.Context.Support
{
    internal class XmlApplicationContext : IApplicationContext
    {
        private class Value
        {
            public int Index = -1;
            public string Name;
            public string Ref;
            public string Text;
        }

        private class Definition
        {
            public string Name;
            public string TypeName;
            public bool AutowireConstructor;
            public string Resource;
            public readonly List<Value> Arguments = new List<Value>();
            public readonly List<Value> Properties = new List<Value>();
        }

        private readonly IList<string> _uris;
        private readonly object _sync = new object();
        private Dictionary<string, Definition> _definitions;
        private readonly Dictionary<string, object> _singletons = new Dictionary<string, object>();
        private readonly Dictionary<string, Type> _types = new Dictionary<string, Type>();
        private readonly Dictionary<string, Exception> _typeErrors = new Dictionary<string, Exception>();
        private readonly List<string> _inCreation = new List<string>();

        public XmlApplicationContext(IList<string> uris)
        {
            _uris = uris;
        }

        public object this[string name]
        {
            get { return GetObject(name); }
        }

        public object GetObject(string name)
        {
            lock (_sync)
            {
                // Definitions are read on the first GetObject call, not when the context is
                // constructed as in Spring.NET, so a missing resource or a malformed <object>
                // shows up only at the first request.
                if (_definitions == null)
                    _definitions = LoadDefinitions();
                object instance;
                if (name != null && _singletons.TryGetValue(name, out instance))
                    return instance;
                Definition definition;
                if (name == null || !_definitions.TryGetValue(name, out definition))
                    throw new Objects.Factory.NoSuchObjectDefinitionException(name, "resources: " + string.Join(", ", _uris));
                // Any cycle fails here, whether it runs through constructor-arg or property refs;
                // Spring.NET resolves a cycle among singletons that reach each other only through
                // properties by handing out the partly built object, and fails only on constructor
                // cycles.
                if (_inCreation.Contains(name))
                    throw new Objects.Factory.ObjectCreationException(name, "circular reference: "
                        + string.Join(" -> ", _inCreation) + " -> " + name);
                _inCreation.Add(name);
                try
                {
                    instance = Create(definition);
                }
                finally
                {
                    _inCreation.Remove(name);
                }
                // Every object is kept and shared, because this stub reads no singleton or scope
                // attribute; an object that Spring.NET would build anew on each request because of
                // singleton="false" is shared here.
                _singletons[name] = instance;
                return instance;
            }
        }

        // ---- definitions -------------------------------------------------------------------------------------

        private Dictionary<string, Definition> LoadDefinitions()
        {
            var definitions = new Dictionary<string, Definition>();
            foreach (string uri in _uris)
            {
                XmlElement objects = ReadResource(uri);
                foreach (XmlNode node in objects.ChildNodes)
                {
                    if (node.NodeType != XmlNodeType.Element || node.LocalName != "object")
                        continue;
                    Definition definition = ReadDefinition((XmlElement)node, uri);
                    definitions[definition.Name] = definition;
                }
            }
            return definitions;
        }

        private static Definition ReadDefinition(XmlElement element, string uri)
        {
            // The name attribute is taken whole as one name, whereas Spring.NET splits it at
            // commas, semicolons and spaces into aliases. Any autowire value other than
            // constructor, such as byName or byType, is ignored here, while Spring.NET honours it.
            var definition = new Definition
            {
                Name = Attribute(element, "id") ?? Attribute(element, "name"),
                TypeName = Attribute(element, "type"),
                AutowireConstructor = Attribute(element, "autowire") == "constructor",
                Resource = uri
            };
            if (definition.Name == null || definition.TypeName == null)
                throw new ConfigurationErrorsException("An <object> in " + uri + " lacks its id or its type: " + element.OuterXml);
            foreach (XmlNode node in element.ChildNodes)
            {
                if (node.NodeType != XmlNodeType.Element)
                    continue;
                var child = (XmlElement)node;
                var value = new Value
                {
                    Name = Attribute(child, "name"),
                    Ref = Attribute(child, "ref"),
                    Text = Attribute(child, "value")
                };
                // Only the ref and value attributes are read. Nested <ref>, <value>, <list> or
                // <object> children, which Spring.NET accepts inside constructor-arg and property,
                // make this throw.
                if (value.Ref == null && value.Text == null)
                    throw new ConfigurationErrorsException("Object '" + definition.Name + "' in " + uri + ": <"
                        + child.LocalName + "> has neither ref nor value.");
                // Child elements other than constructor-arg and property, such as lookup-method,
                // which Spring.NET understands, are skipped silently here.
                if (child.LocalName == "constructor-arg")
                {
                    string index = Attribute(child, "index");
                    if (index != null)
                        value.Index = int.Parse(index, CultureInfo.InvariantCulture);
                    definition.Arguments.Add(value);
                }
                else if (child.LocalName == "property")
                {
                    if (value.Name == null)
                        throw new ConfigurationErrorsException("Object '" + definition.Name + "' in " + uri + ": <property> without a name.");
                    definition.Properties.Add(value);
                }
            }
            return definition;
        }

        private static string Attribute(XmlElement element, string name)
        {
            return element.HasAttribute(name) ? element.GetAttribute(name) : null;
        }

        private static XmlElement ReadResource(string uri)
        {
            const string configPrefix = "config://";
            if (uri.StartsWith(configPrefix, StringComparison.OrdinalIgnoreCase))
            {
                string sectionName = uri.Substring(configPrefix.Length);
                var section = ConfigurationManager.GetSection(sectionName) as XmlElement;
                if (section == null)
                    throw new ConfigurationErrorsException("Resource " + uri + ": the configuration has no <" + sectionName
                        + "> section read by " + typeof(DefaultSectionHandler).AssemblyQualifiedName + ".");
                return section;
            }
            string path = FilePath(uri);
            if (!File.Exists(path))
                throw new ConfigurationErrorsException("Resource " + uri + ": file " + path + " not found.");
            var document = new XmlDocument();
            document.Load(path);
            if (document.DocumentElement == null || document.DocumentElement.LocalName != "objects")
                throw new ConfigurationErrorsException("Resource " + uri + ": the root element is not <objects>.");
            return document.DocumentElement;
        }

        /// <summary>file://path, ~/path (from the application's folder), an absolute path, or a path relative to the
        /// application's folder.</summary>
        private static string FilePath(string uri)
        {
            string path = uri;
            if (path.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
                path = path.Substring("file://".Length);
            string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            if (path.StartsWith("~"))
                path = path.Substring(1).TrimStart('/', '\\');
            path = path.Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar);
            return Path.IsPathRooted(path) ? path : Path.Combine(baseDirectory, path);
        }

        // ---- objects -----------------------------------------------------------------------------------------

        private Type LoadType(Definition definition)
        {
            Type type;
            if (_types.TryGetValue(definition.TypeName, out type))
                return type;
            Exception error;
            if (!_typeErrors.TryGetValue(definition.TypeName, out error))
            {
                try
                {
                    type = Type.GetType(definition.TypeName, true);
                    _types[definition.TypeName] = type;
                    return type;
                }
                catch (Exception e)
                {
                    _typeErrors[definition.TypeName] = error = e;
                }
            }
            throw new Objects.Factory.ObjectCreationException(definition.Name, "type '" + definition.TypeName
                + "' (" + definition.Resource + ") cannot be loaded: " + error.Message, error);
        }

        private object Create(Definition definition)
        {
            Type type = LoadType(definition);
            object instance;
            if (definition.Arguments.Count > 0)
                instance = CreateWithArguments(definition, type);
            else if (definition.AutowireConstructor)
                instance = CreateAutowired(definition, type);
            else
                instance = Construct(definition, type.GetConstructor(Type.EmptyTypes), new object[0], type);

            foreach (Value value in definition.Properties)
            {
                PropertyInfo property = type.GetProperty(value.Name, BindingFlags.Public | BindingFlags.Instance);
                if (property == null || !property.CanWrite)
                    throw new Objects.Factory.ObjectCreationException(definition.Name, type.FullName
                        + " has no writable property '" + value.Name + "'.");
                object resolved;
                if (!TryResolve(value, property.PropertyType, out resolved))
                    throw new Objects.Factory.ObjectCreationException(definition.Name, "the value of property '" + value.Name
                        + "' does not fit its type " + property.PropertyType.FullName + ".");
                property.SetValue(instance, resolved, null);
            }
            // The object is returned as soon as its properties are set. Neither init-method nor
            // IInitializingObject.AfterPropertiesSet is called, unlike in Spring.NET.
            return instance;
        }

        private object CreateWithArguments(Definition definition, Type type)
        {
            // Referenced objects are built first, once, whichever constructor ends up taking them.
            var referenced = new Dictionary<Value, object>();
            foreach (Value value in definition.Arguments.Where(a => a.Ref != null))
                referenced[value] = GetObject(value.Ref);

            foreach (ConstructorInfo constructor in type.GetConstructors())
            {
                ParameterInfo[] parameters = constructor.GetParameters();
                if (parameters.Length != definition.Arguments.Count)
                    continue;
                var arguments = new object[parameters.Length];
                var filled = new bool[parameters.Length];
                bool fits = true;
                int next = 0;
                foreach (Value value in definition.Arguments)
                {
                    int position = value.Index;
                    if (position < 0 && value.Name != null)
                        position = Array.FindIndex(parameters, p => p.Name == value.Name);
                    else if (position < 0)
                    {
                        while (next < filled.Length && filled[next]) next++;
                        position = next;
                    }
                    if (position < 0 || position >= parameters.Length || filled[position])
                    {
                        fits = false;
                        break;
                    }
                    Type parameterType = parameters[position].ParameterType;
                    object resolved;
                    if (value.Ref != null)
                    {
                        resolved = referenced[value];
                        if (resolved != null && !parameterType.IsInstanceOfType(resolved))
                        {
                            fits = false;
                            break;
                        }
                    }
                    else if (!TryConvert(value.Text, parameterType, out resolved))
                    {
                        fits = false;
                        break;
                    }
                    arguments[position] = resolved;
                    filled[position] = true;
                }
                if (fits)
                    return Construct(definition, constructor, arguments, type);
            }
            throw new Objects.Factory.ObjectCreationException(definition.Name, "no public constructor of " + type.FullName
                + " takes the " + definition.Arguments.Count + " constructor-arg(s) given ("
                + string.Join(", ", definition.Arguments.Select(a => a.Ref != null ? "ref " + a.Ref : "value '" + a.Text + "'")) + ").");
        }

        /// <summary>Constructor autowiring: the constructor with the most parameters whose every parameter type is
        /// implemented by exactly one defined object.</summary>
        private object CreateAutowired(Definition definition, Type type)
        {
            var problems = new List<string>();
            foreach (ConstructorInfo constructor in type.GetConstructors().OrderByDescending(c => c.GetParameters().Length))
            {
                ParameterInfo[] parameters = constructor.GetParameters();
                var names = new string[parameters.Length];
                for (int i = 0; i < parameters.Length; i++)
                {
                    List<string> candidates = Candidates(parameters[i].ParameterType, definition.Name);
                    if (candidates.Count == 1)
                        names[i] = candidates[0];
                    else
                    {
                        problems.Add(parameters[i].ParameterType.FullName + " " + parameters[i].Name + ": "
                            + (candidates.Count == 0 ? "no object of that type" : "several objects (" + string.Join(", ", candidates) + ")"));
                        names = null;
                        break;
                    }
                }
                if (names == null)
                    continue;
                object[] arguments = names.Select(n => GetObject(n)).ToArray();
                return Construct(definition, constructor, arguments, type);
            }
            throw new Objects.Factory.ObjectCreationException(definition.Name, "no constructor of " + type.FullName
                + " can be autowired: " + string.Join("; ", problems));
        }

        /// <summary>The defined objects whose class is of the given type; definitions whose class does not load are
        /// passed over.</summary>
        private List<string> Candidates(Type wanted, string asking)
        {
            var names = new List<string>();
            foreach (Definition candidate in _definitions.Values)
            {
                if (candidate.Name == asking)
                    continue;
                Type type;
                try
                {
                    type = LoadType(candidate);
                }
                catch (Objects.Factory.ObjectCreationException)
                {
                    continue;
                }
                if (wanted.IsAssignableFrom(type))
                    names.Add(candidate.Name);
            }
            return names;
        }

        private static object Construct(Definition definition, ConstructorInfo constructor, object[] arguments, Type type)
        {
            if (constructor == null)
                throw new Objects.Factory.ObjectCreationException(definition.Name, type.FullName
                    + " has no public constructor without parameters, and the definition gives no constructor-arg.");
            try
            {
                return constructor.Invoke(arguments);
            }
            catch (TargetInvocationException e)
            {
                Exception inner = e.InnerException ?? e;
                throw new Objects.Factory.ObjectCreationException(definition.Name, "the constructor of " + type.FullName
                    + " failed: " + inner.Message, inner);
            }
        }

        private bool TryResolve(Value value, Type type, out object resolved)
        {
            if (value.Ref != null)
            {
                resolved = GetObject(value.Ref);
                return resolved == null || type.IsInstanceOfType(resolved);
            }
            return TryConvert(value.Text, type, out resolved);
        }

        private static bool TryConvert(string text, Type type, out object converted)
        {
            converted = null;
            if (type == typeof(string) || type == typeof(object))
            {
                converted = text;
                return true;
            }
            try
            {
                Type plain = Nullable.GetUnderlyingType(type) ?? type;
                if (plain.IsEnum)
                    converted = Enum.Parse(plain, text, true);
                else
                {
                    TypeConverter converter = TypeDescriptor.GetConverter(plain);
                    if (!converter.CanConvertFrom(typeof(string)))
                        return false;
                    converted = converter.ConvertFromInvariantString(text);
                }
                return true;
            }
            catch (Exception e) when (e is FormatException || e is ArgumentException || e is NotSupportedException
                                      || e.InnerException is FormatException || e.InnerException is OverflowException)
            {
                return false;
            }
        }
    }
}

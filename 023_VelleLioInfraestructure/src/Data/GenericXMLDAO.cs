using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace VelleLio.Infraestructure.Data
{
    /// <summary>
    /// A DAO over XML files of the application: <see cref="CargarXML"/> loads the web app's own XML
    /// documents (Config\&lt;name&gt;.config, Menu.xml ...), and the IGenericDAO operations keep the
    /// entities of type T in the file Config\&lt;T's name&gt;.xml (a serialized list), identified by
    /// their Id property.
    /// </summary>
    /// <typeparam name="T">Entidad</typeparam>
    /// <typeparam name="IdT">Identificador de la entidad</typeparam>
    public abstract class GenericXMLDAO<T, IdT> : IGenericDAO<T, IdT>
    {
        private static readonly object Candado = new object();

        /// <summary>
        /// The application's base directory, where its Config\ folder and XML files are.
        /// </summary>
        protected virtual string ObtenerDirectorioBase()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>
        /// Loads an XML document of the application by name: a name without extension is the file
        /// Config\&lt;name&gt;.config; a file name is looked for in the base directory. When an
        /// assembly is named (a dll of the application, e.g. "SuperADMINISTRADOR.Web.dll") and it
        /// embeds a resource of that file name, the resource is read instead.
        /// </summary>
        public XmlDocument CargarXML(string nombre, string ensamblado = null)
        {
            if (!string.IsNullOrEmpty(ensamblado))
            {
                XmlDocument recurso = CargarXMLRecurso(nombre, ensamblado);
                if (recurso != null)
                {
                    return recurso;
                }
            }
            string ruta = Path.HasExtension(nombre)
                ? Path.Combine(ObtenerDirectorioBase(), nombre)
                : Path.Combine(ObtenerDirectorioBase(), "Config", nombre + ".config");
            return CargarXMLPath(ruta);
        }

        /// <summary>
        /// Loads the XML document at a full path.
        /// </summary>
        public XmlDocument CargarXMLPath(string ruta)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(ruta);
            return doc;
        }

        private XmlDocument CargarXMLRecurso(string nombre, string ensamblado)
        {
            string nombreEnsamblado = Path.GetFileNameWithoutExtension(ensamblado);
            Assembly assembly = AppDomain.CurrentDomain.GetAssemblies()
                .FirstOrDefault(a => a.GetName().Name == nombreEnsamblado);
            if (assembly == null)
            {
                string archivo = Path.Combine(ObtenerDirectorioBase(), "bin", ensamblado);
                if (!File.Exists(archivo))
                {
                    archivo = Path.Combine(ObtenerDirectorioBase(), ensamblado);
                }
                if (!File.Exists(archivo))
                {
                    return null;
                }
                assembly = Assembly.LoadFrom(archivo);
            }
            string recurso = assembly.GetManifestResourceNames()
                .FirstOrDefault(r => r == nombre || r.EndsWith("." + nombre, StringComparison.OrdinalIgnoreCase));
            if (recurso == null)
            {
                return null;
            }
            using (Stream stream = assembly.GetManifestResourceStream(recurso))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(stream);
                return doc;
            }
        }

        #region IGenericDAO sobre el archivo de la entidad

        /// <summary>
        /// The file that holds the entities of type T.
        /// </summary>
        protected virtual string ObtenerRutaArchivo()
        {
            return Path.Combine(ObtenerDirectorioBase(), "Config", typeof(T).Name + ".xml");
        }

        private List<T> Leer()
        {
            string ruta = ObtenerRutaArchivo();
            if (!File.Exists(ruta))
            {
                return new List<T>();
            }
            XmlSerializer serializer = new XmlSerializer(typeof(List<T>));
            using (FileStream stream = File.OpenRead(ruta))
            {
                return (List<T>)serializer.Deserialize(stream);
            }
        }

        private void Escribir(List<T> lista)
        {
            string ruta = ObtenerRutaArchivo();
            Directory.CreateDirectory(Path.GetDirectoryName(ruta));
            XmlSerializer serializer = new XmlSerializer(typeof(List<T>));
            using (FileStream stream = File.Create(ruta))
            {
                serializer.Serialize(stream, lista);
            }
        }

        private static object ObtenerValor(object entity, string propiedad)
        {
            PropertyInfo info = typeof(T).GetProperty(propiedad);
            if (info == null)
            {
                throw new ArgumentException(typeof(T).Name + " has no property " + propiedad);
            }
            return info.GetValue(entity, null);
        }

        private static IdT ObtenerId(T entity)
        {
            return (IdT)ObtenerValor(entity, "Id");
        }

        private static bool Coincide(T entity, string[] parameters, object[] values)
        {
            for (int i = 0; i < parameters.Length; i++)
            {
                if (!object.Equals(ObtenerValor(entity, parameters[i]), values[i]))
                {
                    return false;
                }
            }
            return true;
        }

        public T FindById(IdT id)
        {
            lock (Candado)
            {
                return Leer().FirstOrDefault(e => object.Equals(ObtenerId(e), id));
            }
        }

        public IList<T> FindAll()
        {
            lock (Candado)
            {
                return Leer();
            }
        }

        public IList<T> FindAllByProperties(string[] parameters, params object[] values)
        {
            lock (Candado)
            {
                return Leer().Where(e => Coincide(e, parameters, values)).ToList();
            }
        }

        public T FindByProperties(string[] parameters, params object[] values)
        {
            lock (Candado)
            {
                return Leer().FirstOrDefault(e => Coincide(e, parameters, values));
            }
        }

        public object FindObjectByQuery(string query, string[] parameters = null, params object[] values)
        {
            throw new NotSupportedException("An XML file is not queried with a query language.");
        }

        public IList FindObjectsByQuery(String query, int consecutive = 1)
        {
            throw new NotSupportedException("An XML file is not queried with a query language.");
        }

        public IList FindObjectsByQuery(string query, int start, int limit)
        {
            throw new NotSupportedException("An XML file is not queried with a query language.");
        }

        /// <summary>
        /// Adds the entity to the file.
        /// </summary>
        public T Save(T entity)
        {
            lock (Candado)
            {
                List<T> lista = Leer();
                lista.Add(entity);
                Escribir(lista);
                return entity;
            }
        }

        /// <summary>
        /// Replaces the entity of the same Id, or adds it when there is none.
        /// </summary>
        public T SaveOrUpdate(T entity)
        {
            lock (Candado)
            {
                List<T> lista = Leer();
                int indice = lista.FindIndex(e => object.Equals(ObtenerId(e), ObtenerId(entity)));
                if (indice >= 0)
                {
                    lista[indice] = entity;
                }
                else
                {
                    lista.Add(entity);
                }
                Escribir(lista);
                return entity;
            }
        }

        /// <summary>
        /// Replaces the entity of the same Id.
        /// </summary>
        public T Update(T entity)
        {
            lock (Candado)
            {
                List<T> lista = Leer();
                int indice = lista.FindIndex(e => object.Equals(ObtenerId(e), ObtenerId(entity)));
                if (indice < 0)
                {
                    throw new InvalidOperationException(typeof(T).Name + " " + ObtenerId(entity) + " does not exist.");
                }
                lista[indice] = entity;
                Escribir(lista);
                return entity;
            }
        }

        /// <summary>
        /// Removes the entity of the same Id from the file.
        /// </summary>
        public void MakeTransient(T entity)
        {
            lock (Candado)
            {
                List<T> lista = Leer();
                lista.RemoveAll(e => object.Equals(ObtenerId(e), ObtenerId(entity)));
                Escribir(lista);
            }
        }

        public IList<T> FindByQueryFiltered(string query, int start, int limit)
        {
            throw new NotSupportedException("An XML file is not queried with a query language.");
        }

        /// <summary>
        /// The entities whose non-null properties equal those of the one given, ordered by the
        /// properties named.
        /// </summary>
        public IList<T> FindByCriteriaOrdered(T entity, IList<string> propertyNames, bool asc)
        {
            lock (Candado)
            {
                PropertyInfo[] propiedades = typeof(T).GetProperties()
                    .Where(p => p.CanRead && p.GetIndexParameters().Length == 0 && p.GetValue(entity, null) != null)
                    .ToArray();
                IEnumerable<T> lista = Leer().Where(e => propiedades.All(p => object.Equals(p.GetValue(e, null), p.GetValue(entity, null))));
                IOrderedEnumerable<T> ordenada = null;
                foreach (string nombre in propertyNames)
                {
                    string propiedad = nombre;
                    if (ordenada == null)
                    {
                        ordenada = asc ? lista.OrderBy(e => ObtenerValor(e, propiedad)) : lista.OrderByDescending(e => ObtenerValor(e, propiedad));
                    }
                    else
                    {
                        ordenada = asc ? ordenada.ThenBy(e => ObtenerValor(e, propiedad)) : ordenada.ThenByDescending(e => ObtenerValor(e, propiedad));
                    }
                }
                return (ordenada ?? lista).ToList();
            }
        }

        /// <summary>
        /// The values of the properties in projections of the first entity whose properties
        /// expParameters equal expValues, or null when none does.
        /// </summary>
        public Array FindByExpressionsProjections(string[] expParameters, object[] expValues, string[] projections)
        {
            T entity = FindByProperties(expParameters, expValues);
            if (entity == null)
            {
                return null;
            }
            return projections.Select(p => ObtenerValor(entity, p)).ToArray();
        }

        #endregion
    }
}

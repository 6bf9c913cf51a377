using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.Text;

namespace VelleLio.Base.View
{
    /// <summary>
    /// Converts between objects and the JSON text that the server and its clients exchange: the JSON of the data
    /// contract serializer (dates as "\/Date(ticks)\/"), and the hand-made messages {success:..., message:'...'}.
    /// </summary>
    public static class JsonManager
    {
        private const string CoreAssembly = "SuperADMINISTRADOR.Core";

        /// <summary>
        /// The JSON of obj (rootName, the name of the root for the XML form, does not change the JSON).
        /// </summary>
        public static string ConvertObjectToJSON(object obj, string rootName = "")
        {
            return Serializar(obj, rootName, null);
        }

        /// <summary>
        /// The JSON of obj, where the objects may also be of the type named knownTypeName (written with its "__type").
        /// </summary>
        public static string ConvertObjectToJSONByKnowTypes(object obj, string rootName, string knownTypeName)
        {
            Type knownType = BuscarTipo(knownTypeName);
            if (knownType == null)
            {
                throw new ArgumentException("No existe el tipo " + knownTypeName, "knownTypeName");
            }
            return Serializar(obj, rootName, new[] { knownType });
        }

        /// <summary>
        /// Same as ConvertObjectToJSON.
        /// </summary>
        public static string ToJSON(object obj, string rootName = "")
        {
            return Serializar(obj, rootName, null);
        }

        /// <summary>
        /// The object of the given type that the JSON text describes.
        /// </summary>
        public static object ConvertJsonToObject(Type type, string json)
        {
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(type);
            using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(json)))
            {
                return serializer.ReadObject(stream);
            }
        }

        /// <summary>
        /// A new instance of the class of SuperADMINISTRADOR.Core named entidad.
        /// </summary>
        public static object ConvertStringToObject(string entidad)
        {
            return AppDomain.CurrentDomain.CreateInstance(CoreAssembly, CoreAssembly + "." + entidad).Unwrap();
        }

        /// <summary>
        /// {success:..., message:'...'} followed by the members given in extra ("name:value", may be empty).
        /// </summary>
        public static string CreateJSONMessage(bool success, string message, string extra)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("{success:").Append(success ? "true" : "false");
            sb.Append(",message:'").Append((message ?? string.Empty).Replace("'", "\\'")).Append("'");
            if (!string.IsNullOrEmpty(extra))
            {
                sb.Append(",").Append(extra);
            }
            sb.Append("}");
            return sb.ToString();
        }

        /// <summary>
        /// {success:true, name: json, numeroRegistros: rows}.
        /// </summary>
        public static string CreateJSONMessageWithRows(string name, string json, int rows)
        {
            return "{success:true," + name + ":" + json + ",numeroRegistros:" + rows + "}";
        }

        /// <summary>
        /// {success:true, name: json}.
        /// </summary>
        public static string CreateJSONObjectWithMessage(string name, string json)
        {
            return "{success:true," + name + ":" + json + "}";
        }

        /// <summary>
        /// The Description attributes of the property.
        /// </summary>
        public static DescriptionAttribute[] ExtraerAtributo(PropertyInfo propiedad)
        {
            return (DescriptionAttribute[])propiedad.GetCustomAttributes(typeof(DescriptionAttribute), false);
        }

        /// <summary>
        /// The value padded on the left with zeros to the given length.
        /// </summary>
        public static string RellenaCeros(string valor, int longitud)
        {
            return (valor ?? string.Empty).PadLeft(longitud, '0');
        }

        private static string Serializar(object obj, string rootName, IEnumerable<Type> knownTypes)
        {
            if (obj == null)
            {
                return "null";
            }
            // A list of untyped items (the HQL searches' IList) is written as an array of its items' one type.
            System.Collections.IList lista = obj as System.Collections.IList;
            if (lista != null && !obj.GetType().IsArray && (!obj.GetType().IsGenericType || obj.GetType().GetGenericArguments()[0] == typeof(object)))
            {
                Type[] tipos = lista.Cast<object>().Select(o => o == null ? typeof(object) : o.GetType()).Distinct().ToArray();
                if (tipos.Length == 1)
                {
                    Array arreglo = Array.CreateInstance(tipos[0], lista.Count);
                    lista.CopyTo(arreglo, 0);
                    obj = arreglo;
                }
            }
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(obj.GetType(), knownTypes ?? new Type[0]);
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.WriteObject(stream, obj);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        private static Type BuscarTipo(string nombre)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] tipos;
                try
                {
                    tipos = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException ex)
                {
                    tipos = ex.Types;
                }
                foreach (Type tipo in tipos)
                {
                    if (tipo != null && (tipo.Name == nombre || tipo.FullName == nombre))
                    {
                        return tipo;
                    }
                }
            }
            return null;
        }
    }
}

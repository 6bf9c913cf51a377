using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using DataDynamics.ActiveReports;
using VelleLio.Base.View;

namespace VelleLio.Base.Utils
{
    /// <summary>
    /// Helpers shared by the server: files, dates, texts, reflection over entities, dynamic row objects for the
    /// reports, and facts about the installed application.
    /// </summary>
    public static class Tools
    {
        private static readonly ConcurrentDictionary<string, Type> tiposDinamicos = new ConcurrentDictionary<string, Type>();
        private static ModuleBuilder moduloDinamico;

        /// <summary>
        /// string.Format with the text as the format ("{0}".Format(valor)).
        /// </summary>
        public static string Format(this string formato, params object[] args)
        {
            return string.Format(formato, args);
        }

        #region Archivos

        /// <summary>
        /// The whole text of the file (a path written with '\' is read with the local separator).
        /// </summary>
        public static string LeerArchivo(string ruta)
        {
            return File.ReadAllText(RutaLocal(ruta));
        }

        /// <summary>
        /// Copies every file and sub-folder of origen into destino (created when missing); existing files are replaced
        /// only when sobrescribir is set.
        /// </summary>
        public static void UpdateDirectory(string origen, string destino, bool sobrescribir)
        {
            origen = RutaLocal(origen);
            destino = RutaLocal(destino);
            if (!Directory.Exists(origen))
            {
                return;
            }
            Directory.CreateDirectory(destino);
            foreach (string archivo in Directory.GetFiles(origen))
            {
                string nuevo = Path.Combine(destino, Path.GetFileName(archivo));
                if (sobrescribir || !File.Exists(nuevo))
                {
                    File.Copy(archivo, nuevo, true);
                }
            }
            foreach (string carpeta in Directory.GetDirectories(origen))
            {
                UpdateDirectory(carpeta, Path.Combine(destino, Path.GetFileName(carpeta)), sobrescribir);
            }
        }

        /// <summary>
        /// Writes the zip nombreZip in the folder carpeta holding the given files (by their names).
        /// </summary>
        public static void EmpaquetarZIP(List<string> archivos, string carpeta, string nombreZip)
        {
            string rutaZip = Path.Combine(RutaLocal(carpeta), nombreZip);
            if (File.Exists(rutaZip))
            {
                File.Delete(rutaZip);
            }
            using (ZipArchive zip = ZipFile.Open(rutaZip, ZipArchiveMode.Create))
            {
                foreach (string archivo in archivos)
                {
                    string ruta = RutaLocal(archivo);
                    zip.CreateEntryFromFile(ruta, Path.GetFileName(ruta));
                }
            }
        }

        /// <summary>
        /// Deletes the copies of the users' sessions kept on disk (see SessionManagerBase).
        /// </summary>
        public static void LimpiarArchivosSesiones()
        {
            SessionManagerBase.LimpiarCopias();
        }

        /// <summary>
        /// Today's date as it goes in the names of the files made today (yyyyMMdd).
        /// </summary>
        public static string ObtenerNombreArchivoHoy()
        {
            return DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Whether a database is backed up before it is repaired or moved: the setting CrearRespaldoBD, "1"/"true"
        /// when it is missing.
        /// </summary>
        public static bool CrearRespaldoBD()
        {
            string valor = ConfigurationManager.AppSettings["CrearRespaldoBD"];
            return string.IsNullOrEmpty(valor) || valor == "1" || valor.Equals("true", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The path on this system of a path the code joins with '\\'.
        /// </summary>
        public static string RutaLocal(string ruta)
        {
            return Path.DirectorySeparatorChar == '/' && ruta != null ? ruta.Replace('\\', '/') : ruta;
        }

        #endregion

        #region Aplicación

        /// <summary>
        /// Always false: no build, setting or run of this program is a development installation, so no check that
        /// asks is skipped (the licence check among them).
        /// </summary>
        public static bool EsDesarrollo()
        {
            return false;
        }

        /// <summary>
        /// The version of the application as "major.minor".
        /// </summary>
        public static string GetAssemblyVersion()
        {
            Version version = EnsambladoAplicacion().GetName().Version;
            return version.Major.ToString(CultureInfo.InvariantCulture) + "." + version.Minor.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The description of the application's assembly ("" when it has none).
        /// </summary>
        public static string GetAssemblyDescription()
        {
            object[] atributos = EnsambladoAplicacion().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
            return atributos.Length > 0 ? ((AssemblyDescriptionAttribute)atributos[0]).Description : string.Empty;
        }

        /// <summary>
        /// When the application was last updated: the time its assembly was written (dd/MM/yyyy HH:mm).
        /// </summary>
        public static string ObtenerFechaHoraActualizacion()
        {
            string ruta = EnsambladoAplicacion().Location;
            DateTime fecha = string.IsNullOrEmpty(ruta) ? DateTime.Now : File.GetLastWriteTime(ruta);
            return fecha.ToString("dd/MM/yyyy HH:mm", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The web application's assembly (the one of its Global.asax), else the program's, else this one.
        /// </summary>
        private static Assembly EnsambladoAplicacion()
        {
            HttpContext context = HttpContext.Current;
            if (context != null && context.ApplicationInstance != null)
            {
                Type tipo = context.ApplicationInstance.GetType();
                while (tipo.BaseType != null && tipo.BaseType != typeof(HttpApplication) && tipo.Assembly.IsDynamic)
                {
                    tipo = tipo.BaseType;
                }
                if (tipo.Namespace == "ASP" && tipo.BaseType != null)
                {
                    tipo = tipo.BaseType;
                }
                return tipo.Assembly;
            }
            return Assembly.GetEntryAssembly() ?? typeof(Tools).Assembly;
        }

        #endregion

        #region Fechas y números

        public static DateTime ConvertirFechaSinHora(DateTime fecha)
        {
            return fecha.Date;
        }

        public static DateTime? ConvertirFechaSinHora(DateTime? fecha)
        {
            return fecha.HasValue ? fecha.Value.Date : (DateTime?)null;
        }

        /// <summary>
        /// Month 1 to 12 as its Spanish name (upper case unless mayuscula is false); "" for any other number.
        /// </summary>
        public static string ObtenerMesNombre(int mes, bool mayuscula = true)
        {
            string[] meses = { "Enero", "Febrero", "Marzo", "Abril", "Mayo", "Junio", "Julio", "Agosto", "Septiembre", "Octubre", "Noviembre", "Diciembre" };
            string resultado = mes >= 1 && mes <= 12 ? meses[mes - 1] : "";
            return mayuscula ? resultado.ToUpper() : resultado;
        }

        /// <summary>
        /// The value rounded to the given decimals.
        /// </summary>
        public static decimal ToDecimal(decimal valor, int decimales)
        {
            return Math.Round(valor, decimales, MidpointRounding.AwayFromZero);
        }

        #endregion

        #region Textos

        /// <summary>
        /// The text cut to at most longitud characters.
        /// </summary>
        public static string StringTruncate(string texto, int longitud)
        {
            if (texto == null || texto.Length <= longitud)
            {
                return texto;
            }
            return texto.Substring(0, longitud);
        }

        /// <summary>
        /// The character repeated veces times.
        /// </summary>
        public static string PadLeft(int veces, char caracter)
        {
            return new string(caracter, Math.Max(veces, 0));
        }

        /// <summary>
        /// The text without its parentheses.
        /// </summary>
        public static string QuitarPrentesis(string texto)
        {
            return texto == null ? null : texto.Replace("(", "").Replace(")", "");
        }

        /// <summary>
        /// Undoes the escapes the client puts in the values it sends: "_amp_" is '&amp;' and "_mas_" is '+'.
        /// </summary>
        public static string ReemplazarCaracteres(string texto)
        {
            return texto == null ? null : texto.Replace("_amp_", "&").Replace("_mas_", "+");
        }

        /// <summary>
        /// The text without HTML tags, with its entities decoded.
        /// </summary>
        public static string quitarCodigoHTML(string texto)
        {
            if (texto == null)
            {
                return null;
            }
            return HttpUtility.HtmlDecode(Regex.Replace(texto, "<[^>]*>", string.Empty)).Trim();
        }

        /// <summary>
        /// The comma-separated items of the text (none for an empty text).
        /// </summary>
        public static Array ConvertirStringAArreglo(string texto)
        {
            if (string.IsNullOrEmpty(texto))
            {
                return new string[0];
            }
            return texto.Split(',');
        }

        /// <summary>
        /// The HTML of a rich text written as XAML (Section, Paragraph, Run, Bold, Italic, Underline, Span, Hyperlink,
        /// LineBreak); text that is not XAML is returned as it is.
        /// </summary>
        public static string ConvertXAMLToHTML(string xaml)
        {
            if (string.IsNullOrEmpty(xaml) || !xaml.TrimStart().StartsWith("<"))
            {
                return xaml;
            }
            XElement raiz;
            try
            {
                raiz = XElement.Parse(xaml);
            }
            catch (XmlException)
            {
                return xaml;
            }
            StringBuilder html = new StringBuilder();
            XamlAHtml(raiz, html);
            return html.ToString();
        }

        private static void XamlAHtml(XElement elemento, StringBuilder html)
        {
            string etiqueta = null;
            string estilo = EstiloXaml(elemento);
            switch (elemento.Name.LocalName)
            {
                case "Paragraph": etiqueta = "p"; break;
                case "Bold": etiqueta = "b"; break;
                case "Italic": etiqueta = "i"; break;
                case "Underline": etiqueta = "u"; break;
                case "Run":
                case "Span": etiqueta = estilo.Length > 0 ? "span" : null; break;
                case "Hyperlink": etiqueta = "a"; break;
                case "LineBreak": html.Append("<br />"); return;
            }
            if (etiqueta != null)
            {
                html.Append('<').Append(etiqueta);
                if (etiqueta == "a" && elemento.Attribute("NavigateUri") != null)
                {
                    html.Append(" href=\"").Append(HttpUtility.HtmlAttributeEncode(elemento.Attribute("NavigateUri").Value)).Append('"');
                }
                if (estilo.Length > 0)
                {
                    html.Append(" style=\"").Append(HttpUtility.HtmlAttributeEncode(estilo)).Append('"');
                }
                html.Append('>');
            }
            XAttribute texto = elemento.Attribute("Text");
            if (texto != null)
            {
                html.Append(HttpUtility.HtmlEncode(texto.Value));
            }
            foreach (XNode nodo in elemento.Nodes())
            {
                if (nodo is XElement)
                {
                    XamlAHtml((XElement)nodo, html);
                }
                else if (nodo is XText)
                {
                    html.Append(HttpUtility.HtmlEncode(((XText)nodo).Value));
                }
            }
            if (etiqueta != null)
            {
                html.Append("</").Append(etiqueta).Append('>');
            }
        }

        private static string EstiloXaml(XElement elemento)
        {
            StringBuilder estilo = new StringBuilder();
            XAttribute a;
            if ((a = elemento.Attribute("FontFamily")) != null) estilo.Append("font-family:").Append(a.Value).Append(';');
            if ((a = elemento.Attribute("FontSize")) != null) estilo.Append("font-size:").Append(a.Value).Append("px;");
            if ((a = elemento.Attribute("FontWeight")) != null && a.Value == "Bold") estilo.Append("font-weight:bold;");
            if ((a = elemento.Attribute("FontStyle")) != null && a.Value == "Italic") estilo.Append("font-style:italic;");
            if ((a = elemento.Attribute("TextDecorations")) != null && a.Value == "Underline") estilo.Append("text-decoration:underline;");
            if ((a = elemento.Attribute("Foreground")) != null) estilo.Append("color:").Append(ColorXaml(a.Value)).Append(';');
            if ((a = elemento.Attribute("TextAlignment")) != null) estilo.Append("text-align:").Append(a.Value.ToLowerInvariant()).Append(';');
            return estilo.ToString();
        }

        private static string ColorXaml(string color)
        {
            // XAML writes #AARRGGBB; HTML takes #RRGGBB.
            return color.Length == 9 && color[0] == '#' ? "#" + color.Substring(3) : color;
        }

        /// <summary>
        /// Validates the XML (the file rutaXml, or the text xml when no file is given) against the schema file
        /// rutaEsquema for the namespace; throws with the first error found.
        /// </summary>
        public static void ValidarXMlConXSD(string rutaXml, string rutaEsquema, string espacioNombres, string xml)
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.ValidationType = ValidationType.Schema;
            settings.Schemas.Add(string.IsNullOrEmpty(espacioNombres) ? null : espacioNombres, RutaLocal(rutaEsquema));
            settings.ValidationEventHandler += (s, e) =>
            {
                throw new XmlSchemaValidationException(e.Message, e.Exception);
            };
            using (XmlReader reader = string.IsNullOrEmpty(rutaXml)
                ? XmlReader.Create(new StringReader(xml), settings)
                : XmlReader.Create(RutaLocal(rutaXml), settings))
            {
                while (reader.Read())
                {
                }
            }
        }

        #endregion

        #region Objetos

        /// <summary>
        /// A copy of the object made through its JSON.
        /// </summary>
        public static T ClonarJson<T>(T objeto)
        {
            if (objeto == null)
            {
                return default(T);
            }
            return (T)JsonManager.ConvertJsonToObject(objeto.GetType(), JsonManager.ConvertObjectToJSON(objeto));
        }

        /// <summary>
        /// The values of the enumeration T.
        /// </summary>
        public static IList<T> EnumToList<T>()
        {
            List<T> lista = new List<T>();
            foreach (object valor in Enum.GetValues(typeof(T)))
            {
                lista.Add((T)valor);
            }
            return lista;
        }

        /// <summary>
        /// A new instance of the class tipo of the assembly ensamblado (tipo without the assembly's namespace).
        /// </summary>
        public static object ConvertStringToObject(string ensamblado, string tipo)
        {
            return AppDomain.CurrentDomain.CreateInstance(ensamblado, ensamblado + "." + tipo).Unwrap();
        }

        /// <summary>
        /// The value of the property (a dotted path such as "Cliente.Nombre", "entidad." ignored) of fuente: "" for a
        /// null source or a missing property; with noNulo, "" instead of null.
        /// </summary>
        public static object ObtenerValorPropiedad(string propiedad, object fuente, bool noNulo = false)
        {
            object resultado = fuente;
            if (fuente == null)
            {
                return string.Empty;
            }
            foreach (string parte in propiedad.Replace("entidad.", "").Split('.'))
            {
                if (resultado == null)
                {
                    break;
                }
                IDictionary<string, object> expando = resultado as IDictionary<string, object>;
                if (expando != null && resultado is System.Dynamic.ExpandoObject)
                {
                    object valor;
                    resultado = expando.TryGetValue(parte, out valor) ? valor : null;
                    continue;
                }
                PropertyInfo info = resultado.GetType().GetProperty(parte);
                if (info == null)
                {
                    return string.Empty;
                }
                resultado = info.GetValue(resultado, null);
            }
            if (noNulo && resultado == null)
            {
                return "";
            }
            return resultado;
        }

        /// <summary>
        /// The type of the property of the object; a path such as "Cliente.Id" names a property of a property.
        /// </summary>
        public static Type ObtenerTipoPropiedad(this string propiedad, object objeto)
        {
            Type tipo = objeto.GetType();
            foreach (string parte in propiedad.Split('.'))
                tipo = tipo.GetProperty(parte).PropertyType;
            return tipo;
        }

        /// <summary>
        /// Sets the property of the object to the value; along a path such as "Cliente.Id" an empty property on the way
        /// gets a new object (the catalogues' filters name the owner's id so).
        /// </summary>
        public static void SetearValorPropiedad(this string propiedad, object objeto, object valor)
        {
            string[] partes = propiedad.Split('.');
            for (int i = 0; i < partes.Length - 1; i++)
            {
                var info = objeto.GetType().GetProperty(partes[i]);
                object hijo = info.GetValue(objeto, null);
                if (hijo == null)
                {
                    hijo = Activator.CreateInstance(info.PropertyType);
                    info.SetValue(objeto, hijo, null);
                }
                objeto = hijo;
            }
            objeto.GetType().GetProperty(partes[partes.Length - 1]).SetValue(objeto, valor, null);
        }

        /// <summary>
        /// The text converted to the type (nullable types, enumerations and the simple types).
        /// </summary>
        public static object Parse(this string valor, Type tipo)
        {
            Type tipoBase = Nullable.GetUnderlyingType(tipo) ?? tipo;
            if (valor == null || (tipoBase != tipo && valor.Trim().Length == 0) || valor.Trim() == "null")
            {
                return tipo.IsValueType && tipoBase == tipo ? Activator.CreateInstance(tipo) : null;
            }
            valor = valor.Trim().Trim('\'', '"');
            if (tipoBase.IsEnum)
            {
                return Enum.Parse(tipoBase, valor, true);
            }
            if (tipoBase == typeof(Guid))
            {
                return new Guid(valor);
            }
            return Convert.ChangeType(valor, tipoBase, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// An instance of a class named nombreClase made at run time with one property (of type object) per name.
        /// </summary>
        public static object CreateClassDynamic(string[] propiedades, string nombreClase)
        {
            return Activator.CreateInstance(TipoDinamico(propiedades, nombreClase));
        }

        /// <summary>
        /// One object per row (an object[] of values, or a single value) of a class made at run time with one
        /// property per name, filled in order; names beyond the row's values stay null.
        /// </summary>
        public static IList<object> GetDynamicObjects(IList filas, string[] propiedades, string nombreClase)
        {
            Type tipo = TipoDinamico(propiedades, nombreClase);
            PropertyInfo[] infos = new PropertyInfo[propiedades.Length];
            for (int i = 0; i < propiedades.Length; i++)
            {
                infos[i] = tipo.GetProperty(propiedades[i]);
            }
            List<object> resultado = new List<object>();
            if (filas == null)
            {
                return resultado;
            }
            foreach (object fila in filas)
            {
                object[] valores = fila as object[] ?? new[] { fila };
                object objeto = Activator.CreateInstance(tipo);
                for (int i = 0; i < infos.Length && i < valores.Length; i++)
                {
                    infos[i].SetValue(objeto, valores[i], null);
                }
                resultado.Add(objeto);
            }
            return resultado;
        }

        private static Type TipoDinamico(string[] propiedades, string nombreClase)
        {
            string clave = nombreClase + ":" + string.Join(",", propiedades);
            return tiposDinamicos.GetOrAdd(clave, k => CrearTipo(propiedades, nombreClase));
        }

        private static Type CrearTipo(string[] propiedades, string nombreClase)
        {
            lock (tiposDinamicos)
            {
                if (moduloDinamico == null)
                {
                    AssemblyBuilder ensamblado = AppDomain.CurrentDomain.DefineDynamicAssembly(
                        new AssemblyName("VelleLio.Base.Dinamicos"), AssemblyBuilderAccess.Run);
                    moduloDinamico = ensamblado.DefineDynamicModule("VelleLio.Base.Dinamicos");
                }
                string nombre = "VelleLio.Base.Dinamicos." + nombreClase + "_" + tiposDinamicos.Count;
                TypeBuilder tipo = moduloDinamico.DefineType(nombre, TypeAttributes.Public | TypeAttributes.Class);
                tipo.DefineDefaultConstructor(MethodAttributes.Public);
                HashSet<string> hechas = new HashSet<string>();
                foreach (string propiedad in propiedades)
                {
                    if (!hechas.Add(propiedad))
                    {
                        continue;
                    }
                    FieldBuilder campo = tipo.DefineField("_" + propiedad, typeof(object), FieldAttributes.Private);
                    PropertyBuilder prop = tipo.DefineProperty(propiedad, PropertyAttributes.None, typeof(object), null);
                    MethodAttributes atributos = MethodAttributes.Public | MethodAttributes.SpecialName | MethodAttributes.HideBySig;

                    MethodBuilder get = tipo.DefineMethod("get_" + propiedad, atributos, typeof(object), Type.EmptyTypes);
                    ILGenerator il = get.GetILGenerator();
                    il.Emit(OpCodes.Ldarg_0);
                    il.Emit(OpCodes.Ldfld, campo);
                    il.Emit(OpCodes.Ret);

                    MethodBuilder set = tipo.DefineMethod("set_" + propiedad, atributos, null, new[] { typeof(object) });
                    il = set.GetILGenerator();
                    il.Emit(OpCodes.Ldarg_0);
                    il.Emit(OpCodes.Ldarg_1);
                    il.Emit(OpCodes.Stfld, campo);
                    il.Emit(OpCodes.Ret);

                    prop.SetGetMethod(get);
                    prop.SetSetMethod(set);
                }
                return tipo.CreateType();
            }
        }

        #endregion

        #region Reportes

        /// <summary>
        /// Loads the report layout (.rpx), gives it the data, the parameters and the script item mostrarControles,
        /// and runs it. Throws FileNotFoundException when the layout does not exist.
        /// </summary>
        public static ActiveReport ParametrizarRpt(string rutaRpx, object datos, bool mostrarControles, IList<Parameter> parametros)
        {
            rutaRpx = RutaLocal(rutaRpx);
            if (!File.Exists(rutaRpx))
            {
                throw new FileNotFoundException("No existe la plantilla del reporte.", rutaRpx);
            }
            ActiveReport reporte = new ActiveReport();
            reporte.AddNamedItem("mostrarControles", mostrarControles);
            using (XmlReader layout = XmlReader.Create(rutaRpx))
            {
                reporte.LoadLayout(layout);
            }
            if (parametros != null)
            {
                foreach (Parameter parametro in parametros)
                {
                    Parameter existente = reporte.Parameters[parametro.Key];
                    if (existente != null)
                    {
                        existente.Value = parametro.Value;
                    }
                    else
                    {
                        reporte.Parameters.Add(parametro);
                    }
                }
            }
            for (int i = 0; i < reporte.Parameters.Count; i++)
            {
                reporte.Parameters[i].PromptUser = false;
            }
            reporte.DataSource = datos;
            reporte.Run(false);
            return reporte;
        }

        #endregion
    }
}

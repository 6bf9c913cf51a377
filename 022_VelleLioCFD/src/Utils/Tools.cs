/*
 * Collects stateless static helpers: stripping namespace prefixes from text before parsing it as
 * XML, UTF-8 string and byte conversions, whole-file reads, accent removal, decoding the
 * predefined XML entities, reflection lookup of a value by a dotted path, and Spanish month names.
 * The methods share no state. ObtenerValorPropiedad is the only one that calls other members,
 * using itself and ConcatenarArreglo to walk the rest of a path.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Xml;
using System.IO;
using System.Text;
using System.Dynamic;
using System.Collections;
using System.Reflection;

namespace VelleLio.CFD.Utils
{
    public class Tools
    {
        /// <summary>
        /// Makes a namespaced document loadable with plain element names by editing the raw text,
        /// not the XML tree. Declarations lose their xmlns: prefix and become ordinary attributes,
        /// so each element prefix present must also be removed by the replacements below. Otherwise
        /// LoadXml meets an undeclared prefix and throws XmlException. Because matching is textual,
        /// the same substrings inside attribute values or text content are rewritten as well.
        /// </summary>
        public static XmlDocument StripDocumentAddendaNamespace(string oldXml, bool esCfdi = false)
        {
            var xmlDocument = new XmlDocument();
            // With no resolver, loading does not fetch external DTDs or entities.
            xmlDocument.XmlResolver = null;
            string newXml = oldXml;
            // For example, xmlns:cfdi="..." becomes cfdi="..." and xsi:schemaLocation becomes
            // schemaLocation; attributes with any other prefix keep it.
            newXml = newXml.Replace("xmlns:", "").Replace("xsi:", "");
            // The cfdi, tfd and sa prefixes and the retenciones family of prefixes are stripped
            // only when esCfdi is true; the list after this block applies to every document.
            if (esCfdi)
            {
                newXml = newXml.Replace("<cfdi:", "<").Replace("<tfd:", "<").Replace("<sa:", "<")
                    .Replace("</cfdi:", "</").Replace("</tfd:", "</").Replace("</sa:", "</")
                    .Replace("<retenciones:", "<").Replace("</retenciones:", "</").Replace("<dividendos:", "<").Replace("</dividendos:", "</")
                    .Replace("<enajenaciondeacciones:", "<").Replace("</enajenaciondeacciones:", "</").Replace("<intereses:", "<").Replace("</intereses:", "</")
                    .Replace("<arrendamientoenfideicomiso:", "<").Replace("</arrendamientoenfideicomiso:", "</").Replace("<fideicomisonoempresarial:", "<").Replace("</fideicomisonoempresarial:", "</")
                    .Replace("<intereseshipotecarios:", "<").Replace("</intereseshipotecarios:", "</").Replace("<operacionesconderivados:", "<").Replace("</operacionesconderivados:", "</")
                    .Replace("<pagosaextranjeros:", "<").Replace("</pagosaextranjeros:", "</").Replace("<planesderetiro:", "<").Replace("</planesderetiro:", "</")
                    .Replace("<premios:", "<").Replace("</premios:", "</").Replace("<sectorfinanciero:", "<").Replace("</sectorfinanciero:", "</");
            }
            // Each pair removes one prefix from opening and closing tags, so <ap:X>…</ap:X>
            // becomes <X>…</X>; self-closing tags need only the opening form.
            newXml = newXml.Replace("<ap:", "<").Replace("</ap:", "</");
            newXml = newXml.Replace("<modelo:", "<").Replace("</modelo:", "</");
            newXml = newXml.Replace("<oxxo:", "<").Replace("</oxxo:", "</");
            newXml = newXml.Replace("<mte:", "<").Replace("</mte:", "</");
            newXml = newXml.Replace("<donat:", "<").Replace("</donat:", "</");
            newXml = newXml.Replace("<donat11:", "<").Replace("</donat11:", "</");
            newXml = newXml.Replace("<divisas:", "<").Replace("</divisas:", "</");
            newXml = newXml.Replace("<leyendasFisc:", "<").Replace("</leyendasFisc:", "</");
            newXml = newXml.Replace("<pfic:", "<").Replace("</pfic:", "</");
            newXml = newXml.Replace("<TuristaPasajeroExtranjero:", "<").Replace("</TuristaPasajeroExtranjero:", "</");
            newXml = newXml.Replace("<nomina12:", "<").Replace("</nomina12:", "</");
            newXml = newXml.Replace("<cfdiregistrofiscal:", "<").Replace("</cfdiregistrofiscal:", "</");
            newXml = newXml.Replace("<pagoenespecie:", "<").Replace("</pagoenespecie:", "</");
            newXml = newXml.Replace("<consumodecombustibles:", "<").Replace("</consumodecombustibles:", "</");
            newXml = newXml.Replace("<notariospublicos:", "<").Replace("</notariospublicos:", "</");
            newXml = newXml.Replace("<vehiculousado:", "<").Replace("</vehiculousado:", "</");
            newXml = newXml.Replace("<servicioparcialconstruccion:", "<").Replace("</servicioparcialconstruccion:", "</");
            newXml = newXml.Replace("<renovacionysustitucionvehiculos:", "<").Replace("</renovacionysustitucionvehiculos:", "</");
            newXml = newXml.Replace("<certificadodedestruccion:", "<").Replace("</certificadodedestruccion:", "</");
            newXml = newXml.Replace("<obrasarteantiguedades:", "<").Replace("</obrasarteantiguedades:", "</");
            newXml = newXml.Replace("<ine11:", "<").Replace("</ine11:", "</");
            newXml = newXml.Replace("<ine:", "<").Replace("</ine:", "</");
            newXml = newXml.Replace("<ventavehiculos11:", "<").Replace("</ventavehiculos11:", "</");
            newXml = newXml.Replace("<Pagos10:", "<").Replace("</Pagos10:", "</");
            newXml = newXml.Replace("<pago20:", "<").Replace("</pago20:", "</");
            // String.Replace is ordinal and case-sensitive, so differently cased spellings such as
            // Pago20 and pago20 each need their own line.
            newXml = newXml.Replace("<Pago20:", "<").Replace("</Pago20:", "</");
            newXml = newXml.Replace("<consumodeCombustibles11:", "<").Replace("</consumodeCombustibles11:", "</");
            newXml = newXml.Replace("<tem:", "<").Replace("</tem:", "</");
            newXml = newXml.Replace("<implocal:", "<").Replace("</implocal:", "</");
            newXml = newXml.Replace("<detallista:", "<").Replace("</detallista:", "</");
            newXml = newXml.Replace("<pm:", "<").Replace("</pm:", "</");
            newXml = newXml.Replace("<aerolineas:", "<").Replace("</aerolineas:", "</");
            newXml = newXml.Replace("<terceros:", "<").Replace("</terceros:", "</");
            newXml = newXml.Replace("<registrofiscal:", "<").Replace("</registrofiscal:", "</");
            newXml = newXml.Replace("<cce:", "<").Replace("</cce:", "</");
            newXml = newXml.Replace("<pago10:", "<").Replace("</pago10:", "</");
            newXml = newXml.Replace("<cce11:", "<").Replace("</cce11:", "</");
            newXml = newXml.Replace("<cartaporte20:", "<").Replace("</cartaporte20:", "</");
            newXml = newXml.Replace("<cartaporte30:", "<").Replace("</cartaporte30:", "</");
            newXml = newXml.Replace("<ecc12:", "<").Replace("</ecc12:", "</");
            newXml = newXml.Replace("<iedu:", "<").Replace("</iedu:", "</");
            newXml = newXml.Replace("<servicioparcial:", "<").Replace("</servicioparcial:", "</");
            newXml = newXml.Replace("<valesdedespensa:", "<").Replace("</valesdedespensa:", "</");
            newXml = newXml.Replace("<ventavehiculos:", "<").Replace("</ventavehiculos:", "</");
            newXml = newXml.Replace("<ventavehiculos:", "<").Replace("</ventavehiculos:", "</");
            newXml = newXml.Replace("xmlns:tdCFDI=\"http://www.sat.gob.mx/sitio_internet/cfd/tipoDatos/tdCFDI\"", " ").Replace("<tdCFDI:", "<").Replace("</tdCFDI:", "</");
            // After the earlier xmlns: removal, the tdCFDI declaration reads tdCFDI="...". This
            // line replaces it with a space so the neighbouring attributes stay separated.
            newXml = newXml.Replace("tdCFDI=\"http://www.sat.gob.mx/sitio_internet/cfd/tipoDatos/tdCFDI\"", " ").Replace("<tdCFDI:", "<").Replace("</tdCFDI:", "</");


            // An unprefixed default declaration is not touched by the xmlns: replacement. Removing
            // this one leaves those elements in no namespace, so they can be found by plain name
            // without a namespace manager.
            newXml = newXml.Replace("xmlns=\"http://www.sat.gob.mx/sitio_internet/cfd/catalogos\"", "");
            xmlDocument.LoadXml(newXml);
            return xmlDocument;
        }

        /// <summary>
        /// Parses a string by encoding it as UTF-8 and loading the bytes through a MemoryStream,
        /// with the resolver cleared as in StripDocumentAddendaNamespace; malformed input makes
        /// Load throw XmlException.
        /// </summary>
        public static XmlDocument StringToXMLParse(string strXml)
        {
            XmlDocument xDocument = new XmlDocument();
            xDocument.XmlResolver = null;
            byte[] sArray = System.Text.Encoding.UTF8.GetBytes(strXml);
            MemoryStream stream = new MemoryStream(sArray);
            stream.Flush();
            stream.Position = 0;
            xDocument.Load(stream);
            stream.Close();
            stream = null;
            return xDocument;
        }

        /// <summary>
        /// Encodes as UTF-8 without a byte order mark. An accented letter such as é takes two
        /// bytes, so the array can be longer than the string. A null argument throws.
        /// </summary>
        public static byte[] StringToByte(string cadena)
        {
            System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
            return encoding.GetBytes(cadena);
        }

        /// <summary>
        /// Decodes UTF-8 as the inverse of StringToByte. Invalid byte sequences become U+FFFD, and
        /// a leading byte order mark stays in the result as U+FEFF.
        /// </summary>
        public static string ByteToString(byte[] bytes)
        {
            System.Text.Encoding enc = System.Text.Encoding.UTF8;
            return enc.GetString(bytes);
        }

        /// <summary>
        /// Reads a whole file into an array sized from the stream length. A missing file throws
        /// FileNotFoundException, and a file larger than int.MaxValue bytes cannot fit in one
        /// array.
        /// </summary>
        public static byte[] FileToByte(string filename)
        {
            FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
            byte[] byteStreamContent = new byte[fs.Length];
            fs.Read(byteStreamContent, 0, System.Convert.ToInt32(fs.Length));
            fs.Close();
            return byteStreamContent;
        }

        /// <summary>
        /// Removes accents from vowels with one regex per vowel, mapping each listed variant to the
        /// plain lowercase letter. Uppercase forms map to lowercase too, and only the acute and
        /// grave uppercase forms are listed. For example, "Canción Ávila Ñu" becomes "Cancion avila
        /// Ñu"; Ñ, ñ and letters outside these sets are kept.
        /// </summary>
        public static string NormalizarCadena(string inputString)
        {
            System.Text.RegularExpressions.Regex regexMinusculasAA = new System.Text.RegularExpressions.Regex("[á|à|ä|â|Á|À]",
                                                                            System.Text.RegularExpressions.RegexOptions.Compiled);
            System.Text.RegularExpressions.Regex regexMinusculasEE = new System.Text.RegularExpressions.Regex("[é|è|ë|ê|É|È]",
                                                                            System.Text.RegularExpressions.RegexOptions.Compiled);
            System.Text.RegularExpressions.Regex regexMinusculasII = new System.Text.RegularExpressions.Regex("[í|ì|ï|î|Í|Ì]",
                                                                            System.Text.RegularExpressions.RegexOptions.Compiled);
            System.Text.RegularExpressions.Regex regexMinusculasOO = new System.Text.RegularExpressions.Regex("[ó|ò|ö|ô|Ó|Ò]",
                                                                            System.Text.RegularExpressions.RegexOptions.Compiled);
            System.Text.RegularExpressions.Regex regexMinusculasUU = new System.Text.RegularExpressions.Regex("[ú|ù|ü|û|Ú|Ù]",
                                                                            System.Text.RegularExpressions.RegexOptions.Compiled);

            inputString = regexMinusculasAA.Replace(inputString, "a");
            inputString = regexMinusculasEE.Replace(inputString, "e");
            inputString = regexMinusculasII.Replace(inputString, "i");
            inputString = regexMinusculasOO.Replace(inputString, "o");
            inputString = regexMinusculasUU.Replace(inputString, "u");
            return inputString;
        }

        /// <summary>
        /// Decodes the five predefined XML entities in a left-to-right chain of replacements.
        /// Because &amp;amp; is handled first, "&amp;amp;lt;" becomes "&amp;lt;" and then "&lt;".
        /// Numeric references such as &amp;#38; are not decoded, and a null argument throws
        /// NullReferenceException.
        /// </summary>
        public static string ACI(string campo)
        {
            return campo.Replace("&amp;", "&").Replace("&quot;", "\"")
                        .Replace("&lt;", "<").Replace("&gt;", ">")
                        .Replace("&apos;", "'");
        }

        /// <summary>
        /// Joins the elements from index pos to the end with dots. For example, ["a","b","c"] with
        /// pos 1 builds "b.c." and then cuts the final dot to give "b.c". A pos at or past the
        /// array length returns an empty string.
        /// </summary>
        private static string ConcatenarArreglo(string[] arreglo, int pos)
        {
            string resultado = string.Empty;
            int contador = 0;

            foreach (string valor in arreglo)
            {
                if (contador >= pos)
                {
                    resultado += valor + ".";
                }
                contador++;
            }
            // This guard stops Substring from running on an empty string when no element was kept.
            if (!string.IsNullOrEmpty(resultado))
            {
                resultado = resultado.Substring(0, resultado.Length - 1);
            }
            return resultado;
        }

        /// <summary>
        /// Reads a public property or ExpandoObject member by name and follows dotted paths by
        /// recursion. For "A.B", it reads A from fuente, ConcatenarArreglo yields "B", and B is
        /// read from that value; since "B" has one segment, the result returns at once. For
        /// "A.B.C", it recurses once more on "B.C" and returns C. A missing or null intermediate
        /// value gives string.Empty instead of an exception.
        /// </summary>
        public static object ObtenerValorPropiedad(string propiedad, object fuente, bool noNulo = false)
        {
            object resultado = null;
            // A null source returns string.Empty whatever noNulo is, and this is how a null link
            // in a dotted path ends the walk.
            if (fuente == null)
            {
                return string.Empty;
            }
            // Every occurrence of "entidad." is removed, so "entidad.Cliente.Rfc" is resolved as
            // "Cliente.Rfc" against fuente.
            propiedad = propiedad.Replace("entidad.", "");
            if (propiedad.IndexOf('.') != -1)
            {
                for (int i = 0; i < propiedad.Split('.').Length; i++)
                {
                    resultado = ObtenerValorPropiedad(propiedad.Split('.')[i], fuente, noNulo);
                    if (i < propiedad.Split('.').Length)
                    {
                        string nuevaPropiedad = ConcatenarArreglo(propiedad.Split('.'), i + 1);
                        resultado = ObtenerValorPropiedad(nuevaPropiedad, resultado, noNulo);
                        if (nuevaPropiedad.Split('.').Length <= 2)
                        {
                            return resultado;
                        }
                    }
                }
            }
            else
            {
                // GetProperty matches public properties by exact, case-sensitive name.
                if (fuente.GetType().GetProperty(propiedad) != null)
                {
                    resultado = fuente.GetType().GetProperty(propiedad).GetValue(fuente, null);
                }
                else
                {
                    // ExpandoObject members are not CLR properties, so they are looked up through
                    // its IDictionary view. A missing key leaves resultado null, unlike the
                    // string.Empty returned for other types.
                    if (fuente.GetType().ToString() == "System.Dynamic.ExpandoObject")
                    {
                        var dictionary = (IDictionary<string, object>)fuente;
                        foreach (KeyValuePair<string, object> kvp in dictionary)
                        {
                            if (kvp.Key == propiedad)
                            {
                                resultado = kvp.Value;
                                break;
                            }
                        }
                    }
                    else
                    {
                        resultado = string.Empty;
                    }
                }
            }
            // noNulo only turns a null property value or a missing expando key into an empty
            // string; every other result is returned unchanged.
            if (noNulo && resultado == null)
            {
                return "";
            }
            return resultado;
        }

        /// <summary>
        /// Returns the Spanish name of month 1 to 12, uppercased by default; any other number gives
        /// an empty string. ToUpper uses the current culture, so "Septiembre" becomes "SEPTIEMBRE"
        /// under common cultures.
        /// </summary>
        public static string ObtenerMesNombre(int mes, bool mayuscula = true)
        {
            string resultado = "";
            switch (mes)
            {
                case 1:
                    resultado = "Enero";
                    break;
                case 2:
                    resultado = "Febrero";
                    break;
                case 3:
                    resultado = "Marzo";
                    break;
                case 4:
                    resultado = "Abril";
                    break;
                case 5:
                    resultado = "Mayo";
                    break;
                case 6:
                    resultado = "Junio";
                    break;
                case 7:
                    resultado = "Julio";
                    break;
                case 8:
                    resultado = "Agosto";
                    break;
                case 9:
                    resultado = "Septiembre";
                    break;
                case 10:
                    resultado = "Octubre";
                    break;
                case 11:
                    resultado = "Noviembre";
                    break;
                case 12:
                    resultado = "Diciembre";
                    break;
            }
            if (mayuscula)
            {
                resultado = resultado.ToUpper();
            }
            return resultado;
        }
    }
}

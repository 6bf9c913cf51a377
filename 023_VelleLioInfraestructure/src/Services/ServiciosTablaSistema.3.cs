/*
 * Loads a delimited text table held in entity.ContenidoTabla into a DataTable. Rows are separated
 * by '¬' and fields by commas, and the first row names the target columns. LlenarTablaContenido
 * gets those names from ObtenerNombreColumnasArchivo and splits each later row either plainly or
 * through DesglozarRenglon when it holds quoted fields. It then converts each field to its
 * column's type and adds the row. Rows that fail are skipped, counted and described as HTML in the
 * shared _errorIds builder; the class also builds a minute-resolution timestamp name and exposes
 * simple properties over its fields.
 */
using System;
using System.Collections.Generic;
using System.Text;
using NHibernate.Linq;
using System.Linq;
using System.Text.RegularExpressions;
using System.Data;
using NHibernate;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
using System.Web;

namespace VelleLio.Infraestructure.Services
{
    public partial class ServiciosTablaSistema : IServiciosTablaSistema
    {
        #region Metodos Privados

        /// <summary>
        /// Returns how many data rows could not be added, or 0 when the content has no row after
        /// the header. Columns are looked up by the header names, so the DataTable must already
        /// hold a column for each of them.
        /// </summary>
        private int LlenarTablaContenido(TablaSistema entity, DataTable dt)
        {
            string[] Renglones = entity.ContenidoTabla.Split('¬');
            int contDatos = dt.Columns.Count;
            int cont = 0;
            string[] NombreColumnas = ObtenerNombreColumnasArchivo(entity).Split(',');

            if (Renglones.Length > 1)
            {

                #region Llenado del Data Table
                // Starts at 1 because index 0 is the header row.
                for (int i = 1; i < Renglones.Length; i++)
                {
                    DataRow newRow = dt.NewRow();
                    // Declared outside the try so the catch block can still report the row's first
                    // field as its ID.
                    string[] strColumns = new string[] { };
                    // These hold the column being converted and the type it expected, so the catch
                    // block can say which field failed.
                    string DataError = "";
                    string DescError = "";

                    try
                    {
                        // A quote suggests a field with commas inside, such as a formatted number.
                        // A row whose only quote is its first character is split plainly.
                        if (Renglones[i].IndexOf('"') > 0)//Checar si existen columnas con "," adentro
                        {
                            strColumns = DesglozarRenglon(Renglones[i], strColumns);//Desglozar renglones para evitar errores de importacion con columnas numericas o tipo decimal
                        }
                        else
                        {
                            strColumns = Renglones[i].Split(',');
                        }


                        // Repeated for each row. It lets columns that receive no value stay DBNull
                        // instead of making Rows.Add throw.
                        foreach (DataColumn dc in dt.Columns)
                            dc.AllowDBNull = true;

                        for (int j = 0; j < NombreColumnas.Length; j++)
                        {
                            // A row shorter than the header leaves its remaining columns unset.
                            // Fields beyond the header count are ignored.
                            if (j >= strColumns.Length)
                                break;

                            // The literal text NULL leaves the cell as DBNull for any column type.
                            if (strColumns[j] != "NULL")
                            {
                                object o = null;
                                if (strColumns[j] != "")
                                {
                                    // Built as name plus 1-based position. For example, a third
                                    // column named Total gives "Total (3) ".
                                    DataError = string.Format("{0} ({1}) ", NombreColumnas[j], j + 1);
                                    // Each type check below runs independently. A column type
                                    // matching none of them leaves o null and the cell unset. A
                                    // parse failure or a header name with no matching column
                                    // throws and sends the row to the catch block.
                                    if (dt.Columns[NombreColumnas[j]].DataType.FullName == "System.Int32")
                                    {
                                        DescError = " Debe ser del tipo numerico";
                                        o = int.Parse(strColumns[j]);

                                    }
                                    if (dt.Columns[NombreColumnas[j]].DataType.FullName == "System.Int64")
                                    {
                                        DescError = " Debe ser del tipo numerico";
                                        o = long.Parse(strColumns[j]);
                                    }
                                    if (dt.Columns[NombreColumnas[j]].DataType.FullName == "System.String")
                                    {
                                        DescError = " Debe ser del tipo caracter";
                                        // Single quotes are doubled before the value is stored.
                                        strColumns[j] = strColumns[j].Replace("'", "''");
                                        o = strColumns[j];
                                    }

                                    if (dt.Columns[NombreColumnas[j]].DataType.FullName == "System.DateTime")
                                    {
                                        DescError = " Debe ser del tipo fecha";
                                        DateTime? Dato = null;
                                        int Dia = 0;
                                        int Mes = 0;
                                        int Anio = 0;
                                        int Hora = 0;
                                        int Minutos = 0;
                                        int Segundos = 0;

                                        // Reads fixed positions: day from characters 0-1, month
                                        // from 3-4 and year from 6-9. Any one-character separators
                                        // therefore work, as in dd/MM/yyyy. Shorter text makes
                                        // Substring throw and rejects the row.
                                        Anio = Convert.ToInt32(strColumns[j].Substring(6, 4));
                                        Mes = Convert.ToInt32(strColumns[j].Substring(3, 2));
                                        Dia = Convert.ToInt32(strColumns[j].Substring(0, 2));

                                        // Time is read only when text goes past the date: hours at
                                        // 11-12 and minutes at 14-15. Seconds are read at 17-18
                                        // only when the length exceeds 18; otherwise both stay 0.
                                        if (strColumns[j].Length > 11)
                                        {
                                            Hora = Convert.ToInt32(strColumns[j].Substring(11, 2));
                                            Minutos = Convert.ToInt32(strColumns[j].Substring(14, 2));
                                            if (strColumns[j].Length > 18)
                                            {
                                                Segundos = Convert.ToInt32(strColumns[j].Substring(17, 2));
                                            }
                                        }
                                        Dato = new DateTime(Anio, Mes, Dia, Hora, Minutos, Segundos);
                                        o = Dato;
                                    }
                                    if (dt.Columns[NombreColumnas[j]].DataType.FullName == "System.Decimal")
                                    {
                                        DescError = " Debe ser del tipo numerico";
                                        o = decimal.Parse(strColumns[j]);
                                    }
                                    if (dt.Columns[NombreColumnas[j]].DataType.FullName == "System.Boolean")
                                    {
                                        DescError = " Debe ser del tipo verdadero/falso";
                                        // All-digit text counts only as "0" or "1". Any other text
                                        // counts only as TRUE or FALSE in any case. Anything else
                                        // yields null rather than an error.
                                        Regex r = new Regex("^\\d+$");

                                        if (r.IsMatch(strColumns[j]))
                                        {
                                            switch (strColumns[j])
                                            {
                                                case "0":
                                                    o = false;
                                                    break;
                                                case "1":
                                                    o = true;
                                                    break;
                                                default:
                                                    o = null;
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            string h = strColumns[j].ToUpper();
                                            switch (h)
                                            {
                                                case "FALSE":
                                                    o = false;
                                                    break;
                                                case "TRUE":
                                                    o = true;
                                                    break;
                                                default:
                                                    o = null;
                                                    break;
                                            }
                                        }
                                    }

                                    // A null o, from an unrecognized boolean or an unmatched
                                    // column type, leaves the cell DBNull.
                                    if (o != null)
                                    {
                                        newRow[NombreColumnas[j]] = o;
                                    }
                                }
                                else
                                {
                                    // An empty field becomes an empty string only in string
                                    // columns; other types stay DBNull.
                                    if (dt.Columns[NombreColumnas[j]].DataType.FullName == "System.String")
                                    {
                                        o = "";
                                        newRow[NombreColumnas[j]] = o;
                                    }
                                }
                            }
                        }

                        // Reached only when every field converted, so a failing row is never
                        // partially added.
                        dt.Rows.Add(newRow);
                    }
                    catch
                    {
                        // Any exception in the row rejects the whole row. The count returned to
                        // the caller is the number of rejected rows.
                        cont++;
                        string sDesc = string.Format("Error con el tipo de datos de la columna: {0}. " + DescError, DataError);
                        // The ID and message are HTML-encoded and appended as one line ending in a
                        // <br> break.
                        _errorIds.Append("<b>ID</b>: " + System.Net.WebUtility.HtmlEncode(strColumns[0]) + " , <b>Mensaje</b>: " + System.Net.WebUtility.HtmlEncode(sDesc) + " <br>");
                    }

                }
                #endregion
            }
            return cont;
        }
        /// <summary>
        /// Splits a row on the delimiter while keeping delimiters inside double quotes. Pieces at
        /// even positions after splitting on '"' are outside quotes and get their delimiters turned
        /// into '¬'. Quoted pieces are kept whole, and the quote marks themselves are dropped. For
        /// example, 1,"1,500.00",x becomes 1¬ + 1,500.00 + ¬x, which splits into 1 | 1,500.00 | x.
        /// The incoming strColumns value is ignored and replaced.
        /// </summary>
        static string[] DesglozarRenglon(string renglon, string[] strColumns = null, char delimeter = ',')
        {
            string[] x = renglon.Split('"');
            bool tmp = true;
            string s = "";
            foreach (var item in x)
            {
                if (tmp)
                {
                    s += item.Replace(delimeter, '¬');
                    tmp = false;
                }
                else
                {
                    s += item;
                    tmp = true;
                }
            }
            // '¬' can serve as the separator here because the content was already split on it, so
            // no row still contains one.
            strColumns = s.Split('¬');
            return strColumns;
        }
        /// <summary>
        /// Returns the header row's names joined by commas, which is the header row's own text. The
        /// caller splits it again on commas.
        /// </summary>
        private string ObtenerNombreColumnasArchivo(TablaSistema entity)
        {
            StringBuilder sb = new StringBuilder();
            string[] Renglones = entity.ContenidoTabla.Split('¬');
            string[] NombreColumnas = Renglones[0].Split(',');

            for (int i = 0; i < NombreColumnas.Length; i++)
            {
                sb.Append(NombreColumnas[i] + ",");
            }
            // Drops the trailing comma left by the loop. With an empty header the builder holds
            // only "," and this leaves an empty string.
            sb.Remove(sb.Length - 1, 1);

            return sb.ToString();
        }
        #endregion

        /// <summary>
        /// Builds a name from the local current time as year, month and day, an underscore, then
        /// hour and minute. Two calls within the same minute return the same name.
        /// </summary>
        public string ObtenerNombreRandom()
        {
            DateTime dt = System.DateTime.Now;
            string anio = dt.Year.ToString();
            // The "0#" format pads single-digit values to two digits, so month 3 becomes "03".
            string mes = dt.Month.ToString("0#");
            string dia = dt.Day.ToString("0#");
            string hora = dt.Hour.ToString("0#");
            string minuto = dt.Minute.ToString("0#");

            return string.Format("{0}{1}{2}_{3}{4}", anio, mes, dia, hora, minuto);
        }

        /// <summary>
        /// Predefinido, ErrorLog and Registros read and write the _predefinido, _errorLog and
        /// _registros fields directly, with no checks.
        /// </summary>
        public bool Predefinido
        {
            get
            {
                return _predefinido;
            }

            set
            {
                _predefinido = value;
            }
        }

        public string ErrorLog
        {
            get { return _errorLog; }
            set { _errorLog = value; }
        }

        public string Registros
        {
            get { return _registros; }
            set { _registros = value; }
        }

        public long IdPoliza { get; set; }
    }

}

/*
 * Turns a list of filter controls into the text of an HQL-style report query, with a from clause,
 * where conditions, an optional select projection and an order chosen per entity name. It also
 * builds Spanish date-range captions and removes accents from text. It posts the finished query
 * and its labels to the server, Base64-encoded, so the report can be produced. The one piece of
 * shared state is the flag for comma-separated article filters. ObtenerFiltros sets that flag at
 * the start of every call, and the response to ObtenerValorConfiguracionGlobal can also set it
 * whenever that response arrives. The usual order is ObtenerFiltros first, then
 * GrabarParametrosCatalago with the hql it returned.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Catalagos;
using VelleLio.Silverlight.Controls;
using System.Windows.Controls;

namespace SuperADMINISTRADOR.UI.ViewModels
{
    /// <summary>
    /// Report page base whose methods only read their arguments, the filter controls passed in and
    /// the single flag field; nothing here depends on the page being loaded.
    /// </summary>
    public class ServiciosImpresionGenerica : VelleLio.Silverlight.Controls.PaginaBase
    {
        /// <summary>
        /// Re-evaluated on every read: asks AdministradorPersistencia.ObtenerPadre for a parent of
        /// type PaginaBase starting from this page, and casts the result.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase Pbase { get { return (VelleLio.Silverlight.Controls.PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this); } }
        /// <summary>
        /// Same lookup as Pbase, but for a parent of type Principal; nothing is cached.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal Principal { get { return (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this); } }
        /// <summary>
        /// When true, an "Artículo" text filter with commas becomes one equality per
        /// comma-separated value joined by " or ", instead of a single equality on the whole text.
        /// </summary>
        private bool comasComoSeparadordeArticulos = false;

        /// <summary>
        /// Builds a caption with a leading space, such as " DEL 05 AL 10 MAR " followed by the
        /// year, for days 5 and 10 of March in the same year. tipo only matters when both dates are
        /// equal, and nombreLargo selects full month names and adds " DE " before the final month.
        /// </summary>
        public string ObtenerRangoFechas(DateTime? pfechaInicial, DateTime? pfechaFinal, int tipo = 0, bool nombreLargo = false)
        {
            // Indexed with Month - 1, so months 1 to 12 map to positions 0 to 11; the same applies
            // to the long table.
            string[] NombreMesCorto = { "ENE", "FEB", "MAR", "ABR", "MAY", "JUN", "JUL", "AGO", "SEP", "OCT", "NOV", "DIC" };
            string[] NombreMesLargo = { "ENERO", "FEBRERO", "MARZO", "ABRIL", "MAYO", "JUNIO", "JULIO", "AGOSTO", "SEPTIEMBRE", "OCTUBRE", "NOVIEMBRE", "DICIEMBRE" };

            // With only a final date the result is always " AL dd MES yyyy", whatever tipo is. The
            // month uses the long or short table according to nombreLargo.
            if (pfechaInicial == null && pfechaFinal != null)
                return " AL " + pfechaFinal.Value.Day.ToString().PadLeft(2, '0') + " " + (nombreLargo ? NombreMesLargo[pfechaFinal.Value.Month - 1] : NombreMesCorto[pfechaFinal.Value.Month - 1]) + " " + pfechaFinal.Value.Year.ToString();

            // Beyond this point both dates are read through .Value, so callers must supply the
            // final date whenever they supply the initial one.
            DateTime FechaInicial = pfechaInicial.Value;
            DateTime FechaFinal = pfechaFinal.Value;

            var rangoFechas = string.Empty;

            // A reversed range collapses to the initial date alone, and then takes the single-date
            // branch below.
            if (FechaFinal < FechaInicial)
                FechaFinal = FechaInicial;



            // Compares full DateTime values, time included, so two dates on the same day with
            // different times take the range branch and give " DEL 05 AL 05 ...".
            if (FechaInicial == FechaFinal)
            {
                // tipo 0 labels a single date with " DEL "; any other value uses " AL ".
                if (tipo == 0)
                {
                    rangoFechas = " DEL " + FechaInicial.Day.ToString().PadLeft(2, '0') + " " + (nombreLargo ? NombreMesLargo[FechaInicial.Month - 1] : NombreMesCorto[FechaInicial.Month - 1]) + " " + FechaInicial.Year.ToString();
                }
                else
                {
                    rangoFechas = " AL " + FechaInicial.Day.ToString().PadLeft(2, '0') + " " + (nombreLargo ? NombreMesLargo[FechaInicial.Month - 1] : NombreMesCorto[FechaInicial.Month - 1]) + " " + FechaInicial.Year.ToString();
                }

            }
            else
            {
                // The initial month is left out when both dates share the month and the year. It
                // is written when the months differ, and also when the years differ even if the
                // months match. The initial year is written only when the years differ. For
                // example, short names across a month change give " DEL 28 MAR AL 03 ABR " plus
                // the year.
                if (nombreLargo)
                {
                    // In the long form, a matching month in different years is written as " DE
                    // MES", while different months get no " DE ". The final date always reads " AL
                    // dd DE MES yyyy".
                    rangoFechas = " DEL " + FechaInicial.Day.ToString().PadLeft(2, '0') +
                                  (NombreMesLargo[FechaInicial.Month - 1] == NombreMesLargo[FechaFinal.Month - 1] ? FechaInicial.Year.ToString() == FechaFinal.Year.ToString() ? "" : " DE " + NombreMesLargo[FechaInicial.Month - 1] : " " + NombreMesLargo[FechaInicial.Month - 1]) +
                                  (FechaInicial.Year.ToString() == FechaFinal.Year.ToString() ? "" : " " + FechaInicial.Year.ToString())
                                  + " AL " + FechaFinal.Day.ToString().PadLeft(2, '0') + " DE " + NombreMesLargo[FechaFinal.Month - 1] + " " + FechaFinal.Year.ToString();
                }
                else
                {
                    // The short form mirrors the long one without any " DE ". Across a year change
                    // it gives " DEL 28 DIC <initial year> AL 03 ENE <final year>".
                    rangoFechas = " DEL " + FechaInicial.Day.ToString().PadLeft(2, '0') +
                                (NombreMesCorto[FechaInicial.Month - 1] == NombreMesCorto[FechaFinal.Month - 1] ? FechaInicial.Year.ToString() == FechaFinal.Year.ToString() ? "" : " " + NombreMesCorto[FechaInicial.Month - 1] : " " + NombreMesCorto[FechaInicial.Month - 1]) +
                                (FechaInicial.Year.ToString() == FechaFinal.Year.ToString() ? "" : " " + FechaInicial.Year.ToString())
                                + " AL " + FechaFinal.Day.ToString().PadLeft(2, '0') + " " + NombreMesCorto[FechaFinal.Month - 1] + " " + FechaFinal.Year.ToString();

                }
                
              
            }

            // The leading space in every result lets callers append the caption straight after
            // other text.
            return rangoFechas;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside a quoted literal in the query text;
        /// for example a'b becomes a''b. A null value is returned as null.
        /// </summary>
        private static string EscaparComillas(string valor)
        {
            return valor == null ? valor : valor.Replace("'", "''");
        }

        /// <summary>
        /// Normalizes one numeric piece of a filter to invariant text. It accepts surrounding
        /// spaces, a sign and a '.' decimal point.
        /// </summary>
        private static string NumeroFiltro(string valor)
        {
            decimal numero;
            // The TryParse result is ignored: on failure numero is 0, so text like "1,000" or
            // "abc" turns into "0".
            decimal.TryParse(valor,
                NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint,
                CultureInfo.InvariantCulture, out numero);
            // Invariant formatting always writes '.' as the separator, whatever the UI culture is.
            // decimal keeps its scale, so " 2.50 " comes out as "2.50".
            return numero.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Builds hql as "from entidad alia", then whereNiv, then one bracketed condition per
        /// control that has a value, then filtroExtra. Unless especial is set, it then adds a
        /// select prefix and an order by suffix. especial also switches Alfabetico/Alfanumerico
        /// filters to the "%25" pattern form. whereOr gathers the OR terms of the current text box
        /// and is cleared after each one.
        /// </summary>
        public void ObtenerFiltros(out string hql, out string whereOr, string entidad, string contenido, string ordenado,
            IList<object> controles = null, bool especial = false, string alia = "", string whereNiv = "",bool caracterNoLike = false, int idUsuario = 0, string filtroExtra = "",bool caracteresUsaLike = false,bool usarComasComoSeparadorArticulos = false,bool esClaveNumerica = false)
        {
            // Overwrites any value stored earlier by ObtenerValorConfiguracionGlobal, so the
            // argument decides the behaviour for this call.
            comasComoSeparadordeArticulos = usarComasComoSeparadorArticulos;

            hql = ""; whereOr = "";
            // Shared by every NumericoFiltro element; each int.TryParse overwrites them, with 0
            // when parsing fails.
            int numeroUno = 0;
            int numeroDos = 0;
            if (!especial)
                hql = "from " + entidad + " " + alia;


            // Every filter below chooses between " where " and " and " the same way: it looks for
            // the substring "where" anywhere in the text built so far.
            if (whereNiv.Length > 0)
            {
                if (hql.IndexOf("where") == -1)
                    hql += " where " + whereNiv;
                else
                    hql += " and " + whereNiv;
            }

            if (controles != null)
            {
                // Indexed loop because the ctrlFecha case may advance i to consume the next
                // control as the end of a date range.
                for (int i = 0; i < controles.Count; i++)
                {
                    var control = controles[i];
                    // Switches on the last dot-separated part of the full type name; for example
                    // "X.Y.CajaTexto" becomes "CajaTexto". Controls of any other type add nothing.
                    switch (control.GetType().ToString().Split('.')[control.GetType().ToString().Split('.').Length - 1])
                    {
                        case "CajaTexto":
                            CajaTexto ctrla = (CajaTexto)control;

                            // An empty text box adds no clause and opens no parenthesis.
                            if (String.IsNullOrEmpty(ctrla.Text))
                                continue;

                            string textoCapturado = ctrla.Text;

                            // Opens the parenthesis that is closed after this control's OR terms
                            // have been collected.
                            if (hql.IndexOf("where") == -1)
                                hql += " where (";
                            else
                                hql += " and (";

                            // Branches on the text form of TipoDato. A value not listed here adds
                            // an empty " ( ) " group.
                            switch (ctrla.TipoDato.ToString())
                            {
                                // Each comma-separated element becomes one condition, and the
                                // conditions are joined with " or ".
                                case "Caracteres":
                                    var textoSep = textoCapturado.Split(',');
                                    var numeroElementos = textoSep.Length;

                                    for (int e = 0; e < numeroElementos; e++)
                                    {
                                        // Reads Etiqueta through reflection; only the exact label
                                        // "Artículo", accent included, takes the article rules.
                                        if (control.GetType().GetProperty("Etiqueta").GetValue(control, null).ToString() == "Artículo")
                                        {
                                             // For this entity, every comma-separated value is
                                             // matched exactly. For example "A1,B2" gives "p =
                                             // 'A1' or p = 'B2'", with p being the filter property
                                             // prefixed by the alias.
                                             if (entidad== "VENTAS ARTICULO FACTURA")
                                            {
                                                whereOr += " " + (alia != "" ? alia + "." : "") +
                                                  control.GetType().GetProperty("PropiedadFiltroReporte").GetValue(control, null) +
                                                   " = '" + EscaparComillas(textoSep[e]) + "' ";

                                                if (numeroElementos > 1 && e < numeroElementos - 1)
                                                    whereOr += " or ";
                                            }
                                             else if (comasComoSeparadordeArticulos)
                                             {
                                                 // Same per-value equality, chosen when the comma
                                                 // flag is on for any other entity.
                                                 whereOr += " " + (alia != "" ? alia + "." : "") +
                                                   control.GetType().GetProperty("PropiedadFiltroReporte").GetValue(control, null) +
                                                    " = '" + EscaparComillas(textoSep[e]) + "' ";

                                                 if (numeroElementos > 1 && e < numeroElementos - 1)
                                                     whereOr += " or ";
                                             }
                                            else
                                             {
                                                 // Without the flag, the whole captured text, commas
                                                 // included, is compared as one value.
                                                 whereOr += " " + (alia != "" ? alia + "." : "") +
                                                 control.GetType().GetProperty("PropiedadFiltroReporte").GetValue(control, null) +
                                                  " = '" + EscaparComillas(textoCapturado) + "' ";
                                             }
                                        }
                                        else
                                        {
                                            // "A-F" becomes "between 'A' and 'F'". Parts after the
                                            // second '-' are ignored. A single part becomes an
                                            // equality, or a like '%x%' match when
                                            // caracteresUsaLike is set.
                                            var partesRango = textoSep[e].Split('-');
                                            if (partesRango.Length > 1)
                                                whereOr += " " + (alia != "" ? alia + "." : "") +
                                                 control.GetType().GetProperty("PropiedadFiltroReporte").GetValue(control, null) +
                                                  " between '" + EscaparComillas(partesRango[0]) + "' and '" + EscaparComillas(partesRango[1]) + "' ";
                                            else
                                               if (!caracteresUsaLike)
                                                whereOr += " " + (alia != "" ? alia + "." : "") +
                                                control.GetType().GetProperty("PropiedadFiltroReporte").GetValue(control, null) +
                                                 " = '" + EscaparComillas(partesRango[0]) + "' ";
                                               else
                                                   whereOr += " " + (alia != "" ? alia + "." : "") +
                                               control.GetType().GetProperty("PropiedadFiltroReporte").GetValue(control, null) +
                                                " like '%" + EscaparComillas(partesRango[0]) + "%' ";

                                            // " or " goes only between elements, never after the
                                            // last one.
                                            if (numeroElementos > 1 && e < numeroElementos - 1)
                                                whereOr += " or ";
                                        }
                                    }

                                    break;

                                // Integer filters. Commas separate elements, '-' marks a range,
                                // and text that fails to parse becomes 0.
                                case "NumericoFiltro":
                                    var txtsPartes = textoCapturado.Split(',');
                                    var total = txtsPartes.Length;
                                    // campo may hold two property paths separated by '|'; the code
                                    // below handles that form.
                                    var campo = ctrla.PropiedadFiltroReporte;
                                    for (int r = 0; r < total; r++)
                                    {
                                        string valorElemento = txtsPartes[r];
                                        var partesRango = valorElemento.Split('-');

                                        // For ArticuloServicio, "Linea.Clave|X" adds "alias.X and
                                        // " once, in front of the first element. campo is then cut
                                        // to "Linea.Clave", so later elements skip this step.
                                        if (campo.Split('|')[0] == "Linea.Clave" && entidad == "ArticuloServicio")
                                        {
                                            if (campo.Split('|').Length > 1)
                                            {
                                                whereOr += (alia != "" ? alia + "." : "") + campo.Split('|')[1] + " and ";
                                                campo = campo.Split('|')[0];
                                            }
                                        }

                                        if (partesRango.Length > 1)
                                        {
                                            // "10-20" gives " campo between 10 and 20"; a side
                                            // that fails to parse becomes 0.
                                            int.TryParse((partesRango[0]).ToString(), out numeroUno);
                                            int.TryParse((partesRango[1]).ToString(), out numeroDos);
                                            whereOr += " " + (alia != "" ? alia + "." : "") +
                                            campo +
                                            " between " + numeroUno +
                                            " and " + numeroDos;
                                        }
                                        else
                                        {
                                            int.TryParse((partesRango[0]).ToString(), out numeroUno);
                                            // A plain property gives an equality. A '|' pair
                                            // instead gives " (alias.a = 5 or alias.b = 5)", so
                                            // either field may match.
                                            if (campo.IndexOf("|") == -1)
                                            {
                                                var filtro = " " + (alia != "" ? alia + "." : "") +
                                                campo + " = " + numeroUno;

                                                // Level boxes add the level number taken from their
                                                // name. For "txt_Nivel_3" with property
                                                // "Cuenta.Clave" and input 7, the result is " (
                                                // Cuenta.Clave = 7 and Cuenta.NumeroNivel = 3) ",
                                                // with the alias prefix when given. The suffix must
                                                // be an integer or Convert.ToInt32 throws.
                                                if(ctrla.Name.Contains("txt_Nivel_"))
                                                {
                                                    var nivel = Convert.ToInt32(ctrla.Name.Replace("txt_Nivel_", ""));

                                                    whereOr += string.Format(" ({0} and {1} = {2}) ",
                                                        filtro,
                                                        (alia != "" ? alia + "." : "") + ((CajaTexto)control).PropiedadFiltroReporte.Replace("Clave", "NumeroNivel"),
                                                        nivel.ToString());
                                                }
                                                else
                                                    whereOr += filtro;
                                            }
                                            else
                                            {
                                                whereOr += " (" + (alia != "" ? alia + "." : "") + campo.Split('|')[0] +
                                                    " = " + numeroUno + " or " +
                                                    (alia != "" ? alia + "." : "") + campo.Split('|')[1] + " = " + numeroUno + ")";
                                            }

                                            // For this entity and field, rows with no tcv also
                                            // match, because " or tcv is null" is added after the
                                            // condition.
                                            if (campo == "tcv.Clave" && entidad == "InformeIngresos")
                                            {
                                                whereOr += " or tcv is null";
                                            }

                                        }

                                        // Joins the elements with " or ", again leaving none after
                                        // the last.
                                        if (total > 1 && r < total - 1)
                                            whereOr += " or ";
                                    }
                                    break;

                                // The whole text is one value here, with no comma or range
                                // splitting. caracterNoLike gives an exact match. Otherwise a
                                // non-especial call gives like '%x%'.
                                case "Alfabetico":
                                case "Alfanumerico":

                                    // Reading the property through reflection; ToString makes the
                                    // value a string so it can be checked for '|'.
                                    var prAlfa = control.GetType().GetProperty("PropiedadFiltroReporte").GetValue(control, null).ToString();
                                    var txtAlfa = control.GetType().GetProperty("Text").GetValue(control, null).ToString();
                                    if (caracterNoLike)
                                    {
                                        whereOr += " ( " + (alia != "" ? alia + "." : "") +
                                        control.GetType().GetProperty("PropiedadFiltroReporte").GetValue(control, null) +
                                         " = '" + EscaparComillas(txtAlfa)
                                         + "' ) ";
                                    }
                                    else if(!especial)
                                    {
                                        whereOr += " ( " + (alia != "" ? alia + "." : "") +
                                       control.GetType().GetProperty("PropiedadFiltroReporte").GetValue(control, null) +
                                        " like '%" + EscaparComillas(txtAlfa)
                                        + "%' ) ";
                                    }                                    
                                    else if (prAlfa.IndexOf('|') == -1)
                                    {
                                        // For especial calls the wildcard is written as "%25", the
                                        // percent-encoded form of '%', instead of a bare '%'.
                                        whereOr += " ( " + (alia != "" ? alia + "." : "") +
                                      prAlfa +
                                       " like '%25" + EscaparComillas(txtAlfa)
                                       + "%25' ) ";
                                    }
                                    else
                                    {
                                        // A '|' pair searches both properties with the same text,
                                        // joined by " or " inside one group.
                                        whereOr += " ( " + (alia != "" ? alia + "." : "") +
                                       prAlfa.Split('|')[0] +
                                        " like '%25" + EscaparComillas(txtAlfa)
                                        + "%25' or " + (alia != "" ? alia + "." : "") + prAlfa.Split('|')[1] +
                                         " like '%25" + EscaparComillas(txtAlfa)
                                        + "%25' ) ";
                                    }
                                    break;

                                // Decimal filters go through NumeroFiltro, so "1.5-3" gives
                                // "between 1.5 and 3" and an unparsable piece becomes 0.
                                case "Numerico":
                                case "NumericoSinPunto":
                                    var lPartes = textoCapturado.Split(',');

                                    for (int n = 0; n < lPartes.Length; n++)
                                    {
                                        var R = lPartes[n].Split('-');
                                        if (R.Length > 1)
                                            whereOr += " " + (alia != "" ? alia + "." : "") +
                                            control.GetType().GetProperty("PropiedadFiltroReporte").GetValue(control, null) +
                                            " between " + NumeroFiltro(R[0]) +
                                            " and " + NumeroFiltro(R[1]);
                                        else
                                            whereOr += " " + (alia != "" ? alia + "." : "") +
                                            control.GetType().GetProperty("PropiedadFiltroReporte").GetValue(control, null) +
                                            " = " + NumeroFiltro(R[0]);

                                        if (lPartes.Length > 1 && n < lPartes.Length - 1)
                                            whereOr += " or ";
                                    }

                                    break;
                            }

                            // Closes the group opened above. whereOr is cleared so the next text
                            // box starts with no terms.
                            hql += whereOr + " ) ";
                            whereOr = "";

                            break;
                        // Date filters: a null Fecha adds nothing. A date is paired with the next
                        // control when that control's Name equals this Name plus one more
                        // character, as with "fecha" and "fecha2".
                        case "ctrlFecha":
                            if (control.GetType().GetProperty("Fecha").GetValue(control, null) == null)
                                break;

                            if (hql.IndexOf("where") == -1)
                                hql += " where ";
                            else
                                hql += " and ";

                            string currentControl = "";
                            string nextControl = "";
                            // A plain object has no Fecha property, so the last control in the
                            // list falls through to the single-date equality.
                            object nextCtrl = new object();

                            if (i + 1 < controles.Count)
                            {
                                nextCtrl = controles[i + 1];
                                currentControl = control.GetType().GetProperty("Name").GetValue(control, null).ToString();
                                // Removes the last character of the next control's Name so it can
                                // be compared with this control's full Name.
                                nextControl = nextCtrl.GetType().GetProperty("Name").GetValue(nextCtrl, null).ToString().Remove(nextCtrl.GetType().GetProperty("Name").GetValue(nextCtrl, null).ToString().Length - 1);
                            }

                            if (nextCtrl.GetType().GetProperty("Fecha") != null)
                            {
                                // A pair only forms when the partner also has a date; otherwise
                                // this date is filtered alone and the partner is handled, or
                                // skipped, on its own turn.
                                if (currentControl == nextControl && nextCtrl.GetType().GetProperty("Fecha").GetValue(nextCtrl, null) != null)
                                {
                                    // Style 112 of convert renders the column as yyyymmdd text.
                                    // Both ends are formatted "yyyyMMdd" the same way, so the
                                    // between compares like with like.
                                    hql += " ( convert(varchar," + (alia != "" ? alia + "." : "") +
                                       control.GetType().GetProperty("PropiedadFiltroReporte").GetValue(control, null) +
                                       ",112) between '" + ((DateTime)control.GetType().GetProperty("Fecha").GetValue(control, null)).ToString("yyyyMMdd") +
                                       "' and '" + ((DateTime)nextCtrl.GetType().GetProperty("Fecha").GetValue(nextCtrl, null)).ToString("yyyyMMdd") + "') ";
                                   
                                    // Skips the partner control, because its date has already been
                                    // used as the end of the range.
                                    i++;
                                }
                                else
                                {
                                    // A single date compares the raw column with a 'yyyyMMdd'
                                    // literal, without convert.
                                    hql += " ( " + (alia != "" ? alia + "." : "") +
                                      control.GetType().GetProperty("PropiedadFiltroReporte").GetValue(control, null) +
                                       " = '" + ((DateTime)control.GetType().GetProperty("Fecha").GetValue(control, null)).ToString("yyyyMMdd") + "') ";
                                }
                            }
                            else
                            {
                                hql += " ( " + (alia != "" ? alia + "." : "") +
                                      control.GetType().GetProperty("PropiedadFiltroReporte").GetValue(control, null) +
                                       " = '" + ((DateTime)control.GetType().GetProperty("Fecha").GetValue(control, null)).ToString("yyyyMMdd") + "') ";
                            }
                            break;
                        // A combo with empty Text adds nothing.
                        case "ComboText":
                            var txtCmb = control.GetType().GetProperty("Text").GetValue(control, null).ToString();
                            if (txtCmb != "")
                            {
                                if (hql.IndexOf("where") == -1)
                                    hql += " where ";
                                else
                                    hql += " and ";

                                string AgregarEntidadID = "";
                                
                                // When the combo displays Nombre, it filters by SelectedId as an
                                // unquoted value. Any other display filters by the visible Text as
                                // a quoted, escaped string.
                                if(control.GetType().GetProperty("CampoMostrarPropiedad").GetValue(control, null).ToString() == "Nombre")
                                {
                                    AgregarEntidadID = control.GetType().GetProperty("SelectedId").GetValue(control, null).ToString();

                                    hql += " ( " + (alia != "" ? alia + "." : "") +
                                    control.GetType().GetProperty("PropiedadFiltroReporte").GetValue(control, null) +
                                     " = " + AgregarEntidadID + ")";
                                }
                               else{
                                   AgregarEntidadID = control.GetType().GetProperty("Text").GetValue(control, null).ToString();
                                
                                    hql += " ( " + (alia != "" ? alia + "." : "") +
                                    control.GetType().GetProperty("PropiedadFiltroReporte").GetValue(control, null) +
                                     " = '" + EscaparComillas(AgregarEntidadID) + "')";
                               }


                                
                            }
                            break;

                        // A check box always adds a condition, even when unchecked, because it is
                        // not tested for a value first.
                        case "CajaCheck":
                            CajaCheck c = (CajaCheck)control;
                            if (hql.IndexOf("where") == -1)
                                hql += " where ";
                            else
                                hql += " and ";

                            // The compared value is IsChecked.ToString(), for example "True" or
                            // "False".
                            hql += " ( " + (alia != "" ? alia + "." : "") + c.PropiedadFiltroReporte + " = " + c.IsChecked.ToString() + " ) ";
                            break;

                        case "ctrlFiltroLineas":
                            ctrlFiltroLineas ctrlLinea = (ctrlFiltroLineas)control;
                            // Alias is assigned first so it is already in place when ObtenerHQL
                            // runs.
                            ctrlLinea.Alias = alia;
                            var hqlLinea = ctrlLinea.ObtenerHQL();

                            // An empty result from the line filter leaves hql unchanged.
                            if (hqlLinea.Length > 0)
                            {
                                if (hql.IndexOf("where") == -1)
                                    hql += " where " + hqlLinea;
                                else
                                    hql += " and " + hqlLinea;
                            }
                            break;
                    }
                }
            }

            // filtroExtra comes after every control condition and uses the same where/and rule.
            if (!String.IsNullOrEmpty(filtroExtra))
            {
                if (hql.IndexOf("where") != -1)
                    hql += " and " + filtroExtra;
                else
                    hql += " where " + filtroExtra;
            }

            // The select prefix and the order by suffix are only added when the caller did not ask
            // for the especial form.
            if (!especial)
            {
                var hqlClaveyNombre = "";
                // The projections name their columns through ent, so they match the from clause
                // when alia is "ent". Entities without a listed case select only Clave and Nombre.
                if (contenido == "Clave y Nombre")
                {
                    switch (entidad)
                    {
                        case "Empresa":
                            hqlClaveyNombre = " select ent.Clave, ent.Nombre, ent.Rfc, ent.Curp, ent.NumeroEstaciones, ent.Clase.Nombre ";
                            break;
                        case "Sucursal":
                            hqlClaveyNombre = " select ent.Empresa.Clave, ent.Empresa.Nombre , ent.Clave, ent.Nombre, ent.TotalReporte.Clave, ent.TotalReporte.Nombre, 0, '' ";
                            break;
                        case "Moneda":
                            hqlClaveyNombre = " select ent.Clave, ent.Nombre , ent.TipoMoneda.Nombre, ent.NombreSingular, ent.NombrePlural, ent.LeyendaCentavos, ent.Idioma, ent.NumeroDecimalesRedondear, ent.GenSubCuenta ";
                            break;
                        case "ImpuestoVentaCompra":
                            hqlClaveyNombre = " select ent.Clave, ent.Nombre , ent.NombreFactura, ent.ImpuestoTipo.Nombre, ent.Tasa ";
                            break;
                        // An empty projection leaves hql starting with "from".
                        case "AsientoContableVenta":
                            hqlClaveyNombre = "";
                            break;
                        case "ArticuloServicio":
                            hqlClaveyNombre = " select ent.Empresa.Clave, ent.Sucursal.Clave, ent.Clave, ent.Nombre,ent.Empresa.Nombre, ent.Sucursal.Nombre,ent.DescuentoPreviamenteAsignado, ent.PesoEnKilos, ent.UnidadMedidaUno.Nombre ";
                            break;
                        case "Usuario":
                        case "Cliente":
                        case "Proveedor":
                        case "Chofer":
                            hqlClaveyNombre = " select ent.Empresa.Clave, ent.Sucursal.Clave, ent.Clave, ent.Nombre,ent.Empresa.Nombre, ent.Sucursal.Nombre,ent.InformacionGenerica.Baja ";
                            break;
                        default:
                            hqlClaveyNombre = " select ent.Clave, ent.Nombre ";
                            break;
                    }

                    // The projection goes in front of the from clause built above.
                    hql = hqlClaveyNombre + hql;
                }

                // ord stays empty, and no order by is added, when ordenado matches no branch or
                // the entity has no case in that branch.
                var ord = "";
                if (ordenado == "Por Clave Numérica")
                {
                    switch (entidad)
                    {
                        case "ArticuloServicio":
                            // The case returns the key as int only when IsNumeric gives 1, so
                            // numeric keys sort by value, 2 before 10, instead of as text.
                            ord = " order by Empresa.Clave asc, Sucursal.Clave asc, (case IsNumeric(Clave) when 1 then CAST(Clave, int  ) end) asc";
                            break;
                    }
                }
                else if (ordenado == "Numérico")
                {

                    // Most entities sort by Clave. The ones listed sort by print line, date, or
                    // the keys of their parent records.
                    switch (entidad)
                    {
                        case "Linea":
                            ord = " order by LineaImpresion asc";
                            break;
                        case "CentroCosto":
                            ord = " order by LineaImpresion asc";
                            break;
                        case "ConceptoGasto":
                            ord = " order by LineaImpresion asc";
                            break;

                        case "CuentaContable":
                        case "ActivoFijo":
                            ord = " order by Empresa.Clave asc, Sucursal.Clave asc, LineaImpresion asc";
                            break;
                        case "TipoCambio":
                            ord = " order by Fecha asc";
                            break;

                        case "Sucursal":
                            ord = " order by Empresa.Clave asc, Clave asc";
                            break;
                        case "Gasto":
                        case "Usuario":
                            ord = " order by Empresa.Clave asc, Sucursal.Clave asc, Clave asc";
                            break;
                        case "SerieFolioDocumento":
                        case "ArticuloServicio":
                            // esClaveNumerica chooses between numeric sorting of the key and plain
                            // text sorting, within each company and branch.
                            if (esClaveNumerica)
                                ord = " order by Empresa.Clave asc, Sucursal.Clave asc, (case IsNumeric(Clave) when 1 then CAST(Clave, int  ) end) asc";
                            else
                                ord = " order by Empresa.Clave asc, Sucursal.Clave asc, Clave asc";
                           
                            break;
                        case "AsientoContableVenta":
                            ord = " order by Asiento.Clave asc, Clave asc";
                            break;
                        case "AsignacionPresupuestoProyectoDetalle":
                            // The path is long because the sort keys belong to the related
                            // project, its company and branch, and the phase start date, before
                            // Orden.
                            ord = " order by ent.AsignacionPresupuesto.Proyecto.Empresa.Clave asc, ent.AsignacionPresupuesto.Proyecto.Sucursal.Clave asc, ent.AsignacionPresupuesto.Proyecto.Clave asc, ent.AsignacionPresupuesto.Fase.FechaInicio asc, ent.Orden asc ";
                            break;
                        case "AsignacionPresupuestoProyecto":
                            ord = " order by ent.Empresa.Clave asc, ent.Sucursal.Clave asc, ent.Proyecto.Clave asc ";
                            break;
                        case "AsignacionPresupuestoVendedor":
                            ord = " order by ent.Anio asc, ent.Clave asc ";
                            break;
                        case "PresupuestoContabilidadDetalle":
                            ord = " order by ent.PresupuestoContabilidad.Empresa.Clave asc, ent.PresupuestoContabilidad.Sucursal.Clave asc, ent.PresupuestoContabilidad.Anio asc, ent.PresupuestoContabilidad.CuentaContable.LineaImpresion asc, ent.Mes asc ";
                            break;
                        case "BonoMensualPorcentaje":
                            ord = " order by ent.BonoAnualPorcentaje.Empresa.Clave asc, ent.BonoAnualPorcentaje.Sucursal.Clave asc, ent.BonoAnualPorcentaje.Clave asc, ent.Mes asc ";
                            break;
                        default:
                            // Any entity not listed sorts by its own Clave.
                            ord = " order by Clave asc";
                            break;
                    }
                }
                else if (ordenado == "Alfabético")
                {

                    // Alphabetic order sorts by name fields. The print-line entities keep
                    // LineaImpresion even here.
                    switch (entidad)
                    {
                        case "Linea":
                        case "CentroCosto":
                        case "ConceptoGasto":
                            ord = " order by LineaImpresion asc";
                            break;
                        case "CuentaContable":
                        case "ActivoFijo":
                            ord = " order by Empresa.Clave asc, Sucursal.Clave asc, Nombre asc";
                            break;
                        case "TipoCambio":
                            ord = " order by Fecha asc";
                            break;
                        case "Sucursal":
                            ord = " order by Empresa.Nombre asc, Nombre asc";
                            break;
                        case "Usuario":
                            ord = " order by Empresa.Nombre asc, Sucursal.Nombre asc, Nombre asc";
                            break;
                        case "ArticuloServicio":
                        case "SerieFolioDocumento":
                            ord = " order by Empresa.Nombre asc, Sucursal.Nombre asc, Nombre asc";
                            break;
                        case "AsientoContableVenta":
                            ord = " order by Asiento.Nombre asc, Nombre asc";
                            break;
                        case "AsignacionPresupuestoProyectoDetalle":
                            ord = " order by ent.AsignacionPresupuesto.Proyecto.Empresa.Clave asc, ent.AsignacionPresupuesto.Proyecto.Sucursal.Clave asc, ent.AsignacionPresupuesto.Proyecto.Clave asc, ent.AsignacionPresupuesto.Fase.FechaInicio asc, ent.Orden asc ";
                            break;
                        case "AsignacionPresupuestoProyecto":
                            ord = " order by ent.Empresa.Clave asc, ent.Sucursal.Clave asc, ent.Proyecto.Clave asc ";
                            break;
                        case "PresupuestoContabilidadDetalle":
                            ord = " order by ent.PresupuestoContabilidad.Empresa.Clave asc, ent.PresupuestoContabilidad.Sucursal.Clave asc, ent.PresupuestoContabilidad.Anio asc, ent.PresupuestoContabilidad.CuentaContable.LineaImpresion asc, ent.Mes asc ";
                            break;
                        case "BonoMensualPorcentaje":
                            ord = " order by ent.BonoAnualPorcentaje.Empresa.Clave asc, ent.BonoAnualPorcentaje.Sucursal.Clave asc, ent.BonoAnualPorcentaje.Clave asc, ent.Mes asc ";
                            break;
                        default:
                            // Any entity not listed sorts by its own Nombre.
                            ord = " order by Nombre asc";
                            break;
                    }
                }
                else if (ordenado == "Por Lineas")
                {

                    // Only ArticuloServicio has an ordering by line; for other entities ord stays
                    // empty.
                    switch (entidad)
                    {
                        case "ArticuloServicio":
                            if(esClaveNumerica)
                                ord = " order by Empresa.Nombre asc, Sucursal.Nombre asc, Linea.LineaImpresion asc, (case IsNumeric(Clave) when 1 then CAST(Clave, int  ) end) asc";
                            else
                                ord = " order by Empresa.Nombre asc, Sucursal.Nombre asc, Linea.LineaImpresion asc, Clave asc";
                            break;
                    }
                }
                else if (ordenado == "Por Categoría")
                {

                    // Sorts articles by category key inside each company and branch, then by key,
                    // numerically when esClaveNumerica is set.
                    switch (entidad)
                    {
                        case "ArticuloServicio":
                            if (esClaveNumerica)
                                ord = " order by Empresa.Nombre asc, Sucursal.Nombre asc, Categoria.Clave asc, (case IsNumeric(Clave) when 1 then CAST(Clave, int  ) end) asc";
                            else
                                ord = " order by Empresa.Nombre asc, Sucursal.Nombre asc, Categoria.Clave asc, Clave asc";
                            break;
                    }
                }

                // The order clause is always the last part of the query text.
                hql = hql + ord;
            }
        }

        /// <summary>
        /// Fire-and-forget: returns before the reply arrives. The flag changes later, inside the
        /// response handler.
        /// </summary>
        public void ObtenerValorConfiguracionGlobal(string campo)
        {
            var ajaxRequest = new AjaxRequest()
            {
                Uri = "Configuracion/ObtenerCampoValorByCampoSESS",
                Params = new Dictionary<string, object>
                {
                    {"campo", campo}
                }
            };
            // The handler runs when the server replies, so a later ObtenerFiltros call still
            // replaces whatever value it stores.
            ajaxRequest.AjaxResponse += (s, a) =>
            {
                // An empty reply leaves the flag unchanged.
                if (!String.IsNullOrEmpty(a.Result.ToString()))
                {
                    // Convert.ToBoolean accepts "True" or "False" in any letter case; any other
                    // text throws inside the handler.
                    comasComoSeparadordeArticulos = Convert.ToBoolean(a.Result.ToString());
                }
            };
            ajaxRequest.Request();
        }

        /// <summary>
        /// Replaces only the five acute-accented vowels in both cases; for example "Artículo"
        /// becomes "Articulo". Other characters such as ñ or ü are left untouched.
        /// </summary>
        public string quitarAcentos(string cadena)
        {
            cadena = cadena.Replace("Á", "A");
            cadena = cadena.Replace("á", "a");
            cadena = cadena.Replace("É", "E");
            cadena = cadena.Replace("é", "e");
            cadena = cadena.Replace("Í", "I");
            cadena = cadena.Replace("í", "i");
            cadena = cadena.Replace("Ó", "O");
            cadena = cadena.Replace("ó", "o");
            cadena = cadena.Replace("Ú", "U");
            cadena = cadena.Replace("ú", "u");

            return cadena;
        }

        public void GrabarParametrosCatalago(string hql, string whereOr, string titulo, string contenido, string entidad, string etiquetaClave, string etiquetaTotales, int tipoContenido = 1, int numeroCeros = 3,
            string reporte = "", int tipoOrden1 = 0, int tipoOrden2 = 0, int tipoOrden3 = 0, BusyIndicator busy = null)
        {
            // The title is stored in upper case before it is encoded.
            titulo = titulo.ToUpper();
            var extraParams = "";
            // extraParams is sent only when at least one order type is non-zero. For example 1, 0
            // and 2 give "1,0,2"; when all are zero it is an empty string.
            if (tipoOrden1 != 0 || tipoOrden2 != 0 || tipoOrden3 != 0)
            {
                extraParams = tipoOrden1.ToString() + "," + tipoOrden2.ToString() + "," + tipoOrden3.ToString();
            }

            // Text values are wrapped with Security.Base64Encode before sending. tipoReporte is
            // false only for "Clave y Nombre" content, and the selection, range and whereRPX
            // fields are sent empty.
            var ajaxRequest = new AjaxRequest()
            {
                Uri = "Reportes/GrabarParametrosReporte",
                Params = new Dictionary<string, object>{
                    {"tipoContenido", tipoContenido},
                    {"entidad", Security.Base64Encode(entidad)},
                    {"hql", Security.Base64Encode(hql)},
                    {"titulo", Security.Base64Encode(titulo)},
                    {"tipoReporte", contenido == "Clave y Nombre" ? false : true},
                    {"nombrePantalla", Security.Base64Encode("nombre de la pantalla")},
                    {"numeroCeros", numeroCeros},
                    {"isTotalesDetalles", Security.Base64Encode("total")},
                    {"reporte", reporte == "" ? "" : Security.Base64Encode(reporte)},
                    {"seleccion", ""},
                    {"rango", ""},
                    {"extraParams", Security.Base64Encode(extraParams)},
                    {"etiquetaClave", Security.Base64Encode(etiquetaClave)},
                    {"etiquetaTotales", Security.Base64Encode(etiquetaTotales)},
                    {"whereRPX", ""},
                    {"ocultarEncabezado", false}
                }
            };

            // On reply, the busy indicator is cleared if one was given and the report viewer
            // opens. The reply's content is not inspected.
            ajaxRequest.AjaxResponse += (s, a) =>
            {
                if (busy != null)
                {
                    busy.IsBusy = false;
                }
                Tools.AbrirVisualizadorReporte(true);

            };

            // The request is asynchronous, so the method returns before the viewer opens.
            ajaxRequest.Request();
        }
    }
}

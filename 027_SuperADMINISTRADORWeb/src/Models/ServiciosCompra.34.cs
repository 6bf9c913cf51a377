/*
 * Builds a list of CompraNeta rows that describe purchase detail lines grouped by the product-line
 * hierarchy, with period and accumulated amounts for each document. It turns the date strings into
 * yyyyMMdd text and picks an accumulation window from tipoAcumulado. It then appends a
 * company-permission and date filter to a query over CompraDetalle joined to its purchase,
 * document type, company, branch and supplier. For each line in lineas that has no children, it
 * runs that query through _DAO.FindObjectsByQuery, fills the level name fields by walking up the
 * Padre chain, and decides from the emission date, cancellation date and HoraEmision whether each
 * row counts in the period. Rows are appended under rules that compare them with the last row
 * already in the list, so row order matters, and the finished list is sorted with company and
 * branch as the leading keys.
 */
#region using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using VelleLio.Base;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Contabilidad.Core;
using Spring.Objects.Factory;
using System.Collections;
using SuperADMINISTRADOR.Web.Controllers;
using VelleLio.CFD;

#endregion

namespace SuperADMINISTRADOR.Web.Models {
    public partial class ServiciosCompra : ServiciosBarraBotones<Compra, long>, IServiciosCompra
    {
        /// <summary>
        /// Reads fechaInicio, fechaFin and fechaAcumuladoFin with the year at positions 0-3, the
        /// month at 5-6 and the day at 8-9, as in a "yyyy-MM-dd" string. fechaFin may be empty.
        /// where is a query fragment placed after the joins and may already begin with "where".
        /// lineasSel and totalLineas choose how many hierarchy levels are written into the
        /// NombreLinea fields, and tipoFiltro chooses whether company and branch columns are
        /// copied. Short or non-numeric date strings make Substring or int.Parse throw.
        /// </summary>
        public IList<CompraNeta> ObtenerComprasNetasSL(IList<Linea> lineas, string fechaInicio, string fechaFin, string where, int tipoAcumulado, string fechaAcumuladoInicio, string fechaAcumuladoFin, string tipoFiltro, int lineasSel, int totalLineas)
        {
            IList<CompraNeta> comprasNetas = new List<CompraNeta>();
            string where1 = string.Empty;
            string where2 = string.Empty;
            // Both accumulation bounds start from the parsed parameters, but every case from 1 to
            // 4 in the switch below overwrites them, so these first values only survive for other
            // tipoAcumulado values; the parse still runs and must succeed.
            DateTime fechaAcumInicio = new DateTime(int.Parse(fechaAcumuladoInicio.Substring(0, 4)), int.Parse(fechaAcumuladoInicio.Substring(5, 2)), int.Parse(fechaAcumuladoInicio.Substring(8, 2)));
            DateTime fechaAcumFin = new DateTime(int.Parse(fechaAcumuladoFin.Substring(0, 4)), int.Parse(fechaAcumuladoFin.Substring(5, 2)), int.Parse(fechaAcumuladoFin.Substring(8, 2)));
            // Built from fechaAcumuladoFin, not from the start value. It is the cutoff used later:
            // a purchase cancelled on or after it with a null HoraEmision is treated as not
            // counting in the period.
            DateTime fechaAcumuladoInicio2 = new DateTime(int.Parse(fechaAcumuladoFin.Substring(0, 4)), int.Parse(fechaAcumuladoFin.Substring(5, 2)), int.Parse(fechaAcumuladoFin.Substring(8, 2)));
            // Says whether the current row belongs to the selected period. It starts true and is
            // reassigned only inside the tipoAcumulado switch, so for other values every row keeps
            // the value it had.
            bool comprasCheck = true;

            DateTime? fechaAuxiliar = null;
            DateTime? fechaAuxiliar2 = null;
            DateTime? horaEmision = null;

            // Index of the current top-level group. It starts at -1, so the first NumeroNivel 1
            // line makes group 0, and every later child row is tagged with the most recent group.
            int numeroNivel = -1;
            int docuNumero = 0;
            int diaSemana = 0;

            // lastId holds the purchase id of the previous accepted row and subtotalAcum a running
            // subtotal; both restart for each leaf line, and subtotalAcum also restarts when the
            // purchase id changes.
            int lastId = 0;
            decimal subtotalAcum = 0;
            string nombreAgrupador = string.Empty;
            IApplicationContext contexto = ContextRegistry.GetContext();

            // Joins the year, month and day digits into "yyyyMMdd", the same fixed-width text that
            // SQL Server convert(varchar, date, 112) produces, so the filter below can compare
            // dates as strings.
            fechaInicio = string.Format("{0}{1}{2}", fechaInicio.Substring(0, 4), fechaInicio.Substring(5, 2), fechaInicio.Substring(8, 2));
            // Only an empty string counts as missing; a single-day report then uses the start date
            // as both bounds.
            if (fechaFin == "")
            {
                fechaFin = fechaInicio;
            }
            else
            {
                fechaFin = string.Format("{0}{1}{2}", fechaFin.Substring(0, 4), fechaFin.Substring(5, 2), fechaFin.Substring(8, 2));
            }

            where = "select distinct compra.Id, cDetalle.Articulo.Id, cDetalle.Articulo.Linea.Id, cDetalle.Compra.TotalSubtotal, " +
                    " cDetalle.Subtotal, cDetalle.Compra.Folio, cDetalle.Compra.FechaEmision, cDetalle.Descripcion, cDetalle.Id, tipoDocu.Id,"+
                    " cDetalle.Compra.FechaCancelacion,cDetalle.Compra.Estado, cDetalle.Compra.HoraEmision, "+
                    "Emp.Id, Emp.Clave, Emp.Nombre, Suc.Id, Suc.Clave, Suc.Nombre, cDetalle.Compra.Serie, prov.Clave, Emp"+
                    " from CompraDetalle cDetalle" +
                    " left join cDetalle.Compra compra" +
                    " left join compra.TipoComprobanteCompra dc" +
                    " left join dc.Tipo as tipoDocu" +
                    " join compra.Empresa Emp join compra.Sucursal Suc" +
                    " join compra.Proveedor prov" + where;
            // fecha and fechaFinal are the report period as DateTime values, read from the
            // compacted strings at positions 0, 4 and 6; each row's emission and cancellation
            // dates are compared with them below.
            DateTime fecha = new DateTime(int.Parse(fechaInicio.Substring(0, 4)), int.Parse(fechaInicio.Substring(4, 2)), int.Parse(fechaInicio.Substring(6, 2)));
            DateTime fechaFinal = new DateTime(int.Parse(fechaFin.Substring(0, 4)), int.Parse(fechaFin.Substring(4, 2)), int.Parse(fechaFin.Substring(6, 2)));

            // At this point where holds the select and joins followed by the caller's fragment.
            // Each case sets the window fechaAcumInicio..fechaAcumFin and builds where1. It starts
            // the filter with " where" when the text has no lowercase "where" yet, and with " and"
            // otherwise. The filter puts PermisoEmpresa.ScriptPermiso after the company id and
            // matches rows whose emission or cancellation date, as yyyyMMdd text, lies in the
            // chosen range. A cancellation inside the range therefore brings in a purchase emitted
            // outside it.
            switch (tipoAcumulado)
            {
                // Weekly: the window runs from the Monday of fechaFin's week to fechaFin, while
                // the query range stays fechaInicio..fechaFin.
                case 1:
                    diaSemana = (int)(DateTime.Parse(fechaFin.Substring(0, 4) + "-" + fechaFin.Substring(4, 2) + "-" + fechaFin.Substring(6, 2))).DayOfWeek;
                    // DayOfWeek is 0 for Sunday and 1 for Monday, so moving back diaSemana - 1
                    // days reaches Monday. A Wednesday (3) moves back two days, and a Sunday (0)
                    // moves forward one day to the following Monday.
                    fechaAcumInicio = (DateTime.Parse(fechaFin.Substring(0, 4) + "-" + fechaFin.Substring(4, 2) + "-" + fechaFin.Substring(6, 2))).AddDays((diaSemana - 1) * -1);
                    fechaAcumFin = DateTime.Parse(fechaFin.Substring(0, 4) + "-" + fechaFin.Substring(4, 2) + "-" + fechaFin.Substring(6, 2));
                    if (where.IndexOf("where") == -1)
                    {
                        where1 = where +
                             string.Format(" where (cDetalle.Compra.Empresa.Id" + PermisoEmpresa.ScriptPermiso + " ((convert(varchar,cDetalle.Compra.FechaEmision,112) >= '{0}' and convert(varchar,cDetalle.Compra.FechaEmision,112) <= '{1}') or (convert(varchar,cDetalle.Compra.FechaCancelacion,112) >= '{0}' and convert(varchar,cDetalle.Compra.FechaCancelacion,112) <= '{1}'))", fechaInicio, fechaFin);
                    }
                    else
                    {
                        where1 = where +
                              string.Format(" and (cDetalle.Compra.Empresa.Id" + PermisoEmpresa.ScriptPermiso + " ((convert(varchar,cDetalle.Compra.FechaEmision,112) >= '{0}' and convert(varchar,cDetalle.Compra.FechaEmision,112) <= '{1}') or (convert(varchar,cDetalle.Compra.FechaCancelacion,112) >= '{0}' and convert(varchar,cDetalle.Compra.FechaCancelacion,112) <= '{1}')) ", fechaInicio, fechaFin);
                    }
                    break;
                // Monthly: the window runs from the first day of fechaFin's month to fechaFin
                // itself.
                case 2:

                    fechaAcumInicio = new DateTime(int.Parse(fechaFin.Substring(0, 4)), int.Parse(fechaFin.Substring(4, 2)), 1);
                    fechaAcumFin = new DateTime(int.Parse(fechaFin.Substring(0, 4)), int.Parse(fechaFin.Substring(4, 2)), int.Parse(fechaFin.Substring(6, 2)));

                    if (where.IndexOf("where") == -1)
                    {
                        // Only month numbers are compared, not years. When the period starts in
                        // fechaFin's month, the query range is widened back to the first of that
                        // month so the month-to-date rows are fetched; otherwise only the period
                        // range is queried.
                        if (fecha.Month == fechaAcumInicio.Month)
                        {
                            where1 = where +
                                 string.Format(" where (cDetalle.Compra.Empresa.Id" + PermisoEmpresa.ScriptPermiso + " ((convert(varchar,cDetalle.Compra.FechaEmision,112) >= '{0}' and convert(varchar,cDetalle.Compra.FechaEmision,112) <= '{1}') or (convert(varchar,cDetalle.Compra.FechaCancelacion,112) >= '{0}' and convert(varchar,cDetalle.Compra.FechaCancelacion,112) <= '{1}'))", fechaAcumInicio.ToString("yyyyMMdd"), fechaFin);
                        }
                        else
                        {
                            where1 = where +
                                 string.Format(" where (cDetalle.Compra.Empresa.Id" + PermisoEmpresa.ScriptPermiso + " ((convert(varchar,cDetalle.Compra.FechaEmision,112) >= '{0}' and convert(varchar,cDetalle.Compra.FechaEmision,112) <= '{1}') or (convert(varchar,cDetalle.Compra.FechaCancelacion,112) >= '{0}' and convert(varchar,cDetalle.Compra.FechaCancelacion,112) <= '{1}'))", fechaInicio, fechaFin);
                        }
                    }
                    else
                    {
                        if (fecha.Month == fechaAcumInicio.Month)
                        {
                            where1 = where +
                                 string.Format(" and (cDetalle.Compra.Empresa.Id" + PermisoEmpresa.ScriptPermiso + " ((convert(varchar,cDetalle.Compra.FechaEmision,112) >= '{0}' and convert(varchar,cDetalle.Compra.FechaEmision,112) <= '{1}') or (convert(varchar,cDetalle.Compra.FechaCancelacion,112) >= '{0}' and convert(varchar,cDetalle.Compra.FechaCancelacion,112) <= '{1}'))", fechaAcumInicio.ToString("yyyyMMdd"), fechaFin);
                        }
                        else
                        {
                            where1 = where +
                                    string.Format(" and (cDetalle.Compra.Empresa.Id" + PermisoEmpresa.ScriptPermiso + " ((convert(varchar,cDetalle.Compra.FechaEmision,112) >= '{0}' and convert(varchar,cDetalle.Compra.FechaEmision,112) <= '{1}') or (convert(varchar,cDetalle.Compra.FechaCancelacion,112) >= '{0}' and convert(varchar,cDetalle.Compra.FechaCancelacion,112) <= '{1}'))", fechaInicio, fechaFin);
                        }
                    }
                    break;
                // Yearly: the window runs from January 1 of fechaFin's year to the last day of
                // fechaFin's month (DaysInMonth gives 29 for February in a leap year). The query
                // range runs from January 1 to fechaFin.
                case 3:
                    fechaAcumInicio = new DateTime(int.Parse(fechaFin.Substring(0, 4)), 1, 01);
                    fechaAcumFin = new DateTime(int.Parse(fechaFin.Substring(0, 4)), int.Parse(fechaFin.Substring(4, 2)), DateTime.DaysInMonth(int.Parse(fechaFin.Substring(0, 4)), int.Parse(fechaFin.Substring(4, 2))));

                    if (where.IndexOf("where") == -1)
                    {
                        where1 = where + string.Format(" where (cDetalle.Compra.Empresa.Id" + PermisoEmpresa.ScriptPermiso + " ((convert(varchar,cDetalle.Compra.FechaEmision,112) >= '{0}' and convert(varchar,cDetalle.Compra.FechaEmision,112) <= '{1}') or (convert(varchar,cDetalle.Compra.FechaCancelacion,112) >= '{0}' and convert(varchar,cDetalle.Compra.FechaCancelacion,112) <= '{1}'))", fechaAcumInicio.ToString("yyyyMMdd"), fechaFin);
                    }
                    else
                    {
                        where1 = where + string.Format(" and (cDetalle.Compra.Empresa.Id" + PermisoEmpresa.ScriptPermiso + " ((convert(varchar,cDetalle.Compra.FechaEmision,112) >= '{0}' and convert(varchar,cDetalle.Compra.FechaEmision,112) <= '{1}') or (convert(varchar,cDetalle.Compra.FechaCancelacion,112) >= '{0}' and convert(varchar,cDetalle.Compra.FechaCancelacion,112) <= '{1}'))", fechaAcumInicio.ToString("yyyyMMdd"), fechaFin);
                    }
                    break;
                case 4:
                    // Custom start: fechaAcumuladoInicio is read here with the day at positions
                    // 0-1, the month at 3-4 and the year at 6-9. The window ends on the last day
                    // of fechaFin's month, and the query range runs from that start to fechaFin.
                    fechaAcumInicio = new DateTime(int.Parse(fechaAcumuladoInicio.Substring(6, 4)), int.Parse(fechaAcumuladoInicio.Substring(3, 2)), int.Parse(fechaAcumuladoInicio.Substring(0, 2)));
                    fechaAcumFin = new DateTime(int.Parse(fechaFin.Substring(0, 4)), int.Parse(fechaFin.Substring(4, 2)), DateTime.DaysInMonth(int.Parse(fechaFin.Substring(0, 4)), int.Parse(fechaFin.Substring(4, 2))));

                    if (where.IndexOf("where") == -1)
                    {
                        where1 = where + string.Format(" where (cDetalle.Compra.Empresa.Id" + PermisoEmpresa.ScriptPermiso + " ((convert(varchar,cDetalle.Compra.FechaEmision,112) >= '{0}' and convert(varchar,cDetalle.Compra.FechaEmision,112) <= '{1}') or (convert(varchar,cDetalle.Compra.FechaCancelacion,112) >= '{0}' and convert(varchar,cDetalle.Compra.FechaCancelacion,112) <= '{1}'))", fechaAcumInicio.ToString("yyyyMMdd"), fechaFin);
                    }
                    else
                    {
                        where1 = where + string.Format(" and (cDetalle.Compra.Empresa.Id" + PermisoEmpresa.ScriptPermiso + " ((convert(varchar,cDetalle.Compra.FechaEmision,112) >= '{0}' and convert(varchar,cDetalle.Compra.FechaEmision,112) <= '{1}') or (convert(varchar,cDetalle.Compra.FechaCancelacion,112) >= '{0}' and convert(varchar,cDetalle.Compra.FechaCancelacion,112) <= '{1}'))", fechaAcumInicio.ToString("yyyyMMdd"), fechaFin);
                    }
                    break;
            }

            // Lines are handled in the order given. A level-1 line must come before its children,
            // because it sets the group number and group name that every following line copies.
            foreach (Linea linea in lineas)
            {
                //inicializar los contenedores
                CompraNeta nuevaCompra = new CompraNeta();
                string separador = " ";

                // A level-1 line only starts a new group and adds no row of its own. Whatever
                // PonerEspacios returns for the code's length goes between the code and the name.
                if (linea.NumeroNivel.Equals(1))
                {
                    numeroNivel++;
                    separador = " ";
                    separador = PonerEspacios(linea.LineaImpresion.Length);
                    nombreAgrupador = linea.LineaImpresion + separador + linea.Nombre;
                }
                else
                {
                    IEnumerable<Linea> lineasHijas = lineas.Where(lin => lin.Padre != null);
                    // A line counts as a parent when some line has a 4-character parent equal to
                    // this line's first 4 characters and shares this line's first 7 characters. A
                    // line whose own parent code is those 4 characters matches itself, so it is
                    // never queried as a leaf. This line and those candidates need codes of at
                    // least 7 characters, or Substring throws.
                    int conteoHijos = lineasHijas.Where(lin => lin.Padre.LineaImpresion.Equals(linea.LineaImpresion.Substring(0, 4)) && lin.Padre.LineaImpresion.Length == 4 && lin.LineaImpresion.Substring(0, 7).Equals(linea.LineaImpresion.Substring(0, 7))).ToList().Count();
                    nuevaCompra.Agrupador = numeroNivel;
                    nuevaCompra.NombreAgrupador = nombreAgrupador;
                    nuevaCompra.LineaImpresion = linea.LineaImpresion;
                    separador = " ";
                    separador = PonerEspacios(linea.LineaImpresion.Length);
                    nuevaCompra.NombreLinea = linea.LineaImpresion + separador + linea.Nombre;
                    // NivelLinea is the number of space-separated parts of the printed code; a
                    // code of three parts gives 3.
                    nuevaCompra.NivelLinea = linea.LineaImpresion.Split(' ').Length;

                    //solo para los registro que no son padres
                    if (conteoHijos.Equals(0))
                    {
                        // Leaf line: its purchase detail rows are fetched and each one is turned
                        // into a CompraNeta candidate.
                        lastId = 0;
                        subtotalAcum = 0;
                        // Adds a filter on this line's id and sorts by folio, then emission date,
                        // which keeps the rows of one folio together for the comparisons with the
                        // last added row. Each result item is an object[] in select order: 0
                        // purchase id, 1 article id, 2 line id, 3 TotalSubtotal, 4 detail
                        // Subtotal, 5 Folio, 6 FechaEmision, 7 Descripcion, 8 detail id, 9
                        // document type id, 10 FechaCancelacion, 11 Estado, 12 HoraEmision, 13-15
                        // company id, key and name, 16-18 branch id, key and name, 19 Serie, 20
                        // supplier key, 21 company.
                        ArrayList result = (ArrayList)_DAO.FindObjectsByQuery(where1 + " and ( isnull(cDetalle.Articulo.Linea.Id,0) = " + linea.Id + " or ((isnull(cDetalle.Articulo.Linea.Id,0) = 0 and cDetalle.Articulo.Linea.Id = " + linea.Id + "))) order by compra.Folio asc,compra.FechaEmision asc", 1);

                        // These three amounts are not changed anywhere below, so every row gets
                        // zero in its commission fields.
                        decimal importeComisionAcumuladoTrabajador = 0;
                        decimal importeComisionTrabajador = 0;
                        decimal importeComisionAcumulado = 0;
                        // Every result row builds a candidate, but only some are added to
                        // comprasNetas; where2, comprasCheck and the fechaAuxiliar values carry
                        // over between iterations.
                        for (int i = 0; i < result.Count; i++)
                        {
                            CompraNeta compra = new CompraNeta();
                            compra.Agrupador = numeroNivel;
                            compra.NombreAgrupador = nombreAgrupador;

                            Linea nivelPadre = new Linea();

                            // auxLinea is the node written into the highest level slot and then
                            // each of its ancestors in turn; nivelPadre is used only to count
                            // ancestors.
                            Linea auxLinea = linea;
                            nivelPadre = linea;
                            int ultimoNivel;
                            // When a level count is selected, auxLinea first climbs totalLineas -
                            // lineasSel parents. With totalLineas 5 and lineasSel 3 it climbs two
                            // levels. If the chain runs out before the last step, reading Padre of
                            // null throws.
                            if (lineasSel != 0)
                                for (int para = 0; para < (totalLineas - lineasSel); para++)
                                {
                                    auxLinea = auxLinea.Padre;
                                }

                            // ultimoNivel is the first slot written: lineasSel when it is nonzero
                            // and below totalLineas, otherwise totalLineas.
                            ultimoNivel = totalLineas;
                            if (lineasSel != 0 && lineasSel < totalLineas)
                                ultimoNivel = lineasSel;
                            int contador = 0;
                            int iterador = 0;
                            // contador ends as the number of ancestors of linea, so the next loop
                            // runs contador + 1 times. Passes after auxLinea becomes null do
                            // nothing.
                            while (nivelPadre.Padre != null)
                            {
                                contador++;
                                nivelPadre = nivelPadre.Padre;
                            }
                            while (iterador <= contador)
                            {
                                iterador++;
                                if (auxLinea != null)
                                {
                                    separador = " ";
                                    // The base gap grows with the slot: 3, 5, 7 or 9 spaces for
                                    // slots 2 to 5 and one space otherwise. One more space is
                                    // added for each character the code is short of 15, so a
                                    // 9-character code in slot 3 gets 5 + 6 = 11 spaces.
                                    switch (ultimoNivel)
                                    {
                                        case 2:
                                            separador = "   ";
                                            break;
                                        case 3:
                                            separador = "     ";
                                            break;
                                        case 4:
                                            separador = "       ";
                                            break;
                                        case 5:
                                            separador = "         ";
                                            break;
                                    }
                                    string auxLinea2 = "";
                                    for (int para = 15; para > auxLinea.LineaImpresion.Length; para--)
                                    {
                                        separador += " ";
                                    }
                                    string nivelTmp = auxLinea.LineaImpresion + separador + auxLinea.Nombre;
                                    auxLinea2 = auxLinea.LineaImpresion;
                                    auxLinea = auxLinea.Padre;

                                    // Writes the formatted name, and the code with its spaces
                                    // removed, into the slot numbered ultimoNivel, then counts
                                    // down. The starting node fills the highest slot and each
                                    // ancestor the next lower one; ultimoNivel 3 with two
                                    // ancestors fills slots 3, 2 and 1. Values below 1 or above 5
                                    // fill no slot.
                                    switch (ultimoNivel)
                                    {
                                        case 1:
                                            compra.NombreLinea = nivelTmp;
                                            compra.Linea = auxLinea2.Replace(" ", "");
                                            break;
                                        case 2:
                                            compra.NombreLinea2 = nivelTmp;
                                            compra.Linea2 = auxLinea2.Replace(" ", "");
                                            break;
                                        case 3:
                                            compra.NombreLinea3 = nivelTmp;
                                            compra.Linea3 = auxLinea2.Replace(" ", "");
                                            break;
                                        case 4:
                                            compra.NombreLinea4 = nivelTmp;
                                            compra.Linea4 = auxLinea2.Replace(" ", "");
                                            break;
                                        case 5:
                                            compra.NombreLinea5 = nivelTmp;
                                            compra.Linea5 = auxLinea2.Replace(" ", "");
                                            break;
                                    }
                                    ultimoNivel--;

                                }
                            }

                            separador = " ";
                            for (int x = 0; x < linea.LineaImpresion.Split(' ').Length; x++)
                            {
                                separador += " ";
                            }
                            for (int para = 15; para > linea.LineaImpresion.Length; para--)
                            {
                                separador += " ";
                            }
                            // Same count of space-separated code parts as for the header row.
                            compra.NivelLinea = linea.LineaImpresion.Split(' ').Length;


                            //si no tiene hijos el nivel entonces entra, a poner los montos correspondientes
                            compra.LineaImpresion = linea.LineaImpresion;
                            // Fields are read by position from the object[] row. int.Parse and
                            // bool.Parse go through ToString, so these values must print as plain
                            // integers or as True/False. A null Serie becomes an empty string.
                            compra.TipoComprobante = int.Parse(((object[])result[i])[9].ToString());
                            compra.Serie = ((object[])result[i])[19] == null ? "" : ((object[])result[i])[19].ToString();
                            compra.Folio = int.Parse(((object[])result[i])[5].ToString());
                            compra.Estado = bool.Parse(((object[])result[i])[11].ToString());
                            compra.ClaveProveedor = int.Parse(((object[])result[i])[20].ToString());

                            // "ninguno" skips company and branch data. The company-key filter
                            // value copies the company but not the branch, and any other value
                            // copies both.
                            if (tipoFiltro != "ninguno")
                            {
                                compra.IdEmpresa = int.Parse(((object[])result[i])[13].ToString());
                                compra.ClaveEmpresa = int.Parse(((object[])result[i])[14].ToString());
                                compra.NombreEmpresa = ((object[])result[i])[15].ToString();

                                if (tipoFiltro != "vd.Compra.Empresa.Clave")
                                {
                                    compra.IdSucursal = int.Parse(((object[])result[i])[16].ToString());
                                    compra.ClaveSucursal = int.Parse(((object[])result[i])[17].ToString());
                                    compra.NombreSucursal = ((object[])result[i])[18].ToString();
                                }
                            }

                            int articuloId = int.Parse(((object[])result[i])[1].ToString());
                            int lineaId = int.Parse(((object[])result[i])[2].ToString());
                            compra.IdLinea = lineaId;
                            // idM2 is the purchase id; compared with lastId, it marks where one
                            // purchase's detail rows end.
                            int idM2 = int.Parse(((object[])result[i])[0].ToString());
                            decimal totalSubtotal = decimal.Parse(((object[])result[i])[3].ToString());
                            decimal subtotalVenta2;
                            // A null detail subtotal counts as 0, and a null folio as document
                            // number 0.
                            if (((object[])result[i])[4] == null)
                                subtotalVenta2 = 0;
                            else
                                subtotalVenta2 = decimal.Parse(((object[])result[i])[4].ToString());
                            if (((object[])result[i])[5] == null)
                                docuNumero = 0;
                            else
                                docuNumero = int.Parse(((object[])result[i])[5].ToString());
                            // The emission date must be present, because ToString on a null column
                            // throws. The cancellation date and HoraEmision stay null when their
                            // columns are null, and every comparison with a null DateTime? below
                            // evaluates to false.
                            fechaAuxiliar = DateTime.Parse(((object[])result[i])[6].ToString());
                            if (((object[])result[i])[10] != null)
                                fechaAuxiliar2 = DateTime.Parse(((object[])result[i])[10].ToString());
                            else
                                fechaAuxiliar2 = null;
                            if (((object[])result[i])[12] != null)
                                horaEmision = DateTime.Parse(((object[])result[i])[12].ToString());
                            else
                                horaEmision = null;
                            // A null description does not clear where2, so the row reuses the
                            // previous row's description, or an empty one for the first row.
                            if (((object[])result[i])[7] != null)
                            {
                                where2 = ((object[])result[i])[7].ToString();
                            }
                            int tipoDocu = int.Parse(((object[])result[i])[9].ToString());
                            if (lastId != idM2)
                            {
                                subtotalAcum = 0;
                            }
                            // Types 1 and 4 use the same test. The row must have its emission or
                            // cancellation date in fecha..fechaFinal. If either date is also in
                            // the window, the row counts only when the period begins on the window
                            // start, or when the cancellation is in the window with a null
                            // HoraEmision. If neither date is in the window, the row counts.
                            switch (tipoAcumulado)
                            {
                                case 1:
                                    if ((fechaAuxiliar >= fecha && fechaAuxiliar <= fechaFinal)
                                        || (fechaAuxiliar2 >= fecha && fechaAuxiliar2 <= fechaFinal))
                                    {
                                        if ((fechaAuxiliar >= fechaAcumInicio && fechaAuxiliar <= fechaAcumFin)
                                           || (fechaAuxiliar2 >= fechaAcumInicio && fechaAuxiliar2 <= fechaAcumFin))
                                        {
                                            if (fecha == fechaAcumInicio)
                                            {
                                                comprasCheck = true;
                                            }
                                            else
                                            {
                                                comprasCheck = false;

                                                if ((fechaAuxiliar2 >= fechaAcumInicio && fechaAuxiliar2 <= fechaAcumFin) && horaEmision == null)
                                                {
                                                    comprasCheck = true;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            comprasCheck = true;
                                        }
                                    }
                                    else
                                    {
                                        comprasCheck = false;
                                    }
                                    break;
                                // Monthly: an emission in the period counts unless the purchase
                                // was cancelled on or after the cutoff with a null HoraEmision.
                                // Otherwise, only a cancellation inside both the window and the
                                // period, with a null HoraEmision, counts.
                                case 2:
                                    if (fechaAuxiliar >= fecha && fechaAuxiliar <= fechaFinal)
                                    {
                                        comprasCheck = true;
                                        if ((fechaAuxiliar2 >= fechaAcumuladoInicio2) && horaEmision == null)
                                        {
                                            comprasCheck = false;
                                        }
                                    }
                                    else
                                    {
                                        comprasCheck = false;
                                        if (fechaAuxiliar2 >= fechaAcumInicio && fechaAuxiliar2 <= fechaAcumFin && horaEmision == null
                                            && fechaAuxiliar2 >= fecha && fechaAuxiliar2 <= fechaFinal)
                                        {
                                            comprasCheck = true;
                                        }
                                    }
                                    break;
                                // Yearly: the period bounds are rebuilt from the strings and equal
                                // fecha and fechaFinal. An emission in the period counts;
                                // otherwise a cancellation in it with a null HoraEmision counts.
                                case 3:
                                    if (Convert.ToDateTime(fechaAuxiliar) >= new DateTime(int.Parse(fechaInicio.Substring(0, 4)), int.Parse(fechaInicio.Substring(4, 2)), int.Parse(fechaInicio.Substring(6, 2))) && Convert.ToDateTime(fechaAuxiliar) <= new DateTime(int.Parse(fechaFin.Substring(0, 4)), int.Parse(fechaFin.Substring(4, 2)), int.Parse(fechaFin.Substring(6, 2))))
                                    {
                                        comprasCheck = true;
                                    }
                                    else
                                    {
                                        comprasCheck = false;
                                        if (fechaAuxiliar2 >= new DateTime(int.Parse(fechaInicio.Substring(0, 4)), int.Parse(fechaInicio.Substring(4, 2)), int.Parse(fechaInicio.Substring(6, 2))) && fechaAuxiliar2 <= new DateTime(int.Parse(fechaFin.Substring(0, 4)), int.Parse(fechaFin.Substring(4, 2)), int.Parse(fechaFin.Substring(6, 2))) && horaEmision == null)
                                        {
                                            comprasCheck = true;
                                        }
                                    }
                                    break;
                                case 4:
                                    if ((fechaAuxiliar >= fecha && fechaAuxiliar <= fechaFinal)
                                        || (fechaAuxiliar2 >= fecha && fechaAuxiliar2 <= fechaFinal))
                                    {
                                        if ((fechaAuxiliar >= fechaAcumInicio && fechaAuxiliar <= fechaAcumFin)
                                            || (fechaAuxiliar2 >= fechaAcumInicio && fechaAuxiliar2 <= fechaAcumFin))
                                        {
                                            if (fecha == fechaAcumInicio)
                                            {
                                                comprasCheck = true;
                                            }
                                            else
                                            {
                                                comprasCheck = false;
                                                if ((fechaAuxiliar2 >= fechaAcumInicio && fechaAuxiliar2 <= fechaAcumFin) && horaEmision == null)
                                                {
                                                    comprasCheck = true;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            comprasCheck = true;
                                        }
                                    }
                                    else
                                    {
                                        comprasCheck = false;
                                    }
                                    break;
                            }
                            // Counted rows get a period amount and may join the list. Rows that do
                            // not count still get their accumulated amount in the else branch.
                            if (comprasCheck)
                            {

                                compra.NombreConcepto = where2;
                                compra.FechaPoliza = fechaAuxiliar.Value;
                                compra.DocuNumero = docuNumero;

                                // Document type 10 is stored negated. Amounts are rounded to two
                                // decimals by formatting and parsing back, so 12.346 becomes
                                // 12.35, or -12.35 for type 10.
                                if (int.Parse(((object[])result[i])[9].ToString()) == 10)
                                {
                                    compra.ImporteComprasPeriodo = decimal.Parse(subtotalVenta2.ToString("0.00")) * (decimal)(int.Parse("-1"));
                                }
                                else
                                {
                                    // Other types get a period amount only when the emission is in
                                    // the window, or when the cancellation is on or after fecha
                                    // and the emission is on or before fechaFinal; otherwise
                                    // ImporteComprasPeriodo is not set here.
                                    if ((fechaAuxiliar >= fechaAcumInicio && fechaAuxiliar <= fechaAcumFin)
                                         || (fechaAuxiliar2 >= fecha && fechaAuxiliar <= fechaFinal))
                                        compra.ImporteComprasPeriodo = decimal.Parse(subtotalVenta2.ToString("0.00"));
                                }

                                compra.NumeroComprasPeriodo = 1;
                                compra.TipoDocumento = tipoDocu;
                                // The accumulated amount here is not negated for type 10, and it
                                // is set only when the emission is in the window or the
                                // cancellation is in it with a null HoraEmision.
                                if ((fechaAuxiliar >= fechaAcumInicio && fechaAuxiliar <= fechaAcumFin)
                                    || (fechaAuxiliar2 >= fechaAcumInicio && fechaAuxiliar2 <= fechaAcumFin && horaEmision == null))
                                {
                                    compra.ImporteComisionAcumulado = importeComisionAcumulado;
                                    compra.ImporteComisionAcumuladoTrabajador = importeComisionAcumuladoTrabajador;
                                    compra.ImporteCompras = decimal.Parse(subtotalVenta2.ToString("0.00"));
                                    compra.NumeroCompras = 1;
                                }
                                compra.ImporteComision = importeComisionAcumulado;
                                compra.ImporteComisionTrabajador = importeComisionTrabajador;
                                lastId = idM2;
                                subtotalAcum += decimal.Parse(subtotalVenta2.ToString("0.00"));
                                // Adding depends on the last row already in comprasNetas, which
                                // may come from an earlier line. A row with a different folio is
                                // added only when its emission, or its cancellation with a null
                                // HoraEmision, falls in the window.
                                if (comprasNetas.Count != 0)
                                {
                                    if (!(comprasNetas[comprasNetas.Count - 1].DocuNumero == int.Parse(((object[])result[i])[5].ToString())))
                                    {
                                        if ((fechaAuxiliar >= fechaAcumInicio && fechaAuxiliar <= fechaAcumFin)
                                           || (fechaAuxiliar2 >= fechaAcumInicio && fechaAuxiliar2 <= fechaAcumFin && horaEmision == null))
                                        {
                                            comprasNetas.Add(compra);
                                        }
                                    }
                                    else
                                    {
                                        // A row whose folio repeats the last row's is added
                                        // whether or not its line id matches.
                                        if (comprasNetas[comprasNetas.Count - 1].IdLinea == int.Parse(((object[])result[i])[2].ToString()))
                                        {
                                            comprasNetas.Add(compra);
                                            if (!(fechaAuxiliar >= fechaAcumInicio && fechaAuxiliar <= fechaAcumFin)
                                                   && (fechaAuxiliar2 >= fechaAcumInicio && fechaAuxiliar2 <= fechaAcumFin && horaEmision == null))
                                            {
                                                if (comprasNetas[comprasNetas.Count - 1].DocuNumero != docuNumero
                                                   || comprasNetas[comprasNetas.Count - 1].ImporteCompras != compra.ImporteCompras)
                                                    comprasNetas.Add(compra);
                                            }
                                        }
                                        else
                                        {
                                            comprasNetas.Add(compra);
                                        }
                                    }
                                }
                                else
                                {
                                    // First row of the list: Estado false with a null HoraEmision
                                    // is added, Estado true is added only within the window, and
                                    // Estado false with a HoraEmision is dropped.
                                    if (!bool.Parse(((object[])result[i])[11].ToString())
                                        && ((object[])result[i])[12] == null)
                                    {
                                        comprasNetas.Add(compra);
                                    }
                                    else if (bool.Parse(((object[])result[i])[11].ToString()))
                                    {
                                        if ((fechaAuxiliar >= fechaAcumInicio && fechaAuxiliar <= fechaAcumFin)
                                            || (fechaAuxiliar2 >= fechaAcumInicio && fechaAuxiliar2 <= fechaAcumFin && horaEmision == null))
                                        {
                                            comprasNetas.Add(compra);
                                        }
                                    }
                                }
                            }
                            else
                            {


                                // Rows outside the period still carry their full amount in
                                // ImporteCompras, negated for type 10, with a document count of 1.
                                compra.DocuNumero = docuNumero;
                                compra.NombreConcepto = where2;
                                compra.FechaPoliza = fechaAuxiliar.Value;

                                if (int.Parse(((object[])result[i])[9].ToString()) == 10)
                                {
                                    compra.ImporteCompras = decimal.Parse(subtotalVenta2.ToString("0.00")) * (decimal)(int.Parse("-1"));
                                }
                                else
                                {
                                    compra.ImporteCompras = decimal.Parse(subtotalVenta2.ToString("0.00"));
                                }
                                compra.NumeroCompras = 1;
                                compra.TipoDocumento = tipoDocu;
                                compra.ImporteComisionAcumulado = importeComisionAcumulado;
                                compra.ImporteComisionAcumuladoTrabajador = importeComisionAcumuladoTrabajador;

                                // Inside the window, a purchase cancelled on or after the cutoff
                                // with a null HoraEmision gets a period count of 0. Otherwise, an
                                // emission in the period sets the period amount (negated for type
                                // 10) and a count of 1.
                                if (fechaAuxiliar >= fechaAcumInicio && fechaAuxiliar <= fechaAcumFin)
                                {
                                    if ((fechaAuxiliar2 >= fechaAcumuladoInicio2) && horaEmision == null)
                                    {
                                        compra.NumeroComprasPeriodo = 0;
                                    }
                                    else
                                    {
                                        if (fechaAuxiliar >= fecha && fechaAuxiliar <= fechaFinal)
                                        {
                                            if (int.Parse(((object[])result[i])[9].ToString()) == 10)
                                            {
                                                compra.ImporteComprasPeriodo = decimal.Parse(subtotalVenta2.ToString("0.00")) * (decimal)(int.Parse("-1"));
                                            }
                                            else
                                            {
                                                compra.ImporteComprasPeriodo = decimal.Parse(subtotalVenta2.ToString("0.00"));
                                            }
                                            compra.NumeroComprasPeriodo = 1;
                                        }
                                    }
                                }

                                lastId = idM2;
                                subtotalAcum += decimal.Parse(subtotalVenta2.ToString("0.00"));
                                if (comprasNetas.Count != 0)
                                {

                                    // When rows are already in the list: Estado false with a null
                                    // HoraEmision is added unless cancelled on or after the
                                    // cutoff, and Estado true is always added. Any other row is
                                    // added when its emission and cancellation columns print the
                                    // same text, with a null cancellation compared as "0", or when
                                    // its emission lies between the window start and fecha.
                                    if (!bool.Parse(((object[])result[i])[11].ToString())
                                        && ((object[])result[i])[12] == null)
                                    {
                                        bool fin = true;
                                        if ((fechaAuxiliar2 >= fechaAcumuladoInicio2) && horaEmision == null)
                                        {
                                            fin = false;
                                        }
                                        if (fin)
                                            comprasNetas.Add(compra);
                                    }
                                    else if (bool.Parse(((object[])result[i])[11].ToString()))
                                    {
                                        comprasNetas.Add(compra);
                                    }
                                    else if (((object[])result[i])[6].ToString() == (((object[])result[i])[10] == null ? "0" : ((object[])result[i])[10].ToString()))
                                    {
                                        comprasNetas.Add(compra);
                                    }
                                    else if (fechaAuxiliar <= fecha && fechaAuxiliar >= fechaAcumInicio)
                                    {
                                        comprasNetas.Add(compra);
                                    }
                                }
                                else
                                {
                                    // First row of the list: added when Estado is false and the
                                    // emission and cancellation columns print the same, or
                                    // whenever Estado is true.
                                    if (!bool.Parse(((object[])result[i])[11].ToString())
                                        && ((object[])result[i])[6].ToString() == (((object[])result[i])[10] == null ? "0" : ((object[])result[i])[10].ToString()))
                                    {
                                        comprasNetas.Add(compra);
                                    }
                                    else
                                    {
                                        if (bool.Parse(((object[])result[i])[11].ToString()))
                                        {
                                            comprasNetas.Add(compra);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // A parent line adds its header row only when its Folio is not zero.
                        if (nuevaCompra.Folio != 0)
                            comprasNetas.Add(nuevaCompra);
                    }
                }
            }
            // Each OrderBy re-sorts the whole sequence stably, so the last key applied is the
            // primary one. Rows end up ordered by ClaveEmpresa, then ClaveSucursal, Linea, Linea2
            // to Linea5, FechaPoliza, Serie, Folio, Estado, and finally TipoComprobante.
            comprasNetas = comprasNetas.OrderBy(p => p.TipoComprobante).OrderBy(p => p.Estado).OrderBy(p => p.Folio).OrderBy(p => p.Serie).OrderBy(p => p.FechaPoliza).OrderBy(p => p.Linea5).OrderBy(p => p.Linea4).OrderBy(p => p.Linea3).OrderBy(p => p.Linea2).OrderBy(p => p.Linea).OrderBy(p => p.ClaveSucursal).OrderBy(p => p.ClaveEmpresa).Cast<CompraNeta>().ToList();

            return comprasNetas;
        }
    }
}

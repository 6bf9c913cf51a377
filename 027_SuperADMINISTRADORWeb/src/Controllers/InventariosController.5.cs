/*
 * Two controller actions build a movement-verifier inventory query from one pipe-delimited
 * parameter string and run it through services taken from the Spring application context. Each
 * action splits the string into positional fields and turns the field in position 7 into an asc or
 * desc direction. Fields 4, 5 and 6 build an HQL-style order-by text, and field 15 adds per-level
 * line conditions to the where text. The first action leaves the result list and a
 * ParametrosReporteDTO in session state for printing, choosing a pedimentos query when field 3 is
 * "3". The second always runs the movement query and passes the list to the costing service's
 * Excel export, with a flag read from field 18.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Mvc;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;
using System.Web.Script.Serialization;
using System.Transactions;
using System.Resources;
using VelleLio.Base;
using Spring.Context;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Controllers
{
	public partial class InventariosController : SuperAdminController
	{
        #region VERIFICADOR DE MOVIMIENTOS

        /// <summary>
        /// Builds the report query and print settings, then stores the query result and the
        /// settings in session instead of returning them. The parameter string must split into at
        /// least 18 fields, because position 17 is read; a shorter string makes Array.GetValue
        /// throw IndexOutOfRangeException before any query runs.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult GuardarParametrosVerificadorMovimientosInventarioSL(string parametrosSL)
        {
            // Fields are positional. An empty field still takes its slot, so "a||b" gives three
            // fields and keeps later positions aligned.
            string[] listaComplementos = parametrosSL.Split('|');

            ParametrosReporteDTO parametrosReporte = new ParametrosReporteDTO();
            StringBuilder camposFiltros = new StringBuilder();
            StringBuilder filtros = new StringBuilder();
            // Field 17 is passed unchanged only to ObtenerMovimientosInventarioVerificador, so it
            // has no effect in pedimentos mode.
            string tipoVerificador = listaComplementos.GetValue(17).ToString();

            string reordenaCampos = "", fechaInicial = "", fechaFinal = "";
            // The report title is field 0 with field 11 appended directly, with no separator.
            // Field 11 is also appended to the fixed report name below.
            parametrosReporte.Titulo = listaComplementos.GetValue(0).ToString() + listaComplementos.GetValue(11).ToString();
            parametrosReporte.TipoReporte = "true";
            // Field 3 selects the mode. "3" switches both the entity name and the service call
            // further down to the import pedimentos listing; every other value uses the
            // movement-detail entity.
            if (listaComplementos.GetValue(3).ToString() == "3")
            {
                parametrosReporte.Entidad = "ListadoPedimentos";
                parametrosReporte.Reporte = "VERIFICADOR DE PEDIMENTOS DE IMPORTACION " + listaComplementos.GetValue(11).ToString();
            }
            else {
                parametrosReporte.Entidad = "MovimientoInventarioDetalle";
                parametrosReporte.Reporte = "VERIFICADOR DE MOVIMIENTOS " + listaComplementos.GetValue(11).ToString();
            }
            
            parametrosReporte.Hql = "";
            // IsTotalesDetalles is set only for modes "1" and "2". In mode "3", or for any other
            // value, the DTO property stays at whatever ParametrosReporteDTO initializes it to.
            if (listaComplementos.GetValue(3).ToString() == "1")
            {
                parametrosReporte.IsTotalesDetalles = "true";
            }
            else if(listaComplementos.GetValue(3).ToString() == "2")
            {
                parametrosReporte.IsTotalesDetalles = "false";
            }
            parametrosReporte.NombrePantalla = "";
            parametrosReporte.NumeroCeros = "";
            // Seleccion packs six request fields and one configuration value into a single
            // '|'-joined string, in this fixed order, for whatever reads ImpresionParametros. The
            // char '|' is concatenated as text, so each field is followed by a literal bar.
            parametrosReporte.Seleccion = listaComplementos.GetValue(4).ToString() + '|' //Campos
                        + listaComplementos.GetValue(5).ToString() + '|' //Filtros
                        + listaComplementos.GetValue(6).ToString() + '|'  //Primero
                        + listaComplementos.GetValue(8).ToString() + '|'  //Ultimo
                        + listaComplementos.GetValue(9).ToString() + '|' //Imagen
                        + listaComplementos.GetValue(14).ToString() + '|' //Tamaño
                        + ObtenerConfiguracionDiveros("DiversosInventariosNoMostrarLeyendaAutoriza", 0, 0);

            // Only the exact value "1" in field 7 gives ascending order. Any other value,
            // including empty, gives descending, and that direction is applied to every column
            // appended below.
            reordenaCampos = listaComplementos.GetValue(7).ToString() == "1" ? " asc " : " desc ";
            // When field 6 is anything but "Ninguno", the order starts with company and then
            // branch key. For example, with field 7 = "1" the text is " order by mi.Empresa.Clave
            // asc , mi.Sucursal.Clave asc ".
            if (listaComplementos.GetValue(6).ToString() != "Ninguno")
            {
                camposFiltros.Append(" order by mi.Empresa.Clave" + reordenaCampos + ", mi.Sucursal.Clave" + reordenaCampos);
            }
            // Field 5 adds the ci.Clave column. It is written right after " order by " when
            // nothing came before, otherwise it is prefixed with a comma. It is left out when
            // field 4 is one of the two TipoPoliza/Fecha/Clave lists checked next.
            if (listaComplementos.GetValue(5).ToString() != "Ninguno")
            {
                if (camposFiltros.ToString() == "")
                {
                    camposFiltros.Append(" order by ");
                }
                else
                {
                    camposFiltros.Append(" ");
                }

                if (listaComplementos.GetValue(4).ToString() != "mi.TipoPoliza.Clave,mi.Fecha,mi.Clave" && listaComplementos.GetValue(4).ToString() != "mi.Fecha,mi.TipoPoliza.Clave,mi.Clave")
                {
                    if (camposFiltros.ToString() == " order by ")
                    {
                        camposFiltros.Append(" ci.Clave" + reordenaCampos);
                    }
                    else
                    {
                        camposFiltros.Append(", ci.Clave" + reordenaCampos);
                    }
                }
            }
            // Field 4 carries the main sort column list as one comma-joined string. A separator is
            // appended first: " order by " if the text is still empty, otherwise ",".
            if (listaComplementos.GetValue(4).ToString() != "Ninguno")
            {
                if (camposFiltros.ToString() == "")
                {
                    camposFiltros.Append(" order by ");
                }
                else
                {
                    camposFiltros.Append(",");
                }
                // temp holds the individual column names of field 4. Each case below reads exactly
                // as many indexes as its matched list has, so temp[3] is only read for four-part
                // lists.
                string[] temp = listaComplementos.GetValue(4).ToString().Split(',');
                // Columns are appended only when field 4 matches one of these exact strings. Each
                // column gets the same direction, for example "aso.Clave,mi.Fecha,mi.Clave" with
                // asc becomes "aso.Clave asc ,mi.Fecha asc ,mi.Clave asc ". For the five-part list
                // only the first four columns are written.
                switch (listaComplementos.GetValue(4).ToString())
                {

                    case "mi.TipoPoliza.Clave,mi.Clave,mi.Fecha,mid.Orden":
                        camposFiltros.Append(temp[0] + reordenaCampos + "," + temp[1] + reordenaCampos + "," + temp[2] + reordenaCampos + "," + temp[3] + reordenaCampos);
                        break;
                    case "mi.Fecha,mi.TipoPoliza.Clave,mi.Clave,mid.Orden":
                        camposFiltros.Append(temp[0] + reordenaCampos + "," + temp[1] + reordenaCampos + "," + temp[2] + reordenaCampos + "," + temp[3] + reordenaCampos);
                        break;

                    case "aso.Clave,mi.Fecha,mi.Clave":
                        camposFiltros.Append(temp[0] + reordenaCampos + "," + temp[1] + reordenaCampos + "," + temp[2] + reordenaCampos);
                        break;

                    case "aso.Clave,ces.Clave,mi.Fecha,mid.ComprobanteFolio,mi.Clave":
                        camposFiltros.Append(temp[0] + reordenaCampos + "," + temp[1] + reordenaCampos + "," + temp[2] + reordenaCampos + "," + temp[3] + reordenaCampos);
                        break;
                    case "ces.Clave,mi.Fecha,mid.ComprobanteFolio":
                        camposFiltros.Append(temp[0] + reordenaCampos + "," + temp[1] + reordenaCampos + "," + temp[2] + reordenaCampos);
                        break;

                    case "mi.Fecha,ia.NumeroPedimento,aso.Clave":
                        camposFiltros.Append(temp[0] + reordenaCampos + "," + temp[1] + reordenaCampos + "," + temp[2] + reordenaCampos);
                        break;

                    case "ca.Clave,aso.Clave,mi.Fecha,ia.NumeroPedimento":
                        camposFiltros.Append(temp[0] + reordenaCampos + "," + temp[1] + reordenaCampos + "," + temp[2] + reordenaCampos + "," + temp[3] + reordenaCampos);
                        break;

                    case "li.LineaImpresion,aso.Clave,mi.Fecha,ia.NumeroPedimento":
                        camposFiltros.Append(temp[0] + reordenaCampos + "," + temp[1] + reordenaCampos + "," + temp[2] + reordenaCampos + "," + temp[3] + reordenaCampos);
                        break;


                    case "li.LineaImpresion,aso.Clave,mi.Fecha,mi.Clave":
                        camposFiltros.Append(temp[0] + reordenaCampos + "," + temp[1] + reordenaCampos + "," + temp[2] + reordenaCampos + "," + temp[3] + reordenaCampos);
                        break;

                    case "cat.Clave,aso.Clave":
                        camposFiltros.Append(temp[0] + reordenaCampos + "," + temp[1] + reordenaCampos);
                        break;

                    case "od.Clave,li.LineaImpresion,mi.Fecha,aso.Clave":
                        camposFiltros.Append(temp[0] + reordenaCampos + "," + temp[1] + reordenaCampos + "," + temp[2] + reordenaCampos + "," + temp[3] + reordenaCampos);
                        break;

                    case "od.Clave,cat.Clave,mi.Fecha,aso.Clave":
                        camposFiltros.Append(temp[0] + reordenaCampos + "," + temp[1] + reordenaCampos + "," + temp[2] + reordenaCampos + "," + temp[3] + reordenaCampos);
                        break;

                    case "oda.Clave,li.LineaImpresion,mi.Fecha,aso.Clave":
                        camposFiltros.Append(temp[0] + reordenaCampos + "," + temp[1] + reordenaCampos + "," + temp[2] + reordenaCampos + "," + temp[3] + reordenaCampos);
                        break;

                    case "oda.Clave,cat.Clave,mi.Fecha,aso.Clave":
                        camposFiltros.Append(temp[0] + reordenaCampos + "," + temp[1] + reordenaCampos + "," + temp[2] + reordenaCampos + "," + temp[3] + reordenaCampos);
                        break;

                    case "act.Clave,li.LineaImpresion,mi.Fecha,aso.Clave":
                        camposFiltros.Append(temp[0] + reordenaCampos + "," + temp[1] + reordenaCampos + "," + temp[2] + reordenaCampos + "," + temp[3] + reordenaCampos);
                        break;

                    case "act.Clave,cat.Clave,mi.Fecha,aso.Clave":
                        camposFiltros.Append(temp[0] + reordenaCampos + "," + temp[1] + reordenaCampos + "," + temp[2] + reordenaCampos + "," + temp[3] + reordenaCampos);
                        break;
                }

                // These three lists appear in no case of the switch above. For them, aso.Clave
                // with the chosen direction is the only text added after the separator, placed
                // behind a leading comma.
                switch (listaComplementos.GetValue(4).ToString())
                {
                    case "mi.TipoPoliza.Clave,mi.Fecha,mi.Clave":
                        camposFiltros.Append(",aso.Clave " + reordenaCampos);
                        break;
                    case "mi.Fecha,mi.TipoPoliza.Clave,mi.Clave":
                        camposFiltros.Append(",aso.Clave " + reordenaCampos);
                        break;
                    case "ces.Clave,mid.ComprobanteFolio":
                        camposFiltros.Append(",aso.Clave " + reordenaCampos);
                        break;
                }
            }

            // When field 4 matches no case in either switch, the separator appended above is the
            // last character. It is removed here so the order-by text does not end in a comma.
            if (camposFiltros.Length > 0 && camposFiltros[camposFiltros.Length - 1] == ',')
            {
                camposFiltros = camposFiltros.Remove(camposFiltros.Length - 1, 1);
            }

            // The dates are passed through as text exactly as received. An empty field leaves the
            // empty default, and how the service treats an empty date is decided by the service.
            if (listaComplementos.GetValue(1).ToString() != "")
                fechaInicial = listaComplementos.GetValue(1).ToString();

            if (listaComplementos.GetValue(2).ToString() != "")
                fechaFinal = listaComplementos.GetValue(2).ToString();


            // Field 10 is taken as raw filter text and becomes the start of the where text. The
            // line conditions built below are appended after it.
            if (listaComplementos.GetValue(10).ToString() != "")
                filtros.Append(listaComplementos.GetValue(10).ToString());

            // se agrega filtrado por linea a los reportes de verificador de movimientos
            string filtroLineas = string.Empty;
            // Field 15 lists line filters per level, separated by '~'. Each level holds a
            // comma-separated value list that is placed inside an "in (...)" clause as given.
            string lineas = listaComplementos.GetValue(15).ToString();

            if (!string.IsNullOrEmpty(lineas))
            {
                // Splitting keeps empty segments, so a segment's position still matches its level.
                // For example, "1,2~~5" gives LineaNivel1 in (1,2) and LineaNivel3 in (5), and
                // level 2 is skipped.
                string[] lineaNivel = lineas.Split('~');

                if (lineaNivel.Length > 0)
                {
                    int contador = 0;

                    foreach (string linea in lineaNivel)
                    {
                        contador++;

                        if (!string.IsNullOrEmpty(linea))
                        {
                            // Only the first five segments map to LineaNivel1 to LineaNivel5. A
                            // sixth or later segment increments the counter but matches no case,
                            // so it adds nothing.
                            switch (contador)
                            {
                                case 1:
                                    filtroLineas += "  and li.LineaNivel1 in  (" + linea + ") ";
                                    break;
                                case 2:
                                    filtroLineas += "  and li.LineaNivel2 in  (" + linea + ") ";
                                    break;
                                case 3:
                                    filtroLineas += "  and li.LineaNivel3 in  (" + linea + ") ";
                                    break;
                                case 4:
                                    filtroLineas += "  and li.LineaNivel4 in  (" + linea + ") ";
                                    break;
                                case 5:
                                    filtroLineas += "  and li.LineaNivel5 in  (" + linea + ") ";
                                    break;
                            }
                        }
                    }
                }
            }

            // Each line condition starts with "and". With no field-10 text, the keyword Where is
            // written first and the conditions follow it. Otherwise they are appended after the
            // existing filter.
            if (filtros.ToString() == "")
            {
                filtros.Append(" Where  " + filtroLineas);
            }
            else
            {
                filtros.Append(filtroLineas);
            }

            // se agrega filtrado por linea asignada a los usuarios para los reportes de verificador de movimientos
            string filtrosLineasUsuario = string.Empty;

                // By this point filtros holds at least " Where  ", so the else branch runs. It
                // appends filtroLineas again, followed by filtrosLineasUsuario, which is still the
                // empty string.
                if (filtros.ToString() == "")
                {
                    filtros.Append(" Where  " + filtroLineas + filtrosLineasUsuario);
                }
                else
                {
                    filtros.Append(filtroLineas + filtrosLineasUsuario);
                }

            // The movement service is looked up by name in the Spring context. If the registered
            // object does not implement IServiciosMovimientoInventario, the explicit cast throws
            // InvalidCastException.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosMovimientoInventario iServiciosMovimientoInventario = (IServiciosMovimientoInventario)ctx.GetObject("ServiciosMovimientoInventario");

            // The same mode test used for the entity name chooses the query. Mode "3" calls the
            // pedimentos listing without tipoVerificador, and every other mode calls the verifier
            // query with it.
            if (listaComplementos.GetValue(3).ToString() == "3")
            {
                Session.Add("ImpresionListObject", iServiciosMovimientoInventario.ObtenerMovimientosListaPedimentos(fechaInicial, fechaFinal, filtros.ToString(), camposFiltros.ToString()));
            }
            else 
            {
                Session.Add("ImpresionListObject", iServiciosMovimientoInventario.ObtenerMovimientosInventarioVerificador(fechaInicial, fechaFinal, filtros.ToString(), camposFiltros.ToString(),tipoVerificador));
            }
            // The result list and the print parameters are kept in session under two fixed keys. A
            // later request in the same session reads both from there, not from this response.
            Session.Add("ImpresionParametros", parametrosReporte);

            // The reply only signals success. Exceptions from parsing or from the services
            // propagate out of the action instead of producing a false flag.
            return new JsonDataResult("{success:true}");
        }



        /// <summary>
        /// Applies the same field parsing, ordering and line filtering as the report action, then
        /// exports the movement list to Excel through the costing service. Nothing is stored in
        /// session. Field 18 is read here, so the parameter string needs at least 19 fields.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult GenerarArchivoExcelVerificadorMovimientosInventarioSL(string parametrosSL)
        {
            // Field positions match those of the report action, so one client parameter string
            // fits both actions. Fields 0, 3, 8, 9, 11 and 14 are not read here.
            string[] listaComplementos = parametrosSL.Split('|');

            StringBuilder camposFiltros = new StringBuilder();
            StringBuilder filtros = new StringBuilder();
            // tipoVerificador is always passed to the movement query here, because this action
            // never takes the pedimentos path.
            string tipoVerificador = listaComplementos.GetValue(17).ToString();

            string reordenaCampos = "", fechaInicial = "", fechaFinal = "";
            // bandcomdesh stays false unless field 18 holds text. Its value is forwarded unchanged
            // as the last argument of the Excel export.
            bool bandcomdesh = false;

            // Same direction rule as the report action: only "1" gives " asc ", and anything else
            // gives " desc " for every sort column.
            reordenaCampos = listaComplementos.GetValue(7).ToString() == "1" ? " asc " : " desc ";
            if (listaComplementos.GetValue(6).ToString() != "Ninguno")
            {
                camposFiltros.Append(" order by mi.Empresa.Clave" + reordenaCampos + ", mi.Sucursal.Clave" + reordenaCampos);
            }
            if (listaComplementos.GetValue(5).ToString() != "Ninguno")
            {
                if (camposFiltros.ToString() == "")
                {
                    camposFiltros.Append(" order by ");
                }
                else
                {
                    camposFiltros.Append(" ");
                }

                if (listaComplementos.GetValue(4).ToString() != "mi.TipoPoliza.Clave,mi.Fecha,mi.Clave" && listaComplementos.GetValue(4).ToString() != "mi.Fecha,mi.TipoPoliza.Clave,mi.Clave")
                {
                    if (camposFiltros.ToString() == " order by ")
                    {
                        camposFiltros.Append(" ci.Clave" + reordenaCampos);
                    }
                    else
                    {
                        camposFiltros.Append(", ci.Clave" + reordenaCampos);
                    }
                }
            }
            // Field 4 is appended after a " order by " or "," separator, exactly as in the report
            // action. Both actions must be changed together to keep printed and exported row order
            // the same.
            if (listaComplementos.GetValue(4).ToString() != "Ninguno")
            {
                if (camposFiltros.ToString() == "")
                {
                    camposFiltros.Append(" order by ");
                }
                else
                {
                    camposFiltros.Append(",");
                }
                string[] temp = listaComplementos.GetValue(4).ToString().Split(',');
                // This switch has no case for "act.Clave,cat.Clave,mi.Fecha,aso.Clave", which the
                // report action handles. For that list only the separator is appended here, and
                // the trim below then removes it.
                switch (listaComplementos.GetValue(4).ToString())
                {

                    case "mi.TipoPoliza.Clave,mi.Clave,mi.Fecha,mid.Orden":
                        camposFiltros.Append(temp[0] + reordenaCampos + "," + temp[1] + reordenaCampos + "," + temp[2] + reordenaCampos + "," + temp[3] + reordenaCampos);
                        break;
                    case "mi.Fecha,mi.TipoPoliza.Clave,mi.Clave,mid.Orden":
                        camposFiltros.Append(temp[0] + reordenaCampos + "," + temp[1] + reordenaCampos + "," + temp[2] + reordenaCampos + "," + temp[3] + reordenaCampos);
                        break;

                    case "aso.Clave,mi.Fecha,mi.Clave":
                        camposFiltros.Append(temp[0] + reordenaCampos + "," + temp[1] + reordenaCampos + "," + temp[2] + reordenaCampos);
                        break;

                    case "aso.Clave,ces.Clave,mi.Fecha,mid.ComprobanteFolio,mi.Clave":
                        camposFiltros.Append(temp[0] + reordenaCampos + "," + temp[1] + reordenaCampos + "," + temp[2] + reordenaCampos + "," + temp[3] + reordenaCampos);
                        break;
                    case "ces.Clave,mi.Fecha,mid.ComprobanteFolio":
                        camposFiltros.Append(temp[0] + reordenaCampos + "," + temp[1] + reordenaCampos + "," + temp[2] + reordenaCampos);
                        break;

                    case "mi.Fecha,ia.NumeroPedimento,aso.Clave":
                        camposFiltros.Append(temp[0] + reordenaCampos + "," + temp[1] + reordenaCampos + "," + temp[2] + reordenaCampos);
                        break;

                    case "ca.Clave,aso.Clave,mi.Fecha,ia.NumeroPedimento":
                        camposFiltros.Append(temp[0] + reordenaCampos + "," + temp[1] + reordenaCampos + "," + temp[2] + reordenaCampos + "," + temp[3] + reordenaCampos);
                        break;

                    case "li.LineaImpresion,aso.Clave,mi.Fecha,ia.NumeroPedimento":
                        camposFiltros.Append(temp[0] + reordenaCampos + "," + temp[1] + reordenaCampos + "," + temp[2] + reordenaCampos + "," + temp[3] + reordenaCampos);
                        break;


                    case "li.LineaImpresion,aso.Clave,mi.Fecha,mi.Clave":
                        camposFiltros.Append(temp[0] + reordenaCampos + "," + temp[1] + reordenaCampos + "," + temp[2] + reordenaCampos + "," + temp[3] + reordenaCampos);
                        break;

                    case "cat.Clave,aso.Clave":
                        camposFiltros.Append(temp[0] + reordenaCampos + "," + temp[1] + reordenaCampos);
                        break;

                    case "od.Clave,li.LineaImpresion,mi.Fecha,aso.Clave":
                        camposFiltros.Append(temp[0] + reordenaCampos + "," + temp[1] + reordenaCampos + "," + temp[2] + reordenaCampos + "," + temp[3] + reordenaCampos);
                        break;

                    case "od.Clave,cat.Clave,mi.Fecha,aso.Clave":
                        camposFiltros.Append(temp[0] + reordenaCampos + "," + temp[1] + reordenaCampos + "," + temp[2] + reordenaCampos + "," + temp[3] + reordenaCampos);
                        break;

                    case "oda.Clave,li.LineaImpresion,mi.Fecha,aso.Clave":
                        camposFiltros.Append(temp[0] + reordenaCampos + "," + temp[1] + reordenaCampos + "," + temp[2] + reordenaCampos + "," + temp[3] + reordenaCampos);
                        break;

                    case "oda.Clave,cat.Clave,mi.Fecha,aso.Clave":
                        camposFiltros.Append(temp[0] + reordenaCampos + "," + temp[1] + reordenaCampos + "," + temp[2] + reordenaCampos + "," + temp[3] + reordenaCampos);
                        break;

                    case "act.Clave,li.LineaImpresion,mi.Fecha,aso.Clave":
                        camposFiltros.Append(temp[0] + reordenaCampos + "," + temp[1] + reordenaCampos + "," + temp[2] + reordenaCampos + "," + temp[3] + reordenaCampos);
                        break;
                }

                // As in the report action, these three lists add only ",aso.Clave" with the chosen
                // direction after the separator.
                switch (listaComplementos.GetValue(4).ToString())
                {
                    case "mi.TipoPoliza.Clave,mi.Fecha,mi.Clave":
                        camposFiltros.Append(",aso.Clave " + reordenaCampos);
                        break;
                    case "mi.Fecha,mi.TipoPoliza.Clave,mi.Clave":
                        camposFiltros.Append(",aso.Clave " + reordenaCampos);
                        break;
                    case "ces.Clave,mid.ComprobanteFolio":
                        camposFiltros.Append(",aso.Clave " + reordenaCampos);
                        break;
                }
            }

            // Drops a separator left over when field 4 matched no case, so the order-by text never
            // ends in ",".
            if (camposFiltros.Length > 0 && camposFiltros[camposFiltros.Length - 1] == ',')
            {
                camposFiltros = camposFiltros.Remove(camposFiltros.Length - 1, 1);
            }

            if (listaComplementos.GetValue(1).ToString() != "")
                fechaInicial = listaComplementos.GetValue(1).ToString();

            if (listaComplementos.GetValue(2).ToString() != "")
                fechaFinal = listaComplementos.GetValue(2).ToString();


            if (listaComplementos.GetValue(10).ToString() != "")
                filtros.Append(listaComplementos.GetValue(10).ToString());

            // se agrega filtrado por linea a los reportes de verificador de movimientos
            string filtroLineas = string.Empty;
            // Same level-by-position line filter as the report action. Field 15 is split on '~',
            // empty segments keep their slot, and only the first five levels produce conditions.
            string lineas = listaComplementos.GetValue(15).ToString();

            if (!string.IsNullOrEmpty(lineas))
            {
                string[] lineaNivel = lineas.Split('~');

                if (lineaNivel.Length > 0)
                {
                    int contador = 0;

                    foreach (string linea in lineaNivel)
                    {
                        contador++;

                        if (!string.IsNullOrEmpty(linea))
                        {
                            switch (contador)
                            {
                                case 1:
                                    filtroLineas += "  and li.LineaNivel1 in  (" + linea + ") ";
                                    break;
                                case 2:
                                    filtroLineas += "  and li.LineaNivel2 in  (" + linea + ") ";
                                    break;
                                case 3:
                                    filtroLineas += "  and li.LineaNivel3 in  (" + linea + ") ";
                                    break;
                                case 4:
                                    filtroLineas += "  and li.LineaNivel4 in  (" + linea + ") ";
                                    break;
                                case 5:
                                    filtroLineas += "  and li.LineaNivel5 in  (" + linea + ") ";
                                    break;
                            }
                        }
                    }
                }
            }

            // With no field-10 text the where text starts with " Where  " and then the
            // "and"-prefixed line conditions. Otherwise the conditions follow the supplied filter.
            if (filtros.ToString() == "")
            {
                filtros.Append(" Where  " + filtroLineas);
            }
            else
            {
                filtros.Append(filtroLineas);
            }

            // se agrega filtrado por linea asignada a los usuarios para los reportes de verificador de movimientos
            string filtrosLineasUsuario = string.Empty;

                // filtros is never empty here, so the else branch appends filtroLineas a second
                // time, followed by the empty filtrosLineasUsuario.
                if (filtros.ToString() == "")
                {
                    filtros.Append(" Where  " + filtroLineas + filtrosLineasUsuario);
                }
                else
                {
                    filtros.Append(filtroLineas + filtrosLineasUsuario);
                }

            // Convert.ToBoolean accepts only "True" or "False", ignoring case and surrounding
            // white space. Any other non-empty text in field 18 throws FormatException before the
            // query runs.
            if (!string.IsNullOrEmpty(listaComplementos.GetValue(18).ToString()))
            {
                bandcomdesh = Convert.ToBoolean(listaComplementos.GetValue(18).ToString());
            }

            // Both services are resolved by name from the Spring context. A registered object of
            // the wrong type makes the explicit cast throw InvalidCastException.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosMovimientoInventario iServiciosMovimientoInventario = (IServiciosMovimientoInventario)ctx.GetObject("ServiciosMovimientoInventario");
            IServiciosArticuloCosteo iServiciosArticuloCosteo = (IServiciosArticuloCosteo)ctx.GetObject("ServiciosArticuloCosteo");

            // The verifier query runs with the dates, where text and order-by text built above.
            // Unlike the report action, it does not depend on the mode in field 3.
            var lstmovimientos = iServiciosMovimientoInventario.ObtenerMovimientosInventarioVerificador(fechaInicial, fechaFinal, filtros.ToString(), camposFiltros.ToString(), tipoVerificador);
            // The explicit cast requires the service to return a List<object>. Any other
            // collection type throws InvalidCastException here, before the export starts.
            List<object> list = (List<object>)lstmovimientos;
            // The list is handed to the costing service together with the constant 1 and the
            // field-18 flag. Where the exported file ends up is decided inside that service.
            iServiciosArticuloCosteo.ExportarMovimientosdeInventariosaEXCEL(list,1, bandcomdesh);           

             // Success is reported only after the export call returns; an exception from the query
             // or the export propagates instead.
             return new JsonDataResult("{success:true}");
        }
        #endregion
    }
}

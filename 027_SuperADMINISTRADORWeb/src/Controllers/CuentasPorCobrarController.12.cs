/*
 * Serves two client-side requests of the accounts-receivable controller, each answering with JSON
 * text built by hand. One reads thirteen client configuration values for a company and branch and
 * returns them as one pipe-joined message. The other takes a pipe-delimited list of report options
 * and turns them into HQL order-by and filter fragments, a date range and a level filter on
 * n.lineaImpresion. It fetches movement detail rows through the CXC movement service. The rows,
 * the report parameters and, optionally, monthly accumulations are left in Session under keys
 * starting with Impresion, so the data reaches other requests through the session and not through
 * this response.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web.Mvc;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context.Support;
using Spring.Objects.Factory;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Web.Models;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CuentasPorCobrarController : SuperAdminController
    {
        /// <summary>
        /// Resolves the branch's catalog company and branch ids, reads thirteen Diversos
        /// configuration entries for that pair, and returns them in one message. The lookups that
        /// come before the try block are not covered by its catch, so a failure there propagates
        /// instead of producing a success:false answer.
        /// </summary>
        [TransaccionSinBloqueos]
        #region Funciones Session
        public ActionResult BuscarConfiguracionClientesSL(int iIdEmpresa, int iIdSucursal)
        {
            string ressult = "{success:false}";
            var context = ContextRegistry.GetContext();
            var configuracionService = context.GetObject("ServiciosConfiguracionGlobal") as ServiciosConfiguracionGlobal;
            var svSucursal = context.GetObject("ServiciosSucursal") as IServiciosSucursal;
            // The catalog ids replace the incoming ones when the branch points to catalog entries,
            // so branches that share a catalog read the same configuration; either reference being
            // null falls back to the id that was passed in.
            var sucursal = svSucursal.ObtenerSucursalCatalogos(iIdSucursal);
            var empresa = new Empresa {Id = sucursal.CodigoCatalogoEmpresa != null ? sucursal.CodigoCatalogoEmpresa.Id : iIdEmpresa};
            var suc = new Sucursal {Id = sucursal.CodigoCatalogoSucursal != null ? sucursal.CodigoCatalogoSucursal.Id : iIdSucursal};
            try
            {
                // Every lookup uses the same three keys, the Campo name plus the resolved company
                // and branch ids, so only the Campo string changes between these calls.
                var configug = configuracionService.ObtenerDiversos(new[] {"Campo", "Empresa.Id", "Sucursal.Id"}, new Object[] {"DiversosGrabaRFC", empresa.Id, suc.Id});
                var configug2 = configuracionService.ObtenerDiversos(new[] {"Campo", "Empresa.Id", "Sucursal.Id"}, new Object[] {"DiversosGrabaNombreCliente", empresa.Id, suc.Id});
                var configug3 = configuracionService.ObtenerDiversos(new[] {"Campo", "Empresa.Id", "Sucursal.Id"}, new Object[] {"DiversosSugerirClaveMasAlta", empresa.Id, suc.Id});
                var configbus6 = configuracionService.ObtenerDiversos(new[] {"Campo", "Empresa.Id", "Sucursal.Id"}, new Object[] {"DiversosClienteCodigoExtra", empresa.Id, suc.Id});
                var configbus7 = configuracionService.ObtenerDiversos(new[] {"Campo", "Empresa.Id", "Sucursal.Id"}, new Object[] {"DiversosClienteConfirmar", empresa.Id, suc.Id});
                var configbus8 = configuracionService.ObtenerDiversos(new[] {"Campo", "Empresa.Id", "Sucursal.Id"}, new Object[] {"DiversosClienteSolicitarAutorizacion", empresa.Id, suc.Id});
                var configbus9 = configuracionService.ObtenerDiversos(new[] {"Campo", "Empresa.Id", "Sucursal.Id"}, new Object[] {"DiversosClientePredefinirNuevo", empresa.Id, suc.Id});
                var configbus10 = configuracionService.ObtenerDiversos(new[] {"Campo", "Empresa.Id", "Sucursal.Id"}, new Object[] {"DiversosClienteNoCambiarNombreRFC", empresa.Id, suc.Id});
                var configbus11 = configuracionService.ObtenerDiversos(new[] {"Campo", "Empresa.Id", "Sucursal.Id"}, new Object[] {"DiversosClienteFiltrarVendedores", empresa.Id, suc.Id});
                var configbus12 = configuracionService.ObtenerDiversos(new[] {"Campo", "Empresa.Id", "Sucursal.Id"}, new Object[] {"DiversosClienteBloquearListasPrecio", empresa.Id, suc.Id});
                var configbus13 = configuracionService.ObtenerDiversos(new[] {"Campo", "Empresa.Id", "Sucursal.Id"}, new Object[] {"DiversosClientesDesabilitados", empresa.Id, suc.Id});
                var configbus14 = configuracionService.ObtenerDiversos(new[] {"Campo", "Empresa.Id", "Sucursal.Id"}, new Object[] {"DiversosClienteDesabilitarNuevoConsDatos", empresa.Id, suc.Id});
                var configbus15 = configuracionService.ObtenerDiversos(new[] {"Campo", "Empresa.Id", "Sucursal.Id"}, new Object[] {"DiversosClientesTomarPredefinidosSession", empresa.Id, suc.Id});

                // The first two flags become "false" when the entry is missing or its Valor is
                // empty. The rest only check for a missing entry, so an entry with an empty or
                // null Valor yields an empty slot.
                string configug_val = configug != null ? !string.IsNullOrEmpty(configug.Valor) ? configug.Valor : "false" : "false";
                string configug2_val = configug2 != null ? !string.IsNullOrEmpty(configug2.Valor) ? configug2.Valor : "false" : "false";
                string configug3_val = configug3 != null ? configug3.Valor : "false";
                string configbus6_val = configbus6 != null ? configbus6.Valor : "false";
                string configbus7_val = configbus7 != null ? configbus7.Valor : "false";
                string configbus8_val = configbus8 != null ? configbus8.Valor : "false";
                string configbus9_val = configbus9 != null ? configbus9.Valor : "false";
                string configbus10_val = configbus10 != null ? configbus10.Valor : "false";
                string configbus11_val = configbus11 != null ? configbus11.Valor : "false";
                string configbus12_val = configbus12 != null ? configbus12.Valor : "false";
                // Unlike the others, this slot defaults to an empty string instead of "false" when
                // the entry is missing.
                string configbus13_val = configbus13 != null ? configbus13.Valor : "";
                string configbus14_val = configbus14 != null ? configbus14.Valor : "false";
                string configbus15_val = configbus15 != null ? configbus15.Valor : "false";
                // The values are joined in a fixed order, so a reader splitting the message on '|'
                // finds each flag by position: thirteen slots, from the RFC flag at index 0 to the
                // session-predefined flag at index 12.
                ressult = "{success:true,message:'" + configug_val + "|" + configug2_val + "|" + configug3_val + "|" + configbus6_val + "|" + configbus7_val + "|" + configbus8_val + "|" + configbus9_val + "|" + configbus10_val + "|" + configbus11_val + "|" + configbus12_val + "|" + configbus13_val + "|" + configbus14_val + "|" + configbus15_val + "'}";
            
            }
            catch (Exception ex)
            {
                // The logger is named after the request URL. The current database's transaction is
                // rolled back before the exception text is returned in the message.
                var log = log4net.LogManager.GetLogger(HttpContext.Request.Url.ToString());
                log.Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                ressult = "{success:false,message=\"" + ex.Message + "\"}";
            }
            return new JsonDataResult(ressult);

        }
        #endregion

        /// <summary>
        /// Expects parametrosSL to split on '|' into at least 24 fields, which are read by index: 0
        /// title, 1–2 start and end dates, 3 totals flag, 4 order key, 5–8 grouping and selection
        /// values, 9 a ready-made where clause, 12–16 booleans, 17 REP filter, 18 account text and
        /// 19–23 level values. Any parse failure propagates, because the method has no try/catch.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult GuardarParametrosVerificadorMovimientosCXCSL(string parametrosSL)
        {
            string[] parametros = parametrosSL.Split('|');
            var listaEnt = new List<object>();
            var entParametr = new ParametrosReporteDTO();
            var StringHqlMovimiento = new StringBuilder();
            var StringHql2 = new StringBuilder();
            var filtroConRep = 0;
            var order = "";
            var fechaIni = "";
            var fechaFin = "";
            var join1 = "";
            bool validarSaldos = false; 
            bool esAsc = false;
            bool esStat = false;

            // Non-empty dates are normalised to dd/MM/yyyy here. The same parse is repeated
            // unconditionally further down.
            if (!string.IsNullOrEmpty(parametros.GetValue(1).ToString()))
            {
                parametros.SetValue(DateTime.Parse(parametros.GetValue(1).ToString()).ToString("dd/MM/yyyy"), 1);
            }
            if (!string.IsNullOrEmpty(parametros.GetValue(2).ToString()))
            {
                parametros.SetValue(DateTime.Parse(parametros.GetValue(2).ToString()).ToString("dd/MM/yyyy"), 2);
            }
            if (!string.IsNullOrEmpty(parametros.GetValue(18).ToString()))
            {
                // Single quotes are doubled because this text is concatenated inside a like
                // '%...%' literal.
                join1 = parametros.GetValue(18).ToString().Replace("'", "''");  
            }

            // Here 0 means no REP filter, 1 keeps only rows whose ComplementoPago is 1, and 2
            // keeps only rows whose ComplementoPago is 0 or null, as handled further down.
            filtroConRep = int.Parse(parametros.GetValue(17).ToString());
            validarSaldos = bool.Parse(parametros[14]);
            esStat = bool.Parse(parametros[16]);
            entParametr.Titulo = parametros.GetValue(0).ToString();//titulo *
            entParametr.TipoReporte = "true";
            entParametr.Entidad = "MovimientoCXCDetalle";//entidad
            entParametr.Hql = "";
            // Only the exact string "1" turns totals on; any other value leaves them off.
            if (parametros.GetValue(3).ToString() == "1")////totales
            {
                entParametr.IsTotalesDetalles = "true";
            }
            else
            {
                entParametr.IsTotalesDetalles = "false";
            }
            entParametr.NombrePantalla = "";
            entParametr.NumeroCeros = "";
            // The balance-validation flag goes to the report as lowercase "true" or "false".
            entParametr.ExtraParams = validarSaldos.ToString().ToLower();
            entParametr.OcultarEncabezados = bool.Parse(parametros.GetValue(12).ToString());
            // Seleccion keeps fields 4, 5, 6, 7, 8 and 15 in that order, pipe-joined, so the
            // report can show the options that were chosen.
            entParametr.Seleccion = parametros.GetValue(4).ToString() + "|" +  //////ordenar por
                 parametros.GetValue(5).ToString() + "|" + //// agrupar por
                 parametros.GetValue(6).ToString() + "|" + //// empresas
                 parametros.GetValue(7).ToString() + "|" + //// sucursales
                 parametros.GetValue(8).ToString() + "|" + //// acumulados
                 parametros.GetValue(15).ToString(); ///solo inactivos
            entParametr.Reporte = "VERIFICADOR DE MOVIMIENTOS";
            //// recupera los valores de los parametros        
            esAsc = bool.Parse(parametros[13]);
            // The direction text is always " asc " here; esAsc is passed to the service
            // separately.
            order = " asc ";
            //// si agrupa por.
            if (parametros.GetValue(6).ToString().ToUpper() != "NINGUNO")
            {
                // When field 6 is not NINGUNO (case-insensitive), company and branch keys lead the
                // ordering. The sort then follows field 5's ccxc.Clave and then field 4's order
                // key, each joined by a comma once something precedes it.
                StringHqlMovimiento.Append(" order by mc.Empresa.Clave" + order + ", mc.Sucursal.Clave " + order);
            }
            //// si agrupa por.
            if (parametros.GetValue(5).ToString().ToUpper() != "NINGUNO")
            {
                if (StringHqlMovimiento.ToString() == "")
                {
                    StringHqlMovimiento.Append(" order by ");
                }
                else
                {
                    StringHqlMovimiento.Append(",");
                }
                StringHqlMovimiento.Append(" ccxc.Clave" + order);
            }
            //// obtiene el campo por el cual se ordenara.
            if (parametros.GetValue(4).ToString().ToUpper() != "NINGUNO")////ordenar llego como valor                 
            {
                if (StringHqlMovimiento.ToString() == "")
                {
                    StringHqlMovimiento.Append(" order by ");
                }
                else
                {
                    StringHqlMovimiento.Append(",");
                }
                // The order key may list several columns separated by commas, and each case below
                // appends every column with the direction. For example, "mc.Fecha,mc.Clave" gives
                // "mc.Fecha asc ,mc.Clave asc ". Keys that match no case append nothing, which can
                // leave the trailing comma that is stripped later.
                var campos = parametros.GetValue(4).ToString().Split(',');
                ////ordenarPor
                
                switch (parametros.GetValue(4).ToString())
                {
                    case "c.Nombre": /// Cliente,
                        StringHqlMovimiento.Append(campos[0] + order);
                        StringHqlMovimiento.Append(", mcd.DocuNumero " + order);
                        break;
                    case "mcd.DocuNumero":
                        StringHqlMovimiento.Append(campos[0] + order); //// Docto
                        break;
                    case "mc.Clave": //// Mov#
                        StringHqlMovimiento.Append(campos[0] + order); 
                        break;
                    case "mc.Fecha,mc.Clave":
                        StringHqlMovimiento.Append(campos[0] + order + "," + campos[1] + order); //// fecha
                        break;
                    case "c.Clave,mc.Fecha":
                        StringHqlMovimiento.Append(campos[0] + order + "," + campos[1] + order); //// Cliente
                        break;
                    case "c.Clave,mcd.DocuAfectaSerie,mcd.DocuAfectaNumero,cca.Clave,mcd.DocuSerie,mcd.DocuNumero":
                        StringHqlMovimiento.Append(campos[0] + order + "," + campos[1] + order + "," + campos[2] + order + "," + campos[3] + order + "," + campos[4] + order + "," + campos[5] + order); //// CLiieen - DOcumentoAfecta
                        break;
                    case "cca.Clave,mcd.DocuSerie,mcd.DocuNumero":
                        StringHqlMovimiento.Append(campos[0] + order + "," + campos[1] + order + "," + campos[2] + order); //// CncepXCobrar - Docto
                        break;
                    case "dmp.Clave":
                        StringHqlMovimiento.Append(campos[0] + order); //// Moneda
                        break;
                    case "cob.Clave":
                        StringHqlMovimiento.Append(campos[0] + order); //// Cobrador
                        break;
                    // The literal key "10" does not name a column, so the collector key cob.Clave
                    // is written directly.
                    case "10":
                        StringHqlMovimiento.Append("cob.Clave" + order); //// Codigo Cobrador
                        break;
                    case "mc.Fecha":
                        StringHqlMovimiento.Append(campos[0] + order); //// fecha
                        break;
                }
                ////agrupaPor
                if (parametros.GetValue(6).ToString() == "Ninguno")
                {
                    // These checks match "Ninguno" exactly, unlike the ToUpper checks above. When
                    // grouping is off, company, branch and ccxc keys are added as tiebreakers
                    // after the chosen order.
                    StringHqlMovimiento.Append(", mc.Empresa.Clave " + order + ",mc.Sucursal.Clave " + order);
                }
                if (parametros.GetValue(5).ToString() == "Ninguno")
                {
                    StringHqlMovimiento.Append(",ccxc.Clave " + order);
                }
                switch (parametros.GetValue(4).ToString())
                {
                    // For date, movement, currency and date-plus-movement orders, client name,
                    // document series and document number are added last as tiebreakers. For
                    // example, order "mc.Fecha,mc.Clave" with both groupings "Ninguno" ends as
                    // mc.Fecha, mc.Clave, company, branch, ccxc.Clave, c.Nombre, mcd.DocuSerie,
                    // mcd.DocuNumero.
                    case "mc.Clave":
                    case "mc.Fecha":
                    case "mc.Fecha,mc.Clave":
                    case "dmp.Clave":
                        StringHqlMovimiento.Append(",c.Nombre " + order + ", mcd.DocuSerie " + order + ",mcd.DocuNumero " + order);
                        break;
                }
            }
            // Removes a single trailing comma so the order-by clause does not end in a separator.
            if (StringHqlMovimiento.Length > 0 && StringHqlMovimiento[StringHqlMovimiento.Length - 1] == ',')
            {
                StringHqlMovimiento = StringHqlMovimiento.Remove(StringHqlMovimiento.Length - 1, 1);
            }
            parametros.SetValue(DateTime.Parse(parametros.GetValue(1).ToString()).ToString("dd/MM/yyyy"), 1);
            parametros.SetValue(DateTime.Parse(parametros.GetValue(2).ToString()).ToString("dd/MM/yyyy"), 2);
            if (parametros.GetValue(1).ToString() != "")
            {
                // For a DIARIO title, fields 1 and 2 are used as month numbers in the current
                // year: the start is day 1 and the end is the month's last day, with months below
                // 10 zero-padded. For example, month 2 gives "01/02/year" and, in a non-leap year,
                // "28/02/year". Other titles use the dates as given.
                if (parametros.GetValue(0).ToString() == "DIARIO")
                {
                    if (int.Parse(parametros.GetValue(1).ToString()) < 10)
                    {
                        fechaIni = "01/0" + parametros.GetValue(1).ToString() + "/" + DateTime.Now.Year;
                    }
                    else
                    {
                        fechaIni = "01/" + parametros.GetValue(1).ToString() + "/" + DateTime.Now.Year;
                    }
                }
                else
                {
                    fechaIni = parametros.GetValue(1).ToString();
                }
            }
            if (parametros.GetValue(2).ToString() != "")
            {
                if (parametros.GetValue(0).ToString() == "DIARIO")
                {
                    // DaysInMonth throws if the month is outside 1–12.
                    var diasDelMes = DateTime.DaysInMonth(DateTime.Now.Year, (int.Parse(parametros.GetValue(2).ToString())));
                    if (int.Parse(parametros.GetValue(2).ToString()) < 10)
                    {
                        fechaFin = diasDelMes + "/0" + parametros.GetValue(2).ToString() + "/" + DateTime.Now.Year;
                    }
                    else
                    {
                        fechaFin = diasDelMes + "/" + parametros.GetValue(2).ToString() + "/" + DateTime.Now.Year;
                    }
                }
                else
                {
                    fechaFin = parametros.GetValue(2).ToString();
                }
            }
            // Field 9 is taken as a clause that already starts with where, so the account filter
            // joins it with and. Without it, the account filter opens its own where.
            if (parametros.GetValue(9).ToString() != "")////solo el cliente del cliente ligado               
            {
                StringHql2.Append(parametros.GetValue(9).ToString());
                if (!string.IsNullOrEmpty(join1))
                {
                    StringHql2.Append(" and mcd.CuentaBancariaCliente like '%" + join1 + "%'");
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(join1))
                {
                    StringHql2.Append(" where mcd.CuentaBancariaCliente like '%" + join1 + "%'");
                }
            }
            // The REP condition is always appended with a leading and, and the title gains a CON
            // REP or SIN REP suffix so the printed report shows the filter.
            if (filtroConRep == 1)
            {
                StringHql2.Append(" and coalesce(mcd.ComplementoPago,0) = 1");
                entParametr.Titulo += " CON REP";
            }
            else if (filtroConRep == 2)
            {
                StringHql2.Append(" and coalesce(mcd.ComplementoPago,0) = 0");
                entParametr.Titulo += " SIN REP";
            }
        
            var context = ContextRegistry.GetContext();
            var servicioBaseDato = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            var servCxC = (IServiciosMovimientoCXC)context.GetObject("ServiciosMovimientoCXC");
            // Users with id above 1 are limited to their assigned branches. The connector is and
            // or where depending on whether "where" already appears (case-insensitive). For
            // example, branches 3 and 4 of company 1 give "e.Id in (1,1) and s.Id in (3,4)".
            if (Convert.ToInt32(sm.idUsuario) > 1)
            {
                var servU = (IServiciosUsuario)context.GetObject("ServiciosUsuario");
                var listaSL = servU.ObtenerSucursalesAsignadas(Convert.ToInt32(sm.idUsuario));
                StringHql2.Append(StringHql2.ToString().ToLower().Contains("where") ? " and " : " where ");
                StringHql2.Append(String.Format("e.Id in ({0}) and s.Id in ({1}) ",
                    string.Join(",",listaSL.Select(f => f.Empresa.Id).ToArray()),
                    string.Join(",", listaSL.Select(f => f.Id).ToArray())));
            }
            // These replacements rewrite property paths to the aliases e, s and cob, which the
            // service's query is expected to define.
            StringHql2 = StringHql2.Replace("mc.Empresa.Clave", "e.Clave");
            StringHqlMovimiento = StringHqlMovimiento.Replace("mcd.Cobrador.Clave", "cob.Clave");
            StringHqlMovimiento = StringHqlMovimiento.Replace("mc.Empresa.Clave", "e.Clave");
            StringHqlMovimiento = StringHqlMovimiento.Replace("mc.Sucursal.Clave", "s.Clave");
            string estructura = "", campofiltro = "", mask = "";
            int x = 0, fin = 0, lon = 0;
            var trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // Reads the level structure for type 7; if several rows come back, the last one wins,
            // and with none the structure stays an empty string.
            var dtt = servicioBaseDato.ObtenerDataTable(trans, "select estructura from tblEstructurasNivel where tipo = 7 ");
            if (dtt.Rows.Count > 0)
            {
                foreach (DataRow row in dtt.Rows)
                {
                    estructura = row[0].ToString();
                }
            }
            x = 0;
            fin = 0;
            lon = 0;
            // The structure splits on spaces into segments, and each segment's length is the width
            // of one level inside n.lineaImpresion, with one separator character between levels.
            var est = estructura.Split(' ');
            if (!string.IsNullOrEmpty(parametros.GetValue(19).ToString()))
            {
                // Each level value (fields 19–23) is formatted with a mask built by CadenaDeCeros
                // from its segment length and compared to the matching substring. SQL SUBSTRING is
                // 1-based, so level 1 starts at 1.
                lon = est[0].Length;
                mask = CadenaDeCeros(lon);
                campofiltro = "";
                campofiltro = campofiltro + " (SUBSTRING(n.lineaImpresion,1," + lon + ")) = '"
                                      + int.Parse(parametros.GetValue(19).ToString()).ToString(mask) + "' ";
            }
            if (!string.IsNullOrEmpty(parametros.GetValue(20).ToString()))
            {
                // Level 2 starts after level 1 and one separator. With segment lengths 2, 3 and 2,
                // level 2 starts at 4 with length 3.
                x = est[0].Length + 2;
                lon = est[1].Length;
                mask = CadenaDeCeros(est[1].Length);
                campofiltro = campofiltro + " and (SUBSTRING(n.lineaImpresion," + x + "," + lon + ")) = '" +
                              int.Parse(parametros.GetValue(20).ToString()).ToString(mask) + "' ";
            }
            if (!string.IsNullOrEmpty(parametros.GetValue(21).ToString()))
            {
                // Level 3 skips two segments and two separators. With lengths 2, 3 and 2 it starts
                // at 2+1+3+2 = 8 with length 2. Levels 4 and 5 extend the same sum.
                x = est[0].Length + 1 + est[1].Length + 2;
                lon = est[2].Length;
                mask = CadenaDeCeros(est[2].Length);
                campofiltro = campofiltro + " and (SUBSTRING(n.lineaImpresion," + x + "," + lon + ")) = '" +
                              int.Parse(parametros.GetValue(21).ToString()).ToString(mask) + "' ";
            }
            if (!string.IsNullOrEmpty(parametros.GetValue(22).ToString()))
            {
                x = est[0].Length + 1 + (est[1].Length + 1) + est[2].Length + 2;
                lon = est[3].Length;
                mask = CadenaDeCeros(est[3].Length);
                campofiltro = campofiltro + " and (SUBSTRING(n.lineaImpresion," + x + "," + lon + ")) = '" +
                              int.Parse(parametros.GetValue(22).ToString()).ToString(mask) + "' ";
            }
            if (!string.IsNullOrEmpty(parametros.GetValue(23).ToString()))
            {
                x = est[0].Length + 1 + (est[1].Length + 1) + (est[2].Length + 1) + est[3].Length + 2;
                lon = est[4].Length;
                mask = CadenaDeCeros(est[4].Length);
                campofiltro = campofiltro + " and (SUBSTRING(n.lineaImpresion," + x + "," + lon + ")) = '" +
                              int.Parse(parametros.GetValue(23).ToString()).ToString(mask) + "' ";
            }
            ////llenar listobject

            var list = servCxC.ObtenerMovimientosCxcVerificador(fechaIni, fechaFin, StringHql2.ToString(), //// HQLMovimientosCxc
                                                                    StringHqlMovimiento.ToString(), esAsc,
                                                                    bool.Parse(parametros.GetValue(15).ToString()),
                                                                    parametros.GetValue(4).ToString(), whereL: campofiltro);
            ////Acumulados
            if (esStat)
            {
                // When the statistics flag (field 16) is set, only the year/month keys and the
                // charge and payment amounts are kept. The rows are sorted by year and then month
                // before being stored for the accumulations print.
                var listTipoAcumulado = list.Select(d => new verificadorCXCAcumulado { AnioMes = d.AnioMes, Anio = d.Anio, Mes = d.Mes, ImporteAbono = d.ImporteAbono, ImporteCargo = d.ImporteCargo }).Cast<verificadorCXCAcumulado>().ToList();
                listTipoAcumulado = listTipoAcumulado.OrderBy(P => P.Anio).ThenBy(P => P.Mes).Cast<verificadorCXCAcumulado>().ToList();
                Session.Add("ImpresionAcumuladosCXC", listTipoAcumulado);
            }
            // The fetched rows and the report parameters are stored every time, and Session.Add
            // replaces earlier values under the same keys. The response only reports success; the
            // data itself is not returned.
            Session.Add("ImpresionListObject", list);
            Session.Add("ImpresionParametros", entParametr);
            return new JsonDataResult("{success:true}");
        }
    }
}

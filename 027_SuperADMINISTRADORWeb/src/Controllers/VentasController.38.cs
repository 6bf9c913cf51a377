/*
 * Controller actions for vehicle load-and-delivery departures and returns, and for customer
 * satisfaction surveys taken at delivery. The two report actions split a pipe-delimited parameter
 * string, fill a ParametrosReporteDTO, append a date-range filter and an ORDER BY to a raw SQL
 * query, and run it inside the current transaction. They map each row into
 * rptSalidaEntradaVehiculoCargaEntrega and store the list and the parameters in session under
 * "ImpresionListObject" and "ImpresionParametros", returning only a success flag. The lookup
 * actions return one departure record with its detail lines, or the next folio, as JSON. The
 * survey actions hand their work to a service taken from the Spring context.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Data;
using System.Web.Mvc;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Web;
using VelleLio.Base;
using VelleLio.Base.View;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core;
using NHibernate.Criterion;
using NHibernate;
using Spring.Context;
using Spring.Context.Support;
using System.Text;
using VelleLio.Base.ActionFilters;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class VentasController : SuperAdminController
    {

        #region Carga y Entrega
        /// <summary>
        /// Builds the data for the departure and return report that is linked to load-delivery
        /// invoices. Positions in parametrosSL: 0 is the end date, 1 and 4 form the title, 2 is the
        /// sort type, 3 is a SQL filter fragment, 5 is the start date, 6 and 7 go into ExtraParams,
        /// and 8 chooses the date column.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult GuardarParametrosSalidayEntradaVehiculoCEFacturas(string parametrosSL)
        {
            String[] arrayParams = parametrosSL.Split('|');
            ParametrosReporteDTO parametrosReporte = new ParametrosReporteDTO();
            StringBuilder strExtraParams = new StringBuilder();

            // Default sort is company key, then branch key, then folio. Every other sort option
            // keeps these three as trailing tie-breakers.
            string ordenFiltros = " order by e.clave,s.clave,sev.folio";
            // The caller sends a ready-made SQL fragment here. It may be empty or may already
            // start with a where clause, and the code below keys on that.
            string filtros = arrayParams.GetValue(3).ToString();

            parametrosReporte.Titulo = arrayParams.GetValue(1).ToString()+" "+ arrayParams.GetValue(4).ToString();
            parametrosReporte.TipoReporte = "true";
            parametrosReporte.Entidad = "SalidasyEntradasVehiculoCargaEntregaFacturas";
            parametrosReporte.Hql = "";
            parametrosReporte.IsTotalesDetalles = "true";
            parametrosReporte.NombrePantalla = "";
            parametrosReporte.NumeroCeros = "";
            parametrosReporte.OcultarEncabezados = false;
            parametrosReporte.OcultarEncabezadosPrimerHoja = false;
            parametrosReporte.Reporte = "rptVerificadordeSalidasEntradasdeVehiculosCEFacturas";
            parametrosReporte.TipoContenido = 1;
            // ExtraParams keeps the order 7, 2, 6 from the incoming parameters, joined with '|'.
            parametrosReporte.ExtraParams = strExtraParams.Append(string.Format("{0}|{1}|{2}", arrayParams.GetValue(7), arrayParams.GetValue(2), arrayParams.GetValue(6))).ToString();

            // The test is case-sensitive on "where". An empty filter becomes " where ...", and "
            // where e.id = 1" becomes " where e.id = 1 and ...".
            if (filtros.IndexOf("where") == -1)
            {
                filtros += " where ";
            }
            else
            {
                filtros += " and ";
            }
            // Style 112 renders the date as yyyymmdd text, so the bounds at positions 5 and 0 are
            // compared as strings and must use that same eight-digit form. Both ends are
            // inclusive. A value of "1" at position 8 filters on fechaEntrada, and any other value
            // filters on fechaSalida.
            filtros += " convert(varchar,sev." + (arrayParams.GetValue(8).ToString() == "1" ? "fechaEntrada" : "fechaSalida") + ",112) between '" + arrayParams.GetValue(5) + "' and '" + arrayParams.GetValue(0) + "' ";

            // Sort type "3" sorts by customer key, "4" by the seller of the linked sale, and "2"
            // or "5" by vehicle key. Any other value keeps the default order.
            switch (arrayParams.GetValue(2).ToString()) //tipo ordenamiento
            {
                case "3":
                    ordenFiltros = " order by ce.clienteClave ,e.clave,s.clave,sev.folio";
                    break;
                case "4":
                    ordenFiltros = " order by vend.clave ,e.clave,s.clave,sev.folio";
                    break;
                case "2":
                case "5":
                    ordenFiltros = " order by v.clave ,e.clave,s.clave,sev.folio";
                    break;
            }

            // The database service is fetched by name from the Spring application context on every
            // call.
            var applicationContext = ContextRegistry.GetContext();
            var servicioGenericoBD = (IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            // The query runs on the transaction already open for the session's current database,
            // not on a new connection.
            SqlTransaction pvTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            List<rptSalidaEntradaVehiculoCargaEntrega> lstRetornaObject = new List<rptSalidaEntradaVehiculoCargaEntrega>();
            // string.Format gets no arguments here, so the text is used as written. It has no
            // where clause of its own, which is why the filter above always starts with where or
            // and. Left joins keep a departure with no linked load, and the load-side columns then
            // come back null.
            string strQuery = string.Format(@" select e.clave, e.nombre, s.clave, s.nombre, sev.folio, 
                                      v.clave, v.nombre, sev.capacidad, sev.cargaTotal, c.clave,
                                      c.nombre, ayud.clave, ayud.nombre, sev.odometroSalida, sev.odometroEntrada, 
                                      ce.serieFolio, ce.clienteNombre, a.clave, a.nombre, ced.cantidadOriginal,
                                      ced.cantidad,ce.clienteClave,venta.serie,venta.folio,
                                      fechaSalida,horaSalida,fechaEntrada,horaEntrada,ced.id
                                      from tblSalidaEntradaVehiculoCargaEntrega as sev with(nolock)
                                      inner join tblEmpresas as e with(nolock) on e.id  = sev.idEmpresa
                                      inner join tblSucursales as s with(nolock) on s.id  = sev.idSucursal
                                      inner join tblVehiculos as v with(nolock) on v.id = sev.idVehiculo 
                                      left join tblChoferes as c with(nolock) on c.id = sev.idChofer 
                                      left join tblChoferes as ayud with(nolock) on ayud.id = sev.idAyudante
                                      left join tblSalidaEntradaVehiculoCargaEntregaDetalle as sevd with(nolock) on sevd.idSalidaEntradaVehiculoCargaEntrega  = sev.id
                                      left join tblCargaEntrega as ce with(nolock) on ce.idCargaVehiculo = sev.idCargaVehiculo
                                      left join tblCargaEntregaDetalle as ced with(nolock) on ced.idCargaEntrega = ce.id
                                      left join tblArticulos as a with(nolock) on a.id = ced.idArticulo
                                      left join tblDocumentosVentasEmitidos as venta with(nolock) on venta.id = ce.remisionId
                                      left join tblUsuarios as vend with(nolock) on vend.id = venta.idVendedor");
            // Order of assembly: base query, then filter and date range, then ORDER BY.
            DataTable dtRetorna = servicioGenericoBD.ObtenerDataTable(pvTransaction, strQuery + filtros + ordenFiltros);

            // With no rows the list stays empty. It is still stored in session, and the response
            // still reports success.
            if (dtRetorna.Rows.Count > 0)
            {
                foreach (DataRow dr in dtRetorna.Rows)
                {
                    rptSalidaEntradaVehiculoCargaEntrega objetoRetorna = new rptSalidaEntradaVehiculoCargaEntrega();
                    // Columns 0 to 7 come from inner joins or required fields, so they are parsed
                    // without null checks. Left-joined columns are checked against DBNull first.
                    objetoRetorna.EmpresaClave = int.Parse(dr[0].ToString());
                    objetoRetorna.EmpresaNombre = dr[1].ToString();
                    objetoRetorna.SucursalClave = int.Parse(dr[2].ToString());
                    objetoRetorna.SucursalNombre = dr[3].ToString();
                    objetoRetorna.Folio = long.Parse(dr[4].ToString());
                    objetoRetorna.VehiculoClave = int.Parse(dr[5].ToString());
                    objetoRetorna.VehiculoNombre = dr[6].ToString();
                    objetoRetorna.Capacidad = decimal.Parse(dr[7].ToString());
                    if (dr[8] != System.DBNull.Value)
                    {
                        objetoRetorna.CargaTotal = decimal.Parse(dr[8].ToString());
                    }
                    // Driver key and name are set together, keyed on the key column alone. Helper
                    // key and name are handled the same way just below.
                    if (dr[9] != System.DBNull.Value)
                    {
                        objetoRetorna.ChoferClave = int.Parse(dr[9].ToString());
                        objetoRetorna.ChoferNombre = dr[10].ToString();
                    }
                    if (dr[11] != System.DBNull.Value)
                    {
                        objetoRetorna.AyudanteClave = int.Parse(dr[11].ToString());
                        objetoRetorna.AyudanteNombre = dr[12].ToString();
                    }
                    if (dr[13] != System.DBNull.Value) objetoRetorna.OdometroSalida = decimal.Parse(dr[13].ToString());
                    if (dr[14] != System.DBNull.Value) objetoRetorna.OdometroEntrada = decimal.Parse(dr[14].ToString());
                    if (dr[15] != System.DBNull.Value) objetoRetorna.SerieFolio = dr[15].ToString();
                    if (dr[16] != System.DBNull.Value) objetoRetorna.ClienteNombre = dr[16].ToString();
                    // DBNull.ToString() gives an empty string, so a row without an article gets
                    // empty key and name instead of failing.
                    objetoRetorna.ClaveArticulo = dr[17].ToString();
                    objetoRetorna.NombreArticulo = dr[18].ToString();
                    if (dr[19] != System.DBNull.Value) objetoRetorna.CantidadOriginal = decimal.Parse(dr[19].ToString());
                    if (dr[20] != System.DBNull.Value) objetoRetorna.Cantidad = decimal.Parse(dr[20].ToString());
                    if (dr[21] != System.DBNull.Value) objetoRetorna.ClienteClave = int.Parse(dr[21].ToString());
                    if (dr[22] != System.DBNull.Value) objetoRetorna.SerieRemision = dr[22].ToString();
                    if (dr[23] != System.DBNull.Value)
                    {
                        objetoRetorna.FolioRemision = int.Parse(dr[23].ToString());
                        // Joins series and folio with no separator. Series "A" and folio 125 give
                        // "A125", and a null series gives just "125".
                        objetoRetorna.SerieFolioRemision = dr[22].ToString() + dr[23].ToString();
                    }
                    // Date and time values go through ToString and DateTime.Parse, so they
                    // round-trip through the current culture's format.
                    if (dr[24] != System.DBNull.Value) objetoRetorna.FechaSalida = DateTime.Parse(dr[24].ToString());
                    if (dr[25] != System.DBNull.Value) objetoRetorna.HoraSalida = DateTime.Parse(dr[25].ToString());
                    if (dr[26] != System.DBNull.Value) objetoRetorna.FechaEntrada = DateTime.Parse(dr[26].ToString());
                    if (dr[27] != System.DBNull.Value) objetoRetorna.HoraEntrada = DateTime.Parse(dr[27].ToString());
                    lstRetornaObject.Add(objetoRetorna);
                }
            }

            // Session.Add replaces any value already stored under the same key, so each run
            // overwrites the previous report data.
            Session.Add("ImpresionListObject", lstRetornaObject);
            Session.Add("ImpresionParametros", parametrosReporte);
            return new JsonDataResult("{success: true }");
        }

        /// <summary>
        /// Builds the data for the plain departure and return report with its article detail lines.
        /// It uses the same parameter positions as the invoice variant, but a different date
        /// selector and a narrower set of sort options.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult GuardarParametrosSalidasyEntradasVehiculoCargaEntrega(string parametrosSL)
        {
            String[] arrayParams = parametrosSL.Split('|');
            ParametrosReporteDTO parametrosReporte = new ParametrosReporteDTO();
            StringBuilder strExtraParams = new StringBuilder();

            string ordenFiltros = " order by e.clave,s.clave,sev.folio";
            // Filter fragment from position 3. It gets " where " or " and " appended below by the
            // same rule as the invoice report.
            string filtros = arrayParams.GetValue(3).ToString();

            parametrosReporte.Titulo = arrayParams.GetValue(1).ToString() + " " + arrayParams.GetValue(4).ToString();
            parametrosReporte.TipoReporte = "true";
            parametrosReporte.Entidad = "SalidasyEntradasVehiculoCargaEntrega";
            parametrosReporte.Hql = "";
            parametrosReporte.IsTotalesDetalles = "true";
            parametrosReporte.NombrePantalla = "";
            parametrosReporte.NumeroCeros = "";
            parametrosReporte.OcultarEncabezados = false;
            parametrosReporte.OcultarEncabezadosPrimerHoja = false;
            parametrosReporte.Reporte = "rptVerificadordeSalidasEntradasdeVehiculosCargaEntrega";
            parametrosReporte.TipoContenido = 1;
            parametrosReporte.ExtraParams = strExtraParams.Append(string.Format("{0}|{1}|{2}", arrayParams.GetValue(7), arrayParams.GetValue(2), arrayParams.GetValue(6))).ToString();
            
            if (filtros.IndexOf("where") == -1)
            {
                filtros += " where ";
            }
            else
            {
                filtros += " and ";
            }
            // Here a value of "2" at position 8 selects fechaEntrada, and anything else selects
            // fechaSalida. The bounds are yyyymmdd strings from positions 5 and 0.
            filtros += " convert(varchar,sev." + (arrayParams.GetValue(8).ToString()=="2"? "fechaEntrada":"fechaSalida") + ",112) between '" + arrayParams.GetValue(5) + "' and '" + arrayParams.GetValue(0) + "' ";

            // Only sort type "5" changes the order, to vehicle key first. Every other value keeps
            // the company, branch and folio order.
            switch (arrayParams.GetValue(2).ToString()) //tipo ordenamiento
            {
                case "5":
                    ordenFiltros = " order by v.clave ,e.clave,s.clave,sev.folio";
                    break;
            }

            var applicationContext = ContextRegistry.GetContext();
            var servicioGenericoBD = (IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            SqlTransaction pvTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            List<rptSalidaEntradaVehiculoCargaEntrega> lstRetornaObject = new List<rptSalidaEntradaVehiculoCargaEntrega>();
            // Column 0 is sev.id, so every mapped index below is one higher than its place in the
            // report object. Left joins give one row per detail line, or a single row with null
            // detail columns when a departure has none.
            string strQuery = string.Format(@"select sev.id,e.clave,e.nombre, s.clave,s.nombre,
                                            sev.folio,v.clave,v.nombre,sev.capacidad,sev.cargaTotal,
                                            c.clave,c.nombre,ayud.clave,ayud.nombre,odometroSalida,
                                            fechaSalida,horaSalida,odometroEntrada,fechaEntrada,horaEntrada,
                                            sev.observaciones, 

                                            a.clave,a.nombre,sevd.cantidadSalida,sevd.cantidadEntrada,
                                            u.clave,u.nombre,u.abreviacion,sevd.comentario

                                            from tblSalidaEntradaVehiculoCargaEntrega  as sev with(nolock)
                                            inner join tblEmpresas as e with(nolock) on e.id  = sev.idEmpresa 
                                            inner join tblSucursales as s with(nolock) on s.id  = sev.idSucursal
                                            inner join tblVehiculos as v with(nolock) on v.id  = sev.idVehiculo
                                            left join tblChoferes as c with(nolock) on c.id  = sev.idChofer
                                            left join tblChoferes as ayud with(nolock) on ayud.id  = sev.idAyudante
                                            left join tblSalidaEntradaVehiculoCargaEntregaDetalle as sevd with(nolock) on sevd.idSalidaEntradaVehiculoCargaEntrega  = sev.id
                                            left join tblArticulos as a with(nolock) on a.id = sevd.idArticulo
                                            left join tblUnidadesMedida as u with(nolock) on u.id =a.idUnidadMedidaUno");
            DataTable dtRetorna = servicioGenericoBD.ObtenerDataTable(pvTransaction, strQuery + filtros + ordenFiltros);

            if (dtRetorna.Rows.Count > 0)
            {
                foreach (DataRow dr in dtRetorna.Rows)
                {
                    rptSalidaEntradaVehiculoCargaEntrega objetoRetorna = new rptSalidaEntradaVehiculoCargaEntrega();
                    // sev.id at index 0 is selected but not mapped, and mapping starts at the
                    // company key.
                    objetoRetorna.EmpresaClave = int.Parse(dr[1].ToString());
                    objetoRetorna.EmpresaNombre = dr[2].ToString();
                    objetoRetorna.SucursalClave = int.Parse(dr[3].ToString());
                    objetoRetorna.SucursalNombre = dr[4].ToString();
                    objetoRetorna.Folio = long.Parse(dr[5].ToString());
                    objetoRetorna.VehiculoClave = int.Parse(dr[6].ToString());
                    objetoRetorna.VehiculoNombre = dr[7].ToString();
                    objetoRetorna.Capacidad = decimal.Parse(dr[8].ToString());
                    if (dr[9] != System.DBNull.Value)
                    {
                        objetoRetorna.CargaTotal = decimal.Parse(dr[9].ToString());
                    }
                    if (dr[10] != System.DBNull.Value)
                    {
                        objetoRetorna.ChoferClave = int.Parse(dr[10].ToString());
                        objetoRetorna.ChoferNombre = dr[11].ToString();
                    }
                    if (dr[12] != System.DBNull.Value)
                    {
                        objetoRetorna.AyudanteClave = int.Parse(dr[12].ToString());
                        objetoRetorna.AyudanteNombre = dr[13].ToString();
                    }
                    if (dr[14] != System.DBNull.Value) objetoRetorna.OdometroSalida = decimal.Parse(dr[14].ToString());
                    if (dr[15] != System.DBNull.Value) objetoRetorna.FechaSalida = DateTime.Parse(dr[15].ToString());
                    if (dr[16] != System.DBNull.Value) objetoRetorna.HoraSalida = DateTime.Parse(dr[16].ToString());
                    if (dr[17] != System.DBNull.Value) objetoRetorna.OdometroEntrada = decimal.Parse(dr[17].ToString());
                    if (dr[18] != System.DBNull.Value) objetoRetorna.FechaEntrada = DateTime.Parse(dr[18].ToString());
                    if (dr[19] != System.DBNull.Value) objetoRetorna.HoraEntrada = DateTime.Parse(dr[19].ToString());
                    // A null observation becomes an empty string through DBNull.ToString().
                    objetoRetorna.Observaciones = dr[20].ToString();
                    objetoRetorna.ClaveArticulo = dr[21].ToString();
                    objetoRetorna.NombreArticulo = dr[22].ToString();
                    if (dr[23] != System.DBNull.Value) objetoRetorna.CantidadSalida = decimal.Parse(dr[23].ToString());
                    if (dr[24] != System.DBNull.Value) objetoRetorna.CantidadEntrada = decimal.Parse(dr[24].ToString());
                    if (dr[25] != System.DBNull.Value) objetoRetorna.ClaveUnidadMedida = int.Parse(dr[25].ToString());
                    // The unit name is read without a null check and becomes empty when there is
                    // no unit. Index 27, the abbreviation, is skipped, and the detail comment
                    // comes from index 28.
                    objetoRetorna.NombreUnidadMedida = dr[26].ToString();
                    objetoRetorna.ComentarioDetalle = dr[28].ToString();
                    lstRetornaObject.Add(objetoRetorna);
                }
            }

            Session.Add("ImpresionListObject", lstRetornaObject);
            Session.Add("ImpresionParametros", parametrosReporte);
            // Unlike the invoice report, success here reflects whether any row was found. The
            // session entries are written either way.
            return new JsonDataResult("{success:" + (dtRetorna.Rows.Count > 0 ? "true" : "false") + "}");
        }

        /// <summary>
        /// Returns one departure record with its detail lines as JSON. When idEntradaSalida is
        /// positive it looks the record up by id. Otherwise it looks it up by company, branch and
        /// folio, or, with folio 0 and a positive vehicle key, by vehicle.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult BuscarSalidaEntradaVehiculoPorFolio(int idEmpresa, int idSucursal,long folio,int claveVehiculo,int idEntradaSalida)
        {
            var applicationContext = ContextRegistry.GetContext();
            var servicioGenericoBD = (IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            string strFiltro = "";
            if (idEntradaSalida > 0)
            {
                strFiltro = " sev.id = " + idEntradaSalida;
            }
            else
            {
                // The integers are concatenated straight into the SQL text. For example, 1, 2 and
                // 57 give " e.id = 1 and s.id = 2 and folio = 57".
                strFiltro = " e.id = " + idEmpresa + " and s.id = " + idSucursal + " and folio = " + folio;
                if (folio == 0 && claveVehiculo>0)
                {
                    // Replaces the folio filter completely. Vehicle key 12 gives " v.clave = 12
                    // and odometroEntrada = 0 ", which matches that vehicle's departures whose
                    // return odometer is still zero.
                    strFiltro = " v.clave = " + claveVehiculo + " and odometroEntrada = 0 ";
                }
            }

            // {0} receives strFiltro. Descending folio order puts the highest matching folio
            // first, and that row fills the header.
            string strQuery = string.Format(@"select sev.id,e.id,e.clave,e.nombre, s.id,
                                            s.clave,s.nombre,folio,v.id,v.clave,
                                            v.nombre,sev.capacidad,c.id,c.clave,c.nombre,
                                            ayud.id,ayud.clave,ayud.nombre,odometroSalida,fechaSalida,
                                            horaSalida,odometroEntrada,fechaEntrada,horaEntrada,sev.observaciones,

                                            a.id,a.clave,a.nombre,
                                            
                                            sevd.cantidadSalida,sevd.cantidadEntrada,sevd.idSalidaEntradaVehiculoCargaEntrega,
                                            sevd.id,
                                            sev.cargaTotal,
                                            u.id,u.clave,u.nombre,u.abreviacion,sevd.comentario,sev.idCargaVehiculo,sev.fechaCancelacion
                                            ,ayud2.id,ayud2.clave,ayud2.nombre
                                            from tblSalidaEntradaVehiculoCargaEntrega  as sev with(nolock)
                                            inner join tblEmpresas as e with(nolock) on e.id  = sev.idEmpresa 
                                            inner join tblSucursales as s with(nolock) on s.id  = sev.idSucursal
                                            inner join tblVehiculos as v with(nolock) on v.id  = sev.idVehiculo
                                            left join tblChoferes as c with(nolock) on c.id  = sev.idChofer
                                            left join tblChoferes as ayud with(nolock) on ayud.id  = sev.idAyudante
                                            left join tblChoferes as ayud2 with(nolock) on ayud2.id  = sev.idAyudante2
                                            left join tblSalidaEntradaVehiculoCargaEntregaDetalle as sevd with(nolock) on sevd.idSalidaEntradaVehiculoCargaEntrega  = sev.id
                                            left join tblArticulos as a with(nolock) on a.id = sevd.idArticulo
                                            left join tblUnidadesMedida as u with(nolock) on u.id =a.idUnidadMedidaUno
                                            where {0}  order by folio desc
      ", strFiltro);

            // Runs on the session's connection string instead of the current transaction used by
            // the report actions.
            DataTable dtRetorna = servicioGenericoBD.ObtenerDataTable(sm.cadenaConexion, strQuery);
            // If nothing matches, an empty object with Id 0 is serialized and returned.
            SalidaEntradaVehiculoCargaEntrega objetoRetorna = new SalidaEntradaVehiculoCargaEntrega();
            if (dtRetorna.Rows.Count > 0)
            {
                foreach (DataRow dr in dtRetorna.Rows)
                {
                    // The header is filled only while Id is still 0, which in practice means the
                    // first row. Every later row contributes only a detail line. This relies on
                    // sev.id never being 0.
                    if (objetoRetorna.Id == 0)
                    {
                        objetoRetorna.Id = long.Parse(dr[0].ToString());
                        objetoRetorna.Empresa = new EmpresaDTO { Id = int.Parse(dr[1].ToString()), Clave = int.Parse(dr[2].ToString()), Nombre = dr[3].ToString() };
                        objetoRetorna.Sucursal = new SucursalDTO { Id = int.Parse(dr[4].ToString()), Clave = int.Parse(dr[5].ToString()), Nombre = dr[6].ToString() };
                        objetoRetorna.Folio = long.Parse(dr[7].ToString());
                        // Columns are read by position, so any change to the SELECT list needs the
                        // same shift in these indices. Indices 32 and up come after the detail
                        // columns.
                        if (dr[8] != System.DBNull.Value) { objetoRetorna.Vehiculo = new Vehiculo { Id = int.Parse(dr[8].ToString()), Clave = int.Parse(dr[9].ToString()), Nombre = dr[10].ToString() }; }
                        objetoRetorna.Capacidad = decimal.Parse(dr[11].ToString());
                        if (dr[32] != System.DBNull.Value) { objetoRetorna.CargaTotal = decimal.Parse(dr[32].ToString()); }
                        if (dr[38] != System.DBNull.Value) { objetoRetorna.IdCargaVehiculo = long.Parse(dr[38].ToString()); }

                        if (dr[39] != System.DBNull.Value) objetoRetorna.FechaCancelacion = DateTime.Parse(dr[39].ToString());

                        if (dr[40] != System.DBNull.Value)
                        {
                            objetoRetorna.Ayudante2 = new Chofer { Id = int.Parse(dr[40].ToString()), Clave = int.Parse(dr[41].ToString()), Nombre = dr[42].ToString() };
                        }

                        if (dr[12] != System.DBNull.Value)
                        {
                            objetoRetorna.Chofer = new Chofer { Id = int.Parse(dr[12].ToString()), Clave = int.Parse(dr[13].ToString()), Nombre = dr[14].ToString() };
                        }
                        if (dr[15] != System.DBNull.Value)
                        {
                            objetoRetorna.Ayudante = new Chofer { Id = int.Parse(dr[15].ToString()), Clave = int.Parse(dr[16].ToString()), Nombre = dr[17].ToString() };
                        }
                        objetoRetorna.OdometroSalida = decimal.Parse(dr[18].ToString());
                        // The boxed value is unboxed directly to DateTime?, so the column must
                        // come back as a date type rather than text.
                        objetoRetorna.FechaSalida = dr[19] != System.DBNull.Value ? (DateTime?)dr[19] : null;
                        objetoRetorna.HoraSalida = dr[20] != System.DBNull.Value ? (DateTime?)dr[20] : null;
                        objetoRetorna.OdometroEntrada = decimal.Parse(dr[21].ToString());
                        objetoRetorna.FechaEntrada = dr[22] != System.DBNull.Value ? (DateTime?)dr[22] : null;
                        objetoRetorna.HoraEntrada = dr[23] != System.DBNull.Value ? (DateTime?)dr[23] : null;
                        objetoRetorna.Observaciones = dr[24].ToString();
                        objetoRetorna.Detalle = new List<SalidaEntradaVehiculoCargaEntregaDetalle>();
                    }
                    // sevd.id is null when the left join found no detail line, so a departure
                    // without details ends up with an empty Detail list.
                    if (dr[31] != System.DBNull.Value)
                    {//Solo si tiene un detalle
                        SalidaEntradaVehiculoCargaEntregaDetalle objDetalleRetorna = new SalidaEntradaVehiculoCargaEntregaDetalle();
                        objDetalleRetorna.Articulo = new ArticuloDTO { Id = int.Parse(dr[25].ToString()), Clave = dr[26].ToString(), Nombre = dr[27].ToString() };
                        if (dr[33] != System.DBNull.Value)
                        {
                            objDetalleRetorna.UnidadMedida = new UnidadMedida { Id = int.Parse(dr[33].ToString()), Clave = int.Parse(dr[34].ToString()), Nombre = dr[35].ToString(), Abreviacion = dr[36].ToString() };
                            // The display name of the unit is its abbreviation, not its full name.
                            objDetalleRetorna.UnidadMedidaNombre = objDetalleRetorna.UnidadMedida.Abreviacion;
                        }
                        objDetalleRetorna.Comentario = dr[37].ToString();
                        // These are direct unboxing casts. They need the quantities to come back
                        // as decimal and index 30 as bigint, because a different numeric type
                        // throws InvalidCastException.
                        objDetalleRetorna.CantidadSalida = (decimal)dr[28];
                        objDetalleRetorna.CantidadEntrada = (decimal)dr[29];
                        // The detail keeps only the parent id in a new shell object, not a link
                        // back to objetoRetorna.
                        objDetalleRetorna.SalidaEntradaVehiculoCargaEntrega = new SalidaEntradaVehiculoCargaEntrega { Id = (long)dr[30] };
                        objDetalleRetorna.Id = int.Parse(dr[31].ToString());
                        objetoRetorna.Detalle.Add(objDetalleRetorna);
                    }
                }
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(objetoRetorna));
        }

        /// <summary>
        /// Returns the next folio for a company and branch: the highest existing folio plus 1, or 1
        /// when the branch has none. For example, a top folio of 57 returns 58.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerUltimoFolioSalidaEntradaVehiculo(int idEmpresa, int idSucursal)
        {
            var applicationContext = ContextRegistry.GetContext();
            var servicioGenericoBD = (IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            // TOP 1 with descending order returns at most one row, so the loop below runs no more
            // than once.
            string strQuery = string.Format(@"select top 1 folio from tblSalidaEntradaVehiculoCargaEntrega with(nolock) where idEmpresa = {0} and idSucursal = {1} order by folio desc",
                idEmpresa, idSucursal);

            long ultimoFolio = 0;
            DataTable dtRetorna = servicioGenericoBD.ObtenerDataTable(sm.cadenaConexion, strQuery);
            if (dtRetorna.Rows.Count > 0)
            {
                foreach (DataRow dr in dtRetorna.Rows)
                {
                    // The unboxing cast to long needs folio to be a bigint column.
                    ultimoFolio = (long)dr[0];
                    ultimoFolio++;
                }
            }
            else {
                ultimoFolio = 1;
            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(ultimoFolio));
        }
        #endregion

        #region Satisfaccíón del Cliente en Entrega
        /// <summary>
        /// Passes the survey answers string to the survey service unchanged and returns the
        /// service's boolean result as JSON.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult GuardarEncuestasConPreguntas(int idEmpresa, int idSucursal, int idUsuario, string encuestasConRespuestas)
        {
            var applicationContext = ContextRegistry.GetContext();
            var servicioGenericoBD = (IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            var servVentas = (IServiciosEncuestasSatisfaccionEntrega)applicationContext.GetObject("ServiciosEncuestasSatisfaccionEntrega");
            bool resulServicio = servVentas.GuardarEncuestasConPreguntas(idEmpresa, idSucursal, idUsuario, encuestasConRespuestas);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(resulServicio));
        }

        /// <summary>
        /// Prepares the printout of completed satisfaction surveys. Only position 0 of the split
        /// parameters is used, as the title. The service receives the whole unsplit string.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult GenerarImpresiondeEncuestasDeSatisfaccionAlCliente(string parametrosSL)
        {
            String[] arrayParams = parametrosSL.Split('|');
            List<object> objToPrint = new List<object>();
            ParametrosReporteDTO parametrosReporte = new ParametrosReporteDTO();
            StringBuilder strExtraParams = new StringBuilder();

            parametrosReporte.Titulo = arrayParams.GetValue(0).ToString();
            parametrosReporte.TipoReporte = "true";
            parametrosReporte.Entidad = "EncuestasdeSatisfaccion";
            parametrosReporte.Hql = "";
            parametrosReporte.IsTotalesDetalles = "true";
            parametrosReporte.NombrePantalla = "";
            parametrosReporte.NumeroCeros = "";
            parametrosReporte.OcultarEncabezados = false;
            parametrosReporte.OcultarEncabezadosPrimerHoja = false;
            parametrosReporte.Reporte = "rptEncuestasDeSatisfaccionalCliente";
            parametrosReporte.TipoContenido = 1;
            // The builder is never appended to, so ExtraParams is an empty string.
            parametrosReporte.ExtraParams = strExtraParams.ToString();
            var applicationContext = ContextRegistry.GetContext();
            var servVentas = (IServiciosEncuestasSatisfaccionEntrega)applicationContext.GetObject("ServiciosEncuestasSatisfaccionEntrega");
            List<EncuestasSatisfaccionEntrega> objRetorna = new List<EncuestasSatisfaccionEntrega>();
            // The service gets the raw pipe-delimited parametrosSL and does its own parsing. Its
            // result replaces the empty list created above.
            objRetorna = servVentas.ObtenerListadeEncuestasRealizadas(parametrosSL);
            // Same session keys as the vehicle reports, so this overwrites any vehicle report data
            // stored earlier in the session.
            Session.Add("ImpresionListObject", objRetorna);
            Session.Add("ImpresionParametros", parametrosReporte);
            // Reports success whether or not the service returned any surveys.
            return new JsonDataResult("{success:true}");
        }
        #endregion
    }
}

/*
 * Serves the vehicle, driver and load-delivery screens of an ASP.NET MVC application: printable
 * reports, address lookups for route maps, next-folio numbers, tire and battery change history,
 * vehicle moves between company and branch, and permission and configuration reads. Many actions
 * resolve services by name from the Spring.NET context, join the SqlTransaction already open for
 * the database named in the session manager, and run SQL text built by concatenation. Report
 * actions fill a ParametrosReporteDTO and a row list, leave them in the ASP.NET session under
 * ImpresionParametros and often ImpresionListObject, and answer only with a success text. Several
 * reports take a pipe-separated parameter string whose positions carry dates, titles, codes and
 * ready-made where clauses. Tire, battery and vehicle-move writes use the session connection
 * string instead of the current transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Text;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.View;
using VelleLio.Base.ActionFilters;
using System.Data;
using System.Data.SqlClient;
using VelleLio.Base.Data;


namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class VehiculosController : SuperAdminController
    {

        /// <summary>
        /// Per-controller SessionManager read by many actions: currentDataBase selects which
        /// current SqlTransaction to join, cadenaConexion feeds the connection-string overloads
        /// used by the history and vehicle-move writes, and idUsuario is written into history rows
        /// and used to find the current user's profile permissions. It is created with the
        /// controller, so its values come from whatever state SessionManager reads for the current
        /// request.
        /// </summary>
        private SessionManager sm = new SessionManager();

        /// <summary>
        /// Builds the driver-skills report. The first pipe-separated part of parametrosSL is a
        /// where clause written with screen property names, which are rewritten to SQL aliases; the
        /// third part is the title. The query lists drivers with their company, branch, optional
        /// vehicle, optional skill level and notes; the rows become rptImprimirPersonalHabilidades
        /// items, are re-sorted by company and branch, and are stored in the session under the two
        /// print keys. The response carries no report data, only the success text.
        /// </summary>
        [TransaccionSinBloqueos()]
        public ActionResult ImprimirPersonalHabilidades(string parametrosSL)
        {       
            // parametrosSL must be non-null and hold at least three pipe-separated parts, because
            // index 2 is read; with fewer parts GetValue throws and the action fails before any
            // query runs. Index 1 is not read by this action.
            string[] arrParametros = parametrosSL.Split('|');

            ParametrosReporteDTO parametrosReporte = new ParametrosReporteDTO();
            StringBuilder filtros = new StringBuilder();

            // Appended last, after the where text, so the where part passed in must not carry its
            // own order by clause.
            string orderBy = " order by e.clave,s.clave,c.clave";

            // The rewrites turn screen property paths into aliases of the query below. The leading
            // space in " Clave" keeps it from touching dotted paths such as CodigoPersona.Clave,
            // which the last rewrite maps to ue.clave. Example: "where Clave >= 10 and
            // InformacionGenerica.Baja is null" becomes "where c.clave >= 10 and c.baja is null".
            // The text must start with its own where keyword or be empty, because it is appended
            // right after the last join.
            string where = arrParametros.GetValue(0).ToString();
            where = where.Replace(" Clave", " c.clave");
            where = where.Replace("InformacionGenerica.Alta", "c.alta");
            where = where.Replace("InformacionGenerica.Baja", "c.baja");
            where = where.Replace("InformacionGenerica.Cambio", "c.cambio");
            where = where.Replace("InformacionGenerica.CodigoPersona.Clave", "ue.clave");

            // The title comes from the third part. The remaining settings are fixed for this
            // report: rptPersonalHabilidades is the layout name and PersonalHabilidades the entity
            // name handed over together with the rows.
            parametrosReporte.Titulo = arrParametros.GetValue(2).ToString();
            parametrosReporte.TipoReporte = "true";
            parametrosReporte.Entidad = "PersonalHabilidades";
            parametrosReporte.Hql = "";
            parametrosReporte.IsTotalesDetalles = "true";
            parametrosReporte.NombrePantalla = "";
            parametrosReporte.NumeroCeros = "";
            parametrosReporte.OcultarEncabezados = false;
            parametrosReporte.OcultarEncabezadosPrimerHoja = false;
            parametrosReporte.Reporte = "rptPersonalHabilidades";
            parametrosReporte.TipoContenido = 1;

            // Services are looked up by name in the Spring.NET application context on every call;
            // the cast throws InvalidCastException if the object registered as ServiciosBaseDatos
            // does not implement IServiciosBaseDatos.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // Joins the transaction already open for the database named in the session manager, so
            // this read runs inside the same transaction as the rest of the request instead of
            // opening its own connection.
            SqlTransaction tx = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            //Se crea la lista a mostrar en el reporte
            List<rptImprimirPersonalHabilidades> miListaEntidades = new List<rptImprimirPersonalHabilidades>();
            // Drivers are the driving table: inner joins to company and branch drop a driver
            // missing either, while the left joins keep a driver with no skill rows and give nulls
            // in columns 6 to 10. One output row is produced per skill row, so a driver with three
            // skills appears three times. The reading loop below depends on this exact column
            // order, so new columns belong at the end.
            string sql = string.Format(@" select e.clave,e.nombre,s.clave,s.nombre, c.clave,c.nombre,v.clave,v.nombre,nh.clave,nh.nombre,hc.Observaciones from tblChoferes as c
                                      inner join  tblEmpresas as e on e.id  = c.idEmpresa
                                      inner join tblSucursales as s on s.id = c.idSucursal
                                      left join tblHabilidadesChofer as hc on c.id = hc.idChofer
                                      left join tblVehiculos as v on v.id = hc.idVehiculo
                                      left join tblNivelHabilidadesChofer as nh on nh.id = hc.idNivelHabilidadChofer
                                      left join tblUsuarios as ue on ue.id = c.idPersona
  ");

            // The final statement is the select text, then the rewritten where, then the order by,
            // joined with no separator beyond their own leading spaces.
            DataTable dt = serviciosBaseDatos.ObtenerDataTable(tx, sql + where + orderBy);

            // An empty result leaves the list empty; the session still receives it, so the report
            // is stored with no rows rather than failing.
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    rptImprimirPersonalHabilidades itemLista = new rptImprimirPersonalHabilidades();
                    // int.Parse requires the company, branch and driver keys to be numeric text; a
                    // null key turns into an empty string through DBNull.ToString and makes
                    // int.Parse throw FormatException, which aborts the whole report.
                    itemLista.EmpresaClave = int.Parse(row[0].ToString()); 
                    itemLista.EmpresaNombre = row[1].ToString(); 
                    itemLista.SucursalClave = int.Parse(row[2].ToString()); 
                    itemLista.SucursalNombre = row[3].ToString(); 
                    itemLista.PersonalClave = int.Parse(row[4].ToString()); 
                    itemLista.PersonalNombre = row[5].ToString(); 

                    // DBNull.ToString returns an empty string, so this test detects the left-join
                    // miss: a driver without a vehicle keeps VehiculoClave and VehiculoNombre at
                    // their defaults instead of failing in int.Parse.
                    if (!string.IsNullOrEmpty(row[6].ToString()))
                    {
                        itemLista.VehiculoClave = int.Parse(row[6].ToString());
                        itemLista.VehiculoNombre = row[7].ToString();                        
                    }

                    // Same empty-text test for the skill level reached through the left join on
                    // tblNivelHabilidadesChofer.
                    if (!string.IsNullOrEmpty(row[8].ToString()))
                    {
                        itemLista.NivelHabilidadClave = int.Parse(row[8].ToString());
                        itemLista.NivelHabilidadNombre = row[9].ToString();
                    }

                    // Null notes become an empty string through DBNull.ToString, so Observaciones
                    // is never null for these rows.
                    itemLista.Observaciones = row[10].ToString(); 

                    miListaEntidades.Add(itemLista);
                }
            }


            //Ordenar por empresa y luego por sucursal
            miListaEntidades = miListaEntidades.OrderBy(P => P.EmpresaClave).ThenBy(p => p.SucursalClave).ToList();

            // The in-memory sort just above repeats the first two SQL keys; LINQ OrderBy is
            // stable, so the SQL order by driver key still decides the order within one company
            // and branch. Session.Add replaces any value an earlier report left under the same
            // key.
            Session.Add("ImpresionListObject", miListaEntidades);
            Session.Add("ImpresionParametros", parametrosReporte);

            // The response body is the literal text {success:true}; the rows themselves stay in
            // the session.
            ActionResult result = new JsonDataResult("{success:true}");
            return result; 
        }

        /// <summary>
        /// Builds the delivered-invoice verification report from two queries whose rows share one
        /// list: load-delivery records with their sale, vehicle, crew, items and requisitions, then
        /// sales reached through a remision's load-delivery, restricted to serie MATNE.
        /// parametrosSL positions used: 0 end date, 1 and 4 title, 2 ordering type, 3 base filter,
        /// 5 start date, 6 extra value, 7 report type, 9 entregarPorNuestraCuenta code; at least
        /// ten parts are needed. The merged list is sorted in memory and stored with the report
        /// settings in the session.
        /// </summary>
        [TransaccionSinBloqueos()]
        public ActionResult VerificadorFacturasEntregadasCargaEntrega(string parametrosSL)
        {
            string[] arrParametros = parametrosSL.Split('|');

            ParametrosReporteDTO parametrosReporte = new ParametrosReporteDTO();
            StringBuilder filtros = new StringBuilder();

            // Default SQL order; replaced below when the ordering type is 1.
            string orderBy = " order by e.clave,s.clave,venta.serie,venta.folio";

            // Part 9 is not SQL but a code for the entregarPorNuestraCuenta filter tested further
            // down; part 3 is the base SQL filter, which may or may not already contain a where
            // keyword.
            string where = arrParametros.GetValue(9).ToString();
            string fechasWhere = arrParametros.GetValue(3).ToString();   
            
            // The title joins parts 1 and 4 with one space between them.
            parametrosReporte.Titulo = arrParametros.GetValue(1).ToString() + " " + arrParametros.GetValue(4).ToString();
            parametrosReporte.TipoReporte = "true";
            // Type code 4 switches only the entity name to the totals variant; the report layout
            // name set below is the same for both.
            if (arrParametros.GetValue(7).ToString() == "4") {
                parametrosReporte.Entidad = "VerificadorFacturasEntregadasCargaEntregaTotales";
            } else {
                parametrosReporte.Entidad = "VerificadorFacturasEntregadasCargaEntrega";
            }
            parametrosReporte.Hql = "";
            parametrosReporte.IsTotalesDetalles = "true";
            parametrosReporte.NombrePantalla = "";
            parametrosReporte.NumeroCeros = "";
            parametrosReporte.OcultarEncabezados = false;
            parametrosReporte.OcultarEncabezadosPrimerHoja = false;
            parametrosReporte.Reporte = "rptVerificadordeSalidasEntradasdeVehiculosCEFacturas";
            parametrosReporte.TipoContenido = 1;
            // filtros is a fresh StringBuilder, so ExtraParams is exactly parts 7, 2 and 6 joined
            // by pipes; for parts "4", "1" and "A" it is "4|1|A".
            parametrosReporte.ExtraParams = filtros.Append(string.Format("{0}|{1}|{2}", arrParametros.GetValue(7), arrParametros.GetValue(2), arrParametros.GetValue(6))).ToString();

            // Chooses the joining word for the date condition. IndexOf is case-sensitive, so only
            // a lowercase where in part 3 is recognised; an empty part 3 gets " where ".
            if (fechasWhere.IndexOf("where") == -1)
            {
                fechasWhere += " where ";
            }
            else
            {
                fechasWhere += " and ";
            }
            // convert(varchar, date, 112) yields yyyymmdd text, so parts 5 (start) and 0 (end)
            // must be yyyymmdd strings; the between comparison is textual and inclusive at both
            // ends. Single quotes are doubled before the values go inside the SQL literals. After
            // this line fechasWhere ends in a complete condition, which the later " and ..."
            // additions rely on.
            fechasWhere += " convert(varchar,venta.fechaEmision,112) between '" + arrParametros.GetValue(5).ToString().Replace("'", "''") + "' and '" + arrParametros.GetValue(0).ToString().Replace("'", "''") + "' ";


            // Code 1 keeps only sales with entregarPorNuestraCuenta = 1 and code 2 only those with
            // 0; any other value adds no delivery filter at all.
            if (where == "1")
            {
                fechasWhere += " and venta.entregarPorNuestraCuenta = 1 ";
            }
            else if (where == "2")
            {
                fechasWhere += " and venta.entregarPorNuestraCuenta = 0 ";
            }

            string tipoOrdenamiento = arrParametros.GetValue(2).ToString();

            // Ordering type 1 sorts by the copy document's serie and folio before the sale's own;
            // other values keep the default. The in-memory sort at the end decides the final
            // order, and since LINQ OrderBy is stable this SQL order only settles rows whose sort
            // keys are all equal.
            switch (tipoOrdenamiento)
            {
                case "1":
                    orderBy = " order by e.clave,s.clave,venta.serieDocumentoCopia,venta.folioDocumentoCopia,venta.serie,venta.folio";
                    break;
                default:
                    break;
            }


            // Services and the current transaction are resolved the same way as in
            // ImprimirPersonalHabilidades.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction tx = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            //Se crea la lista a mostrar en el reporte
            List<rptSalidaEntradaVehiculoCargaEntrega> miListaEntidades = new List<rptSalidaEntradaVehiculoCargaEntrega>();
            // Starts from tblCargaEntrega. The inner joins to company and branch go through the
            // sale, so a record whose sale row is missing drops out even though the sale itself is
            // left-joined. Left joins to detail lines and requisitions can yield several rows per
            // record, one per combination. with(nolock) reads without shared locks and may see
            // uncommitted rows. Columns 0 to 28 are read by position; column 20 is the detail-line
            // id used for the requisition lookup, and columns 25 and 26 are not read.
            string sql = string.Format(@" select e.clave, e.nombre, s.clave, s.nombre, venta.serie,venta.folio, 
                                             v.clave, v.nombre, v.capacidad, ce.volumen, ce.serieFolio, 
                                             c.clave,c.nombre, a.clave, a.nombre, ced.cantidadOriginal,
                                             ced.cantidad,venta.serieDocumentoCopia,venta.folioDocumentoCopia,fechaEmision,ced.id,
                                             chof.clave,chof.nombre,ayud.clave,ayud.nombre,cer.serieRequisicion,cer.folioRequisicion,
                                             usuElab.clave,usuElab.nombre
                                      from tblCargaEntrega as ce with(nolock) 
                                      left join tblDocumentosVentasEmitidos as venta with(nolock) on venta.id = ce.remisionId
                                      left join tblClientes as c with(nolock)  on c.id = venta.idCliente
                                      inner join tblEmpresas as e with(nolock) on e.id  = venta.idEmpresa
                                      inner join tblSucursales as s with(nolock) on s.id  = venta.idSucursal
                                      inner join tblCargaVehiculo as cv with(nolock) on cv.id = ce.idCargaVehiculo
                                      inner join tblVehiculos as v with(nolock) on v.id = cv.idVehiculo
                                      left join tblChoferes as chof with(nolock) on  chof.id = cv.idChofer
                                      left join tblChoferes as ayud with(nolock) on  ayud.id = cv.idAyudante
                                      left join tblCargaEntregaDetalle as ced with(nolock) on ced.idCargaEntrega = ce.id
                                      left join tblCargaEntregaDetalleRequisicion as cer with(nolock) on cer.cargaEntregaDetalleId  = ce.id
                                      left join tblArticulos as a with(nolock) on a.id = ced.idArticulo
                                      left join tblUsuarios as vend with(nolock) on vend.id = venta.idVendedor 
                                      left join tblUsuarios as usuElab with(nolock) on usuElab.id = venta.idUsuarioElabora ");





            // The base filter plus date and delivery conditions, then the chosen order by,
            // complete the statement.
            DataTable dt = serviciosBaseDatos.ObtenerDataTable(tx, sql + fechasWhere + orderBy);

            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    rptSalidaEntradaVehiculoCargaEntrega itemLista = new rptSalidaEntradaVehiculoCargaEntrega();
                    // Company, branch, serie, folio, vehicle and capacity columns are parsed
                    // without a null test, so they must hold values in each returned row; a null
                    // folio or capacity makes the parse throw and the whole action fail.
                    itemLista.EmpresaClave = int.Parse(row[0].ToString()); 
                    itemLista.EmpresaNombre = row[1].ToString(); 
                    itemLista.SucursalClave = int.Parse(row[2].ToString()); 
                    itemLista.SucursalNombre = row[3].ToString(); 
                    itemLista.Serie = row[4].ToString(); 
                    itemLista.Folio = long.Parse(row[5].ToString()); 
                    itemLista.VehiculoClave = int.Parse(row[6].ToString()); 
                    itemLista.VehiculoNombre = row[7].ToString();
                    // ToString on the cell and decimal.Parse both use the current culture, so the
                    // decimal text round-trips without a separator mismatch.
                    itemLista.Capacidad = decimal.Parse(row[8].ToString());
                    // The following columns come from left joins, so each is compared with
                    // DBNull.Value before parsing and left at its default when null.
                    if (!(row[9] == System.DBNull.Value))
                    {
                        itemLista.CargaTotal = decimal.Parse(row[9].ToString());
                    }
                    // Column 10 only gates the value: SerieFolio is built from the sale's serie
                    // and folio, so serie "A" with folio 125 gives "A125" whatever column 10
                    // holds.
                    if (!(row[10] == System.DBNull.Value))
                        itemLista.SerieFolio = itemLista.Serie + itemLista.Folio;
                    if (!(row[11] == System.DBNull.Value))
                    {
                        itemLista.ClienteClave = int.Parse(row[11].ToString());
                        itemLista.ClienteNombre = row[12].ToString();
                    }
                    // Article columns are read as text, so a missing article gives empty strings
                    // rather than an error.
                    itemLista.ClaveArticulo = row[13].ToString();
                    itemLista.NombreArticulo = row[14].ToString();
                    if (!(row[15] == System.DBNull.Value))
                        itemLista.CantidadOriginal = decimal.Parse(row[15].ToString());
                    if (!(row[16] == System.DBNull.Value))
                        itemLista.Cantidad = decimal.Parse(row[16].ToString());
                    if (!(row[17] == System.DBNull.Value))
                        itemLista.SerieOrigen = row[17].ToString();
                    // SerieFolioOrigen joins the raw texts of columns 17 and 18; with column 17
                    // null it is just the folio digits.
                    if (!(row[18] == System.DBNull.Value))
                    {
                        itemLista.FolioOrigen = int.Parse(row[18].ToString());
                        itemLista.SerieFolioOrigen = row[17].ToString() + row[18].ToString();
                    }
                    if (!(row[19] == System.DBNull.Value))
                        itemLista.FechaEmision = DateTime.Parse(row[19].ToString());

                    // One extra query per row fetches the requisitions of the detail line in
                    // column 20; the id is appended directly after the equals sign, so it must be
                    // present for the statement to be valid. A report with many rows therefore
                    // issues as many extra queries.
                    DataTable dtReque = serviciosBaseDatos.ObtenerDataTable(tx, "select  cedr.serieRequisicion ,cedr.folioRequisicion,cedr.cantidadRequisicion from tblCargaEntregaDetalleRequisicion as cedr where cedr.cargaEntregaDetalleId = " + row[20]);

                    if (dtReque.Rows.Count > 0) {
                        // Each requisition row overwrites Requisiciones, so the last returned row
                        // is the one kept. The text is serie, folio, a space and the quantity
                        // formatted with #,##0.00; quantity 1234.5 gives 1,234.50 under a culture
                        // with comma grouping and dot decimals.
                        foreach (DataRow rowReque in dtReque.Rows) {
                            itemLista.Requisiciones = rowReque[0].ToString() + rowReque[1].ToString() + " " + decimal.Parse(rowReque[2].ToString()).ToString("#,##0.00");
                        }
                    }
                    // Chofer holds the driver's clave, a space and the name; it stays unset when
                    // the load has no driver.
                    if (!(row[21] == System.DBNull.Value))
                    {
                        itemLista.ChoferClave = int.Parse(row[21].ToString());
                        itemLista.ChoferNombre = row[22].ToString(); 
                        itemLista.Chofer = itemLista.ChoferClave + " " + itemLista.ChoferNombre;
                    }
                    // A load without a helper gets a fixed placeholder text in Ayudante instead of
                    // an empty value, so the report shows the absence explicitly.
                    if (!(row[23] == System.DBNull.Value)) {
                        itemLista.AyudanteClave = int.Parse(row[23].ToString());
                        itemLista.AyudanteNombre = row[24].ToString();
                        itemLista.Ayudante = itemLista.AyudanteClave + " " + itemLista.AyudanteNombre;
                    } else {
                        itemLista.Ayudante = "* * * Sin Ayudante * * * ";
                    }

                    // The user who created the sale comes from columns 27 and 28, combined as
                    // clave, space, name.
                    if (!(row[27] == System.DBNull.Value)) {
                        itemLista.UsuarioElaboraClave = int.Parse(row[27].ToString());
                        itemLista.UsuarioElaboraNombre = row[28].ToString();
                        itemLista.UsuarioElaboraClaveNombre = itemLista.UsuarioElaboraClave + " " + itemLista.UsuarioElaboraNombre;
                    }

                    miListaEntidades.Add(itemLista);
                }
            }


            //Se crea la lista a mostrar en el reporte
            string sqlDev = string.Format(@"   select e.clave, e.nombre, s.clave, s.nombre, venta.serie,venta.folio, 
              v.clave, v.nombre, v.capacidad, ce.volumen, ce.serieFolio, 
              c.clave,c.nombre, a.clave, a.nombre, det.cantidad1,
              venta.serieDocumentoCopia,venta.folioDocumentoCopia,venta.fechaEmision,
              chof.clave,chof.nombre,ayud.clave,ayud.nombre,usuElab.clave,usuElab.nombre,
              RemAfect.serie,RemAfect.folio
              from tblDocumentosVentasEmitidos as venta with(nolock)
              inner join tblDocumentosVentasEmitidosDetalle as det with(nolock) on det.idDocumentoVentaEmitido = venta.id
              left join tblArticulos as a with(nolock) on a.id = det.idArticulo
              inner join tblEmpresas as e with(nolock) on e.id  = venta.idEmpresa
              inner join tblSucursales as s with(nolock) on s.id  = venta.idSucursal                        
              left join tblClientes as c with(nolock) on c.id = venta.idCliente
              left join tblUsuarios as vend with(nolock) on vend.id = venta.idVendedor  
              left join tblUsuarios as usuElab with(nolock) on usuElab.id = venta.idUsuarioElabora  
              inner join tblDocumentosVentasEmitidos as rem with(nolock) on rem.id  = venta.idDocumentoRemision 
              inner join tblCargaEntrega as ce with(nolock) on ce.remisionId = rem.id
              left join tblDocumentosVentasEmitidos as RemAfect with(nolock) on RemAfect.id = ce.remisionId
              inner join tblCargaVehiculo as cv with(nolock) on cv.id = ce.idCargaVehiculo
              inner join tblVehiculos as v with(nolock) on v.id = cv.idVehiculo
              inner join tblChoferes as chof   with(nolock) on  chof.id = cv.idChofer
              left join tblChoferes as ayud   with(nolock) on  ayud.id = cv.idAyudante");


            // Reuses fechasWhere, so the same dates and delivery filter apply; because that text
            // already ends in a condition, the serie restriction can be joined with " and". The
            // order by shares aliases e, s and venta, which this query also defines.
            DataTable dtDev = serviciosBaseDatos.ObtenerDataTable(tx, sqlDev + fechasWhere +  " and venta.serie = 'MATNE' " + orderBy);

            if (dtDev.Rows.Count > 0)
            {
                foreach (DataRow row in dtDev.Rows)
                {
                    // Rows go into the same list and type as those of the first query, so both
                    // sets are printed together in one report.
                    rptSalidaEntradaVehiculoCargaEntrega itemLista = new rptSalidaEntradaVehiculoCargaEntrega();
                    itemLista.EmpresaClave = int.Parse(row[0].ToString()); 
                    itemLista.EmpresaNombre = row[1].ToString(); 
                    itemLista.SucursalClave = int.Parse(row[2].ToString()); 
                    itemLista.SucursalNombre = row[3].ToString(); 
                    itemLista.Serie = row[4].ToString(); 
                    itemLista.Folio = long.Parse(row[5].ToString()); 
                    itemLista.VehiculoClave = int.Parse(row[6].ToString()); 
                    itemLista.VehiculoNombre = row[7].ToString();
                    itemLista.Capacidad = decimal.Parse(row[8].ToString());
                    if (!(row[9] == System.DBNull.Value))
                    {
                        itemLista.CargaTotal = decimal.Parse(row[9].ToString());
                    }
                    if (!(row[10] == System.DBNull.Value))
                        itemLista.SerieFolio = itemLista.Serie + itemLista.Folio;
                    if (!(row[11] == System.DBNull.Value))
                    {
                        itemLista.ClienteClave = int.Parse(row[11].ToString());
                        itemLista.ClienteNombre = row[12].ToString();
                    }
                    itemLista.ClaveArticulo = row[13].ToString();
                    itemLista.NombreArticulo = row[14].ToString();
                    // Both quantity fields take column 15, so original and current quantity are
                    // equal for these rows.
                    if (!(row[15] == System.DBNull.Value))
                        itemLista.CantidadOriginal = decimal.Parse(row[15].ToString());
                    if (!(row[15] == System.DBNull.Value))
                        itemLista.Cantidad = decimal.Parse(row[15].ToString());
                    // The copy-document columns sit one index lower than in the first query (16
                    // and 17 here, 17 and 18 there), because this select has no separate original
                    // quantity.
                    if (!(row[16] == System.DBNull.Value))
                        itemLista.SerieOrigen = row[16].ToString();
                    if (!(row[17] == System.DBNull.Value))
                    {
                        itemLista.FolioOrigen = int.Parse(row[17].ToString());
                        itemLista.SerieFolioOrigen = row[16].ToString() + row[17].ToString();
                    }
                    if (!(row[18] == System.DBNull.Value))
                        itemLista.FechaEmision = DateTime.Parse(row[18].ToString());
                    // Unlike the first loop, the combined Chofer and Ayudante texts and the helper
                    // placeholder are not set here, so these rows leave them at their defaults.
                    if (!(row[19] == System.DBNull.Value))
                    {
                        itemLista.ChoferClave = int.Parse(row[19].ToString());
                        itemLista.ChoferNombre = row[20].ToString();
                    }
                    if (!(row[21] == System.DBNull.Value))
                    {
                        itemLista.AyudanteClave = int.Parse(row[21].ToString());
                        itemLista.AyudanteNombre = row[22].ToString();
                    }
                    if (!(row[23] == System.DBNull.Value)) {
                        itemLista.UsuarioElaboraClave = int.Parse(row[23].ToString());
                        itemLista.UsuarioElaboraNombre = row[24].ToString();
                        itemLista.UsuarioElaboraClaveNombre = itemLista.UsuarioElaboraClave + " " + itemLista.UsuarioElaboraNombre;
                    }
                    // SerieFolioAfectoRem is the remision serie and folio separated by a space,
                    // set only when the serie is present.
                    if (!(row[25] == System.DBNull.Value)) {
                        itemLista.SerieFolioAfectoRem = row[25].ToString() + " " + row[26].ToString();
                    }
                    miListaEntidades.Add(itemLista);
                }
            }



            //Ordernar por serie y por folio
            miListaEntidades = miListaEntidades.OrderBy(P => P.EmpresaClave).ThenBy(p => p.SucursalClave).ThenBy(p => p.SerieOrigen).ThenBy(p => p.FolioOrigen).ThenBy(p => p.Serie).ThenBy(p => p.Folio).ToList();


            // The merged list was just re-sorted by company, branch, copy serie and folio, then
            // own serie and folio, so rows from both queries interleave by document; null
            // SerieOrigen values sort before non-null ones under the default string comparer.
            Session.Add("ImpresionListObject", miListaEntidades);
            Session.Add("ImpresionParametros", parametrosReporte);

            ActionResult result = new JsonDataResult("{success:true}");
            return result; 
        }

        /// <summary>
        /// Stores a caller-supplied route list for printing without reading the database: the JSON
        /// in lista is deserialised into ListaFacturasDireccionRutas and placed under
        /// ImpresionListObject, with fixed settings under ImpresionParametros.
        /// </summary>
        [TransaccionSinBloqueos()]
        public ActionResult ObtenerReporteRuta(string lista)
        {
            ListaFacturasDireccionRutas miListaEntidades = (ListaFacturasDireccionRutas)VelleLio.Base.View.JsonManager
                .ConvertJsonToObject(typeof(ListaFacturasDireccionRutas), lista);

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCargaVehiculo servicios_CargaVehiculo = (IServiciosCargaVehiculo)ctx.GetObject("ServiciosCargaVehiculo");

            ParametrosReporteDTO parametrosReporte = new ParametrosReporteDTO();
            StringBuilder filtros = new StringBuilder();

            parametrosReporte.Titulo = "Rutas";
            parametrosReporte.TipoReporte = "true";
            parametrosReporte.Entidad = "rptRutaOrdenCarga";
            parametrosReporte.Hql = "";
            parametrosReporte.IsTotalesDetalles = "true";
            parametrosReporte.NombrePantalla = "";
            parametrosReporte.NumeroCeros = "";
            parametrosReporte.OcultarEncabezados = false;
            parametrosReporte.OcultarEncabezadosPrimerHoja = false;
            parametrosReporte.Reporte = "rptRutaOrdenCarga";
            parametrosReporte.TipoContenido = 1;

            Session.Add("ImpresionListObject", miListaEntidades);
            Session.Add("ImpresionParametros", parametrosReporte);


            // The reply carries an empty message field besides the success flag.
            return new JsonDataResult("{success:true,message:''}");
        }


            /// <summary>
            /// Returns the company's apiKeyGoogle column as the raw response text; isnull turns a
            /// null column into an empty string. idEmpresa is a long, so only its digits enter the
            /// SQL text.
            /// </summary>
            [TransaccionSinBloqueos()]
            public ActionResult ObtenerApiKeyEmpresa(long idEmpresa) {

                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
                IServiciosVenta servicios_venta = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
                SqlTransaction tx = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

                string apiKey = serviciosBaseDatos.ExecuteScalar(tx,
                    @"select isnull(apiKeyGoogle,'') from tblEmpresas emp with(nolock) where emp.id = " + idEmpresa)
                    .ToString();

                return new JsonDataResult(apiKey);
            }

            /// <summary>
            /// Returns a JSON list of addresses for drawing a route: origin first, then the
            /// destination of sale idVenta. The origin is the company address when the sale's
            /// branch has esEmpDom set, otherwise the branch address. The destination comes from
            /// the sale object loaded through the sales service. Without a company API key the
            /// reply is an ERROR| message and nothing else is read.
            /// </summary>
            [TransaccionSinBloqueos()]
            public ActionResult ObtenerDireccionOrigenDestino(long idVenta)
            {

                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
                IServiciosVenta servicios_venta = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
                SqlTransaction tx = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
                IList<FacturasDireccionRutas> miListaEntidades = new List<FacturasDireccionRutas>();

                string apiKey = serviciosBaseDatos.ExecuteScalar(tx,
                    @"select isnull(apiKeyGoogle,'') from tblDocumentosVentasEmitidos doc with(nolock) inner join tblEmpresas emp with(nolock) on emp.id = doc.idEmpresa where doc.id = " + idVenta).ToString();

                // An empty key, including a null column turned into an empty string by isnull,
                // stops here with the pipe-prefixed error text.
                if (string.IsNullOrEmpty(apiKey))
                {
                    return new JsonDataResult("ERROR|Para poder ver las rutas de entrega, debe de configurar la ApiKey de Google en el catálogo de Empresas.");
                }

                // Unboxing to bool requires a non-null bit value; a null esEmpDom makes the cast
                // throw InvalidCastException.
                bool esEmpDom = (bool)serviciosBaseDatos.ExecuteScalar(tx,
                    @"select suc.esEmpDom from tblDocumentosVentasEmitidos doc with(nolock) inner join tblSucursales suc with(nolock) on suc.id = doc.idSucursal where doc.id = " + idVenta);

                string sql = "";

                if (esEmpDom)
                {

                    // The scalar is unboxed straight to int, so the idEmpresa column must be SQL
                    // int; a different numeric type would make the cast throw.
                    int idEmpresa = (int)serviciosBaseDatos.ExecuteScalar(tx,
@"select doc.idEmpresa from tblDocumentosVentasEmitidos doc where doc.id = " + idVenta);

                    // Eight columns are selected but only the first seven, the address parts, are
                    // read; a company without an address still returns one row of nulls through
                    // the left join, which become empty strings.
                    sql =
@"select dir.genePaisNombre,dir.geneEstadoNombre,dir.geneMunicipio,dir.geneCiudad,dir.geneColonia,dir.geneCalle,dir.geneNumeroExterior,e.nombre
                                       from tblEmpresas as e with(nolock) left join tblDirecciones as dir with(nolock) on dir.id = e.idDireccion where e.id  = " + idEmpresa;

                }
                else
                {
                    int idSucursal = (int)serviciosBaseDatos.ExecuteScalar(tx,
@"select doc.idSucursal from tblDocumentosVentasEmitidos doc where doc.id = " + idVenta);

                    sql =
@"select dir.genePaisNombre,dir.geneEstadoNombre,dir.geneMunicipio,dir.geneCiudad,dir.geneColonia,dir.geneCalle,dir.geneNumeroExterior,s.nombre
                                       from tblSucursales as s with(nolock) left join tblDirecciones as dir with(nolock) on dir.id = s.idDireccion where s.id  = " + idSucursal;
                }
               
                
                // One FacturasDireccionRutas instance is reused in the loop: several rows would
                // add the same object several times, all showing the last row's values.
                // itemListaCliente starts as an empty object so the list gets a destination entry
                // even when no address source below applies.
                FacturasDireccionRutas itemLista = new FacturasDireccionRutas();
                FacturasDireccionRutas itemListaCliente = new FacturasDireccionRutas();
                DataTable dt = serviciosBaseDatos.ObtenerDataTable(tx, sql);
                foreach (DataRow row in dt.Rows)
                {
                    itemLista.Pais = row[0].ToString();
                    itemLista.Estado = row[1].ToString();
                    itemLista.Municipio = row[2].ToString();
                    itemLista.Ciudad = row[3].ToString();
                    itemLista.Colonia = row[4].ToString();
                    itemLista.Calle = row[5].ToString();
                    itemLista.Numero = row[6].ToString();
                    // FechaEmision is the current server time, not a date taken from the sale.
                    itemLista.FechaEmision = DateTime.Now;
                    miListaEntidades.Add(itemLista);
                }

                // Obtenemos la dirección de la venta
                Venta ventaDir = servicios_venta.ObtenerVentaPorId(idVenta, sm.cadenaConexion);

                // Destination priority: the consigned-to party's address when the sale has one;
                // else the billing address, but only when the client's RFC equals the fixed value
                // tested here; else the client's own address. The later branches dereference
                // ventaDir.Cliente, so a sale without a consignee needs a client.
                if (ventaDir.ConsignadoA != null) {
                    itemListaCliente = new FacturasDireccionRutas {
                        Pais = ventaDir.ConsignadoA.Direccion.PaisNombre,
                        Estado = ventaDir.ConsignadoA.Direccion.EstadoNombre,
                        Municipio = ventaDir.ConsignadoA.Direccion.Municipio,
                        Ciudad = ventaDir.ConsignadoA.Direccion.Ciudad,
                        Colonia = ventaDir.ConsignadoA.Direccion.Colonia,
                        Calle = ventaDir.ConsignadoA.Direccion.Calle,
                        Numero = ventaDir.ConsignadoA.Direccion.NumeroExterior,
                        FechaEmision = DateTime.Now
                    };
                } else if (ventaDir.DireccionFacturacion != null && ventaDir.Cliente.Rfc == "XAXX010101000") {
                    // The billing-address branch needs both a billing address and the exact RFC
                    // text; a different RFC falls through to the client's registered address.
                    itemListaCliente = new FacturasDireccionRutas {
                        Pais = ventaDir.DireccionFacturacion.PaisNombre,
                        Estado = ventaDir.DireccionFacturacion.EstadoNombre,
                        Municipio = ventaDir.DireccionFacturacion.Municipio,
                        Ciudad = ventaDir.DireccionFacturacion.Ciudad,
                        Colonia = ventaDir.DireccionFacturacion.Colonia,
                        Calle = ventaDir.DireccionFacturacion.Calle,
                        Numero = ventaDir.DireccionFacturacion.NumeroExterior,
                        FechaEmision = DateTime.Now
                    };
                }
                else if (ventaDir.Cliente.Direccion != null) {
                    itemListaCliente = new FacturasDireccionRutas {
                        Pais = ventaDir.Cliente.Direccion.PaisNombre,
                        Estado = ventaDir.Cliente.Direccion.EstadoNombre,
                        Municipio = ventaDir.Cliente.Direccion.Municipio,
                        Ciudad = ventaDir.Cliente.Direccion.Ciudad,
                        Colonia = ventaDir.Cliente.Direccion.Colonia,
                        Calle = ventaDir.Cliente.Direccion.Calle,
                        Numero = ventaDir.Cliente.Direccion.NumeroExterior,
                        FechaEmision = DateTime.Now
                    };
                }

                // The destination is appended after the origin entries, and that order is kept in
                // the serialised JSON array.
                miListaEntidades.Add(itemListaCliente);

                return new JsonDataResult(JsonManager.ConvertObjectToJSON(miListaEntidades, string.Empty));
            }

            /// <summary>
            /// Returns a single address object. When esSucursal is false, idBuscar is a consignee
            /// or client id; when true it is a branch id, and idEmpresa is used only if that branch
            /// has esEmpDom set.
            /// </summary>
            [TransaccionSinBloqueos()]
            public ActionResult ObtenerDireccionDestino(int idBuscar, bool esSucursal, bool esConsignado, int idEmpresa)
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
                SqlTransaction tx = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
                string sql = "";

                if (!esSucursal)
                {
                    // Inside this branch esSucursal is false, so the table is tblConsignadosA when
                    // esConsignado is true and tblClientes otherwise; both are joined to
                    // tblDirecciones through idDireccion.
                    sql = @"select dir.genePaisNombre,dir.geneEstadoNombre,dir.geneMunicipio,dir.geneCiudad,dir.geneColonia,dir.geneCalle,dir.geneNumeroExterior,s.nombre
                                       from " + (esSucursal ? "tblSucursales" : esConsignado ? "tblConsignadosA" : "tblClientes") + " as s with(nolock) left join tblDirecciones as dir with(nolock) on dir.id = s.idDireccion where s.id  = " + idBuscar;

                }
                else
                {
                    // Same company-or-branch choice as ObtenerDireccionOrigen, keyed on branch
                    // idBuscar; a null esEmpDom makes the bool cast throw.
                    bool esEmpDom = (bool)serviciosBaseDatos.ExecuteScalar(tx,
                        @"select suc.esEmpDom from tblSucursales suc with(nolock) where suc.id = " + idBuscar);

                    if (esEmpDom)
                    {
                        sql = @"select dir.genePaisNombre,dir.geneEstadoNombre,dir.geneMunicipio,dir.geneCiudad,dir.geneColonia,dir.geneCalle,dir.geneNumeroExterior,e.nombre
                                       from tblEmpresas as e with(nolock) left join tblDirecciones as dir with(nolock) on dir.id = e.idDireccion where e.id  = " + idEmpresa;
                    }
                    else
                    {
                        sql = @"select dir.genePaisNombre,dir.geneEstadoNombre,dir.geneMunicipio,dir.geneCiudad,dir.geneColonia,dir.geneCalle,dir.geneNumeroExterior,s.nombre
                                       from tblSucursales as s with(nolock) left join tblDirecciones as dir with(nolock) on dir.id = s.idDireccion where s.id  = " + idBuscar;
                    }
                }
                
                
                // With no matching row the object is returned with its default fields; with
                // several rows the last one wins, since the same instance is overwritten.
                FacturasDireccionRutas itemLista = new FacturasDireccionRutas();
                DataTable dt = serviciosBaseDatos.ObtenerDataTable(tx, sql);
                foreach (DataRow row in dt.Rows)
                {
                    itemLista.Pais = row[0].ToString();
                    itemLista.Estado = row[1].ToString();
                    itemLista.Municipio = row[2].ToString();
                    itemLista.Ciudad = row[3].ToString();
                    itemLista.Colonia = row[4].ToString();
                    itemLista.Calle = row[5].ToString();
                    itemLista.Numero = row[6].ToString();
                    itemLista.FechaEmision = DateTime.Now;

                }

                return new JsonDataResult(JsonManager.ConvertObjectToJSON(itemLista, string.Empty));
            }

            /// <summary>
            /// Returns the origin address for a company and branch: the company address when the
            /// branch has esEmpDom set, otherwise the branch's own address. The branch must exist
            /// and esEmpDom must be non-null, or the bool cast throws.
            /// </summary>
            [TransaccionSinBloqueos()]
            public ActionResult ObtenerDireccionOrigen(int idEmpresa, long idSucursal)
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
                IServiciosVenta servicios_venta = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
                SqlTransaction tx = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

                bool esEmpDom = (bool)serviciosBaseDatos.ExecuteScalar(tx,
                    @"select suc.esEmpDom from tblSucursales suc with(nolock) where suc.id = " + idSucursal);

                string sql = "";

                if (esEmpDom)
                {
                    sql = @"select dir.genePaisNombre,dir.geneEstadoNombre,dir.geneMunicipio,dir.geneCiudad,dir.geneColonia,dir.geneCalle,dir.geneNumeroExterior,e.nombre
                                       from tblEmpresas as e with(nolock) left join tblDirecciones as dir with(nolock) on dir.id = e.idDireccion where e.id  = " + idEmpresa;
                }
                else
                {
                    sql = @"select dir.genePaisNombre,dir.geneEstadoNombre,dir.geneMunicipio,dir.geneCiudad,dir.geneColonia,dir.geneCalle,dir.geneNumeroExterior,s.nombre
                                       from tblSucursales as s with(nolock) left join tblDirecciones as dir with(nolock) on dir.id = s.idDireccion where s.id  = " + idSucursal;

                }
                
                
                // Same reading as in ObtenerDireccionDestino: the last row wins and no row leaves
                // an object with default values.
                FacturasDireccionRutas itemLista = new FacturasDireccionRutas();
                DataTable dt = serviciosBaseDatos.ObtenerDataTable(tx, sql);
                foreach (DataRow row in dt.Rows)
                {
                    itemLista.Pais = row[0].ToString();
                    itemLista.Estado = row[1].ToString();
                    itemLista.Municipio = row[2].ToString();
                    itemLista.Ciudad = row[3].ToString();
                    itemLista.Colonia = row[4].ToString();
                    itemLista.Calle = row[5].ToString();
                    itemLista.Numero = row[6].ToString();
                    itemLista.FechaEmision = DateTime.Now;
                }
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(itemLista, string.Empty));
            }

            /// <summary>
            /// Saves the route actually driven: rutaReal is written into every tblCargaEntrega row
            /// with this remisionId, with null turned into an empty string and single quotes
            /// doubled. The reply is the text true whatever the number of rows updated; an SQL
            /// error propagates out of the action.
            /// </summary>
            [TransaccionSinBloqueos()]
            public ActionResult ActualizarCargaEntregaRutaReal(long idRemision, string rutaReal)
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
                SqlTransaction tx = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

                string query = @"update tblCargaEntrega  set rutaReal ='" + (rutaReal ?? "").Replace("'", "''") + "' where remisionId = " + idRemision;
                // This overload takes the query first and the transaction second, so the update
                // joins the request's transaction.
                serviciosBaseDatos.ExecuteNonQuery(query, tx);
                return new JsonDataResult("true");
            }

            /// <summary>
            /// Delegates to the vehicle service and serialises its ListaFacturasDireccionRutas
            /// result for the given id; no SQL runs in the controller.
            /// </summary>
            [TransaccionSinBloqueos()]
            public ActionResult ObtenerRutasEntregar(long id)
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

                IServiciosVehiculo servicios_vehiculo = (IServiciosVehiculo)ctx.GetObject("ServiciosVehiculo");

                ListaFacturasDireccionRutas retornoLista = servicios_vehiculo.ObtenerRutasEntregar(id);

                return new JsonDataResult(JsonManager.ConvertObjectToJSON(retornoLista));
            }

            /// <summary>
            /// Saves an exit order sent as JSON: Id 0 goes to Save, any other Id to Update. The
            /// entity returned by the service, not the one received, is serialised back, so
            /// whatever the service sets reaches the caller.
            /// </summary>
            [SessionPerRequestFilter()]
            public ActionResult GrabarOrdenSalidaVehiculo(string strJson)
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosVehiculo serviciosVehiculo = (IServiciosVehiculo)ctx.GetObject("ServiciosVehiculo");
                IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
                IServiciosOrdenSalidaVehiculo se = (IServiciosOrdenSalidaVehiculo)ctx.GetObject("ServiciosOrdenSalidaVehiculo");
                OrdenSalidaVehiculo Entidad = (OrdenSalidaVehiculo)VelleLio.Base.View.JsonManager.ConvertJsonToObject(typeof(OrdenSalidaVehiculo), strJson);
                if (Entidad.Id == 0)
                {
                    Entidad = se.Save(Entidad);
                }
                else
                {
                    Entidad = se.Update(Entidad);
                }

                return new JsonDataResult(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(Entidad, ""));
            }

            [SessionPerRequestFilter()]
            public ActionResult ObtenerFolioOrdenSalida(int idEmpresa, int idSucursal)
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosVehiculo serviciosVehiculo = (IServiciosVehiculo)ctx.GetObject("ServiciosVehiculo");
                IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
                SqlTransaction tx = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
                // Next exit-order number for one company and branch: max(clave)+1, or 1 when none
                // exist, because max over no rows is null and isnull replaces null+1. Example:
                // highest clave 41 gives 42.
                string sql = "select top 1 isnull(max(clave) +1,1) from tblOrdenSalidaVehiculo where idEmpresa = " + idEmpresa + " and idSucursal = " + idSucursal;
                DataTable dt = serviciosBaseDatos.ObtenerDataTable(tx, sql);
                int ret = 0;
                // An aggregate query returns one row, so the loop runs once; ret stays 0 only if
                // no row came back at all.
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        ret = int.Parse(row[0].ToString());
                    }
                }

                return new JsonDataResult(ret.ToString());
            }

            [SessionPerRequestFilter()]
            public ActionResult ObtenerFolioOrdenEntrada(int idEmpresa, int idSucursal)
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosVehiculo serviciosVehiculo = (IServiciosVehiculo)ctx.GetObject("ServiciosVehiculo");
                IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
                SqlTransaction tx = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
                // Same numbering as ObtenerFolioOrdenSalida, applied to tblOrdenEntradaVehiculo
                // for the same company and branch pair.
                string sql = "select top 1 isnull(max(clave) +1,1) from tblOrdenEntradaVehiculo where idEmpresa = " + idEmpresa + " and idSucursal = " + idSucursal;
                DataTable dt = serviciosBaseDatos.ObtenerDataTable(tx, sql);
                int ret = 0;
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        ret = int.Parse(row[0].ToString());
                    }
                }

                return new JsonDataResult(ret.ToString());
            }

            /// <summary>
            /// Passes the company, date text and fuel-voucher list straight to the vehicle service
            /// and serialises its result.
            /// </summary>
            [TransaccionSinBloqueos()]
                public ActionResult ObtenerAcumuladoGastosCombustibleTablero(int idEmpresa, string fecha, string comprobantesCombustible)
                {
                    IApplicationContext ctx = ContextRegistry.GetContext();
                    IServiciosVehiculo serviciosVehiculo = (IServiciosVehiculo)ctx.GetObject("ServiciosVehiculo");
                    return new JsonDataResult(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(serviciosVehiculo.ObtenerAcumuladoGastosCombustibleTablero(idEmpresa, fecha, comprobantesCombustible), ""));
                }

                /// <summary>
                /// Reads the current user's profile flag
                /// puedeDarMantenimientoMotivosRegresoMaterial; the user id comes from the session
                /// manager, not from the request. No profile row leaves the answer false; a null
                /// flag becomes an empty string and bool.Parse throws FormatException.
                /// </summary>
                [TransaccionSinBloqueos()]
                public ActionResult ObtenerConfiguracionRegreso()
                {
                    IApplicationContext ctx = ContextRegistry.GetContext();
                    IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
                    SqlTransaction tx = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

                    string strQuery = string.Format(@"select puedeDarMantenimientoMotivosRegresoMaterial from tblPerfiles where id  = (select idPerfil from tblUsuarios as u where u.id = {0}) ", sm.idUsuario);
                    DataTable dtPermiso = serviciosBaseDatos.ObtenerDataTable(tx, strQuery);

                    bool puedeRegresarMaterial = false;
                    if (dtPermiso.Rows.Count > 0)
                    {
                        foreach (DataRow row in dtPermiso.Rows)
                        {
                            // bool.Parse accepts the True or False text that DataRow produces for
                            // a bit column.
                            puedeRegresarMaterial = bool.Parse(row[0].ToString());
                        }
                    }
                    return new JsonDataResult(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(puedeRegresarMaterial, ""));
                }

                /// <summary>
                /// Same profile lookup for the PuedeEliminarPrecarga flag, with the same false
                /// default when no row comes back.
                /// </summary>
                [TransaccionSinBloqueos()]
                public ActionResult ObtenerConfiguracionEliminarPrecargas()
                {
                    IApplicationContext ctx = ContextRegistry.GetContext();
                    IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
                    SqlTransaction tx = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

                    string strQuery = string.Format(@"select PuedeEliminarPrecarga from tblPerfiles where id  = (select idPerfil from tblUsuarios as u where u.id = {0}) ", sm.idUsuario);
                    DataTable dtPermiso = serviciosBaseDatos.ObtenerDataTable(tx, strQuery);

                    bool PuedeEliminarPrecarga = false;
                    if (dtPermiso.Rows.Count > 0)
                    {
                        foreach (DataRow row in dtPermiso.Rows)
                        {
                            PuedeEliminarPrecarga = bool.Parse(row[0].ToString());
                        }
                    }
                    return new JsonDataResult(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(PuedeEliminarPrecarga, ""));
                }

                /// <summary>
                /// Marks old pending sales as delivered for one company and branch. A sale
                /// qualifies when a line has Cantidad1 different from CantidadEntregada, it is not
                /// cancelled, entregarPorNuestraCuenta (null as 0) equals Tipo, EsResguardo is null
                /// or 0, its voucher type clave is in TiposComprobantes, it is not on a
                /// load-delivery of an open load (cv.estado = 1) of the same company and branch,
                /// EsVentaGlobal is 0 or null, and it was issued strictly before fecha.
                /// </summary>
                [TransaccionSinBloqueos()]
                public ActionResult LimpiarCargaEntregaPorNuestraCuenta(int idEmpresa, int idSucursal, string fecha, string TiposComprobantes, int Tipo = 0,string excluirTiposComprobantes = "",string excluirSerie = "",string excluirFolio = "")
                {
                    IApplicationContext ctx = ContextRegistry.GetContext();
                    IServiciosVehiculo serviciosVehiculo = (IServiciosVehiculo)ctx.GetObject("ServiciosVehiculo");
                    IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
                    SqlTransaction tx = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());


                    try
                    {
                        // Placeholders: {0} company, {1} branch, {2} fecha as yyyymmdd text with
                        // quotes doubled, {3} TiposComprobantes inserted as is, so it must already
                        // be a valid SQL list of quoted keys, {4} Tipo. This first statement sets
                        // surtidaPorCargaEntrega = 1 on the qualifying sales.
                        string strQuery = string.Format(@" update v3 set v3.surtidaPorCargaEntrega = 1 from tblDocumentosVentasEmitidos as v3  
               where v3.id in( 
                    SELECT v2.Id From tblDocumentosVentasEmitidos v2 WITH(NOLOCK) where v2.Id in (
                                  select 
                                  distinct v.id
                                  from tblDocumentosVentasEmitidos v WITH(NOLOCK)
                                  inner join tblDocumentosVentasEmitidosDetalle vd WITH(NOLOCK) on v.id = vd.idDocumentoVentaEmitido 
                                  inner join tblTiposComprobantesVentas tcv WITH(NOLOCK) on tcv.id = v.idDocumentoVenta
                                  where 1 = 1 
                                  and vd.Cantidad1 <> vd.CantidadEntregada 
                                  and v.FechaCancelacion is null 
                                  and v.idEmpresa = {0}
                                  and v.idSucursal = {1}
                                  and isnull(v.entregarPorNuestraCuenta,0) = {4}
                                  and (v.EsResguardo is null or v.EsResguardo = 0)
                                  and tcv.Clave in({3}) 
                                  and v.Id not in (select comprobanteId from tblCargaEntrega ce WITH(NOLOCK) inner join tblCargaVehiculo cv WITH(NOLOCK) on ce.idCargaVehiculo = cv.id where cv.estado = 1 and cv.idEmpresa = {0} and cv.idSucursal = {1}) )
                    and (v2.EsVentaGlobal = 0 or v2.EsVentaGlobal is null) and convert(varchar,fechaEmision,112)<'{2}' 
                     )", idEmpresa, idSucursal, (fecha ?? "").Replace("'", "''"), TiposComprobantes, Tipo);


                        // This update must run before the detail update: the selection tests
                        // pending lines, and the detail update below is what removes the pending
                        // condition, so running that one first would leave this statement nothing
                        // to select.
                        serviciosBaseDatos.ExecuteNonQuery(strQuery, tx);

                        // Same selection; sets CantidadEntregada to Cantidad1 on all detail lines
                        // of the qualifying sales, including lines already complete, which the
                        // assignment leaves unchanged.
                        string strQueryd = string.Format(@" update  vd3 set  vd3.CantidadEntregada = vd3.Cantidad1 
                  from tblDocumentosVentasEmitidos as v3 inner join tblDocumentosVentasEmitidosDetalle as vd3 on v3.id = vd3.idDocumentoVentaEmitido  
                where v3.id in(      
                     SELECT v2.Id From tblDocumentosVentasEmitidos v2 WITH(NOLOCK) where v2.Id in (
                                  select 
                                  distinct v.id
                                  from tblDocumentosVentasEmitidos v WITH(NOLOCK)
                                  inner join tblDocumentosVentasEmitidosDetalle vd WITH(NOLOCK) on v.id = vd.idDocumentoVentaEmitido 
                                  inner join tblTiposComprobantesVentas tcv WITH(NOLOCK) on tcv.id = v.idDocumentoVenta
                                  where 1 = 1 
                                  and vd.Cantidad1 <> vd.CantidadEntregada 
                                  and v.FechaCancelacion is null 
                                  and v.idEmpresa = {0}
                                  and v.idSucursal = {1}
                                  and isnull(v.entregarPorNuestraCuenta,0) = {4}
                                  and (v.EsResguardo is null or v.EsResguardo = 0)
                                  and tcv.Clave in({3}) 
                                  and v.Id not in (select comprobanteId from tblCargaEntrega ce WITH(NOLOCK) inner join tblCargaVehiculo cv WITH(NOLOCK) on ce.idCargaVehiculo = cv.id where cv.estado = 1 and cv.idEmpresa = {0} and cv.idSucursal = {1}) )
                    and (v2.EsVentaGlobal = 0 or v2.EsVentaGlobal is null) and convert(varchar,fechaEmision,112)<'{2}' 
                     )", idEmpresa, idSucursal, (fecha ?? "").Replace("'", "''"), TiposComprobantes, Tipo);


                        // Runs in the same request transaction as the header update above.
                        serviciosBaseDatos.ExecuteNonQuery(strQueryd, tx);
                    }
                    catch
                    {
                        // An SQL error from either statement ends here with a failure text; the
                        // exception itself is not reported to the caller.
                        return new JsonDataResult("{success:false}"); ;
                    }


                    // Success is answered with a serialised empty string rather than a success
                    // flag, so callers distinguish the outcomes by content.
                    return new JsonDataResult(VelleLio.Base.View.JsonManager.ConvertObjectToJSON("", ""));
                }

                /// <summary>
                /// Fuel efficiency report. The first element of parametrosSL is pipe-separated: 0
                /// title, 1 start and 2 end date as yyyymmdd, 8 where clause, 10 and 11 true/false
                /// switches. One SQL batch fills a table variable with fuel-voucher purchase rows
                /// and, when requested, consumption detail rows, then returns them ordered by
                /// company, branch, vehicle and date. The loop computes per-row distance and
                /// efficiency plus running totals per vehicle.
                /// </summary>
                [SessionPerRequestFilter()]
                public ActionResult ObtenerRendimientoVehiculo(string[] parametrosSL)
                {
                    ParametrosReporteDTO parametrosReporteDTO = new ParametrosReporteDTO();
                    IApplicationContext ctx = ContextRegistry.GetContext();
                    IServiciosVehiculo serviciosVehiculo = (IServiciosVehiculo)ctx.GetObject("ServiciosVehiculo");
                    IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
                    SqlTransaction tx = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
                    //Obtenemos los parametros
                    string fechaInicial = parametrosSL[0].Split('|')[1].Replace("'", "''");  //fecha inicial
                    string fechaFinal = parametrosSL[0].Split('|')[2].Replace("'", "''");    //fecha final
                    string orderBy = parametrosSL[0].Split('|')[4];
                    string where = parametrosSL[0].Split('|')[8];
                    string titulo = parametrosSL[0].Split('|')[0];      //el primero de la lista

                    // bool.Parse accepts true or false in any letter case; other text throws
                    // FormatException. Part 10 adds the consumption detail insert, part 11
                    // restricts purchase lines to cd.cantidad1 > 4.
                    bool verDetalleCargaCombustible =  bool.Parse(parametrosSL[0].Split('|')[10]);    
                    bool detallarPorTicketsCombustible = bool.Parse(parametrosSL[0].Split('|')[11]);    

                    //Obtención del reporte
                    DataTable dt;

                    // Grouping keeps one row per vehicle, document date, odometer readings and
                    // unit price, summing line quantities, so a document with lines at two
                    // different prices gives two rows.
                    string grupos = " group by e.id,e.clave,e.nombre,s.clave, s.nombre, v.id, ccd.idVehiculo,v.clave, v.nombre,ccd.mes,ccd.anio,marcadorActual,fechaEmision,marcadorVehiculo, cd.precioBase";
                    string orderByFinal = " order by e.clave,s.clave, v.clave ";
                    string filtrosComposicion = where;
                    string filtrosComposicionOdometros = where;
                    // Here an empty where means none was given; a non-empty where must already
                    // begin with the where keyword, because the next condition is joined with and.
                    if (string.IsNullOrEmpty(filtrosComposicion))
                    {
                        filtrosComposicion += " where ";
                    }
                    else
                    {
                        filtrosComposicion += " and ";
                    }
                    // Purchase rows are kept when the document date falls in the inclusive
                    // yyyymmdd range and the document type has seUsaraParaValeCombustible set.
                    filtrosComposicion += " (convert(varchar,ccd.FechaEmision,112) >= '" + fechaInicial + "' and convert(varchar,ccd.FechaEmision,112) <= '" + fechaFinal + "') and tc.seUsaraParaValeCombustible = 1 " + (detallarPorTicketsCombustible ? " and cd.cantidad1 > 4 " : " ");
                    if (string.IsNullOrEmpty(filtrosComposicionOdometros))
                    {
                        filtrosComposicionOdometros += " where ";
                    }
                    else
                    {
                        filtrosComposicionOdometros += " and ";
                    }
                    // Consumption rows are filtered on their movement date instead of the emission
                    // date; in that insert the ccd alias names tblConsumosCombustiblesDetalle. The
                    // where from part 8 feeds both inserts, so it may use only aliases both define
                    // (e, s, v, ccd).
                    filtrosComposicionOdometros += " convert(varchar,ccd.fechaMovto,112) >= '" + fechaInicial + "' and convert(varchar,ccd.fechaMovto,112) <= '" + fechaFinal + "'";

                    // The batch declares @KilometrosRec, inserts purchase rows, optionally inserts
                    // consumption rows, and selects everything back. For a purchase row, column 15
                    // is a correlated subquery: the marcadorVehiculo of the same vehicle's earlier
                    // fuel-voucher document with the highest id. Consumption rows store costo 1
                    // and zero in both previous-odometer columns. The final order by vehicle and
                    // date is what the running totals depend on.
                    string sql = @"DECLARE @KilometrosRec TABLE (idVehiculo int,claveVehiculo int, nombreVehiculo char(50),mes int,anio int,kilometrajeRecorrido decimal (18,6),claveEmpresa int, nombreEmpresa char(100),claveSucursal int, nombreSucursal char(100),fecha smalldatetime NULL,odometro bigint,cantidad decimal (18,6),costo decimal (18,6),odometroAnterior int,odometroAnt bigint ) " +
                                    " insert into @KilometrosRec " +
                                    " select v.id,v.clave, v.nombre, ccd.mes, ccd.anio, marcadorVehiculo-marcadorActual, " +
                                    " e.clave,e.nombre,s.clave, s.nombre, ccd.FechaEmision, marcadorVehiculo, sum(cd.cantidad1),cd.precioBase,marcadorActual,  " +
                                    " (select top 1 c.marcadorVehiculo  from tblDocumentosComprasEmitidos as c  " +
                                    " inner join tblDocumentosCompras as tc on tc.id = c.idDocumentoCompra " +
                                    " where tc.seUsaraParaValeCombustible = 1 and c.idVehiculo = ccd.idVehiculo and c.fechaEmision<ccd.fechaEmision order by c.id desc )  as  MarcandoAnterior " +
                                    " from tblDocumentosComprasEmitidos as ccd " +
                                    " inner join tblDocumentosCompras as tc on ccd.idDocumentoCompra = tc.id " +
                                    " inner join tblDocumentosComprasEmitidosDetalle as cd on cd.idDocumentoCompraEmitido = ccd.id " +
                                    " inner join tblVehiculos as v on v.id = ccd.idVehiculo " +
                                    " inner join tblEmpresas as e on e.id = v.idEmpresa  " +
                                    " inner join tblSucursales as s on s.id = v.idSucursal" + filtrosComposicion + grupos + orderByFinal +
                                    (verDetalleCargaCombustible ? " insert into @KilometrosRec " + "select  v.id,v.clave, v.nombre, ccd.mes, ccd.anio, kilometrajeRecorrido, " +
                                    " e.clave,e.nombre,s.clave, s.nombre,ccd.fechaMovto,v.odometro,ccd.cantidad,1,0,0 " +
                                    " from tblConsumosCombustiblesDetalle as ccd " +
                                    " inner join tblVehiculos as v on v.id = ccd.idEquipoUnidadVehiculo " +
                                    " inner join tblEmpresas as e on e.id = v.idEmpresa " +
                                    " inner join tblSucursales as s on s.id = v.idSucursal " + filtrosComposicionOdometros + orderByFinal: " ") +
                                    " select  r.idVehiculo,r.claveVehiculo, r.nombreVehiculo, r.mes, r.anio, " +
                                    " r.kilometrajeRecorrido , " +
                                    " r.claveEmpresa,r.nombreEmpresa,r.claveSucursal, r.nombreSucursal,r.fecha,r.odometro,r.cantidad,r.costo,r.odometroAnterior,odometroAnt " +
                                    " from @KilometrosRec r " +
                                    " order by r.claveEmpresa,r.claveSucursal, r.claveVehiculo,r.fecha ";

                    dt = serviciosBaseDatos.ObtenerDataTable(tx, sql);
                    
                    //Se crea la lista a mostrar en el reporte
                    List<RendimientoCombustibleVehiculo> miListaEntidades = new List<RendimientoCombustibleVehiculo>();
                    // Running cost and distance for the vehicle currently being read, reset when
                    // the vehicle id changes; idVehiculo remembers the previous row's vehicle.
                    decimal Costo = 0;
                    long Distancia = 0;
                    int idVehiculo = 0;
                    
                    //Las entidades a mostrar por pantalla
                    if (dt.Rows.Count > 0)
                    {
                        foreach (DataRow row in dt.Rows)
                        {
                            RendimientoCombustibleVehiculo itemLista = new RendimientoCombustibleVehiculo();
                            itemLista.Vehiculo = new Vehiculo();
                            itemLista.Vehiculo.Id = int.Parse(row[0].ToString());
                            itemLista.Vehiculo.Clave = int.Parse(row[1].ToString());
                            itemLista.Vehiculo.Nombre = row[2].ToString(); 
                            itemLista.Mes = int.Parse(row[3].ToString());
                            itemLista.Anio = int.Parse(row[4].ToString());
                            // Column 5 is rounded to a whole number through the ##0 format (123.6
                            // becomes 124) and parsed as long; a few statements later this value
                            // is replaced by the odometer difference.
                            itemLista.DistanciaRecorrida = long.Parse(decimal.Parse(row[5].ToString()).ToString("##0"));

                            itemLista.EmpresaClave = int.Parse(row[6].ToString());
                            itemLista.EmpresaNombre = row[7].ToString();
                            itemLista.SucursalClave = int.Parse(row[8].ToString());
                            itemLista.SucursalNombre = row[9].ToString();
                            itemLista.Fecha = DateTime.Parse(row[10].ToString());
                            // The date, odometer, quantity and cost columns are parsed without
                            // null tests, so they must hold values in each row.
                            itemLista.Odometro = long.Parse(row[11].ToString());
                            
                            itemLista.VehiculoClave = int.Parse(row[1].ToString());
                            itemLista.VehiculoNombre = row[2].ToString();

                            itemLista.Cantidad = decimal.Parse(row[12].ToString());
                            itemLista.Costo = decimal.Parse(row[13].ToString());
                            // Column 15 is null for a purchase with no earlier one and zero for
                            // consumption rows; on null OdometroAnterior keeps its default.
                            if (!string.IsNullOrEmpty(row[15].ToString()))
                                itemLista.OdometroAnterior = long.Parse(row[15].ToString());
                            // Distance is current odometer minus the previous reading: 15200 and
                            // 14800 give 400; with Cantidad 50, Rendimiento is 400 / 50 = 8. A
                            // zero or negative quantity skips the division and leaves Rendimiento
                            // at its default.
                            itemLista.DistanciaRecorrida = itemLista.Odometro - itemLista.OdometroAnterior;
                            if (itemLista.Cantidad > 0)
                                itemLista.Rendimiento = itemLista.DistanciaRecorrida / itemLista.Cantidad;

                            // Rows arrive sorted by company, branch and vehicle, so a change of id
                            // starts new totals. Example for one vehicle: 20 x 50 = 1000 then 21 x
                            // 40 = 840 give running costs 1000 and 1840; distances 400 then 350
                            // give 400 and 750. Each item receives the totals as of its own row.
                            if (idVehiculo != itemLista.Vehiculo.Id)
                            {
                                Distancia = 0;
                                Costo = 0;
                            }

                            Costo = Costo + (itemLista.Costo * itemLista.Cantidad);
                            Distancia = Distancia + itemLista.DistanciaRecorrida;
                            itemLista.CostoAcum = itemLista.CostoAcum + Costo;
                            itemLista.DistanciaRecorridaAcum += Distancia;
                            idVehiculo = itemLista.Vehiculo.Id;

                            miListaEntidades.Add(itemLista);
                            
                        }
                    }
                    parametrosReporteDTO.Titulo = titulo;
                    parametrosReporteDTO.TipoReporte = "true";
                    parametrosReporteDTO.Hql = "";
                    parametrosReporteDTO.IsTotalesDetalles = "";
                    parametrosReporteDTO.NombrePantalla = "RendimientoVehiculos";
                    parametrosReporteDTO.NumeroCeros = "";
                    parametrosReporteDTO.Entidad = "RendimientoVehiculos";                    
                    // The rows travel inside ListObject of the settings object rather than under a
                    // separate key.
                    parametrosReporteDTO.ListObject = miListaEntidades;



                    // Only ImpresionParametros is set; ImpresionListObject keeps whatever an
                    // earlier report left there.
                    Session.Add("ImpresionParametros", parametrosReporteDTO);

                    return new JsonDataResult("{success:true}");
                }


        /// <summary>
        /// Monthly per-vehicle report for one year: the where text and year go to the vehicle
        /// service, whose list becomes ListObject. The title is titulo, " DEL " and the year;
        /// ExtraParams is ordenado and saltoSucursal joined by a pipe, so 2 and "true" give
        /// "2|true". saltoSucursal must be non-null because ToString is called on it.
        /// </summary>
        [SessionPerRequestFilter()]
        public ActionResult VehiculoAnualizadoPorMeses(string where, string titulo, int ordenado, int ordenadoDespues, string anio, string saltoSucursal, string lineas)
        {
            ParametrosReporteDTO parametrosReporteDTO = new ParametrosReporteDTO();



            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosVehiculo serviciosVehiculo = (IServiciosVehiculo)ctx.GetObject("ServiciosVehiculo");
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");


            
      
            parametrosReporteDTO.Titulo = titulo + " DEL " + anio;

            parametrosReporteDTO.TipoReporte = "true";
            parametrosReporteDTO.Hql = "";
            parametrosReporteDTO.IsTotalesDetalles = "";
            parametrosReporteDTO.NombrePantalla = "VehiculoAnualizadoMeses";
            parametrosReporteDTO.NumeroCeros = "";
            parametrosReporteDTO.ExtraParams = "" + ordenado.ToString() + "|" + saltoSucursal.ToString();
            parametrosReporteDTO.Entidad = "VehiculoAnualizadoMeses";
            parametrosReporteDTO.ListObject = serviciosVehiculo.VehiculoAnualizadoMensual(where, anio);

            // Only the settings key is written; the rows ride in ListObject.
            Session.Add("ImpresionParametros", parametrosReporteDTO);

            return new JsonDataResult("{success:true}");
        }


/// <summary>
/// Two-year comparison variant: the service receives where and both years, the title names both,
/// and ExtraParams carries them as "anio|anio2". anio and anio2 must be non-null for their ToString
/// calls.
/// </summary>
[SessionPerRequestFilter()]
        public ActionResult VehiculoAnualizado(string where, string titulo, int ordenado, int ordenadoDespues, string anio, string anio2, string saltoSucursal)
        {
            ParametrosReporteDTO parametrosReporteDTO = new ParametrosReporteDTO();



            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosVehiculo serviciosVehiculo = (IServiciosVehiculo)ctx.GetObject("ServiciosVehiculo");
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
 
      
            parametrosReporteDTO.Titulo = titulo + " DEL " + anio + " Y " + anio2;

            parametrosReporteDTO.TipoReporte = "true";
            parametrosReporteDTO.Hql = "";
            parametrosReporteDTO.IsTotalesDetalles = "";
            parametrosReporteDTO.NombrePantalla = "VehiculoAnualizado";
            parametrosReporteDTO.NumeroCeros = "";
            parametrosReporteDTO.ExtraParams = "" + anio.ToString() + "|" + anio2.ToString();
            parametrosReporteDTO.Entidad = "VehiculoAnualizado";
            parametrosReporteDTO.ListObject = serviciosVehiculo.VehiculoAnualizado(where, anio, anio2);

            Session.Add("ImpresionParametros", parametrosReporteDTO);

            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Prints the service alerts without filters: the vehicle service is called with an empty
        /// where and an empty date. As a void action it sends an empty response; the list and fixed
        /// settings go under both session keys.
        /// </summary>
        [SessionPerRequestFilter()]
        public void ImprimirServicios()
        {
            
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosVehiculo serviciosVehiculo = (IServiciosVehiculo)ctx.GetObject("ServiciosVehiculo");

            IList<AlertasMantenimientoVehiculos> listaVehiculos = serviciosVehiculo.ObtenerVehiculosServicios("","");
            
            
            ParametrosReporteDTO ordenReportes = new ParametrosReporteDTO ();
            ordenReportes.Titulo = "Servicios Programados Vencidos o por Vencer";
            ordenReportes.TipoReporte = "true";
            ordenReportes.Entidad = "ServicioVehiculoTablero";
            ordenReportes.Reporte = "ServicioVehiculoTablero";
            ordenReportes.Hql = "";
            ordenReportes.ExtraParams = "";
            ordenReportes.IsTotalesDetalles = "";
            ordenReportes.NombrePantalla = "";
            ordenReportes.NumeroCeros = "";
            ordenReportes.OcultarEncabezados = false;
            Session.Add("ImpresionParametros", ordenReportes);

            Session.Add("ImpresionListObject", listaVehiculos);
        }
        /// <summary>
        /// Maintenance verifier: in the first pipe-separated element, part 1 is the date, 4 the
        /// mode, 7 the where clause, 0 and 8 the title. Mode "1" asks the service for maintenance
        /// services filtered by where and date; any other mode loads insurance alerts and ignores
        /// both. The list is sorted by company, branch and PersonalVehiculoClave, then stored both
        /// in ListObject and under ImpresionListObject.
        /// </summary>
        [TransaccionSinBloqueos()]
        public ActionResult VerificadorServiciosMantenimiento(string[] parametrosSL)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            IServiciosVehiculo serviciosVehiculo = (IServiciosVehiculo)ctx.GetObject("ServiciosVehiculo");
            //Obtenemos los parametros
            string fecha = parametrosSL[0].Split('|')[1];
            string esMantenimiento = parametrosSL[0].Split('|')[4];
            string where = parametrosSL[0].Split('|')[7];


            //Obtención del reporte
            IList<AlertasMantenimientoVehiculos> listaVehiculos = new List<AlertasMantenimientoVehiculos>();

            if (esMantenimiento == "1")
            {
                listaVehiculos = serviciosVehiculo.ObtenerVehiculosServicios(where, fecha);

            }
            else
            {
                listaVehiculos = serviciosVehiculo.ObtenerAlertasMantenimientoVehiculosSeguro();
            }
            //Orden Final
            listaVehiculos = listaVehiculos.OrderBy(P => P.EmpresaClave).ThenBy(p => p.SucursalClave).ThenBy(p => p.PersonalVehiculoClave).ToList();



            ParametrosReporteDTO parametrosReporte = new ParametrosReporteDTO();
            // The title is part 0 in upper case followed directly by part 8 with no separator; the
            // entity name follows the mode while the layout name stays fixed.
            parametrosReporte.Titulo = parametrosSL[0].Split('|')[0].ToUpper() + parametrosSL[0].Split('|')[8].ToString().ToString();
            parametrosReporte.TipoReporte = "true";
            if (esMantenimiento == "1") { parametrosReporte.Entidad = "VerificadorServiciosMantenimiento"; } else { parametrosReporte.Entidad = "VerificadorServiciosSeguro"; }
            parametrosReporte.Reporte = "VerificadorServiciosMantenimiento";
            parametrosReporte.Hql = "";
            parametrosReporte.ExtraParams = "";
            parametrosReporte.IsTotalesDetalles = "";
            parametrosReporte.NombrePantalla = "";
            parametrosReporte.NumeroCeros = "";
            parametrosReporte.OcultarEncabezados = false;
            parametrosReporte.ListObject = listaVehiculos;


            Session.Add("ImpresionParametros", parametrosReporte);
            Session.Add("ImpresionListObject", listaVehiculos);

            return new JsonDataResult("{success:true}");            
        }


        /// <summary>
        /// Tire report: one row per vehicle with up to 14 tire slots. The where clause, with
        /// v.Empresa.Clave and v.Sucursal.Clave rewritten to e.clave and s.clave, must carry its
        /// own where keyword. For each filled slot a line is appended to multi-line text fields, so
        /// one report row lists a vehicle's tires one per line. Void action; results go under both
        /// session keys.
        /// </summary>
        [SessionPerRequestFilter()]
            public void GuardarParametrosVehiculosLlantas(string where)
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosVehiculo serviciosVehiculo = (IServiciosVehiculo)ctx.GetObject("ServiciosVehiculo");
                IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
                SqlTransaction tx = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

                where = where.Replace("v.Empresa.Clave","e.clave");
                where = where.Replace("v.Sucursal.Clave", "s.clave");
                IList<VehiculosLlantas> lista = new List<VehiculosLlantas>();

                // Column layout: 0 to 5 company, branch and vehicle; tire slot n (1 to 14) takes
                // eight columns starting at 6 + 8(n-1), in the order clave, nombre, medida,
                // rendimiento, costo, odometroInicial, fecha, Vida; 118 is v.odometro; 119 to 132
                // are the CostoRenovacion values of slots 1 to 14. Example: slot 3 starts at 22,
                // its cost is 26, odometroInicial 27, renovation cost 121.
                string sql = @" select e.clave,e.nombre,s.clave,s.nombre,v.clave,v.nombre,
  l1.clave,l1.nombre,l1.medida,l1.rendimiento,l1.costo,l1.odometroInicial,l1.fecha,l1.Vida,
  l2.clave,l2.nombre,l2.medida,l2.rendimiento,l2.costo,l2.odometroInicial,l2.fecha,l2.Vida,
  l3.clave,l3.nombre,l3.medida,l3.rendimiento,l3.costo,l3.odometroInicial,l3.fecha,l3.Vida,
  l4.clave,l4.nombre,l4.medida,l4.rendimiento,l4.costo,l4.odometroInicial,l4.fecha,l4.Vida,
  l5.clave,l5.nombre,l5.medida,l5.rendimiento,l5.costo,l5.odometroInicial,l5.fecha,l5.Vida,
  l6.clave,l6.nombre,l6.medida,l6.rendimiento,l6.costo,l6.odometroInicial,l6.fecha,l6.Vida,
  l7.clave,l7.nombre,l7.medida,l7.rendimiento,l7.costo,l7.odometroInicial,l7.fecha,l7.Vida,
  l8.clave,l8.nombre,l8.medida,l8.rendimiento,l8.costo,l8.odometroInicial,l8.fecha,l8.Vida,
  l9.clave,l9.nombre,l9.medida,l9.rendimiento,l9.costo,l9.odometroInicial,l9.fecha,l9.Vida,
  l10.clave,l10.nombre,l10.medida,l10.rendimiento,l10.costo,l10.odometroInicial,l10.fecha,l10.Vida,
  l11.clave,l11.nombre,l11.medida,l11.rendimiento,l11.costo,l11.odometroInicial,l11.fecha,l11.Vida,
  l12.clave,l12.nombre,l12.medida,l12.rendimiento,l12.costo,l12.odometroInicial,l12.fecha,l12.Vida,
  l13.clave,l13.nombre,l13.medida,l13.rendimiento,l13.costo,l13.odometroInicial,l13.fecha,l13.Vida,
  l14.clave,l14.nombre,l14.medida,l14.rendimiento,l14.costo,l14.odometroInicial,l14.fecha,l14.Vida,
  v.odometro,
  l1.CostoRenovacion,l2.CostoRenovacion,l3.CostoRenovacion,l4.CostoRenovacion,l5.CostoRenovacion,l6.CostoRenovacion,l7.CostoRenovacion,
l8.CostoRenovacion,l9.CostoRenovacion,l10.CostoRenovacion,l11.CostoRenovacion,l12.CostoRenovacion,l13.CostoRenovacion,l14.CostoRenovacion

  from tblVehiculos as v
  inner join tblEmpresas as e on e.id = v.idEmpresa
  inner join tblSucursales as s on s.id = v.idSucursal
  left join tblLlantas as l1 on l1.id = v.idLlanta1
  left join tblLlantas as l2 on l2.id = v.idLlanta2
  left join tblLlantas as l3 on l3.id = v.idLlanta3 
  left join tblLlantas as l4 on l4.id = v.idLlanta4
  left join tblLlantas as l5 on l5.id = v.idLlanta5
  left join tblLlantas as l6 on l6.id = v.idLlanta6
  left join tblLlantas as l7 on l7.id = v.idLlanta7
  left join tblLlantas as l8 on l8.id = v.idLlanta8
  left join tblLlantas as l9 on l9.id = v.idLlanta9
  left join tblLlantas as l10 on l10.id = v.idLlanta10
  left join tblLlantas as l11 on l11.id = v.idLlanta11
  left join tblLlantas as l12 on l12.id = v.idLlanta12
  left join tblLlantas as l13 on l13.id = v.idLlanta13
  left join tblLlantas as l14 on l14.id = v.idLlanta14
";

                // Vehicles are listed in company, branch and vehicle key order; the where text
                // sits between the last join and this order by.
                DataTable dt = serviciosBaseDatos.ObtenerDataTable(tx, sql + where + " order by e.clave asc,s.clave asc,v.clave asc" );

                //Las entidades a mostrar por pantalla
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        VehiculosLlantas item = new VehiculosLlantas();
                        item.EmpresaClave = int.Parse(row[0].ToString()); 
                        item.EmpresaNombre = row[1].ToString(); 
                        item.SucursalClave = int.Parse(row[2].ToString()); 
                        item.SucursalNombre = row[3].ToString(); 
                        item.VehiculoClave = int.Parse(row[4].ToString()); 
                        item.VehiculoNombre = row[5].ToString();
                        // The vehicle's current odometer, used by all of its slots below.
                        item.OdometroActual += row[118] != null ? decimal.Parse(row[118].ToString()) : 0;
                        // Slot 1, clave at 6. Cost is purchase cost (10) plus renovation (119);
                        // Rendimiento is current odometer minus the odometer recorded at mounting
                        // (11); CostoKilometro is Rendimiento divided by cost, 0 when cost is 0.
                        // Example: odometer 50000, mounted at 30000, cost 2000 + 500 give
                        // Rendimiento 20000 and 20000 / 2500 = 8. Each appended piece ends in a
                        // newline so the fields stay aligned line by line.
                        if (!string.IsNullOrEmpty(row[6].ToString()))
                        {
                            decimal costo = (row[10] != null ? decimal.Parse(row[10].ToString()) : 0) + (row[119] != null ? decimal.Parse(row[119].ToString()) : 0);
                            // odometroInicial is parsed as int, so it must be whole-number text.
                            decimal rendimiento =  item.OdometroActual - (row[11] != null ? int.Parse(row[11].ToString()) : 0);

                            item.LlantaClave = item.LlantaClave + row[6].ToString() + "\n";
                            item.LlantaNombre = item.LlantaNombre + row[7].ToString() + "\n";
                            item.Costo = item.Costo + costo.ToString("##0.00") + "\n";
                            item.OdometroInicial = item.OdometroInicial + (row[11] != null ? row[11].ToString() : "") + "\n";
                            // Fecha is shown as dd/MM/yyyy; an empty column still adds an empty
                            // line so the other fields stay aligned.
                            item.Fecha = item.Fecha + (row[12] != null ? row[12].ToString() != "" ? DateTime.Parse(row[12].ToString()).ToString("dd/MM/yyyy") : "" : "") + "\n";
                            item.Vida = item.Vida + (row[13] != null ? row[13].ToString() : "") + "\n";
                            item.Rendimiento = item.Rendimiento + rendimiento.ToString() + "\n";
                            item.CostoKilometro = item.CostoKilometro + (costo == 0 ? 0 : rendimiento / costo).ToString() + "\n";
                            item.Odometro = item.Odometro + item.OdometroActual + "\n";
                        }
                        // Slot 2: columns 14 to 21, renovation cost in 120.
                        if (!string.IsNullOrEmpty(row[14].ToString()))
                        {
                            decimal costo = (row[18] != null ? decimal.Parse(row[18].ToString()) : 0) + (row[120] != null ? decimal.Parse(row[120].ToString()) : 0);
                            decimal rendimiento = item.OdometroActual - (row[19] != null ? int.Parse(row[19].ToString()) : 0);

                            item.LlantaClave = item.LlantaClave + row[14].ToString() + "\n";
                            item.LlantaNombre = item.LlantaNombre + row[15].ToString() + "\n";
                            item.Costo = item.Costo + costo.ToString("##0.00") + "\n";
                            item.OdometroInicial = item.OdometroInicial + (row[19] != null ? row[19].ToString() : "") + "\n";
                            item.Fecha = item.Fecha + (row[20] != null ? row[20].ToString() != "" ? DateTime.Parse(row[20].ToString()).ToString("dd/MM/yyyy") : "" : "") + "\n";
                            item.Vida = item.Vida + (row[21] != null ? row[21].ToString() : "") + "\n";
                            item.Rendimiento = item.Rendimiento + rendimiento.ToString() + "\n";
                            item.CostoKilometro = item.CostoKilometro + (costo == 0 ? 0 : rendimiento / costo).ToString() + "\n";
                            item.Odometro = item.Odometro + item.OdometroActual + "\n";
                        }
                        // Slot 3: columns 22 to 29, renovation cost in 121.
                        if (!string.IsNullOrEmpty(row[22].ToString()))
                        {
                            decimal costo = (row[26] != null ? decimal.Parse(row[26].ToString()) : 0) + (row[121] != null ? decimal.Parse(row[121].ToString()) : 0);
                            decimal rendimiento = item.OdometroActual - (row[27] != null ? int.Parse(row[27].ToString()) : 0);

                            item.LlantaClave = item.LlantaClave + row[22].ToString() + "\n";
                            item.LlantaNombre = item.LlantaNombre + row[23].ToString() + "\n";
                            item.Costo = item.Costo + costo.ToString("##0.00") + "\n";
                            item.OdometroInicial = item.OdometroInicial + (row[27] != null ? row[27].ToString() : "") + "\n";
                            item.Fecha = item.Fecha + (row[28] != null ? row[28].ToString() != "" ? DateTime.Parse(row[28].ToString()).ToString("dd/MM/yyyy") : "" : "") + "\n";
                            item.Vida = item.Vida + (row[29] != null ? row[29].ToString() : "") + "\n";
                            item.Rendimiento = item.Rendimiento + rendimiento.ToString() + "\n";
                            item.CostoKilometro = item.CostoKilometro + (costo == 0 ? 0 : rendimiento / costo).ToString() + "\n";
                            item.Odometro = item.Odometro + item.OdometroActual + "\n";
                        }
                        // Slot 4: columns 30 to 37, renovation cost in 122.
                        if (!string.IsNullOrEmpty(row[30].ToString()))
                        {
                            decimal costo = (row[34] != null ? decimal.Parse(row[34].ToString()) : 0) + (row[122] != null ? decimal.Parse(row[122].ToString()) : 0);
                            decimal rendimiento = item.OdometroActual - (row[35] != null ? int.Parse(row[35].ToString()) : 0);

                            item.LlantaClave = item.LlantaClave + row[30].ToString() + "\n";
                            item.LlantaNombre = item.LlantaNombre + row[31].ToString() + "\n";
                            item.Costo = item.Costo + costo.ToString("##0.00") + "\n";
                            item.OdometroInicial = item.OdometroInicial + (row[35] != null ? row[35].ToString() : "") + "\n";
                            item.Fecha = item.Fecha + (row[36] != null ? row[36].ToString() != "" ? DateTime.Parse(row[36].ToString()).ToString("dd/MM/yyyy") : "" : "") + "\n";
                            item.Vida = item.Vida + (row[37] != null ? row[37].ToString() : "") + "\n";
                            item.Rendimiento = item.Rendimiento + rendimiento.ToString() + "\n";
                            item.CostoKilometro = item.CostoKilometro + (costo == 0 ? 0 : rendimiento / costo).ToString() + "\n";
                            item.Odometro = item.Odometro + item.OdometroActual + "\n";
                        }
                        // Slot 5: columns 38 to 45, renovation cost in 123.
                        if (!string.IsNullOrEmpty(row[38].ToString()))
                        {
                            decimal costo = (row[42] != null ? decimal.Parse(row[42].ToString()) : 0) + (row[123] != null ? decimal.Parse(row[123].ToString()) : 0);
                            decimal rendimiento = item.OdometroActual - (row[43] != null ? int.Parse(row[43].ToString()) : 0);

                            item.LlantaClave = item.LlantaClave + row[38].ToString() + "\n";
                            item.LlantaNombre = item.LlantaNombre + row[39].ToString() + "\n";
                            item.Costo = item.Costo + costo.ToString("##0.00") + "\n";
                            item.OdometroInicial = item.OdometroInicial + (row[43] != null ? row[43].ToString() : "") + "\n";
                            item.Fecha = item.Fecha + (row[44] != null ? row[44].ToString() != "" ? DateTime.Parse(row[44].ToString()).ToString("dd/MM/yyyy") : "" : "") + "\n";
                            item.Vida = item.Vida + (row[45] != null ? row[45].ToString() : "") + "\n";
                            item.Rendimiento = item.Rendimiento + rendimiento.ToString() + "\n";
                            item.CostoKilometro = item.CostoKilometro + (costo == 0 ? 0 : rendimiento / costo).ToString() + "\n";
                            item.Odometro = item.Odometro + item.OdometroActual + "\n";
                        }
                        // Slot 6: columns 46 to 53, renovation cost in 124.
                        if (!string.IsNullOrEmpty(row[46].ToString()))
                        {
                            decimal costo = (row[50] != null ? decimal.Parse(row[50].ToString()) : 0) + (row[124] != null ? decimal.Parse(row[124].ToString()) : 0);
                            decimal rendimiento = item.OdometroActual - (row[51] != null ? int.Parse(row[51].ToString()) : 0);

                            item.LlantaClave = item.LlantaClave + row[46].ToString() + "\n";
                            item.LlantaNombre = item.LlantaNombre + row[47].ToString() + "\n";
                            item.Costo = item.Costo + costo.ToString("##0.00") + "\n";
                            item.OdometroInicial = item.OdometroInicial + (row[51] != null ? row[51].ToString() : "") + "\n";
                            item.Fecha = item.Fecha + (row[52] != null ? row[52].ToString() != "" ? DateTime.Parse(row[52].ToString()).ToString("dd/MM/yyyy") : "" : "")+ "\n";
                            item.Vida = item.Vida + (row[53] != null ? row[53].ToString() : "") + "\n";
                            // rendimiento is appended without ToString here; string concatenation
                            // converts the decimal the same way.
                            item.Rendimiento = item.Rendimiento + rendimiento + "\n";
                            item.CostoKilometro = item.CostoKilometro + (costo == 0 ? 0 : rendimiento / costo).ToString() + "\n";
                            item.Odometro = item.Odometro + item.OdometroActual + "\n";
                        }
                        // Slot 7: columns 54 to 61, renovation cost in 125.
                        if (!string.IsNullOrEmpty(row[54].ToString()))
                        {
                            decimal costo = (row[58] != null ? decimal.Parse(row[58].ToString()) : 0) + (row[125] != null ? decimal.Parse(row[125].ToString()) : 0);
                            decimal rendimiento = item.OdometroActual - (row[59] != null ? int.Parse(row[59].ToString()) : 0);

                            item.LlantaClave = item.LlantaClave + row[54].ToString() + "\n";
                            item.LlantaNombre = item.LlantaNombre + row[55].ToString() + "\n";
                            item.Costo = item.Costo + costo.ToString("##0.00") + "\n";
                            item.OdometroInicial = item.OdometroInicial + (row[59] != null ? row[59].ToString() : "") + "\n";
                            item.Fecha = item.Fecha + (row[60] != null ? row[60].ToString() != "" ? DateTime.Parse(row[60].ToString()).ToString("dd/MM/yyyy") : "" : "") + "\n";
                            item.Vida = item.Vida + (row[61] != null ? row[61].ToString() : "") + "\n";
                            item.Rendimiento = item.Rendimiento + rendimiento + "\n";
                            item.CostoKilometro = item.CostoKilometro + (costo == 0 ? 0 : rendimiento / costo).ToString() + "\n";
                            item.Odometro = item.Odometro + item.OdometroActual + "\n";
                        }
                        // Slot 8: columns 62 to 69, renovation cost in 126.
                        if (!string.IsNullOrEmpty(row[62].ToString()))
                        {
                            decimal costo = (row[66] != null ? decimal.Parse(row[66].ToString()) : 0) + (row[126] != null ? decimal.Parse(row[126].ToString()) : 0);
                            decimal rendimiento = item.OdometroActual - (row[67] != null ? int.Parse(row[67].ToString()) : 0);

                            item.LlantaClave = item.LlantaClave + row[62].ToString() + "\n";
                            item.LlantaNombre = item.LlantaNombre + row[63].ToString() + "\n";
                            item.Costo = item.Costo + costo.ToString("##0.00") + "\n";
                            item.OdometroInicial = item.OdometroInicial + (row[67] != null ? row[67].ToString() : "") + "\n";
                            item.Fecha = item.Fecha + (row[68] != null ? row[68].ToString() != "" ? DateTime.Parse(row[68].ToString()).ToString("dd/MM/yyyy") : "" : "") + "\n";
                            item.Vida = item.Vida + (row[69] != null ? row[69].ToString() : "") + "\n";
                            item.Rendimiento = item.Rendimiento + rendimiento + "\n";
                            item.CostoKilometro = item.CostoKilometro + (costo == 0 ? 0 : rendimiento / costo).ToString() + "\n";
                            item.Odometro = item.Odometro + item.OdometroActual + "\n";
                        }
                        // Slot 9: columns 70 to 77, renovation cost in 127.
                        if (!string.IsNullOrEmpty(row[70].ToString()))
                        {
                            decimal costo = (row[74] != null ? decimal.Parse(row[74].ToString()) : 0) + (row[127] != null ? decimal.Parse(row[127].ToString()) : 0);
                            decimal rendimiento = item.OdometroActual - (row[75] != null ? int.Parse(row[75].ToString()) : 0);

                            item.LlantaClave = item.LlantaClave + row[70].ToString() + "\n";
                            item.LlantaNombre = item.LlantaNombre + row[71].ToString() + "\n";
                            item.Costo = item.Costo + costo.ToString("##0.00") + "\n";
                            item.OdometroInicial = item.OdometroInicial + (row[75] != null ? row[75].ToString() : "") + "\n";
                            item.Fecha = item.Fecha + (row[76] != null ? row[76].ToString() != "" ? DateTime.Parse(row[76].ToString()).ToString("dd/MM/yyyy") : "" : "") + "\n";
                            item.Vida = item.Vida + (row[77] != null ? row[77].ToString() : "") + "\n";
                            item.Rendimiento = item.Rendimiento + rendimiento + "\n";
                            item.CostoKilometro = item.CostoKilometro + (costo == 0 ? 0 : rendimiento / costo).ToString() + "\n";
                            item.Odometro = item.Odometro + item.OdometroActual + "\n";
                        }
                        // Slot 10: columns 78 to 85, renovation cost in 128.
                        if (!string.IsNullOrEmpty(row[78].ToString()))
                        {
                            decimal costo = (row[82] != null ? decimal.Parse(row[82].ToString()) : 0) + (row[128] != null ? decimal.Parse(row[128].ToString()) : 0);
                            decimal rendimiento = item.OdometroActual - (row[83] != null ? int.Parse(row[83].ToString()) : 0);

                            item.LlantaClave = item.LlantaClave + row[78].ToString() + "\n";
                            item.LlantaNombre = item.LlantaNombre + row[79].ToString() + "\n";
                            item.Costo = item.Costo + costo.ToString("##0.00") + "\n";
                            item.OdometroInicial = item.OdometroInicial + (row[83] != null ? row[83].ToString() : "") + "\n";
                            item.Fecha = item.Fecha + (row[84] != null ? row[84].ToString() != "" ? DateTime.Parse(row[84].ToString()).ToString("dd/MM/yyyy") : "" : "") + "\n";
                            item.Vida = item.Vida + (row[85] != null ? row[85].ToString() : "") + "\n";
                            item.Rendimiento = item.Rendimiento + rendimiento + "\n";
                            item.CostoKilometro = item.CostoKilometro + (costo == 0 ? 0 : rendimiento / costo).ToString() + "\n";
                            item.Odometro = item.Odometro + item.OdometroActual + "\n";

 
                        }
                        // Slot 11: columns 86 to 93, renovation cost in 129.
                        if (!string.IsNullOrEmpty(row[86].ToString()))
                        {
                            decimal costo = (row[90] != null ? decimal.Parse(row[90].ToString()) : 0) + (row[129] != null ? decimal.Parse(row[129].ToString()) : 0);
                            decimal rendimiento = item.OdometroActual - (row[91] != null ? int.Parse(row[91].ToString()) : 0);

                            item.LlantaClave = item.LlantaClave + row[86].ToString() + "\n";
                            item.LlantaNombre = item.LlantaNombre + row[87].ToString() + "\n";
                            item.Costo = item.Costo + costo.ToString("##0.00") + "\n";
                            item.OdometroInicial = item.OdometroInicial + (row[91] != null ? row[91].ToString() : "") + "\n";
                            item.Fecha = item.Fecha + (row[92] != null ? row[92].ToString() != "" ? DateTime.Parse(row[92].ToString()).ToString("dd/MM/yyyy") : "" : "") + "\n";
                            item.Vida = item.Vida + (row[93] != null ? row[93].ToString() : "") + "\n";
                            item.Rendimiento = item.Rendimiento + rendimiento + "\n";
                            item.CostoKilometro = item.CostoKilometro + (costo == 0 ? 0 : rendimiento / costo).ToString() + "\n";
                            item.Odometro = item.Odometro + item.OdometroActual + "\n";
                        }
                        // Slot 12: columns 94 to 101, renovation cost in 130.
                        if (!string.IsNullOrEmpty(row[94].ToString()))
                        {
                            decimal costo = (row[98] != null ? decimal.Parse(row[98].ToString()) : 0) + (row[130] != null ? decimal.Parse(row[130].ToString()) : 0);
                            decimal rendimiento = item.OdometroActual - (row[99] != null ? int.Parse(row[99].ToString()) : 0);

                            item.LlantaClave = item.LlantaClave + row[94].ToString() + "\n";
                            item.LlantaNombre = item.LlantaNombre + row[95].ToString() + "\n";
                            item.Costo = item.Costo + costo.ToString("##0.00") + "\n";
                            item.OdometroInicial = item.OdometroInicial + (row[99] != null ? row[99].ToString() : "") + "\n";
                            item.Fecha = item.Fecha + (row[100] != null ? row[100].ToString() != "" ? DateTime.Parse(row[100].ToString()).ToString("dd/MM/yyyy") : "" : "") + "\n";
                            item.Vida = item.Vida + (row[101] != null ? row[101].ToString() : "") + "\n";
                            item.Rendimiento = item.Rendimiento + rendimiento + "\n";
                            item.CostoKilometro = item.CostoKilometro + (costo == 0 ? 0 : rendimiento / costo).ToString() + "\n";
                            item.Odometro = item.Odometro + item.OdometroActual + "\n";
                        }
                        // Slot 13: columns 102 to 109, renovation cost in 131.
                        if (!string.IsNullOrEmpty(row[102].ToString()))
                        {
                            decimal costo = (row[106] != null ? decimal.Parse(row[106].ToString()) : 0) + (row[131] != null ? decimal.Parse(row[131].ToString()) : 0);
                            decimal rendimiento = item.OdometroActual - (row[107] != null ? int.Parse(row[107].ToString()) : 0);

                            item.LlantaClave = item.LlantaClave + row[102].ToString() + "\n";
                            item.LlantaNombre = item.LlantaNombre + row[103].ToString() + "\n";
                            item.Costo = item.Costo + costo.ToString("##0.00") + "\n";
                            item.OdometroInicial = item.OdometroInicial + (row[107] != null ? row[107].ToString() : "") + "\n";
                            item.Fecha = item.Fecha + (row[108] != null ? row[108].ToString() != "" ? DateTime.Parse(row[108].ToString()).ToString("dd/MM/yyyy") : "" : "") + "\n";
                            item.Vida = item.Vida + (row[109] != null ? row[109].ToString() : "") + "\n";
                            item.Rendimiento = item.Rendimiento + rendimiento + "\n";
                            item.CostoKilometro = item.CostoKilometro + (costo == 0 ? 0 : rendimiento / costo).ToString() + "\n";
                            item.Odometro = item.Odometro + item.OdometroActual + "\n";
                        }
                        // Slot 14: columns 110 to 117, renovation cost in 132.
                        if (!string.IsNullOrEmpty(row[110].ToString()))
                        {
                            decimal costo = (row[114] != null ? decimal.Parse(row[114].ToString()) : 0) + (row[132] != null ? decimal.Parse(row[132].ToString()) : 0);
                            decimal rendimiento = item.OdometroActual - (row[115] != null ? int.Parse(row[115].ToString()) : 0);

                            item.LlantaClave = item.LlantaClave + row[110].ToString() + "\n";
                            item.LlantaNombre = item.LlantaNombre + row[111].ToString() + "\n";
                            item.Costo = item.Costo + costo.ToString("##0.00") + "\n";
                            item.OdometroInicial = item.OdometroInicial + (row[115] != null ? row[115].ToString() : "") + "\n";
                            item.Fecha = item.Fecha + (row[116] != null ? row[116].ToString() != "" ? DateTime.Parse(row[116].ToString()).ToString("dd/MM/yyyy") : "" : "") + "\n";
                            item.Vida = item.Vida + (row[117] != null ? row[117].ToString() : "") + "\n";
                            item.Rendimiento = item.Rendimiento + rendimiento + "\n";
                            item.CostoKilometro = item.CostoKilometro + (costo == 0 ? 0 : rendimiento / costo).ToString() + "\n";
                            item.Odometro = item.Odometro + item.OdometroActual + "\n";
                        }
                        // The item is added even when no slot is filled, so vehicles without tires
                        // still appear with empty tire fields.
                        lista.Add(item);
                    }
                }

                // Fixed settings; VehiculoLlantas names both the entity and the layout.
                ParametrosReporteDTO ordenReportes = new ParametrosReporteDTO();
                ordenReportes.Titulo = "Llantas de los vehículos";
                ordenReportes.TipoReporte = "true";
                ordenReportes.Entidad = "VehiculoLlantas";
                ordenReportes.Reporte = "VehiculoLlantas";
                ordenReportes.Hql = "";
                ordenReportes.ExtraParams = "";
                ordenReportes.IsTotalesDetalles = "";
                ordenReportes.NombrePantalla = "";
                ordenReportes.NumeroCeros = "";
                ordenReportes.OcultarEncabezados = false;
                Session.Add("ImpresionParametros", ordenReportes);

                Session.Add("ImpresionListObject", lista);
            }

            /// <summary>
            /// Registration-card alert report: fetches the service's list with no parameters and
            /// stores it with fixed settings under both session keys; void action.
            /// </summary>
            [SessionPerRequestFilter()]
            public void ImprimirTarjetaCirculacion()
            {

                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosVehiculo serviciosVehiculo = (IServiciosVehiculo)ctx.GetObject("ServiciosVehiculo");

                IList<AlertasMantenimientoVehiculos> listaVehiculos = serviciosVehiculo.ObtenerAlertasTarjetaCirculacion();

                ParametrosReporteDTO ordenReportes = new ParametrosReporteDTO();
                ordenReportes.Titulo = "Tarjeta de Circulacion Vencidas o por Vencer";
                ordenReportes.TipoReporte = "true";
                ordenReportes.Entidad = "TarjetaCirculacionTablero";
                ordenReportes.Reporte = "TarjetaCirculacionTablero";
                ordenReportes.Hql = "";
                ordenReportes.ExtraParams = "";
                ordenReportes.IsTotalesDetalles = "";
                ordenReportes.NombrePantalla = "";
                ordenReportes.NumeroCeros = "";
                ordenReportes.OcultarEncabezados = false;
                Session.Add("ImpresionParametros", ordenReportes);

                Session.Add("ImpresionListObject", listaVehiculos);
            }
            
            /// <summary>
            /// Same pattern for drivers' licence alerts, with its own title, entity and layout
            /// name.
            /// </summary>
            [SessionPerRequestFilter()]
            public void ImprimirLicencias()
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosVehiculo serviciosVehiculo = (IServiciosVehiculo)ctx.GetObject("ServiciosVehiculo");

                IList<AlertasMantenimientoVehiculos> listaVehiculos = serviciosVehiculo.ObtenerAlertasMantenimientoVehiculosLicencia();

                ParametrosReporteDTO ordenReportes = new ParametrosReporteDTO();
                ordenReportes.Titulo = "Licencias del personal Vencidas o por Vencer";
                ordenReportes.TipoReporte = "true";
                ordenReportes.Entidad = "LicenciasTablero";
                ordenReportes.Reporte = "LicenciasTablero";
                ordenReportes.Hql = "";
                ordenReportes.ExtraParams = "";
                ordenReportes.IsTotalesDetalles = "";
                ordenReportes.NombrePantalla = "";
                ordenReportes.NumeroCeros = "";
                ordenReportes.OcultarEncabezados = false;
                Session.Add("ImpresionParametros", ordenReportes);

                Session.Add("ImpresionListObject", listaVehiculos);
            }

            /// <summary>
            /// Same pattern for plate alerts.
            /// </summary>
            [SessionPerRequestFilter()]
            public void ImprimirPlacas()
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosVehiculo serviciosVehiculo = (IServiciosVehiculo)ctx.GetObject("ServiciosVehiculo");

                IList<AlertasMantenimientoVehiculos> listaVehiculos = serviciosVehiculo.ObtenerAlertasMantenimientoVehiculosPlaca();

                ParametrosReporteDTO ordenReportes = new ParametrosReporteDTO();
                ordenReportes.Titulo = "Placas de Vehículos Vencidas o por Vencer";
                ordenReportes.TipoReporte = "true";
                ordenReportes.Entidad = "PlacasTablero";
                ordenReportes.Reporte = "PlacasTablero";
                ordenReportes.Hql = "";
                ordenReportes.ExtraParams = "";
                ordenReportes.IsTotalesDetalles = "";
                ordenReportes.NombrePantalla = "";
                ordenReportes.NumeroCeros = "";
                ordenReportes.OcultarEncabezados = false;
                Session.Add("ImpresionParametros", ordenReportes);

                Session.Add("ImpresionListObject", listaVehiculos);
            }

            /// <summary>
            /// Same pattern for insurance alerts; the list comes from the same service call as the
            /// non-maintenance mode of VerificadorServiciosMantenimiento.
            /// </summary>
            [SessionPerRequestFilter()]
            public void ImprimirSeguros()
            {
                
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosVehiculo serviciosVehiculo = (IServiciosVehiculo)ctx.GetObject("ServiciosVehiculo");

                IList<AlertasMantenimientoVehiculos> listaVehiculos = serviciosVehiculo.ObtenerAlertasMantenimientoVehiculosSeguro();

                ParametrosReporteDTO ordenReportes = new ParametrosReporteDTO();
                ordenReportes.Titulo = "Seguros de Vehículos Vencidos o por Vencer";
                ordenReportes.TipoReporte = "true";
                ordenReportes.Entidad = "SegurosTablero";
                ordenReportes.Reporte = "SegurosTablero";
                ordenReportes.Hql = "";
                ordenReportes.ExtraParams = "";
                ordenReportes.IsTotalesDetalles = "";
                ordenReportes.NombrePantalla = "";
                ordenReportes.NumeroCeros = "";
                ordenReportes.OcultarEncabezados = false;
                Session.Add("ImpresionParametros", ordenReportes);

                Session.Add("ImpresionListObject", listaVehiculos);
            }

            /// <summary>
            /// Moves a vehicle to another company and branch. If the destination has no vehicle
            /// with the same clave, only company and branch change; otherwise the vehicle also gets
            /// the destination's highest clave plus one. These statements use the session
            /// connection string rather than the request transaction. Any error returns
            /// {success:false}.
            /// </summary>
            [SessionPerRequestFilter()]
            public ActionResult CambiarVehiculoEmpresaSucursal(int idVehiculo, int claveActual, int idEmpresaDestino, int idSucusalDestino)
            {

                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");


                try
                {
                    // IF EXISTS selects the text true or false, which bool.Parse turns into the
                    // flag.
                    bool existeExisteVehiculo = bool.Parse(serviciosBaseDatos.ExecuteScalar(sm.cadenaConexion, "IF EXISTS (select id from tblvehiculos where idempresa = " + idEmpresaDestino + " and idSucursal = " + idSucusalDestino + " and clave = " + claveActual + ") BEGIN select 'true' END ELSE select 'false' ").ToString());

                    if (!existeExisteVehiculo)
                    {
                        serviciosBaseDatos.ExecuteNonQuery(
                        sm.cadenaConexion,
                        "update tblVehiculos set idEmpresa = " + idEmpresaDestino + ", idSucursal =  " + idSucusalDestino + " where id = " + idVehiculo,
                        null);
                    }
                    else
                    {
                        // The (int) unboxing needs an SQL int column. Example: destination claves
                        // 1 to 7 with clave 3 already present give new clave 8.
                        int clave = (int)serviciosBaseDatos.ExecuteScalar(sm.cadenaConexion, "select isnull(max(clave),0)+1 from tblvehiculos where idempresa = " + idEmpresaDestino + " and idSucursal = " + idSucusalDestino);
                        serviciosBaseDatos.ExecuteNonQuery(
                            sm.cadenaConexion,
                            "update tblVehiculos set idEmpresa = " + idEmpresaDestino + ", idSucursal =  " + idSucusalDestino + ", clave = " + clave + " where id = " + idVehiculo,
                            null);
                    }


                }
                catch
                {
                    return new JsonDataResult("{success:false}"); 
                }
               
                return new JsonDataResult("{success:true}"); 
            }
            /// <summary>
            /// Delegates cancellation to the load-delivery service; the reply is success unless the
            /// service throws.
            /// </summary>
            [SessionPerRequestFilter()]
            public ActionResult CancelarCargaEntrega(long id)
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosCargaEntrega serviciosCargaEntrega = (IServiciosCargaEntrega)ctx.GetObject("ServiciosCargaEntrega");
                serviciosCargaEntrega.CancelarCargaEntrega(id);

                return new JsonDataResult("{success:true}");
            }

            /// <summary>
            /// Stores the tire history from ObtenerHistoricoLlanta under ImpresionListObject only;
            /// ImpresionParametros is left as it was. GuardarParametrosHistoricoLLantas makes the
            /// same call.
            /// </summary>
            [SessionPerRequestFilter()]
            public ActionResult ComparativoRendimientoAnualizado(string[] parametrosSL)
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosVehiculo serviciosVehiculo = (IServiciosVehiculo)ctx.GetObject("ServiciosVehiculo");

   
                Session.Add("ImpresionListObject", serviciosVehiculo.ObtenerHistoricoLlanta(parametrosSL));

                return new JsonDataResult("{success:true}");
            }

            /// <summary>
            /// Same as ComparativoRendimientoAnualizado: the tire history list goes into the
            /// session and the settings are not touched.
            /// </summary>
            [SessionPerRequestFilter()]
            public ActionResult GuardarParametrosHistoricoLLantas(string[] parametrosSL)
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosVehiculo serviciosVehiculo = (IServiciosVehiculo)ctx.GetObject("ServiciosVehiculo");

               

                Session.Add("ImpresionListObject", serviciosVehiculo.ObtenerHistoricoLlanta(parametrosSL));
                return new JsonDataResult("{success:true}");
            }

            /// <summary>
            /// Battery counterpart, storing the list from ObtenerHistoricoBateria under
            /// ImpresionListObject.
            /// </summary>
            [SessionPerRequestFilter()]
            public ActionResult GuardarParametrosHistoricoBaterias(string[] parametrosSL)
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosVehiculo serviciosVehiculo = (IServiciosVehiculo)ctx.GetObject("ServiciosVehiculo");



                Session.Add("ImpresionListObject", serviciosVehiculo.ObtenerHistoricoBateria(parametrosSL));
                return new JsonDataResult("{success:true}");
            }
    
            /// <summary>
            /// Maps a vehicle tire column name to a fixed position code stored in the history
            /// table. Slots idLlanta1 to idLlanta12 have codes, four per E prefix; idLlanta13,
            /// idLlanta14 and any other name give an empty string, which GuardarHistoricoLlanta
            /// then stores as the position.
            /// </summary>
            public string obtenerPosicion(string propiedad)
            {
                string  posicion = "";
                switch (propiedad)
                {
                    case "idLlanta1":
                        posicion = "E1I2";
                        break;
                    case "idLlanta2":
                        posicion = "E1I1";
                        break;

                    case "idLlanta3":
                        posicion = "E1D1";
                        break;
                    case "idLlanta4":
                        posicion = "E1D2";
                        break;

                    case "idLlanta5":
                        posicion = "E2I2";
                        break;
                    case "idLlanta6":
                        posicion = "E2I1";
                        break;

                    case "idLlanta7":
                        posicion = "E2D1";
                        break;
                    case "idLlanta8":
                        posicion = "E2D2";
                        break;

                    case "idLlanta9":
                        posicion = "E3I2";
                        break;
                    case "idLlanta10":
                        posicion = "E3I1";
                        break;

                    case "idLlanta11":
                        posicion = "E3D1";
                        break;
                    case "idLlanta12":
                        posicion = "E3D2";
                        break;
 

                }

                return posicion;
            }

            /// <summary>
            /// Lists tires available for a vehicle: those not mounted in slots 1 to 12 of any other
            /// vehicle. Tires already on idVehiculo stay in the list, so its current tires can be
            /// reselected. The reply is a ConsultaGenerica list with id, clave, nombre and "clave
            /// nombre"; any error gives {success:false}.
            /// </summary>
            [SessionPerRequestFilter()]
            public ActionResult BuscarLLantasNoAsignadas(int idVehiculo, int idLlanta)
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
                SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

                try
                {

                    // isnull(...,0) matters here: a NULL inside a NOT IN list makes the comparison
                    // unknown and would exclude every tire.
                    string sql = string.Format(@"select l.id,l.clave,l.nombre,l.medida,l.rendimiento,l.costo,l.odometroInicial,l.fecha,l.vida,l.recorrido,
                                               l.milimetros,l.renovacion,l.CostoRenovacion from tblLlantas as l 
          where    l.id  not in (select isnull(v.idLlanta1,0) from tblVehiculos as v where v.id <> {0})
          and l.id not in (select isnull(v.idLlanta2,0) from tblVehiculos as v where v.id <> {0}) 
		      and l.id not in (select isnull(v.idLlanta3,0) from tblVehiculos as v where v.id <> {0}) 
		      and l.id not in (select isnull(v.idLlanta4,0) from tblVehiculos as v where v.id <> {0}) 
		      and l.id not in (select isnull(v.idLlanta5,0) from tblVehiculos as v where v.id <> {0}) 
		      and l.id not in (select isnull(v.idLlanta6,0) from tblVehiculos as v where v.id <> {0}) 
		      and l.id not in (select isnull(v.idLlanta7,0) from tblVehiculos as v where v.id <> {0}) 
		      and l.id not in (select isnull(v.idLlanta8,0) from tblVehiculos as v where v.id <> {0}) 
		      and l.id not in (select isnull(v.idLlanta9,0) from tblVehiculos as v where v.id <> {0}) 
		      and l.id not in (select isnull(v.idLlanta10,0) from tblVehiculos as v where v.id <> {0}) 
		      and l.id not in (select isnull(v.idLlanta11,0) from tblVehiculos as v where v.id <> {0}) 
		      and l.id not in (select isnull(v.idLlanta12,0) from tblVehiculos as v where v.id <> {0})",idVehiculo);
                    DataTable dt = serviciosBaseDatos.ObtenerDataTable(tx, sql);

                    IList < ConsultaGenerica > listaLlantas = new List<ConsultaGenerica>();

                    if (dt.Rows.Count > 0)
                    { 
                   
                        //Las entidades a mostrar por pantalla
                        foreach (DataRow row in dt.Rows)
                        {
                            ConsultaGenerica item = new ConsultaGenerica();
                            item.Clave = row[1].ToString();
                            item.Nombre = row[2].ToString();
                            item.ClaveNombre = row[1].ToString() + " " + row[2].ToString();
                            item.Id = int.Parse(row[0].ToString());
                            
                            listaLlantas.Add(item);                        
                        }
                        // Empty and non-empty results serialise the same way, as a JSON list.
                        return new JsonDataResult(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(listaLlantas, string.Empty));

                    }
                    return new JsonDataResult(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(listaLlantas, string.Empty));

                }
                catch
                {
                    return new JsonDataResult("{success:false}"); ;
                }
            }

    
            /// <summary>
            /// Checks whether tire idLlanta is mounted in slots 1 to 12 of some vehicle; the lookup
            /// is by tire id only. The scalar returns that vehicle's id or 0; if two vehicles hold
            /// the tire, the subquery returns more than one value, SQL Server raises an error and
            /// the catch answers {success:false}.
            /// </summary>
            [SessionPerRequestFilter()]
            public ActionResult BuscarLLantaAsignada(int idVehiculo, int idLlanta)
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
                SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

                try
                {                    

                    int idVehiculoMatch = int.Parse(serviciosBaseDatos.ExecuteScalar(tx,
                   string.Format(@"select isnull((select isnull(id,0) 
                                                                            from tblVehiculos where idLlanta1 = {0} or idLlanta2 = {0} or idLlanta3 = {0} or idLlanta4 = {0} 
                                                                            or idLlanta5 = {0} or idLlanta6 = {0} or idLlanta7 = {0} or idLlanta8 = {0} or idLlanta9 = {0} 
                                                                            or idLlanta10 = {0} or idLlanta11 = {0} or idLlanta12 = {0}),0) ", idLlanta)).ToString());

                    // When mounted, the reply is a failure message naming company, branch and
                    // vehicle; otherwise the method falls through to {success:true}.
                    if (idVehiculoMatch > 0)
                    {
                        string sql = string.Format(@"select e.clave, s.clave, v.clave, v.nombre 
                                                                       from tblVehiculos as v 
                                                                       inner join tblEmpresas as e on e.id  = v.idEmpresa 
                                                                       inner join tblSucursales as s on s.id  = v.idSucursal 
                                                                       where v.id = {0}", idVehiculoMatch);
                        DataTable dt = serviciosBaseDatos.ObtenerDataTable(tx, sql);

                        if (dt.Rows.Count > 0)
                        {

                            //Las entidades a mostrar por pantalla
                            foreach (DataRow row in dt.Rows)
                            {
                                // Returns on the first row; the message places the keys and
                                // vehicle name inside single quotes in the reply text.
                                return new JsonDataResult("{success:false, message:'La LLanta Esta Asignada en el Vehículo: Emp:" + row[0].ToString() + " Suc: " + row[1].ToString() + " Vehículo: " + row[2].ToString() + " " + row[3].ToString() + "'}"); 
                            }
                        }
                    }
                    

                }
                catch
                {
                    return new JsonDataResult("{success:false}"); ;
                }

                return new JsonDataResult("{success:true}"); ;

            }



            /// <summary>
            /// Records a tire change in tblHistoricoLLantas and updates the vehicle slot. propiedad
            /// is the vehicle column (idLlantaN), idLlantaAnt the tire leaving and idLlantaAct the
            /// tire entering, either 0 for none; odometro is the vehicle reading at the change.
            /// Reads use the request transaction, writes the session connection string. Any error
            /// returns {success:false}.
            /// </summary>
            [SessionPerRequestFilter()]
            public ActionResult GuardarHistoricoLlanta(int idVehiculo, int idLlantaAnt, int idLlantaAct, string motivo,string propiedad,int odometro)
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
                SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
                try
                {
                    // propiedad is placed directly into an update statement as a column name, so
                    // it must match idLlanta followed by digits before anything runs.
                    if (!System.Text.RegularExpressions.Regex.IsMatch(propiedad ?? "", "^idLlanta[0-9]+$"))
                        return new JsonDataResult("{success:false}");
                    // Doubling quotes lets motivo sit inside its SQL string literal in the
                    // inserts.
                    motivo = (motivo ?? "").Replace("'", "''");

                    string posicion = obtenerPosicion(propiedad);

                    int odometroLlanta = 0;
                    int odometroAnterior = 0;
                    int odometroLlantaActual = 0;
                    // cont counts history rows in which the incoming tire already appears, as old
                    // or new tire; zero means it has never been recorded.
                    int cont = int.Parse(serviciosBaseDatos.ExecuteScalar(tx, string.Format(@"select count(id) from tblHistoricoLLantas where idLlantaAct = {0} or idLlantaAnt ={0} ", idLlantaAct)).ToString());

                    int contLlantaAnt = 0;

                    // For a real change, the leaving tire's mounting odometer is taken from its
                    // latest history row as new tire; the same read repeats below when cont is
                    // positive.
                    if (idLlantaAnt != idLlantaAct)
                    {
                        contLlantaAnt = int.Parse(serviciosBaseDatos.ExecuteScalar(tx, string.Format(@"select count(id) from tblHistoricoLLantas where idLlantaAct = {0} or idLlantaAnt ={0} ", idLlantaAnt)).ToString());
                        if (contLlantaAnt > 0)
                            odometroAnterior = int.Parse(serviciosBaseDatos.ExecuteScalar(tx, string.Format(@"select top 1 odometroInicial from tblHistoricoLLantas where idLlantaAct = " + idLlantaAnt + " order by id desc")).ToString());
                        
                    }

                    if (cont > 0 && idLlantaAnt != 0)
                        odometroAnterior = int.Parse(serviciosBaseDatos.ExecuteScalar(tx, string.Format(@"select top 1 odometroInicial from tblHistoricoLLantas where idLlantaAct = " + idLlantaAnt + " order by id desc")).ToString());

                    // recorrido of the incoming tire, the distance it already carries.
                    if (idLlantaAct != 0)
                        odometroLlanta = int.Parse(serviciosBaseDatos.ExecuteScalar(tx, string.Format(@"select recorrido from tblLLantas where id = {0} ", idLlantaAct)).ToString());

                    // First-time mount of a tire with no recorded distance: a removal row for the
                    // leaving tire (new tire 0) when there is one, then a row linking old and new
                    // tire; both store odometro as odometroInicial and recorrido 0.
                    if (cont == 0 && odometroLlanta == 0)
                    {
                        if (idLlantaAnt != 0)
                        {
                            serviciosBaseDatos.ExecuteNonQuery(
                            sm.cadenaConexion,
                            string.Format(@" insert into tblHistoricoLLantas (idVehiculo,idUsuario,idLlantaAnt,nombreLlantaAnt,idLlantaAct,nombreLlantaAct,fechaCambio,motivo,posicion,odometroInicial,recorrido) " +
                              " values({0},{1},{2},'{3}',{4},'{5}','{6}','{7}','{8}',{9},{10})", idVehiculo, sm.idUsuario, idLlantaAnt, "", 0, "", DateTime.Now.ToString("yyyyMMdd"), motivo, posicion, odometro, odometroLlanta),
                            null);
                        }
                      
                        serviciosBaseDatos.ExecuteNonQuery(
                            sm.cadenaConexion,
                            string.Format(@" insert into tblHistoricoLLantas (idVehiculo,idUsuario,idLlantaAnt,nombreLlantaAnt,idLlantaAct,nombreLlantaAct,fechaCambio,motivo,posicion,odometroInicial,recorrido) " +
                              " values({0},{1},{2},'{3}',{4},'{5}','{6}','{7}','{8}',{9},{10})", idVehiculo, sm.idUsuario, idLlantaAnt, "", idLlantaAct, "", DateTime.Now.ToString("yyyyMMdd"), motivo, posicion, odometro, odometroLlanta),
                            null);
                       

                    }
                    else
                    {

                        // For a removal, recorrido becomes the distance run by the leaving tire:
                        // odometro 52000 and a mounting reading of 40000 give 12000.
                        if (idLlantaAct == 0)
                        {
                            odometroLlanta = odometro - odometroAnterior;
                        }
                        // A tire already in the history mounted into an empty slot records
                        // recorrido 0.
                        if (idLlantaAct != 0 && idLlantaAnt == 0 && cont > 0)
                        {
                            odometroLlanta = 0;
                        }

                        // On a real change the removal row carries the computed recorrido and the
                        // mounting row recorrido 0; resubmitting the same tire writes a single row
                        // with the current recorrido.
                        if (idLlantaAnt != idLlantaAct)
                        {
                            if (idLlantaAnt != 0)
                            {
                                serviciosBaseDatos.ExecuteNonQuery(
                               sm.cadenaConexion,
                               string.Format(@" insert into tblHistoricoLLantas (idVehiculo,idUsuario,idLlantaAnt,nombreLlantaAnt,idLlantaAct,nombreLlantaAct,fechaCambio,motivo,posicion,odometroInicial,recorrido) " +
                                 " values({0},{1},{2},'{3}',{4},'{5}','{6}','{7}','{8}',{9},{10})", idVehiculo, sm.idUsuario, idLlantaAnt, "", 0, "", DateTime.Now.ToString("yyyyMMdd"), motivo, posicion, odometro, odometroLlanta),
                               null);
                            }
                                 
                            if (idLlantaAct != 0)
                            {
                                serviciosBaseDatos.ExecuteNonQuery(
                                  sm.cadenaConexion,
                                  string.Format(@" insert into tblHistoricoLLantas (idVehiculo,idUsuario,idLlantaAnt,nombreLlantaAnt,idLlantaAct,nombreLlantaAct,fechaCambio,motivo,posicion,odometroInicial,recorrido) " +
                                    " values({0},{1},{2},'{3}',{4},'{5}','{6}','{7}','{8}',{9},{10})", idVehiculo, sm.idUsuario, idLlantaAnt, "", idLlantaAct, "", DateTime.Now.ToString("yyyyMMdd"), motivo, posicion, odometro, 0),
                                  null);
                            }
                        }
                        else
                        {
                            serviciosBaseDatos.ExecuteNonQuery(
                              sm.cadenaConexion,
                              string.Format(@" insert into tblHistoricoLLantas (idVehiculo,idUsuario,idLlantaAnt,nombreLlantaAnt,idLlantaAct,nombreLlantaAct,fechaCambio,motivo,posicion,odometroInicial,recorrido) " +
                                " values({0},{1},{2},'{3}',{4},'{5}','{6}','{7}','{8}',{9},{10})", idVehiculo, sm.idUsuario, idLlantaAnt, "", idLlantaAct, "", DateTime.Now.ToString("yyyyMMdd"), motivo, posicion, odometro, odometroLlanta),
                              null);
                        }
                    }

                    // With an incoming tire the slot column is set to it and the tire's
                    // odometroInicial becomes the vehicle's current odometer, 0 when null; without
                    // one the slot is cleared to null.
                    if (idLlantaAct != 0)
                    {
                        serviciosBaseDatos.ExecuteNonQuery(
                            sm.cadenaConexion,
                            string.Format(" update tblVehiculos set " + propiedad + " = " + idLlantaAct + " where id  = " + idVehiculo + ""),
                            null);

                        serviciosBaseDatos.ExecuteNonQuery(
                            sm.cadenaConexion,
                            string.Format(" update tblLlantas set  odometroInicial = (select isnull(odometro,0) from tblVehiculos where id = " + idVehiculo + ") where id  = " + idLlantaAct + ""),
                            null);
                    }
                    else
                    {
                        serviciosBaseDatos.ExecuteNonQuery(
                            sm.cadenaConexion,
                            string.Format(" update tblVehiculos set " + propiedad + " = null where id  = " + idVehiculo + ""),
                            null);
                    }

                
                }
                catch
                {
                    return new JsonDataResult("{success:false}"); ;
                }

                return new JsonDataResult("{success:true}"); ;

            }



            /// <summary>
            /// Records a battery change and stores the new serial on the vehicle. Quotes in the
            /// three texts are doubled and null becomes empty. The history insert runs first, then
            /// the update of SerieBateria; both use the session connection string. Any error
            /// returns {success:false}.
            /// </summary>
            [SessionPerRequestFilter()]
            public ActionResult GuardarHistoricoBateria(int idVehiculo, string bateriaAnt, string bateriaAct, string motivo)
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

                try
                {
                    bateriaAnt = (bateriaAnt ?? "").Replace("'", "''");
                    bateriaAct = (bateriaAct ?? "").Replace("'", "''");
                    motivo = (motivo ?? "").Replace("'", "''");

                    // fechaCambio is stored as yyyyMMdd text of the server's current date.
                    serviciosBaseDatos.ExecuteNonQuery(
                        sm.cadenaConexion,
                        string.Format(@" insert into tblHistoricoBaterias (idVehiculo,idUsuario,bateriaAnt,bateriaAct,fechaCambio,motivo)  " +
                          " values({0},{1},'{2}','{3}','{4}','{5}')", idVehiculo, sm.idUsuario, bateriaAnt, bateriaAct, DateTime.Now.ToString("yyyyMMdd"), motivo),
                        null);

                    serviciosBaseDatos.ExecuteNonQuery(
                        sm.cadenaConexion,
                        string.Format(" update tblVehiculos set  SerieBateria = '" + bateriaAct + "' where id  = " + idVehiculo + ""),
                        null);

                }
                catch
                {
                    return new JsonDataResult("{success:false}"); ;
                }

                return new JsonDataResult("{success:true}"); ;

            }


            /// <summary>
            /// Reads three per-branch settings from tblConfiguracionGlobal and answers
            /// vefificaFocousFolio|idImpresora|vefificaCargar, e.g. True|7|False, with
            /// bool.ToString capitalisation. Any error answers false| instead.
            /// </summary>
            [SessionPerRequestFilter()]
            public ActionResult ObtenerconfiguracionesVerificarFacturas(int idEmpresa, int idSucursal)
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
                SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

                bool vefificaFocousFolio = false;
                bool vefificaCargar = false;
                string idImpresora = "";

                try
                {                    

                    // bool.Parse accepts only True or False text in any case; other stored text
                    // ends in the catch.
                    string esFocosFolio = serviciosBaseDatos.ExecuteScalar(tx,
                      "select isnull(valor,0) from tblConfiguracionGlobal as cfg where cfg.idEmpresa =" + idEmpresa + " and cfg.idSucursal  =" + idSucursal + " and cfg.campo ='DiversosVerificaFactFocoFolio'").ToString();
                    vefificaFocousFolio = !string.IsNullOrEmpty(esFocosFolio) ? bool.Parse(esFocosFolio) : false;

                    // The printer setting is passed back as stored text, empty when the value is
                    // null.
                    idImpresora = serviciosBaseDatos.ExecuteScalar(tx,
                      "select isnull(valor,'') from tblConfiguracionGlobal as cfg where cfg.idEmpresa =" + idEmpresa + " and cfg.idSucursal  =" + idSucursal + " and cfg.campo ='DiversosVerificaCompCargar'").ToString();

                    // The outer isnull supplies an empty string when the setting row is missing,
                    // which the IsNullOrEmpty test turns into false.
                    string esFacturar = serviciosBaseDatos.ExecuteScalar(tx,
                     "select isnull((select isnull(valor,'') from tblConfiguracionGlobal as cfg where cfg.idEmpresa =" + idEmpresa + " and cfg.idSucursal  =" + idSucursal + " and cfg.campo ='DiversosVerificaClienteLlevaFact'),'')").ToString();
                    vefificaCargar = !string.IsNullOrEmpty(esFacturar) ? bool.Parse(esFacturar) : false;
                }
                catch
                {
                    return new JsonDataResult("false|"); ;
                }

                return new JsonDataResult(vefificaFocousFolio.ToString() + "|" + idImpresora.ToString() + "|" + vefificaCargar.ToString()); ;
            }
    }
}

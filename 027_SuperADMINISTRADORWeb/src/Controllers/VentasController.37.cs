/*
 * Builds the data for two printable reports: goods returned from delivery loads, and a
 * shipping-log verifier or delivery list for one vehicle load. Each action splits a pipe-delimited
 * parameter string and assembles raw SQL Server text with nolock hints. It runs that SQL through
 * the ServiciosBaseDatos object taken from the Spring context, passing the current SqlTransaction
 * from NHibernateHelper, and maps each DataRow by column position into typed report rows. The row
 * list and a ParametrosReporteDTO naming the report are then stored in session under the same two
 * keys by both actions, and a fixed JSON success literal is returned. Request values spliced into
 * SQL as id or key lists pass through LimpiarListaNumerica first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using SuperADMINISTRADOR.Web;
using VelleLio.Base.ActionFilters;
using SuperADMINISTRADOR.Web.Models;
using VelleLio.Base.View;
using System.Web.UI;
using System.Data;
using VelleLio.Base.Data;
using Spring.Context.Support;
using Spring.Context;
using Spring.Objects.Factory;
using NHibernate;
using System.Text.RegularExpressions;
using System.Net.Mail;
using System.Timers;
using SuperADMINISTRADOR.Core;
using System.Drawing.Printing;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Data.SqlClient;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class VentasController : SuperAdminController
    {
        /// <summary>
        /// ASIGNA TEMPORALMENTE LOS VALORES DE PARAMETROS PARA LLAMAR A REPORTEADOR
        /// </summary>
        /// <param name="parametrosSL">Arreglo de parametros de entrada desde SL</param>
        [TransaccionSinBloqueos]
        public ActionResult GuardarParametrosDevolucionCargaEntrega(string parametrosSL, string vehiculo, string chofer)
        {
            // Filled below with fixed report settings plus a title taken from the request; it is
            // only stored in session, never sent back in the response.
            ParametrosReporteDTO DTO = new ParametrosReporteDTO();
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBase = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // Passed to every ObtenerDataTable call in this action, including the per-row lookups
            // further down.
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            List<rptDevolucionCargaEntrega> lista = new List<rptDevolucionCargaEntrega>();
            
            // Expected fields: 0 and 1 are the date bounds, 2 and 5 form the title, and 4 is an
            // extra filter fragment. All five indexes are read unconditionally, so fewer than six
            // fields throws.
            string[] arregloPSL = parametrosSL.Split('|');

            // The fragment is appended as-is after the base query, so it has to be valid SQL
            // against the aliases used there (v, e, s, tc, c, mot, vd, a, ttc).
            string HqlConFiltros = arregloPSL.GetValue(4).ToString();
            string orden         = " order by v.fechaEmision";

            // Joins fields 2 and 5 with one space, for example "Devoluciones" and "Sucursal 3"
            // become "Devoluciones Sucursal 3".
            DTO.Titulo              = arregloPSL.GetValue(2).ToString() + " " + arregloPSL.GetValue(5).ToString();//titulo del reporte
            DTO.TipoReporte         = "true";//true si es un tipo reporte
            DTO.Entidad             = "DevolucionCargaEntrega";//hace referencia al nombre del objeto generico 
            DTO.Hql                 = "";//hql encalusdara con el hql generado
            DTO.IsTotalesDetalles   = "true";//Totalizara en el detalle ?
            DTO.NombrePantalla      = "";
            DTO.NumeroCeros         = "";
            DTO.OcultarEncabezados  = false;
            DTO.OcultarEncabezadosPrimerHoja = false;
            // Report name and Entidad must stay consistent with the rptDevolucionCargaEntrega row
            // type built below.
            DTO.Reporte             = "rptDevolucionCargaEntrega";
            DTO.TipoContenido       = 1;

            //where para vehiculo
            string whereVeh = "";
            string whereChof = "";
            string whereVeh2 = "";
            if (!string.IsNullOrEmpty(vehiculo))
            {
                // The vehicle keys are reduced to digits and commas, then matched against
                // tblVehiculos.clave. The cv alias only exists inside the load subqueries, so this
                // text is valid only where it is placed into them.
                whereVeh = " and cv.idVehiculo in (select id from tblVehiculos with(nolock) where clave in (" + LimpiarListaNumerica(vehiculo) + ")) ";
                // whereVeh2 carries its own {0} placeholder. It is concatenated onto the format
                // string before string.Format runs, so that {0} also receives whereVeh. The
                // isnull(...,0)>0 test then keeps only sales whose remission belongs to a load
                // with a matching vehicle.
                whereVeh2 = " and isnull((select isnull(cv.idVehiculo,0) from tblCargaVehiculo cv with(nolock) where cv.id in (select idCargaVehiculo from tblCargaEntrega with(nolock) where remisionId =  v.idDocumentoRemision) {0}),0)>0";
            }
            if (!string.IsNullOrEmpty(chofer))
            {
                // The driver condition fills placeholder {1}, which sits only in the driver column
                // subquery; it is not added to the where clause.
                whereChof = " and cv.idChofer in (select id from tblchoferes with(nolock) where clave in (" + LimpiarListaNumerica(chofer) + ")) ";
            }

            // The base query already ends with its own where clause (ttc.clave = 92), so a caller
            // fragment starting with " where " is turned into an extra " and " condition. For
            // example, " where v.idSucursal = 3" becomes " and v.idSucursal = 3".
            HqlConFiltros = HqlConFiltros.Replace(" where ", " and ");
            // Style 112 renders the emission date as yyyyMMdd text, so the string
            // between-comparison follows calendar order only if fields 0 and 1 use that same
            // format. Single quotes are doubled so the bounds stay inside their literals.
            HqlConFiltros = HqlConFiltros + " and convert(varchar,v.fechaEmision,112) between '" + arregloPSL.GetValue(0).ToString().Replace("'", "''") + "' and '" + arregloPSL.GetValue(1).ToString().Replace("'", "''") + "' ";

            // Output column positions 0 to 22 are what the mapping loop indexes by number. Adding
            // or reordering select items shifts every later index.
            string sql = string.Format(
@"select  e.clave, e.nombre, s.clave, s.nombre, tc.clave, tc.nombre, v.serie, v.folio, c.clave, c.nombre, mot.clave,
                                             mot.nombre, vd.cantidad1 ,a.clave ,vd.descripcion,v.fechaEmision,
                                             (select top 1 serie from  tblDocumentosVentasEmitidos v2 where v2.id = v.idFacturaRemisionada), 
                                             (select top 1 folio from  tblDocumentosVentasEmitidos v2 where v2.id = v.idFacturaRemisionada),

                                             (select top 1 serie from  tblDocumentosVentasEmitidos v2 where v2.id = v.idDocumentoRemision), 
                                             (select top 1 folio from  tblDocumentosVentasEmitidos v2 where v2.id = v.idDocumentoRemision),

                                             (select isnull(cv.idVehiculo,0) from tblCargaVehiculo cv with(nolock) where cv.id in (select idCargaVehiculo from tblCargaEntrega with(nolock) where remisionId =  v.idDocumentoRemision) {0}),
                                             (select isnull(idChofer,0) from tblCargaVehiculo with(nolock) where id in (select idCargaVehiculo from tblCargaEntrega with(nolock) where remisionId =  v.idDocumentoRemision) {1}),
                                             (select isnull(idAyudante,0) from tblCargaVehiculo with(nolock) where id in (select idCargaVehiculo from tblCargaEntrega with(nolock) where remisionId =  v.idDocumentoRemision))

                                      from tblDocumentosVentasEmitidos as v with(nolock) 
                                      inner join tblEmpresas as e with(nolock) on e.id = v.idEmpresa
                                      inner join tblSucursales as s with(nolock) on s.id  = v.idSucursal
                                      inner join tblDocumentosVentasEmitidosDetalle as vd with(nolock) on v.id  = vd.idDocumentoVentaEmitido
                                      inner join tblArticulos as a with(nolock) on a.id  = vd.idArticulo
                                      left join tblClientes as c with(nolock) on c.id = v.idCliente 
					                                    left join tblMotivoRegresoMaterial as mot with(nolock) on mot.id  = v.idMotivoDevolucion
                                      inner join tblTiposComprobantesVentas as tc with(nolock) on tc.id = v.idDocumentoVenta
                                      inner join  tblTiposDocumentos as ttc with(nolock) on ttc.id = tc.idComprobanteTipo
                                      where ttc.clave = 92  " + whereVeh2, (!string.IsNullOrEmpty(vehiculo)?whereVeh:""), (!string.IsNullOrEmpty(chofer) ? whereChof : "") );

            // Statement order is base SQL, then caller filter and date range, then ordering; orden
            // must be last for the text to parse.
            DataTable reader = serviciosBase.ObtenerDataTable(transaccion, sql + HqlConFiltros + orden);
            // With no rows the list stays empty but is still stored in session, and success is
            // still returned.
            if (reader.Rows.Count > 0)
            {
                foreach (DataRow item in reader.Rows)
                {
                    rptDevolucionCargaEntrega registro = new rptDevolucionCargaEntrega();
                    registro.EmpresaClave = int.Parse(item[0].ToString());
                    registro.EmpresaNombre = item[1].ToString();
                    registro.SucursalClave = int.Parse(item[2].ToString());
                    registro.SucursalNombre = item[3].ToString();
                    registro.TipoDocumentoClave = int.Parse(item[4].ToString());
                    registro.TipoDocumentoNombre = item[5].ToString();
                    registro.Serie = item[6].ToString();
                    registro.Folio = int.Parse(item[7].ToString());
                    // The folio goes through int.Parse before concatenation, so leading zeros are
                    // dropped: serie "A" with folio "0012" gives "A12".
                    registro.SerieFolio = item[6].ToString()+int.Parse(item[7].ToString());
                    registro.ClienteClave = int.Parse(item[8].ToString());
                    registro.ClienteNombre = item[9].ToString();

                    // The return reason comes from a left join, so it can be null; in that case
                    // MotivoClave and MotivoNombre are left untouched.
                    if(item[10]!= DBNull.Value)
                    {
                       registro.MotivoClave = int.Parse(item[10].ToString());
                       registro.MotivoNombre = item[11].ToString();
                    } 
                  
                    registro.Cantidad      = decimal.Parse(item[12].ToString());
                    registro.ClaveArticulo = item[13].ToString();
                    registro.NombreArticulo= item[14].ToString();
                    registro.Fecha         = DateTime.Parse(item[15].ToString());
                    // Columns 16 and 17 are the serie and folio of the document in
                    // idFacturaRemisionada. Columns 18 and 19 below use idDocumentoRemision
                    // instead.
                    registro.SerieOrigen  = item[16].ToString();
                    registro.FolioOrigen  = int.Parse(item[17].ToString());
                    registro.SerieFolioOrigen = registro.SerieOrigen + registro.FolioOrigen;

                    registro.SerieRemision = item[18].ToString();
                    registro.FolioRemision = int.Parse(item[19].ToString());
                    registro.SerieFolioRemision = registro.SerieRemision + registro.FolioRemision;


                    // One extra query per row, keyed by the vehicle id in column 20. Rows[0] is
                    // read directly, so each row needs a vehicle record for that id.
                    DataTable readerVehiculo = serviciosBase.ObtenerDataTable(transaccion, "select clave,nombre from tblvehiculos with(nolock) where id  = " + item[20].ToString());
                    registro.VehiculoClave  = int.Parse(readerVehiculo.Rows[0][0].ToString());
                    registro.VehiculoNombre = readerVehiculo.Rows[0][1].ToString();

                    // Same per-row lookup for the driver id in column 21, against tblChoferes.
                    DataTable readerChofer = serviciosBase.ObtenerDataTable(transaccion, "select clave,nombre from tblChoferes with(nolock) where id  = " + item[21].ToString());
                    registro.ChoferClave  = int.Parse(readerChofer.Rows[0][0].ToString());
                    registro.ChoferNombre = readerChofer.Rows[0][1].ToString();

                    // Column 22 is isnull(idAyudante,0), so "0" means the load has no helper and
                    // this lookup is skipped.
                    if (item[22].ToString() != "0")
                    {
                        DataTable readerAyudante = serviciosBase.ObtenerDataTable(transaccion, "select clave,nombre from tblChoferes with(nolock) where id  = " + item[22].ToString());
                        registro.ChoferClave = int.Parse(readerAyudante.Rows[0][0].ToString());
                        registro.ChoferNombre = readerAyudante.Rows[0][1].ToString();
                    }

          
                    lista.Add(registro);
                }
            }


            // Both actions write these same keys, so whichever ran last in the session is what
            // they hold.
            this.Session.Add("ImpresionListObject", lista);
            this.Session.Add("ImpresionParametros", DTO);

            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// GUARDA LOS PARAMETROS PARA LLAMAR EL REPORTE DE VERIFICADOR DE BITACORA DE EMBARQUE Y/O RELACION DE ENTREGAS
        /// </summary>
        /// <param name="parametrosSL">A E G FS</param>
        [TransaccionSinBloqueos]
        public ActionResult GuardarParametrosVerificadorBitacoraEmbarque(string parametrosSL)
        {

            // Expected fields: 0 title, 1 remission id list, 2 vehicle id, 3 driver id, 4
            // odometer, 5 configuration, 6 load id, 7 folio. Indexes 0 to 4 are read
            // unconditionally, so at least five fields are required.
            string[] arregloPSL = parametrosSL.Split('|');

            ParametrosReporteDTO DTO = new ParametrosReporteDTO();
            // Sorting by company, branch, then sale serie and folio keeps each company's rows
            // together in the report.
            string orden = " order by e.clave,s.clave,venta.serie,venta.folio";
            // Starts the where clause; exactly one of the branches below completes it, so the
            // clause is never left empty.
            string HqlConFiltros = " where ";

            //AQUI ACCEDEREMOS AL SQL

            string folio = "";
            // Eight or more fields selects folio mode. There the filter is only the vehicle
            // entry/exit folio, and the remission list and today's date are ignored.
            if (arregloPSL.Count() > 7)
            {
                folio = arregloPSL.GetValue(7).ToString();
                HqlConFiltros = HqlConFiltros + " sev.folio = " + LimpiarListaNumerica(folio);
            }
            else
            {
                // When field 1 has ids, the trailing " and " is needed because the date condition
                // is always appended right after it.
                if (!string.IsNullOrEmpty(arregloPSL.GetValue(1).ToString())) HqlConFiltros = HqlConFiltros + " rem.id in (" + LimpiarListaNumerica(arregloPSL.GetValue(1).ToString()) + ") and ";

                // DateTime.Now is the web server's local date, formatted to match style 112.
                // Without a folio, only remissions issued today are listed.
                HqlConFiltros = HqlConFiltros + string.Format(" convert(varchar,rem.fechaEmision,112) = '{0}' ", DateTime.Now.ToString("yyyyMMdd"));
            }
                     
            // These two values are spliced straight into join conditions in the query below, so
            // only digits and commas may reach it.
            string cveVehiculo = LimpiarListaNumerica(arregloPSL.GetValue(2).ToString());
            string cveChofer = LimpiarListaNumerica(arregloPSL.GetValue(3).ToString());
            // Defaults used when fields 4 or 5 are empty or absent. The odometer is later parsed
            // with decimal.Parse, so a non-numeric value throws there.
            string odometro = "0";
            string configuracion = "0";

            if (!string.IsNullOrEmpty(arregloPSL.GetValue(4).ToString())) odometro = arregloPSL.GetValue(4).ToString();

            if (arregloPSL.Count() > 5)
            {
                if (!string.IsNullOrEmpty(arregloPSL.GetValue(5).ToString())) configuracion = arregloPSL.GetValue(5).ToString();
                // The load filter is added only outside folio mode. In that case field 6 is read,
                // so the string must then carry at least seven fields.
                if (folio == "") HqlConFiltros = HqlConFiltros + " and ce.idCargaVehiculo = " + LimpiarListaNumerica(arregloPSL.GetValue(6).ToString());
            }

            DTO.Titulo = arregloPSL.GetValue(0).ToString();//titulo del reporte
            DTO.TipoReporte = "true";//true si es un tipo reporte
            // A configuration of "2" switches both Entidad and Reporte to the delivery list. Any
            // other value, including the "0" default, keeps the shipping-log verifier.
            if (configuracion == "2") DTO.Entidad = "VerificadorRelacionEntregas";
            else DTO.Entidad = "VerificadorBitacoraEmbarque";
            DTO.Hql = "";//hql encalusdara con el hql generado
            DTO.OcultarEncabezados = true;
            DTO.IsTotalesDetalles = "true";//Totalizara en el detalle ?
            DTO.NombrePantalla = "";
            DTO.NumeroCeros = "";
            DTO.OcultarEncabezados = false;
            DTO.OcultarEncabezadosPrimerHoja = false;
            if (configuracion == "2") DTO.Reporte = "rptRelacionEntregas";
            else DTO.Reporte = "rptVerificadorBitacoraEmbarque";
            DTO.TipoContenido = 1;


            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBase = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            List<rptVerificadorBitacoraEmbarque> lista = new List<rptVerificadorBitacoraEmbarque>();
            // The vehicle and driver ids are constants in their join conditions, so every row gets
            // the same vehicle and driver columns whatever its load. A value emptied to "null"
            // makes those joins match nothing, leaving columns 12 to 15 null.
            string cad = string.Format
                     (@" select e.clave ,e.nombre    ,s.clave            , s.nombre       ,venta.serie     ,venta.folio     ,venta.fechaEmision     ,rem.serie            ,rem.folio    , rem.fechaEmision , c.clave,
                                                            c.nombre    ,v.clave            , v.nombre       ,cf.clave        ,cf.nombre       ,venta.totalComprobante ,rem.totalComprobante ,ue.clave     , ue.nombre        , ce.observacionesFormaPago,
                                                            ce.formaPago,dircli.geneColonia , ayudante.clave ,ayudante.nombre ,ayudante2.clave ,ayudante2.nombre       ,rem.cajasCompletas   ,rem.totalTKL , rem.totalPiezas  , rem.piezasSueltas,
                                                            rem.descuentoFinanciero,
--                                            32                    33                      34                 35                36                 37                 38          39                          40                             
                                      dircli.genePaisNombre,dircli.geneCP,dircli.geneEstadoNombre,dircli.geneMunicipio,dircli.geneCiudad,dircli.geneColonia,dircli.geneCalle,dircli.geneNumeroExterior,dircli.geneNumeroInterior,
                                      dirCons.genePaisNombre,dirCons.geneCP,dirCons.geneEstadoNombre,dirCons.geneMunicipio,dirCons.geneCiudad,dirCons.geneColonia,dirCons.geneCalle,dirCons.geneNumeroExterior,dirCons.geneNumeroInterior ,
                                      dst.genePaisNombre, dst.geneCP, dst.geneEstadoNombre, dst.geneMunicipio, dst.geneCiudad, dst.geneColonia, dst.geneCalle, dst.geneNumeroExterior, dst.geneNumeroInterior,
                                      sev.folio
                                      from tblCargaEntrega as ce with(nolock)  
                                      --left join tblCargaEntregaDetalle as ced with(nolock) on ced.idCargaEntrega = ce.id
                                      left join tblCargaVehiculo as cv with(nolock)  on cv.id = ce.idCargaVehiculo 
                                      left join tblSalidaEntradaVehiculoCargaEntrega as sev with(nolock) on sev.idCargaVehiculo = ce.idCargaVehiculo 
                                      left join tblChoferes as ayudante with(nolock) on ayudante.id  = cv.idAyudante
                                      left join tblChoferes as ayudante2 with(nolock)  on ayudante2.id  = cv.idAyudante2
                                      left join tblDocumentosVentasEmitidos as rem with(nolock) on rem.id = ce.remisionId
                                      left join tblDocumentosVentasEmitidos as venta with(nolock) on venta.id = ce.comprobanteId
                                      left join tblclientes as c with(nolock) on c.id = venta.idCliente
                                      left join tblDirecciones as dircli with(nolock) on dircli.id = c.idDireccion
                                      left join tblEmpresas as e with(nolock) on e.id  = rem.idEmpresa
                                      left join tblvehiculos as v with(nolock) on v.id = {0}
					                                  left join tblChoferes as cf with(nolock) on cf.id  = {1}
                                      left join tblUsuarios as ue with(nolock) on ue.id  =rem.idUsuarioElabora
                                      left join tblSucursales as s with(nolock) on s.id  = rem.idSucursal
                                      left join tblSucursales as st with(nolock) on st.id  = rem.idSucursalTraspaso
                                      left join tblDirecciones as dst with(nolock) on dst.id =st.idDireccion           
                                      left join tblConsignadosA as consg with(nolock) on consg.id = rem.idConsignadoA
                                      left join tblDirecciones as dirCons with(nolock) on dirCons.id = consg.idDireccion " , cveVehiculo, cveChofer );

            // Most joins here are left joins, so many columns can be null. The loop below guards
            // most of them with IsNullOrEmpty before parsing.
            DataTable reader = serviciosBase.ObtenerDataTable(transaccion, cad + HqlConFiltros + orden);
            if (reader.Rows.Count > 0)
            {
                foreach (DataRow item in reader.Rows)
                {
                    rptVerificadorBitacoraEmbarque registro = new rptVerificadorBitacoraEmbarque();
                    // The same odometer value is copied onto every row.
                    registro.OdometroSalida = decimal.Parse(odometro);
                    registro.EmpresaClave = int.Parse(item[0].ToString());
                    registro.EmpresaNombre = item[1].ToString();
                    registro.SucursalClave = int.Parse(item[2].ToString());
                    registro.SucursalNombre = item[3].ToString();
                    registro.Serie = item[4].ToString();
                    // The sale folio is parsed as long, while the remission folio below is parsed
                    // as int.
                    registro.Folio = long.Parse(item[5].ToString());
                    registro.FechaEmision = DateTime.Parse(item[6].ToString());
                    registro.SerieFolio = registro.Serie + registro.Folio;
                    registro.SerieRemision = item[7].ToString();
                    registro.FolioRemision = int.Parse(item[8].ToString());
                    registro.FechaRemision = DateTime.Parse(item[9].ToString());
                    registro.SerieFolioRemision = registro.SerieRemision + registro.FolioRemision;

                    if (!string.IsNullOrEmpty(item[10].ToString()))
                    {
                        registro.ClienteClave = int.Parse(item[10].ToString());
                        registro.ClienteNombre = item[11].ToString();
                    }

                    if (!string.IsNullOrEmpty(item[12].ToString())) registro.VehiculoClave = int.Parse(item[12].ToString());
                    if (!string.IsNullOrEmpty(item[13].ToString())) registro.VehiculoNombre = item[13].ToString();
                    if (!string.IsNullOrEmpty(item[14].ToString())) registro.ChoferClave = int.Parse(item[14].ToString());
                    if (!string.IsNullOrEmpty(item[15].ToString())) registro.ChoferNombre = item[15].ToString();

                    // Totals of sale and remission are parsed without a null check, so a row
                    // missing either document fails here.
                    registro.TotalVenta = decimal.Parse(item[16].ToString());
                    registro.TotalRemision = decimal.Parse(item[17].ToString());

                    if (!string.IsNullOrEmpty(item[18].ToString())) registro.UsuarioElaboraClave = int.Parse(item[18].ToString());
                    if (!string.IsNullOrEmpty(item[19].ToString())) registro.UsuarioElaboraNombre = item[19].ToString();
                    if (!string.IsNullOrEmpty(item[20].ToString())) registro.ObservacionesFormaPago = item[20].ToString();
                    if (!string.IsNullOrEmpty(item[21].ToString())) registro.FormaPago = item[21].ToString();
                    if (!string.IsNullOrEmpty(item[22].ToString())) registro.Colonia = item[22].ToString();
                    if (!string.IsNullOrEmpty(item[14].ToString())) registro.ChoferClave = int.Parse(item[14].ToString());
                    if (!string.IsNullOrEmpty(item[15].ToString())) registro.ChoferNombre = item[15].ToString();

                    if (!string.IsNullOrEmpty(item[23].ToString())) registro.AyudanteClave = int.Parse(item[23].ToString());
                    if (!string.IsNullOrEmpty(item[24].ToString())) registro.AyudanteNombre = item[24].ToString();
                    if (!string.IsNullOrEmpty(item[25].ToString())) registro.Ayudante2Clave = int.Parse(item[25].ToString());
                    if (!string.IsNullOrEmpty(item[26].ToString())) registro.Ayudante2Nombre = item[26].ToString();
                    if (!string.IsNullOrEmpty(item[27].ToString())) registro.CajasCompletas = int.Parse(item[27].ToString());
                    if (!string.IsNullOrEmpty(item[28].ToString())) registro.TotalTKL = decimal.Parse(item[28].ToString());
                    if (!string.IsNullOrEmpty(item[29].ToString()))
                    {
                        registro.TotalPiezas = int.Parse(item[29].ToString());
                        // Divides only when the piece count is positive, avoiding division by
                        // zero: 1500 over 30 pieces gives 50 per piece.
                        if (registro.TotalPiezas > 0) registro.ImportePorPieza = registro.TotalRemision / registro.TotalPiezas;
                    }
                    if (!string.IsNullOrEmpty(item[30].ToString())) registro.PiezasSueltas = int.Parse(item[30].ToString());
                    if (!string.IsNullOrEmpty(item[31].ToString()))
                    {
                        registro.DescuentoFinanciero = decimal.Parse(item[31].ToString());
                    }
                    // The net charge is the remission total minus the discount: 1000 minus 25
                    // gives 975. If column 31 was null, the discount keeps the value the new
                    // object already had.
                    registro.CobroNeto = registro.TotalRemision - registro.DescuentoFinanciero;
                    // Nine address parts, from country down to interior number, are joined with ",
                    // " and empty parts are skipped. Only the first part has no leading comma, so
                    // an empty country with CP "12345" and city "Centro" yields ", 12345, Centro".
                    registro.DireccionCliente = (string.IsNullOrEmpty(item[32].ToString()) ? "" : item[32].ToString()) + (string.IsNullOrEmpty(item[33].ToString()) ? "" : ", " + item[33].ToString()) + (string.IsNullOrEmpty(item[34].ToString()) ? "" : ", " + item[34].ToString()) + (string.IsNullOrEmpty(item[35].ToString()) ? "" : ", " + item[35].ToString()) + (string.IsNullOrEmpty(item[36].ToString()) ? "" : ", " + item[36].ToString()) + (string.IsNullOrEmpty(item[37].ToString()) ? "" : ", " + item[37].ToString()) + (string.IsNullOrEmpty(item[38].ToString()) ? "" : ", " + item[38].ToString()) + (string.IsNullOrEmpty(item[39].ToString()) ? "" : ", " + item[39].ToString()) + (string.IsNullOrEmpty(item[40].ToString()) ? "" : ", " + item[40].ToString());
                    // Same joining rule for the consignee address in columns 41 to 49.
                    registro.DireccionConsignado = (string.IsNullOrEmpty(item[41].ToString()) ? "" : item[41].ToString()) + (string.IsNullOrEmpty(item[42].ToString()) ? "" : ", " + item[42].ToString()) + (string.IsNullOrEmpty(item[43].ToString()) ? "" : ", " + item[43].ToString()) + (string.IsNullOrEmpty(item[44].ToString()) ? "" : ", " + item[44].ToString()) + (string.IsNullOrEmpty(item[45].ToString()) ? "" : ", " + item[45].ToString()) + (string.IsNullOrEmpty(item[46].ToString()) ? "" : ", " + item[46].ToString()) + (string.IsNullOrEmpty(item[47].ToString()) ? "" : ", " + item[47].ToString()) + (string.IsNullOrEmpty(item[48].ToString()) ? "" : ", " + item[48].ToString()) + (string.IsNullOrEmpty(item[49].ToString()) ? "" : ", " + item[49].ToString());
                    // Same joining rule for the transfer branch address in columns 50 to 58.
                    registro.DireccionSucursalTraspaso = (string.IsNullOrEmpty(item[50].ToString()) ? "" : item[50].ToString()) + (string.IsNullOrEmpty(item[51].ToString()) ? "" : ", " + item[51].ToString()) + (string.IsNullOrEmpty(item[52].ToString()) ? "" : ", " + item[52].ToString()) + (string.IsNullOrEmpty(item[53].ToString()) ? "" : ", " + item[53].ToString()) + (string.IsNullOrEmpty(item[54].ToString()) ? "" : ", " + item[54].ToString()) + (string.IsNullOrEmpty(item[55].ToString()) ? "" : ", " + item[55].ToString()) + (string.IsNullOrEmpty(item[56].ToString()) ? "" : ", " + item[56].ToString()) + (string.IsNullOrEmpty(item[57].ToString()) ? "" : ", " + item[57].ToString()) + (string.IsNullOrEmpty(item[58].ToString()) ? "" : ", " + item[58].ToString());
                    // The generic address field always mirrors the customer address.
                    registro.Direccion = registro.DireccionCliente;
                    if (!string.IsNullOrEmpty(item[59].ToString()))
                    {
                        registro.FolioSalidaEntradaVehiculo = int.Parse(item[59].ToString());
                    }
                    lista.Add(registro);
                }
            }

            this.Session.Add("ImpresionListObject", lista);
            // The DTO and the session entry refer to one and the same list object.
            DTO.ListObject2 = lista;
            this.Session.Add("ImpresionParametros", DTO);

            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// DEJA SOLO DIGITOS Y COMAS PARA USAR EL VALOR COMO LISTA DE IDS O CLAVES EN SQL
        /// </summary>
        private static string LimpiarListaNumerica(string valor)
        {
            // Every character except digits and commas is removed, and null is treated as empty.
            // For example "12, 7a;3" becomes "12,73", because separators other than commas vanish
            // and join the neighbouring digits.
            string limpio = Regex.Replace(valor ?? "", "[^0-9,]", "");
            // An empty result becomes the literal null, so the surrounding SQL stays syntactically
            // valid. Comparisons against null match no rows.
            return string.IsNullOrEmpty(limpio) ? "null" : limpio;
        }
    }
}

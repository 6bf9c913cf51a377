/*
 * Prepares report data and handles shipping-platform and suggested-purchase requests for the
 * purchases controller, using services fetched by name from the Spring context on each call. Three
 * report actions (monthly average cost per article, purchase comparison, fulfilment evaluation)
 * fill a ParametrosReporteDTO and store it in session under "ImpresionParametros"; the last two
 * store their rows separately under "ImpresionListObject". Each of the three returns only a
 * success flag. The remaining actions save or read platform configuration and envios, look up
 * purchase ids and folios, unlock an envio with a history entry, and create an order from a
 * suggested purchase. Several actions build SQL text by joining request values into it and run it
 * through IServiciosBaseDatos, on either the current request transaction or the session connection
 * string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Mvc;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.ActionFilters;
using System.Data.SqlClient;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Web.Models;
using System.Data;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ComprasController : SuperAdminController
    {
        /// <summary>
        /// Builds one row per article with the average purchase cost for each month of anio that is
        /// named in meses, and stores the rows in the report DTO in session. Months not named in
        /// meses still produce a column holding a constant 0.0, so every row has exactly 14
        /// columns: clave, nombre, then January through December. The article filter is where plus
        /// the level filter built from lineas. The document-detail filter wheredetalle goes inside
        /// every month subquery.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult PromediosCostosMensualesArticuloCompra(string where, string titulo, string ordenado, string ordenadoDespues, int anio, string lineas, string excluir, string meses, string wheredetalle)
        {
            var parametrosReporte = new ParametrosReporteDTO();
            var context = Spring.Context.Support.ContextRegistry.GetContext();
            var ServicioCompras = (IServiciosCompra)context.GetObject("ServiciosCompra");
            var servBD = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            // The report query below runs inside this transaction of the session's current
            // database.
            SqlTransaction sqlTrans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // A true flag makes its month column a real average subquery. A flag left false makes
            // the column the literal 0.0.
            bool enero = false;
            bool febrero = false;
            bool marzo = false;
            bool abril = false;
            bool mayo = false;
            bool junio = false;
            bool julio = false;
            bool agosto = false;
            bool septiembre = false;
            bool octubre = false;
            bool noviembre = false;
            bool diciembre = false;

            // meses is a comma-separated list of month numbers. For example, "1,3,12" sets enero,
            // marzo and diciembre. A piece must match a case exactly, so "01" or " 3" sets
            // nothing. A null meses throws at Split.
            string[] m = meses.Split(',');
            for (int i = 0; i < m.Count(); i++)
            {
                switch (m[i])
                {
                    case "1":
                        enero = true;
                        break;
                    case "2":
                        febrero = true;
                        break;
                    case "3":
                        marzo = true;
                        break;
                    case "4":
                        abril = true;
                        break;
                    case "5":
                        mayo = true;
                        break;
                    case "6":
                        junio = true;
                        break;
                    case "7":
                        julio = true;
                        break;
                    case "8":
                        agosto = true;
                        break;
                    case "9":
                        septiembre = true;
                        break;
                    case "10":
                        octubre = true;
                        break;
                    case "11":
                        noviembre = true;
                        break;
                    case "12":
                        diciembre = true;
                        break;
                }
            }

            // lineas is split on '~', and the segment at position n, from 1 to 5, becomes a filter
            // on l.LineaNivel n. The segment text goes verbatim into an IN list. For example,
            // "3,4~~7" gives " and l.LineaNivel1 in  (3,4)  and l.LineaNivel3 in  (7) ". Segments
            // beyond the fifth are ignored.
            string jerarquia = string.Empty;
            var lineasArray = lineas;
            if (!string.IsNullOrEmpty(lineasArray))
            {
                var auxLineas = lineasArray.Split('~');
                if (auxLineas.Length > 0)
                {
                    int i = 0;
                    foreach (var item in auxLineas)
                    {
                        // The counter advances before the empty check, so an empty segment still
                        // uses up its level and later segments keep their positions.
                        i++;
                        if (!string.IsNullOrEmpty(item))
                        {
                            switch (i)
                            {
                                case 1:
                                    jerarquia += " and l.LineaNivel1 in  (" + item + ") ";
                                    break;
                                case 2:
                                    jerarquia += " and l.LineaNivel2 in  (" + item + ") ";
                                    break;
                                case 3:
                                    jerarquia += " and l.LineaNivel3 in  (" + item + ") ";
                                    break;
                                case 4:
                                    jerarquia += " and l.LineaNivel4 in  (" + item + ") ";
                                    break;
                                case 5:
                                    jerarquia += " and l.LineaNivel5 in  (" + item + ") ";
                                    break;
                            }
                        }
                    }
                }
            }

            where = where + jerarquia;

            // The outer select reads articles joined to company, branch, category, level and line.
            // where is appended after the joins as it stands, and jerarquia starts with " and", so
            // any non-empty level filter needs where to already contain a WHERE clause. Each
            // chosen month is a correlated subquery averaging costo over the purchase detail rows
            // of that month, year anio and article. isnull turns a month with no purchases into 0.
            // wheredetalle is inserted right after the month test and can use the aliases cd, c,
            // comp, p and tc.
            string query = " select a.clave,a.nombre"
                               + (enero ? " ,(select isnull(Avg(costo),0) from tblDocumentosComprasEmitidosDetalle as cd with(nolock) inner join tblDocumentosComprasEmitidos as c with(nolock) on c.id =cd.idDocumentoCompraEmitido inner join tblUsuarios as comp with(nolock) on c.idVendedor = comp.id inner join tblProveedores as p with(nolock) on p.id = c.idProveedor inner join tblDocumentosCompras as tc with(nolock) on tc.id = c.idDocumentoCompra where  c.mes = 1 " + wheredetalle + " and anio = " + anio + " and cd.idArticulo = a.id )  enero " : " ,0.0")
                               + (febrero ? " ,(select isnull(Avg(costo),0) from tblDocumentosComprasEmitidosDetalle as cd with(nolock) inner join tblDocumentosComprasEmitidos as c with(nolock) on c.id =cd.idDocumentoCompraEmitido inner join tblUsuarios as comp with(nolock) on c.idVendedor = comp.id inner join tblProveedores as p with(nolock) on p.id = c.idProveedor inner join tblDocumentosCompras as tc with(nolock) on tc.id = c.idDocumentoCompra where  c.mes = 2 " + wheredetalle + " and anio = " + anio + " and cd.idArticulo = a.id )  Febrero " : " ,0.0")
                               + (marzo ? " ,(select isnull(Avg(costo),0) from tblDocumentosComprasEmitidosDetalle as cd with(nolock) inner join tblDocumentosComprasEmitidos as c with(nolock) on c.id =cd.idDocumentoCompraEmitido inner join tblUsuarios as comp with(nolock) on c.idVendedor = comp.id inner join tblProveedores as p with(nolock) on p.id = c.idProveedor inner join tblDocumentosCompras as tc with(nolock) on tc.id = c.idDocumentoCompra where  c.mes = 3 " + wheredetalle + " and anio = " + anio + " and cd.idArticulo = a.id )  marzo " : " ,0.0")
                               + (abril ? " ,(select isnull(Avg(costo),0) from tblDocumentosComprasEmitidosDetalle as cd with(nolock) inner join tblDocumentosComprasEmitidos as c with(nolock) on c.id =cd.idDocumentoCompraEmitido inner join tblUsuarios as comp with(nolock) on c.idVendedor = comp.id inner join tblProveedores as p with(nolock) on p.id = c.idProveedor inner join tblDocumentosCompras as tc with(nolock) on tc.id = c.idDocumentoCompra where  c.mes = 4 " + wheredetalle + " and anio = " + anio + " and cd.idArticulo = a.id )  abrir " : " ,0.0")
                               + (mayo ? " ,(select isnull(Avg(costo),0) from tblDocumentosComprasEmitidosDetalle as cd with(nolock) inner join tblDocumentosComprasEmitidos as c with(nolock) on c.id =cd.idDocumentoCompraEmitido inner join tblUsuarios as comp with(nolock) on c.idVendedor = comp.id inner join tblProveedores as p with(nolock) on p.id = c.idProveedor inner join tblDocumentosCompras as tc with(nolock) on tc.id = c.idDocumentoCompra where  c.mes = 5 " + wheredetalle + " and anio = " + anio + " and cd.idArticulo = a.id )  mayo " : " ,0.0")
                               + (junio ? " ,(select isnull(Avg(costo),0) from tblDocumentosComprasEmitidosDetalle as cd with(nolock) inner join tblDocumentosComprasEmitidos as c with(nolock) on c.id =cd.idDocumentoCompraEmitido inner join tblUsuarios as comp with(nolock) on c.idVendedor = comp.id inner join tblProveedores as p with(nolock) on p.id = c.idProveedor inner join tblDocumentosCompras as tc with(nolock) on tc.id = c.idDocumentoCompra where  c.mes = 6 " + wheredetalle + " and anio = " + anio + " and cd.idArticulo = a.id )  junio " : " ,0.0")
                               + (julio ? " ,(select isnull(Avg(costo),0) from tblDocumentosComprasEmitidosDetalle as cd with(nolock) inner join tblDocumentosComprasEmitidos as c with(nolock) on c.id =cd.idDocumentoCompraEmitido inner join tblUsuarios as comp with(nolock) on c.idVendedor = comp.id inner join tblProveedores as p with(nolock) on p.id = c.idProveedor inner join tblDocumentosCompras as tc with(nolock) on tc.id = c.idDocumentoCompra where  c.mes = 7 " + wheredetalle + " and anio = " + anio + " and cd.idArticulo = a.id )  julio " : " ,0.0")
                               + (agosto ? " ,(select isnull(Avg(costo),0) from tblDocumentosComprasEmitidosDetalle as cd with(nolock) inner join tblDocumentosComprasEmitidos as c with(nolock) on c.id =cd.idDocumentoCompraEmitido inner join tblUsuarios as comp with(nolock) on c.idVendedor = comp.id inner join tblProveedores as p with(nolock) on p.id = c.idProveedor inner join tblDocumentosCompras as tc with(nolock) on tc.id = c.idDocumentoCompra where  c.mes = 8 " + wheredetalle + " and anio = " + anio + " and cd.idArticulo = a.id )  agosto " : " ,0.0")
                               + (septiembre ? " ,(select isnull(Avg(costo),0) from tblDocumentosComprasEmitidosDetalle as cd with(nolock) inner join tblDocumentosComprasEmitidos as c with(nolock) on c.id =cd.idDocumentoCompraEmitido inner join tblUsuarios as comp with(nolock) on c.idVendedor = comp.id inner join tblProveedores as p with(nolock) on p.id = c.idProveedor inner join tblDocumentosCompras as tc with(nolock) on tc.id = c.idDocumentoCompra where  c.mes = 9 " + wheredetalle + " and anio = " + anio + " and cd.idArticulo = a.id )  septiembre " : " ,0.0")
                               + (octubre ? " ,(select isnull(Avg(costo),0) from tblDocumentosComprasEmitidosDetalle as cd with(nolock) inner join tblDocumentosComprasEmitidos as c with(nolock) on c.id =cd.idDocumentoCompraEmitido inner join tblUsuarios as comp with(nolock) on c.idVendedor = comp.id inner join tblProveedores as p with(nolock) on p.id = c.idProveedor inner join tblDocumentosCompras as tc with(nolock) on tc.id = c.idDocumentoCompra where  c.mes = 10 " + wheredetalle + " and anio = " + anio + " and cd.idArticulo = a.id )  octubre " : " ,0.0")
                               + (noviembre ? " ,(select isnull(Avg(costo),0) from tblDocumentosComprasEmitidosDetalle as cd with(nolock) inner join tblDocumentosComprasEmitidos as c with(nolock) on c.id =cd.idDocumentoCompraEmitido inner join tblUsuarios as comp with(nolock) on c.idVendedor = comp.id inner join tblProveedores as p with(nolock) on p.id = c.idProveedor inner join tblDocumentosCompras as tc with(nolock) on tc.id = c.idDocumentoCompra where  c.mes = 11 " + wheredetalle + " and anio = " + anio + " and cd.idArticulo = a.id )  Noviembre " : " ,0.0")
                               + (diciembre ? " ,(select isnull(Avg(costo),0) from tblDocumentosComprasEmitidosDetalle as cd with(nolock) inner join tblDocumentosComprasEmitidos as c with(nolock) on c.id =cd.idDocumentoCompraEmitido inner join tblUsuarios as comp with(nolock) on c.idVendedor = comp.id inner join tblProveedores as p with(nolock) on p.id = c.idProveedor inner join tblDocumentosCompras as tc with(nolock) on tc.id = c.idDocumentoCompra where  c.mes = 12 " + wheredetalle + " and anio = " + anio + " and cd.idArticulo = a.id )  diciembre " : " ,0.0")

                               + " from tblArticulos as a with(nolock)  inner join tblEmpresas as emp with(nolock) on emp.id  = a.idEmpresa  inner join tblSucursales as suc with(nolock) on suc.id  = a.idSucursal  inner join tblCategoriasArticulos as ca with(nolock) on a.idCategoria = ca.id  inner join tblNiveles as n with(nolock) on n.id  = a.idLinea  inner join tblLineas as l with(nolock) on l.idNivel = n.id " +
                               where;

            // Executes the assembled text under sqlTrans and returns all article rows in one
            // DataTable.
            var dtBusquedaClientes = servBD.ObtenerDataTable(sqlTrans, query);

            var lltd = new List<PromedioCostoCompraMensualdeArticulo>();

            // Columns are read by position, so the SELECT order above fixes the mapping and the
            // SQL aliases play no part. The casts need clave and nombre to be non-null strings and
            // every month column to come back as decimal. Any other type throws
            // InvalidCastException.
            foreach (DataRow row in dtBusquedaClientes.Rows)
            {
                var tt = new PromedioCostoCompraMensualdeArticulo();
                tt.ClaveArticulo = (string)row[0];
                tt.NombreArticulo = (string)row[1];
                tt.Enero = (decimal)row[2];
                tt.Febrero = (decimal)row[3];
                tt.Marzo = (decimal)row[4];
                tt.Abril = (decimal)row[5];
                tt.Mayo = (decimal)row[6];
                tt.Junio = (decimal)row[7];
                tt.Julio = (decimal)row[8];
                tt.Agosto = (decimal)row[9];
                tt.Septiembre = (decimal)row[10];
                tt.Octubre = (decimal)row[11];
                tt.Noviembre = (decimal)row[12];
                tt.Diciembre = (decimal)row[13];
                
                  
                lltd.Add(tt);
            }


            // The title is titulo followed by " DEL " and the year number.
            parametrosReporte.Titulo = titulo + " DEL " + anio;
            parametrosReporte.TipoReporte = "true";
            parametrosReporte.Hql = "";
            parametrosReporte.IsTotalesDetalles = "";
            parametrosReporte.NombrePantalla = "";
            parametrosReporte.NumeroCeros = "";
            // Entidad names the row type carried in ListObject. Here the rows travel inside the
            // DTO itself, not under a separate session key.
            parametrosReporte.Entidad = "PromedioCostoCompraMensualdeArticulo";
          
            parametrosReporte.ListObject = lltd;
            // Assigning through the indexer replaces any parameters left in this session by an
            // earlier report.
            Session["ImpresionParametros"] = parametrosReporte;
            return new VelleLio.Base.View.JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Deserializes the posted JSON into a configuration entity. An Id of 0 means a new record,
        /// which is saved. Any other Id updates the existing record. The response is an empty
        /// string.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarConfigPlataformas(string json)
        {           
            var context = Spring.Context.Support.ContextRegistry.GetContext();
            var service = (IServiciosConfiguracionEnvioPlataforma)context.GetObject("ServiciosConfiguracionEnvioPlataforma");

            var config = (ConfiguracionEnvioPlataforma)VelleLio.Base.View.JsonManager.ConvertJsonToObject(typeof(ConfiguracionEnvioPlataforma), json);

            if (config.Id == 0)
            {
                service.Save(config);
            }
            else
            {
                service.Update(config);
            }

            return new VelleLio.Base.View.JsonDataResult("");
        }

        /// <summary>
        /// Only the first configuration that FindAll returns is sent, even if several exist. An
        /// empty string means none is stored.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerConfigPlataformas()
        {
            var context = Spring.Context.Support.ContextRegistry.GetContext();
            var service = (IServiciosConfiguracionEnvioPlataforma)context.GetObject("ServiciosConfiguracionEnvioPlataforma");

            var config = service.FindAll().FirstOrDefault();

            if (config == null)
            { 
                return new VelleLio.Base.View.JsonDataResult("");
            }

            return new VelleLio.Base.View.JsonDataResult(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(config, ""));
        }
 
        /// <summary>
        /// Returns the folio that the envio service reports for the given company and branch, as
        /// plain text. The service is obtained with an as-cast, so a registered object of a
        /// different type leaves it null and the call throws.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerFolioEnvio(int idEmpresa, int idSucursal)
        {
            var context = Spring.Context.Support.ContextRegistry.GetContext();

            var service = context.GetObject("ServiciosEnvioPlataforma") as IServiciosEnvioPlataforma;

            return new VelleLio.Base.View.JsonDataResult(service.ObtenerFolioEnvio(idEmpresa, idSucursal).ToString());
        }

        /// <summary>
        /// Looks up an envio by company, branch and folio and returns it as JSON. It returns an
        /// empty string when the service finds nothing.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerEnvioPlataforma(int idEmpresa, int idSucursal, long folio)
        {

            var context = Spring.Context.Support.ContextRegistry.GetContext();

            var service = context.GetObject("ServiciosEnvioPlataforma") as IServiciosEnvioPlataforma;

            var envioPlataforma = service.ObtenerEnvioPlataforma(idEmpresa, idSucursal, folio);

            return new VelleLio.Base.View.JsonDataResult(envioPlataforma == null ? "" : VelleLio.Base.View.JsonManager.ConvertObjectToJSON(envioPlataforma, ""));
        }
    
        /// <summary>
        /// Returns, as text, the id of the purchase identified by company, branch, document type,
        /// serie and folio.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerIdCompra(int idEmpresa, int idSucursal, int idDocumento, string serie, long folio)
        {

            var context = Spring.Context.Support.ContextRegistry.GetContext();

            var service = context.GetObject("ServiciosCompra") as IServiciosCompra;

            return new VelleLio.Base.View.JsonDataResult(service.ObtenerIdCompra(idEmpresa, idSucursal, idDocumento, serie, folio).ToString());
        }

        /// <summary>
        /// Clears the locked flag of one envio, then records a 'Desbloqueo' history row for the
        /// current session user. These are two separate ExecuteNonQuery calls on the session
        /// connection string, run in this order.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult DesbloquearEnvioPlataforma(int idEnvio)
        {
            var context = Spring.Context.Support.ContextRegistry.GetContext();
            var servBD = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
 
            servBD.ExecuteNonQuery(sm.cadenaConexion, "update tblEnviosPlataformas set estaBloqueado = 0 where id = " + idEnvio);
            // The web server's local time is written as "yyyy-MM-ddTHH:mm:ss" and read back by
            // convert style 126, which parses exactly that ISO 8601 layout. This keeps the
            // conversion independent of the SQL Server language settings.
            string sqlcore = "INSERT INTO tblHistoricoModificacionesEnvioPlataforma(idusuario, comentarios, fecha, idenvioplataforma) VALUES(" + sm.idUsuario + ",'Desbloqueo',convert(datetime, '" + DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + "', 126)," + idEnvio + ")";

            servBD.ExecuteNonQuery(sm.cadenaConexion, sqlcore);
            
            return new VelleLio.Base.View.JsonDataResult("");
        }

        /// <summary>
        /// compra is a Base64-encoded JSON Compra. The document type and serie for the new order
        /// come from the per-company, per-branch global settings. When either setting is missing or
        /// empty, the action returns {success:false} and creates nothing. Otherwise it returns the
        /// serie in upper case followed by the new folio, wrapped in single quotes. For example,
        /// serie "oc" and folio 57 give 'Comprobante: OC57'.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GenerarSolicituddeCompraDesdeCompraSugerida(int idEmpresa, int idSucursal, int idEmpresaSolicitarA, int idSucursalSolicitarA, string compra)
        {

            var context = Spring.Context.Support.ContextRegistry.GetContext();
            var servicio = (IServiciosCompra)context.GetObject("ServiciosCompra");
            var servBD = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            SqlTransaction sqlTrans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());


            // The outer select always returns one row, and the nested isnull calls map both a
            // missing row and a null valor to ''. So ToString yields an empty string instead of
            // failing on DBNull.
            var idDocumentoCompra = (servBD.ExecuteScalar(sm.cadenaConexion, "select isnull((select top 1 isnull(valor,'') from tblConfiguracionGlobal WITH(NOLOCK) where idEmpresa = "+idEmpresa+ " and idSucursal = "+idSucursal+ " and  campo = 'ComprobanteCompraSugeridaCompra'),'')")).ToString(); ;
            var serieDocumentoCompra = (servBD.ExecuteScalar(sm.cadenaConexion, "select isnull((select top 1 isnull(valor,'') from tblConfiguracionGlobal WITH(NOLOCK) where idEmpresa = " + idEmpresa + " and idSucursal = " + idSucursal + " and  campo = 'SerieCompraSugeridaCompra'),'')")).ToString(); ;
            string info;
            int ordeNuevaCreada = 0;
            
            Compra tempCompra;

            // Decoding happens before the settings are checked, so malformed input throws even
            // when the settings are missing.
            tempCompra = (Compra)VelleLio.Base.View.JsonManager.ConvertJsonToObject(typeof(Compra), VelleLio.Base.Security.EncryptionHelper.Base64Decode(compra));
            
            if (!string.IsNullOrEmpty(idDocumentoCompra) && !string.IsNullOrEmpty(serieDocumentoCompra))
            {
                // int.Parse requires the stored document setting to be an integer string. Any
                // other text throws FormatException.
                ordeNuevaCreada = servicio.GenerarionOrdenCompraDeCompraSugerida(idEmpresa, idSucursal, idEmpresaSolicitarA, idSucursalSolicitarA, int.Parse(idDocumentoCompra), serieDocumentoCompra, tempCompra);

                info = "'Comprobante: " + serieDocumentoCompra.ToUpper() + ordeNuevaCreada + "'";

                return new VelleLio.Base.View.JsonDataResult(info);
            }
            else
            {
                return new VelleLio.Base.View.JsonDataResult("{success:false}");
            }
            
        }

        /// <summary>
        /// parametrosSL is a pipe-separated list with at least 13 fields, read by index. A comparar
        /// value of "1" or "2" selects the general comparison entity and service call. Any other
        /// value selects the per-article variant. The parameters go into session first, then the
        /// list computed synchronously by the service.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosComparativoCompras(string parametrosSL)
        {

            var context = Spring.Context.Support.ContextRegistry.GetContext();
            var servicio = (IServiciosCompra)context.GetObject("ServiciosCompra");

            var detalle = parametrosSL.Split('|');
            List<object> ListObject = new List<object>();
            ParametrosReporteDTO parametrosReporte = new ParametrosReporteDTO();
            StringBuilder ListAgrupador = new StringBuilder();
            StringBuilder ListAux = new StringBuilder();

            // The title joins field 0 (range) and field 8 (branch) with no separator between them.
            string rango = detalle[0].ToString() + detalle[8].ToString();
            string fechaActual = detalle[1].ToString();
            string fechaActual2 = detalle[2].ToString();
            string incluir = detalle[3].ToString();
            string rptPrincipal = detalle[4].ToString();
            // Only the exact text "1" enables sorting. Anything else, including "true", means
            // false.
            bool ordenar = detalle[5].ToString() == "1";
            string comparar = detalle[6].ToString();
            string yearSeleccionado = detalle[7].ToString();
            string sucursalSeleccionada = detalle[8].ToString();
            string rango2 = detalle[9].ToString();
            string precioArticulo = detalle[10].ToString();
            string multimoneda = detalle[11].ToString();
            string clasificacionArt = detalle[12].ToString();


            StringBuilder extraParams = new StringBuilder();
            // Packs three fields for the report layer. For example, comparar "2", price "1" and
            // multimoneda "0" give "2|1|0".
            extraParams.Append(comparar + "|" + precioArticulo + "|" + multimoneda);

            parametrosReporte.Titulo = rango;
            parametrosReporte.TipoReporte = "true";

            // The same test on comparar chooses the service method below, so the Entidad name and
            // the shape of the list stay paired.
            if ( comparar == "1" || comparar=="2")
            {
                parametrosReporte.Entidad = "COMPARATIVOCOMPRA";
            }
            else
            {
                parametrosReporte.Entidad = "COMPARATIVOCOMPRAART";
            }

            parametrosReporte.Reporte = "COMPARATIVO DE COMPRAS";
            parametrosReporte.Hql = "";
            parametrosReporte.IsTotalesDetalles = "";
            parametrosReporte.NombrePantalla = "";
            parametrosReporte.NumeroCeros = "";
            parametrosReporte.ExtraParams = extraParams.ToString();
            parametrosReporte.Rango = detalle[0].ToString();
            parametrosReporte.OcultarEncabezados = false;

            string descripcionInicial = detalle[1].ToString();
            string descripcionFin = detalle[2].ToString();

            if (descripcionFin == "")
            {
                descripcionFin = descripcionInicial;
            }

            // Session.Add overwrites an existing item with the same name, so a previous report's
            // parameters are replaced.
            Session.Add("ImpresionParametros", parametrosReporte);

            if (comparar == "1" || comparar == "2")
            {
                // The service receives the two dates, the inclusion and main-report options, the
                // year, the sort flag, the comparison mode, the second range and the article
                // classification, all as raw field text except ordenar.
                Session.Add("ImpresionListObject", servicio.ObtenerComparativoCompras(fechaActual, fechaActual2, incluir, rptPrincipal, yearSeleccionado.ToString(), ordenar, comparar, rango2, clasificacionArt));
            }
            else
            {
                Session.Add("ImpresionListObject", servicio.ObtenerComparativoComprasPorArticulo(fechaActual, fechaActual2, incluir, rptPrincipal, yearSeleccionado.ToString(), ordenar, comparar, rango2, clasificacionArt));
            }

            
            return new VelleLio.Base.View.JsonDataResult("{success:true}");
           
        }

        /// <summary>
        /// parametrosSL is a pipe-separated list with at least 9 fields. Field 3 equal to "1" sets
        /// the include flag. Field 5 is the branch, and field 7 is multimoneda. Stores the DTO and
        /// the service's evaluation list in session and returns a success flag.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosEvaluaciondeSurtidoDeComprobantesyCompras(string parametrosSL)
        {

            var context = Spring.Context.Support.ContextRegistry.GetContext();
            var servicio = (IServiciosCompra)context.GetObject("ServiciosCompra");

            var detalle = parametrosSL.Split('|');
            List<object> ListObject = new List<object>();
            ParametrosReporteDTO parametrosReporte = new ParametrosReporteDTO();
            StringBuilder ListAgrupador = new StringBuilder();
            StringBuilder ListAux = new StringBuilder();

            // The title joins field 0 (range) and field 6 with no separator, the same pattern as
            // the comparison report.
            string rango = detalle[0].ToString() + detalle[6].ToString();
            string fechaActual = detalle[1].ToString();
            string fechaActual2 = detalle[2].ToString();
            bool incluir = detalle[3].ToString() == "1";
            string yearSeleccionado = detalle[4].ToString();
            string sucursalSeleccionada = detalle[5].ToString();
            string ordenar = detalle[6].ToString();
            string multimoneda = detalle[7].ToString();
            string clasificacionArt = detalle[8].ToString();


            StringBuilder extraParams = new StringBuilder();
            // ExtraParams carries only the selected year for this report.
            extraParams.Append(yearSeleccionado);

            parametrosReporte.Titulo = rango;
            parametrosReporte.TipoReporte = "true";
            parametrosReporte.Entidad = "EvaluacionSurtidoCompronatesCompras";
            
            parametrosReporte.Reporte = "EVALUACION DE SURTIDO DE COMPROBANTES DE COMPRAS";
            parametrosReporte.Hql = "";
            parametrosReporte.IsTotalesDetalles = "";
            parametrosReporte.NombrePantalla = "";
            parametrosReporte.NumeroCeros = "";
            parametrosReporte.ExtraParams = extraParams.ToString();
            parametrosReporte.Rango = detalle[0].ToString();
            parametrosReporte.OcultarEncabezados = false;

            string descripcionInicial = detalle[1].ToString();
            string descripcionFin = detalle[2].ToString();

            if (descripcionFin == "")
            {
                descripcionFin = descripcionInicial;
            }

            Session.Add("ImpresionParametros", parametrosReporte);

            // The branch field, include flag, year, multimoneda and classification are passed
            // through, along with a fixed "0" for the sixth argument. The list is computed during
            // this request.
            Session.Add("ImpresionListObject", servicio.EvaluacionSurtidoComprobantesCompras(fechaActual, fechaActual2, sucursalSeleccionada.ToString(), incluir, yearSeleccionado, "0", multimoneda, clasificacionArt));
            
            return new VelleLio.Base.View.JsonDataResult("{success:true}");
        }

    }

}

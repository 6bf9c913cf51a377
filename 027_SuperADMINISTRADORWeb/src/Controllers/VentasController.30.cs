/*
 * Controller actions for vehicle loading and delivery. Each action looks up its service by name
 * from the Spring application context. Save actions Base64-decode the JSON in strObj into an
 * entity, insert it when its Id is 0 and update it otherwise. Read actions serialize what the
 * services return to JSON. Two actions skip the services: they run SQL on the current transaction
 * for sm.currentDataBase and map the DataTable columns by position.
 */
using System;
using System.Web.Mvc;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;
using VelleLio.Base.Data;
using VelleLio.Base.Security;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Data.SqlClient;
using System.Data;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class VentasController : SuperAdminController
    {
        /// <summary>
        /// EliminarPrecargasVehiculo returns the JSON form of this field as its response; no other
        /// action here reads it.
        /// </summary>
        private ListaFacturasDireccionRutas _list;


        /// <summary>
        /// The JSON is returned as the service gave it back, so after an insert the client receives
        /// the stored entity, including its new Id.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarCargaEntrega(string strObj)
        {

            IApplicationContext app = ContextRegistry.GetContext();

            IServiciosCargaEntrega bd = (IServiciosCargaEntrega)app.GetObject("ServiciosCargaEntrega");

            // strObj is Base64-decoded before JSON parsing, so malformed input throws here, before
            // any service call.
            CargaEntrega cargaV = (CargaEntrega)JsonManager.ConvertJsonToObject(typeof(CargaEntrega), EncryptionHelper.Base64Decode(strObj));

            if (cargaV.Id == 0)
            {
                cargaV = bd.Save(cargaV);
            }
            else
            {
                // Before an update, the parent load is replaced by a stub carrying only
                // CargaVehiculoId, so Update gets a link to the load by id alone, whatever the
                // JSON put in CargaVehiculo.
                cargaV.CargaVehiculo = new CargaVehiculo { Id = cargaV.CargaVehiculoId };
                cargaV = bd.Update(cargaV);
            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(cargaV));
        }


        /// <summary>
        /// The service does all the work; the fixed success reply is sent whenever the call does
        /// not throw.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CancelarDocumentoCargaVehiculo(long idCargaVehiculo, long idComprobante)
        {
            IApplicationContext app = ContextRegistry.GetContext();

            IServiciosCargaVehiculo bd = (IServiciosCargaVehiculo)app.GetObject("ServiciosCargaVehiculo");

            bd.CancelarDocumentoCargaVehiculo(idCargaVehiculo, idComprobante);

            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// All filtering by company and branch happens inside the vehicle service.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerListaVehiculos(int idEmpresa, int idSucursal)
        {

            IApplicationContext app = ContextRegistry.GetContext();

            IServiciosVehiculo bd = (IServiciosVehiculo)app.GetObject("ServiciosVehiculo");

            List<Vehiculo> lista = bd.ObtenerListaVehiculos(idEmpresa, idSucursal);

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista));
        }

        /// <summary>
        /// Same vehicle list as above but built from SQL; paraSelAutomatico adds filters that drop
        /// vehicles already out on a trip or already holding a load.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerListaVehiculosCargaEntrega(int idEmpresa, int idSucursal, bool paraSelAutomatico = false)
        {

            IApplicationContext app = ContextRegistry.GetContext();

            IServiciosVehiculo bd = (IServiciosVehiculo)app.GetObject("ServiciosVehiculo");

            IServiciosBaseDatos sqlHelperFenrenor = (IServiciosBaseDatos)app.GetObject("ServiciosBaseDatos");

            // Using the current transaction keeps this query on the same connection and
            // transaction as the rest of the request.
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            List<Vehiculo> lista = new List<Vehiculo>();

            // isnull makes a NULL flag count as 0, so such vehicles stay in. The left joins let
            // vehicles with no type chain pass through the "or tvt.clave is null" branch. The
            // appended text joins the format string before string.Format runs, so its {0} and {1}
            // are filled too. With idEmpresa 3 and idSucursal 7, both the main filter and the
            // subquery read 3 and 7. With paraSelAutomatico, a vehicle is dropped if it has an
            // exit row whose fechaEntrada is null, or a tblCargaVehiculo row with tipo 1 and
            // estado 1 in the same company and branch.
            string strComandSql = string.Format(@" select v.id,v.clave,v.nombre,v.capacidad,idChofer,idAyudante, v.odometro
                         from tblVehiculos as v with(nolock) 
                         left join tblTiposVehiculos tv with(nolock) on v.idtipo = tv.id
                         left join tblTipoVehiculoTipo tvt with(nolock) on tv.idTipo = tvt.id
                         where isnull(v.fueraDeServicio,0) = 0 
                         and isnull(v.omitirParaCarga,0) = 0 
                         and idEmpresa = {0} 
                         and idSucursal = {1}
                         and (tvt.clave != 18
                         or tvt.clave is null) " +
                                      (paraSelAutomatico ? " and (select count(id) from tblSalidaEntradaVehiculoCargaEntrega with(nolock) where fechaEntrada is null and idVehiculo = v.id)=0 " : "") +

            (paraSelAutomatico ? " and v.id not in (select cv.idVehiculo from tblCargaVehiculo as cv with(nolock) where cv.idempresa = {0} and cv.idSucursal = {1} and tipo = 1 and estado = 1 )" : ""), idEmpresa, idSucursal);

            DataTable dt = sqlHelperFenrenor.ObtenerDataTable(transaction, strComandSql);


            Vehiculo veh;
            // Columns are read by their position in the select: 0 id, 1 clave, 2 nombre, 3
            // capacidad, 4 idChofer, 5 idAyudante, 6 odometro. These are direct unboxing casts, so
            // each column's type must be exactly int or decimal. Id and clave have no DBNull
            // check.
            foreach (DataRow dr in dt.Rows)
            {
                veh = new Vehiculo();
                veh.Id = (int)dr[0];
                veh.Clave = (int)dr[1];
                veh.Nombre = dr[2].ToString();


                if (dr[3] != DBNull.Value)
                {
                    veh.Capacidad = (decimal)dr[3];
                }

                if (dr[4] != DBNull.Value)
                {
                    // Driver and helper are id-only stubs; their name and code are not loaded
                    // here.
                    veh.Chofer = new Chofer { Id = (int)dr[4] };
                }

                if (dr[5] != DBNull.Value)
                {
                    veh.Ayudante = new Chofer { Id = (int)dr[5] };
                }

                if (dr[6] != DBNull.Value)
                {
                    veh.Odometro = (int)dr[6];
                }

                lista.Add(veh);
            }



            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista));
        }

        /// <summary>
        /// Errors from decoding, from linking the details or from the service are all caught below
        /// and reported in the response instead of thrown.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CargarVehiculo(string strObj)
        {

            IApplicationContext app = ContextRegistry.GetContext();

            IServiciosCargaVehiculo bd = (IServiciosCargaVehiculo)app.GetObject("ServiciosCargaVehiculo");

            try
            {
                CargaVehiculo cargaV = (CargaVehiculo)JsonManager.ConvertJsonToObject(typeof(CargaVehiculo), EncryptionHelper.Base64Decode(strObj));

                // The JSON carries only the child lists, so this loop sets each requisition line's
                // CargaEntregaDetalle to the detail that holds it before saving. A null list at
                // any of the three levels is skipped.
                if (cargaV.Detalle != null)
                {
                    for (int i = 0; cargaV.Detalle.Count > i; i++)
                    {

                        if (cargaV.Detalle[i].Detalle != null)
                        {
                            for (int j = 0; cargaV.Detalle[i].Detalle.Count > j; j++)
                            {

                                if (cargaV.Detalle[i].Detalle[j].DetalleRequisiciones != null)
                                {
                                    for (int k = 0; cargaV.Detalle[i].Detalle[j].DetalleRequisiciones.Count > k; k++)
                                    {
                                        cargaV.Detalle[i].Detalle[j].DetalleRequisiciones[k].CargaEntregaDetalle = cargaV.Detalle[i].Detalle[j];
                                    }
                                }
                            }

                        }

                    }
                }


                // Id 0 means a new load and is inserted; any other value updates the existing one.
                if (cargaV.Id == 0)
                {
                    cargaV = bd.Save(cargaV);
                }
                else
                {
                    cargaV = bd.Update(cargaV);
                }

                // The message carries the stored Id; a load saved with Id 42 yields
                // {success:true,message:'42'}.
                return new JsonDataResult("{success:true,message:'" + cargaV.Id + "'}");
            }
            catch (Exception ex)
            {
                // The current transaction is rolled back before the error message is returned, so
                // nothing from a failed save stays in it.
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false,message:'" + ex.Message + "'}");
            }


        }

        /// <summary>
        /// The load is fetched first and passed as an entity; the reply only echoes its Id, and
        /// whatever the report call produces is not returned.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerReporteCargarVehiculo(long id, int entregarPorNuestraCuenta)
        {
            IApplicationContext app = ContextRegistry.GetContext();

            IServiciosCargaVehiculo bd = (IServiciosCargaVehiculo)app.GetObject("ServiciosCargaVehiculo");

            CargaVehiculo cargaVehiculo = bd.FindById(id);


            bd.ObtenerReporteCargarVehiculo(cargaVehiculo, entregarPorNuestraCuenta);

            return new JsonDataResult("{success:true,message:'" + cargaVehiculo.Id.ToString() + "'}");

        }

        /// <summary>
        /// The deletion filters are handed to the service unchanged.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult EliminarPrecargasVehiculo(int idEmpresa, int idSucursal, int entregarPorNuestraCuenta)
        {
            IApplicationContext app = ContextRegistry.GetContext();

            IServiciosCargaVehiculo bd = (IServiciosCargaVehiculo)app.GetObject("ServiciosCargaVehiculo");

            bd.EliminarPrecargasVehiculo(idEmpresa, idSucursal, entregarPorNuestraCuenta);

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(_list));
        }


        /// <summary>
        /// Returns the loads the service finds for the company, branch and entregarPorNuestraCuenta
        /// flag.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerCargasVehiculo(int idEmpresa, int idSucursal, int entregarPorNuestraCuenta)
        {
            IApplicationContext app = ContextRegistry.GetContext();

            IServiciosCargaVehiculo bd = (IServiciosCargaVehiculo)app.GetObject("ServiciosCargaVehiculo");

            List<CargaVehiculo> precargas = bd.ObtenerCargasVehiculo(idEmpresa, idSucursal, entregarPorNuestraCuenta);

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(precargas));
        }


        /// <summary>
        /// The Cancelado state is set on the instance that FindById returned; the action itself
        /// calls no Save or Update and always replies with success.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CancelarOrdenCarga(long idCargaVehiculo)
        {

            IApplicationContext app = ContextRegistry.GetContext();

            IServiciosCargaVehiculo bd = (IServiciosCargaVehiculo)app.GetObject("ServiciosCargaVehiculo");


            CargaVehiculo cargaVehiculo = bd.FindById(idCargaVehiculo);

            cargaVehiculo.Estado = CargaVehiculoEstados.Cancelado;


            return new JsonDataResult("{success:true}");
        }



        /// <summary>
        /// Builds an exit record in memory and returns it without saving. The reply starts with a
        /// flag: "true|" followed by an error message, or "false|" followed by the exit's JSON.
        /// FindById and the folio lookup run outside the try, so their exceptions are thrown rather
        /// than reported with the flag.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCargaVehiculoSalida(long idCargaVehiculo, bool noGenerarSalidaPorVenta = false)
        {

            IApplicationContext app = ContextRegistry.GetContext();


            IServiciosCargaVehiculo _bd = (IServiciosCargaVehiculo)app.GetObject("ServiciosCargaVehiculo");

            IServiciosSalidaVehiculo _bdSal = (IServiciosSalidaVehiculo)app.GetObject("ServiciosSalidaVehiculo");

            IServiciosVenta ventaServ = (IServiciosVenta)app.GetObject("ServiciosVenta");

            IServiciosVentaBusqueda busqueda = app.GetObject("ServiciosVentaBusqueda") as IServiciosVentaBusqueda;


            CargaVehiculo cargaVehiculo = _bd.FindById(idCargaVehiculo);
            // Company, branch and vehicle are copied from the load as id-only stubs. The timestamp
            // is the server's local time, and a new folio is requested for every call, including
            // previews that later fail.
            SalidaVehiculo salidaV = new SalidaVehiculo
            {
                Empresa = new EmpresaDTO { Id = cargaVehiculo.Empresa.Id },
                Sucursal = new SucursalDTO { Id = cargaVehiculo.Sucursal.Id },

                Vehiculo = new Vehiculo { Id = cargaVehiculo.Vehiculo.Id },
                Folio = _bdSal.ObtenerFolioSalida(cargaVehiculo.Empresa.Id, cargaVehiculo.Sucursal.Id),
                FechayHora = DateTime.Now,
                Estado = 1,
                Detalle = new List<DetalleSalidaVehiculo>()

            };
            try
            {

                foreach (var itemcg in cargaVehiculo.Detalle)
                {
                    // Each load detail's RemisionId is resolved into its tracking sale record.
                    VentaBusqueda v = busqueda.ObtenerVentaRastreo(itemcg.RemisionId);

                    VentaBusqueda ventaBusq = null;
                    // With noGenerarSalidaPorVenta, the sale is looked up by the remission's copy
                    // document: voucher type, series and folio. An id of 0 throws, which stops the
                    // whole preview. The error text appends series and folio directly after
                    // "factura".
                    if (noGenerarSalidaPorVenta)
                    {
                        var idVenta = ventaServ.BuscarIdVentaPorEmpresaSucursal(v.Empresa.Id, v.Sucursal.Id, v.TipoComprobanteVentaCopia.Id, v.SerieDocumentoCopia, v.FolioDocumentoCopia,false);
                        if (idVenta == 0)
                        {
                            throw new Exception("No se encontró la factura" + v.SerieDocumentoCopia + v.FolioDocumentoCopia);
                        }
                        else
                        {
                            ventaBusq = busqueda.ObtenerVentaRastreo(idVenta);
                        }
                    }

                    // VentaDetalle holds the invoice found above when there is one, and the
                    // remission otherwise; TotalComprobante always comes from the remission.
                    DetalleSalidaVehiculo detalle = new DetalleSalidaVehiculo
                    {
                        Estado = 1,
                        VentaDetalle = ventaBusq == null ? v : ventaBusq,
                        TotalComprobante = v.Total
                    };


                    salidaV.Detalle.Add(detalle);
                }

            }
            catch (Exception ex)
            {
                // A "true" prefix marks an error here; the success path uses "false".
                return new JsonDataResult("true|" + ex.Message);
            }

            return new JsonDataResult("false|" + JsonManager.ConvertObjectToJSON(salidaV));
        }

        /// <summary>
        /// The type argument is passed unchanged to the service, which picks the configuration for
        /// that company and branch.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerConfiguracionCargaEntrega(int idEmpresa, int idSucursal, int tipo)
        {
            IApplicationContext app = ContextRegistry.GetContext();

            IServiciosConfiguracionCargaEntrega bdConfiguracion = (IServiciosConfiguracionCargaEntrega)app.GetObject("ServiciosConfiguracionCargaEntrega");



            ConfiguracionCargaEntrega ConfiguracionCargaEntrega = bdConfiguracion.ObtenerConfiguracion(idEmpresa, idSucursal, tipo);




            return new JsonDataResult(JsonManager.ConvertObjectToJSON(ConfiguracionCargaEntrega));
        }

        /// <summary>
        /// Same insert-or-update rule as the other save actions: Id 0 inserts, anything else
        /// updates, and the stored entity is returned.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarConfiguracionCargaEntrega(string strObj)
        {

            IApplicationContext app = ContextRegistry.GetContext();

            IServiciosConfiguracionCargaEntrega bd = (IServiciosConfiguracionCargaEntrega)app.GetObject("ServiciosConfiguracionCargaEntrega");

            ConfiguracionCargaEntrega ConfiguracionCargaEntrega = (ConfiguracionCargaEntrega)JsonManager.ConvertJsonToObject(typeof(ConfiguracionCargaEntrega), EncryptionHelper.Base64Decode(strObj));

            if (ConfiguracionCargaEntrega.Id == 0)
            {
                ConfiguracionCargaEntrega = bd.Save(ConfiguracionCargaEntrega);
            }
            else
            {
                ConfiguracionCargaEntrega = bd.Update(ConfiguracionCargaEntrega);
            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(ConfiguracionCargaEntrega));
        }


        /// <summary>
        /// Builds the load header (vehicle, driver, helpers, odometer and total volume) with a
        /// single SQL query instead of loading the entity.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerDatosCargaVehiculo(long id)
        {

            IApplicationContext app = ContextRegistry.GetContext();

            IServiciosBaseDatos sqlHelperFenrenor = (IServiciosBaseDatos)app.GetObject("ServiciosBaseDatos");

            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            // Column order: 0–2 vehicle, 3–5 driver, 6–8 first helper, 9 odometer, 10 summed
            // volume, 11–13 second helper. The inner joins drop loads that have no vehicle or
            // driver row, and then an empty CargaVehiculoTrans is returned. SUM gives NULL when
            // the load has no tblCargaEntrega rows.
            var strCommandSql =
            @" select v.id,v.clave,v.nombre, c.id,c.clave,c.nombre, ayud.id, ayud.clave, ayud.nombre, cv.odometro, (select sum(volumen) from tblCargaEntrega with(nolock) where idCargaVehiculo = cv.id),  ayud2.id, ayud2.clave, ayud2.nombre
            from tblCargaVehiculo as cv with(nolock) 
            inner join tblVehiculos as v with(nolock) on v.id = cv.idVehiculo 
            inner join tblChoferes as c with(nolock) on c.id = cv.idChofer 
            left join tblChoferes as ayud2 with(nolock) on ayud2.id  = cv.idAyudante2 
            left join tblChoferes as ayud with(nolock) on ayud.id  = cv.idAyudante
            WHERE cv.id = ";
            // id is a long, so the appended text is just its digits, with a leading minus sign if
            // negative.
            strCommandSql += id;

            DataTable dt = sqlHelperFenrenor.ObtenerDataTable(transaction, strCommandSql);

            CargaVehiculoTrans cv = new CargaVehiculoTrans();

            // Values go through ToString and Parse, not direct casts, so any numeric column width
            // parses. Clave columns are parsed without a null check and need a value whenever
            // their id is present.
            foreach (DataRow dr in dt.Rows)
            {
                if (dr[0] != DBNull.Value) cv.Vehiculo = new Vehiculo { Id = Int32.Parse(dr[0].ToString()), Clave = Int32.Parse(dr[1].ToString()), Nombre = dr[2].ToString() };
                if (dr[3] != DBNull.Value) cv.Chofer = new Chofer { Id = Int32.Parse(dr[3].ToString()), Clave = Int32.Parse(dr[4].ToString()), Nombre = dr[5].ToString() };
                if (dr[6] != DBNull.Value) cv.Ayudante = new Chofer { Id = Int32.Parse(dr[6].ToString()), Clave = Int32.Parse(dr[7].ToString()), Nombre = dr[8].ToString() };
                // A NULL odometer becomes an empty string, because DBNull.ToString returns
                // String.Empty.
                cv.Odometro = dr[9].ToString();
                if (dr[10] != DBNull.Value) cv.Volumen = decimal.Parse(dr[10].ToString());
                if (dr[11] != DBNull.Value) cv.Ayudante2 = new Chofer { Id = Int32.Parse(dr[11].ToString()), Clave = Int32.Parse(dr[12].ToString()), Nombre = dr[13].ToString() };


            }

            // The object is serialized with an empty second argument and returned as is.
            String res = JsonManager.ConvertObjectToJSON(cv, "");

            return new JsonDataResult(res);


        }



    }
}

/*
 * Service for vehicle departures (SalidaVehiculo) and their detail lines. Before saving or
 * updating a departure, it tells the ServiciosVenta service, fetched from the Spring context, that
 * each linked sale detail has been delivered, using the user id from the session; only then does
 * it persist through the DAO. Lookups build HQL filtered by folio, empresa and sucursal, and
 * ExisteVentaEnSalidaPorFolio also asks ServiciosEntradaVehiculo whether a sale found in a
 * departure counts. Two report methods shape query results: one into dynamic objects, and one by
 * reading a raw SQL DataTable column by column into DocumentosSalidasyEntradasdeVehiculos.
 */
using System;
using VelleLio.Base.View;
using SuperADMINISTRADOR.Core;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Data;
using System.Data.SqlClient;
using VelleLio.Base.Utils;
using VelleLio.Base.Data;
using System.Collections;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosSalidaVehiculo : ServiciosBarraBotones<SalidaVehiculo, long>, IServiciosSalidaVehiculo
    {
        private readonly ISalidaVehiculoDAO _DAO;
        /// <summary>
        /// Source of session state: it supplies the current user id for delivery registration and
        /// the current database for the report transaction.
        /// </summary>
        private SessionManager sm = new SessionManager();

        /// <summary>
        /// Constructor de SalidaVehiculo
        /// </summary>
        /// <param name="dao">DAO a utilizar</param>
        public ServiciosSalidaVehiculo(ISalidaVehiculoDAO dao)
            : base(dao)
        {
            this._DAO = dao;
        }
        public SalidaVehiculo Save(SalidaVehiculo entity)
        {
            // The sales service is resolved from the Spring context on every call rather than
            // injected through the constructor.
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosVenta servicios = ctx.GetObject("ServiciosVenta") as IServiciosVenta;
            foreach (DetalleSalidaVehiculo det in entity.Detalle)
            {
                // Details without a sale link are skipped. For each linked detail, the delivery is
                // registered before the departure itself is saved, so any exception here stops the
                // save, for example Int32.Parse failing on a non-numeric session user id.
                if (det.VentaDetalle != null)
                    servicios.RegistrarEntregaFactura(det.VentaDetalle.Id, Int32.Parse( sm.idUsuario), true);
            }
            return this._DAO.Save(entity);
        }

        public SalidaVehiculo SaveSL(SalidaVehiculo entity)
        {
            // Runs the same delivery registration and save as Save.
            return this.Save(entity);
        }
        public SalidaVehiculo FindById(long id)
        {
            return this._DAO.FindById(id);
        }
        public IList<SalidaVehiculo> FindAll()
        {
            return this._DAO.FindAll();
        }
        public SalidaVehiculo Update(SalidaVehiculo entity)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosVenta servicios = ctx.GetObject("ServiciosVenta") as IServiciosVenta;
            // Update repeats the registration for every linked detail, including details already
            // registered by an earlier Save.
            foreach (DetalleSalidaVehiculo det in entity.Detalle)
            {
                if (det.VentaDetalle != null)
                    servicios.RegistrarEntregaFactura(det.VentaDetalle.Id, Int32.Parse(sm.idUsuario), true);              
            }
            return this._DAO.Update(entity);
        }

        public SalidaVehiculo UpdateSL(SalidaVehiculo entity)
        {
            // Runs the same registration and update as Update.
            return this.Update(entity);
        }

        public void Delete(SalidaVehiculo entity)
        {
            this._DAO.MakeTransient(entity);
        }
       
        public void CambiarEstadoSalidaDetalle(Int64 idSalidaVehiculo, Int64 idVenta, Int32 estado, DateTime fechaHoraEntrada)
        {
            _DAO.CambiarEstadoSalidaDetalle(idSalidaVehiculo, idVenta, estado, fechaHoraEntrada);
        }

        public SalidaVehiculo BuscarSalidaPorFolio(long folio, int idEmpresa, int idSucursal)
        {
            string hql = string.Format("from SalidaVehiculo where Folio = {0} and Empresa.Id = {1} and Sucursal.Id = {2}", folio, idEmpresa, idSucursal);
            return (SalidaVehiculo)this._DAO.FindObjectByQuery(hql, new string[0], new object[0]);
        }

        public void CambiarEstadoSalida(long id, long folioEntrada, int kilometrajeEntrada, int estado)
        {
            _DAO.CambiarEstadoSalida(id, folioEntrada, kilometrajeEntrada, estado);
        }

        public SalidaVehiculo BuscarSalidaVehiculoPorFolioParaEntrada(long folio, int idEmpresa, int idSucursal)
        {
            // Uses the same query as BuscarSalidaPorFolio, but a missing departure raises an
            // exception with a user-facing message instead of returning null.
            string hql = string.Format("from SalidaVehiculo where Folio = {0} and Empresa.Id = {1} and Sucursal.Id = {2}", folio, idEmpresa, idSucursal);
            SalidaVehiculo salidaVehiculo = (SalidaVehiculo)this._DAO.FindObjectByQuery(hql, new string[0], new object[0]);
            if (salidaVehiculo == null)
                throw new Exception("La salida indicada no existe, verifique.");
            return salidaVehiculo;
        }

        public long ObtenerFolioSalida(int idEmpresa, int idSucursal)
        {
            // Next folio for the empresa/sucursal pair, computed as max(Folio+1). For example,
            // folios 10 and 11 give 12, and no rows give null, which is returned as 1.
            string hql = string.Format("select max(Folio+1) from SalidaVehiculo where Empresa.Id = {0} and Sucursal.Id = {1}", idEmpresa, idSucursal);
            object folio = this._DAO.FindObjectByQuery(hql, new string[0], new object[0]);
            return folio == null ? 1 : (long)folio;
        }

        public bool ExisteSalidaPorFolio(long folio, int idEmpresa, int idSucursal)
        {
            string hql = string.Format("select Id from SalidaVehiculo where Folio = {0} and Empresa.Id = {1} and Sucursal.Id = {2}", folio, idEmpresa, idSucursal);
            // Only whether an Id comes back matters; its value is not used.
            object Id = this._DAO.FindObjectByQuery(hql, new string[0], new object[0]);
            if (Id == null)
                return false;
            return true;
        }

        public bool ExisteVentaEnSalidaPorFolio(long id, out long folio)
        {
            folio = 0;
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEntradaVehiculo servicios = ctx.GetObject("ServiciosEntradaVehiculo") as IServiciosEntradaVehiculo;
            // Finds the folios of departures whose details reference the given sale detail id.
            string hql = "select s.Folio from SalidaVehiculo s left join s.Detalle det where det.VentaDetalle.Id = " + id;
            object obj =  this._DAO.FindObjectsByQuery(hql,1);
            if (obj == null)
                return false;
            if (((ArrayList)obj).Count == 0)
                return false;
            // Folio is taken from the first departure found before the entry check, so it stays
            // filled even when the method then returns false.
            folio = (long)((ArrayList)obj)[0];
            // The entry check decides the outcome: null or 1 returns true, and any other value,
            // such as 0, returns false.
            int? correcto = servicios.ExisteVentaEnEntrada(id);
            if (correcto == null)
                return true;
            if (correcto.Value == 1)
                return true;
            else
                return false;
        }

        #region Reportes
        public IList<object> ObtenerDiarioEntregas(string hql)
        {
            ArrayList resultados = (ArrayList)_DAO.FindObjectsByQuery(hql, 1);
            // Report column names. Keep them in step with the select list of the caller's HQL,
            // since the names go with the raw rows to Tools.GetDynamicObjects.
            string[] cols = new string[]{"Serie","FolioFactura","FechaEmision", "ClienteClave","ClienteNombre", "VehiculoClave","VehiculoNombre","Folio","Total","Estado","UsuarioClave","UsuarioNombre","EmpresaClave","SucursalClave","EmpresaNombre","SucursalNombre","FolioEntrada","TotalComprobante","FechaCancelacion","Hora","KilometrajeSalida","HoraEntrada","KilometrajeEntrada","PagoA", "TieneFirmaEntrega","CalificacionServicio"};
            return Tools.GetDynamicObjects(resultados, cols, "EntregaDiaria");
        }

        /// <summary>
        /// Guarda las propiedades de los documentos que se incluyen en el reporte de Salidas y Entradas de Vehiculos.
        /// </summary>
        /// <param name="consulta">Un objeto del tipo string con la consulta de los documentos que se requieren guardar.</param>
        /// <returns>Una lista del tipo DocumentosSalidasyEntradasdeVehiculos con las propiedades de los documentos.</returns>
        public List<DocumentosSalidasyEntradasdeVehiculos> GuardarParametrosDocumentosSalidasyEntradas(string consulta)
        {
            List<DocumentosSalidasyEntradasdeVehiculos> ListaDocumentosSalidasyEntradas = new List<DocumentosSalidasyEntradasdeVehiculos>();
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos ServiciosBD=(IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosSucursal Servsucursal = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");
            // The SQL runs in the current transaction of the session's database. That transaction
            // is rolled back right after the DataTable is filled, so the query's work is not
            // committed, and the row mapping below works only from the loaded table.
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            List<DocumentosSalidasyEntradasdeVehiculos> LISTAdocumentos = new List<DocumentosSalidasyEntradasdeVehiculos>();
            DataTable tablaDocumentosSalidasyEntradas = ServiciosBD.ObtenerDataTable(trans, consulta);
            NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);

            // An empty result returns an empty list.
            if (tablaDocumentosSalidasyEntradas.Rows.Count > 0)
            {
                foreach (DataRow row in tablaDocumentosSalidasyEntradas.Rows)
                {
                    DocumentosSalidasyEntradasdeVehiculos unDocumentosSalidasyEntradasdeVehiculos = new DocumentosSalidasyEntradasdeVehiculos();
                    // Columns 0 to 3 (empresa clave and nombre, sucursal clave and nombre) are
                    // read without null checks. A DBNull there becomes an empty string, and
                    // int.Parse then throws.
                    unDocumentosSalidasyEntradasdeVehiculos.EmpresaClave = int.Parse(row[0].ToString());
                    unDocumentosSalidasyEntradasdeVehiculos.EmpresaNombre = row[1].ToString();
                    unDocumentosSalidasyEntradasdeVehiculos.SucursalClave = int.Parse(row[2].ToString());
                    unDocumentosSalidasyEntradasdeVehiculos.SucursalNombre = row[3].ToString();

                    // Columns 4 to 18 are optional: a DBNull or empty value leaves the property at
                    // its default, and any other value is parsed to the property's type. By index:
                    // 4-5 cliente, 6-8 pedido serie, folio and fecha, 9-11 factura serie, folio
                    // and fecha, 12-13 chofer, 14-15 vehículo, 16 salida date, 17 entrada date, 18
                    // comentarios.
                    if (row[4] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[4].ToString()))
                        {
                            unDocumentosSalidasyEntradasdeVehiculos.ClienteClave = int.Parse(row[4].ToString());
                        }
                    }
                    if (row[5] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[5].ToString()))
                        {
                            unDocumentosSalidasyEntradasdeVehiculos.ClienteNombre = row[5].ToString();
                        }
                    }
                    if (row[6] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[6].ToString()))
                        {
                            unDocumentosSalidasyEntradasdeVehiculos.PedidoSerie = row[6].ToString();
                        }
                    }
                    if (row[7] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[7].ToString()))
                        {
                            unDocumentosSalidasyEntradasdeVehiculos.PedidoFolio = long.Parse(row[7].ToString());
                        }
                    }
                    if (row[8] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[8].ToString()))
                        {
                            // Dates pass through a string and Convert.ToDateTime, so parsing
                            // follows the current culture's date format.
                            unDocumentosSalidasyEntradasdeVehiculos.PedidoFechaEmision = Convert.ToDateTime(row[8].ToString());
                        }
                    }
                    if (row[9] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[9].ToString()))
                        {
                            unDocumentosSalidasyEntradasdeVehiculos.FacturaSerie = row[9].ToString();
                        }
                    }
                    if (row[10] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[10].ToString()))
                        {
                            unDocumentosSalidasyEntradasdeVehiculos.FacturaFolio = long.Parse(row[10].ToString());
                        }
                    }
                    if (row[11] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[11].ToString()))
                        {
                            unDocumentosSalidasyEntradasdeVehiculos.FacturaFechaEmision = Convert.ToDateTime(row[11].ToString());
                        }
                    }
                    if (row[12] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[12].ToString()))
                        {
                            unDocumentosSalidasyEntradasdeVehiculos.ChoferClave = int.Parse(row[12].ToString());
                        }
                    }
                    if (row[13] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[13].ToString()))
                        {
                            unDocumentosSalidasyEntradasdeVehiculos.ChoferNombre = row[13].ToString();
                        }
                    }
                    if (row[14] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[14].ToString()))
                        {
                            unDocumentosSalidasyEntradasdeVehiculos.VehiculoClave = int.Parse(row[14].ToString());
                        }
                    }
                    if (row[15] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[15].ToString()))
                        {
                            unDocumentosSalidasyEntradasdeVehiculos.VehiculoNombre = row[15].ToString();
                        }
                    }
                    if (row[16] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[16].ToString()))
                        {
                            unDocumentosSalidasyEntradasdeVehiculos.SalidaFecha = Convert.ToDateTime(row[16].ToString());
                        }
                    }
                    if (row[17] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[17].ToString()))
                        {
                            unDocumentosSalidasyEntradasdeVehiculos.EntradaFecha = Convert.ToDateTime(row[17].ToString());
                        }
                    }
                    if (row[18] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[18].ToString()))
                        {
                            unDocumentosSalidasyEntradasdeVehiculos.Comentarios = row[18].ToString();
                        }
                    }
                    // One object is added per row, in the table's row order.
                    ListaDocumentosSalidasyEntradas.Add(unDocumentosSalidasyEntradasdeVehiculos);
                }
            }
            return ListaDocumentosSalidasyEntradas;
        }
        #endregion
    }
}

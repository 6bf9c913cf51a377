/*
 * Service layer for poliza detail lines, built on ServiciosBarraBotones and backed by a DAO, with
 * collaborating services looked up by name from the Spring context on each call. Save and Update
 * first run BloquearTablas in the current transaction, so that concurrent captures queue on the
 * same rows, and then check company access from the session before writing. SaveSL reuses an
 * existing identical line instead of inserting a second one, and only for new lines does it
 * persist the linked SAT capture and CXP portfolio record. UpdateSL renumbers the SAT child
 * collections before updating, and DeleteSL removes the line and then writes an audit entry whose
 * failures are only logged.
 */
#region Using Directives
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using log4net;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Excepciones;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;





using System.ServiceModel;





#endregion

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The id type is long, so ids handled here, including the duplicate lookup result, are Int64.
    /// </summary>
    public class ServiciosCapturaPolizaDetalle : ServiciosBarraBotones<CapturaPolizaDetalle, long>, IServiciosCapturaPolizaDetalle
    {
        /// <summary>
        /// Held from construction and used for all persistence and for the three query
        /// pass-throughs below.
        /// </summary>
        private readonly ICapturaPolizaDetalleDAO _DAO;
        /// <summary>
        /// Per-instance session wrapper; it supplies the database name for the current transaction
        /// and the company, branch, user and connection string used in auditing.
        /// </summary>
        private VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();
        /// <summary>
		/// Constructor de la clase
		/// </summary>
		/// <param name="dao">DAO de la entidad CapturaPolizaDetalle.</param>
        public ServiciosCapturaPolizaDetalle(ICapturaPolizaDetalleDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Bloquear tablas involucradas en la captura de Polizas para evitar problamas de concurrencia
        /// </summary>
        public void BloquearTablas()
        {
            // The context is fetched on every call instead of being injected, so the service name
            // strings must match the Spring configuration.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // Resolves the open SqlTransaction for the session's current database, so the locking
            // statements run inside the same unit of work as the caller's later writes.
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // Each statement sets a column to its own value on the row with the smallest id, so no
            // data changes, but SQL Server takes an update lock on that row and holds it until the
            // transaction ends; a second caller running the same batch blocks on the first table
            // until the first caller commits or rolls back. The fixed table order keeps every
            // caller acquiring locks in the same sequence. If a table is empty, min(id) is NULL,
            // the where clause matches nothing, and that table contributes no lock.
            string consulta = " update tblCarteraContabilidadCXP set idEmpresa = idEmpresa where id = (select min(c.id) from tblCarteraContabilidadCXP c);" +
                              " update tblCapturasPolizaDetalle set orden = orden where id = (select min(cd.id) from tblCapturasPolizaDetalle cd); " +
                              " update tblCarteraContabilidadCXPSaldos set idEmpresa = idEmpresa where id = (select min(c.id) from tblCarteraContabilidadCXPSaldos c);" +
                              " update tblCarteraContabilidadCXPSaldosMensuales set idEmpresa = idEmpresa where id = (select min(c.id) from tblCarteraContabilidadCXPSaldosMensuales c);" +
                              " update tblCapturaPolizaDetalleComprobantesNacionales set orden = orden where id  = (select min(cpdcn.id) from tblCapturaPolizaDetalleComprobantesNacionales cpdcn);" +
                              " update tblCapturaPolizaDetalleCheques set orden = orden where id  = (select min(cpdcn.id) from tblCapturaPolizaDetalleCheques cpdcn);" +
                              " update tblCapturaPolizaDetalleComprobantesExtranjero set orden = orden where id  = (select min(cpdcn.id) from tblCapturaPolizaDetalleComprobantesExtranjero cpdcn);" +
                              " update tblCapturaPolizaDetalleComprobantesNacionalOtro set orden = orden where id  = (select min(cpdcn.id) from tblCapturaPolizaDetalleComprobantesNacionalOtro cpdcn);" +
                              " update tblCapturaPolizaDetalleOtrosMetodosPagos set orden = orden where id  = (select min(cpdcn.id) from tblCapturaPolizaDetalleOtrosMetodosPagos cpdcn);" +
                              " update tblCapturaPolizaDetalleTransferencias set orden = orden where id  = (select min(cpdcn.id) from tblCapturaPolizaDetalleTransferencias cpdcn);";


            // The whole batch goes to the server as one command on the current transaction.
            sbd.ExecuteNonQuery(consulta, transaction);
        }

        /// <summary>
        /// Pass-through to the DAO, which builds the detail with its amounts for the given id.
        /// </summary>
        public CapturaPolizaDetalle ObtenerCapturaPolizaDetalleImportes(long idCapturaPolizaDetalle) { return _DAO.ObtenerCapturaPolizaDetalleImportes(idCapturaPolizaDetalle); }

        /// <summary>
        /// Pass-through; the date range and company id go to the DAO unchanged.
        /// </summary>
        public List<Diot> ObtenerDatosDIOT(DateTime FechaInicio, DateTime FechaFin, int idEmpresa) { return _DAO.ObtenerDatosDIOT(FechaInicio, FechaFin, idEmpresa); }

        /// <summary>
        /// Pass-through; the DAO receives the invoice, supplier id and uuids string exactly as
        /// given.
        /// </summary>
        public string VerificarCapturaDiot(string factura, int idProveedor, string uuids) { return _DAO.VerificarCapturaDiot(factura, idProveedor, uuids); }


        /// <summary>
		/// Guarda una entidad de tipo CapturaPolizaDetalle.
		/// </summary>
		/// <param name="entity">Entidad a guardar.</param>
		/// <returns>CapturaPolizaDetalle con los cambios aplicados</returns>
        public CapturaPolizaDetalle Save(CapturaPolizaDetalle entity)
        {
            // The public entry point adds nothing, so all rules live in SaveSL.
            return SaveSL(entity);
        }

        /// <summary>
        /// Guarda una entidad de tipo CapturaPolizaDetalle.
        /// </summary>
        /// <param name="entity">Entidad a guardar.</param>
        /// <returns>CapturaPolizaDetalle con los cambios aplicados</returns>
        public CapturaPolizaDetalle SaveSL(CapturaPolizaDetalle entity)
        {
            // Several services are resolved here but only some are used later in this method.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosSaldoMensualCapturaPoliza ServiciosSaldoMensualCapturaPoliza = (IServiciosSaldoMensualCapturaPoliza)ctx.GetObject("ServiciosSaldoMensualCapturaPoliza");
            IServiciosCapturaPoliza ServiciosCapturaPoliza = (IServiciosCapturaPoliza)ctx.GetObject("ServiciosCapturaPoliza");

            IServiciosBaseDatos sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // The duplicate lookup below runs on this transaction, so it sees rows written earlier
            // in the same unit of work.
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            // Locking happens before the access check, so even a rejected call holds the row locks
            // until its transaction ends.
            BloquearTablas();
            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            IServiciosCapturasSAT ServiciosCapturasSAT = (IServiciosCapturasSAT)ctx.GetObject("ServiciosCapturasSAT");
            IServiciosCarteraContabilidadCXP ServiciosCarteraContabilidadCXP = (IServiciosCarteraContabilidadCXP)ctx.GetObject("ServiciosCarteraContabilidadCXP");
            //Si no es un usario se muestra un error
            bool opAutorizado = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!opAutorizado)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001);
            }
            // The persisted parent is replaced by a stub that carries only the id from
            // CapturaPolizaCliente, so that property must be non-null and already have a valid id.
            entity.CapturaPoliza = new CapturaPoliza() { Id = entity.CapturaPolizaCliente.Id };
            // Builds a lookup for a line with the same parent, account, concept, charge, credit
            // and order; isnull turns "no match" into 0. Single quotes in the concept are doubled,
            // so O'Brien is sent as 'O''Brien', and a null concept is compared as an empty string.
            // CuentaContable must be a Nivel or the cast throws. The inner select may match at
            // most one row, because SQL Server raises an error when a scalar subquery returns
            // several.
            var consulta = "select isnull((select id from tblCapturasPolizaDetalle where idCapturaPoliza = " + entity.CapturaPoliza.Id +
                                            " and idCuentaContable = " + ((Nivel)entity.CuentaContable).Id +
                                            " and concepto = '" + (entity.Concepto != null ? entity.Concepto.Replace("'", "''") : "") + "'" +
                                            " and importeCargo = " + entity.ImporteCargo +
                                            " and importeAbono = " + entity.ImporteAbono +
                                            " and orden = " + entity.Orden + " ),0)";

            // A result of 0 marks the entity as new; any other value is the id of the identical
            // line already stored.
            entity.Id = Convert.ToInt64(sbd.ExecuteScalar(transaction, consulta));
            CapturaPolizaDetalle objDetalle = null;
            // Only new lines reach the SAT, CXP and insert steps; a duplicate skips all three.
            if (entity.Id == 0)
            {

                #region SAT

                // A new line always gets a SAT capture: when none was supplied, an empty one is
                // saved so the detail has a persisted record to link to.
                if (entity.CapturasSAT == null)
                {
                    entity.CapturasSAT = new CapturasSAT();
                    entity.CapturasSAT = ServiciosCapturasSAT.Save(entity.CapturasSAT);
                }
                else
                {
                    // Id 0 means the SAT capture has not been persisted yet; otherwise its changes
                    // are written with Update.
                    if (entity.CapturasSAT.Id == 0)
                        entity.CapturasSAT = ServiciosCapturasSAT.Save(entity.CapturasSAT);
                    else
                        entity.CapturasSAT = ServiciosCapturasSAT.Update(entity.CapturasSAT);
                }

                #endregion

                #region CARTERA CXP

                // The CXP record is optional; when present, it is saved or updated by the same Id
                // 0 rule and the returned instance replaces the one on the entity.
                if (entity.CarteraCXP != null)
                {
                    if (entity.CarteraCXP.Id == 0)
                        entity.CarteraCXP = ServiciosCarteraContabilidadCXP.Save(entity.CarteraCXP);
                    else
                        entity.CarteraCXP = ServiciosCarteraContabilidadCXP.Update(entity.CarteraCXP);
                }

                #endregion

                // The insert happens last, after the SAT and CXP records have ids that the detail
                // can reference.
                objDetalle = _DAO.Save(entity);
            }
            else
            {
                // The stored row is returned as it is in the database, so any other values on the
                // incoming entity are discarded.
                objDetalle = FindById(entity.Id);
            }

            return objDetalle;
        }

        /// <summary>
		/// Obtiene una entidad de tipo CapturaPolizaDetalle a partir de su identificador.
		/// </summary>
		/// <param name="id">Identificador de la entidad a obtener.</param>
		/// <returns>CapturaPolizaDetalle de la base de datos.</returns>
        public CapturaPolizaDetalle FindById(long id)
        {
            return FindByIdSL(id);
        }

        /// <summary>
        /// Obtiene una entidad de tipo CapturaPolizaDetalle a partir de su identificador.
        /// </summary>
        /// <param name="id">Identificador de la entidad a obtener.</param>
        /// <returns>CapturaPolizaDetalle de la base de datos.</returns>
        public CapturaPolizaDetalle FindByIdSL(long id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
		/// Obtiene todas las entidades de tipo CapturaPolizaDetalle.
		/// </summary>
		/// <returns>Lista de CapturaPolizaDetalle de la base de datos.</returns>
        public IList<CapturaPolizaDetalle> FindAll()
        {
            return FindAllSL();
        }

        /// <summary>
        /// Obtiene todas las entidades de tipo CapturaPolizaDetalle.
        /// </summary>
        /// <returns>Lista de CapturaPolizaDetalle de la base de datos.</returns>
        public IList<CapturaPolizaDetalle> FindAllSL()
        {
            return _DAO.FindAll();
        }

        /// <summary>
		/// Actualiza una entidad de tipo CapturaPolizaDetalle.
		/// </summary>
		/// <param name="entity">Entidad a actualizar.</param>
		/// <returns>CapturaPolizaDetalle con los cambios aplicados.</returns>
        public CapturaPolizaDetalle Update(CapturaPolizaDetalle entity)
        {
            // Delegates so Update and UpdateSL share the same locking, access check and child
            // preparation.
            return UpdateSL(entity);
        }

        /// <summary>
        /// Actualiza una entidad de tipo CapturaPolizaDetalle.
        /// </summary>
        /// <param name="entity">Entidad a actualizar.</param>
        /// <returns>CapturaPolizaDetalle con los cambios aplicados.</returns>
        public CapturaPolizaDetalle UpdateSL(CapturaPolizaDetalle entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosSaldoMensualCapturaPoliza ServiciosSaldoMensualCapturaPoliza = (IServiciosSaldoMensualCapturaPoliza)ctx.GetObject("ServiciosSaldoMensualCapturaPoliza");
            IServiciosCapturaPoliza ServiciosCapturaPoliza = (IServiciosCapturaPoliza)ctx.GetObject("ServiciosCapturaPoliza");

            IServiciosCarteraContabilidadCXP ServiciosCarteraContabilidadCXP = (IServiciosCarteraContabilidadCXP)ctx.GetObject("ServiciosCarteraContabilidadCXP");
            // Same lock batch as in SaveSL; here it runs after the service lookups but still
            // before the access check.
            BloquearTablas();
            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            //Si no es un usario se muestra un error
            bool opAutorizado = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!opAutorizado)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001);
            }
            // As in SaveSL, the parent becomes a stub built from the id of CapturaPolizaCliente.
            entity.CapturaPoliza = new CapturaPoliza() { Id = entity.CapturaPolizaCliente.Id };

            #region SAT

            // With no SAT capture, all renumbering is skipped and the children keep whatever
            // values they had.
            if (entity.CapturasSAT != null)
            {
                // Each child gets its back-reference to the SAT capture and a 1-based order by
                // position, so three national receipts become 1, 2 and 3 no matter what order
                // values they arrived with.
                if (entity.CapturasSAT.ComprobantesNacionales != null)
                {
                    var orden = 1;
                    foreach (CapturaPolizaDetalleComprobanteNacional item in entity.CapturasSAT.ComprobantesNacionales)
                    {
                        item.IdCapturaSAT = entity.CapturasSAT;
                        item.Orden = orden;
                        orden++;
                    }
                }
                // Numbering restarts at 1 for each collection, so different child types can share
                // the same order values.
                if (entity.CapturasSAT.ComprobantesNacionalesOtros != null)
                {
                    var orden = 1 ;
                    foreach (CapturaPolizaDetalleComprobanteNacionalOtro item in entity.CapturasSAT.ComprobantesNacionalesOtros)
                    {
                        item.IdCapturaSAT = entity.CapturasSAT;
                        item.Orden = orden ;
                        orden++;
                    }
                }
                if (entity.CapturasSAT.ComprobantesExtranjeros != null)
                {
                    var orden = 1;
                    foreach (CapturaPolizaDetalleComprobanteExtranjero item in entity.CapturasSAT.ComprobantesExtranjeros)
                    {
                        item.IdCapturaSAT = entity.CapturasSAT;
                        item.Orden = orden;
                        orden++;
                    }
                }
                // Cheques follow the same rule: the first one in the list gets order 1.
                if (entity.CapturasSAT.Cheques != null)
                {
                    var orden= 1;
                    foreach (CapturaPolizaDetalleCheque item in entity.CapturasSAT.Cheques)
                    {
                        item.IdCapturaSAT = entity.CapturasSAT;
                        item.Orden = orden;
                        orden++;

                    }
                }
                if (entity.CapturasSAT.Transferencias != null)
                {
                    var orden = 1;
                    foreach (CapturaPolizaDetalleTransferencia item in entity.CapturasSAT.Transferencias)
                    {
                        item.IdCapturaSAT = entity.CapturasSAT;
                        item.Orden = orden;
                        orden++;

                    }
                }
                if (entity.CapturasSAT.ComprobantesOtrosMetodosPago != null)
                {
                    var orden = 1;
                    foreach (CapturaPolizaDetalleOtroMetodoPago item in entity.CapturasSAT.ComprobantesOtrosMetodosPago)
                    {
                        item.IdCapturaSAT = entity.CapturasSAT;
                        item.Orden = orden;
                        orden++;

                    }
                }
            }
            #endregion

            #region Cartera Cxp

            // The CXP record is saved or updated by the same Id 0 rule as in SaveSL, before the
            // detail is updated so the detail refers to the current instance.
            if (entity.CarteraCXP != null)
            {
                if (entity.CarteraCXP.Id == 0)
                    entity.CarteraCXP = ServiciosCarteraContabilidadCXP.Save(entity.CarteraCXP);
                else
                    entity.CarteraCXP = ServiciosCarteraContabilidadCXP.Update(entity.CarteraCXP);
            }
            #endregion

            CapturaPolizaDetalle objDetalle = _DAO.Update(entity);

            // The value returned to the caller comes from this call, not from the objDetalle
            // assigned just above.
            return _DAO.Update(entity);
        }

        /// <summary>
		/// Elimina una entidad de tipo CapturaPolizaDetalle.
		/// </summary>
		/// <param name="entity">Entidad a eliminar</param>
        public void Delete(CapturaPolizaDetalle entity)
        {
            // Delegates with no extra checks; deletion and auditing live in DeleteSL.
            DeleteSL(entity);
        }

        /// <summary>
        /// Elimina una entidad de tipo CapturaPolizaDetalle.
        /// </summary>
        /// <param name="entity">Entidad a eliminar</param>
        public void DeleteSL(CapturaPolizaDetalle entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosSaldoMensualCapturaPoliza ServiciosSaldoMensualCapturaPoliza = (IServiciosSaldoMensualCapturaPoliza)ctx.GetObject("ServiciosSaldoMensualCapturaPoliza");
            IServiciosCapturaPoliza ServiciosCapturaPoliza = (IServiciosCapturaPoliza)ctx.GetObject("ServiciosCapturaPoliza");
            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            IServiciosSucursal ServiciosSucursal = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");

            IServiciosBaseDatos sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // The transaction is resolved here, but this method does not use it afterwards.
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            // The row is removed before auditing, so a failure while building or writing the audit
            // entry does not undo the delete.
            _DAO.MakeTransient(entity);

            #region Bitacora

            // Everything that builds and writes the audit entry is wrapped so its failures are
            // logged rather than thrown to the caller.
            try
            {
                IServiciosBitacora ServiciosBitacora = (IServiciosBitacora)ctx.GetObject("ServiciosBitacora");
                // The session company is the default, and the company of the entity's poliza, when
                // one is loaded, takes precedence; the branch below follows the same rule.
                int idEmpresa = Convert.ToInt32(sm.idEmpresa);
                if (entity.CapturaPoliza != null)
                    if (entity.CapturaPoliza.Empresa != null)
                        idEmpresa = entity.CapturaPoliza.Empresa.Id;
                string empresa = ServiciosEmpresa.ObtenerNombreEmpresa(idEmpresa);
                int idSucursal = Convert.ToInt32(sm.idSucursal);
                if (entity.CapturaPoliza != null)
                    if (entity.CapturaPoliza.Sucursal != null)
                        idSucursal = entity.CapturaPoliza.Sucursal.Id;
                string sucursal = ServiciosSucursal.ObtenerNombreSucursal(idSucursal);
                int idUsuario = 0;
                // When the session user id is not numeric, TryParse leaves idUsuario at 0 and the
                // entry is recorded with user 0.
                if (Int32.TryParse(sm.idUsuario, out idUsuario)) { }
                string usuario = !string.IsNullOrEmpty(sm.nombreUsuario) ? sm.nombreUsuario : "";
                string tipoPoliza = "";
                int numeroPoliza = 0;
                string fecha = "";
                // Without a parent poliza, the description falls back to an empty type, number 0
                // and an empty date.
                if (entity.CapturaPoliza != null)
                {
                    if (entity.CapturaPoliza.TipoPoliza != null)
                        tipoPoliza = !string.IsNullOrEmpty(entity.CapturaPoliza.TipoPoliza.Clave) ? entity.CapturaPoliza.TipoPoliza.Clave : "";
                    numeroPoliza = entity.CapturaPoliza.Clave;
                    fecha = entity.CapturaPoliza.Fecha.ToString("dd/MM/yyyy");
                }

                // The format "#,##0.00##" always shows two decimals and at most four. With comma
                // grouping, 1234.5 prints as 1,234.50 and 1234.56789 as 1,234.5679. The poliza
                // type key and number are written with no space between them, for example D42.
                Bitacora bitacora = new Bitacora(idEmpresa, empresa, idSucursal, sucursal, idUsuario, usuario,
                    "CapturaPolizaDetalle",
                    EnumTipoMovimiento.Baja,
                    String.Format("Eliminar Captura Poliza Detalle: Id({0}) {1}{2} {3} con los importes Cargo: {4} y Abono: {5}.", entity.Id, tipoPoliza, numeroPoliza, fecha, entity.ImporteCargo.ToString("#,##0.00##"), entity.ImporteAbono.ToString("#,##0.00##"))
                    );
                // The entry is written with the session connection string, passed with ToString,
                // so sm.cadenaConexion must be non-null.
                ServiciosBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString(), true);
            }
            catch (Exception ex)
            {
                // The logger is named after the current request URL, so this catch block itself
                // needs a live HttpContext with a request.
                log4net.ILog log = log4net.LogManager.GetLogger(System.Web.HttpContext.Current.Request.Url.ToString());
                log.Error(ex);
            }

            #endregion

        }
    }
}

/*
 * Updates, deletes, changes the status of and automatically generates CapturaPoliza accounting
 * entries, resolving each collaborating service by name from the Spring context on every call.
 * MetodoActualizar normalizes the entry and its detail rows, saves any linked CarteraCXP records,
 * fills in the audit fields and sets Mes before updating through _DAO. It then writes a Bitacora
 * entry, deletes details through _DAO_SQL and can optionally remove orphaned automatic cartera
 * rows. Delete refuses entries that are still referenced elsewhere. GenerarPolizaAutomatica either
 * cancels the entries linked to a Compra or rebuilds them from its configuration, calling
 * EliminarPolizasCompra first. All raw SQL runs on the current transaction taken from
 * NHibernateHelper.
 */
#region usings

using VelleLio.Base.Data;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using log4net;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Mvc;

#endregion usings

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosCapturaPoliza : ServiciosBarraBotones<CapturaPoliza, int>, IServiciosCapturaPoliza
    {
        /// <summary>
        /// Saves changes to an existing entry and returns the instance produced by _DAO.Update.
        /// repararCartera only matters when at least one detail row carries a CarteraCXP; in that
        /// case it decides whether automatic cartera rows without an entry are removed at the end.
        /// </summary>
        public CapturaPoliza MetodoActualizar(CapturaPoliza entity, bool repararCartera = true)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosUsuario iUsuarios = (IServiciosUsuario)contexto.GetObject("ServiciosUsuario");
            IServiciosSaldoMensualCapturaPoliza iSaldoMensual = (IServiciosSaldoMensualCapturaPoliza)contexto.GetObject("ServiciosSaldoMensualCapturaPoliza");
            IServiciosCapturasSAT iCapturasSAT = (IServiciosCapturasSAT)contexto.GetObject("ServiciosCapturasSAT");
            IServiciosBaseDatos iBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            IServiciosEmpresa iEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
            IServiciosSucursal iSucursales = (IServiciosSucursal)contexto.GetObject("ServiciosSucursal");
            IServiciosCarteraContabilidadCXP iCarteraCXP = (IServiciosCarteraContabilidadCXP)contexto.GetObject("ServiciosCarteraContabilidadCXP");

            // The current transaction is handed to EliminarDetalles, so detail deletion joins the
            // same unit of work as the other writes made during this call.
            SqlTransaction Transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            // Starts false and becomes true as soon as any detail has a CarteraCXP; once set it
            // never goes back to false.
            bool ejecutarBloqueoIngresosEntradaPolizas = false;

            // Both this service's tables and the cartera tables are locked before anything is
            // written, so the cartera saves and the entry update below run with both locks held.
            BloquearTablas();
            iCarteraCXP.BloquearTablas();

            // When FechaAnio is set, the date is rebuilt from its separate parts, so year 2024,
            // month 3, day 15 gives 15 March 2024 at midnight. Otherwise the existing Fecha is cut
            // down to midnight. An impossible combination such as month 13 makes the DateTime
            // constructor throw before any row is saved.
            if (entity.FechaAnio > 0)
            {
                entity.Fecha = new DateTime(entity.FechaAnio, entity.FechaMes, entity.FechaDia);
            }
            else
            {
                entity.Fecha = new DateTime(entity.Fecha.Year, entity.Fecha.Month, entity.Fecha.Day);
            }

            // Detail rows are numbered 1, 2, 3… in list order. Each row is pointed back at this
            // entity instance, and its CapturaPolizaCliente link is cleared.
            int Orden = 1;
            if (entity.CapturaPolizaDetalle != null)
            {
                foreach (var item in entity.CapturaPolizaDetalle)
                {
                    item.CapturaPoliza = entity;
                    item.Orden = Orden;
                    item.CapturaPolizaCliente = null;
                    Orden += 1;
                    // Each of the six SAT voucher collections keeps its own counter starting at 1.
                    // A detail with two cheques and three transfers numbers them 1–2 and 1–3
                    // independently, and every element gets its CapturasSAT back-reference.
                    if (item.CapturasSAT != null)
                    {
                        if (item.CapturasSAT.ComprobantesNacionales != null)
                        {
                            int rcn = 1;
                            foreach (var comprobanteNac in item.CapturasSAT.ComprobantesNacionales)
                            {
                                comprobanteNac.IdCapturaSAT = item.CapturasSAT;
                                comprobanteNac.Orden = rcn;
                                rcn += 1;
                            }
                        }

                        if (item.CapturasSAT.ComprobantesNacionalesOtros != null)
                        {
                            int rcno = 1;
                            foreach (var comprobanteNAO in item.CapturasSAT.ComprobantesNacionalesOtros)
                            {
                                comprobanteNAO.IdCapturaSAT = item.CapturasSAT;
                                comprobanteNAO.Orden = rcno;
                                rcno += 1;
                            }
                        }

                        if (item.CapturasSAT.ComprobantesExtranjeros != null)
                        {
                            int rce = 1;
                            foreach (var comprobanteExt in item.CapturasSAT.ComprobantesExtranjeros)
                            {
                                comprobanteExt.IdCapturaSAT = item.CapturasSAT;
                                comprobanteExt.Orden = rce;
                                rce += 1;
                            }
                        }

                        if (item.CapturasSAT.Cheques != null)
                        {
                            int rhc = 1;
                            foreach (var Cheque in item.CapturasSAT.Cheques)
                            {
                                Cheque.IdCapturaSAT = item.CapturasSAT;
                                Cheque.Orden = rhc;
                                rhc += 1;
                            }
                        }

                        if (item.CapturasSAT.Transferencias != null)
                        {
                            int rct = 1;
                            foreach (var Transferencia in item.CapturasSAT.Transferencias)
                            {
                                Transferencia.IdCapturaSAT = item.CapturasSAT;
                                Transferencia.Orden = rct;
                                rct += 1;
                            }
                        }

                        if (item.CapturasSAT.ComprobantesOtrosMetodosPago != null)
                        {
                            int rc_ = 1;
                            foreach (var Otros_met in item.CapturasSAT.ComprobantesOtrosMetodosPago)
                            {
                                Otros_met.IdCapturaSAT = item.CapturasSAT;
                                Otros_met.Orden = rc_;
                                rc_ += 1;
                            }
                        }
                    }
                    // A linked cartera record with no date takes the entry's date. Its empresa and
                    // sucursal are always overwritten with the entry's values. Id 0 means the
                    // record is new and goes to Save; any other id goes to Update, and the
                    // returned instance replaces the one on the detail.
                    if (item.CarteraCXP != null)
                    {
                        if (item.CarteraCXP.Fecha == null)
                        {
                            item.CarteraCXP.Fecha = entity.Fecha;
                        }

                        item.CarteraCXP.Empresa = entity.Empresa;
                        item.CarteraCXP.Sucursal = entity.Sucursal;
                        if (item.CarteraCXP.Id == 0)
                        {
                            item.CarteraCXP = iCarteraCXP.Save(item.CarteraCXP);
                        }
                        else
                        {
                            item.CarteraCXP = iCarteraCXP.Update(item.CarteraCXP);
                        }

                        if (!ejecutarBloqueoIngresosEntradaPolizas)
                        {
                            ejecutarBloqueoIngresosEntradaPolizas = true;
                        }
                    }

                    // Rounds through text: the "0.00##" format keeps at most four decimals, so
                    // 12.345678 becomes "12.3457" and parses back as 12.3457. Both the formatting
                    // and the parsing use the current culture.
                    item.ImporteCargo = Convert.ToDecimal(item.ImporteCargo.ToString("0.00##"));
                    item.ImporteAbono = Convert.ToDecimal(item.ImporteAbono.ToString("0.00##"));
                }
            }

            // If the audit block is missing it is created with Alta set to now. A null Alta gets
            // today's date at midnight, and an Alta with a year before 1900 is replaced by now.
            if (entity.InformacionGenerica == null)
            {
                entity.InformacionGenerica = new InformacionGenerica();
                entity.InformacionGenerica.Alta = DateTime.Now;
            }
            if (entity.InformacionGenerica.Alta == null)
            {
                entity.InformacionGenerica.Alta = DateTime.Today;
            }
            if (entity.InformacionGenerica.Alta.Value.Year < 1900)
            {
                entity.InformacionGenerica.Alta = DateTime.Now; ;
            }

            // With ActualizarBitacora, the change time and the current user id are stamped.
            // Otherwise, the same user id is only filled in when CodigoPersona is still empty.
            if (entity.ActualizarBitacora)
            {
                entity.InformacionGenerica.Cambio = DateTime.Now;
                entity.InformacionGenerica.CodigoPersona = new UsuarioDTO() { Id = int.Parse(sm.idUsuario.ToString()) };
            }

            if (entity.InformacionGenerica.CodigoPersona == null)
            {
                entity.InformacionGenerica.CodigoPersona = new UsuarioDTO() { Id = int.Parse(sm.idUsuario.ToString()) };
            }

            // Mes holds the calendar month for normal entries. Status Apertura stores 0 and status Cierre
            // stores 13, so those entries fall outside months 1 to 12.
            entity.Mes = entity.Fecha.Month;

            if (entity.Estado == enumEstadoPoliza.Apertura)
            {
                entity.Mes = 0;
            }

            if (entity.Estado == enumEstadoPoliza.Cierre)
            {
                entity.Mes = 13;
            }

            // ValidarSucursalEmpresa's return value replaces entity, and the Clave check runs on
            // that result. A Clave of 0 throws before the update, although by then any linked
            // cartera records have already been saved or updated.
            entity = ValidarSucursalEmpresa(entity);

            if (entity.Clave == 0)
            {
                throw new Exception("No se puede guardar una póliza con la Clave: 0");
            }

            // _entity, not entity, is what later goes to EliminarDetalles and is returned to the
            // caller.
            var _entity = _DAO.Update(entity);

            // Building and saving the audit record is wrapped so that any failure, including the
            // sucursal name lookup, is only logged and does not abort the update. With a comma
            // group separator, the "#,##0.00##" format shows 1250.5 as "1,250.50" and 3.14159 as
            // "3.1416".
            try
            {
                IServiciosBitacora iBitacora = (IServiciosBitacora)contexto.GetObject("ServiciosBitacora");
                Bitacora bitacora = new Bitacora(entity.Empresa.Id,
                                                    sm.nombreEmpresa,
                                                    entity.Sucursal.Id,
                                                    iSucursales.ObtenerSucursalDTOById(entity.Sucursal.Id).Nombre,
                                                    int.Parse(sm.idUsuario.ToString()),
                                                    sm.nombreUsuario.ToString(),
                                                    "CapturaPoliza",
                                                    EnumTipoMovimiento.Cambio,
                                                    string.Format("Cambio Póliza: Id({0}) {1}{2} {3} con suma de Cargos: {4} y Abonos: {5}."
                                                    , entity.Id
                                                    , entity.TipoPoliza.Clave
                                                    , entity.Clave
                                                    , entity.Fecha.ToString("dd/MM/yyyy")
                                                    , entity.SumaCargos.ToString("#,##0.00##")
                                                    , entity.SumaAbonos.ToString("#,##0.00##")));
                iBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString(), true);
            }
            catch (Exception ex)
            {
                // The logger is named after the current request URL, so this path expects an HTTP
                // request context.
                ILog log = LogManager.GetLogger(HttpContext.Current.Request.Url.ToString());
                log.Error(ex);
            }

            //Borrar los Detalles
            _DAO_SQL.EliminarDetalles(_entity, Transaccion);

            // Cleanup runs only when the caller allowed it and at least one detail row carried a
            // cartera record.
            if (repararCartera)
            {
                if (ejecutarBloqueoIngresosEntradaPolizas)
                {
                    iCarteraCXP.EliminarCarteraAutomaticaSinPoliza();
                }
            }

            return _entity;
        }

        #region Otros Métodos

        /// <summary>
        /// Plain passthroughs to _DAO for lookup by id and for the full list.
        /// </summary>
        public CapturaPoliza FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<CapturaPoliza> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Refuses deletion when the entry is linked to a bank transfer, a cheque, or a purchase
        /// document, checked in that order. Each refusal throws VelleLioException naming the entry
        /// by type clave plus number, e.g. "D42". All checks run after both table locks are taken.
        /// </summary>
        public void Delete(CapturaPoliza entity)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosSaldoMensualCapturaPoliza iSaldoMensual = (IServiciosSaldoMensualCapturaPoliza)contexto.GetObject("ServiciosSaldoMensualCapturaPoliza");
            IServiciosEmpresa iEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
            IServiciosSucursal iSucursales = (IServiciosSucursal)contexto.GetObject("ServiciosSucursal");
            IServiciosCarteraContabilidadCXP iCarteraCXP = (IServiciosCarteraContabilidadCXP)contexto.GetObject("ServiciosCarteraContabilidadCXP");
            IServiciosBaseDatos iBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            SqlTransaction Transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            BloquearTablas();
            iCarteraCXP.BloquearTablas();

            // isnull(…, 0) turns "no matching row" into 0, so any positive result means a linked
            // transfer exists.
            int num = Convert.ToInt32(iBaseDatos.ExecuteScalar(Transaccion, "select isnull( (select id from tblTransferenciasBancarias where idPoliza = " + entity.Id + "),0)"));
            if (num > 0)
            {
                throw new VelleLioException(string.Format("La Póliza {0}{1}, no se puede Eliminar por que esta relacionada a un Transferencia Bancaria."
                                        , entity.TipoPoliza.Clave
                                        , entity.Clave));
            }

            var value = _DAO.ObtenerChequePoliza(entity.Id);
            if (value != null)
            {
                throw new VelleLioException(string.Format("La Póliza {0}{1}, no se puede Eliminar por que esta relacionada a un Cheque/Transferencia."
                                        , entity.TipoPoliza.Clave
                                        , entity.Clave));
            }

            // Checks all four purchase-document columns that can point to an entry: the two
            // generated entries and their two cancellation entries. top 1 keeps the result to a
            // single value.
            string qry = string.Format("select isnull((select top 1 c.id from tblDocumentosComprasEmitidos c where c.idCapturaPoliza = {0} or c.idCapturaPoliza2 = {0} or c.idCapturaPolizaCancelada = {0} or c.idCapturaPoliza2Cancelada = {0}),0);"
                                                                    , entity.Id);

            // The scalar is unboxed straight to long, so the query must return a bigint value.
            long id = (long)iBaseDatos.ExecuteScalar(Transaccion, qry);
            if (id > 0)
            {
                throw new VelleLioException(string.Format("La Póliza {0}{1}, no se puede Eliminar por que esta relacionada con un Comprobante de Compra"
                                        , entity.TipoPoliza.Clave
                                        , entity.Clave));
            }

            int idEmpresa = entity.Empresa.Id;
            int idSucursal = entity.Sucursal.Id;

            int Anyo = entity.Fecha.Year;
            int Mes = entity.Fecha.Month;

            enumEstadoPoliza estado = entity.Estado;

            // After deletion, orphaned automatic cartera rows are always cleaned up here, with no
            // flag like MetodoActualizar's repararCartera.
            _DAO.Delete(entity);

            iCarteraCXP.EliminarCarteraAutomaticaSinPoliza();

            // The audit text is built from the in-memory entity after the delete. Unlike the
            // update path, both the empresa name and the sucursal name are looked up here, and
            // failures are only logged.
            try
            {
                IServiciosBitacora iBitacora = (IServiciosBitacora)contexto.GetObject("ServiciosBitacora");
                Bitacora bitacora = new Bitacora(entity.Empresa.Id,
                                                    iEmpresa.ObtenerEmpresaPorId(entity.Empresa.Id).Nombre,
                                                    entity.Sucursal.Id,
                                                    iSucursales.ObtenerSucursalDTOById(entity.Sucursal.Id).Nombre,
                                                    int.Parse(sm.idUsuario.ToString()),
                                                    sm.nombreUsuario.ToString(),
                                                    "CapturaPoliza",
                                                    EnumTipoMovimiento.Baja,
                                                    string.Format("Eliminar Póliza: Id({0}) {1}{2} {3} con suma de Cargos: {4} y Abonos: {5}."
                                                    , entity.Id
                                                    , entity.TipoPoliza.Clave
                                                    , entity.Clave
                                                    , entity.Fecha.ToString("dd/MM/yyyy")
                                                    , entity.SumaCargos.ToString("#,##0.00##")
                                                    , entity.SumaAbonos.ToString("#,##0.00##")));
                iBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString(), true);
            }
            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger(HttpContext.Current.Request.Url.ToString());
                log.Error(ex);
            }
        }

        /// <summary>
        /// Writes the enum's integer value straight into the estado column for one id, on the
        /// current transaction. This does not go through _DAO or the entity instance.
        /// </summary>
        public void CambiarEstado(int idCapturaPoliza, enumEstadoPoliza estado)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos iBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            SqlTransaction Transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            string sql = @"update tblCapturasPoliza set estado = " + ((int)estado).ToString() + " where id = " + idCapturaPoliza.ToString() + "; ";
            iBaseDatos.ExecuteNonQuery(sql, Transaccion);
        }

        /// <summary>
        /// Works in two modes. If the Compra has a cancellation date, it cancels its linked entries
        /// and returns. Otherwise it deletes and regenerates the entries described by the
        /// purchase's configuration.
        /// </summary>
        public void GenerarPolizaAutomatica(Compra compra)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos iBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            IServiciosGenerarPolizaCatalogo iGenPolCat = (IServiciosGenerarPolizaCatalogo)contexto.GetObject("ServiciosGenerarPolizaCatalogo");
            IServiciosPolizaGenerar iPoliza = (IServiciosPolizaGenerar)contexto.GetObject("ServiciosPolizaGenerar");
            IServiciosEmpresa iEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
            IServiciosSucursal iSucursal = (IServiciosSucursal)contexto.GetObject("ServiciosSucursal");
            IServiciosProveedor iProveedor = (IServiciosProveedor)contexto.GetObject("ServiciosProveedor");
            IServiciosCompra iCompra = (IServiciosCompra)contexto.GetObject("ServiciosCompra");
            SqlTransaction TransaccionP = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            DateTime fecha = compra.FechaEmision.Value;

            #region Proceso para Cancelacion

            // Each linked entry (at most two) is loaded with BuscarPoliza at level 6 and cancelled
            // on the cancellation date. The new entry's id goes into the matching *Cancelada
            // field, and the Compra is saved and then evicted from the session.
            if (compra.FechaCancelacion != null)
            {
                if (compra.idCapturaPoliza != null)
                {
                    CapturaPoliza poliza = BuscarPoliza(new CapturaPoliza() { Id = compra.idCapturaPoliza.Value }, 6);

                    CapturaPoliza pol = CancelarPoliza(poliza, compra.FechaCancelacion.Value);

                    compra.idCapturaPolizaCancelada = pol.Id;
                    iCompra.UpdateSoloEntidad(compra);
                    // Evicting stops the session from tracking this Compra instance after its
                    // update.
                    NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase).Evict(compra);
                }

                if (compra.idCapturaPoliza2 != null)
                {
                    CapturaPoliza poliza = BuscarPoliza(new CapturaPoliza() { Id = compra.idCapturaPoliza2.Value }, 6);

                    CapturaPoliza pol = CancelarPoliza(poliza, compra.FechaCancelacion.Value);

                    compra.idCapturaPoliza2Cancelada = pol.Id;
                    iCompra.UpdateSoloEntidad(compra);
                    NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase).Evict(compra);
                }

                return;
            }

            #endregion Proceso para Cancelacion

            #region Proceso para Alta

            var _polGenCat = iGenPolCat.ObtenerConfiguracionCompras(compra.Id);

            int NumPol1 = 0;
            int NumPol2 = 0;

            // The existing entry numbers are read before EliminarPolizasCompra removes those
            // entries, so a regenerated entry reuses its old number. A value of 0 means there was
            // no earlier entry.
            int idPol1 = (compra.idCapturaPoliza != null ? compra.idCapturaPoliza.Value : 0);
            int idPol2 = (compra.idCapturaPoliza2 != null ? compra.idCapturaPoliza2.Value : 0);

            if (idPol1 > 0)
            {
                CapturaPoliza poliza = BuscarPoliza(new CapturaPoliza() { Id = idPol1 }, 6);
                NumPol1 = poliza.Clave;
            }

            if (idPol2 > 0)
            {
                CapturaPoliza poliza = BuscarPoliza(new CapturaPoliza() { Id = idPol2 }, 6);
                NumPol2 = poliza.Clave;
            }

            // Clears both entry ids on the purchase row and removes every entry, with its details,
            // tied to this purchase before new ones are generated.
            EliminarPolizasCompra(compra.Id);

            // contadorPoliza counts entries actually created, while i indexes configurations, so
            // the two can differ. If configuration 0 yields nothing and is optional, and
            // configuration 1 succeeds, that result is stored as idCapturaPoliza. Number reuse
            // follows i instead: index 0 gets NumPol1 and every other index gets NumPol2.
            int contadorPoliza = 1;
            int iNumPoliza = 0;
            for (int i = 0; i < _polGenCat.Count; i++)
            {
                // A configuration is skipped when Generar is off or when its Empresa, Sucursal or
                // PolizaGenerar is missing.
                if (!_polGenCat[i].Generar)
                {
                    continue;
                }

                if (_polGenCat[i].Empresa == null)
                {
                    continue;
                }

                if (_polGenCat[i].Sucursal == null)
                {
                    continue;
                }

                if (_polGenCat[i].PolizaGenerar == null)
                {
                    continue;
                }

                // The claves are fetched only while they are 0. Because they are written back onto
                // the Compra, later iterations skip the lookup.
                if (compra.Empresa.Clave == 0)
                {
                    compra.Empresa.Clave = iEmpresa.ObtenerEmpresaPorId(compra.Empresa.Id).Clave;
                }

                if (compra.Sucursal.Clave == 0)
                {
                    compra.Sucursal.Clave = iSucursal.ObtenerSucursalDTOById(compra.Sucursal.Id).Clave;
                }

                // Fiscal-year entries get status Ejercicio. All others get status Dia.
                enumEstadoPoliza est = (_polGenCat[i].PolizaDelEjercicio ? enumEstadoPoliza.Ejercicio : enumEstadoPoliza.Dia);

                iNumPoliza = (i == 0 ? NumPol1 : NumPol2);

                // With no number to reuse, the tables are locked and a probe entry with the
                // configuration's empresa, sucursal, status, date and type asks
                // BuscarClaveSiguientePoliza for the next free number.
                if (iNumPoliza == 0)
                {
                    #region Buscar la Poliza

                    BloquearTablas();

                    CapturaPoliza _TBLcapturaPoliza = new CapturaPoliza()
                    {
                        Empresa = new EmpresaDTO() { Id = _polGenCat[i].Empresa.Id },
                        Sucursal = new SucursalDTO() { Id = _polGenCat[i].Sucursal.Id },
                        Estado = est,
                        Fecha = fecha,
                        TipoPoliza = new TipoPoliza() { Id = _polGenCat[i].TipoPoliza.Id }
                    };

                    iNumPoliza = BuscarClaveSiguientePoliza(_TBLcapturaPoliza, false);

                    #endregion Buscar la Poliza
                }

                // Fills placeholders in the general concept. @@FolProv is replaced only when
                // FacturaProveedor is non-empty and otherwise stays in the text. The supplier's
                // clave and name are loaded only when the name is empty. For example, "Compra
                // @@Serie-@@Folio" with serie "A" and folio 120 becomes "Compra A-120".
                string conceptoG = _polGenCat[i].ConceptoGeneral;
                string conceptoR = _polGenCat[i].ConceptoRenglon;

                if (!string.IsNullOrEmpty(compra.FacturaProveedor))
                {
                    conceptoG = conceptoG.Replace("@@FolProv", compra.FacturaProveedor);
                }

                if (string.IsNullOrEmpty(compra.Proveedor.Nombre))
                {
                    ProveedorDTO proveedor = iProveedor.ObtenerProveedorDTOClaveNombreConta(compra.Proveedor.Id);
                    compra.Proveedor.Clave = proveedor.Clave;
                    compra.Proveedor.Nombre = proveedor.Nombre;
                }

                conceptoG = conceptoG.Replace("@@ClaProv", compra.Proveedor.Clave.ToString());
                conceptoG = conceptoG.Replace("@@NomProv", compra.Proveedor.Nombre);
                conceptoG = conceptoG.Replace("@@Serie", (!string.IsNullOrEmpty(compra.Serie) ? compra.Serie : ""));
                conceptoG = conceptoG.Replace("@@Folio", compra.Folio.ToString());
                conceptoG = conceptoG.Replace("@@Fecha", compra.FechaEmision.Value.ToString("dd/MM/yyyy"));

                // The generator request covers the single day of the emission date, written as
                // yyyyMMdd for the start, end and entry date. ConceptoGeneral gets ". " appended,
                // and the request is tied to this purchase through Serie, Folio and IdCompra.
                rptGenerarPolizaBaseUI PolizaBase = new rptGenerarPolizaBaseUI()
                {
                    FechaInicioRender = fecha.ToString("yyyyMMdd"),
                    FechaFinRender = fecha.ToString("yyyyMMdd"),
                    Contenido = 1,
                    TipoPoliza = _polGenCat[0].TipoPoliza.Clave,
                    NumeroPoliza = iNumPoliza,
                    FechaPolizaRender = fecha.ToString("yyyyMMdd"),
                    ConceptoGeneral = conceptoG + ". ",
                    ConceptoRenglon = _polGenCat[i].ConceptoRenglon,
                    idFormato = 1,
                    ContabilizarEmpresaSucursal = false,
                    FiltroTipoComprobante = "",
                    AsignarSiguientePoliza = true,
                    Where = "",
                    IdPolizaGenerar = _polGenCat[i].PolizaGenerar.Id,
                    FiltroCodigoContable = "",
                    RangoFecha = "",
                    WhereSegundaPoliza = "",
                    ConsolidarCuentas = false,
                    SoloFacturasEnRojo = false,
                    NoMostrarFacturasEnRojo = false,
                    Empresa = compra.Empresa.Clave.ToString(),
                    Sucursal = compra.Sucursal.Clave.ToString(),
                    Serie = (!string.IsNullOrEmpty(compra.Serie) ? compra.Serie : ""),
                    Folio = compra.Folio.ToString(),
                    Moneda = "",
                    IdCompra = compra.Id
                };

                // Holds the target empresa, sucursal, type, number and concept that
                // GenerarPolizaGeneracionPolizas uses to build the CapturaPoliza. RepararCartera
                // and ImprimirPoliza are switched off here.
                rptGenerarPolizaUI form = new rptGenerarPolizaUI()
                {
                    IdEmpresa = _polGenCat[i].Empresa.Id,
                    IdSucursal = _polGenCat[i].Sucursal.Id,
                    FechaPoliza = fecha,
                    Concepto = conceptoG,
                    ConceptoRenglon = _polGenCat[i].ConceptoRenglon,
                    TipoPolizaId = _polGenCat[i].TipoPoliza.Id,
                    NumeroPoliza = iNumPoliza,
                    Anio = fecha.Year,
                    Mes = fecha.Month,
                    PolizaDia = _polGenCat[i].PolizaDelDia,
                    PolizaEjercicio = _polGenCat[i].PolizaDelEjercicio,
                    ImprimirPoliza = false,
                    RepararCartera = false,
                    IdCompra = compra.Id
                };

                // Dates are compared as eight-digit yyyyMMdd integers, whose numeric order matches
                // calendar order. An emission date earlier than the company's minimum processing
                // date throws a message built from the two-digit day, the first three letters of
                // the month name in upper case, and the year. This check runs inside the loop,
                // after earlier entries were deleted.
                DateTime? fechaMinimaTemp = ObtenerFechaMinimaProcesoContabilidad(compra.Empresa.Id);

                int fechaRevisar = Convert.ToInt32(compra.FechaEmision.Value.ToString("yyyyMMdd"));

                if (fechaMinimaTemp != null)
                {
                    int fechaTemporal = Convert.ToInt32(fechaMinimaTemp.Value.ToString("yyyyMMdd"));

                    if (fechaRevisar < fechaTemporal)
                    {
                        throw new Exception(string.Format("La fecha de la Póliza es menor que la fecha mínima de proceso de Contabilidad: {0} {1} {2}", fechaMinimaTemp.Value.Day.ToString("0#"), Tools.ObtenerMesNombre(fechaMinimaTemp.Value.Month, true).ToUpper().Substring(0, 3), fechaMinimaTemp.Value.Year));
                    }
                }

                // Rows produced by the generator are turned into a CapturaPoliza. A null result
                // means no entry was created for this configuration.
                IList<Poliza> value = iPoliza.GenerarPoliza(PolizaBase, false, 0, (rptGenerarPolizaUI)null, 1);

                CapturaPoliza capPol = GenerarPolizaGeneracionPolizas(value.ToList(), form);

                // Any account error left in the session under "CuentasContablesMensaje" is read
                // after generation, and it decides whether a missing entry becomes an error.
                var mensajeError = "";
                if (System.Web.HttpContext.Current.Session["CuentasContablesMensaje"] != null)
                {
                    mensajeError = System.Web.HttpContext.Current.Session["CuentasContablesMensaje"].ToString();
                }

                // On success, the new id goes onto the Compra in the field for the current count.
                // The Compra is evicted, and only that one column is written by SQL in the
                // transaction. A third successful entry matches neither case and is not recorded
                // on the purchase.
                if (capPol != null)
                {
                    capPol.IdCompra = compra.Id;

                    switch (contadorPoliza)
                    {
                        case 1:
                            compra.idCapturaPoliza = capPol.Id;
                            break;

                        case 2:
                            compra.idCapturaPoliza2 = capPol.Id;
                            break;
                    }

                    string idPoliza1 = compra.idCapturaPoliza != null ? compra.idCapturaPoliza.Value.ToString() : "null";
                    string idPoliza2 = compra.idCapturaPoliza2 != null ? compra.idCapturaPoliza2.Value.ToString() : "null";

                    NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase).Evict(compra);

                    switch (contadorPoliza)
                    {
                        case 1:
                            iBaseDatos.ExecuteNonQuery(" update tblDocumentosComprasEmitidos set  idCapturaPoliza =" + idPoliza1 + " where id = " + compra.Id.ToString(), TransaccionP);
                            break;

                        case 2:
                            iBaseDatos.ExecuteNonQuery(" update tblDocumentosComprasEmitidos set  idCapturaPoliza2 = " + idPoliza2 + " where id = " + compra.Id.ToString(), TransaccionP);
                            break;
                    }

                    contadorPoliza += 1;
                }
                else if (!_polGenCat[i].Opcional || !string.IsNullOrEmpty(mensajeError))
                {
                    var MensajeError = mensajeError;
                    if (value.Count == 0 && !_polGenCat[i].Opcional)
                    {
                        MensajeError = "Sin Registros para generar póliza, favor de revisar la configuración de la póliza.";
                    }
                    throw new Exception(MensajeError);
                }
            }

            #endregion Proceso para Alta
        }

        /// <summary>
        /// Runs as one batch on the current transaction. It nulls both entry ids on the purchase
        /// row, deletes the detail rows of every entry whose idCompra matches, and then deletes
        /// those entries, so no detail row is left pointing to a removed entry.
        /// </summary>
        public void EliminarPolizasCompra(long idCompra)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos iBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            SqlTransaction TransaccionP = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            string Sql = " update tblDocumentosComprasEmitidos set idCapturaPoliza = null,idCapturaPoliza2 = null where id  = " + idCompra.ToString() +
                            " delete tblCapturasPolizaDetalle  where idCapturaPoliza in ( select id from tblCapturasPoliza where idCompra = " + idCompra.ToString() + ");  delete tblCapturasPoliza  where idCompra = " + idCompra.ToString() + "; ";
            iBaseDatos.ExecuteNonQuery(Sql, TransaccionP);
        }
        #endregion Otros Métodos
    }
}

/*
 * Looks up, numbers and cancels physical inventory captures (MovimientosInventarioFisico), with
 * services taken by name from the Spring context and the session values held in sm.
 * ObtenerNuevoFolio takes the highest folio for the company, branch and year and adds one.
 * CancelarMovimientosInventarioFisico either deletes the capture or passes it to
 * CancelarMovimientosInventarioFisicoNueva. The soft path stamps cancellation dates and keeps the
 * record. When an applied or global capture is deleted, the method may first demand authorization,
 * depending on a global configuration value. It then cancels the linked inventory movement whose
 * series is 'AIF'. Every completed path writes a Baja entry to the Bitacora audit log.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Excepciones;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Clase de servicios que administra los movimientos de inventario fisico
    /// </summary>
    public partial class ServiciosMovimientosInventarioFisico : ServiciosBarraBotones<MovimientosInventarioFisico, long>, IServiciosMovimientosInventarioFisico
    {
        /// <summary>
        /// Metodo que busca la Captura de Inventario Fisico
        /// </summary>
        /// <param name="idDoctoVtaDetalle">Identificador del Id del Documento Detalle</param>
        /// <returns>Captura de Inventario Fisico</returns>
        public MovimientosInventarioFisico ObtenerMovimientosInventarioFisico(long idDoctoVtaDetalle)
        {
            // The lookup is keyed by the detail document id, not by the capture's own Id, and
            // whatever the DAO returns is passed straight back.
            MovimientosInventarioFisico mifBuscado = _DAO.ObtenerMovimientosInventarioFisicoPorIdDocumentoDetalle(idDoctoVtaDetalle);
            return mifBuscado;
        }

        /// <summary>
        /// Metodo que obtiene el nuevo folio para Captura de Inventario Fisico
        /// </summary>
        /// <param name="idEmpresa">Identificador de la Empresa</param>
        /// <param name="idSucursal">Identificador de la Sucursal</param>
        /// <param name="fecha">Fecha para la busqueda</param>
        /// <returns>Folio</returns>
        public int ObtenerNuevoFolio(int idEmpresa, int idSucursal, DateTime fecha)
        {
            IApplicationContext contextoSpring = ContextRegistry.GetContext();
            int folio = 0;
            object obj = null;

            // Folios are counted per company, per branch and per year of the given date, so each
            // new year's numbering starts over from 1.
            StringBuilder strBusquedaMaxFolio = new StringBuilder(" select  max(m.Folio) from MovimientosInventarioFisico as m ");
            strBusquedaMaxFolio.Append(" where m.Empresa.Id = " + idEmpresa + " and Sucursal.Id = " + idSucursal);
            strBusquedaMaxFolio.Append(" and m.Anio = " + fecha.Year);

            // The result is read as an ArrayList whose first element holds the aggregate MAX value
            // for the filtered rows.
            obj = _DAO.FindObjectsByQuery(strBusquedaMaxFolio.ToString(), 1);

            // MAX over no matching rows gives null, so the first capture of a company, branch and
            // year gets folio 1.
            if (((System.Collections.ArrayList)obj)[0] == null)
            {
                folio = 1;
            }
            else
            {
                // The maximum is cast to int and incremented; for example, if the highest folio
                // stored for that year is 41, the new folio is 42.
                folio = (int)((System.Collections.ArrayList)obj)[0];
                folio++;
            }

            return folio;
        }

        /// <summary>
        /// Metodo que cancela la Captura de Inventario Fisico
        /// </summary>
        /// <param name="mif">Captura de Inventario Fisico</param>
        /// <param name="fechaCancelado">Fecha de cancelacion</param>
        /// <param name="usuario">Nombre del Usuario</param>
        /// <param name="eliminarRegistros">El Movimiento se elimina de la BD</param>
        public void CancelarMovimientosInventarioFisico(MovimientosInventarioFisico mif, DateTime fechaCancelado, String usuario
            , bool eliminarRegistros = false, int iUsuarioAutoriza = 0, string strContrasenaUsuarioAutoriza = "", bool solicitarAutorizacionEliminar = true)
        {
            // Collaborating services are resolved by their Spring object names, and each cast
            // assumes the named object implements that interface.
            IApplicationContext contextoSpring = ContextRegistry.GetContext();
            IServiciosMovimientoInventario servMoviInventario = (IServiciosMovimientoInventario)contextoSpring["ServiciosMovimientoInventario"];
            IServiciosBitacora servicioBitacora = (IServiciosBitacora)contextoSpring["ServiciosBitacora"];
            IServiciosConfiguracionGlobal serConfiguracionGlobal = (IServiciosConfiguracionGlobal)contextoSpring["ServiciosConfiguracionGlobal"];
            IServiciosUsuario servUsuario = (IServiciosUsuario)contextoSpring["ServiciosUsuario"];
            IServiciosCuentaInventario servCuentaInventario = (IServiciosCuentaInventario)contextoSpring["ServiciosCuentaInventario"];
            int ClaveCuentaInv;
            string mensajeBitacora;
            Bitacora bita;

            // eliminarRegistros chooses between removing the capture from the database and the
            // default soft cancellation, which only stamps cancellation dates.
            if (eliminarRegistros)
            {
                // A capture counts as unapplied only when all three hold: Aplicado is false,
                // FechaAplicado is empty and it is not marked for global application. Such a
                // capture is removed directly, with no authorization check and no inventory
                // movement to undo.
                if (!mif.Aplicado && !mif.FechaAplicado.HasValue && !mif.EsParaAplicacionGlobal)// si no ha sido aplicado se puede eliminar el registro
                {
                    _DAO.MakeTransient(mif);
                    #region BITACORA Eliminar  no aplicado
                    if (mif != null)
                    {
                        // The inventory account is read again through its service only to put its
                        // Clave into the audit message.
                        ClaveCuentaInv = servCuentaInventario.FindById(mif.CuentaInventario.Id).Clave;

                        mensajeBitacora = string.Empty;
                        // The message records the row count and the sum of ConteoFisico. For
                        // example, three detail rows counted 5, 2 and 10 produce "Con 3 Renglones
                        // Cantidad Control :17".
                        mensajeBitacora = "Se Elimino el Captura de Inventario Fisico , Cuenta de Inventario: " + ClaveCuentaInv + ", Folio :" + mif.Folio + " con fecha :" + mif.Fecha.ToString("dd/MMM/yyyy").ToUpper() + " Con " + mif.MovimientosInventarioFisicoDetalle.Count.ToString()
                                             + " Renglones    Cantidad Control :" + mif.MovimientosInventarioFisicoDetalle.Sum(p => p.ConteoFisico);

                        // The audit entry uses the capture's own company and branch names and the
                        // current session user, and is typed as a Baja.
                        bita = new Bitacora
                        {
                            Catalogo = "MovimientoInventarioFisico",
                            Fecha = System.DateTime.Now,
                            Descripcion = mensajeBitacora,
                            IdEmpresa = mif.Empresa.Id,
                            NombreEmpresa = mif.Empresa.Nombre,
                            IdSucursal = mif.Sucursal.Id,
                            NombreSucursal = mif.Sucursal.Nombre,
                            IdUsuario = int.Parse(sm.idUsuario.ToString()),
                            NombreUsuario = sm.nombreUsuario.ToString(),
                            TipoMovimiento = EnumTipoMovimiento.Baja

                        };
                        // The entry is written through the session's connection string taken from
                        // sm.
                        servicioBitacora.GrabarBitacora(bita, sm.cadenaConexion.ToString(), true);
                    }
                    #endregion
                }
                // Because && binds tighter than ||, this reads as (Aplicado and FechaAplicado set)
                // or EsParaAplicacionGlobal. A capture with only one of Aplicado and FechaAplicado
                // set matches neither branch, so nothing is deleted or logged.
                if (mif.Aplicado && mif.FechaAplicado.HasValue || mif.EsParaAplicacionGlobal)// si ya fue aplicado se cancela el movimiento de inventario y se elimina el registro
                {
                    #region "Solicitar Autorizacion para eliminar"
                    // Callers can skip the whole authorization block by passing
                    // solicitarAutorizacionEliminar as false.
                    if (solicitarAutorizacionEliminar)
                    {
                        bool lCheckEliminarAlmacenCaptura;
                        lCheckEliminarAlmacenCaptura = false;
                        // The setting is looked up by field name, company and branch. If no row
                        // exists, no authorization is needed. If a row exists, its Valor must
                        // parse as a boolean, or bool.Parse throws.
                        ConfiguracionGlobal configuracionGlobalEliminarAlmacenCaptura = serConfiguracionGlobal.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" },
                            new object[] { "DiversosInventariosSolicitarAutorizacionCancelar", mif.Empresa.Id, mif.Sucursal.Id });
                        if (configuracionGlobalEliminarAlmacenCaptura == null)
                            lCheckEliminarAlmacenCaptura = false;
                        else lCheckEliminarAlmacenCaptura = bool.Parse(configuracionGlobalEliminarAlmacenCaptura.Valor);

                        int iUsuarioActual = int.Parse(sm.idUsuario.ToString());
                        // The capturing user is taken from the first detail row, so this step
                        // needs at least one detail row.
                        Usuario iUsuarioQueCaptura = servUsuario.ObtenerUsuariosEliminan(mif.MovimientosInventarioFisicoDetalle[0].Usuario.Id);
                        // The allowed authorizers are the up to three users configured on the
                        // capturing user; empty slots are skipped.
                        List<UsuarioDTO> lstUsuariosConEliminaRecoleccion = new List<UsuarioDTO>();
                        if (iUsuarioQueCaptura.UsuarioAutorizaEliminarUno != null)
                        {
                            lstUsuariosConEliminaRecoleccion.Add(iUsuarioQueCaptura.UsuarioAutorizaEliminarUno);
                        }
                        if (iUsuarioQueCaptura.UsuarioAutorizaEliminarDos != null)
                        {
                            lstUsuariosConEliminaRecoleccion.Add(iUsuarioQueCaptura.UsuarioAutorizaEliminarDos);
                        }
                        if (iUsuarioQueCaptura.UsuarioAutorizaEliminarTres != null)
                        {
                            lstUsuariosConEliminaRecoleccion.Add(iUsuarioQueCaptura.UsuarioAutorizaEliminarTres);
                        }
                        bool usuarioTieneLicencia = false;
                        // All checks below apply only when the configuration flag is on.
                        if (lCheckEliminarAlmacenCaptura == true)
                        {
                            // If an authorizer was supplied, that user must be among the
                            // configured authorizers, or exception code 4 asks the caller to pick
                            // another user.
                            if (iUsuarioAutoriza > 0)
                            {
                                foreach (UsuarioDTO temp in lstUsuariosConEliminaRecoleccion)
                                {
                                    UsuarioDTO usuarioDt = temp;

                                    if (usuarioDt.Id == iUsuarioAutoriza)
                                    {
                                        usuarioTieneLicencia = true;
                                        break;
                                    }
                                }

                                if (usuarioTieneLicencia == false)
                                {
                                    throw new VelleLioException("El Usuario no esta autorizado para eliminar el Movimiento, favor de seleccionar otro.", 4, "");
                                }
                            }
                            else
                            {
                                // If no authorizer was supplied and the current session user is
                                // one of the configured authorizers, the flag is cleared. That
                                // user may then delete without giving a password.
                                foreach (UsuarioDTO temp in lstUsuariosConEliminaRecoleccion)
                                {
                                    UsuarioDTO usuarioDt = temp;

                                    if (usuarioDt.Id == iUsuarioActual)
                                    {
                                        lCheckEliminarAlmacenCaptura = false;
                                        usuarioTieneLicencia = true;
                                        break;
                                    }
                                }
                            }

                            // The flag is still set here either when a listed authorizer was
                            // supplied or when the current user is not an authorizer. Code 2 is
                            // raised when no authorizer was given, and code 3 when the password
                            // check fails.
                            if (lCheckEliminarAlmacenCaptura)
                            {
                                if (iUsuarioAutoriza.Equals(0))
                                    throw new VelleLioException("Se requiere Autorización para eliminar el Movimiento.", 2, "");
                                if (!servUsuario.ValidarContrasenaUsuario(iUsuarioAutoriza, strContrasenaUsuarioAutoriza))
                                {
                                    throw new VelleLioException("Contraseña incorrecta del Usuario que autoriza, verifique.", 3, "");
                                }
                            }
                        }
                    }
                    #endregion

                    long idMifBuscar = mif.Id;
                    long folionMifBuscar = mif.Folio;
                    long anioMifBuscar = mif.Anio;
                    DateTime fechaMifBiscar = mif.Fecha;
                    int clavesucursalBuscar = mif.Sucursal.Clave;
                    int IdMoviInventarioBuscar = 0;
                    // The applied capture is matched to its inventory movement by the first detail
                    // line (Orden 0) with series 'AIF' and folio equal to the capture's folio. The
                    // movement must also belong to a branch with the same Clave and to the same
                    // year.
                    object londolo = _DAO.FindObjectByQuery("Select  mi.Id from MovimientoInventario mi inner join mi.MovimientosDetalle mid inner join mi.Sucursal suc" +
                          " where mid.Orden = 0 and mid.ComprobanteSerie = 'AIF' and mid.ComprobanteFolio = " + folionMifBuscar
                          + " and suc.Clave = " + clavesucursalBuscar + " and  mi.Anio = " + anioMifBuscar);

                    // When no movement matches, the id stays 0, and the capture is only deleted;
                    // the log then calls it "No Aplicado".
                    if (londolo != null)
                    {
                        IdMoviInventarioBuscar = int.Parse(londolo.ToString());
                    }

                    MovimientoInventario miBuscado;

                    if (IdMoviInventarioBuscar != 0)
                    {
                        miBuscado = servMoviInventario.FindById(IdMoviInventarioBuscar);


                        // The inventory movement is cancelled before the capture is removed, so
                        // the stock effect of the application is undone along with the deletion.
                        servMoviInventario.CancelarMovimientoInventario(miBuscado, fechaCancelado, true, false, 0, "", true, false);
                        _DAO.MakeTransient(mif);
                    }
                    else
                    {
                        _DAO.MakeTransient(mif);
                    }

                    #region BITACORA Eliminar  ya aplicado
                    if (mif != null)
                    {
                        ClaveCuentaInv = servCuentaInventario.FindById(mif.CuentaInventario.Id).Clave;

                        mensajeBitacora = string.Empty;
                        // The label depends on whether a linked inventory movement was found, not
                        // on the capture's Aplicado flag.
                        mensajeBitacora = "Se Elimino el Captura de Inventario Fisico " + ((IdMoviInventarioBuscar != 0) ? "Aplicado" : "No Aplicado") +
                            ", Cuenta de Inventario: " + ClaveCuentaInv +
                            ", Folio :" + mif.Folio +
                            " con fecha :" + mif.Fecha.ToString("dd/MMM/yyyy").ToUpper() +
                            " Con " + mif.MovimientosInventarioFisicoDetalle.Count.ToString() +
                            " Renglones    Cantidad Control :" + mif.MovimientosInventarioFisicoDetalle.Sum(p => p.ConteoFisico);

                        bita = new Bitacora
                        {
                            Catalogo = "MovimientoInventarioFisico",
                            Fecha = System.DateTime.Now,
                            Descripcion = mensajeBitacora,
                            IdEmpresa = mif.Empresa.Id,
                            NombreEmpresa = mif.Empresa.Nombre,
                            IdSucursal = mif.Sucursal.Id,
                            NombreSucursal = mif.Sucursal.Nombre,
                            IdUsuario = int.Parse(sm.idUsuario.ToString()),
                            NombreUsuario = sm.nombreUsuario.ToString(),
                            TipoMovimiento = EnumTipoMovimiento.Baja

                        };
                        servicioBitacora.GrabarBitacora(bita, sm.cadenaConexion.ToString(), true);
                    }
                    #endregion
                }
            }
            else
            {
                // Without deletion, the capture is kept and only marked as cancelled, and the
                // audit entry is written afterwards.
                CancelarMovimientosInventarioFisicoNueva(mif, fechaCancelado, usuario);

                #region BITACORA
                if (mif != null)
                {
                    ClaveCuentaInv = servCuentaInventario.FindById(mif.CuentaInventario.Id).Clave;

                    mensajeBitacora = string.Empty;
                    mensajeBitacora = "Se Elimino el Captura de Inventario Fisico , Cuenta de Inventario: " + ClaveCuentaInv +
                        ", Folio :" + mif.Folio + " con fecha :" + mif.Fecha.ToString("dd/MMM/yyyy").ToUpper() +
                        " Con " + mif.MovimientosInventarioFisicoDetalle.Count.ToString() +
                        " Renglones    Cantidad Control :" + mif.MovimientosInventarioFisicoDetalle.Sum(p => p.ConteoFisico);

                    // Unlike the deletion paths, this entry takes the company and branch names
                    // from the session values in sm rather than from the capture.
                    bita = new Bitacora
                    {
                        Catalogo = "MovimientoInventarioFisico",
                        Fecha = System.DateTime.Now,
                        Descripcion = mensajeBitacora,
                        IdEmpresa = mif.Empresa.Id,
                        NombreEmpresa = sm.nombreEmpresa.ToString(),
                        IdSucursal = mif.Sucursal.Id,
                        NombreSucursal = sm.nombreSucursal.ToString(),
                        IdUsuario = int.Parse(sm.idUsuario.ToString()),
                        NombreUsuario = sm.nombreUsuario.ToString(),
                        TipoMovimiento = EnumTipoMovimiento.Baja

                    };
                    servicioBitacora.GrabarBitacora(bita, sm.cadenaConexion.ToString(), true);
                }
                #endregion
            }
        }
        /// <summary>
        /// Metodo que cancela la Captura de Inventario Fisico es esta no elimina el registo, solo los marca como cancelados
        /// </summary>
        /// <param name="mif">Captura de Inventario Fisico</param>
        /// <param name="fechaCancelado">Fecha de cancelacion</param>
        /// <param name="usuario">Nombre del Usuario</param>
        public void CancelarMovimientosInventarioFisicoNueva(MovimientosInventarioFisico mif, DateTime fechaCancelado, String usuario)
        {
            IApplicationContext contextoSpring = ContextRegistry.GetContext();
            IServiciosUsuario servUsuario = (IServiciosUsuario)contextoSpring["ServiciosUsuario"];
            int hora;
            int minuto;
            int segundo;

            // A time of exactly midnight is treated as a date with no time. The current time of
            // day is added, so a cancel date at 00:00:00 entered at 14:05:09 becomes that date at
            // 14:05:09. A real midnight cancellation is shifted the same way.
            if (fechaCancelado.ToString("HH:mm:ss") == "00:00:00")
            {
                hora = DateTime.Now.Hour;
                minuto = DateTime.Now.Minute;
                segundo = DateTime.Now.Second;
                fechaCancelado = fechaCancelado.AddHours(hora).AddMinutes(minuto).AddSeconds(segundo);
            }

            // FechaCancelado and Hora get the same combined date and time.
            mif.FechaCancelado = fechaCancelado;
            mif.Hora = fechaCancelado;
            // The cancellation note is put in front of the existing observations, so earlier text
            // is kept after it. The short date and time formats follow the current culture.
            mif.Observaciones = " Cancelación de la Captura con Fecha: " + mif.FechaCancelado.Value.ToShortDateString() + " Hora : " + mif.Hora.ToShortTimeString() + "Por el usaurio :" + usuario + " - " + mif.Observaciones;
            // Every detail row gets the same cancellation date as the header, so header and rows
            // stay consistent.
            foreach (MovimientosInventarioFisicoDetalle mifd in mif.MovimientosInventarioFisicoDetalle)
            {
                mifd.FechaCancelado = fechaCancelado;
            }


            // The changes are saved with an Update, so the record stays in the database; only the
            // eliminarRegistros path removes it.
            _DAO.Update(mif);
        }

    }
}

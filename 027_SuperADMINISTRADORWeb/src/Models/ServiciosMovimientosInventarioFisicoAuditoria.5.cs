/*
 * Business logic for physical-inventory audit captures: looking one up by detail id, numbering
 * captures, recomputing counted-versus-system differences, turning those differences into an
 * inventory movement, and cancelling or deleting captures. The normal sequence is
 * CalcularDiferenciasEnMovimientodeInventarioFisico, which fills Diferencia on each detail, then
 * AplicarAjustesMovimientosInventarioFisicoAuditoria. That second step reads each Diferencia,
 * builds charge and credit lines of a new type-D movement, and marks the capture applied.
 * Cancellation either stamps cancel dates on the capture or, when deleting, removes it and cancels
 * the movement found through its folio. Collaborating services are resolved by name from the
 * Spring context on every call, and persistence goes through the inherited _DAO and SaveSL.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using VelleLio.Base.Data;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using NHibernate.Criterion;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;

#endregion

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientosInventarioFisicoAuditoria :
        ServiciosBarraBotones<MovimientosInventarioFisicoAuditoria, long>,
        IServiciosMovimientosInventarioFisicoAuditoria
    {
        #region Implementations

        /// <summary>
        /// Delegates entirely to the DAO lookup by document-detail id and returns its result
        /// unchanged, with no extra checks.
        /// </summary>
        public MovimientosInventarioFisicoAuditoria ObtenerMovimientosInventarioFisicoAuditoria(long idDoctoVtaDetalle)
        {
            MovimientosInventarioFisicoAuditoria imp = _DAO.ObtenerMovimientosInventarioFisicoAuditoriaPorIdDocumentoDetalle(idDoctoVtaDetalle);
            return imp;
        }

        /// <summary>
        /// The next folio is one more than the highest folio stored for the same company, branch
        /// and year, so numbering starts again at 1 each year. Example: if the highest folio for
        /// that scope is 17, the result is 18.
        /// </summary>
        public int ObtenerNuevoFolio(int idEmpresa, int idSucursal, DateTime fecha)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            int nuevoFolio = 0;
            object oMaxFolio = null;
            String sQuery = " select  max(m.Folio) from MovimientosInventarioFisicoAuditoria as m ";
            StringBuilder strQuery = new StringBuilder(sQuery);
            // The branch filter is written as Sucursal.Id without the m alias, while the company
            // and year filters use m.
            strQuery.Append(" where m.Empresa.Id = " + idEmpresa + " and Sucursal.Id = " + idSucursal);
            // Only the year of fecha takes part, so two dates in the same year share one folio
            // sequence whatever their month or day.
            strQuery.Append(" and m.Anio = " + fecha.Year);
            
            // The result is read as an ArrayList whose first element is the aggregate. The max
            // over no matching rows comes back as null, which is handled next.
            oMaxFolio = _DAO.FindObjectsByQuery(strQuery.ToString(), 1); //no quiero que  sean parametros
           
           
            // No capture exists yet for this company, branch and year, so the sequence begins at
            // 1.
            if (((ArrayList)oMaxFolio)[0] == null)
            {
                nuevoFolio = 1;
            }
            else
            {
                // The aggregate is unboxed directly as int, so this cast succeeds only when the
                // boxed value is an int.
                nuevoFolio = (int)((ArrayList)oMaxFolio)[0];
                nuevoFolio = nuevoFolio + 1;
            }
            return nuevoFolio;
        }
        /// <summary>
        /// Cancela un Movimiento de Inventario de Captura Físico de Inventario y su movimiento de Inventario en caso de que se haya
        /// aplicado.
        /// </summary>
        /// <param name="mif"></param>
        /// <param name="fechaCancelado"></param>
        /// <param name="usuario"></param>
        /// <param name="eliminarRegistros"></param>

        public void CancelarMovimientosInventarioFisicoAuditoria(MovimientosInventarioFisicoAuditoria mif, DateTime fechaCancelado, string usuario, bool  eliminarRegistros = false, int iUsuarioAutoriza = 0, string strContrasenaUsuarioAutoriza = "", bool solicitarAutorizacionEliminar = true)
        {

            // When eliminarRegistros is true the capture is physically removed; when it is false
            // the call only stamps cancellation data through the soft-cancel method.
            if (eliminarRegistros)
            {

                // A capture that was never applied, has no applied date and is not meant for
                // global application is simply deleted, because no inventory movement exists to
                // reverse.
                if (mif.Aplicado == false && !mif.FechaAplicado.HasValue && !mif.EsParaAplicacionGlobal)

                {
                    _DAO.MakeTransient(mif);
                }

                // This is true when the capture is applied with an applied date, or when it is
                // global. A non-global capture whose Aplicado flag and FechaAplicado disagree
                // matches neither branch, so nothing is deleted.
                if (!(mif.Aplicado == false || !mif.FechaAplicado.HasValue) || mif.EsParaAplicacionGlobal)
                {

                    // The services are fetched by object name from the Spring context and cast to
                    // their interfaces. A name missing from the context fails here.
                    IApplicationContext contexto = ContextRegistry.GetContext();
                    IServiciosMovimientoInventario iSMI = (IServiciosMovimientoInventario)contexto.GetObject("ServiciosMovimientoInventario");
                    IServiciosBitacora iSB = (IServiciosBitacora)contexto.GetObject("ServiciosBitacora");

                    var iSCG = contexto.GetObject("ServiciosConfiguracionGlobal") as IServiciosConfiguracionGlobal;
                    var iSU = contexto.GetObject("ServiciosUsuario") as IServiciosUsuario;

                     //Vamos a revisar que el movimiento se puede elimiar por autorizacion  
                    // SE DEJA OPCIONAL si se requiere solicitar la autorizacion al EliminarMov
                    if (solicitarAutorizacionEliminar) { 

                        bool bConfValidaAutorizacion = false;
                        // The setting DiversosInventariosSolicitarAutorizacionCancelar is read per
                        // company and branch. A missing row means no authorization is required.
                        // Otherwise Valor goes through bool.Parse, which accepts only true or
                        // false text (case-insensitive) and throws FormatException on anything
                        // else.
                        ConfiguracionGlobal cg = iSCG.ObtenerDiversos( new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosInventariosSolicitarAutorizacionCancelar", mif.Empresa.Id, mif.Sucursal.Id });

                        if (cg == null) { bConfValidaAutorizacion = false; }
                        else { bConfValidaAutorizacion = bool.Parse(cg.Valor);}
                    
                        // The value is turned into text and parsed, so it must print as a plain
                        // integer or int.Parse throws.
                        int iUsuario = int.Parse(sm.idUsuario.ToString());

                        // Authorizers come from the user who captured the first detail line. The
                        // capture must therefore have at least one detail, or the index fails.
                        Usuario uA = iSU.ObtenerUsuariosEliminan(mif.MovimientosInventarioFisicoDetalle[0].Usuario.Id); //usuario captura

                        //Agregar los usuarios que pueden eliminar
                        IList<UsuarioDTO> iUsuarioDTOs = new List<UsuarioDTO>();
                        // Up to three authorizers are collected and null slots are skipped, so the
                        // list can hold zero to three entries.
                        if (uA.UsuarioAutorizaEliminarUno != null) { iUsuarioDTOs.Add(uA.UsuarioAutorizaEliminarUno); }
                        if (uA.UsuarioAutorizaEliminarDos != null) { iUsuarioDTOs.Add(uA.UsuarioAutorizaEliminarDos); }
                        if (uA.UsuarioAutorizaEliminarTres != null) { iUsuarioDTOs.Add(uA.UsuarioAutorizaEliminarTres); }

                        bool usuarioPermitido = false;

                        // Every check below runs only while the setting is on. With it off,
                        // deletion proceeds without any authorization.
                        if (bConfValidaAutorizacion) 
                        {

                            // An explicit authorizer id must be one of the listed authorizers, or
                            // the call stops with error code 4 before any password is checked.
                            if (iUsuarioAutoriza > 0) //validar que si es un usuario autorizado
                            {
                                foreach (UsuarioDTO item in iUsuarioDTOs)
                                {
                                    UsuarioDTO uDtoItem = item;
                                    if (uDtoItem.Id == iUsuarioAutoriza) { usuarioPermitido = true; break; }
                                }
                                if (!usuarioPermitido) { throw new VelleLioException("El Usuario no esta autorizado para eliminar el Movimiento, favor de seleccionar otro.", 4); }
                            }
                            else //validar si es usuario Autirzado o que contrasena ha sido seleccionada
                            {
                                // With no explicit authorizer, a current user who is listed as an
                                // authorizer needs no password. Clearing bConfValidaAutorizacion
                                // skips the checks below.
                                foreach (UsuarioDTO item in iUsuarioDTOs) {
                                    UsuarioDTO uDtoItem = item;
                                    if (uDtoItem.Id == iUsuario) { bConfValidaAutorizacion = false;  usuarioPermitido = true;  break; }
                                }
                            }

                            // The flag is still set here when an explicit authorizer passed the
                            // list check, or when the current user is not listed. Example:
                            // iUsuarioAutoriza 0 and current user 15 not listed gives code 2.
                            // iUsuarioAutoriza 7 listed with a wrong password gives code 3.
                            if (bConfValidaAutorizacion) //si la config sigue activa se pregunta los datos capturados
                            {
                                if (iUsuarioAutoriza.Equals(0)) throw new VelleLioException("Se requiere Autorización para eliminar el Movimiento.", 2);
                                if (!iSU.ValidarContrasenaUsuario(iUsuarioAutoriza, strContrasenaUsuarioAutoriza))
                                {
                                    throw new VelleLioException("Contraseña incorrecta del Usuario que autoriza, verifique.", 3);
                                }
                            }
                        }

                    } //fin de is Eliminar con AUt

                    long idMi = mif.Id;
                    // The lookup below uses only the capture's folio and the branch Clave, not the
                    // branch Id.
                    long folio = mif.Folio;
                    DateTime fechaMovInvAntes  = mif.Fecha;
                    int sucursal  = mif.Sucursal.Clave;
                    int idMovInv = 0;

                    // This finds the inventory movement whose Orden 0 detail carries series AIF
                    // and this capture's folio, at the branch with the same Clave. It returns a
                    // single scalar id.
                    object movimientosInventarioPorIdFIsico = _DAO.FindObjectByQuery(
                    "Select  mi.Id from MovimientoInventario mi " +
                    "inner join mi.MovimientosDetalle mid " + 
                     "inner join mi.Sucursal suc " + 
                    "where mid.Orden = 0 " + 
                    "and mid.ComprobanteSerie = '" + "AIF" + "' " + 
                    "and mid.ComprobanteFolio = " + folio.ToString() + " and suc.Clave = " + sucursal.ToString());

                    if (movimientosInventarioPorIdFIsico != null)
                    {
                        // The scalar is converted through its text to int. With no match, idMovInv
                        // stays 0 and only the capture is deleted.
                        idMovInv = Int32.Parse(movimientosInventarioPorIdFIsico.ToString());
                    }

                    if (idMovInv != 0)
                    {
                        // The linked movement is cancelled first, with the same cancel date, and
                        // then the capture is deleted. Both branches end by deleting the capture.
                        var im = iSMI.FindById(idMovInv);
                        iSMI.CancelarMovimientoInventario(im, fechaCancelado, true, false, 0, "", true, false);
                        _DAO.MakeTransient(mif);
                    }
                    else
                    {
                        _DAO.MakeTransient(mif);
                    }
                }
            }
            else
            {
                // The soft-cancel path receives only the capture, date and user name, so the
                // authorization parameters have no effect on it.
                CancelarMovimientosInventarioFisicoAuditoriaNueva(mif, fechaCancelado, usuario);
            }
        }

        /// <summary>
        /// Soft cancellation stamps the cancel date and time on the header and on every detail,
        /// puts a note in front of Observaciones, and saves with _DAO.Update. Nothing is deleted
        /// and no inventory movement is touched.
        /// </summary>
        public void CancelarMovimientosInventarioFisicoAuditoriaNueva(MovimientosInventarioFisicoAuditoria mif,  DateTime fechaCancelado, string usuario)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosUsuario iSU = (IServiciosUsuario)contexto.GetObject("ServiciosUsuario");

            //Pasando la hora en caso de que solo se pase la fehca a cancelar
            if (fechaCancelado.ToString("HH:mm:ss") == "00:00:00")
            {
                // A value at exactly midnight is treated as a bare date and gets the current clock
                // time added. Example: midnight with the clock at 14:35:20 becomes 14:35:20 on
                // that date. A real midnight cancel time gets the same treatment.
                int iHoras = DateTime.Now.Hour;
                int iMinutos = DateTime.Now.Minute;
                int iSegundos= DateTime.Now.Second;
                fechaCancelado = fechaCancelado.AddHours(iHoras).AddMinutes(iMinutos).AddSeconds(iSegundos);
            }

            mif.FechaCancelado = fechaCancelado;
            // Hora holds the full date-time, and only its time part is printed in the note.
            mif.Hora = fechaCancelado;
            // The new text goes in front of the existing Observaciones, so repeated cancellations
            // stack their notes newest first.
            mif.Observaciones = " Cancelación de la Captura con Fecha: " +  mif.FechaCancelado.Value.ToShortDateString() + " Hora : " + mif.Hora.ToShortTimeString() + "Por el usaurio :" + usuario + " - " + mif.Observaciones;

            foreach (MovimientosInventarioFisicoDetalleAuditoria mifd in mif.MovimientosInventarioFisicoDetalle)
            {
                // Details carry the same cancel date as the header, so both stay consistent after
                // the update.
                mifd.FechaCancelado = fechaCancelado;
            }
            // Header and details are written through one Update call on the capture.
            _DAO.Update(mif);
        }

        /// <summary>
        /// Metodo para generar Movimientos de Inventario de Entada o Salidas a partir de una Fisico de Inventario ya capturado con algun Ajuste
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public MovimientosInventarioFisicoAuditoria AplicarAjustesMovimientosInventarioFisicoAuditoria(long id, int idUsuario, int idConceptoESEntradas, int idConceptoESSalidas, bool esAplicacionGlobal=false)
        {
            
            // The capture is loaded by id, and one new MovimientoInventario with a type-D policy
            // is built whose lines turn each detail's Diferencia into a credit or a charge. Lot
            // balances are adjusted, the movement is saved with SaveSL, and the capture is marked
            // applied with that movement's date.
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos iSBD = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");            
            // Every raw SQL read and update below runs on tr, the transaction NHibernateHelper
            // reports as current, so these statements share one unit of work.
            SqlTransaction tr = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            IServiciosMovimientoInventario iMI = (IServiciosMovimientoInventario)contexto.GetObject("ServiciosMovimientoInventario");
            IServiciosTipoPoliza iTP = (IServiciosTipoPoliza)contexto.GetObject("ServiciosTipoPoliza");
            IServiciosArticuloCosteo iS_artCosteo = (IServiciosArticuloCosteo)contexto.GetObject("ServiciosArticuloCosteo");

            MovimientosInventarioFisicoAuditoria iMIFa = _DAO.FindById(id);

            MovimientoInventario iMIN  = new MovimientoInventario();
            
            int iCont = 0;
            TipoPoliza tP = new TipoPoliza();

            // The company-level flag decides whether zero-difference lines are also written. A
            // LIKE without wildcards matches the exact field name, and a missing row leaves the
            // flag false.
            string query_DiversosInventariosRegistrosEnCerosAplicacionCapturaInfisico = string.Format("select top 1 valor " +
                " FROM tblConfiguracionGlobal " +
                "  where idEmpresa = {0} " +
                " and campo like ('DiversosInventariosRegistrosEnCerosAplicacionCapturaInfisico')", iMIFa.Empresa.Id);

            bool b_DiversosInventariosRegistrosEnCerosAplicacionCapturaInfisico = false;
            //DiversosInventariosRegistrosEnCerosAplicacionCapturaInfisico
            object res_DiversosInventariosRegistrosEnCerosAplicacionCapturaInfisico = iSBD.ExecuteScalar(tr, query_DiversosInventariosRegistrosEnCerosAplicacionCapturaInfisico);

            if (res_DiversosInventariosRegistrosEnCerosAplicacionCapturaInfisico != null)
            {
                // Convert.ToBoolean on the text accepts only true or false (case-insensitive).
                b_DiversosInventariosRegistrosEnCerosAplicacionCapturaInfisico = Convert.ToBoolean(res_DiversosInventariosRegistrosEnCerosAplicacionCapturaInfisico.ToString());
            }


            iMIN.MovimientosDetalle = new List<MovimientoInventarioDetalle>();
            //Valida si existe el movimiento de inventario fisico

            if (iMIFa != null)
            {
                //Se hereda la informacion que se grabara en el Movimiento de Entrada
                iMIN.Empresa = iMIFa.Empresa;
                iMIN.Sucursal = iMIFa.Sucursal;
                                
                //Para hallar el tipo de Poliza
                IList<TipoPoliza> iT = iTP.FindAll();
                // The first policy type whose Clave is D is taken. If none exists, tP stays a new,
                // empty TipoPoliza.
                foreach (TipoPoliza item in iT)
                {
                    if (item.Clave == "D")
                    {
                        tP = item;
                        break;
                    }
                }

                //Se toma la fecha actual del momento en que se hara el movimiento de Inventario
                DateTime fecha = DateTime.Now;

                // Movement date rule: a global automatic capture keeps its own Fecha. Any other
                // capture uses either the shifted capture date or the current time, depending on
                // configuration.
                if (iMIFa.EsAutomaticoGlobal == false)
                {
                    bool b_verificarFechaCaptura = false;
                    // This setting is read by field name alone, with no company filter, so the
                    // first matching row decides for every company.
                    object res__verificarFechaCaptura = iSBD.ExecuteScalar(tr, "select top 1 valor from tblconfiguracionglobal where campo = 'DiversosInventariosUsarFechadeCapturaAlAplicarSelectivosEnInventarioFisico'");

                    if (res__verificarFechaCaptura != null)
                    {
                        b_verificarFechaCaptura = Convert.ToBoolean(res__verificarFechaCaptura.ToString());
                    }

                    if (b_verificarFechaCaptura)
                    {   //Si se activa esta configuracion forzara a que los movimientos a aplicar corran a la hora en que fueron capturados el fisico en vez de la hora del sistema
                        // The capture date is moved forward by 21 h 1 min 1 s. A capture stored at
                        // midnight becomes 21:01:01 the same day, while one stored at 08:00 lands
                        // at 05:01:01 the next day.
                        fecha = iMIFa.Fecha.AddHours(21).AddMinutes(1).AddSeconds(1);
                    }
                    else
                    {
                        PonerHoraServidor(iMIFa);
                        fecha = DateTime.Now;
                    }
                }
                else
                {
                    fecha = iMIFa.Fecha;
                }
                
                iMIN.TipoPoliza = tP;
                int clave;
                // The movement number is requested per company, branch, policy type and the chosen
                // date, so it must come after the date is fixed.
                clave = iMI.ObtenerClaveSiguienteMovimientoInventarioPorTipoPoliza
                    (iMIFa.Empresa.Id, iMIFa.Sucursal.Id, tP.Id, fecha);
                
                iMIN.Clave = clave;
                iMIN.Anio = fecha.Year;
                iMIN.Mes = fecha.Month;
                iMIN.Fecha = fecha;
                iMIN.Hora = fecha;
                iMIN.FechaOriginal = fecha;
                //Construcción del campo Observaciones
                iMIN.Observaciones = "Ajuste de Auditoria Generado desde la Captura con Fecha:  " + iMIFa.Fecha.ToString("dd/MM/yyyy HH:mm") + " Anotaciones:" + iMIN.Observaciones;


                //Metodo que seleciona la informacion de Inventario Fisico e inserta los MovimientosDetalles para Entradas y/o Salidas
                IList<MovimientoInventarioDetalle> iMID = new List<MovimientoInventarioDetalle>();
                // Each capture detail becomes one candidate movement line. Series, lots and the
                // lot-balance update below are handled for every detail, whether or not its line
                // is kept.
                foreach (MovimientosInventarioFisicoDetalleAuditoria mifa in iMIFa.MovimientosInventarioFisicoDetalle)
                {
                    MovimientoInventarioDetalle mid = new MovimientoInventarioDetalle();
                    mid.MovimientoInventario = iMIN;
                    mid.CuentaInventario = new CuentaInventario { Id = mifa.CuentaInventario.Id };
                    mid.ArticuloServicio = mifa.ArticuloServicio;

                    //Consideraciones para ConceptosES de Entrada o Salida
                    if (mifa.Diferencia > 0)
                    {
                        // Diferencia is system stock minus counted stock, so a positive value is a
                        // shortage. It becomes a credit (A) with the outgoing concept. Example:
                        // Diferencia 3 at cost 10 gives ImporteAbono 30.
                        mid.ConceptoEntradaSalida = new ConceptoEntradaSalida() { Id = iMIFa.ConceptoESSalidas.Id };
                        mid.ImporteAbono = Math.Abs(mifa.Diferencia) * mifa.Costo;
                        mid.ImporteCargo = 0;
                        mid.CargoAbono = "A";                       
                    }

                    if (mifa.Diferencia < 0)
                    {
                        // A negative value is a surplus and becomes a charge (C) with the incoming
                        // concept. Example: Diferencia -2 at cost 10 gives ImporteCargo 20.
                        mid.ConceptoEntradaSalida = new ConceptoEntradaSalida() { Id = iMIFa.ConceptoESEntradas.Id };
                        mid.ImporteAbono = 0;
                        mid.ImporteCargo = Math.Abs(mifa.Diferencia) * mifa.Costo;
                        mid.CargoAbono = "C";
                    }


                    if (b_DiversosInventariosRegistrosEnCerosAplicacionCapturaInfisico)
                    {
                        // With the zero-lines flag on, a zero difference gets the incoming concept
                        // but is marked A with amount 0. With the flag off, such lines keep no
                        // concept and no CargoAbono.
                        if (mifa.Diferencia == 0)
                        {
                            mid.ConceptoEntradaSalida = new ConceptoEntradaSalida() { Id = iMIFa.ConceptoESEntradas.Id };
                            mid.ImporteAbono =  Math.Abs(mifa.Diferencia) * mifa.Costo;
                            mid.ImporteCargo = 0;
                            mid.CargoAbono = "A";
                        }
                    }



                    // iCont rises only when a line is actually added, so kept lines are numbered
                    // 0, 1, 2 with no gaps, even when zero lines are skipped.
                    mid.Orden = iCont;
                    mid.ComprobanteSerie = "AIA";
                    //Se forza el folio directo
                    mid.ComprobanteFolio = (long)iMIFa.Folio;

                    mid.MovimientoAutomatico = true;

                    // Quantities are always non-negative, and the direction is carried only by
                    // CargoAbono and the concept.
                    mid.CantidadCompra = Math.Abs(mifa.Diferencia);
                    mid.CantidadVenta = Math.Abs(mifa.Diferencia);

                    // A captured cost of zero or below is replaced by the non-zero cost returned
                    // by the costing service for this article and account, for both purchase and
                    // sale.
                    if (mifa.Costo <= 0)
                    {
                        decimal costoMayor = iS_artCosteo.ObtenerCostoNoCeroGlobalCoorporativoVentas(iMIFa.Empresa.Id, iMIFa.Sucursal.Id,
                                                                          mifa.CuentaInventario.Id, mifa.ArticuloServicio.Id, null,
                                                                          85);
                        mid.CostoUnitarioCompra = costoMayor;
                        mid.CostoUnitarioVenta = costoMayor;
                    }
                    else
                    {
                        mid.CostoUnitarioCompra = mifa.Costo;
                        mid.CostoUnitarioVenta = mifa.Costo;
                    }

                    // Amounts set above used the captured cost. When that cost was zero, they are
                    // recomputed with the replacement cost. Example: Diferencia 4, cost 0,
                    // replacement 12.5 gives ImporteAbono 50. A zero-difference line stays at 0.
                    if (mid.CargoAbono == "A" && mid.ImporteAbono == 0)
                    {
                         mid.ImporteAbono = mid.CostoUnitarioVenta * mid.CantidadVenta;
                    }

                    if (mid.CargoAbono == "C" && mid.ImporteCargo == 0)
                    {
                        mid.ImporteCargo = mid.CostoUnitarioVenta * mid.CantidadVenta;
                    }


                    mid.Fecha = iMIN.Fecha;
                    mid.Hora = iMIN.Hora;
                    mid.Usuario = mifa.Usuario;


                    //Se carga el movimientoDetalle en la coleccion de ddetalles con sus caracteristicas de articuloServicio
                   
                                       

                    if (b_DiversosInventariosRegistrosEnCerosAplicacionCapturaInfisico)
                    {

                        // With the flag on, every detail is kept, including zero differences. With
                        // it off, only non-zero differences are kept.
                        iMID.Add(mid);
                        iCont = iCont + 1;
                      
                    }
                    else
                    {
                        if (mifa.Diferencia != 0)
                        {

                            iMID.Add(mid);
                            iCont = iCont + 1;
                        }
                    }
                    
                    #region OBTENER LOS SERIES O LOTES PARA EL FISICO

                    string strSelect = string.Empty;
                    DataTable dt  = new DataTable();
                    // Identified serial rows for this physical detail that are not yet applied are
                    // read. Columns are later read by position: 2 series, 3 folio, 4 entry date, 5
                    // serial.
                    strSelect = " SELECT id,idInventarioFisicoDetalle,comprobanteSerie,comprobanteFolio,fechaEntrada,serie " +
                                " FROM tblArticuloIdentificadoDetalleInventarioFisico where Aplicado is null " + 
                               @" and idInventarioFisicoDetalle = " + mifa.Id.ToString();


                    dt = iSBD.ObtenerDataTable(tr, strSelect);

                    if (dt.Rows.Count > 0)
                    {

                        ListaArticuloIdentificado aI = new ListaArticuloIdentificado();
                        foreach (DataRow dr in dt.Rows)
                        {
                            ArticuloIdentificado arti = new ArticuloIdentificado();
                            DateTime? FechaEntrada = null;

                            // Empty cells, including database nulls that print as empty text, are
                            // skipped and leave the ArticuloIdentificado defaults in place.
                            if (string.IsNullOrEmpty(dr[4].ToString()) == false)
                            {
                                FechaEntrada = Convert.ToDateTime(dr[4].ToString());
                                arti.FechaEntrada = FechaEntrada.Value;
                            }

                            if (string.IsNullOrEmpty(dr[5].ToString()) == false)
                            {
                                arti.Serie = dr[5].ToString();
                            }

                            if (string.IsNullOrEmpty(dr[2].ToString()) == false)
                            {
                               arti.ComprobanteSerie = dr[2].ToString();
                            }
                            
                            if (string.IsNullOrEmpty(dr[3].ToString()) == false)
                            {
                               arti.ComprobanteFolio =long.Parse( dr[3].ToString());
                            }
                            

                            // The link uses the Id that mid holds at this point, before the
                            // movement is saved.
                            arti.MovimientoInventarioDetalle = new MovimientoInventarioDetalleIdentificado { Id = mid.Id };
                              aI.Add(arti);
                        }
                        mid.ListaArticulosIdentificados = aI;
                    }
                    #endregion

                    //Metodo que inserta los lotes 
                    if (mifa.ListaLotesdeInventario != null)
                    {

                        // Each physical lot is copied into a new LotesdeInventario that takes this
                        // line's concept and account, the current time as registration and
                        // last-movement date, and the status name Activo.
                        ListaLotesdeInventario liL = new ListaLotesdeInventario();
                        foreach (LotesdeInventarioFisico lot in mifa.ListaLotesdeInventario)
                        {
                            LotesdeInventario lotClon = new LotesdeInventario();
                            lotClon.Articulo = lot.Articulo;
                           lotClon.CantidadEnEntradas = lot.CantidadEnEntradas;
                            lotClon.CantidadEnSalidas = lot.CantidadEnSalidas;
                            lotClon.CantidadOriginal = lot.CantidadOriginal;
                            lotClon.CantidadUltimoMovimiento = lot.CantidadUltimoMovimiento;
                            lotClon.CodigoCaducidad = lot.CodigoCaducidad;
                            lotClon.ConceptoES = mid.ConceptoEntradaSalida;
                            lotClon.ConceptoESUltimoMovimiento = mid.ConceptoEntradaSalida;
                            lotClon.CuentaInventario = new CuentaInventarioDTO { Id = mid.CuentaInventario.Id };
                            lotClon.Descripcion = lot.Descripcion;
                            lotClon.DescripcionAdicional = lot.DescripcionAdicional;
                            lotClon.Empresa = lot.Empresa;
                            lotClon.EsProduccionInterna = false;
                            lotClon.Estatus = lot.Estatus;
                            lotClon.FechaCaducidad = lot.FechaCaducidad;
                            lotClon.FechaRegistro = DateTime.Now;
                            lotClon.FechaUltimoMovimiento = DateTime.Now;
                            lotClon.Identificador = lot.Identificador;
                            lotClon.NombreEstatus = "Activo";
                            lotClon.Numero = lot.Numero;
                            lotClon.Saldo = lot.Saldo;
                            lotClon.Sucursal = lot.Sucursal;


                            liL.Add(lotClon);
                        }

                        // The lot list is attached only when it has at least one entry.
                        if (liL.Count > 0)
                        {
                            mid.ListaLotesdeInventario = liL;
                        }
                        string upd = "";
                        // Existing non-zero lot balances for the same company, branch, account and
                        // article are set to zero. In a global application only lots registered
                        // before today are affected, comparing dates as yyyymmdd text (style 112).
                        if (esAplicacionGlobal)
                        {
                            upd = string.Format(
                          "   update li set saldo = 0 " +
                          " from tblLotesdeInventario li where  " +
                          " li.saldo <> 0 and li.idEmpresa =  {0} and li.idSucursal = {1} and li.idCuentaInventario = {2} and " +
                          " li.idArticulo = {3} and convert(varchar,li.fechaRegistro,112) <convert(varchar,getdate(),112) ",
                          iMIN.Empresa.Id, iMIN.Sucursal.Id, mid.CuentaInventario.Id, mid.ArticuloServicio.Id);
                        }
                        else
                        {
                            upd = string.Format(
                            "   update li set saldo = 0 " +
                            " from tblLotesdeInventario li where  " +
                            " li.saldo <> 0 and li.idEmpresa =  {0} and li.idSucursal = {1} and li.idCuentaInventario = {2} and " +
                            " li.idArticulo = {3}  ",
                            iMIN.Empresa.Id, iMIN.Sucursal.Id, mid.CuentaInventario.Id, mid.ArticuloServicio.Id);
                        }
                            
                        // The update runs on tr before the movement is saved. It runs whenever the
                        // detail's lot list is not null, even if that list is empty.
                        iSBD.EjecutarAccionTablaPorQuery(tr,upd	);
                    }
                }
                // The kept lines replace the empty list set earlier, and the movement is then
                // saved through SaveSL with the global-application flag passed along.
                iMIN.MovimientosDetalle = iMID;                

                //Obtiene los parámetros que se utilizan para hacer el movimiento de entrada y/o salida                
                iMI.SaveSL(iMIN,null,null,false,false,null,null,false, false, true, false, false, esAplicacionGlobal, false, false, false); 
            }

            // The new note puts policy key, movement number and date (month abbreviation
            // uppercased) in front of the capture's previous observations.
            iMIFa.Observaciones = "Aplicado Ajuste de Auditoria con Movimiento Inventario Tipo de Póliza: " + tP.Clave + ", Número: " + iMIN.Clave.ToString() +
           ", Fecha: " + iMIN.Fecha.ToString("dd/MMM/yyyy HH:mm").ToUpper() + " hrs.  " + iMIFa.Observaciones;

            // Aplicado and FechaAplicado are the values the cancel method checks to decide whether
            // a linked movement must be reversed.
            iMIFa.Aplicado = true;
            iMIFa.FechaAplicado = iMIN.Fecha;
            iMIFa.HoraAplicado = iMIN.Hora;
            SaveSL(iMIFa);

            return iMIFa;
        }

        /// <summary>
        /// Metodo para un movimiento de Captura Físico de Inventario recalcule las existencias, si en campo tiene una excción o excedente con respecto a la existencia.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public MovimientosInventarioFisicoAuditoria CalcularDiferenciasEnMovimientodeInventarioFisico(long id, int idUsuario)
        {
            // Recomputes each detail's Diferencia as system stock minus counted stock, subtracting
            // pending-to-deliver from the count first. Example: system 10, count 12, pending 3
            // gives 10 - 9 = 1, a shortage. With no pending, 10 - 12 = -2, a surplus.
            IApplicationContext contexto = ContextRegistry.GetContext();

            IServiciosArticuloServicio iS_artServ = (IServiciosArticuloServicio)contexto.GetObject("ServiciosArticuloServicio");
            IServiciosArticuloCosteo iS_artCosteo = (IServiciosArticuloCosteo)contexto.GetObject("ServiciosArticuloCosteo");


            MovimientosInventarioFisicoAuditoria iMIF = _DAO.FindById(id);
            //Metodo que refresca la existencia con respecto a los datos generados por el usuario a capturar en campo
            if (iMIF != null)
            {                
                foreach (MovimientosInventarioFisicoDetalleAuditoria detalle in iMIF.MovimientosInventarioFisicoDetalle)
                {
                    // Stock is queried with the header's CuentaInventario for every detail, not a
                    // per-detail account.
                    decimal existenciaAlSistema = iS_artServ.ObtenerExistenciaArticulo(iMIF.Empresa.Id, iMIF.Sucursal.Id, iMIF.CuentaInventario.Id, detalle.ArticuloServicio.Id);
                    detalle.ExistenciaSistema = existenciaAlSistema;
                    //Segun el articulo el lote o el stock pueden llegar o no a cero 
                    if (detalle.PendienteporSurtir != 0.0000m)
                    {
                        detalle.Diferencia = existenciaAlSistema - (detalle.ConteoFisico - detalle.PendienteporSurtir);
                    }
                    else
                    {
                        detalle.Diferencia = existenciaAlSistema - detalle.ConteoFisico;
                    }
                }

                // The whole capture is saved once after all details are updated. An unknown id
                // skips the loop and the save and returns null.
                SaveSL(iMIF);
            }  
            
            return iMIF;
        }

        private bool ValidoCancelarMovimientosInventarioFisicoAuditoria(MovimientosInventarioFisicoAuditoria mi)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosArticuloCosteo iSAC = (IServiciosArticuloCosteo)contexto.GetObject("ServiciosArticuloCosteo");
            IServiciosCuentaInventario iSCI = (IServiciosCuentaInventario)contexto.GetObject("ServiciosCuentaInventario");

            foreach (MovimientosInventarioFisicoDetalleAuditoria detalle in mi.MovimientosInventarioFisicoDetalle)
            {
            }
            return true;
        }



        #endregion
    }
}

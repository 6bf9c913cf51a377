/*
 * Cancels purchase documents (Compra) inside the current NHibernate transaction and can also flag
 * a document as printed. CancelarCompra loads the purchase and reads per-company, per-branch flags
 * from tblConfiguracionGlobal. It may then enforce a cancellation authorization, release the
 * document it was copied from, and generate an automatic accounting policy. It hands the actual
 * cancellation to Cancelar and finally adjusts supplier accounts, advance applications and
 * inventory. Cancelar either zeroes every amount and updates the original, or saves a negated copy
 * as a new document and marks the original cancelled with SQL. Each method resolves its services
 * by name from the Spring context and runs SQL through serviciosBaseDatos, passing the transaction
 * taken from sm.currentDataBase.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using VelleLio.Base.Data;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Security;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context.Support;
using NHibernate.Type;


namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Proporciona los servicios de Compra.
    /// </summary>
    public partial class ServiciosCompra : ServiciosBarraBotones<Compra, long>,
                                   IServiciosCompra
    {
        #region Métodos Públicos

        #region Cancelar
        /// <summary>
        /// Cancela una compra.
        /// </summary>
        /// <param name="idCompra">Id de la compra a cancelar.</param>
        public void CancelarCompra(long idCompra, string fechaCancelacion, bool esCancelarCero, int idUsuarioAutoriza, string UsuarioAutorizaContrasena, int idEmpresa, int idSucursal, string compraOriginal, string strObservacionesCancelacion = "")
        {
            // Services are looked up by object name in the Spring application context on every
            // call; a name that resolves to an object not implementing the cast interface throws
            // InvalidCastException here.
            var appContext = ContextRegistry.GetContext();
            IServiciosUsuario serviciosUsuario = (IServiciosUsuario)appContext.GetObject("ServiciosUsuario");
            IServiciosConfiguracionGlobal serviciosConfiguracionGlobal = (IServiciosConfiguracionGlobal)appContext.GetObject("ServiciosConfiguracionGlobal");
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)appContext.GetObject("ServiciosBaseDatos");
            // The transaction for the session's current database. Every ExecuteScalar,
            // ObtenerDataTable and ExecuteNonQuery below that receives tran runs inside it
            // together with the NHibernate work.
            var tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            IServiciosTipoComprobanteCompra serviciosTipoComprobanteCompra = (IServiciosTipoComprobanteCompra)appContext.GetObject("ServiciosTipoComprobanteCompra");

            // An id of zero or below makes the whole method a no-op, with no exception.
            if (idCompra > 0)
            {
                // Only the id argument is non-zero in this lookup. The result is dereferenced
                // right away, so an id with no purchase surfaces as a NullReferenceException on
                // the next line.
                var compraObtenida = this.BuscarCompraPorEmpresaSucursalSQL(0, 0, 0, "", 0, idCompra, true);
                var tipoComprobanteCompra = serviciosTipoComprobanteCompra.FindById(compraObtenida.TipoComprobanteCompra.Id);
                // All three flags start false, so a missing configuration row means the
                // accounting, supplier-account and authorization steps all run normally.
                bool noAfectarContabilidad = false;
                bool noAfectarCxP = false;
                bool solicitarAutorizaCancelar = false;


                #region No Procesar Inventario

                bool noProcesarInventario = false;

                // Looked up per company and branch. With no row the flag stays false and inventory
                // is cancelled at the end of the method.
                DataTable dtConfiguracionNoProcesarInventarioEnAutomatico = serviciosBaseDatos.ObtenerDataTable(tran, $"select valor from tblConfiguracionGlobal with(nolock) where idEmpresa = {idEmpresa} and idSucursal = {idSucursal} and campo = 'NoProcesarInventarioEnAutomatico' ");
                if (dtConfiguracionNoProcesarInventarioEnAutomatico.Rows.Count > 0)
                {
                    // Boolean.Parse accepts only "True" or "False" (any case, surrounding spaces
                    // allowed); any other stored value throws FormatException and aborts the
                    // cancellation.
                    noProcesarInventario = Boolean.Parse(dtConfiguracionNoProcesarInventarioEnAutomatico.Rows[0][0].ToString());
                }

                #endregion

                // ExecuteScalar gives null when no configuration row matches, and null leaves
                // noAfectarContabilidad false.
                object tachuela = serviciosBaseDatos.ExecuteScalar(tran, $"select valor from tblConfiguracionGlobal with(nolock) where idEmpresa = {idEmpresa} and idSucursal = {idSucursal} and campo = '{CamposGlobales.DiversosComprasNoGenerarPolizasAutomaticas}'");
                noAfectarContabilidad = tachuela != null && Convert.ToBoolean(tachuela.ToString());

                // Same pattern as above. A true value later skips stamping the cancellation date
                // on advance rows and regenerating advance applications.
                object depositoEn = serviciosBaseDatos.ExecuteScalar(tran, $"select valor from tblConfiguracionGlobal with(nolock) where idEmpresa = {idEmpresa} and idSucursal = {idSucursal} and campo = '{CamposGlobales.DiversosComprasNoGenerarMovAntCXP}'");
                noAfectarCxP = depositoEn != null && Convert.ToBoolean(depositoEn.ToString());

                    // The authorization check is evaluated only when a cancellation date is
                    // supplied; the closing braces for this block come right before
                    // anticiposConSaldoCXP is read.
                    if (fechaCancelacion != "")
                {
                    ConfiguracionGlobal valorDiversosComprasSolicitarAutorizacionCancelar = serviciosConfiguracionGlobal.ObtenerDiversos(new String[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { CamposGlobales.DiversosComprasSolicitarAutorizacionCancelar.ToString(), idEmpresa, idSucursal });

                    // A missing setting means no authorization. An unparseable value also ends as
                    // false, because bool.TryParse writes false to its out argument on failure.
                    if (valorDiversosComprasSolicitarAutorizacionCancelar == null)
                        solicitarAutorizaCancelar = false;
                    else
                        bool.TryParse(valorDiversosComprasSolicitarAutorizacionCancelar.Valor, out solicitarAutorizaCancelar);

                if (solicitarAutorizaCancelar)
                {
                    // The session user id is parsed with int.Parse, so a non-numeric sm.idUsuario
                    // throws FormatException.
                    int idUsuarioConSesion = int.Parse(sm.idUsuario.ToString());
                    // The allowed authorizers are taken from the user who created the document,
                    // not from the session user. Up to three slots are read and empty ones are
                    // skipped.
                    Usuario usuarioRealizaComprobante = serviciosUsuario.FindById(ObtenerIdUsuarioElabora(idCompra));
                    IList<UsuarioDTO> UsuarioQuePuedeAutorizar = new List<UsuarioDTO>();
                    if (usuarioRealizaComprobante.UsuarioAutorizaCancelarUno != null)
                        UsuarioQuePuedeAutorizar.Add(usuarioRealizaComprobante.UsuarioAutorizaCancelarUno);

                    if (usuarioRealizaComprobante.UsuarioAutorizaCancelarDos != null)
                        UsuarioQuePuedeAutorizar.Add(usuarioRealizaComprobante.UsuarioAutorizaCancelarDos);

                    if (usuarioRealizaComprobante.UsuarioAutorizaCancelarTres != null)
                        UsuarioQuePuedeAutorizar.Add(usuarioRealizaComprobante.UsuarioAutorizaCancelarTres);

                    bool usuarioPuedeCancelar = false;

                    // When an explicit authorizer is sent, it must be one of the listed users or
                    // the call fails with code 30. solicitarAutorizaCancelar stays true, so the
                    // password check below still runs for that user.
                    if (idUsuarioAutoriza > 0)
                    {
                        foreach (UsuarioDTO user in UsuarioQuePuedeAutorizar)
                            if (user.Id == idUsuarioAutoriza)
                            {
                                usuarioPuedeCancelar = true;
                                break;
                            }

                        if (!usuarioPuedeCancelar)
                            throw new VelleLioException("El Usuario no esta autorizado para cancelar el Comprobante, favor de seleccionar otro.", 30);
                    }
                    else
                    {
                        // With no explicit authorizer, a session user who is one of the listed
                        // authorizers cancels without further checks, because the request flag is
                        // cleared.
                        foreach (UsuarioDTO user in UsuarioQuePuedeAutorizar)
                            if (user.Id == idUsuarioConSesion)
                            {
                                solicitarAutorizaCancelar = false;
                                usuarioPuedeCancelar = true;
                                break;
                            }
                    }


                    // Worked case: the authorizers are users 5 and 8 and the session user is 7.
                    // Sending idUsuarioAutoriza 0 throws "Se requiere Autorización". Sending 5
                    // passes the list check and then needs 5's password to validate.
                    if (solicitarAutorizaCancelar)
                    {
                        if (idUsuarioAutoriza.Equals(0))
                            throw new VelleLioException("Se requiere Autorización para cancelar el Comprobante.", 30);
                        else
                        if (!serviciosUsuario.ValidarContrasenaUsuario(idUsuarioAutoriza, UsuarioAutorizaContrasena))
                            throw new VelleLioException("Contraseña incorrecta del Usuario que autoriza, verifique.", 30);
                    }

                }
                }
                  
                // Captured before Cancelar runs. It later decides, at the supplier-account step,
                // whether advance applications are regenerated.
                var anticiposConSaldoCXP = compraObtenida.AnticiposConSaldoCXP;
                compraObtenida.ObservacionesCancelacion = strObservacionesCancelacion;
                // compraOriginal arrives Base64-encoded and is stored decoded on the entity.
                compraObtenida.CompraOriginal = EncryptionHelper.Base64Decode(compraOriginal);
                compraObtenida.CancelarCeros = esCancelarCero;

                // For documents whose type Tipo.Clave is 10, cancellation is refused while any
                // entry movement is linked by company, branch, document type, serie and folio.
                if (compraObtenida.TipoComprobanteCompra.Tipo.Clave.Equals(10))
                {
                    var entradas = ObtenerMovimientosDeEntradaPorOrdenDeCompra(compraObtenida.Empresa.Id, compraObtenida.Sucursal.Id, compraObtenida.TipoComprobanteCompra.Id, compraObtenida.Serie, compraObtenida.Folio);
                    if (entradas.Count > 0)
                        throw new VelleLioException("No se puede cancelar la Orden de Compra:\r\n Tiene Entradas por Compra relacionadas, verifique.");
                }

                #region Tipo Comprobande de Copia

                // Reached only for documents created as a copy of another document.
                if (compraObtenida.TipoComprobanteCompraCopia != null)
                {
                    // Refreshes the copy type's clave from tblDocumentosCompras because the
                    // comparison against the configured list below uses it. A missing row makes
                    // ExecuteScalar return null, and the ToString call on it then throws.
                    compraObtenida.TipoComprobanteCompraCopia.Clave = int.Parse(serviciosBaseDatos.ExecuteScalar(tran, $" select clave from tblDocumentosCompras with(nolock) where id = {compraObtenida.TipoComprobanteCompraCopia.Id} ").ToString());

                    #region Valida si el Comprobante de Copia no se encuentra en el Catalogo

                    // The configuration value is a comma-separated list of document claves. Only
                    // copy sources whose clave appears in the list are reset here.
                    object diversosClavesComprobantesGenerales = serviciosBaseDatos.ExecuteScalar(tran, $@"select valor from tblConfiguracionGlobal with(nolock) where idEmpresa = {compraObtenida.Empresa.Id} and idSucursal = {compraObtenida.Sucursal.Id} and campo = '{CamposGlobales.DiversosCorreosCompSurtirseCopiar}'");

                    string claveComprobante = diversosClavesComprobantesGenerales == null ? "" : diversosClavesComprobantesGenerales.ToString();

                    if (!string.IsNullOrEmpty(claveComprobante))
                    {
                        string[] arregloComprobantes = claveComprobante.Split(',');
                        if (arregloComprobantes.Length > 0)
                        {
                            foreach (string claveEnViewCatalogo in arregloComprobantes)
                            {
                                if (claveEnViewCatalogo == compraObtenida.TipoComprobanteCompraCopia.Clave.ToString())
                                {
                                    // Finds the emitted source document by copy branch, copy type,
                                    // folio and serie. The serie has its single quotes doubled
                                    // before it is placed in the SQL text.
                                    DataTable dtComprobateCatalogo = serviciosBaseDatos.ObtenerDataTable(tran, "select isnull(c.id,0) from tblDocumentosComprasEmitidos as c with(nolock) " +
                                        $" inner join tblDocumentosCompras as tc with(nolock) on tc.id =  c.idDocumentoCompra " +
                                        $"  where c.idSucursal = {compraObtenida.SucursalCopia.Id} and tc.id = {compraObtenida.TipoComprobanteCompraCopia.Id} and c.folio = {compraObtenida.FolioDocumentoCopia} and c.serie = '{(compraObtenida.SerieDocumentoCopia ?? "").Replace("'", "''")}'"
                                        );

                                    // Only the first matching row is used. Its detail lines go
                                    // back to fully pending (cantidadPendiente = cantidad1,
                                    // cantidadSurtida = 0) and its header status is set to 3.
                                    if (dtComprobateCatalogo.Rows.Count > 0)
                                    {
                                        //actualiza comprobante de copia
                                        serviciosBaseDatos.ExecuteNonQuery(@" update cd set cd.cantidadPendiente = cd.cantidad1, cd.cantidadSurtida = 0 from tblDocumentosComprasEmitidos as c " +
                                            "   inner join  tblDocumentosComprasEmitidosDetalle as cd on c.id = cd.idDocumentoCompraEmitido " +
                                            $"  where c.id ={long.Parse(dtComprobateCatalogo.Rows[0][0].ToString())}", tran);

                                        //antualiza Estatus.
                                        serviciosBaseDatos.ExecuteNonQuery(String.Format("update tblDocumentosComprasEmitidos set idEstatusCompra = 3 ,comentarioMarcadoSurtido = '{1}',textoComentario += '{1}' where id = {0}", long.Parse(dtComprobateCatalogo.Rows[0][0].ToString()),""), tran);
                                    }

                                    // Stops at the first clave that matches; later duplicates in
                                    // the list are ignored.
                                    break;
                                }

                            }
                        }
                    }

                    #endregion
                }

                #endregion

                // A positive copy folio means the document came from another one. That source is
                // loaded by company, copy branch, copy type, serie and folio, with id 0.
                if (compraObtenida.FolioDocumentoCopia > 0)
                {
                    var ordenCompra = BuscarCompraPorEmpresaSucursalSQL(compraObtenida.Empresa.Id, compraObtenida.SucursalCopia.Id, compraObtenida.TipoComprobanteCompraCopia.Id, compraObtenida.SerieDocumentoCopia, compraObtenida.FolioDocumentoCopia, 0, true);

                    if (ordenCompra != null)
                    {
                        // Only sources whose type Tipo.Clave is 10, 1 or 15 get their status
                        // recalculated, through ModificarEstatusOrdenCompra with this purchase and
                        // the fixed arguments true and 9999.
                        if (ordenCompra.TipoComprobanteCompra.Tipo.Clave.Equals(10) || ordenCompra.TipoComprobanteCompra.Tipo.Clave.Equals(1) || ordenCompra.TipoComprobanteCompra.Tipo.Clave.Equals(15))
                        {
                            ModificarEstatusOrdenCompra(ordenCompra, "", compraObtenida, true, 9999);
                        }
                    }

                    #region Solo para empresas específicas

                    // Applies only when the company name equals one of the three literal names
                    // exactly; other companies skip this block.
                    if (compraObtenida.Empresa.Nombre == "EMPRESA MODELO UNO" || compraObtenida.Empresa.Nombre == "EMPRESA MODELO DOS" || compraObtenida.Empresa.Nombre == "EMPRESA MODELO TRES")
                    {
                        if (ordenCompra != null)
                        {
                            if (ordenCompra.TipoComprobanteCompra.Clave == 6)
                            {
                                // Two statements are built into one string and sent in a single
                                // ExecuteNonQuery. The first sets the source header status to 3,
                                // and the second puts its detail quantities back to fully pending.
                                string strueyUpdateOrdCompHeader = "update tblDocumentosComprasEmitidos set idEstatusCompra = 3 where idEmpresa = " +
                                    compraObtenida.Empresa.Id + " and idSucursal = " + compraObtenida.SucursalCopia.Id + " and idDocumentoCompra = " + compraObtenida.TipoComprobanteCompraCopia.Id +
                                    " and serie ='" + (compraObtenida.SerieDocumentoCopia ?? "").Replace("'", "''") + "' and folio =  " + compraObtenida.FolioDocumentoCopia;



                                strueyUpdateOrdCompHeader = strueyUpdateOrdCompHeader +
                                    " update cd set cd.cantidadPendiente = cd.cantidad1, cd.cantidadSurtida = 0 from tblDocumentosComprasEmitidos as c " +
                                    " inner join tblDocumentosComprasEmitidosDetalle as cd on cd.idDocumentoCompraEmitido = c.id "
                                    + " where idEmpresa = " + compraObtenida.Empresa.Id + " and idSucursal = " + compraObtenida.SucursalCopia.Id +
                                    " and c.idDocumentoCompra = " + compraObtenida.TipoComprobanteCompraCopia.Id + " and c.serie = '" + (compraObtenida.SerieDocumentoCopia ?? "").Replace("'", "''")
                                    + "' and c.folio  = " + compraObtenida.FolioDocumentoCopia + "";

                                serviciosBaseDatos.ExecuteNonQuery(strueyUpdateOrdCompHeader, tran);

                            }
                        }
                    }

                    #endregion

                }

                // DateTime.Parse throws FormatException on an empty or unparseable string, so
                // fechaCancelacion must hold a date by this point.
                compraObtenida.FechaCancelacion = DateTime.Parse(fechaCancelacion);
                // Adds the current clock time to the parsed date. With a date-only string and the
                // clock at 14:05:09, the result is that day at 14:05:09; a time already in the
                // string is added on top.
                compraObtenida.HoraCancelacion = Convert.ToDateTime(fechaCancelacion).AddHours(DateTime.Now.Hour).AddMinutes(DateTime.Now.Minute).AddSeconds(DateTime.Now.Second);

                // A zero cancellation (esCancelarCero) never generates an accounting policy.
                if (!esCancelarCero)
                {
                    //Genera Póliza Automática
                    IServiciosCapturaPoliza serviciosCapturaPoliza = (IServiciosCapturaPoliza)appContext.GetObject("ServiciosCapturaPoliza");

                    // Only document types whose Tipo.Clave is in this list produce a policy on
                    // cancellation.
                    List<int> auxiliaresAfecta = new List<int>() { 30, 35, 36, 15 };

                    // The company's minimum accounting process date, if one exists. It is enforced
                    // below only for the three named companies.
                    DateTime? fechaMinimaProceso = serviciosCapturaPoliza.ObtenerFechaMinimaProcesoContabilidad(compraObtenida.Empresa.Id);

                    if (!noAfectarContabilidad && auxiliaresAfecta.Contains(tipoComprobanteCompra.Tipo.Clave))
                    {
                        //SE PIDE UN PERIODO DE TIEMPO PARA GENERARLE POLIZAS A  UNAS COMPRAS DIVERSOS....
                        if (compraObtenida.Empresa.Nombre == "EMPRESA MODELO UNO" || compraObtenida.Empresa.Nombre == "EMPRESA MODELO DOS" || compraObtenida.Empresa.Nombre == "EMPRESA MODELO TRES")
                        {
                            // For the three named companies, a copy document whose source was
                            // issued on or before the fixed cutoff date in the comparison gets no
                            // policy. Without a copy source, or when the source row is missing,
                            // the policy is generated.
                            bool generarPoliza = true;
                            if (compraObtenida.SucursalCopia != null && compraObtenida.TipoComprobanteCompraCopia != null)
                            {
                                object fechaTemporal = serviciosBaseDatos.ExecuteScalar(tran, string.Format("select fechaEmision from tblDocumentosComprasEmitidos where idSucursal = {0} and idDocumentoCompra = {1} and serie = '{2}' and folio = {3} ", compraObtenida.SucursalCopia.Id, compraObtenida.TipoComprobanteCompraCopia.Id, (compraObtenida.SerieDocumentoCopia ?? "").Replace("'", "''"), compraObtenida.FolioDocumentoCopia));
                                if (fechaTemporal != null)
                                {
                                    if (Convert.ToDateTime(fechaTemporal.ToString()) <= new DateTime(2018, 9, 7))
                                    {
                                        generarPoliza = false;
                                    }
                                }
                            }

                            if (generarPoliza)
                            {
                                if (fechaMinimaProceso.HasValue)
                                {
                                    // The cancellation date must not fall before the minimum
                                    // process date; otherwise a plain Exception reports that date
                                    // in dd/MM/yyyy form.
                                    if (compraObtenida.FechaCancelacion.Value >= fechaMinimaProceso.Value)
                                        serviciosCapturaPoliza.GenerarPolizaAutomatica(compraObtenida);
                                    else
                                        throw new Exception("No se puede actualizar o cancelar, la fecha mínima de contabilidad es: " + fechaMinimaProceso.Value.ToString("dd/MM/yyyy"));
                                }
                                else
                                {
                                    serviciosCapturaPoliza.GenerarPolizaAutomatica(compraObtenida);
                                }
                            }
                        }
                        else
                        {
                            // Companies outside the three names generate the policy without
                            // checking the minimum process date.
                            serviciosCapturaPoliza.GenerarPolizaAutomatica(compraObtenida);
                        }
                    }
                }

                // FechaEmision goes in as text and is converted back with Convert.ToDateTime
                // inside Cancelar, so the round trip depends on the current culture. The returned
                // object is the updated original in a zero cancellation, or the new negated
                // document otherwise.
                var compraCancelada = this.Cancelar(compraObtenida, esCancelarCero, compraObtenida.FechaEmision.ToString(), fechaCancelacion);

                // Supplier-account changes run only when the document type has a ConceptoCXP. A
                // normal cancellation goes through ModificarCarteraProveedores. A zero
                // cancellation zeroes every amount column on this purchase's abono ('A') rows.
                if (tipoComprobanteCompra.ConceptoCXP != null)
                {
                    if (!compraCancelada.CancelarCeros)
                        ModificarCarteraProveedores(compraCancelada, fechaCancelacion, idCompra);
                    else
                        serviciosBaseDatos.ExecuteNonQuery("update tblMovimientosCXPDetalle set ImporteFactura =0,Iva =0,subtotalGrabado =0,ivaGrabado = 0,ivaRetenido = 0,isrRetenido = 0,subtotalTasa0 = 0,subtotalExento = 0,ieps = 0,importePagar = 0,Subtotal = 0,importeAbono = 0  where cargoAbono = 'A' and idCompra = " + idCompra, tran);

                }
                if (!noAfectarCxP)
                {
                    if (anticiposConSaldoCXP != null)
                    {
                        // Stamps the cancellation date, in yyyyMMdd form, on this purchase's abono
                        // rows before advance applications are regenerated with the true flag.
                        if (compraCancelada.FechaCancelacion.HasValue)
                        {
                            serviciosBaseDatos.ExecuteNonQuery("update tblMovimientosCXPDetalle set fechaCancelacion = '" + compraCancelada.FechaCancelacion.Value.ToString("yyyyMMdd") + "'"
                                                                + " where cargoAbono = 'A' and idCompra = " + idCompra, tran);
                        }

                        GeneracionMovimientosAplicacionAnticipo(compraCancelada, tipoComprobanteCompra, true);
                    }
                }

                // Inventory is reversed unless the configuration says not to process it. The extra
                // flags of CancelarMovimientoInventario keep their false defaults.
                if (!noProcesarInventario)
                    CancelarMovimientoInventario(idCompra: idCompra, fechaCancelacion: Convert.ToDateTime(fechaCancelacion));
            }
        }

        /// <summary>
        /// Performs the cancellation once CancelarCompra has finished its checks. It rejects paid
        /// documents and, for the three named companies, documents already supplied into others. It
        /// then either zeroes amounts in place and returns Update(compra), or saves a negated copy
        /// and returns that copy. CancelarCompra reads CancelarCeros and FechaCancelacion from the
        /// returned object.
        /// </summary>
        private Compra Cancelar(Compra compra, bool bCancelarCeros, string strFechaEmision, string fechaCancelacion = "")
        {
             var appContext = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)appContext.GetObject("ServiciosBaseDatos");

            var tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            #region Valida Cuenta por pagar

            // Any payment recorded against the document blocks cancellation entirely.
            if (EsDocumentoConPagos(compra))
            {
                throw new VelleLioException("No se puede cancelar un documento si ya se le han realizado pagos.");
            }

            #endregion

            #region Valida Comprobantes Surtidos

            if (compra.Empresa.Nombre == "EMPRESA MODELO UNO" || compra.Empresa.Nombre == "EMPRESA MODELO DOS" || compra.Empresa.Nombre == "EMPRESA MODELO TRES")
            {
                if (compra.TipoComprobanteCompra.Clave == 6)
                {
                    // Looks for documents that are not cancelled and were copied, with copy type
                    // id 25, from this document's branch, serie and folio.
                    string strSql = " select serie,folio from tblDocumentosComprasEmitidos with(nolock) where fechacancelacion is null and idSucursalCopia = " + compra.Sucursal.Id +
                     " and idTipoComprobanteCopia = 25 and serieDocumentoCopia = '" + (compra.Serie ?? "").Replace("'", "''") + "' and folioDocumentoCopia = " + compra.Folio;


                    // This query runs through sm.cadenaConexion rather than through the
                    // transaction tran.
                    DataTable dtSql = serviciosBaseDatos.ObtenerDataTable(sm.cadenaConexion, strSql);
                    var coamprobantesCopia = "";
                    if (dtSql.Rows.Count > 0)
                    {
                        foreach (DataRow drCompCopia in dtSql.Rows)
                        {
                            // Builds a serie+folio list and then drops the trailing comma. For
                            // example, rows (A,12) and (B,3) give "A12,B3".
                            coamprobantesCopia = coamprobantesCopia + drCompCopia[0].ToString() + drCompCopia[1].ToString() + ",";
                        }

                        coamprobantesCopia = coamprobantesCopia.Substring(0, coamprobantesCopia.Length - 1);

                        throw new VelleLioException("El comprobante se encuentra surtido parcial o total en: " + coamprobantesCopia + ", favor de cancelar los comprobantes relacionados para poder Cancelarlo. ", 2);
                    }
                }
            }

            #endregion

            // Used as the return value only in the non-zero path, where it is replaced by the
            // negated copy.
            Compra compraDocumentoFiscal = new Compra();
            // In the zero path this inactive state is saved by Update. In the other path the
            // original row gets estado = 0 through the SQL update instead.
            compra.Estado = false;

            if (bCancelarCeros)
            {
                // Zero cancellation keeps the original document and its lines but sets every
                // quantity, price, cost, tax, commission, extra-charge and payment amount to 0.
                // Tax lists are iterated without a null check, while commissions, extra charges
                // and payments are checked for null first.
                foreach (var detalle in compra.Detalle)
                {
                    detalle.Cantidad1 = 0;
                    detalle.Cantidad2 = 0;
                    detalle.PrecioBase = 0;
                    detalle.SubtotalProrra = 0;
                    detalle.TotalProrra = 0;
                    detalle.IvaProrra = 0;
                    detalle.Costo = 0;
                    detalle.ImporteInventario = 0;
                    detalle.DescuentoUnidadMedidaTotal = 0;
                    detalle.Subtotal = 0;
                    detalle.Total = 0;

                    foreach (var impuesto in detalle.Impuestos)
                        impuesto.Importe = 0;

                    if (detalle.Comisiones != null)
                    {
                        foreach (var comision in detalle.Comisiones)
                            comision.Importe = 0;
                    }
                }

                #region Cargos Extra

                if (compra.CargosExtras != null)
                {
                    if (compra.CargosExtras.Count > 0)
                    {
                        for (int i = 0; i < compra.CargosExtras.Count; i++)
                        {
                            // Each extra charge has its back-reference set to the purchase before
                            // being zeroed.
                            compra.CargosExtras[i].Compra = compra;
                            compra.CargosExtras[i].Importe = 0;
                            compra.CargosExtras[i].ImporteCargo = 0;
                            compra.CargosExtras[i].ImporteToneladaValor = 0;
                            compra.CargosExtras[i].IsrRetenido = 0;
                            compra.CargosExtras[i].Iva = 0;
                            compra.CargosExtras[i].IvaGrabado = 0;
                            compra.CargosExtras[i].IvaRetenido = 0;
                            compra.CargosExtras[i].Subtotal = 0;
                            compra.CargosExtras[i].SubtotalExento = 0;
                            compra.CargosExtras[i].SubtotalGrabado = 0;
                            compra.CargosExtras[i].SubtotalTasa0 = 0;
                            compra.CargosExtras[i].Total = 0;

                        }
                    }
                }
                #endregion

                if (compra.Pagos != null)
                {
                    foreach (var pago in compra.Pagos)
                    {
                        pago.Importe = 0;
                    }
                }
            }
            else
            {
                // The reversal document is built from a JSON serialization of the original through
                // ParametrizarCompra, and the sign changes below are applied to that result.
                var strJSONCompra = JsonManager.ConvertObjectToJSON(compra);
                compraDocumentoFiscal = ParametrizarCompra(string.Empty, string.Empty, strJSONCompra);

                compraDocumentoFiscal.FechaEmision = Convert.ToDateTime(strFechaEmision);
                // Id 0 marks the copy as new so Save inserts it. Line and extra-charge ids are
                // cleared the same way below.
                compraDocumentoFiscal.Id = 0;

                foreach (var detalle in compraDocumentoFiscal.Detalle)
                {
                    detalle.Id = 0;

                    // Non-zero values change sign and zero stays as it is. For example, Cantidad1
                    // 5 becomes -5 and a Subtotal of 100 becomes -100.
                    detalle.Cantidad1 = !detalle.Cantidad1.Equals(0) ? detalle.Cantidad1 * -1 : detalle.Cantidad1;
                    detalle.Cantidad2 = !detalle.Cantidad2.Equals(0) ? detalle.Cantidad2 * -1 : detalle.Cantidad2;
                    detalle.DescuentoUnidadMedidaTotal = !detalle.DescuentoUnidadMedidaTotal.Equals(0) ? detalle.DescuentoUnidadMedidaTotal * -1 : detalle.DescuentoUnidadMedidaTotal;
                    detalle.Subtotal = !detalle.Subtotal.Equals(0) ? detalle.Subtotal * -1 : detalle.Subtotal;
                    detalle.Total = !detalle.Total.Equals(0) ? detalle.Total * -1 : detalle.Total;
                    // A null tax list is replaced with an empty one so the loop below and the
                    // later save never meet null.
                    if (detalle.Impuestos == null)
                    {
                        detalle.Impuestos = new List<CompraImpuesto>();
                    }
                    foreach (var impuesto in detalle.Impuestos)
                        impuesto.Importe = !impuesto.Importe.Equals(0) ? impuesto.Importe * -1 : impuesto.Importe;
                }

                if (compraDocumentoFiscal.Pagos != null)
                {
                    foreach (var pago in compraDocumentoFiscal.Pagos)
                    {
                        pago.Importe = !pago.Importe.Equals(0) ? pago.Importe * -1 : pago.Importe;
                    }
                }

                #region Cargos Extra

                if (compraDocumentoFiscal.CargosExtras != null)
                {
                    if (compraDocumentoFiscal.CargosExtras.Count > 0)
                    {
                        for (int i = 0; i < compraDocumentoFiscal.CargosExtras.Count; i++)
                        {
                            compraDocumentoFiscal.CargosExtras[i].Id = 0;
                            // Extra charges are pointed at the new document and every amount is
                            // negated, with no zero test because negating zero gives zero.
                            compraDocumentoFiscal.CargosExtras[i].Compra = compraDocumentoFiscal;
                            compraDocumentoFiscal.CargosExtras[i].Importe = compraDocumentoFiscal.CargosExtras[i].Importe * -1;
                            compraDocumentoFiscal.CargosExtras[i].ImporteCargo = compraDocumentoFiscal.CargosExtras[i].ImporteCargo * -1;
                            compraDocumentoFiscal.CargosExtras[i].ImporteToneladaValor = compraDocumentoFiscal.CargosExtras[i].ImporteToneladaValor * -1;
                            compraDocumentoFiscal.CargosExtras[i].IsrRetenido = compraDocumentoFiscal.CargosExtras[i].IsrRetenido * -1;
                            compraDocumentoFiscal.CargosExtras[i].Iva = compraDocumentoFiscal.CargosExtras[i].Iva * -1;
                            compraDocumentoFiscal.CargosExtras[i].IvaGrabado = compraDocumentoFiscal.CargosExtras[i].IvaGrabado * -1;
                            compraDocumentoFiscal.CargosExtras[i].IvaRetenido = compraDocumentoFiscal.CargosExtras[i].IvaRetenido * -1;
                            compraDocumentoFiscal.CargosExtras[i].Subtotal = compraDocumentoFiscal.CargosExtras[i].Subtotal * -1;
                            compraDocumentoFiscal.CargosExtras[i].SubtotalExento = compraDocumentoFiscal.CargosExtras[i].SubtotalExento * -1;
                            compraDocumentoFiscal.CargosExtras[i].SubtotalGrabado = compraDocumentoFiscal.CargosExtras[i].SubtotalGrabado * -1;
                            compraDocumentoFiscal.CargosExtras[i].SubtotalTasa0 = compraDocumentoFiscal.CargosExtras[i].SubtotalTasa0 * -1;
                            compraDocumentoFiscal.CargosExtras[i].Total = compraDocumentoFiscal.CargosExtras[i].Total * -1;


                        }
                    }
                }
                #endregion

                // Replaces the emission date set from strFechaEmision a few lines above. The
                // reversal is dated on the cancellation day with the time removed, and its hour
                // fields carry the current clock time.
                compraDocumentoFiscal.FechaEmision =Tools.ConvertirFechaSinHora( Convert.ToDateTime(fechaCancelacion));
                compraDocumentoFiscal.HoraEmision = Convert.ToDateTime(fechaCancelacion).AddHours(DateTime.Now.Hour).AddMinutes(DateTime.Now.Minute).AddSeconds(DateTime.Now.Second);
                compraDocumentoFiscal.HoraCancelacion = Convert.ToDateTime(fechaCancelacion).AddHours(DateTime.Now.Hour).AddMinutes(DateTime.Now.Minute).AddSeconds(DateTime.Now.Second);

                // Marks the original row cancelled directly in SQL, inside tran. It writes the
                // observations (doubling single quotes), the cancellation date in yyyyMMdd form
                // and the hour, and sets estado to 0.
                serviciosBaseDatos.ExecuteNonQuery("update tblDocumentosComprasEmitidos set observacionesCancelacion = '" + (compraDocumentoFiscal.ObservacionesCancelacion ?? "").Replace("'", "''") + "'," +
                                   " fechaCancelacion= '" + System.Convert.ToDateTime(fechaCancelacion).ToString("yyyyMMdd") + "',horaCancelacion= '" + Convert.ToDateTime(compraDocumentoFiscal.HoraCancelacion).ToString("yyyyMMdd hh:mm:ss") + "' ," +
                                   " estado =0 where id = " + compra.Id, tran);

                compraDocumentoFiscal.Id = 0;
                // Save persists the negated copy as a new document, and its result becomes the
                // return value of this path.
                compraDocumentoFiscal = Save(compraDocumentoFiscal);
            }

            compra.CancelarCeros = bCancelarCeros;
            // The cancellation date is kept without a time, and the hour field carries the current
            // clock time as in CancelarCompra.
            compra.FechaCancelacion = Tools.ConvertirFechaSinHora(Convert.ToDateTime(fechaCancelacion));
            compra.HoraCancelacion = Convert.ToDateTime(fechaCancelacion).AddHours(DateTime.Now.Hour).AddMinutes(DateTime.Now.Minute).AddSeconds(DateTime.Now.Second);

            if (compra.CancelarCeros)
            {
                return Update(compra);
            }
            else
            {
                return compraDocumentoFiscal;
            }
        }

        /// <summary>
        /// Fetches the inventory movements generated by the purchase and cancels only the first
        /// one, forwarding the delete flags. A null or empty list means nothing is cancelled.
        /// </summary>
        private void CancelarMovimientoInventario(long idCompra, DateTime fechaCancelacion, bool elimiarInventario = false, bool esDesdeEliminarCompras = false)
        {
            var appContext = ContextRegistry.GetContext();

            IServiciosArticuloCosteo serviciosArticuloCosteo = (IServiciosArticuloCosteo)appContext.GetObject("ServiciosArticuloCosteo");
            IServiciosMovimientoInventario serviciosMovimientoInventario = (IServiciosMovimientoInventario)appContext.GetObject("ServiciosMovimientoInventario");

            IList<MovimientoInventario> movimientos = serviciosMovimientoInventario.ObtenerMovimientoInventarioPorComprobanteCompra(idCompra);

            if (movimientos != null)
            {
                if (movimientos.Count > 0)
                {
                    serviciosMovimientoInventario.CancelarMovimientoInventario(movimientos[0], fechaCancelacion, elimiarInventario, esDesdeEliminarDocumentoCompra: esDesdeEliminarCompras);
                }
            }
        }

        /// <summary>
        /// Sets the impreso column to 1 or 0 for the given emitted document, inside the current
        /// transaction.
        /// </summary>
        public void MarcarComprobanteComoImpreso(long idComprobante, bool esImpreso)
        {
            var appContext = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)appContext.GetObject("ServiciosBaseDatos");
            IServiciosArticuloServicio serviciosArticuloServicio = (IServiciosArticuloServicio)appContext.GetObject("ServiciosArticuloServicio");

            var tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // The rowlock hint asks SQL Server to lock just the updated row.
            serviciosBaseDatos.ExecuteNonQuery("update tblDocumentosComprasEmitidos with(rowlock) set impreso =" + (esImpreso ? 1 : 0) + " where id = " + idComprobante, tran);
        }

        #endregion
        #endregion
    }
}

/*
 * Cancels inventory movements by building a reversal movement whose quantities and amounts are
 * negated copies of the original lines, and checks whether a movement's purchase cost layers
 * already feed sales. It also stamps server time onto movements and their lines, turns an
 * in-transit transfer into an entry movement at the receiving branch, finds entry lines that match
 * a transfer exit line, and replaces one unit cost with another for an article on a given day. The
 * public methods resolve their services from the Spring context on each call. Raw SQL runs on the
 * current NHibernate transaction for the active database, so it shares that transaction with the
 * saves. Cancellation and transfer reception both end in SaveSL calls.
 */
namespace SuperADMINISTRADOR.Web.Models
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Data;
    using System.Data.SqlClient;


    using Spring.Context.Support;

    using VelleLio.Infraestructure.Core;
    using VelleLio.Infraestructure.Core.BusinessInterfaces;
    using VelleLio.Infraestructure.Core.DataInterfaces;

    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.DataInterfaces;

    using SuperADMINISTRADOR.Core.BusinessInterfaces;

    using VelleLio.Base.Excepciones;
    using VelleLio.Base.Data;
    using VelleLio.Base.View;

    using VelleLio.Base.Utils;

    public partial class ServiciosMovimientoInventario : ServiciosBarraBotones<MovimientoInventario, int>, IServiciosMovimientoInventario
    {
        /// <summary>
        /// Normalizes the cancel time and the original's Hora, then builds a reversal movement with
        /// one negated line per original line. It updates the original, saves the reversal and then
        /// the original, and may regenerate the kardex when the cancellation is old. The original
        /// `mi` is changed in place: its Hora and FechaCancelado are rewritten before anything is
        /// saved.
        /// </summary>
        public void CancelarMovimientoInventarioNueva(MovimientoInventario mi, DateTime fechaCancelado)
        {
            var contexto = ContextRegistry.GetContext();
            var SvcArticuloCosteo = (IServiciosArticuloCosteo)contexto.GetObject("ServiciosArticuloCosteo");
            var SvcUsuario = (IServiciosUsuario)contexto.GetObject("ServiciosUsuario");
            var Svc = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");

            // The sale-detail lookups in the loop below run on this transaction, so they share it
            // with the updates and saves made later in the method.
            var tr = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // A cancel date at exactly midnight is treated as date-only, and the current clock
            // time is added to it. For example, day D at 00:00:00 with the clock at 14:35:10
            // becomes day D at 14:35:10. A cancellation captured exactly at midnight is therefore
            // shifted as well.
            if (fechaCancelado.ToString("HH:mm:ss") == "00:00:00")
            {
                int myHour = DateTime.Now.Hour;
                int myMinute = DateTime.Now.Minute;
                int mySecond = DateTime.Now.Second;

                fechaCancelado = fechaCancelado.AddHours(myHour);
                fechaCancelado = fechaCancelado.AddMinutes(myMinute);
                fechaCancelado = fechaCancelado.AddSeconds(mySecond);
            }

            // When Fecha is date-only and Hora falls on another day, Hora becomes Fecha's date
            // with Hora's own time. For example, Fecha D 00:00:00 and Hora E 09:15:00 give Hora D
            // 09:15:00. In every other case Hora simply takes Fecha's full value.
            if ((mi.Fecha.ToString("yyyyMMdd")!= mi.Hora.ToString("yyyyMMdd")) && (mi.Fecha.ToString("HH:mm:ss") == "00:00:00"))
            {
                var horaOriginal = mi.Hora;
                mi.Hora = mi.Fecha.AddHours(horaOriginal.Hour);
                mi.Hora = mi.Hora.AddMinutes(horaOriginal.Minute);
                mi.Hora = mi.Hora.AddSeconds(horaOriginal.Second);
            }
            else
            {
                mi.Hora = mi.Fecha;
            }


            // The reversal must come after the original. If the cancel time is not later than the
            // original's Hora, and its day, month and year are each not greater, the reversal is
            // set 20 seconds after the original's Hora. Otherwise it is set 20 seconds after the
            // cancel time. Example: original at 10:00:00 and cancel at 09:00:00 on the same day
            // give 10:00:20, while a cancel at 11:00:00 gives 11:00:20.
            if (fechaCancelado <= mi.Hora && fechaCancelado.Day <= mi.Fecha.Day && fechaCancelado.Month <= mi.Fecha.Month && fechaCancelado.Year <= mi.Fecha.Year)
            {
                fechaCancelado = mi.Hora.AddSeconds(20);
                mi.FechaCancelado = fechaCancelado;
            }
            else
            {
                // The original's FechaCancelado and the local value get the same shifted time, so
                // the header and every reversal line below share one timestamp.
                mi.FechaCancelado = fechaCancelado.AddSeconds(20);
                fechaCancelado = fechaCancelado.AddSeconds(20);
            }


            // The reversal keeps the original's company, branch, policy type and Clave, and uses
            // the cancel time for every date field. Its Observaciones text is built from mi.Hora
            // after the normalization above. Importe starts at its default and is summed from the
            // lines in the loop.
            var movtoInvCanc = new MovimientoInventario
            {
                Empresa = mi.Empresa,
                Sucursal = mi.Sucursal,
                TipoPoliza = mi.TipoPoliza,
                Clave = mi.Clave,
                Fecha = fechaCancelado,
                FechaCancelado = fechaCancelado,
                Anio = fechaCancelado.Year,
                Mes = fechaCancelado.Month,
                Hora = fechaCancelado,
                Observaciones = " Cancelación del Movimiento Tipo Poliza: " + mi.TipoPoliza.Clave + " Fecha: " + mi.Fecha.ToShortDateString() + " Hora : " + mi.Hora.ToShortTimeString() + " Número : " + mi.Clave,
                MovimientosDetalle = new List<MovimientoInventarioDetalle>(),
            };


            // Both variables refer to the same object as movtoInvCanc; the reversal lines are
            // attached and summed through movtoInvCancelado.
            var MovimientoCancelado = movtoInvCanc;
            var movtoInvCancelado = MovimientoCancelado;
            ///
            /// id en tablas  tblMovimientosInventariosDetalle , tblArticuloCosteo, tblMovimientosVentasDetalle
            /// 
            foreach (var mid in mi.MovimientosDetalle)
            {
                #region LosoldaFenbles

                // idVentaDetalleMovto stays 0 unless the lookup below finds a row; a value of 0
                // makes the reversal line keep the original line's ComprobanteVentaDetalle.
                long idVentaDetalleMovto = 0;
                VentaDetalleMovimientoInventario oVentaDetalleMovto = new VentaDetalleMovimientoInventario();
                string query = "";
                object retorno;
                var movimientoInventarioDetalleCancelado = new MovimientoInventarioDetalle();
                #endregion
                // Looks up the sale document detail for the same company, branch, series, folio
                // and article, emitted on the cancel day. Partida is matched to Orden + 1, so
                // Orden 0 matches partida 1. Single quotes in the series are doubled before the
                // series is embedded in the SQL.
                query = " select detc.id from tblDocumentosVentasEmitidos docc inner join tblDocumentosVentasEmitidosDetalle detc on detc.idDocumentoVentaEmitido = docc.id "
                                  + " where docc.idEmpresa = " + mi.Empresa.Id + "  and docc.idSucursal = " + mi.Sucursal.Id
                                  + " and docc.serie = '" + (mid.ComprobanteSerie ?? string.Empty).Replace("'", "''") + "' and docc.folio = " + mid.ComprobanteFolio
                                  + " and detc.partida = " + (mid.Orden + 1) + "  and docc.idDocumentoVenta = docc.idDocumentoVenta and detc.idArticulo = "
                                  + mid.ArticuloServicio.Id + "  and convert(varchar, docc.fechaEmision,112)  = '" + fechaCancelado.ToString("yyyyMMdd") + "' ";


                // The lookup runs only when the original line already references a sale detail;
                // other lines keep a null reference.
                if (mid.ComprobanteVentaDetalle != null)
                {
                    retorno = Svc.ExecuteScalar(tr, query);
                    if (retorno != null)
                    {
                        // The unboxing cast requires the scalar to be a long, so the id column
                        // must come back as bigint; any other type throws InvalidCastException.
                        idVentaDetalleMovto = (long)retorno;
                        oVentaDetalleMovto = new VentaDetalleMovimientoInventario { Id = idVentaDetalleMovto };
                    }
                }
                // Each reversal line copies the original line but negates CantidadCompra,
                // CantidadVenta, ImporteCargo and ImporteAbono. Unit costs and CargoAbono stay as
                // they were. For example, 5 units with ImporteCargo 250 become -5 and -250. The
                // user is reloaded from the session user id.
                movimientoInventarioDetalleCancelado = new MovimientoInventarioDetalle
                {
                    MovimientoInventario = movtoInvCancelado,
                    CuentaInventario = mid.CuentaInventario,
                    ArticuloServicio = mid.ArticuloServicio,
                    ConceptoEntradaSalida = mid.ConceptoEntradaSalida,
                    Orden = mid.Orden,
                    ComprobanteSerie = mid.ComprobanteSerie,
                    ComprobanteFolio = mid.ComprobanteFolio,
                    TipoComprobanteAfecta = mid.TipoComprobanteAfecta,
                    ComprobanteAfectaSerie = mid.ComprobanteAfectaSerie,
                    ComprobanteAfectaFolio = mid.ComprobanteAfectaFolio,
                    MovimientoAutomatico = mid.MovimientoAutomatico,
                    CantidadCompra = mid.CantidadCompra * (-1),
                    CantidadVenta = mid.CantidadVenta * (-1),
                    FactorConversion = mid.FactorConversion,
                    CostoUnitarioCompra = mid.CostoUnitarioCompra,
                    CostoUnitarioVenta = mid.CostoUnitarioVenta,
                    ImporteCargo = mid.ImporteCargo * (-1),
                    ImporteAbono = mid.ImporteAbono * (-1),
                    CargoAbono = mid.CargoAbono,
                    CantidadDos = mid.CantidadDos,
                    PrecioVentaBase = mid.PrecioVentaBase,
                    ProporcionPrecioKit = mid.ProporcionPrecioKit,
                    EsVentaKit = mid.EsVentaKit,
                    CantidadEnKit = mid.CantidadEnKit,
                    IdArticuloKit = mid.IdArticuloKit,
                    Usuario = SvcUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString())),
                    Fecha = fechaCancelado,
                    Hora = fechaCancelado,
                    ComprobanteVentaDetalle = idVentaDetalleMovto > 0 ? oVentaDetalleMovto : mid.ComprobanteVentaDetalle,
                    ComprobanteCompraDetalle = mid.ComprobanteCompraDetalle,
                    Actualizado = mid.Actualizado,
                    FechaCancelado = fechaCancelado,
                    InformacionAduanera = mid.InformacionAduanera,
                    ListaInformacionAduanera = mid.ListaInformacionAduanera,
                    ListaArticulosIdentificados = mid.ListaArticulosIdentificados,
                    OrigenDestino = mid.OrigenDestino,
                    OrigenDestinoAlterno = mid.OrigenDestinoAlterno,
                    Actividad = mid.Actividad
                };
                movtoInvCancelado.MovimientosDetalle.Add(movimientoInventarioDetalleCancelado);
                // The reversal's amount is its lines' (negated) amounts: below 0 marks it as the cancellation (MovimientoInventarioDAO's "Cancelado" lookups).
                movtoInvCancelado.Importe += movimientoInventarioDetalleCancelado.ImporteCargo + movimientoInventarioDetalleCancelado.ImporteAbono;
            }
                #region Save
                // The update runs before both saves, so the original's normalized Hora and
                // FechaCancelado are already written when SaveSL runs.
                _DAO.Update(mi); //Actualiza las cantidades canceladas en ventas ya utilizadas
                // The reversal is saved first, with the original passed in the third argument, and
                // the original is saved afterwards; every boolean flag is false in both calls.
                SaveSL(movtoInvCancelado, null, mi, false, false, null, null, false, false,false,false, false,false, false, false, false);
                SaveSL(mi, null, null, false, false, null, null, false, false,false,false, false,false, false,false, false);
                #endregion

                    //Rally 683 y 800-(DiaRegenerarAutomaticamente)
                    string FechaCanceladoCompleta = fechaCancelado.ToString("dd/MM/yyyy HH:mm");
                    // Regeneration is considered only when the cancel time, to the minute, differs
                    // from the current minute and at least three whole days have passed. For
                    // example, 2 days 23 hours gives Days = 2, so nothing happens.
                    // VerificaRegenerarAutomatico must also return true.
                    if (FechaCanceladoCompleta != DateTime.Now.ToString("dd/MM/yyyy HH:mm"))
                    {
                        if ((DateTime.Now - fechaCancelado).Days > 2)
                        {
                            if (VerificaRegenerarAutomatico(mi))
                            {
                                RegeneracionAutomaticadeKardex(mi, true, null, null, "", "");
                            }
                        }
                    }
            }

            /// <summary>
            /// Decides whether a movement may be cancelled, defaulting to true. Each charge ("C")
            /// line that has exactly one cost layer is checked. Under PEPS costing the loop stops
            /// with true. Under any other costing it stops with false if that layer already has
            /// sales against it. Lines with zero or several layers never change the result, and an
            /// empty line list returns true.
            /// </summary>
            private bool ValidoCancelarMovimientoInventario(MovimientoInventario mi)
            {
                /// Recuperar contexto spring
                var contexto = ContextRegistry.GetContext();
                var SvcArticuloCosteo = (IServiciosArticuloCosteo)contexto.GetObject("ServiciosArticuloCosteo");
                var SvcCuentaInventario = (IServiciosCuentaInventario)contexto.GetObject("ServiciosCuentaInventario");

                /// Variables
                bool retorno = true;

                // The first line alone decides whether the movement is checked. When it references
                // a purchase detail, every line is skipped.
                if (mi.MovimientosDetalle.Count > 0 && mi.MovimientosDetalle[0].ComprobanteCompraDetalle == null)
                {
                    foreach (var movDet in mi.MovimientosDetalle)
                    {
                        if (movDet.CargoAbono == "C")
                        {
                            enumTipoCosteoArticulo enumTipoCosteo = SvcCuentaInventario.ObtenerCosteoCuentaInventario(movDet.CuentaInventario.Id);
                            var articuloDisponiblesCosteoPorCompra = SvcArticuloCosteo.ObtenerListaArticuloCosteoPorIdMovInvDet(movDet.Id);
                            if (articuloDisponiblesCosteoPorCompra.Count == 1)
                            {
                                // A PEPS line ends the loop with true, so lines after it are never
                                // checked.
                                if (enumTipoCosteo == enumTipoCosteoArticulo.PEPS)
                                {
                                    retorno = true;
                                    break;
                                }
                                else
                                {
                                    if (SvcArticuloCosteo.ObtenerVentasXCompra(articuloDisponiblesCosteoPorCompra[0].Id).Count > 0)
                                    {
                                        retorno = false; break;
                                    }
                                }
                            }
                        }


                    }
                }
                else
                {
                    retorno = true;
                    /// No se valida en costeos por compra cuando ya tiene movimientos de ventas relacionados.
                }

                return retorno;
            }

            public int IniciaNumeracionPorTipoPoliza(int idTipoPoliza)
            {
               
                int clave = 0;
                return clave;
            }

            /// <summary>
            /// Metodo que pone la hora del servidor en los Movimientos de inventario y los detalles del movimiento
            /// Una vez que por requerimientoc contable se agrego manual hubo la necesidad de especificarlo
            /// </summary>
            /// <param name="mit"></param>
            /// <param name="esAplicacionInventarioFisicoGlobal"></param>
            /// <returns></returns>
            public MovimientoInventario PonerHoraServidor(MovimientoInventario mit, bool esAplicacionInventarioFisicoGlobal = false, bool utilizarHoraCapturadaenMovimiento = false)
            {
                // Builds the server clock time as an HH:mm:ss string with two-digit fields;
                // 7:05:03 becomes "07:05:03".
                var horaServidor = string.Empty;
                var horaActualServidor = DateTime.Now;
                DateTime fechaServidor = DateTime.Now;

                /*SE VA A HORA DEL SERVIDOR*/
                string sHoras = horaActualServidor.TimeOfDay.Hours.ToString("0#");
                string sMinutos = horaActualServidor.TimeOfDay.Minutes.ToString("0#");
                string sSegundos = horaActualServidor.TimeOfDay.Seconds.ToString("0#");

                horaServidor = sHoras + ":" + sMinutos + ":" + sSegundos;


                // There are three cases. A normal movement keeps its date and takes the server
                // time on the header and on every line. When the captured hour is used, the lines
                // copy the header's Hora. A global physical-inventory application that does not
                // use the captured hour is returned unchanged. If both flags are true, only the
                // second block applies.
                if (!esAplicacionInventarioFisicoGlobal)
                {
                    if (!utilizarHoraCapturadaenMovimiento)
                    {
                        var valorComparar = mit.Fecha;

                        ///
                        /// Solo le cambiamos la hora, mantenemos la misma fecha 
                        /// 
                        fechaServidor = DateTime.Parse(VelleLio.Base.Utils.Tools.ConvertirFechaSinHora(mit.Fecha).ToShortDateString() + " " + horaServidor);

                        // The date is written with the current culture's short date format and
                        // parsed back with the same culture, together with the server time.
                        // Example: a movement dated D with the server clock at 07:05:03 gets D
                        // 07:05:03 on both Hora and Fecha.
                        mit.Hora = fechaServidor;
                        mit.Fecha = fechaServidor;
                        ///
                        /// A todos los detalles le ponemos la misma hora que la del Encabezado
                        /// 
                        foreach (var movtoInvDetalle in mit.MovimientosDetalle)
                        {
                            // Lines are changed in place through their references, so the caller's
                            // movement already holds the new times even before the return.
                            var movdet = movtoInvDetalle;
                            movdet.Hora = fechaServidor;
                            movdet.Fecha = fechaServidor;
                        }
                    }
                }

                // Hora del servidor para los movimientos normales y hora capturada para los movimientos que la utilizan
                if (utilizarHoraCapturadaenMovimiento)
                {
                    ///
                    /// A todos los detalles le ponemos la misma hora que la del Encabezado
                    /// 
                    foreach (var movtoInvDetalle in mit.MovimientosDetalle)
                    {
                        // Both Fecha and Hora of each line take the header's Hora, not its Fecha,
                        // so the line's date follows the captured hour's date.
                        var movdet = movtoInvDetalle;
                        movdet.Hora = mit.Hora;
                        movdet.Fecha = mit.Hora;
                    }
                }

                // The same instance that was passed in is returned.
                return mit;
            }

            /// <summary>
            /// Receives an in-transit transfer. It locks tables, stops if the transfer is already
            /// marked received, and reads accounts and concepts from the transfer's document type.
            /// It then chooses the transit and destination accounts, loads the exit movement and
            /// builds an entry movement from its cost layers. Finally it marks the document
            /// received and saves the entry. Outcomes that are not errors are returned as message
            /// strings; errors are rethrown as VelleLioException.
            /// </summary>
            public string ProcesarRecepciondeTraspasosEnTransito(int idEmpresaEnvia, int idSucursalEnvia, long idTraspasoEnvia, int idEmpresaRecibe, int idSucursalRecibe, int idCuentaInventariosTransito = 0, int idCuentaInventariosDestino = 0)
            {
                /// Recuperar contexto spring
                var contexto = ContextRegistry.GetContext();
                var SvcArticuloCosteo = (IServiciosArticuloCosteo)contexto.GetObject("ServiciosArticuloCosteo");
                var SvcArticuloIdentificado = (IServiciosArticuloIdentificado)contexto.GetObject("ServiciosArticuloIdentificado");
                var SvcInformacionAduanera = (IServiciosInformacionAduanera)contexto.GetObject("ServiciosInformacionAduanera");
                var SvcConfiguracionGlobal = (IServiciosConfiguracionGlobal)contexto.GetObject("ServiciosConfiguracionGlobal");
                var SvcVentas = (IServiciosVenta)contexto.GetObject("ServiciosVenta");
                var SvcSucursal = (IServiciosSucursal)contexto.GetObject("ServiciosSucursal");
                var Svcbasedatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");

                var tr = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

                // This success text is returned only when the entry movement has been saved; every
                // early exit returns its own message.
                string result = "Se recibio correctamente el Traspaso indicado que estaba en Transito, La Existencia ya esta en el almacen correspondiente";

                // Both protections are taken before the received flag is read, so the check and
                // the later status update happen after the tables are protected.
                SvcVentas.ProtegerTabla();
                BloquearTablasInventario();

                // Verificar antes que no este Recibido
                var queryExisteTraspaso = "SELECT TVE.id,TVE.folio, TVE.seHizoEntradaMercanciaTraspaso FROM tblDocumentosVentasEmitidos TVE with(nolock) INNER JOIN tblTiposComprobantesVentas TCV with(nolock) " +
                "ON TCV.id = TVE.idDocumentoVenta where TVE.id = " + idTraspasoEnvia;
                bool seRecibioMercancia = false;
                var dtExisteTraspaso = Svcbasedatos.ObtenerDataTable(tr, queryExisteTraspaso);
                if (dtExisteTraspaso.Rows.Count > 0)
                {
                    DataRow drTraspaso = dtExisteTraspaso.Rows[0];
                    // Column 2 holds seHizoEntradaMercanciaTraspaso, read through its string form.
                    // A null value gives an empty string, which Convert.ToBoolean rejects with
                    // FormatException. That happens before the try block, so it is not rewrapped.
                    // When no row is found, processing simply continues.
                    seRecibioMercancia = System.Convert.ToBoolean(drTraspaso[2].ToString());
                    if (seRecibioMercancia)
                    {
                        return "El traspaso ya habia sido recibido anteriormente, se quitara de la lista, favor de verificarlo en los movimientos de Inventario";
                    }
                }

                // Anything thrown from here on is converted into VelleLioException by the catch
                // below.
                try
                {
                    // Traer Conceptos y Cuentas no en configuraciones globales (Traer por Id de Movimiento)
                    var queryCuentasConceptos = "SELECT TVE.id,TVE.folio, TCV.idCuentaInventario, TCV.idConceptoInventario, TCV.idContracuentaInventario, TCV.idConceptoContracuentaInventario FROM tblDocumentosVentasEmitidos TVE with(nolock) INNER JOIN tblTiposComprobantesVentas TCV with(nolock) " +
                    "ON TCV.id = TVE.idDocumentoVenta where TVE.id = " + idTraspasoEnvia.ToString();

                    int idCuentaInventario = 0;
                    int idConceptoInventario = 0;
                    int idContracuentaInventario = 0;
                    int idConceptoContracuentaInventario = 0;

                    var dtCuentasConceptos = Svcbasedatos.ObtenerDataTable(tr, queryCuentasConceptos);

                    // Columns 2 to 5 are the account, concept, counter-account and counter concept
                    // of the document type. Empty values leave the matching variable at 0.
                    if (dtCuentasConceptos.Rows.Count > 0)
                    {
                        DataRow dr = dtCuentasConceptos.Rows[0];
                        if (!string.IsNullOrEmpty(dr[2].ToString()))
                        {
                            idCuentaInventario = int.Parse(dr[2].ToString());
                        }
                        if (!string.IsNullOrEmpty(dr[3].ToString()))
                        {
                            idConceptoInventario = int.Parse(dr[3].ToString());
                        }
                        if (!string.IsNullOrEmpty(dr[4].ToString()))
                        {
                            idContracuentaInventario = int.Parse(dr[4].ToString());
                        }
                        if (!string.IsNullOrEmpty(dr[5].ToString()))
                        {
                            idConceptoContracuentaInventario = int.Parse(dr[5].ToString());
                        }
                    }
                    // Si no hay configurada la cuenta de Inventarios en Traspasos, se avisa
                    int idCuentaSAInventibarios = 0;
                    // A nonzero account from the caller wins. Otherwise the branch configuration
                    // is used; a missing setting leaves 0 and takes the non-transit path, while a
                    // present but empty value returns an error message.
                    if (idCuentaInventariosTransito != 0)
                    {
                        idCuentaSAInventibarios = idCuentaInventariosTransito;
                    }
                    else
                    {
                        var confDiversosCuentaInventarioParaTraspasosEnTransito = SvcConfiguracionGlobal.ObtenerCampoValorByCampo(idEmpresaRecibe, idSucursalRecibe, "DiversosCuentaInventarioParaTraspasosEnTransito");
                        if (confDiversosCuentaInventarioParaTraspasosEnTransito != null)
                        {
                            if (!string.IsNullOrEmpty(confDiversosCuentaInventarioParaTraspasosEnTransito.Valor))
                            {
                                idCuentaSAInventibarios = int.Parse(confDiversosCuentaInventarioParaTraspasosEnTransito.Valor);
                            }
                            else
                            {
                                return "No hay Cuenta de inventarios definida para traspasos en configuración de inventarios favor de asignar, para proceder";
                            }
                        }
                    }

                    bool permitirCambiarCuentainventarioEnTraspasos = false;
                    // The destination account may replace the counter-account only when the caller
                    // passes a nonzero account and the receiving branch's setting parses to true.
                    if (idCuentaInventariosDestino == 0)
                    {
                        permitirCambiarCuentainventarioEnTraspasos = false;
                    }
                    else
                    {

                        var confDiversosInventariosIndicarCuentaDestinoalRecibir = SvcConfiguracionGlobal.ObtenerCampoValorByCampo(idEmpresaRecibe, idSucursalRecibe, "DiversosInventariosIndicarCuentaDestinoalRecibir");
                        if (confDiversosInventariosIndicarCuentaDestinoalRecibir != null)
                        {
                            if (!string.IsNullOrEmpty(confDiversosInventariosIndicarCuentaDestinoalRecibir.Valor))
                            {
                                permitirCambiarCuentainventarioEnTraspasos = System.Convert.ToBoolean(confDiversosInventariosIndicarCuentaDestinoalRecibir.Valor.ToString());
                            }
                        }
                    }

                    // Verificar existe traspaso
                    int idMovimientoInventario = 0;
                    // A transit account of 0 selects the plain lookup of the exit movement; any
                    // other value selects the transit lookup.
                    if (idCuentaSAInventibarios == 0)
                    {
                        idMovimientoInventario = ObtenerIdMovimientoInventarioPorComprobanteVenta(idTraspasoEnvia);
                    }
                    else
                    {
                        idMovimientoInventario = ObtenerIdMovimientoInventarioPorComprobanteVentaTransito(idTraspasoEnvia);
                    }

                    if (idMovimientoInventario != 0)
                    {
                        // si existe obtener todo
                        MovimientoInventario movimientoInventarioSalio = ObtenerMovimientoInventarioPorIdMovimientoSQL(idMovimientoInventario);
                        // generar nuevo traspaso Entrada de mercancia

                        // Buscar Clave
                        MovimientoInventario movimientoInventarioNuevo = new MovimientoInventario();
                        // The entry header belongs to the receiving company and branch and keeps
                        // the exit's policy type and Observaciones. It gets a new folio for that
                        // type, and its date fields all take the current time.
                        movimientoInventarioNuevo.Empresa = new EmpresaDTO { Id = idEmpresaRecibe };
                        movimientoInventarioNuevo.Sucursal = new SucursalDTO { Id = idSucursalRecibe };
                        movimientoInventarioNuevo.TipoPoliza = movimientoInventarioSalio.TipoPoliza;
                        movimientoInventarioNuevo.Clave = ObtenerNuevoFolioTipoPoliza(movimientoInventarioSalio.TipoPoliza.Id, 4, idEmpresaRecibe, idSucursalRecibe, DateTime.Now);
                        movimientoInventarioNuevo.Fecha = DateTime.Now;
                        movimientoInventarioNuevo.Hora = DateTime.Now;
                        movimientoInventarioNuevo.Anio = DateTime.Now.Year;
                        movimientoInventarioNuevo.Mes = DateTime.Now.Month;
                        movimientoInventarioNuevo.Observaciones = movimientoInventarioSalio.Observaciones;

                        List<MovimientoInventarioDetalle> listaMovimientoInventarioDetalle = new List<MovimientoInventarioDetalle>();

                        List<long> listaIdComprobnteVentaDetalle = new List<long>();
                        int cuentaInventarioEntrada = 0;
                        long idComprobnteVentaDetalleEntrada = 0;
                        foreach (var mid in movimientoInventarioSalio.MovimientosDetalle)
                        {
                            // Every exit line must reference a sale detail. A null reference
                            // throws, and that error is reported through the generic message in
                            // the catch.
                            idComprobnteVentaDetalleEntrada = mid.ComprobanteVentaDetalle.Id;

                            // idCuentaInventario por Articulo
                            string queryCuentaArticulo = "SELECT isnull(idCuentaSAInventario,0) FROM tblArticulos with(nolock) where id = " + mid.ArticuloServicio.Id.ToString();
                            cuentaInventarioEntrada = (int)Svcbasedatos.ExecuteScalar(tr, queryCuentaArticulo);

                            // The sale detail id is added once per exit line, whether that line
                            // yields one, several or no entry lines.
                            listaIdComprobnteVentaDetalle.Add(idComprobnteVentaDetalleEntrada);
                            // agregar las articulos identificados y lotes de inventario
                            var aCosteoPorIdMovimientoInventarioDetalle = SvcArticuloCosteo.ObtenerListaArticuloCosteoPorIdMovInvDet(mid.Id);
                            // proceso nuevo abarca todos los casos incluyendo el de descompones tanto de PEPS como UEPS
                            int cuentaRenglonesInsertadosEnEntradas = 0;
                            int cuentaRenglonGlobal = 0;
                            // Each cost layer with a nonzero quantity becomes one entry line. The
                            // quantity is CantidadAbono + CantidadCargo and ImporteCargo is
                            // quantity × Costo. For example, layers of 3 at 10 and 2 at 12 give
                            // two lines worth 30 and 24. Orden restarts at 0 for each exit line.
                            foreach (var artdisp in aCosteoPorIdMovimientoInventarioDetalle)
                            {
                                // The layer counter includes skipped layers. The lot, customs and
                                // identified-article lists go only on the line built from the
                                // first layer, so if that layer is empty, no entry line of this
                                // exit line carries them.
                                cuentaRenglonGlobal++;
                                // no insertar registros vacios, que llegan desde poner la direccion del anden
                                if (artdisp.CantidadAbono + artdisp.CantidadCargo != 0)
                                {
                                    MovimientoInventarioDetalle midEn = new MovimientoInventarioDetalle();
                                    midEn.MovimientoInventario = movimientoInventarioNuevo;
                                    // The transit account is used when set; otherwise the account
                                    // from the document type is used.
                                    midEn.CuentaInventario = new CuentaInventario { Id = idCuentaSAInventibarios == 0 ? idCuentaInventario : idCuentaSAInventibarios };
                                    midEn.ArticuloServicio = mid.ArticuloServicio;
                                    midEn.ConceptoEntradaSalida = new ConceptoEntradaSalida { Id = idConceptoInventario };
                                    midEn.Orden = cuentaRenglonesInsertadosEnEntradas;
                                    midEn.ComprobanteSerie = mid.ComprobanteSerie;
                                    midEn.ComprobanteFolio = mid.ComprobanteFolio;
                                    midEn.MovimientoAutomatico = mid.MovimientoAutomatico;
                                    midEn.CantidadCompra = artdisp.CantidadAbono + artdisp.CantidadCargo;
                                    midEn.CantidadVenta = artdisp.CantidadAbono + artdisp.CantidadCargo;
                                    midEn.FactorConversion = mid.FactorConversion;
                                    midEn.CostoUnitarioCompra = artdisp.Costo;
                                    midEn.CostoUnitarioVenta = artdisp.Costo;
                                    midEn.ImporteCargo = ((artdisp.CantidadAbono + artdisp.CantidadCargo) * artdisp.Costo);
                                    midEn.ImporteAbono = 0;
                                    midEn.CargoAbono = "A";
                                    midEn.CantidadDos = mid.CantidadDos;
                                    midEn.Usuario = new UsuarioDTO { Id = int.Parse(sm.idUsuario.ToString()) };
                                    // Entry lines keep the exit line's date and time, while the
                                    // header uses the current time.
                                    midEn.Fecha = mid.Fecha;
                                    midEn.Hora = mid.Hora;
                                    midEn.ComprobanteVentaDetalle = new VentaDetalleMovimientoInventario { Id = idComprobnteVentaDetalleEntrada };
                                    midEn.InformacionAduanera = mid.InformacionAduanera;
                                    // Los detalles de Lotes y Articulos identificados se le agregan unicamente al primer renglon de costeo
                                    midEn.ListaInformacionAduanera = cuentaRenglonGlobal == 1 ? mid.ListaInformacionAduanera : null;
                                    midEn.ListaArticulosIdentificados = cuentaRenglonGlobal == 1 ? mid.ListaArticulosIdentificados : null;
                                    midEn.ListaLotesdeInventario = cuentaRenglonGlobal == 1 ? mid.ListaLotesdeInventario : null;

                                    cuentaRenglonesInsertadosEnEntradas++;
                                    listaMovimientoInventarioDetalle.Add(midEn);
                                }
                            }
                        }

                        movimientoInventarioNuevo.MovimientosDetalle = listaMovimientoInventarioDetalle;

                        // SaveSL receives four values in fixed positions: receiving company,
                        // receiving branch, counter-account (or the caller's destination account
                        // when allowed) and counter concept.
                        List<int> lCuenta = new List<int>();
                        lCuenta.Add(idEmpresaRecibe);
                        lCuenta.Add(idSucursalRecibe);
                        if (!permitirCambiarCuentainventarioEnTraspasos)
                        {
                            lCuenta.Add(idContracuentaInventario);
                        }
                        else
                        {
                            lCuenta.Add(idCuentaInventariosDestino);
                        }

                        lCuenta.Add(idConceptoContracuentaInventario);

                        // actualizacion de status traspaso
                        // Marcar como true seHizoEntradaMercanciaTraspaso
                        string queryUpdateStatusTraspaso = "UPDATE  TVE SET seHizoEntradaMercanciaTraspaso = 1 FROM tblDocumentosVentasEmitidos TVE where TVE.id = " + idTraspasoEnvia.ToString();
                        // The received flag is set inside the same transaction before the save;
                        // the affected-row count is not checked.
                        int resultquery = Svcbasedatos.EjecutarAccionTablaPorQuery(tr, queryUpdateStatusTraspaso);

                        SaveSL(movimientoInventarioNuevo, null, null, false, true, lCuenta, listaIdComprobnteVentaDetalle, false, false, false, true, false, false, false, false, false); //Guarda el movimiento en su tabla original
                    }
                    else
                    {
                        return "no se encontraron movimientos de inventario asociados a este traspaso, favor de verificar";
                    }
                }
                catch (Exception ex)
                {
                    // Two messages pass through unchanged: the exact insufficient-stock text and
                    // any text starting with "El Lote ". Every other error is wrapped with its
                    // message as technical data.
                    if (ex.Message == "No hay existencia suficiente para hacer la Salida por Traspaso de los Articulos Marcados en Rojo en la Captura")
                    {
                        throw new VelleLioException(ex.Message, 0, "");
                    }
                    else if (ex.Message.StartsWith("El Lote ", StringComparison.Ordinal))
                    {
                        throw new VelleLioException(ex.Message.ToString(), 0, "");
                    }
                    else
                    {
                        throw new VelleLioException("Error al Procesar la Recepcion de Traspaso, no se pudo realizar la operación.  Datos Técnicos:[" + ex.Message + "]", 0, "");
                    }
                }

                return result;
            }

            /// <summary>
            /// Finds entry lines that match a transfer exit line by series, folio, article, Orden
            /// and CantidadCompra. The matches must also have concept clave 70 and a purchase unit
            /// cost of 0. The series has its quotes doubled before it is placed in the HQL text.
            /// </summary>
            public List<MovimientoInventarioDetalleDTO> ObtenerEntradasPorTraspasoDesdeSalidasPorTraspaso(MovimientoInventarioDetalleDTO salidaPorTraspaso)
            {
                var args = new string[0];
                var tt = new MovimientoInventarioDetalleDTO();
                var query = string.Format(
                    "from MovimientoInventarioDetalleDTO  MID  where  MID.ComprobanteSerie ='{0}' and MID.ComprobanteFolio = {1} and MID.ConceptoEntradaSalida.Clave = 70 and MID.CostoUnitarioCompra = 0 and MID.ArticuloServicio.Id = {2} and MID.Orden = {3} and  MID.CantidadCompra = {4}  ",
                    (salidaPorTraspaso.ComprobanteSerie ?? string.Empty).Replace("'", "''"), salidaPorTraspaso.ComprobanteFolio, salidaPorTraspaso.ArticuloServicio.Id, salidaPorTraspaso.Orden, salidaPorTraspaso.CantidadCompra);
                var result = _DAO.FindObjectsByQuery(query, 1).Cast<MovimientoInventarioDetalleDTO>().ToList();
                // Both paths return a non-null list, so callers only need to check Count.
                if (result.Count > 0)
                {
                    return result;
                }
                return new List<MovimientoInventarioDetalleDTO>();
            }

            /// <summary>
            /// Runs two UPDATE statements in one batch for the article's clave, the branch, the
            /// company and the given day. Detail lines whose sale unit cost equals costoAnterior
            /// get costoNuevo as both unit costs. Cost layers whose cost equals costoAnterior get
            /// it as costo and costoFinal. For example, costoAnterior 0 and costoNuevo 15.5 change
            /// every 0 on that day to 15.5.
            /// </summary>
            public bool ProcesarCambiodeCostoCeroaCorrecto(int idEmpresa, int idSucursal, int idCuentaInventario, DateTime fechaCambio, string claveArticulo, decimal costoAnterior, decimal costoNuevo)
            {
                List<ArticuloExistencia> existencias = new List<ArticuloExistencia>();

                // Recuperar contexto spring
                var contexto = ContextRegistry.GetContext();
                var Svcbasedatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
                var Svcbitacora = (IServiciosBitacora)contexto.GetObject("ServiciosBitacora");
                var tr = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

                List<ArticuloCostoVentaAcumulado> listaArticuloCostoVentasAcumuladas = new List<ArticuloCostoVentaAcumulado>();

                string query = string.Format(@"update MID set costoUnitarioCompra ={0} ,costoUnitarioVenta = {0} from tblMovimientosInventariosDetalle MID inner join tblMovimientosInventarios MI on MI.id = MID.idMovimiento "
                    + " inner join tblArticulos AR on AR.id =  MID.idArticuloServicio "
                    + " where AR.clave = '{2}' "
                    + " and costoUnitarioVenta = {1} and MI.idSucursal = {3} and MI.idEmpresa = {4} and CONVERT(VARCHAR,mi.fecha,112) = '{5}' " +
                        " update AC  set costo = {0}, costoFinal ={0} " +
                        "FROM  tblArticuloCosteo AC inner join tblArticulos AR on AR.id =  AC.idArticuloServicio  " +
                        "where AR.clave = '{2}' " +
                        " and  AC.costo = {1} and ac.idSucursal = {3} and AC.idempresa = {4} and CONVERT(VARCHAR,ac.fecha,112) = '{5}' ",
                        costoNuevo, costoAnterior, (claveArticulo ?? string.Empty).Replace("'", "''"), idSucursal, idEmpresa, fechaCambio.ToString("yyyyMMdd"));

                // This call takes the query first and the transaction second, the opposite order
                // of ExecuteScalar and ObtenerDataTable.
                Svcbasedatos.ExecuteNonQuery(query, tr);


                // registro de bitacora
                if (!string.IsNullOrEmpty(claveArticulo))
                {
                    string descripcionCambioCosto = string.Empty;
                    // Records old and new costs with thousands separators and two decimals, plus
                    // the upper-cased date. For example, 1234.5 is written as "1,234.50".
                    descripcionCambioCosto = "Se cambio manualmente el costo del Articulo con Clave [" + claveArticulo +
                                             "] de $ " + costoAnterior.ToString("#,###,##0.00") + " a  $ " +
                                             costoNuevo.ToString("#,###,##0.00") + " a movimientos de la fecha :" + fechaCambio.ToString("dd/MMM/yyyy").ToUpper();

                    var bitacora = new VelleLio.Infraestructure.Core.Bitacora
                    {
                        Catalogo = "MovimientoInventario",
                        Fecha = DateTime.Now,
                        Descripcion = descripcionCambioCosto,
                        IdEmpresa = idEmpresa,
                        NombreEmpresa = sm.nombreEmpresa.ToString(),
                        IdSucursal = idSucursal,
                        NombreSucursal = sm.nombreSucursal.ToString(),
                        IdUsuario = int.Parse(sm.idUsuario.ToString()),
                        NombreUsuario = sm.nombreUsuario.ToString(),
                        TipoMovimiento = EnumTipoMovimiento.Cambio
                    };
                    Svcbitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString(), true);
                }
                // Returns true whenever no exception is thrown, even if no rows matched; an empty
                // clave skips only the log entry.
                return true;
            }
    }
}

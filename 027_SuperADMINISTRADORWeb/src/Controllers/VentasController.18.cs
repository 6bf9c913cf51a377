/*
 * Builds the sales-module configuration reply for one company and branch. It takes a database
 * service from the Spring.NET context and reads a Hashtable of stored settings through it. Each
 * entry that is present is converted into a typed local that starts from a hard-coded default, and
 * every local is then joined into one pipe-separated message. Each setting is independent of the
 * others, so the read blocks can run in any order; only the concatenation sequence at the return
 * fixes where a value lands. A missing key keeps its default, while stored text that cannot be
 * parsed throws and aborts the whole action.
 */
using System;
using Ionic;
using Ionic.Zlib;
using Ionic.Zip;

using System.IO.Compression;


using System.Collections;
using System.Web.Mvc;
using VelleLio.Base.View;


using VelleLio.Base.ActionFilters;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class VentasController : SuperAdminController
    {
        /// <summary>
        /// Action that returns every sales setting for iEmpresa and iSucursal as positional text.
        /// Neither argument is checked here; both go straight to ObtenerDiversos, so a zero or
        /// unknown id yields whatever that call returns for it. There is a single return, and it
        /// always writes success:true, so failures reach the caller only as exceptions and never as
        /// a success:false reply.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerConfiguraciones(int iEmpresa, int iSucursal)
        {

            //Se inicializan las variables para habilitar accesos y obtener de la base de datos los valores de las diversos del area de ventas


            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            // The name ServiciosBaseDatos must match an object defined in the Spring
            // configuration. The `as` cast yields null instead of throwing when that object does
            // not implement IServiciosBaseDatos, and the first use of servicioBD below would then
            // fail with NullReferenceException rather than a cast error.
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBD =
                    ((Spring.Objects.Factory.IObjectFactory)ctx).GetObject("ServiciosBaseDatos") as VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos;


            // Every local from here down holds the value that survives when its key is absent from
            // the table. Most flags start false and most texts start empty, so a company with no
            // stored settings gets those values in the reply. The few defaults that differ are
            // noted where they are declared.
            bool iDiversosVentasValidarPrecioDescPermi = false;
            bool iDiversosVentasAlertaCambioCuenta = false;
            // Starts true, unlike most flags, because the value is sent inverted. A missing key
            // behaves like a stored false and yields true, and a stored true yields false; the
            // inversion is applied where the key is read further down.
            bool iDiversosVentasUsarDescuento = true;
            // Also starts true for the same inverted reading: the reply carries the opposite of
            // the stored flag, and an absent key counts as a stored false.
            bool iDiversosVentasUsarImporte = true;
            bool iDiversosVentasValidarPrecio = false;
            bool iDiversosVentasImprimirAlGuardar = false;
            bool iDiversosVentasAutorizacionCambioFolio = false;
            bool iDiversosVentasUtilizarCapturaRapida = false;
            // The third flag that starts true and is sent inverted. AlGrabar and AlCancelar,
            // declared further down, are separate keys read without inversion.
            bool iDiversosVentasUtilizarVentanaAlmacenes = true;
            bool iDiversosVentasSolicitarContrasenaElaborar = false;
            bool iDiversosVentasAutorizacionRegenerar = false;
            bool iDiversosVentasEnviarCorreoCancelado = false;
            bool iDiversosVentasCambiarCantidad = false;
            bool iDiversosVentasProponerRegistro = false;
            bool iDiversosVentasRedondearCentavos = false;
            bool iDiversosVentasNoPermitirFoliosMayores = false;
            bool iDiversosVentasColocarFormaPago = false;
            // Starts at 2, and the read further down also falls back to 2 when the entry is
            // missing or empty. Whenever a reply is produced, its sixteenth field holds an
            // integer.
            int iDiversosVentasDecimalesRedondear = 2;
            bool iDiversosVentasNoVenderPrecioBajo = false;
            bool iDiversosVentasCargaRapidaTiposComprobantes = false;
            bool iDiversosVentasNoVenderLimiteCredito = false;
            bool iDiversosVentasCapturaRapidaRenglones = false;
            bool iDiversosVentasFiltrarVendedorTrabajador = false;
            bool iDiversosVentasDespuesGrabarNuevaFactura = false;
            bool iDiversosVentasNoPermitirNegativos = false;
            bool iDiversosVentasSolicitarFormasPago = false;
            bool iDiversosVentasSeleccionarCuentaVenta = false;
            bool iDiversosVentasFiltrarVendedorTrabajadorPorCliente = false;
            bool iDiversosVentasTomarHoraEquipo = false;
            bool iDiversosVentasPredefinirCliente = false;
            bool iDiversosVentasNoHabilitarCosto = false;
            bool iDiversosVentasMostrarVentanaCambio = false;
            bool iDiversosVentasNoVenderBajoCosto = false;
            bool iDiversosVentasEnviarCorreoTraspaso = false;
            bool iDiversosVentasSolicitarAutorizacionEliminaRenglon = false;
            bool iDiversosVentasSolicitarAutorizacionEliminaPendiente = false;
            bool iDiversosVentasEnviarCorreo = false;
            bool iDiversosVentasEnviarCorreoConfirmacion = false;
            bool iDiversosVentasImprimirSinImportes = false;
            bool iDiversosVentasSolicitarEnviarMercanciaTraspaso = false;
            bool iDiversosVentasRemisionValidadCantidades = false;
            bool iDiversosVentasRemisionValidadCantidadesResguardo = false;
            bool iDiversosVentasSolicitarDatosVisita = false;
            // Text settings start empty. An empty string still occupies its slot in the reply, so
            // two pipes in a row mark an unset text value, not a missing field, and the positions
            // after it stay aligned.
            string iDiversosVentasFormatoPrecioBase = "";
            string iDiversosVentasConfiguracionCosto = "";
            string iDiversosVentasFiltrosTiposComprobantesEnviar = "";
            string iDiversosVentasFormatoCantidad = "";
            string iDiversosVentasNoAplicaPara = "";
            string iDiversosVentasNoNotasCreditoArticulo = "";
            string iDiversosVentasNCInicioTipoComp = "";
            // Stays 0 when the entry is absent or holds empty text. The decimal is printed with
            // its current-culture ToString, so the default reaches the reply as 0.
            decimal iDiversosVentasMaximoDescuento = 0;
            string iDiversosVentasTextoRecordatorio = "";
            string iDiversosVentasTipoCompAReimprimir = "";
            bool iDiversosVentasSolicitarAutorizacionArticuloSinExistencia = false;
            bool iDiversosVentasUltimoCosto = false;
            bool iDiversosVentasPermitirTraspasoSinExistencia = false;
            bool iDiversosVentasNoTotalesNegativos = false;
            bool iDiversosVentasAgruparDescuentos = false;
            bool iDiversosVentasImprimirUnaVez = false;
            bool iDiversosVentasPermitirCantidadCero = false;
            bool iDiversosVentasDescuentoNoAlertas = false;
            bool iDiversosVentasDescuentoSoloFacturas = false;
            bool iDiversosVentasNoCopiarComentario = false;
            bool iDiversosVentasSolicitarCostoIdentificado = false;
            bool iDiversosVentasBuscarCostoIdentificado = false;
            bool iDiversosVentasRemisionesSoloParaFacturas = false;
            bool iDiversosVentasAutorizaVenderSinExistencia = false;
            bool iDiversosVentasBloquearCuentaVenta = false;
            bool iDiversosVentasNoHabilitarPrecioBase = false;
            bool iDiversosVentasSeleccionarAtendio = false;
            bool iDiversosVentasSolicitarDireccionEntrega = false;
            bool iDiversosVentasNoImprimirAlCancelar = false;
            bool iDiversosVentasNoNotasCreditoSaldoCero = false;
            bool iDiversosVentasNCCapturaInicial = false;
            bool iDiversosVentasNoVenderSinExistencia = false;
            bool iDiversosVentasNotasCreditoPedirNumeroPoliza = false;
            bool iDiversosVentasBloquearFechaEmision = false;
            bool iDiversosVentasConvertirMonedas = false;
            bool iDiversosVentasUtilizarVentanaAlmacenesAlGrabar = false;
            bool iDiversosVentasFacturarPorPedidos = false;
            bool iDiversosVentasGrabarMemoriaTemporal = false;
            bool iDiversosVentasNoCambiarCriterioCancelacion = false;
            bool iDiversosVentasNoDescRepetida = false;
            bool iDiversosVentasPermiteMarcarSurtido = false;
            bool iDiversosVentasConsignadoObligatorio = false;
            bool iDiversosVentasEditarCorreo = false;
            bool iDiversosVentasFiltrarVendedorTrabajadorPorEmpresa = false;
            // Not filled from the company and branch table but from the separate lookup further
            // down. Both branches of that lookup assign it, so this initial false is always
            // overwritten whenever the method gets that far.
            bool iDiversosInventariosUtilizarControlExistenciadePedimento = false;
            bool iDiversosVentasFiltrarTodoPorVendedor = false;
            bool iDiversosVentasUtilizarVentanaAlmacenesAlCancelar = false;
            bool iDiversosVentasNoAplicarPoticasMayVol = false;
            // Defaults to the text 0 rather than empty. Only a null entry is skipped, so a stored
            // empty string still replaces this 0 with empty, unlike the days setting declared
            // further down, which resets empty text back to 0.
            string iDiversosVentasNotaCreditoIdPoliza = "0";
            string iDiversosVentasVentanaIvenComprobantes = "";
            string iDiversosURLInternet = "";
            // Integer settings start at 0 and are printed as plain digits, so an absent entry
            // sends 0 in its slot.
            int iDiversosVentasCXCAnticipo = 0;
            int iDiversosVentasConceptoAnticipo = 0;
            int iDiversosVentasConceptoAnticipoCancelacion = 0;
            bool iDiversosVentasImprimirClienteTicket = false;
            bool iDiversosVentasNoConversionesMoneda = false;
            bool iDiversosVentasSolicitarDatosMedicos = false;
            bool iDiversosVentasHabilitarPagosParciales = false;
            bool iDiversosVentasVerCostos = false;
            bool iDiversosVentasNoVenderBajoCostoGlobal = false;
            bool iDiversosVentasBloquearTipoCambio = false;
            bool iDiversosVentasBloquearMoneda = false;
            bool iDiversosVentasNoActualizarTC = false;
            bool iDiversosVentasBeep = false;
            bool iDiversosVentasCuentasInvePorTipo = false;
            bool iDiversosVentasUsarCuentaInveTipoComprobante = false;
            bool iDiversosVentasNoCapturaLotes = false;
            // The key read for this local is VentasActivarMargenUtilidad, without the Diversos
            // prefix most keys carry. The lookup text must match the stored name exactly as
            // written.
            bool iVentasActivarMargenUtilidad = false;
            bool iDiversosVentasImprimirConvenio = false;
            bool iDiversosVentasPredefinirVendedorTrabajador = false;
            bool iDiversosVentasVerificarCuentaVenta = false;
            bool iDiversosVentasFacturaTicketsEmision = false;
            bool iDiversosVentasAutorizacionMaximoDescuento = false;
            int iDiversosVentasCuentaCXCCompPend = 0;
            bool iDiversosVentasAutoCredInsuf = false;
            bool iDiversosVentasAutoCredSuspendido = false;
            bool iDiversosVentasAutCompVencidos = false;
            bool iDiversosVentasSiempreCero = false;
            bool iDiversosVentasSiempreRojo = false;
            bool iDiversosVentasSolicitaMotivoCancelacion = false;
            // Read under the key ContrasenaClienteImporte, which has no Diversos prefix; the local
            // simply adds an i in front of it.
            bool iContrasenaClienteImporte = false;
            bool iDiversosVentasAlertarCopiado = false;
            bool iDiversosVentasImprimirMatrizPuntos = false;
            bool iDiversosVentasCapturaFactCXC = false;
            bool iDiversosVentasCapturarTipoCambio = false;
            bool iDiversosVentasMostrarCobrador = false;
            bool iDiversosVentasBloquearTrabajador = false;
            bool iDiversosReasignarPagoFacturaCancelada = false;
            bool iDiversosVentasActualizarFechaHora = false;
            bool iDiversosVentasNoCancelarResguardo = false;
            bool iDiversosVentasAutorizaResguardos = false;
            bool iDiversosVentasCreditoCliCabecera = false;
            bool iDiversosVentasReimprimirCompCancelado = false;
            bool iDiversosVentasNoCancelarConFechaDifActual = false;
            bool iDiversosVentasAtencionACot = false;
            bool iDiversosVentasMotivoReimpresion = false;
            bool iDiversosVentasComentariosNC = false;
            bool iDiversosVentasGanaGana = false;
            string iDiversosVentasNCNoResguardo = "";
            string iDiversosVentasFormatoDescuento = "";
            string iDiversosVentasNCResguardo = "";
            string iDiversosVentasTipoCompAplicaImpresora = "";
            bool iDiversosVentasOsOc = false;
            bool iDiversosVentasFpMoneda = false;
            bool iDiversosVentasCopComnVeces = false;
            bool iDiversosVentasImprimirMatrizPuntosPDF = false;
            bool iDiversosVentasEnviarFormaPagoCorteCaja = false;
            bool iDiversosVentasPedimentoEnBaseSerie = false;
            bool iDiversosVentasRequiereConsignado = false;
            bool iDiversosVentasSolicitarFormasPagoTicket = false;
            bool iDiversosVentasRelacionarOtrosComprobantes = false;
            bool iDiversosVentasNoClientesEscribir = false;
            bool iDiversosVentasNoInveCopiar = false;
            bool iDiversosVentasNoBackOrder = false;
            bool iDiversosVentasAnticipoNoCredito = false;
            bool iDiversosVentasNoModificaSolicitudPedido = false;
            bool iDiversosVentasActualizaTC = false;
            bool iDiversosVentasConsignadoOpcional = false;
            string iDiversosVentasCantidadPredefinida = "";
            string iDiversosVentasTipoCompNoAutomatico = "";
            string iDiversosVentasClienteConsignado = "";
            string iDiversosVentasSeriesHabilitaPrecio = "";
            string iDiversosVentasCostoAplicaValidacion = "";
            string iDiversosVentasEsquemasExtrasFormaPago = "";
            bool iDiversosVentasPedirVehiculoChoferEnTraspaso = false;
            bool iDiversosVentasNoRfcExtranjero = false;
            bool iDiversosVentasNoTasaIVA = false;
            bool iDiversosVentasRemisionValidarImportes = false;
            bool iDiversosVentasGeneraDistanciaDuraciondeRuta = false;
            bool iDiversosVentasValidarMapa = false;
            string iDiversosVentasTipoCompMensajeVenta = "";
            string iDiversosVentasTextoMensajeVenta = "";
            bool iDiversosVentasControlDescuentos = false;
            bool iDiversosVentasConsignadoAPorDetalle = false;
            bool iDiversosVentasInfoAduaneraExistencia = false;
            bool iDiversosVentasBuscarUltimoCostoCompra = false;
            bool iDiversosVentasNcSolicitaRemision = false;
            bool iDiversosVentasRepPagados = false;
            bool iDiversosVentasCambiarConversion = false;
            bool iDiversosVentasAplicarPoliticas = false;
            bool iDiversosVentasExelHistorico = false;
            bool iDiversosVentasAdjuntDocsEnviarSolCanUsuario = false;
            bool iDiversosVentasEnviarSolCanUsuario = false;
            bool iDiversosVentasMostrarCampoExportacion = false;
            bool iDiversosVentasBloquearCondicionPago = false;
            bool iDiversosVentasSelCuentaVentaByCliente = false;
            bool iDiversosVentasNoContadoCredito = false;
            bool iDiversosVentasEditarFormaPago = false;
            bool iDiversosVentasConfirmaciones = false;
            bool iDiversosVentasNoModificaPrecioBase = false;
            string iDiversosVentasMargenCambiarConversion = "";
            string iDiversosVentasCompsSolCancelacion = "";
            // Another text setting with a default of 0. It is also the only value that gets an
            // explicit empty-text fallback after it is read, so it never reaches the reply empty.
            string iDiversosVentasNoContadoCreditoDias = "0";
            string iDiversosVentasEnviarFormaPagoCorteCajaTipos = "";
            bool iDiversosVentasRecalcularImporteAntesGuardar = false;
            bool iDiversosVentasPermiteMarcarSurtidoFacturas = false;
            bool iDiversosVentasAplicarRedondeoTotal = false;
            // Sent as an integer right after the AplicarRedondeoTotal flag; 0 when the entry is
            // absent.
            int iDiversosVentasAplicarRedondeoTotalCentavos = 0;
            bool iDiversosVentasHabilitarProduccion = false;
            bool iDiversosVentasBloquearCuentaVentaPrimerRegistro = false;
            bool iDiversosVentasSolicitarTokenCancelar = false;
            bool iDiversosVentasTokenCosto = false;
            string iDiversosVentasCostoRenglonComprobantes = "";
            int iDiversosVentaUsarCuentaInventarioParaExistencia = 0;
            bool iDiversosVentasNofiltrarSucursalCopiaXPermiso = false;
            string iDiversosVentasFiltrarConSucursales = "";
            bool iDiversosVentasBloquearCuentaVentaTiquet = false;
            bool iDiversosVentasOcultarCopiarComprobantes = false;
            bool iDiversosVentasBloquearVendedor = false;
            bool iDiversosVentasNoF2Existencia = false;
            // Integer read with int.Parse further down. In the reply it follows the
            // MostrarExistenciaConsultaporArticulos flag declared on the next line, the reverse of
            // the declaration order.
            int iDiversosCuentaInventarioExistenciaConsultaporArticulos = 0;
            bool iDiversosMostrarExistenciaConsultaporArticulos = false;
            bool iDiversosVentasComisionesLinea = false;
            bool iDiversosVentasPedirNumPersonas = false;
            string iDiversosVentasTcAplicaNumPersona = "";
            bool iDiversosVentasNoLimpiarDescuentosenDetalle = false;
            bool iDiversosVentasNoPermitirVenderSinExistencia = false;
            bool iDiversosVentasUtilizarControlPedimentosSCI = false;
            string iDiversosVentasSalidasPedimentoPor = "";
            bool iDiversosVentasAgruparPedimentosEnImpresion = false;
            string iDiversosVentasAgruparPedimentosDocumentos = "";
            string iDiversosVentasAutorizacionDiasVencimientoConceptosExcluir = "";
            bool iDiversosVentaOcultarUsoAutorizacion = false;
            bool iDiversosVentasBotonForzarEncendido = false;
            bool iDiversosVentasGanaGanaDescuentos = false;
            // The only text default that is neither empty nor 0. Any non-null stored value
            // replaces it, an empty one included, and it travels as the next-to-last field of the
            // message.
            string iDiversosVentasGanaGanaDivisa = "Puntos";
            bool iDiversosVentasSolicitarsiesentregaPornuestracuenta = false;

            // A single call fetches every stored setting for the company and branch, and all the
            // checks below read from this table in memory. A Hashtable indexer returns null for a
            // key it lacks, which the null tests rely on. If the call itself returned null, the
            // first indexer below would throw NullReferenceException.
            Hashtable diversos = servicioBD.ObtenerDiversos(iEmpresa, iSucursal);

            // Copied as raw text with no validation. In the reply it sits right after
            // NoModificaPrecioBase and before UtilizarControlPedimentosSCI, near the end of the
            // message.
            if (diversos["DiversosVentasEnviarFormaPagoCorteCajaTipos"] != null)
            {
                iDiversosVentasEnviarFormaPagoCorteCajaTipos = diversos["DiversosVentasEnviarFormaPagoCorteCajaTipos"].ToString();
            }
            // bool.Parse accepts only true or false, in any letter case. Any other stored text, an
            // empty string included, throws FormatException, and the action returns no reply at
            // all.
            if (diversos["DiversosVentasRecalcularImporteAntesGuardar"] != null)
            {
                // This flag reaches the reply as True or False with a capital letter, because its
                // output is not lowercased, unlike most flags.
                iDiversosVentasRecalcularImporteAntesGuardar = bool.Parse(diversos["DiversosVentasRecalcularImporteAntesGuardar"].ToString());
            }
            // Sent lowercased just before EnviarFormaPagoCorteCajaTipos. A missing key leaves it
            // false.
            if (diversos["DiversosVentasNoModificaPrecioBase"] != null)
            {
                iDiversosVentasNoModificaPrecioBase = bool.Parse(diversos["DiversosVentasNoModificaPrecioBase"].ToString());
            }
            // Sent lowercased right after NoF2Existencia in the reply, though it is read here much
            // earlier; only the concatenation order decides its position.
            if (diversos["DiversosVentasConfirmaciones"] != null)
            {
                iDiversosVentasConfirmaciones = bool.Parse(diversos["DiversosVentasConfirmaciones"].ToString());
            }
            // Sent lowercased right after NoContadoCreditoDias.
            if (diversos["DiversosVentasEditarFormaPago"] != null)
            {
                iDiversosVentasEditarFormaPago = bool.Parse(diversos["DiversosVentasEditarFormaPago"].ToString());
            }
            // Copied as raw text with no numeric check, so a stored 30 reaches the reply as 30.
            // The next test covers the stored-but-empty case.
            if (diversos["DiversosVentasNoContadoCreditoDias"] != null)
            {
                iDiversosVentasNoContadoCreditoDias = diversos["DiversosVentasNoContadoCreditoDias"].ToString();
            }
            // Runs after the copy so that a missing entry and an empty one both end as 0. For
            // example, a stored empty string is copied, found empty here and reset, while a stored
            // 15 passes through unchanged.
            if (string.IsNullOrEmpty(iDiversosVentasNoContadoCreditoDias))
            {
                iDiversosVentasNoContadoCreditoDias = "0";
            }
            // In the reply this flag immediately precedes the days text handled just above, so the
            // pair stays adjacent.
            if (diversos["DiversosVentasNoContadoCredito"] != null)
            {
                iDiversosVentasNoContadoCredito = bool.Parse(diversos["DiversosVentasNoContadoCredito"].ToString());
            }
            // Sent lowercased after BloquearCondicionPago and before NoContadoCredito.
            if (diversos["DiversosVentasSelCuentaVentaByCliente"] != null)
            {
                iDiversosVentasSelCuentaVentaByCliente = bool.Parse(diversos["DiversosVentasSelCuentaVentaByCliente"].ToString());
            }
            // Sent lowercased after AdjuntDocsEnviarSolCanUsuario.
            if (diversos["DiversosVentasBloquearCondicionPago"] != null)
            {
                iDiversosVentasBloquearCondicionPago = bool.Parse(diversos["DiversosVentasBloquearCondicionPago"].ToString());
            }
            // Sent lowercased after MostrarCampoExportacion in the reply.
            if (diversos["DiversosVentasAdjuntDocsEnviarSolCanUsuario"] != null)
            {
                iDiversosVentasAdjuntDocsEnviarSolCanUsuario = bool.Parse(diversos["DiversosVentasAdjuntDocsEnviarSolCanUsuario"].ToString());
            }
            // Kept as stored text here and lowercased only when it is joined into the reply, so a
            // stored FAC,NC goes out as fac,nc. It is the only text setting whose casing the reply
            // changes.
            if (diversos["DiversosVentasCompsSolCancelacion"] != null)
            {
                iDiversosVentasCompsSolCancelacion = diversos["DiversosVentasCompsSolCancelacion"].ToString();
            }
            // Sent lowercased between CompsSolCancelacion and AdjuntDocsEnviarSolCanUsuario.
            if (diversos["DiversosVentasMostrarCampoExportacion"] != null)
            {
                iDiversosVentasMostrarCampoExportacion = bool.Parse(diversos["DiversosVentasMostrarCampoExportacion"].ToString());
            }
            // Sent lowercased right after AlertaCambioCuenta.
            if (diversos["DiversosVentasEnviarSolCanUsuario"] != null)
            {
                iDiversosVentasEnviarSolCanUsuario = bool.Parse(diversos["DiversosVentasEnviarSolCanUsuario"].ToString());
            }
            if (diversos["DiversosVentasExelHistorico"] != null)
            {
                iDiversosVentasExelHistorico = bool.Parse(diversos["DiversosVentasExelHistorico"].ToString());
            }
            // Sent lowercased between MargenCambiarConversion and BloquearVendedor.
            if (diversos["DiversosVentasAplicarPoliticas"] != null)
            {
                iDiversosVentasAplicarPoliticas = bool.Parse(diversos["DiversosVentasAplicarPoliticas"].ToString());
            }
            // Sent lowercased immediately before the margin text read next.
            if (diversos["DiversosVentasCambiarConversion"] != null)
            {
                iDiversosVentasCambiarConversion = bool.Parse(diversos["DiversosVentasCambiarConversion"].ToString());
            }
            // Kept as text with no numeric parse, so a margin stored as 0.05 reaches the reply
            // exactly as stored, free of culture formatting.
            if (diversos["DiversosVentasMargenCambiarConversion"] != null)
            {
                iDiversosVentasMargenCambiarConversion = diversos["DiversosVentasMargenCambiarConversion"].ToString();
            }
            // Sent lowercased between PedirNumPersonas and TcAplicaNumPersona.
            if (diversos["DiversosVentasRepPagados"] != null)
            {
                iDiversosVentasRepPagados = bool.Parse(diversos["DiversosVentasRepPagados"].ToString());
            }
            // Declared near the top of the method but read here. It is sent lowercased after
            // EsquemasExtrasFormaPago, which shows again that read order and reply order are
            // unrelated.
            if (diversos["DiversosVentasAlertaCambioCuenta"] != null)
            {
                iDiversosVentasAlertaCambioCuenta = bool.Parse(diversos["DiversosVentasAlertaCambioCuenta"].ToString());
            }
            // Sent lowercased after BuscarUltimoCostoCompra.
            if (diversos["DiversosVentasNcSolicitaRemision"] != null)
            {
                iDiversosVentasNcSolicitaRemision = bool.Parse(diversos["DiversosVentasNcSolicitaRemision"].ToString());
            }
            // Sent lowercased between InfoAduaneraExistencia and NcSolicitaRemision.
            if (diversos["DiversosVentasBuscarUltimoCostoCompra"] != null)
            {
                iDiversosVentasBuscarUltimoCostoCompra = bool.Parse(diversos["DiversosVentasBuscarUltimoCostoCompra"].ToString());
            }
            // Sent lowercased after ConsignadoAPorDetalle.
            if (diversos["DiversosVentasInfoAduaneraExistencia"] != null)
            {
                iDiversosVentasInfoAduaneraExistencia = bool.Parse(diversos["DiversosVentasInfoAduaneraExistencia"].ToString());
            }
            // Sent lowercased right after ControlDescuentos.
            if (diversos["DiversosVentasConsignadoAPorDetalle"] != null)
            {
                iDiversosVentasConsignadoAPorDetalle = bool.Parse(diversos["DiversosVentasConsignadoAPorDetalle"].ToString());
            }
            // Sent lowercased directly after the sales message text.
            if (diversos["DiversosVentasControlDescuentos"] != null)
            {
                iDiversosVentasControlDescuentos = bool.Parse(diversos["DiversosVentasControlDescuentos"].ToString());
            }
            // The comprobante type list and the message text read next are adjacent in the reply,
            // type first, and both are sent verbatim.
            if (diversos["DiversosVentasTipoCompMensajeVenta"] != null)
            {
                iDiversosVentasTipoCompMensajeVenta = diversos["DiversosVentasTipoCompMensajeVenta"].ToString();
            }
            // Free text copied unchanged into the message field that follows the type list.
            if (diversos["DiversosVentasTextoMensajeVenta"] != null)
            {
                iDiversosVentasTextoMensajeVenta = diversos["DiversosVentasTextoMensajeVenta"].ToString();
            }
            // Reaches the reply capitalized as True or False, just before the message type text.
            if (diversos["DiversosVentasValidarMapa"] != null)
            {
                iDiversosVentasValidarMapa = bool.Parse(diversos["DiversosVentasValidarMapa"].ToString());
            }
            // Sent capitalized after RemisionValidarImportes.
            if (diversos["DiversosVentasGeneraDistanciaDuraciondeRuta"] != null)
            {
                iDiversosVentasGeneraDistanciaDuraciondeRuta = bool.Parse(diversos["DiversosVentasGeneraDistanciaDuraciondeRuta"].ToString());
            }
            // Sent capitalized after NoTasaIVA.
            if (diversos["DiversosVentasRemisionValidarImportes"] != null)
            {
                iDiversosVentasRemisionValidarImportes = bool.Parse(diversos["DiversosVentasRemisionValidarImportes"].ToString());
            }
            // Sent capitalized after NoRfcExtranjero.
            if (diversos["DiversosVentasNoTasaIVA"] != null)
            {
                iDiversosVentasNoTasaIVA = bool.Parse(diversos["DiversosVentasNoTasaIVA"].ToString());
            }
            // Sent capitalized right after CostoAplicaValidacion.
            if (diversos["DiversosVentasNoRfcExtranjero"] != null)
            {
                iDiversosVentasNoRfcExtranjero = bool.Parse(diversos["DiversosVentasNoRfcExtranjero"].ToString());
            }
            // Raw text that sits in the reply between ComisionesLinea and NoRfcExtranjero.
            if (diversos["DiversosVentasCostoAplicaValidacion"] != null)
            {
                iDiversosVentasCostoAplicaValidacion = diversos["DiversosVentasCostoAplicaValidacion"].ToString();
            }
            // Raw text sent after NoPermitirVenderSinExistencia and before AlertaCambioCuenta.
            if (diversos["DiversosVentasEsquemasExtrasFormaPago"] != null)
            {
                iDiversosVentasEsquemasExtrasFormaPago = diversos["DiversosVentasEsquemasExtrasFormaPago"].ToString();
            }
            // Sent lowercased after RemisionValidadCantidadesResguardo.
            if (diversos["DiversosVentasPedirVehiculoChoferEnTraspaso"] != null)
            {
                iDiversosVentasPedirVehiculoChoferEnTraspaso = bool.Parse(diversos["DiversosVentasPedirVehiculoChoferEnTraspaso"].ToString());
            }
            // Raw text that follows ClienteConsignado in the reply.
            if (diversos["DiversosVentasSeriesHabilitaPrecio"] != null)
            {
                iDiversosVentasSeriesHabilitaPrecio = diversos["DiversosVentasSeriesHabilitaPrecio"].ToString();
            }
            // Sent lowercased after ActualizaTC. It is a key separate from ConsignadoObligatorio
            // and RequiereConsignado, and each of the three has its own slot.
            if (diversos["DiversosVentasConsignadoOpcional"] != null)
            {
                iDiversosVentasConsignadoOpcional = bool.Parse(diversos["DiversosVentasConsignadoOpcional"].ToString());
            }
            // Raw text placed between ConsignadoOpcional and SeriesHabilitaPrecio.
            if (diversos["DiversosVentasClienteConsignado"] != null)
            {
                iDiversosVentasClienteConsignado = diversos["DiversosVentasClienteConsignado"].ToString();
            }
            // A separate key from NoActualizarTC. Both are read and both are sent, in different
            // positions.
            if (diversos["DiversosVentasActualizaTC"] != null)
            {
                iDiversosVentasActualizaTC = bool.Parse(diversos["DiversosVentasActualizaTC"].ToString());
            }
            // Raw text that follows CantidadPredefinida in the reply.
            if (diversos["DiversosVentasTipoCompNoAutomatico"] != null)
            {
                iDiversosVentasTipoCompNoAutomatico = diversos["DiversosVentasTipoCompNoAutomatico"].ToString();
            }
            // Passed as text and not parsed as a number, so a stored 1.5 reaches the reply
            // untouched.
            if (diversos["DiversosVentasCantidadPredefinida"] != null)
            {
                iDiversosVentasCantidadPredefinida = diversos["DiversosVentasCantidadPredefinida"].ToString();
            }
            // Sent lowercased after AnticipoNoCredito.
            if (diversos["DiversosVentasNoModificaSolicitudPedido"] != null)
            {
                iDiversosVentasNoModificaSolicitudPedido = bool.Parse(diversos["DiversosVentasNoModificaSolicitudPedido"].ToString());
            }
            // Raw text placed between NoBackOrder and AnticipoNoCredito.
            if (diversos["DiversosVentasFormatoDescuento"] != null)
            {
                iDiversosVentasFormatoDescuento = diversos["DiversosVentasFormatoDescuento"].ToString();
            }
            // Sent lowercased right after FormatoDescuento.
            if (diversos["DiversosVentasAnticipoNoCredito"] != null)
            {
                iDiversosVentasAnticipoNoCredito = bool.Parse(diversos["DiversosVentasAnticipoNoCredito"].ToString());
            }
            // Sent lowercased after NoInveCopiar.
            if (diversos["DiversosVentasNoBackOrder"] != null)
            {
                iDiversosVentasNoBackOrder = bool.Parse(diversos["DiversosVentasNoBackOrder"].ToString());
            }
            // Reaches the reply capitalized, right after NoClientesEscribir, which is capitalized
            // too.
            if (diversos["DiversosVentasNoInveCopiar"] != null)
            {
                iDiversosVentasNoInveCopiar = bool.Parse(diversos["DiversosVentasNoInveCopiar"].ToString());
            }
            // Capitalized in the reply; it follows the integer
            // CuentaInventarioExistenciaConsultaporArticulos.
            if (diversos["DiversosVentasNoClientesEscribir"] != null)
            {
                iDiversosVentasNoClientesEscribir = bool.Parse(diversos["DiversosVentasNoClientesEscribir"].ToString());
            }
            // A separate key from SolicitarFormasPago; this one is sent lowercased among the later
            // fields, after RequiereConsignado.
            if (diversos["DiversosVentasSolicitarFormasPagoTicket"] != null)
            {
                iDiversosVentasSolicitarFormasPagoTicket = bool.Parse(diversos["DiversosVentasSolicitarFormasPagoTicket"].ToString());
            }
            // Sent lowercased after PedimentoEnBaseSerie.
            if (diversos["DiversosVentasRequiereConsignado"] != null)
            {
                iDiversosVentasRequiereConsignado = bool.Parse(diversos["DiversosVentasRequiereConsignado"].ToString());
            }
            // Sent lowercased after EnviarFormaPagoCorteCaja.
            if (diversos["DiversosVentasPedimentoEnBaseSerie"] != null)
            {
                iDiversosVentasPedimentoEnBaseSerie = bool.Parse(diversos["DiversosVentasPedimentoEnBaseSerie"].ToString());
            }
            // A flag distinct from the EnviarFormaPagoCorteCajaTipos text read at the top; the two
            // sit far apart in the reply.
            if (diversos["DiversosVentasEnviarFormaPagoCorteCaja"] != null)
            {
                iDiversosVentasEnviarFormaPagoCorteCaja = bool.Parse(diversos["DiversosVentasEnviarFormaPagoCorteCaja"].ToString());
            }
            // Raw text that follows ImprimirMatrizPuntosPDF in the reply.
            if (diversos["DiversosVentasTipoCompAplicaImpresora"] != null)
            {
                iDiversosVentasTipoCompAplicaImpresora = diversos["DiversosVentasTipoCompAplicaImpresora"].ToString();
            }
            // Separate from the ImprimirMatrizPuntos key. Both flags are sent lowercased in
            // different positions.
            if (diversos["DiversosVentasImprimirMatrizPuntosPDF"] != null)
            {
                iDiversosVentasImprimirMatrizPuntosPDF = bool.Parse(diversos["DiversosVentasImprimirMatrizPuntosPDF"].ToString());
            }
            // Sent lowercased between FpMoneda and ImprimirMatrizPuntosPDF.
            if (diversos["DiversosVentasCopComnVeces"] != null)
            {
                iDiversosVentasCopComnVeces = bool.Parse(diversos["DiversosVentasCopComnVeces"].ToString());
            }
            // Sent lowercased after OsOc.
            if (diversos["DiversosVentasFpMoneda"] != null)
            {
                iDiversosVentasFpMoneda = bool.Parse(diversos["DiversosVentasFpMoneda"].ToString());
            }
            // Sent lowercased after OcultarCopiarComprobantes.
            if (diversos["DiversosVentasOsOc"] != null)
            {
                iDiversosVentasOsOc = bool.Parse(diversos["DiversosVentasOsOc"].ToString());
            }
            // One of three GanaGana keys. The descuentos flag and the divisa text are read near
            // the end, and the three are sent in separate positions.
            if (diversos["DiversosVentasGanaGana"] != null)
            {
                iDiversosVentasGanaGana = bool.Parse(diversos["DiversosVentasGanaGana"].ToString());
            }
            // Raw text adjacent to NCResguardo in the reply, this one first.
            if (diversos["DiversosVentasNCNoResguardo"] != null)
            {
                iDiversosVentasNCNoResguardo = diversos["DiversosVentasNCNoResguardo"].ToString();
            }
            // Raw text that follows NCNoResguardo and precedes the GanaGana flag.
            if (diversos["DiversosVentasNCResguardo"] != null)
            {
                iDiversosVentasNCResguardo = diversos["DiversosVentasNCResguardo"].ToString();
            }
            // Sent lowercased after FiltrarConSucursales.
            if (diversos["DiversosVentasComentariosNC"] != null)
            {
                iDiversosVentasComentariosNC = bool.Parse(diversos["DiversosVentasComentariosNC"].ToString());
            }
            // Sent lowercased after AtencionACot.
            if (diversos["DiversosVentasMotivoReimpresion"] != null)
            {
                iDiversosVentasMotivoReimpresion = bool.Parse(diversos["DiversosVentasMotivoReimpresion"].ToString());
            }
            // Sent lowercased after NoCancelarConFechaDifActual.
            if (diversos["DiversosVentasAtencionACot"] != null)
            {
                iDiversosVentasAtencionACot = bool.Parse(diversos["DiversosVentasAtencionACot"].ToString());
            }
            // Sent lowercased after CreditoCliCabecera.
            if (diversos["DiversosVentasReimprimirCompCancelado"] != null)
            {
                iDiversosVentasReimprimirCompCancelado = bool.Parse(diversos["DiversosVentasReimprimirCompCancelado"].ToString());
            }
            // Reaches the reply capitalized, among otherwise lowercased neighbours.
            if (diversos["DiversosVentasNoCancelarConFechaDifActual"] != null)
            {
                iDiversosVentasNoCancelarConFechaDifActual = bool.Parse(diversos["DiversosVentasNoCancelarConFechaDifActual"].ToString());
            }
            // Sent lowercased after AutorizaResguardos.
            if (diversos["DiversosVentasCreditoCliCabecera"] != null)
            {
                iDiversosVentasCreditoCliCabecera = bool.Parse(diversos["DiversosVentasCreditoCliCabecera"].ToString());
            }
            // Sent lowercased after NoCancelarResguardo.
            if (diversos["DiversosVentasAutorizaResguardos"] != null)
            {
                iDiversosVentasAutorizaResguardos = bool.Parse(diversos["DiversosVentasAutorizaResguardos"].ToString());
            }
            // Sent lowercased after ActualizarFechaHora.
            if (diversos["DiversosVentasNoCancelarResguardo"] != null)
            {
                iDiversosVentasNoCancelarResguardo = bool.Parse(diversos["DiversosVentasNoCancelarResguardo"].ToString());
            }
            // Sent lowercased after the integer UsarCuentaInventarioParaExistencia.
            if (diversos["DiversosVentasActualizarFechaHora"] != null)
            {
                iDiversosVentasActualizarFechaHora = bool.Parse(diversos["DiversosVentasActualizarFechaHora"].ToString());
            }
            // Sent lowercased after ValidarPrecioDescPermi.
            if (diversos["DiversosVentasCapturaFactCXC"] != null)
            {
                iDiversosVentasCapturaFactCXC = bool.Parse(diversos["DiversosVentasCapturaFactCXC"].ToString());
            }
            if (diversos["DiversosReasignarPagoFacturaCancelada"] != null)
            {
                iDiversosReasignarPagoFacturaCancelada = bool.Parse(diversos["DiversosReasignarPagoFacturaCancelada"].ToString());
            }
            // A separate key from ValidarPrecio, which is the third field of the reply; this one
            // sits after BloquearTrabajador.
            if (diversos["DiversosVentasValidarPrecioDescPermi"] != null)
            {
                iDiversosVentasValidarPrecioDescPermi = bool.Parse(diversos["DiversosVentasValidarPrecioDescPermi"].ToString());
            }
            // Sent lowercased after MostrarCobrador.
            if (diversos["DiversosVentasBloquearTrabajador"] != null)
            {
                iDiversosVentasBloquearTrabajador = bool.Parse(diversos["DiversosVentasBloquearTrabajador"].ToString());
            }
            // Sent lowercased after CapturarTipoCambio.
            if (diversos["DiversosVentasMostrarCobrador"] != null)
            {
                iDiversosVentasMostrarCobrador = bool.Parse(diversos["DiversosVentasMostrarCobrador"].ToString());
            }
            // Sent lowercased after ImprimirMatrizPuntos.
            if (diversos["DiversosVentasCapturarTipoCambio"] != null)
            {
                iDiversosVentasCapturarTipoCambio = bool.Parse(diversos["DiversosVentasCapturarTipoCambio"].ToString());
            }
            // Sent lowercased right after the CostoRenglonComprobantes text.
            if (diversos["DiversosVentasImprimirMatrizPuntos"] != null)
            {
                iDiversosVentasImprimirMatrizPuntos = bool.Parse(diversos["DiversosVentasImprimirMatrizPuntos"].ToString());
            }
            // Sent lowercased after HabilitarProduccion.
            if (diversos["DiversosVentasAlertarCopiado"] != null)
            {
                iDiversosVentasAlertarCopiado = bool.Parse(diversos["DiversosVentasAlertarCopiado"].ToString());
            }
            // Sent lowercased after SolicitaMotivoCancelacion.
            if (diversos["ContrasenaClienteImporte"] != null)
            {
                iContrasenaClienteImporte = bool.Parse(diversos["ContrasenaClienteImporte"].ToString());
            }
            // Sent lowercased after SiempreRojo.
            if (diversos["DiversosVentasSolicitaMotivoCancelacion"] != null)
            {
                iDiversosVentasSolicitaMotivoCancelacion = bool.Parse(diversos["DiversosVentasSolicitaMotivoCancelacion"].ToString());
            }
            // SiempreCero and SiempreRojo travel together in the reply, in this order.
            if (diversos["DiversosVentasSiempreCero"] != null)
            {
                iDiversosVentasSiempreCero = bool.Parse(diversos["DiversosVentasSiempreCero"].ToString());
            }
            // Sent lowercased right after SiempreCero.
            if (diversos["DiversosVentasSiempreRojo"] != null)
            {
                iDiversosVentasSiempreRojo = bool.Parse(diversos["DiversosVentasSiempreRojo"].ToString());
            }
            // int.Parse throws FormatException for empty text or text with decimals such as 3.0,
            // and OverflowException past the Int32 range. Only a null entry is skipped, so the
            // stored text must be a whole number.
            if (diversos["DiversosVentasCuentaCXCCompPend"] != null)
            {
                iDiversosVentasCuentaCXCCompPend = int.Parse(diversos["DiversosVentasCuentaCXCCompPend"].ToString());
            }
            // Reaches the reply capitalized, like the two authorization flags read next.
            if (diversos["DiversosVentasAutoCredInsuf"] != null)
            {
                iDiversosVentasAutoCredInsuf = bool.Parse(diversos["DiversosVentasAutoCredInsuf"].ToString());
            }
            // Capitalized in the reply, between AutoCredInsuf and AutCompVencidos.
            if (diversos["DiversosVentasAutoCredSuspendido"] != null)
            {
                iDiversosVentasAutoCredSuspendido = bool.Parse(diversos["DiversosVentasAutoCredSuspendido"].ToString());
            }
            // Capitalized, followed in the reply by the integer CuentaCXCCompPend.
            if (diversos["DiversosVentasAutCompVencidos"] != null)
            {
                iDiversosVentasAutCompVencidos = bool.Parse(diversos["DiversosVentasAutCompVencidos"].ToString());
            }
            // Reaches the reply capitalized. It is independent of the MaximoDescuento amount,
            // which is parsed later and sent lowercased far earlier in the message.
            if (diversos["DiversosVentasAutorizacionMaximoDescuento"] != null)
            {
                iDiversosVentasAutorizacionMaximoDescuento = bool.Parse(diversos["DiversosVentasAutorizacionMaximoDescuento"].ToString());
            }
            // Sent capitalized after VerificarCuentaVenta.
            if (diversos["DiversosVentasFacturaTicketsEmision"] != null)
            {
                iDiversosVentasFacturaTicketsEmision = bool.Parse(diversos["DiversosVentasFacturaTicketsEmision"].ToString());
            }
            // Sent capitalized after PredefinirVendedorTrabajador.
            if (diversos["DiversosVentasVerificarCuentaVenta"] != null)
            {
                iDiversosVentasVerificarCuentaVenta = bool.Parse(diversos["DiversosVentasVerificarCuentaVenta"].ToString());
            }
            // Sent capitalized after ImprimirConvenio.
            if (diversos["DiversosVentasPredefinirVendedorTrabajador"] != null)
            {
                iDiversosVentasPredefinirVendedorTrabajador = bool.Parse(diversos["DiversosVentasPredefinirVendedorTrabajador"].ToString());
            }
            // Sent capitalized right after the TextoRecordatorio text.
            if (diversos["DiversosVentasImprimirConvenio"] != null)
            {
                iDiversosVentasImprimirConvenio = bool.Parse(diversos["DiversosVentasImprimirConvenio"].ToString());
            }
            // Free text copied as is; it is followed in the reply by the capitalized
            // ImprimirConvenio flag.
            if (diversos["DiversosVentasTextoRecordatorio"] != null)
            {
                iDiversosVentasTextoRecordatorio = diversos["DiversosVentasTextoRecordatorio"].ToString();
            }
            // Raw text placed between CapturaFactCXC and the integer
            // UsarCuentaInventarioParaExistencia.
            if (diversos["DiversosVentasTipoCompAReimprimir"] != null)
            {
                iDiversosVentasTipoCompAReimprimir = diversos["DiversosVentasTipoCompAReimprimir"].ToString();
            }
            if (diversos["VentasActivarMargenUtilidad"] != null)
            {
                iVentasActivarMargenUtilidad = bool.Parse(diversos["VentasActivarMargenUtilidad"].ToString());
            }
            // Sent lowercased just before the margin flag VentasActivarMargenUtilidad.
            if (diversos["DiversosVentasNoCapturaLotes"] != null)
            {
                iDiversosVentasNoCapturaLotes = bool.Parse(diversos["DiversosVentasNoCapturaLotes"].ToString());
            }
            // Sent lowercased after CuentasInvePorTipo.
            if (diversos["DiversosVentasUsarCuentaInveTipoComprobante"] != null)
            {
                iDiversosVentasUsarCuentaInveTipoComprobante = bool.Parse(diversos["DiversosVentasUsarCuentaInveTipoComprobante"].ToString());
            }
            // Sent lowercased right after Beep.
            if (diversos["DiversosVentasCuentasInvePorTipo"] != null)
            {
                iDiversosVentasCuentasInvePorTipo = bool.Parse(diversos["DiversosVentasCuentasInvePorTipo"].ToString());
            }
            if (diversos["DiversosVentasBeep"] != null)
            {
                iDiversosVentasBeep = bool.Parse(diversos["DiversosVentasBeep"].ToString());
            }
            // Sent lowercased after BloquearMoneda.
            if (diversos["DiversosVentasNoActualizarTC"] != null)
            {
                iDiversosVentasNoActualizarTC = bool.Parse(diversos["DiversosVentasNoActualizarTC"].ToString());
            }
            // Sent lowercased after BloquearTipoCambio.
            if (diversos["DiversosVentasBloquearMoneda"] != null)
            {
                iDiversosVentasBloquearMoneda = bool.Parse(diversos["DiversosVentasBloquearMoneda"].ToString());
            }
            // Sent lowercased after NoVenderBajoCostoGlobal.
            if (diversos["DiversosVentasBloquearTipoCambio"] != null)
            {
                iDiversosVentasBloquearTipoCambio = bool.Parse(diversos["DiversosVentasBloquearTipoCambio"].ToString());
            }
            // A separate key from NoVenderBajoCosto; both are sent, in different positions.
            if (diversos["DiversosVentasNoVenderBajoCostoGlobal"] != null)
            {
                iDiversosVentasNoVenderBajoCostoGlobal = bool.Parse(diversos["DiversosVentasNoVenderBajoCostoGlobal"].ToString());
            }
            // Sent lowercased after HabilitarPagosParciales.
            if (diversos["DiversosVentasVerCostos"] != null)
            {
                iDiversosVentasVerCostos = bool.Parse(diversos["DiversosVentasVerCostos"].ToString());
            }
            // Sent lowercased right after the URL text.
            if (diversos["DiversosVentasHabilitarPagosParciales"] != null)
            {
                iDiversosVentasHabilitarPagosParciales = bool.Parse(diversos["DiversosVentasHabilitarPagosParciales"].ToString());
            }
            // Copied as text with no format check and sent between NoConversionesMoneda and
            // HabilitarPagosParciales.
            if (diversos["DiversosURLInternet"] != null)
            {
                iDiversosURLInternet = diversos["DiversosURLInternet"].ToString();
            }
            // Reaches the reply capitalized, just before the URL text.
            if (diversos["DiversosVentasNoConversionesMoneda"] != null)
            {
                iDiversosVentasNoConversionesMoneda = bool.Parse(diversos["DiversosVentasNoConversionesMoneda"].ToString());
            }
            // Sent lowercased right after NoAplicarPoticasMayVol.
            if (diversos["DiversosVentasSolicitarDatosMedicos"] != null)
            {
                iDiversosVentasSolicitarDatosMedicos = bool.Parse(diversos["DiversosVentasSolicitarDatosMedicos"].ToString());
            }
            // Reaches the reply capitalized, after the three anticipo integers.
            if (diversos["DiversosVentasImprimirClienteTicket"] != null)
            {
                iDiversosVentasImprimirClienteTicket = bool.Parse(diversos["DiversosVentasImprimirClienteTicket"].ToString());
            }
            // This integer and the two read next are sent consecutively, in this order. An empty
            // stored value throws FormatException, because only null is skipped.
            if (diversos["DiversosVentasCXCAnticipo"] != null)
            {
                iDiversosVentasCXCAnticipo = int.Parse(diversos["DiversosVentasCXCAnticipo"].ToString());
            }
            // Whole number only; a stored 12 is sent as 12.
            if (diversos["DiversosVentasConceptoAnticipo"] != null)
            {
                iDiversosVentasConceptoAnticipo = int.Parse(diversos["DiversosVentasConceptoAnticipo"].ToString());
            }
            // Last of the three consecutive anticipo integers in the reply.
            if (diversos["DiversosVentasConceptoAnticipoCancelacion"] != null)
            {
                iDiversosVentasConceptoAnticipoCancelacion = int.Parse(diversos["DiversosVentasConceptoAnticipoCancelacion"].ToString());
            }
            // Not inverted, unlike UtilizarVentanaAlmacenes, and sent capitalized.
            if (diversos["DiversosVentasUtilizarVentanaAlmacenesAlCancelar"] != null)
            {
                iDiversosVentasUtilizarVentanaAlmacenesAlCancelar = bool.Parse(diversos["DiversosVentasUtilizarVentanaAlmacenesAlCancelar"].ToString());
            }
            // Sent capitalized right after the VentanaIvenComprobantes text.
            if (diversos["DiversosVentasFiltrarTodoPorVendedor"] != null)
            {
                iDiversosVentasFiltrarTodoPorVendedor = bool.Parse(diversos["DiversosVentasFiltrarTodoPorVendedor"].ToString());
            }

            // Read through a separate lookup with company and branch 0 instead of the request's
            // ids, inside the transaction NHibernateHelper reports as current for
            // sm.currentDataBase. Whatever this call returns decides the pedimento flag regardless
            // of iEmpresa and iSucursal.
            object result = servicioBD.ObtenerDiversos(0, 0, "DiversosInventariosUtilizarControlExistenciadePedimento",
                                                       VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
            // The tests short-circuit left to right: null is rejected first, then empty text, and
            // only then is bool.Parse reached. A stored false falls to else; a stored text such as
            // yes throws FormatException.
            if (result != null && result.ToString() != "" && bool.Parse(result.ToString()) == true)
            {
                // Reached only when the stored value parses as true.
                iDiversosInventariosUtilizarControlExistenciadePedimento = true;
            }
            else
            {
                // Covers null, empty and false alike.
                iDiversosInventariosUtilizarControlExistenciadePedimento = false;
            }

            // Raw text placed after the pedimento flag and before FiltrarTodoPorVendedor.
            if (diversos["DiversosVentasVentanaIvenComprobantes"] != null)
            {
                iDiversosVentasVentanaIvenComprobantes = diversos["DiversosVentasVentanaIvenComprobantes"].ToString();
            }
            // Sent capitalized after FiltrarVendedorTrabajadorPorEmpresa's neighbour EditarCorreo,
            // which is capitalized too.
            if (diversos["DiversosVentasFiltrarVendedorTrabajadorPorEmpresa"] != null)
            {
                iDiversosVentasFiltrarVendedorTrabajadorPorEmpresa = bool.Parse(diversos["DiversosVentasFiltrarVendedorTrabajadorPorEmpresa"].ToString());
            }
            // Sent capitalized between ConsignadoObligatorio and
            // FiltrarVendedorTrabajadorPorEmpresa.
            if (diversos["DiversosVentasEditarCorreo"] != null)
            {
                iDiversosVentasEditarCorreo = bool.Parse(diversos["DiversosVentasEditarCorreo"].ToString());
            }
            // Sent capitalized right after PermiteMarcarSurtido.
            if (diversos["DiversosVentasConsignadoObligatorio"] != null)
            {
                iDiversosVentasConsignadoObligatorio = bool.Parse(diversos["DiversosVentasConsignadoObligatorio"].ToString());
            }
            // Sent capitalized. PermiteMarcarSurtidoFacturas, read further down, is a separate key
            // that is sent lowercased.
            if (diversos["DiversosVentasPermiteMarcarSurtido"] != null)
            {
                iDiversosVentasPermiteMarcarSurtido = bool.Parse(diversos["DiversosVentasPermiteMarcarSurtido"].ToString());
            }
            // Sent lowercased; it is the last lowercased flag before the run of capitalized ones
            // that starts with PermiteMarcarSurtido.
            if (diversos["DiversosVentasNoDescRepetida"] != null)
            {
                iDiversosVentasNoDescRepetida = bool.Parse(diversos["DiversosVentasNoDescRepetida"].ToString());
            }
            // Sent lowercased after GrabarMemoriaTemporal.
            if (diversos["DiversosVentasNoCambiarCriterioCancelacion"] != null)
            {
                iDiversosVentasNoCambiarCriterioCancelacion = bool.Parse(diversos["DiversosVentasNoCambiarCriterioCancelacion"].ToString());
            }
            // Sent lowercased after FacturarPorPedidos.
            if (diversos["DiversosVentasGrabarMemoriaTemporal"] != null)
            {
                iDiversosVentasGrabarMemoriaTemporal = bool.Parse(diversos["DiversosVentasGrabarMemoriaTemporal"].ToString());
            }
            // Sent lowercased after UtilizarVentanaAlmacenesAlGrabar.
            if (diversos["DiversosVentasFacturarPorPedidos"] != null)
            {
                iDiversosVentasFacturarPorPedidos = bool.Parse(diversos["DiversosVentasFacturarPorPedidos"].ToString());
            }
            // Read as stored, with no inversion, unlike UtilizarVentanaAlmacenes.
            if (diversos["DiversosVentasUtilizarVentanaAlmacenesAlGrabar"] != null)
            {
                iDiversosVentasUtilizarVentanaAlmacenesAlGrabar = bool.Parse(diversos["DiversosVentasUtilizarVentanaAlmacenesAlGrabar"].ToString());
            }
            // Sent lowercased after BloquearFechaEmision.
            if (diversos["DiversosVentasConvertirMonedas"] != null)
            {
                iDiversosVentasConvertirMonedas = bool.Parse(diversos["DiversosVentasConvertirMonedas"].ToString());
            }
            // Sent lowercased right after the NotaCreditoIdPoliza text.
            if (diversos["DiversosVentasBloquearFechaEmision"] != null)
            {
                iDiversosVentasBloquearFechaEmision = bool.Parse(diversos["DiversosVentasBloquearFechaEmision"].ToString());
            }
            // Overwrites the default 0 even with empty text, because only a null entry is skipped.
            if (diversos["DiversosVentasNotaCreditoIdPoliza"] != null)
            {
                iDiversosVentasNotaCreditoIdPoliza = diversos["DiversosVentasNotaCreditoIdPoliza"].ToString();
            }
            // Sent lowercased immediately before NotaCreditoIdPoliza.
            if (diversos["DiversosVentasNotasCreditoPedirNumeroPoliza"] != null)
            {
                iDiversosVentasNotasCreditoPedirNumeroPoliza = bool.Parse(diversos["DiversosVentasNotasCreditoPedirNumeroPoliza"].ToString());
            }
            // A separate key from NoPermitirVenderSinExistencia; each is read and sent on its own.
            if (diversos["DiversosVentasNoVenderSinExistencia"] != null)
            {
                iDiversosVentasNoVenderSinExistencia = bool.Parse(diversos["DiversosVentasNoVenderSinExistencia"].ToString());
            }
            // Raw text that follows NoNotasCreditoArticulo in the reply.
            if (diversos["DiversosVentasNCInicioTipoComp"] != null)
            {
                iDiversosVentasNCInicioTipoComp = diversos["DiversosVentasNCInicioTipoComp"].ToString();
            }
            // Raw text sent after NoNotasCreditoSaldoCero.
            if (diversos["DiversosVentasNoNotasCreditoArticulo"] != null)
            {
                iDiversosVentasNoNotasCreditoArticulo = diversos["DiversosVentasNoNotasCreditoArticulo"].ToString();
            }
            // Sent lowercased after NoImprimirAlCancelar.
            if (diversos["DiversosVentasNCCapturaInicial"] != null)
            {
                iDiversosVentasNCCapturaInicial = bool.Parse(diversos["DiversosVentasNCCapturaInicial"].ToString());
            }
            // Sent lowercased right after NCCapturaInicial.
            if (diversos["DiversosVentasNoNotasCreditoSaldoCero"] != null)
            {
                iDiversosVentasNoNotasCreditoSaldoCero = bool.Parse(diversos["DiversosVentasNoNotasCreditoSaldoCero"].ToString());
            }
            // Sent lowercased after SolicitarDireccionEntrega.
            if (diversos["DiversosVentasNoImprimirAlCancelar"] != null)
            {
                iDiversosVentasNoImprimirAlCancelar = bool.Parse(diversos["DiversosVentasNoImprimirAlCancelar"].ToString());
            }
            // Sent lowercased right after the NoAplicaPara text.
            if (diversos["DiversosVentasSolicitarDireccionEntrega"] != null)
            {
                iDiversosVentasSolicitarDireccionEntrega = bool.Parse(diversos["DiversosVentasSolicitarDireccionEntrega"].ToString());
            }
            // Raw text placed between SeleccionarAtendio and SolicitarDireccionEntrega.
            if (diversos["DiversosVentasNoAplicaPara"] != null)
            {
                iDiversosVentasNoAplicaPara = diversos["DiversosVentasNoAplicaPara"].ToString();
            }
            // Sent lowercased after NoHabilitarPrecioBase.
            if (diversos["DiversosVentasSeleccionarAtendio"] != null)
            {
                iDiversosVentasSeleccionarAtendio = bool.Parse(diversos["DiversosVentasSeleccionarAtendio"].ToString());
            }
            // Sent lowercased after BloquearCuentaVenta.
            if (diversos["DiversosVentasNoHabilitarPrecioBase"] != null)
            {
                iDiversosVentasNoHabilitarPrecioBase = bool.Parse(diversos["DiversosVentasNoHabilitarPrecioBase"].ToString());
            }
            // Separate from the PrimerRegistro and Tiquet variants read later; all three are sent
            // in different positions.
            if (diversos["DiversosVentasBloquearCuentaVenta"] != null)
            {
                iDiversosVentasBloquearCuentaVenta = bool.Parse(diversos["DiversosVentasBloquearCuentaVenta"].ToString());
            }
            // Sent lowercased after RemisionesSoloParaFacturas.
            if (diversos["DiversosVentasAutorizaVenderSinExistencia"] != null)
            {
                iDiversosVentasAutorizaVenderSinExistencia = bool.Parse(diversos["DiversosVentasAutorizaVenderSinExistencia"].ToString());
            }
            // Sent lowercased after DescuentoNoAlertas.
            if (diversos["DiversosVentasRemisionesSoloParaFacturas"] != null)
            {
                iDiversosVentasRemisionesSoloParaFacturas = bool.Parse(diversos["DiversosVentasRemisionesSoloParaFacturas"].ToString());
            }
            // Raw text that follows AgruparDescuentos in the reply.
            if (diversos["DiversosVentasFormatoCantidad"] != null)
            {
                iDiversosVentasFormatoCantidad = diversos["DiversosVentasFormatoCantidad"].ToString();
            }
            // Sent lowercased right before the FormatoCantidad text.
            if (diversos["DiversosVentasAgruparDescuentos"] != null)
            {
                iDiversosVentasAgruparDescuentos = bool.Parse(diversos["DiversosVentasAgruparDescuentos"].ToString());
            }
            // Read before SolicitarCostoIdentificado but sent after it, which shows that only the
            // concatenation decides positions.
            if (diversos["DiversosVentasBuscarCostoIdentificado"] != null)
            {
                iDiversosVentasBuscarCostoIdentificado = bool.Parse(diversos["DiversosVentasBuscarCostoIdentificado"].ToString());
            }
            // Sent lowercased after NoCopiarComentario and before BuscarCostoIdentificado.
            if (diversos["DiversosVentasSolicitarCostoIdentificado"] != null)
            {
                iDiversosVentasSolicitarCostoIdentificado = bool.Parse(diversos["DiversosVentasSolicitarCostoIdentificado"].ToString());
            }
            // Sent lowercased after ImprimirUnaVez.
            if (diversos["DiversosVentasNoCopiarComentario"] != null)
            {
                iDiversosVentasNoCopiarComentario = bool.Parse(diversos["DiversosVentasNoCopiarComentario"].ToString());
            }
            // Sent lowercased after UltimoCosto.
            if (diversos["DiversosVentasImprimirUnaVez"] != null)
            {
                iDiversosVentasImprimirUnaVez = bool.Parse(diversos["DiversosVentasImprimirUnaVez"].ToString());
            }
            // Sent lowercased right after the FiltrosTiposComprobantesEnviar text.
            if (diversos["DiversosVentasUltimoCosto"] != null)
            {
                iDiversosVentasUltimoCosto = bool.Parse(diversos["DiversosVentasUltimoCosto"].ToString());
            }
            // Raw text placed after NoTotalesNegativos.
            if (diversos["DiversosVentasFiltrosTiposComprobantesEnviar"] != null)
            {
                iDiversosVentasFiltrosTiposComprobantesEnviar = diversos["DiversosVentasFiltrosTiposComprobantesEnviar"].ToString();
            }
            // Sent lowercased after PermitirTraspasoSinExistencia.
            if (diversos["DiversosVentasNoTotalesNegativos"] != null)
            {
                iDiversosVentasNoTotalesNegativos = bool.Parse(diversos["DiversosVentasNoTotalesNegativos"].ToString());
            }
            // Sent lowercased after SolicitarAutorizacionArticuloSinExistencia.
            if (diversos["DiversosVentasPermitirTraspasoSinExistencia"] != null)
            {
                iDiversosVentasPermitirTraspasoSinExistencia = bool.Parse(diversos["DiversosVentasPermitirTraspasoSinExistencia"].ToString());
            }
            // Sent lowercased right after the ConfiguracionCosto text.
            if (diversos["DiversosVentasSolicitarAutorizacionArticuloSinExistencia"] != null)
            {
                iDiversosVentasSolicitarAutorizacionArticuloSinExistencia = bool.Parse(diversos["DiversosVentasSolicitarAutorizacionArticuloSinExistencia"].ToString());
            }
            // Raw text that follows the MaximoDescuento amount in the reply.
            if (diversos["DiversosVentasConfiguracionCosto"] != null)
            {
                iDiversosVentasConfiguracionCosto = diversos["DiversosVentasConfiguracionCosto"].ToString();
            }
            // Unlike the integer reads, this guard also skips empty text, so both a missing and an
            // empty entry leave the amount at 0.
            if (diversos["DiversosVentasMaximoDescuento"] != null && !string.IsNullOrEmpty(diversos["DiversosVentasMaximoDescuento"].ToString()))
            {
                // decimal.Parse uses the server's current culture, and the reply prints the value
                // with the same culture's ToString. For example, 10.50 under a culture whose
                // decimal separator is a dot is parsed and sent back as 10.50, trailing zero kept.
                iDiversosVentasMaximoDescuento = decimal.Parse(diversos["DiversosVentasMaximoDescuento"].ToString());
            }
            // Sent lowercased between the FormatoPrecioBase text and the MaximoDescuento amount.
            if (diversos["DiversosVentasSolicitarDatosVisita"] != null)
            {
                iDiversosVentasSolicitarDatosVisita = bool.Parse(diversos["DiversosVentasSolicitarDatosVisita"].ToString());
            }
            // Raw text sent right after RemisionValidadCantidades.
            if (diversos["DiversosVentasFormatoPrecioBase"] != null)
            {
                iDiversosVentasFormatoPrecioBase = diversos["DiversosVentasFormatoPrecioBase"].ToString();
            }
            // The Resguardo variant read next is a separate key sent much later in the reply.
            if (diversos["DiversosVentasRemisionValidadCantidades"] != null)
            {
                iDiversosVentasRemisionValidadCantidades = bool.Parse(diversos["DiversosVentasRemisionValidadCantidades"].ToString());
            }
            // Sent lowercased right after SeriesHabilitaPrecio.
            if (diversos["DiversosVentasRemisionValidadCantidadesResguardo"] != null)
            {
                iDiversosVentasRemisionValidadCantidadesResguardo = bool.Parse(diversos["DiversosVentasRemisionValidadCantidadesResguardo"].ToString());
            }
            // Sent lowercased after ImprimirSinImportes.
            if (diversos["DiversosVentasSolicitarEnviarMercanciaTraspaso"] != null)
            {
                iDiversosVentasSolicitarEnviarMercanciaTraspaso = bool.Parse(diversos["DiversosVentasSolicitarEnviarMercanciaTraspaso"].ToString());
            }
            // Sent lowercased after EnviarCorreoConfirmacion.
            if (diversos["DiversosVentasImprimirSinImportes"] != null)
            {
                iDiversosVentasImprimirSinImportes = bool.Parse(diversos["DiversosVentasImprimirSinImportes"].ToString());
            }
            // Sent lowercased right after EnviarCorreo, the key read next.
            if (diversos["DiversosVentasEnviarCorreoConfirmacion"] != null)
            {
                iDiversosVentasEnviarCorreoConfirmacion = bool.Parse(diversos["DiversosVentasEnviarCorreoConfirmacion"].ToString());
            }
            // Sent lowercased after SolicitarAutorizacionEliminaPendiente.
            if (diversos["DiversosVentasEnviarCorreo"] != null)
            {
                iDiversosVentasEnviarCorreo = bool.Parse(diversos["DiversosVentasEnviarCorreo"].ToString());
            }
            // Sent lowercased after the EliminaRenglon flag, the reverse of the read order here.
            if (diversos["DiversosVentasSolicitarAutorizacionEliminaPendiente"] != null)
            {
                iDiversosVentasSolicitarAutorizacionEliminaPendiente = bool.Parse(diversos["DiversosVentasSolicitarAutorizacionEliminaPendiente"].ToString());
            }
            // Sent lowercased after EnviarCorreoTraspaso.
            if (diversos["DiversosVentasSolicitarAutorizacionEliminaRenglon"] != null)
            {
                iDiversosVentasSolicitarAutorizacionEliminaRenglon = bool.Parse(diversos["DiversosVentasSolicitarAutorizacionEliminaRenglon"].ToString());
            }
            // Sent lowercased after NoVenderBajoCosto.
            if (diversos["DiversosVentasEnviarCorreoTraspaso"] != null)
            {
                iDiversosVentasEnviarCorreoTraspaso = bool.Parse(diversos["DiversosVentasEnviarCorreoTraspaso"].ToString());
            }
            // Sent lowercased after MostrarVentanaCambio.
            if (diversos["DiversosVentasNoVenderBajoCosto"] != null)
            {
                iDiversosVentasNoVenderBajoCosto = bool.Parse(diversos["DiversosVentasNoVenderBajoCosto"].ToString());
            }
            // Sent lowercased after NoHabilitarCosto.
            if (diversos["DiversosVentasMostrarVentanaCambio"] != null)
            {
                iDiversosVentasMostrarVentanaCambio = bool.Parse(diversos["DiversosVentasMostrarVentanaCambio"].ToString());
            }
            // Sent lowercased after PredefinirCliente.
            if (diversos["DiversosVentasNoHabilitarCosto"] != null)
            {
                iDiversosVentasNoHabilitarCosto = bool.Parse(diversos["DiversosVentasNoHabilitarCosto"].ToString());
            }
            // Sent lowercased after TomarHoraEquipo.
            if (diversos["DiversosVentasPredefinirCliente"] != null)
            {
                iDiversosVentasPredefinirCliente = bool.Parse(diversos["DiversosVentasPredefinirCliente"].ToString());
            }
            // Sent lowercased after FiltrarVendedorTrabajadorPorCliente.
            if (diversos["DiversosVentasTomarHoraEquipo"] != null)
            {
                iDiversosVentasTomarHoraEquipo = bool.Parse(diversos["DiversosVentasTomarHoraEquipo"].ToString());
            }
            // Sent lowercased after SeleccionarCuentaVenta.
            if (diversos["DiversosVentasFiltrarVendedorTrabajadorPorCliente"] != null)
            {
                iDiversosVentasFiltrarVendedorTrabajadorPorCliente = bool.Parse(diversos["DiversosVentasFiltrarVendedorTrabajadorPorCliente"].ToString());
            }
            // Sent lowercased after SolicitarFormasPago.
            if (diversos["DiversosVentasSeleccionarCuentaVenta"] != null)
            {
                iDiversosVentasSeleccionarCuentaVenta = bool.Parse(diversos["DiversosVentasSeleccionarCuentaVenta"].ToString());
            }
            // Sent lowercased after NoPermitirNegativos.
            if (diversos["DiversosVentasSolicitarFormasPago"] != null)
            {
                iDiversosVentasSolicitarFormasPago = bool.Parse(diversos["DiversosVentasSolicitarFormasPago"].ToString());
            }
            // Sent lowercased after DespuesGrabarNuevaFactura.
            if (diversos["DiversosVentasNoPermitirNegativos"] != null)
            {
                iDiversosVentasNoPermitirNegativos = bool.Parse(diversos["DiversosVentasNoPermitirNegativos"].ToString());
            }
            // Sent lowercased after FiltrarVendedorTrabajador.
            if (diversos["DiversosVentasDespuesGrabarNuevaFactura"] != null)
            {
                iDiversosVentasDespuesGrabarNuevaFactura = bool.Parse(diversos["DiversosVentasDespuesGrabarNuevaFactura"].ToString());
            }
            // The ByCliente and ByEmpresa variants are separate keys, each with its own slot in
            // the reply.
            if (diversos["DiversosVentasFiltrarVendedorTrabajador"] != null)
            {
                iDiversosVentasFiltrarVendedorTrabajador = bool.Parse(diversos["DiversosVentasFiltrarVendedorTrabajador"].ToString());
            }
            // Sent lowercased after NoVenderLimiteCredito.
            if (diversos["DiversosVentasCapturaRapidaRenglones"] != null)
            {
                iDiversosVentasCapturaRapidaRenglones = bool.Parse(diversos["DiversosVentasCapturaRapidaRenglones"].ToString());
            }
            // Sent lowercased after CargaRapidaTiposComprobantes.
            if (diversos["DiversosVentasNoVenderLimiteCredito"] != null)
            {
                iDiversosVentasNoVenderLimiteCredito = bool.Parse(diversos["DiversosVentasNoVenderLimiteCredito"].ToString());
            }
            // Sent lowercased right after NoVenderPrecioBajo.
            if (diversos["DiversosVentasCargaRapidaTiposComprobantes"] != null)
            {
                iDiversosVentasCargaRapidaTiposComprobantes = bool.Parse(diversos["DiversosVentasCargaRapidaTiposComprobantes"].ToString());
            }
            // Sent lowercased directly after the DecimalesRedondear integer.
            if (diversos["DiversosVentasNoVenderPrecioBajo"] != null)
            {
                iDiversosVentasNoVenderPrecioBajo = bool.Parse(diversos["DiversosVentasNoVenderPrecioBajo"].ToString());
            }
            // A three-way choice: missing gives 2, empty text gives 2, and anything else is
            // parsed. A stored 4 yields 4, while a stored 2.5 throws FormatException.
            if (diversos["DiversosVentasDecimalesRedondear"] == null)
            {
                iDiversosVentasDecimalesRedondear = 2;
            }
            else if (diversos["DiversosVentasDecimalesRedondear"].ToString() != "")
            {
                // int.Parse also accepts a sign, so a stored -1 would be passed on as -1.
                iDiversosVentasDecimalesRedondear = int.Parse(diversos["DiversosVentasDecimalesRedondear"].ToString());
            }
            else
            {
                // Empty text lands here and gets the same default as a missing key.
                iDiversosVentasDecimalesRedondear = 2;
            }
            // Sent lowercased just before the DecimalesRedondear integer.
            if (diversos["DiversosVentasColocarFormaPago"] != null)
            {
                iDiversosVentasColocarFormaPago = bool.Parse(diversos["DiversosVentasColocarFormaPago"].ToString());
            }
            // Sent lowercased after RedondearCentavos.
            if (diversos["DiversosVentasNoPermitirFoliosMayores"] != null)
            {
                iDiversosVentasNoPermitirFoliosMayores = bool.Parse(diversos["DiversosVentasNoPermitirFoliosMayores"].ToString());
            }
            // Sent lowercased after ProponerRegistro.
            if (diversos["DiversosVentasRedondearCentavos"] != null)
            {
                iDiversosVentasRedondearCentavos = bool.Parse(diversos["DiversosVentasRedondearCentavos"].ToString());
            }
            // Sent lowercased after CambiarCantidad.
            if (diversos["DiversosVentasProponerRegistro"] != null)
            {
                iDiversosVentasProponerRegistro = bool.Parse(diversos["DiversosVentasProponerRegistro"].ToString());
            }
            // Sent lowercased after EnviarCorreoCancelado.
            if (diversos["DiversosVentasCambiarCantidad"] != null)
            {
                iDiversosVentasCambiarCantidad = bool.Parse(diversos["DiversosVentasCambiarCantidad"].ToString());
            }
            // Sent lowercased after AutorizacionRegenerar.
            if (diversos["DiversosVentasEnviarCorreoCancelado"] != null)
            {
                iDiversosVentasEnviarCorreoCancelado = bool.Parse(diversos["DiversosVentasEnviarCorreoCancelado"].ToString());
            }
            // Sent lowercased after SolicitarContrasenaElaborar.
            if (diversos["DiversosVentasAutorizacionRegenerar"] != null)
            {
                iDiversosVentasAutorizacionRegenerar = bool.Parse(diversos["DiversosVentasAutorizacionRegenerar"].ToString());
            }
            // Sent lowercased right after the inverted UtilizarVentanaAlmacenes flag.
            if (diversos["DiversosVentasSolicitarContrasenaElaborar"] != null)
            {
                iDiversosVentasSolicitarContrasenaElaborar = bool.Parse(diversos["DiversosVentasSolicitarContrasenaElaborar"].ToString());
            }
            // Inverted read: the reply carries the opposite of the stored flag. Both branches
            // write the local, so the default true matters only when the key is missing.
            if (diversos["DiversosVentasUtilizarVentanaAlmacenes"] != null)
            {
                // A stored True or true lands here; any other non-bool text throws before either
                // branch runs.
                if (bool.Parse(diversos["DiversosVentasUtilizarVentanaAlmacenes"].ToString()) == true)
                {
                    // A stored true is sent as false in the seventh field.
                    iDiversosVentasUtilizarVentanaAlmacenes = false;
                }
                else
                {
                    // A stored false is sent as true, the same result as a missing key.
                    iDiversosVentasUtilizarVentanaAlmacenes = true;
                }
            }
            // Sent lowercased as the sixth field, right before the inverted almacenes flag.
            if (diversos["DiversosVentasUtilizarCapturaRapida"] != null)
            {
                iDiversosVentasUtilizarCapturaRapida = bool.Parse(diversos["DiversosVentasUtilizarCapturaRapida"].ToString());
            }
            // Sent lowercased as the fifth field.
            if (diversos["DiversosVentasAutorizacionCambioFolio"] != null)
            {
                iDiversosVentasAutorizacionCambioFolio = bool.Parse(diversos["DiversosVentasAutorizacionCambioFolio"].ToString());
            }
            // Sent lowercased as the fourth field.
            if (diversos["DiversosVentasImprimirAlGuardar"] != null)
            {
                iDiversosVentasImprimirAlGuardar = bool.Parse(diversos["DiversosVentasImprimirAlGuardar"].ToString());
            }
            // Sent lowercased as the third field, right after UsarImporte.
            if (diversos["DiversosVentasValidarPrecio"] != null)
            {
                iDiversosVentasValidarPrecio = bool.Parse(diversos["DiversosVentasValidarPrecio"].ToString());
            }
            // Sent lowercased between FormatoCantidad and DescuentoSoloFacturas.
            if (diversos["DiversosVentasPermitirCantidadCero"] != null)
            {
                iDiversosVentasPermitirCantidadCero = bool.Parse(diversos["DiversosVentasPermitirCantidadCero"].ToString());
            }
            // Inverted like the almacenes flag; this value becomes the second field of the reply.
            if (diversos["DiversosVentasUsarImporte"] != null)
            {
                // A stored true turns into false in the reply.
                if (bool.Parse(diversos["DiversosVentasUsarImporte"].ToString()) == true)
                {
                    // Stored true, sent as false.
                    iDiversosVentasUsarImporte = false;
                }
                else
                {
                    // Stored false, sent as true, the same as when the key is absent.
                    iDiversosVentasUsarImporte = true;
                }
            }
            // Inverted; this value is the very first field after message:'. For example, stored
            // UsarDescuento True, UsarImporte absent and ValidarPrecio false make the message
            // begin false|true|false.
            if (diversos["DiversosVentasUsarDescuento"] != null)
            {
                // A stored true sends false as the first field.
                if (bool.Parse(diversos["DiversosVentasUsarDescuento"].ToString()) == true)
                {
                    // Stored true, first field false.
                    iDiversosVentasUsarDescuento = false;
                }
                else
                {
                    // Stored false, first field true.
                    iDiversosVentasUsarDescuento = true;
                }
            }
            // Sent lowercased after PermitirCantidadCero.
            if (diversos["DiversosVentasDescuentoSoloFacturas"] != null)
            {
                iDiversosVentasDescuentoSoloFacturas = bool.Parse(diversos["DiversosVentasDescuentoSoloFacturas"].ToString());
            }
            // Sent lowercased after DescuentoSoloFacturas.
            if (diversos["DiversosVentasDescuentoNoAlertas"] != null)
            {
                iDiversosVentasDescuentoNoAlertas = bool.Parse(diversos["DiversosVentasDescuentoNoAlertas"].ToString());
            }
            // Sent capitalized, just before SolicitarDatosMedicos.
            if (diversos["DiversosVentasNoAplicarPoticasMayVol"] != null)
            {
                iDiversosVentasNoAplicarPoticasMayVol = bool.Parse(diversos["DiversosVentasNoAplicarPoticasMayVol"].ToString());
            }
            // Distinct from PermiteMarcarSurtido, which is sent capitalized; this one is
            // lowercased and sits after CuentaCXCCompPend.
            if (diversos["DiversosVentasPermiteMarcarSurtidoFacturas"] != null)
            {
                iDiversosVentasPermiteMarcarSurtidoFacturas = bool.Parse(diversos["DiversosVentasPermiteMarcarSurtidoFacturas"].ToString());
            }
            // Sent lowercased immediately before the centavos integer read next.
            if (diversos["DiversosVentasAplicarRedondeoTotal"] != null)
            {
                iDiversosVentasAplicarRedondeoTotal = bool.Parse(diversos["DiversosVentasAplicarRedondeoTotal"].ToString());
            }
            // Whole number only; a stored 50 is sent as 50, and empty text throws because only
            // null is skipped.
            if (diversos["DiversosVentasAplicarRedondeoTotalCentavos"] != null)
            {
                iDiversosVentasAplicarRedondeoTotalCentavos = int.Parse(diversos["DiversosVentasAplicarRedondeoTotalCentavos"].ToString());
            }
            // Sent lowercased right after the centavos integer.
            if (diversos["DiversosVentasHabilitarProduccion"] != null)
            {
                iDiversosVentasHabilitarProduccion = bool.Parse(diversos["DiversosVentasHabilitarProduccion"].ToString());
            }
            // Sent lowercased after AlertarCopiado.
            if (diversos["DiversosVentasBloquearCuentaVentaPrimerRegistro"] != null)
            {
                iDiversosVentasBloquearCuentaVentaPrimerRegistro = bool.Parse(diversos["DiversosVentasBloquearCuentaVentaPrimerRegistro"].ToString());
            }
            // Sent capitalized, followed by TokenCosto, which is capitalized too.
            if (diversos["DiversosVentasSolicitarTokenCancelar"] != null)
            {
                iDiversosVentasSolicitarTokenCancelar = bool.Parse(diversos["DiversosVentasSolicitarTokenCancelar"].ToString());
            }
            // Sent capitalized just before the CostoRenglonComprobantes text.
            if (diversos["DiversosVentasTokenCosto"] != null)
            {
                iDiversosVentasTokenCosto = bool.Parse(diversos["DiversosVentasTokenCosto"].ToString());
            }
            // Raw text placed between TokenCosto and ImprimirMatrizPuntos.
            if (diversos["DiversosVentasCostoRenglonComprobantes"] != null)
            {
                iDiversosVentasCostoRenglonComprobantes = diversos["DiversosVentasCostoRenglonComprobantes"].ToString();
            }
            // The key is spelled DiversosVentaUsar, with Venta in the singular, and the lookup
            // must keep that text. The value is a whole number sent after TipoCompAReimprimir.
            if (diversos["DiversosVentaUsarCuentaInventarioParaExistencia"] != null)
            {
                iDiversosVentaUsarCuentaInventarioParaExistencia = int.Parse(diversos["DiversosVentaUsarCuentaInventarioParaExistencia"].ToString());
            }
            // Sent lowercased immediately before the FiltrarConSucursales text read next.
            if (diversos["DiversosVentasNofiltrarSucursalCopiaXPermiso"] != null)
            {
                iDiversosVentasNofiltrarSucursalCopiaXPermiso = bool.Parse(diversos["DiversosVentasNofiltrarSucursalCopiaXPermiso"].ToString());
            }
            // Raw text placed between NofiltrarSucursalCopiaXPermiso and ComentariosNC.
            if (diversos["DiversosVentasFiltrarConSucursales"] != null)
            {
                iDiversosVentasFiltrarConSucursales = diversos["DiversosVentasFiltrarConSucursales"].ToString();
            }
            // Sent lowercased right after ComentariosNC.
            if (diversos["DiversosVentasBloquearCuentaVentaTiquet"] != null)
            {
                iDiversosVentasBloquearCuentaVentaTiquet = bool.Parse(diversos["DiversosVentasBloquearCuentaVentaTiquet"].ToString());
            }
            // Sent lowercased after the GanaGana flag.
            if (diversos["DiversosVentasOcultarCopiarComprobantes"] != null)
            {
                iDiversosVentasOcultarCopiarComprobantes = bool.Parse(diversos["DiversosVentasOcultarCopiarComprobantes"].ToString());
            }
            // Sent lowercased after SolicitarFormasPagoTicket.
            if (diversos["DiversosVentasRelacionarOtrosComprobantes"] != null)
            {
                iDiversosVentasRelacionarOtrosComprobantes = bool.Parse(diversos["DiversosVentasRelacionarOtrosComprobantes"].ToString());
            }
            // Sent lowercased after AplicarPoliticas.
            if (diversos["DiversosVentasBloquearVendedor"] != null)
            {
                iDiversosVentasBloquearVendedor = bool.Parse(diversos["DiversosVentasBloquearVendedor"].ToString());
            }
            // Sent lowercased after EditarFormaPago.
            if (diversos["DiversosVentasNoF2Existencia"] != null)
            {
                iDiversosVentasNoF2Existencia = bool.Parse(diversos["DiversosVentasNoF2Existencia"].ToString());
            }
            // Whole number only; in the reply it follows the Mostrar flag read next.
            if (diversos["DiversosCuentaInventarioExistenciaConsultaporArticulos"] != null)
            {
                iDiversosCuentaInventarioExistenciaConsultaporArticulos = int.Parse(diversos["DiversosCuentaInventarioExistenciaConsultaporArticulos"].ToString());
            }
            // Sent lowercased, immediately before the integer read just above.
            if (diversos["DiversosMostrarExistenciaConsultaporArticulos"] != null)
            {
                iDiversosMostrarExistenciaConsultaporArticulos = bool.Parse(diversos["DiversosMostrarExistenciaConsultaporArticulos"].ToString());
            }
            // Sent capitalized, before the CostoAplicaValidacion text.
            if (diversos["DiversosVentasComisionesLinea"] != null)
            {
                iDiversosVentasComisionesLinea = bool.Parse(diversos["DiversosVentasComisionesLinea"].ToString());
            }
            // Sent lowercased; the TcAplicaNumPersona text read next is sent a field later, after
            // RepPagados.
            if (diversos["DiversosVentasPedirNumPersonas"] != null)
            {
                iDiversosVentasPedirNumPersonas = bool.Parse(diversos["DiversosVentasPedirNumPersonas"].ToString());
            }
            // Raw text placed between RepPagados and NoLimpiarDescuentosenDetalle.
            if (diversos["DiversosVentasTcAplicaNumPersona"] != null)
            {
                iDiversosVentasTcAplicaNumPersona = diversos["DiversosVentasTcAplicaNumPersona"].ToString();
            }
            // Sent lowercased after TcAplicaNumPersona.
            if (diversos["DiversosVentasNoLimpiarDescuentosenDetalle"] != null)
            {
                iDiversosVentasNoLimpiarDescuentosenDetalle = bool.Parse(diversos["DiversosVentasNoLimpiarDescuentosenDetalle"].ToString());
            }
            // Sent lowercased before the EsquemasExtrasFormaPago text.
            if (diversos["DiversosVentasNoPermitirVenderSinExistencia"] != null)
            {
                iDiversosVentasNoPermitirVenderSinExistencia = bool.Parse(diversos["DiversosVentasNoPermitirVenderSinExistencia"].ToString());
            }
            // Sent lowercased, followed by the SalidasPedimentoPor text.
            if (diversos["DiversosVentasUtilizarControlPedimentosSCI"] != null)
            {
                iDiversosVentasUtilizarControlPedimentosSCI = bool.Parse(diversos["DiversosVentasUtilizarControlPedimentosSCI"].ToString());
            }
            // Raw text placed between UtilizarControlPedimentosSCI and
            // AgruparPedimentosEnImpresion.
            if (diversos["DiversosVentasSalidasPedimentoPor"] != null)
            {
                iDiversosVentasSalidasPedimentoPor = diversos["DiversosVentasSalidasPedimentoPor"].ToString();
            }
            // Sent capitalized; the Documentos text read next follows it directly.
            if (diversos["DiversosVentasAgruparPedimentosEnImpresion"] != null)
            {
                iDiversosVentasAgruparPedimentosEnImpresion = bool.Parse(diversos["DiversosVentasAgruparPedimentosEnImpresion"].ToString());
            }
            // Raw text that follows the capitalized AgruparPedimentosEnImpresion flag.
            if (diversos["DiversosVentasAgruparPedimentosDocumentos"] != null)
            {
                iDiversosVentasAgruparPedimentosDocumentos = diversos["DiversosVentasAgruparPedimentosDocumentos"].ToString();
            }
            // Raw text sent after AgruparPedimentosDocumentos and before
            // RecalcularImporteAntesGuardar.
            if (diversos["DiversosVentasAutorizacionDiasVencimientoConceptosExcluir"] != null)
            {
                iDiversosVentasAutorizacionDiasVencimientoConceptosExcluir = diversos["DiversosVentasAutorizacionDiasVencimientoConceptosExcluir"].ToString();
            }
            // The key begins DiversosVenta, in the singular. The value is sent capitalized, after
            // RecalcularImporteAntesGuardar.
            if (diversos["DiversosVentaOcultarUsoAutorizacion"] != null)
            {
                iDiversosVentaOcultarUsoAutorizacion = bool.Parse(diversos["DiversosVentaOcultarUsoAutorizacion"].ToString());
            }
            // Sent capitalized after OcultarUsoAutorizacion.
            if (diversos["DiversosVentasBotonForzarEncendido"] != null)
            {
                iDiversosVentasBotonForzarEncendido = bool.Parse(diversos["DiversosVentasBotonForzarEncendido"].ToString());
            }
            // Sent capitalized before the divisa text.
            if (diversos["DiversosVentasGanaGanaDescuentos"] != null)
            {
                iDiversosVentasGanaGanaDescuentos = bool.Parse(diversos["DiversosVentasGanaGanaDescuentos"].ToString());
            }
            // Replaces the Puntos default with any non-null stored text, empty included.
            if (diversos["DiversosVentasGanaGanaDivisa"] != null)
            {
                iDiversosVentasGanaGanaDivisa = diversos["DiversosVentasGanaGanaDivisa"].ToString();
            }
            // Sent capitalized as the last field, directly before the closing quote and brace.
            if (diversos["DiversosVentasSolicitarsiesentregaPornuestracuenta"] != null)
            {
                iDiversosVentasSolicitarsiesentregaPornuestracuenta = bool.Parse(diversos["DiversosVentasSolicitarsiesentregaPornuestracuenta"].ToString());
            }


            // Fields are positional and pipe-separated, starting right after message:' and ending
            // before '}, with no trailing pipe. Inserting, removing or reordering any term shifts
            // every later field. The text uses JavaScript object-literal style: the key success is
            // unquoted and the message is in single quotes. Booleans that are lowercased read true
            // or false, the others read True or False, and integers and decimals print with
            // ToString. Text values go in unchanged, except CompsSolCancelacion, which is
            // lowercased.
            return new JsonDataResult("{success:true,message:'" +
            iDiversosVentasUsarDescuento.ToString().ToLower() + "|" +
            iDiversosVentasUsarImporte.ToString().ToLower() + "|" +
            iDiversosVentasValidarPrecio.ToString().ToLower() + "|" +
            iDiversosVentasImprimirAlGuardar.ToString().ToLower() + "|" +
            iDiversosVentasAutorizacionCambioFolio.ToString().ToLower() + "|" +
            iDiversosVentasUtilizarCapturaRapida.ToString().ToLower() + "|" +
            iDiversosVentasUtilizarVentanaAlmacenes.ToString().ToLower() + "|" +
            iDiversosVentasSolicitarContrasenaElaborar.ToString().ToLower() + "|" +
            iDiversosVentasAutorizacionRegenerar.ToString().ToLower() + "|" +
            iDiversosVentasEnviarCorreoCancelado.ToString().ToLower() + "|" +
            iDiversosVentasCambiarCantidad.ToString().ToLower() + "|" +
            iDiversosVentasProponerRegistro.ToString().ToLower() + "|" +
            iDiversosVentasRedondearCentavos.ToString().ToLower() + "|" +
            iDiversosVentasNoPermitirFoliosMayores.ToString().ToLower() + "|" +
            iDiversosVentasColocarFormaPago.ToString().ToLower() + "|" +
            iDiversosVentasDecimalesRedondear.ToString() + "|" +
            iDiversosVentasNoVenderPrecioBajo.ToString().ToLower() + "|" +
            iDiversosVentasCargaRapidaTiposComprobantes.ToString().ToLower() + "|" +
            iDiversosVentasNoVenderLimiteCredito.ToString().ToLower() + "|" +
            iDiversosVentasCapturaRapidaRenglones.ToString().ToLower() + "|" +
            iDiversosVentasFiltrarVendedorTrabajador.ToString().ToLower() + "|" +
            iDiversosVentasDespuesGrabarNuevaFactura.ToString().ToLower() + "|" +
            iDiversosVentasNoPermitirNegativos.ToString().ToLower() + "|" +
            iDiversosVentasSolicitarFormasPago.ToString().ToLower() + "|" +
            iDiversosVentasSeleccionarCuentaVenta.ToString().ToLower() + "|" +
            iDiversosVentasFiltrarVendedorTrabajadorPorCliente.ToString().ToLower() + "|" +
            iDiversosVentasTomarHoraEquipo.ToString().ToLower() + "|" +
            iDiversosVentasPredefinirCliente.ToString().ToLower() + "|" +
            iDiversosVentasNoHabilitarCosto.ToString().ToLower() + "|" +
            iDiversosVentasMostrarVentanaCambio.ToString().ToLower() + "|" +
            iDiversosVentasNoVenderBajoCosto.ToString().ToLower() + "|" +
            iDiversosVentasEnviarCorreoTraspaso.ToString().ToLower() + "|" +
            iDiversosVentasSolicitarAutorizacionEliminaRenglon.ToString().ToLower() + "|" +
            iDiversosVentasSolicitarAutorizacionEliminaPendiente.ToString().ToLower() + "|" +
            iDiversosVentasEnviarCorreo.ToString().ToLower() + "|" +
            iDiversosVentasEnviarCorreoConfirmacion.ToString().ToLower() + "|" +
            iDiversosVentasImprimirSinImportes.ToString().ToLower() + "|" +
            iDiversosVentasSolicitarEnviarMercanciaTraspaso.ToString().ToLower() + "|" +
            iDiversosVentasRemisionValidadCantidades.ToString().ToLower() + "|" +
            iDiversosVentasFormatoPrecioBase + "|" +
            iDiversosVentasSolicitarDatosVisita.ToString().ToLower() + "|" +
            iDiversosVentasMaximoDescuento.ToString().ToLower() + "|" +
            iDiversosVentasConfiguracionCosto + "|" +
            iDiversosVentasSolicitarAutorizacionArticuloSinExistencia.ToString().ToLower() + "|" +
            iDiversosVentasPermitirTraspasoSinExistencia.ToString().ToLower() + "|" +
            iDiversosVentasNoTotalesNegativos.ToString().ToLower() + "|" +
            iDiversosVentasFiltrosTiposComprobantesEnviar + "|" +
            iDiversosVentasUltimoCosto.ToString().ToLower() + "|" +
            iDiversosVentasImprimirUnaVez.ToString().ToLower() + "|" +
            iDiversosVentasNoCopiarComentario.ToString().ToLower() + "|" +
            iDiversosVentasSolicitarCostoIdentificado.ToString().ToLower() + "|" +
            iDiversosVentasBuscarCostoIdentificado.ToString().ToLower() + "|" +
            iDiversosVentasAgruparDescuentos.ToString().ToLower() + "|" +
            iDiversosVentasFormatoCantidad + "|" +
            iDiversosVentasPermitirCantidadCero.ToString().ToLower() + "|" +
            iDiversosVentasDescuentoSoloFacturas.ToString().ToLower() + "|" +
            iDiversosVentasDescuentoNoAlertas.ToString().ToLower() + "|" +
            iDiversosVentasRemisionesSoloParaFacturas.ToString().ToLower() + "|" +
            iDiversosVentasAutorizaVenderSinExistencia.ToString().ToLower() + "|" +
            iDiversosVentasBloquearCuentaVenta.ToString().ToLower() + "|" +
            iDiversosVentasNoHabilitarPrecioBase.ToString().ToLower() + "|" +
            iDiversosVentasSeleccionarAtendio.ToString().ToLower() + "|" +
            iDiversosVentasNoAplicaPara + "|" +
            iDiversosVentasSolicitarDireccionEntrega.ToString().ToLower() + "|" +
            iDiversosVentasNoImprimirAlCancelar.ToString().ToLower() + "|" +
            iDiversosVentasNCCapturaInicial.ToString().ToLower() + "|" +
            iDiversosVentasNoNotasCreditoSaldoCero.ToString().ToLower() + "|" +
            iDiversosVentasNoNotasCreditoArticulo + "|" +
            iDiversosVentasNCInicioTipoComp + "|" +
            iDiversosVentasNoVenderSinExistencia.ToString().ToLower() + "|" +
            iDiversosVentasNotasCreditoPedirNumeroPoliza.ToString().ToLower() + "|" +
            iDiversosVentasNotaCreditoIdPoliza + "|" +
            iDiversosVentasBloquearFechaEmision.ToString().ToLower() + "|" +
            iDiversosVentasConvertirMonedas.ToString().ToLower() + "|" +
            iDiversosVentasUtilizarVentanaAlmacenesAlGrabar.ToString().ToLower() + "|" +
            iDiversosVentasFacturarPorPedidos.ToString().ToLower() + "|" +
            iDiversosVentasGrabarMemoriaTemporal.ToString().ToLower() + "|" +
            iDiversosVentasNoCambiarCriterioCancelacion.ToString().ToLower() + "|" +
            iDiversosVentasNoDescRepetida.ToString().ToLower() + "|" +
            iDiversosVentasPermiteMarcarSurtido.ToString() + "|" +
            iDiversosVentasConsignadoObligatorio.ToString() + "|" +
            iDiversosVentasEditarCorreo.ToString() + "|" +
            iDiversosVentasFiltrarVendedorTrabajadorPorEmpresa.ToString() + "|" +
            iDiversosInventariosUtilizarControlExistenciadePedimento.ToString().ToLower() + "|" +
            iDiversosVentasVentanaIvenComprobantes + "|" +
            iDiversosVentasFiltrarTodoPorVendedor.ToString() + "|" +
            iDiversosVentasUtilizarVentanaAlmacenesAlCancelar.ToString() + "|" +
            iDiversosVentasNoAplicarPoticasMayVol.ToString() + "|" +
            iDiversosVentasSolicitarDatosMedicos.ToString().ToLower() + "|" +
            iDiversosVentasCXCAnticipo.ToString() + "|" +
            iDiversosVentasConceptoAnticipo.ToString() + "|" +
            iDiversosVentasConceptoAnticipoCancelacion.ToString() + "|" +
            iDiversosVentasImprimirClienteTicket.ToString() + "|" +
            iDiversosVentasNoConversionesMoneda.ToString() + "|" +
            iDiversosURLInternet + "|" +
            iDiversosVentasHabilitarPagosParciales.ToString().ToLower() + "|" +
            iDiversosVentasVerCostos.ToString().ToLower() + "|" +
            iDiversosVentasNoVenderBajoCostoGlobal.ToString().ToLower() + "|" +
            iDiversosVentasBloquearTipoCambio.ToString().ToLower() + "|" +
            iDiversosVentasBloquearMoneda.ToString().ToLower() + "|" +
            iDiversosVentasNoActualizarTC.ToString().ToLower() + "|" +
            iDiversosVentasBeep.ToString().ToLower() + "|" +
            iDiversosVentasCuentasInvePorTipo.ToString().ToLower() + "|" +
            iDiversosVentasUsarCuentaInveTipoComprobante.ToString().ToLower() + "|" +
            iDiversosVentasNoCapturaLotes.ToString().ToLower() + "|" +
            iVentasActivarMargenUtilidad.ToString().ToLower() + "|" +
            iDiversosVentasTextoRecordatorio + "|" +
            iDiversosVentasImprimirConvenio.ToString() + "|" +
            iDiversosVentasPredefinirVendedorTrabajador.ToString() + "|" +
            iDiversosVentasVerificarCuentaVenta.ToString() + "|" +
            iDiversosVentasFacturaTicketsEmision.ToString() + "|" +
            iDiversosVentasAutorizacionMaximoDescuento.ToString() + "|" +
            iDiversosVentasAutoCredInsuf.ToString() + "|" +
            iDiversosVentasAutoCredSuspendido.ToString() + "|" +
            iDiversosVentasAutCompVencidos.ToString() + "|" +
            iDiversosVentasCuentaCXCCompPend.ToString() + "|" +
            iDiversosVentasPermiteMarcarSurtidoFacturas.ToString().ToLower() + "|" +
            iDiversosVentasSiempreCero.ToString().ToLower() + "|" +
            iDiversosVentasSiempreRojo.ToString().ToLower() + "|" +
            iDiversosVentasSolicitaMotivoCancelacion.ToString().ToLower() + "|" +
            iContrasenaClienteImporte.ToString().ToLower() + "|" +
            iDiversosVentasAplicarRedondeoTotal.ToString().ToLower() + "|" +
            iDiversosVentasAplicarRedondeoTotalCentavos.ToString() + "|" +
            iDiversosVentasHabilitarProduccion.ToString().ToLower() + "|" +
            iDiversosVentasAlertarCopiado.ToString().ToLower() + "|" +
            iDiversosVentasBloquearCuentaVentaPrimerRegistro.ToString().ToLower() + "|" +
            iDiversosVentasSolicitarTokenCancelar.ToString() + "|" +
            iDiversosVentasTokenCosto.ToString() + "|" +
            iDiversosVentasCostoRenglonComprobantes + "|" +
            iDiversosVentasImprimirMatrizPuntos.ToString().ToLower() + "|" +
            iDiversosVentasCapturarTipoCambio.ToString().ToLower() + "|" +
            iDiversosVentasMostrarCobrador.ToString().ToLower() + "|" +
            iDiversosVentasBloquearTrabajador.ToString().ToLower() + "|" +
            iDiversosVentasValidarPrecioDescPermi.ToString().ToLower() + "|" +
            iDiversosVentasCapturaFactCXC.ToString().ToLower() + "|" +
            iDiversosVentasTipoCompAReimprimir + "|" +
            iDiversosVentaUsarCuentaInventarioParaExistencia.ToString() + "|" +
            iDiversosVentasActualizarFechaHora.ToString().ToLower() + "|" +
            iDiversosVentasNoCancelarResguardo.ToString().ToLower() + "|" +
            iDiversosVentasAutorizaResguardos.ToString().ToLower() + "|" +
            iDiversosVentasCreditoCliCabecera.ToString().ToLower() + "|" +
            iDiversosVentasReimprimirCompCancelado.ToString().ToLower() + "|" +
            iDiversosVentasNoCancelarConFechaDifActual.ToString() + "|" +
            iDiversosVentasAtencionACot.ToString().ToLower() + "|" +
            iDiversosVentasMotivoReimpresion.ToString().ToLower() + "|" +
            iDiversosVentasNofiltrarSucursalCopiaXPermiso.ToString().ToLower() + "|" +
            iDiversosVentasFiltrarConSucursales + "|" +
            iDiversosVentasComentariosNC.ToString().ToLower() + "|" +
            iDiversosVentasBloquearCuentaVentaTiquet.ToString().ToLower() + "|" +
            iDiversosVentasNCNoResguardo + "|" +
            iDiversosVentasNCResguardo + "|" +
            iDiversosVentasGanaGana.ToString().ToLower() + "|" +
            iDiversosVentasOcultarCopiarComprobantes.ToString().ToLower() + "|" +
            iDiversosVentasOsOc.ToString().ToLower() + "|" +
            iDiversosVentasFpMoneda.ToString().ToLower() + "|" +
            iDiversosVentasCopComnVeces.ToString().ToLower() + "|" +
            iDiversosVentasImprimirMatrizPuntosPDF.ToString().ToLower() + "|" +
            iDiversosVentasTipoCompAplicaImpresora + "|" +
            iDiversosVentasEnviarFormaPagoCorteCaja.ToString().ToLower() + "|" +
            iDiversosVentasPedimentoEnBaseSerie.ToString().ToLower() + "|" +
            iDiversosVentasRequiereConsignado.ToString().ToLower() + "|" +
            iDiversosVentasSolicitarFormasPagoTicket.ToString().ToLower() + "|" +
            iDiversosVentasRelacionarOtrosComprobantes.ToString().ToLower() + "|" +
            iDiversosMostrarExistenciaConsultaporArticulos.ToString().ToLower() + "|" +
            iDiversosCuentaInventarioExistenciaConsultaporArticulos.ToString() + "|" +
            iDiversosVentasNoClientesEscribir.ToString() + "|" +
            iDiversosVentasNoInveCopiar.ToString() + "|" +
            iDiversosVentasNoBackOrder.ToString().ToLower() + "|" +
            iDiversosVentasFormatoDescuento + "|" +
            iDiversosVentasAnticipoNoCredito.ToString().ToLower() + "|" +
            iDiversosVentasNoModificaSolicitudPedido.ToString().ToLower() + "|" +
            iDiversosVentasCantidadPredefinida + "|" +
            iDiversosVentasTipoCompNoAutomatico + "|" +
            iDiversosVentasActualizaTC.ToString().ToLower() + "|" +
            iDiversosVentasConsignadoOpcional.ToString().ToLower() + "|" +
            iDiversosVentasClienteConsignado + "|" +
            iDiversosVentasSeriesHabilitaPrecio + "|" +
            iDiversosVentasRemisionValidadCantidadesResguardo.ToString().ToLower() + "|" +
            iDiversosVentasPedirVehiculoChoferEnTraspaso.ToString().ToLower() + "|" +
            iDiversosVentasComisionesLinea.ToString() + "|" +
            iDiversosVentasCostoAplicaValidacion + "|" +
            iDiversosVentasNoRfcExtranjero.ToString() + "|" +
            iDiversosVentasNoTasaIVA.ToString() + "|" +
            iDiversosVentasRemisionValidarImportes.ToString() + "|" +
            iDiversosVentasGeneraDistanciaDuraciondeRuta.ToString() + "|" +
            iDiversosVentasValidarMapa.ToString() + "|" +
            iDiversosVentasTipoCompMensajeVenta + "|" +
            iDiversosVentasTextoMensajeVenta + "|" +
            iDiversosVentasControlDescuentos.ToString().ToLower() + "|" +
            iDiversosVentasConsignadoAPorDetalle.ToString().ToLower() + "|" +
            iDiversosVentasInfoAduaneraExistencia.ToString().ToLower() + "|" +
            iDiversosVentasBuscarUltimoCostoCompra.ToString().ToLower() + "|" +
            iDiversosVentasNcSolicitaRemision.ToString().ToLower() + "|" +
            iDiversosVentasPedirNumPersonas.ToString().ToLower() + "|" +
            iDiversosVentasRepPagados.ToString().ToLower() + "|" +
            iDiversosVentasTcAplicaNumPersona + "|" +
            iDiversosVentasNoLimpiarDescuentosenDetalle.ToString().ToLower() + "|" +
            iDiversosVentasCambiarConversion.ToString().ToLower() + "|" +
            iDiversosVentasMargenCambiarConversion + "|" +
            iDiversosVentasAplicarPoliticas.ToString().ToLower() + "|" +
            iDiversosVentasBloquearVendedor.ToString().ToLower() + "|" +
            iDiversosVentasNoPermitirVenderSinExistencia.ToString().ToLower() + "|" +
            iDiversosVentasEsquemasExtrasFormaPago + "|" +
            iDiversosVentasAlertaCambioCuenta.ToString().ToLower() + "|" +
            iDiversosVentasEnviarSolCanUsuario.ToString().ToLower() + "|" +
            iDiversosVentasCompsSolCancelacion.ToLower() + "|" +
            iDiversosVentasMostrarCampoExportacion.ToString().ToLower() + "|" +
            iDiversosVentasAdjuntDocsEnviarSolCanUsuario.ToString().ToLower() + "|" +
            iDiversosVentasBloquearCondicionPago.ToString().ToLower() + "|" +
            iDiversosVentasSelCuentaVentaByCliente.ToString().ToLower() + "|" +
            iDiversosVentasNoContadoCredito.ToString().ToLower() + "|" +
            iDiversosVentasNoContadoCreditoDias + "|" +
            iDiversosVentasEditarFormaPago.ToString().ToLower() + "|" +
            iDiversosVentasNoF2Existencia.ToString().ToLower() + "|" +
            iDiversosVentasConfirmaciones.ToString().ToLower() + "|" +
            iDiversosVentasNoModificaPrecioBase.ToString().ToLower() + "|" +
            iDiversosVentasEnviarFormaPagoCorteCajaTipos + "|" +
            iDiversosVentasUtilizarControlPedimentosSCI.ToString().ToLower() + "|" +
            iDiversosVentasSalidasPedimentoPor + "|" +
            iDiversosVentasAgruparPedimentosEnImpresion.ToString() + "|" +
            iDiversosVentasAgruparPedimentosDocumentos + "|" +
            iDiversosVentasAutorizacionDiasVencimientoConceptosExcluir + "|" +
            iDiversosVentasRecalcularImporteAntesGuardar.ToString() + "|" +
            iDiversosVentaOcultarUsoAutorizacion.ToString() + "|" +
            iDiversosVentasBotonForzarEncendido.ToString() + "|" +
            iDiversosVentasGanaGanaDescuentos.ToString() + "|" +
            iDiversosVentasGanaGanaDivisa + "|" +
            iDiversosVentasSolicitarsiesentregaPornuestracuenta.ToString() + "'}");
        }
    }
}

/*
 * Reads the purchasing configuration of one company and branch and returns it to the client as a
 * single pipe-separated string. The action gets two configuration services from the Spring
 * application context by object name. It loads the branch's settings as a Hashtable and turns each
 * entry into a bool, int, decimal or string, with a fixed fallback when the key is absent. One
 * extra setting is read for company 0 and branch 0, and a global configuration record is fetched
 * by field name, company and branch. The converted values are joined in a fixed order into the
 * message of a JSON-like result, so the client reads them by position, not by name.
 */
using System.Collections;
using System.Data.SqlClient;
using System.Web.Mvc;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Controllers
{
public partial class ComprasController : SuperAdminController
{

		/// <summary>
		/// Returns the purchasing settings of branch iSucursal in company iEmpresa. Every read goes
		/// through ObtenerDiversos on one of the two services. A malformed stored value, such as a
		/// flag saved as "1" or "yes", makes bool.Parse or int.Parse throw, so the action fails
		/// instead of using a default.
		/// </summary>
		[TransaccionSinBloqueos]
		public ActionResult ObtenerConfiguracionesSL(int iEmpresa, int iSucursal)
		{
			// Both services below are looked up by object name in this context, so renaming a
			// definition in the Spring configuration breaks this action at run time rather than at
			// compile time.
			Spring.Context.IApplicationContext contexto =
			      Spring.Context.Support.ContextRegistry.GetContext();
			// The direct cast throws InvalidCastException if the object named ServiciosBaseDatos
			// does not implement IServiciosBaseDatos. This service supplies both the per-branch
			// Hashtable and the company-0 lookup further down.
			IServiciosBaseDatos __servicioInfraestructura =
			      (IServiciosBaseDatos)((Spring.Objects.Factory.IObjectFactory)contexto).GetObject("ServiciosBaseDatos");
			SqlTransaction myTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
			// Unlike the cast above, as yields null when the object has the wrong type. A
			// misconfigured ServiciosConfiguracionGlobal therefore shows up only later, as a
			// NullReferenceException when ObtenerDiversos is called on it.
			IServiciosConfiguracionGlobal servicioConfGlobal = ((Spring.Objects.Factory.IObjectFactory)contexto).GetObject("ServiciosConfiguracionGlobal") as IServiciosConfiguracionGlobal;

			// Every local in this block is reassigned from conf below, so these initializers do
			// not decide the response; what a missing key produces is set by each parsing
			// expression. The three flags initialized to true here are also the three whose
			// parsing expressions yield true for a missing key.
			bool DiversosComprasProvCargoExtraObligatorio = false;
			bool DiversosComprasPideOdometroAlCancelar = false;
			bool DiversosComprasNoProvEscribir = false;
			bool DiversosComprasMovCXPFechaFacturaProv = false;
			bool DiversosComprasNoRepetirFacturaProveedor = false;
			bool DiversosComprasDesmarcarPrecioCantidad = false;
			bool DiversosComprasNoCancelarConFechaMenorMayor = false;
			bool DiversosComprasNoGuardarConValesAbierto = false;
			bool DiversosComprasSolicitaDatos33 = false;
			bool DiversosComprasNoGuardarSinCompOrigConfigurado = false;
			bool DiversosCompraAtencionAOC = false;
			bool DiversosComprasHabilitarFacturaProvOC = false;
			bool DiversosComprasFechaEntregaObligatoria = false;
			bool DiversosComprasOcultarColPrecioSug = false;
			bool DiversosComprasOcultarColPrecioVentAct = false;
			bool DiversosComprasAsignarPrecioListaAPrecioSugerido = false;
			bool DiversosComprasCapturarVariosProveedores = false;
			bool DiversosComprasHabilitarColPrecioSugSC = false;
			bool DiversosComprasNoGuardarSinCompOrigen = false;
			bool DiversosComprasModificarPrecioSubioCosto = false;
			bool DiversosComprasAlertaCostoDiferente = false;
			bool DiversosComprasBloquearTC = false;
			bool DiversosComprasCuentaCompraObligatoria = false;
			bool DiversosComprasUsarDescuento = true;
			bool DiversosCopiaPagosCompFuente = false;
			bool DiversosComprasUsarImporte = true;
			bool DiversosComprasValidarPrecio = false;
			bool DiversosComprasImprimirAlGuardar = false;
			bool DiversosComprasAutorizacionCambioFolio = false;
			bool DiversosComprasUtilizarCapturaRapida = false;
			bool DiversosComprasUtilizarVentanaAlmacenes = true;
			bool DiversosComprasSolicitarContrasenaElaborar = false;
			bool DiversosComprasDeshabilitarComprador = false;
			bool DiversosComprasUtilizaImportaciones = false;
			bool DiversosComprasUsarOpcionProcesar = false;
			bool DiversosComprasNoCopearComentarios = false;
			bool DiversosComprasCostoEntreSucursales = false;
			bool DiversosComprasCostoPromEntreSucursales = false;
			bool DiversosComprasCostoSinCargoExtra = false;
			bool DiversosComprasCostoPromSinCargoExtra = false;
			bool DiversosComprasCargosExtrasSubtotales = false;
			bool DiversosComprasPrioridadSolicitudCompra = false;
			bool DiversosComprasNoPoderActualizarEC = false;
			bool DiversosComprasCapturarVariasFacturas = false;
			bool DiversosComprasNoCapturaArticulosRepetidos = false;
			bool DiversosComprasXMLPrecioSugeridoLista = false;
			bool DiversosComprasMargenUtilidadOperativa = false;
			bool DiversosComprasProrrateoPorImporte = false;
			bool DiversosComprasCapturaRapidaRenglones = false;
			bool DiversosCompFechaComprobanteFuentePagos = false;
			bool DiversosComprasFechaEntregaMovCXP = false;
			bool DiversosComprasCuentaInventarioTC = false;
			bool UtilizaListadePrecio = false;
			bool DiversosComprasAsignarCostoIdentificadoFactura = false;
			bool DiversosComprasDescuentoAdicional = false;
			bool DiversosComprasAsignarOrigenDestino = false;
			bool DiversosComprasAsignarOrigenDestinoVehiculo = false;
			bool DiversosComprasArtCostoCero = false;
			bool DiversosComprasConvertirAPesosCXP = false;
			bool DiversosComprasNoGuardarTipoCambio = false;
			bool DiversosComprasGeneraCarteraCargoExtra = false;
			bool PreciobasePorcentajeUtil = false;
			bool DiversosComprasCopiarDescripcionArticulo = false;
			bool DiversosComprasCapturaCuentaContable = false;
			bool DiversosComprasCapturaCentroCosto = false;
			bool DiversosComprasCuentaContableObligatoria = false;
			bool DiversosComprasPrecioNoMenorCosto = false;
			bool DiversosNoAfectaListaPrecioFechasDif = false;
			bool DiversosComprasCopiarCompVariosProv = false;
			bool DiversosComprasPrecioListaActCopiarComp = false;
			bool DiversosComprasGrabarMemoriaTemporal = false;
			bool DiversosComprasNoAgenciaAduaneraArticulo = false;
			bool DiversosComprasKilosXPieza = false;
			bool DiversosComprasAlertaCostoCambio = false;
			bool DiversosComprasNoFechaMayorActual = false;
			bool DiversosComprasDesabilitarImprimirComoInv = false;
			bool DiversosComprasHabilitarColCostoImporteSC = false;
			bool DiversosComprasCorreoCostoDiferente = false;
			bool DiversosComprasNofiltrarSucursalCopiaXPermiso = false;
			bool DiversosMostrarExistenciaConsultaporArticulos = false;

			// These flags follow the same rule as the block above: each is overwritten below and
			// is false when its key is missing.
			bool DiversosComprasNoRecalcularImpuestosAlCopiar = false;
			bool DiversosComprasNoMenorFechaFactProvMesActual = false;
			bool DiversosOcultarPrecioCantidad = false;
			bool DiversosComprasCuentadeComprasenOrdendeCompras = false;
			bool DiversosComprasValidarPresupuestoContablealCapturar = false;
			bool DiversosComprasCuentaMayorEnCuentadeComprasPresupuestos = false;
			bool DiversosComprasValidarPresupuestoSoloDelMes = false;
			bool DiversosComprasNoPermitirFoliosMayoresSugerido = false;
			bool DiversosComprasCapturaArticulosRepetidosSiManejaDescAdic = false;
			bool DiversosComprasDetPermiteArticulosMismoNombres = false;
			bool DiversosComprasSolicitarCuentadeComprasPorRenglon = false;
			bool DiversosComprasHabilitarFechaEmision = false;
			bool DiversosComprasMismaSucursalComprobanteCopiado = false;
			bool DiversosComprasNoMensajeDespuesGrabarNC = false;
			bool DiversosComprasNoMasCantArtCompOrigen = false;
			bool DiversosComprasFiltrarListaTrabajador = false;
			bool DiversosComprasAdjuntarXMLAuto = false;
			bool DiversosComprasHabilitarImprimirComoInv = false;
			bool DiversosComprasFechaNoMenorActual = false;
			bool DiversosComprasNoActualizarConPolizaRelacionada = false;
			// UtilizaPedimentos is the one flag whose initializer matters. It is reassigned only
			// when the company-0 lookup returns a value, so a missing setting leaves it false.
			bool UtilizaPedimentos = false;

			// Numeric settings become 0 both when the key is absent and when it is stored as an
			// empty string.
			int DiversosComprasConcProntoPag = 0;
			int DiversosComprasLongFactProv = 0;
			int DiversosComprasListaPrecioAfecta = 0;
			int DiversosCuentaInventarioExistenciaConsultaporArticulos = 0;

			// Decimal settings have the same 0 fallback. When present, they are parsed and later
			// printed with the current thread culture.
			decimal DiversosComprasPorcAlternativaPrecioVenta = 0;
			decimal DiversosComprasAlertaBloqueoCostoExcedePorcentage = 0;

			// String settings fall back to an empty string, which still takes its slot in the
			// pipe-separated message, so later fields keep their positions.
			string DiversosComprasTCcopiadosMismaSucursal = "";
			string DiversosComprasTCNoMasCantArtCompOrigen = "";
			string DiversosComprasListaAmodifSubioCosto = "";
			string CorreoElectronicoCompra = "";
			string CorreoElectronicoCompra2 = "";
			string CorreoElectronico = "";
			string DiversosComprasPorcPrecioVenta = "";
			string DiversosCorreosMayorMenorCostosCambio = "";
			string DiversosComprasFiltrarConSucursales = "";
			string DiversosComprasTiposdeComprobantesAValidarPresupuesto = "";
			string DiversosComprasTiposdeComprobantesAutorizar = "";
			// ObtenerDiversos returns this company's and branch's settings keyed by setting name.
			// The Hashtable indexer returns null for a missing key instead of throwing, which is
			// why every read below checks for null before calling ToString.
			Hashtable conf = __servicioInfraestructura.ObtenerDiversos(iEmpresa, iSucursal);

			// Pattern for the ordinary flags: the result is true only when the key exists and its
			// text parses as true. bool.Parse ignores case and surrounding white space, so "True"
			// and " true " give true, "False" gives false, a missing key gives false, and "1"
			// throws FormatException. This flag is field 116 of the message.
			DiversosComprasHabilitarFechaEmision = (conf["DiversosComprasHabilitarFechaEmision"] != null && (bool.Parse(conf["DiversosComprasHabilitarFechaEmision"].ToString())));
			// Emitted as field 114, directly before the string
			// DiversosComprasTCcopiadosMismaSucursal (field 115).
			DiversosComprasMismaSucursalComprobanteCopiado = (conf["DiversosComprasMismaSucursalComprobanteCopiado"] != null && bool.Parse(conf["DiversosComprasMismaSucursalComprobanteCopiado"].ToString()));
			DiversosComprasNoMensajeDespuesGrabarNC = (conf["DiversosComprasNoMensajeDespuesGrabarNC"] != null && bool.Parse(conf["DiversosComprasNoMensajeDespuesGrabarNC"].ToString()));
			// Field 106 of the message, directly followed by the string
			// DiversosComprasTCNoMasCantArtCompOrigen as field 107.
			DiversosComprasNoMasCantArtCompOrigen = (conf["DiversosComprasNoMasCantArtCompOrigen"] != null && bool.Parse(conf["DiversosComprasNoMasCantArtCompOrigen"].ToString()));
			DiversosComprasNoMasCantArtCompOrigen = (conf["DiversosComprasNoMasCantArtCompOrigen"] != null && bool.Parse(conf["DiversosComprasNoMasCantArtCompOrigen"].ToString()));
			// Field 101 of the message.
			DiversosComprasFiltrarListaTrabajador = (conf["DiversosComprasFiltrarListaTrabajador"] != null && bool.Parse(conf["DiversosComprasFiltrarListaTrabajador"].ToString()));
			// Field 100 of the message.
			DiversosComprasAdjuntarXMLAuto = (conf["DiversosComprasAdjuntarXMLAuto"] != null && bool.Parse(conf["DiversosComprasAdjuntarXMLAuto"].ToString()));
			// This flag and DiversosComprasDesabilitarImprimirComoInv are read and sent
			// separately, as fields 99 and 58. The code does not reconcile the two.
			DiversosComprasHabilitarImprimirComoInv = (conf["DiversosComprasHabilitarImprimirComoInv"] != null && bool.Parse(conf["DiversosComprasHabilitarImprimirComoInv"].ToString()));
			// Field 98. The related DiversosComprasNoFechaMayorActual is read on its own and sent
			// as field 57.
			DiversosComprasFechaNoMenorActual = (conf["DiversosComprasFechaNoMenorActual"] != null && bool.Parse(conf["DiversosComprasFechaNoMenorActual"].ToString()));
			// Field 95, immediately after DiversosComprasNoProvEscribir.
			DiversosComprasNoActualizarConPolizaRelacionada = (conf["DiversosComprasNoActualizarConPolizaRelacionada"] != null && bool.Parse(conf["DiversosComprasNoActualizarConPolizaRelacionada"].ToString()));
			// Parsed like the other flags but emitted without ToLower. The client therefore
			// receives True or False with a capital letter in field 94.
			DiversosComprasNoProvEscribir = (conf["DiversosComprasNoProvEscribir"] != null && bool.Parse(conf["DiversosComprasNoProvEscribir"].ToString()));
			// Fields 93 and 92 come from this flag and the next, in reverse of their reading
			// order.
			DiversosComprasProvCargoExtraObligatorio = (conf["DiversosComprasProvCargoExtraObligatorio"] != null && bool.Parse(conf["DiversosComprasProvCargoExtraObligatorio"].ToString()));
			DiversosComprasPideOdometroAlCancelar = (conf["DiversosComprasPideOdometroAlCancelar"] != null && bool.Parse(conf["DiversosComprasPideOdometroAlCancelar"].ToString()));
			DiversosComprasMovCXPFechaFacturaProv = (conf["DiversosComprasMovCXPFechaFacturaProv"] != null && bool.Parse(conf["DiversosComprasMovCXPFechaFacturaProv"].ToString()));
			DiversosComprasDesmarcarPrecioCantidad = (conf["DiversosComprasDesmarcarPrecioCantidad"] != null && bool.Parse(conf["DiversosComprasDesmarcarPrecioCantidad"].ToString()));
			// Field 89 of the message.
			DiversosComprasNoRepetirFacturaProveedor = (conf["DiversosComprasNoRepetirFacturaProveedor"] != null && bool.Parse(conf["DiversosComprasNoRepetirFacturaProveedor"].ToString()));
			// Field 87, just after the decimal percentage in field 86.
			DiversosComprasNoGuardarConValesAbierto = (conf["DiversosComprasNoGuardarConValesAbierto"] != null && bool.Parse(conf["DiversosComprasNoGuardarConValesAbierto"].ToString()));
			// Field 85, directly before the decimal
			// DiversosComprasAlertaBloqueoCostoExcedePorcentage.
			DiversosComprasSolicitaDatos33 = (conf["DiversosComprasSolicitaDatos33"] != null && bool.Parse(conf["DiversosComprasSolicitaDatos33"].ToString()));
			DiversosComprasNoCancelarConFechaMenorMayor = (conf["DiversosComprasNoCancelarConFechaMenorMayor"] != null && bool.Parse(conf["DiversosComprasNoCancelarConFechaMenorMayor"].ToString()));
			// Field 84. DiversosComprasNoGuardarSinCompOrigen is a separate key, read further down
			// and sent as field 70.
			DiversosComprasNoGuardarSinCompOrigConfigurado = (conf["DiversosComprasNoGuardarSinCompOrigConfigurado"] != null && bool.Parse(conf["DiversosComprasNoGuardarSinCompOrigConfigurado"].ToString()));
			DiversosComprasHabilitarFacturaProvOC = (conf["DiversosComprasHabilitarFacturaProvOC"] != null && bool.Parse(conf["DiversosComprasHabilitarFacturaProvOC"].ToString()));
			DiversosCompraAtencionAOC = (conf["DiversosCompraAtencionAOC"] != null && bool.Parse(conf["DiversosCompraAtencionAOC"].ToString()));
			// Field 79 of the message.
			DiversosComprasFechaEntregaObligatoria = (conf["DiversosComprasFechaEntregaObligatoria"] != null && bool.Parse(conf["DiversosComprasFechaEntregaObligatoria"].ToString()));
			// This flag and DiversosComprasOcultarColPrecioVentAct are sent as fields 78 and 77,
			// swapped relative to the reading order here.
			DiversosComprasOcultarColPrecioSug = (conf["DiversosComprasOcultarColPrecioSug"] != null && bool.Parse(conf["DiversosComprasOcultarColPrecioSug"].ToString()));
			DiversosComprasOcultarColPrecioVentAct = (conf["DiversosComprasOcultarColPrecioVentAct"] != null && bool.Parse(conf["DiversosComprasOcultarColPrecioVentAct"].ToString()));
			// Reads the key CompraAsigPrecioListaAPrecioSugerido, not one named after the
			// variable, so the stored setting must carry that name. It becomes field 76.
			DiversosComprasAsignarPrecioListaAPrecioSugerido = (conf["CompraAsigPrecioListaAPrecioSugerido"] != null && bool.Parse(conf["CompraAsigPrecioListaAPrecioSugerido"].ToString()));
			// Field 73 of the message.
			DiversosComprasCapturarVariosProveedores = (conf["DiversosComprasCapturarVariosProveedores"] != null && bool.Parse(conf["DiversosComprasCapturarVariosProveedores"].ToString()));
			DiversosComprasHabilitarColPrecioSugSC = (conf["DiversosComprasHabilitarColPrecioSugSC"] != null && bool.Parse(conf["DiversosComprasHabilitarColPrecioSugSC"].ToString()));
			DiversosComprasNoGuardarSinCompOrigen = (conf["DiversosComprasNoGuardarSinCompOrigen"] != null && bool.Parse(conf["DiversosComprasNoGuardarSinCompOrigen"].ToString()));
			DiversosComprasModificarPrecioSubioCosto = (conf["DiversosComprasModificarPrecioSubioCosto"] != null && bool.Parse(conf["DiversosComprasModificarPrecioSubioCosto"].ToString()));
			// Field 63. It is followed in the message by DiversosComprasCorreoCostoDiferente (64)
			// and the string DiversosCorreosMayorMenorCostosCambio (65).
			DiversosComprasAlertaCostoDiferente = (conf["DiversosComprasAlertaCostoDiferente"] != null && bool.Parse(conf["DiversosComprasAlertaCostoDiferente"].ToString()));
			// Field 62 of the message.
			DiversosComprasBloquearTC = (conf["DiversosComprasBloquearTC"] != null && bool.Parse(conf["DiversosComprasBloquearTC"].ToString()));
			// Field 46, directly after UtilizaPedimentos.
			DiversosComprasCuentaCompraObligatoria = (conf["DiversosComprasCuentaCompraObligatoria"] != null && bool.Parse(conf["DiversosComprasCuentaCompraObligatoria"].ToString()));
			// Inverted reading: the result is true when the key is missing or stored as false, and
			// false only when it is stored as true. Traced: no key gives true, "False" gives
			// !false = true, and "True" gives !true = false. This value is the first field of the
			// message.
			DiversosComprasUsarDescuento = (conf["DiversosComprasUsarDescuento"] == null || !bool.Parse(conf["DiversosComprasUsarDescuento"].ToString()));
			// Read the ordinary way, not inverted like its neighbours. Field 49.
			DiversosCopiaPagosCompFuente = (conf["DiversosCopiaPagosCompFuente"] != null && bool.Parse(conf["DiversosCopiaPagosCompFuente"].ToString()));
			// Same inverted reading as DiversosComprasUsarDescuento, so a missing key yields true.
			// It becomes the second field.
			DiversosComprasUsarImporte = (conf["DiversosComprasUsarImporte"] == null || !bool.Parse(conf["DiversosComprasUsarImporte"].ToString()));
			// Field 3 of the message.
			DiversosComprasValidarPrecio = (conf["DiversosComprasValidarPrecio"] != null && bool.Parse(conf["DiversosComprasValidarPrecio"].ToString()));
			DiversosComprasImprimirAlGuardar = (conf["DiversosComprasImprimirAlGuardar"] != null && bool.Parse(conf["DiversosComprasImprimirAlGuardar"].ToString()));
			DiversosComprasAutorizacionCambioFolio = (conf["DiversosComprasAutorizacionCambioFolio"] != null && bool.Parse(conf["DiversosComprasAutorizacionCambioFolio"].ToString()));
			// Field 6 of the message.
			DiversosComprasUtilizarCapturaRapida = (conf["DiversosComprasUtilizarCapturaRapida"] != null && bool.Parse(conf["DiversosComprasUtilizarCapturaRapida"].ToString()));
			// Also inverted: a missing key or a stored false yields true. It is the seventh field.
			DiversosComprasUtilizarVentanaAlmacenes = (conf["DiversosComprasUtilizarVentanaAlmacenes"] == null || !bool.Parse(conf["DiversosComprasUtilizarVentanaAlmacenes"].ToString()));
			// Besides the null check, the literal text undefined is treated as false before
			// bool.Parse runs, so that value does not throw. Any other non-boolean text still
			// throws. Eighth field.
			DiversosComprasSolicitarContrasenaElaborar = (conf["DiversosComprasSolicitarContrasenaElaborar"] != null && conf["DiversosComprasSolicitarContrasenaElaborar"].ToString() != "undefined" && bool.Parse(conf["DiversosComprasSolicitarContrasenaElaborar"].ToString()));
			// Field 9, directly before the three e-mail strings.
			DiversosComprasDeshabilitarComprador = (conf["DiversosComprasDeshabilitarComprador"] != null && bool.Parse(conf["DiversosComprasDeshabilitarComprador"].ToString()));
			DiversosComprasUtilizaImportaciones = (conf["DiversosComprasUtilizaImportaciones"] != null && bool.Parse(conf["DiversosComprasUtilizaImportaciones"].ToString()));
			DiversosComprasUsarOpcionProcesar = (conf["DiversosComprasUsarOpcionProcesar"] != null && bool.Parse(conf["DiversosComprasUsarOpcionProcesar"].ToString()));
			DiversosComprasNoCopearComentarios = (conf["DiversosComprasNoCopearComentarios"] != null && bool.Parse(conf["DiversosComprasNoCopearComentarios"].ToString()));
			// The four cost flags starting here go out consecutively as fields 17 to 20, in the
			// same order as they are read.
			DiversosComprasCostoEntreSucursales = (conf["DiversosComprasCostoEntreSucursales"] != null && bool.Parse(conf["DiversosComprasCostoEntreSucursales"].ToString()));
			DiversosComprasCostoPromEntreSucursales = (conf["DiversosComprasCostoPromEntreSucursales"] != null && bool.Parse(conf["DiversosComprasCostoPromEntreSucursales"].ToString()));
			DiversosComprasCostoSinCargoExtra = (conf["DiversosComprasCostoSinCargoExtra"] != null && bool.Parse(conf["DiversosComprasCostoSinCargoExtra"].ToString()));
			DiversosComprasCostoPromSinCargoExtra = (conf["DiversosComprasCostoPromSinCargoExtra"] != null && bool.Parse(conf["DiversosComprasCostoPromSinCargoExtra"].ToString()));
			// Field 21. DiversosComprasPrioridadSolicitudCompra on the next line is sent much
			// later, as field 59.
			DiversosComprasCargosExtrasSubtotales = (conf["DiversosComprasCargosExtrasSubtotales"] != null && bool.Parse(conf["DiversosComprasCargosExtrasSubtotales"].ToString()));
			DiversosComprasPrioridadSolicitudCompra = (conf["DiversosComprasPrioridadSolicitudCompra"] != null && bool.Parse(conf["DiversosComprasPrioridadSolicitudCompra"].ToString()));
			// Field 61 of the message.
			DiversosComprasNoPoderActualizarEC = (conf["DiversosComprasNoPoderActualizarEC"] != null && bool.Parse(conf["DiversosComprasNoPoderActualizarEC"].ToString()));
			// Field 26, right after the numeric DiversosComprasLongFactProv.
			DiversosComprasCapturarVariasFacturas = (conf["DiversosComprasCapturarVariasFacturas"] != null && bool.Parse(conf["DiversosComprasCapturarVariasFacturas"].ToString()));
			DiversosComprasNoCapturaArticulosRepetidos = (conf["DiversosComprasNoCapturaArticulosRepetidos"] != null && bool.Parse(conf["DiversosComprasNoCapturaArticulosRepetidos"].ToString()));
			DiversosComprasXMLPrecioSugeridoLista = (conf["DiversosComprasXMLPrecioSugeridoLista"] != null && bool.Parse(conf["DiversosComprasXMLPrecioSugeridoLista"].ToString()));
			DiversosComprasMargenUtilidadOperativa = (conf["DiversosComprasMargenUtilidadOperativa"] != null && bool.Parse(conf["DiversosComprasMargenUtilidadOperativa"].ToString()));
			// Field 22, ahead of DiversosComprasMargenUtilidadOperativa (23), although it is read
			// after it.
			DiversosComprasProrrateoPorImporte = (conf["DiversosComprasProrrateoPorImporte"] != null && bool.Parse(conf["DiversosComprasProrrateoPorImporte"].ToString()));
			DiversosComprasCapturaRapidaRenglones = (conf["DiversosComprasCapturaRapidaRenglones"] != null && bool.Parse(conf["DiversosComprasCapturaRapidaRenglones"].ToString()));
			DiversosCompFechaComprobanteFuentePagos = (conf["DiversosCompFechaComprobanteFuentePagos"] != null && bool.Parse(conf["DiversosCompFechaComprobanteFuentePagos"].ToString()));
			DiversosComprasFechaEntregaMovCXP = (conf["DiversosComprasFechaEntregaMovCXP"] != null && bool.Parse(conf["DiversosComprasFechaEntregaMovCXP"].ToString()));
			// Field 33 of the message.
			DiversosComprasCuentaInventarioTC = (conf["DiversosComprasCuentaInventarioTC"] != null && bool.Parse(conf["DiversosComprasCuentaInventarioTC"].ToString()));
			// Read under its bare key, with no Diversos prefix. Field 34.
			UtilizaListadePrecio = (conf["UtilizaListadePrecio"] != null && bool.Parse(conf["UtilizaListadePrecio"].ToString()));
			// Field 35 of the message.
			DiversosComprasAsignarCostoIdentificadoFactura = (conf["DiversosComprasAsignarCostoIdentificadoFactura"] != null && bool.Parse(conf["DiversosComprasAsignarCostoIdentificadoFactura"].ToString()));
			DiversosComprasDescuentoAdicional = (conf["DiversosComprasDescuentoAdicional"] != null && bool.Parse(conf["DiversosComprasDescuentoAdicional"].ToString()));
			// DiversosComprasAsignarOrigenDestino becomes field 36, while the vehicle variant on
			// the next line is sent as field 75.
			DiversosComprasAsignarOrigenDestino = (conf["DiversosComprasAsignarOrigenDestino"] != null && bool.Parse(conf["DiversosComprasAsignarOrigenDestino"].ToString()));
			DiversosComprasAsignarOrigenDestinoVehiculo = (conf["DiversosComprasAsignarOrigenDestinoVehiculo"] != null && bool.Parse(conf["DiversosComprasAsignarOrigenDestinoVehiculo"].ToString()));
			// Field 38 of the message.
			DiversosComprasArtCostoCero = (conf["DiversosComprasArtCostoCero"] != null && bool.Parse(conf["DiversosComprasArtCostoCero"].ToString()));
			DiversosComprasConvertirAPesosCXP = (conf["DiversosComprasConvertirAPesosCXP"] != null && bool.Parse(conf["DiversosComprasConvertirAPesosCXP"].ToString()));
			DiversosComprasNoGuardarTipoCambio = (conf["DiversosComprasNoGuardarTipoCambio"] != null && bool.Parse(conf["DiversosComprasNoGuardarTipoCambio"].ToString()));
			DiversosComprasGeneraCarteraCargoExtra = (conf["DiversosComprasGeneraCarteraCargoExtra"] != null && bool.Parse(conf["DiversosComprasGeneraCarteraCargoExtra"].ToString()));
			// Also read under its bare key. Field 42.
			PreciobasePorcentajeUtil = (conf["PreciobasePorcentajeUtil"] != null && bool.Parse(conf["PreciobasePorcentajeUtil"].ToString()));
			DiversosComprasCopiarDescripcionArticulo = (conf["DiversosComprasCopiarDescripcionArticulo"] != null && bool.Parse(conf["DiversosComprasCopiarDescripcionArticulo"].ToString()));
			// DiversosComprasCapturaCuentaContable is field 44. DiversosComprasCapturaCentroCosto
			// is field 72, and DiversosComprasCuentaContableObligatoria is field 47.
			DiversosComprasCapturaCuentaContable = (conf["DiversosComprasCapturaCuentaContable"] != null && bool.Parse(conf["DiversosComprasCapturaCuentaContable"].ToString()));
			DiversosComprasCapturaCentroCosto = (conf["DiversosComprasCapturaCentroCosto"] != null && bool.Parse(conf["DiversosComprasCapturaCentroCosto"].ToString()));
			DiversosComprasCuentaContableObligatoria = (conf["DiversosComprasCuentaContableObligatoria"] != null && bool.Parse(conf["DiversosComprasCuentaContableObligatoria"].ToString()));
			// Field 48 of the message.
			DiversosComprasPrecioNoMenorCosto = (conf["DiversosComprasPrecioNoMenorCosto"] != null && bool.Parse(conf["DiversosComprasPrecioNoMenorCosto"].ToString()));
			DiversosNoAfectaListaPrecioFechasDif = (conf["DiversosNoAfectaListaPrecioFechasDif"] != null && bool.Parse(conf["DiversosNoAfectaListaPrecioFechasDif"].ToString()));
			DiversosComprasCopiarCompVariosProv = (conf["DiversosComprasCopiarCompVariosProv"] != null && bool.Parse(conf["DiversosComprasCopiarCompVariosProv"].ToString()));
			DiversosComprasPrecioListaActCopiarComp = (conf["DiversosComprasPrecioListaActCopiarComp"] != null && bool.Parse(conf["DiversosComprasPrecioListaActCopiarComp"].ToString()));
			// Field 53 of the message.
			DiversosComprasGrabarMemoriaTemporal = (conf["DiversosComprasGrabarMemoriaTemporal"] != null && bool.Parse(conf["DiversosComprasGrabarMemoriaTemporal"].ToString()));
			DiversosComprasNoAgenciaAduaneraArticulo = (conf["DiversosComprasNoAgenciaAduaneraArticulo"] != null && bool.Parse(conf["DiversosComprasNoAgenciaAduaneraArticulo"].ToString()));
			DiversosComprasKilosXPieza = (conf["DiversosComprasKilosXPieza"] != null && bool.Parse(conf["DiversosComprasKilosXPieza"].ToString()));
			// Field 56 of the message.
			DiversosComprasAlertaCostoCambio = (conf["DiversosComprasAlertaCostoCambio"] != null && bool.Parse(conf["DiversosComprasAlertaCostoCambio"].ToString()));
			DiversosComprasNoFechaMayorActual = (conf["DiversosComprasNoFechaMayorActual"] != null && bool.Parse(conf["DiversosComprasNoFechaMayorActual"].ToString()));
			DiversosComprasDesabilitarImprimirComoInv = (conf["DiversosComprasDesabilitarImprimirComoInv"] != null && bool.Parse(conf["DiversosComprasDesabilitarImprimirComoInv"].ToString()));
			DiversosComprasHabilitarColCostoImporteSC = (conf["DiversosComprasHabilitarColCostoImporteSC"] != null && bool.Parse(conf["DiversosComprasHabilitarColCostoImporteSC"].ToString()));
			// Field 64, between the two other cost-change values.
			DiversosComprasCorreoCostoDiferente = (conf["DiversosComprasCorreoCostoDiferente"] != null && bool.Parse(conf["DiversosComprasCorreoCostoDiferente"].ToString()));
			// Field 68, directly followed by the string DiversosComprasFiltrarConSucursales.
			DiversosComprasNofiltrarSucursalCopiaXPermiso = (conf["DiversosComprasNofiltrarSucursalCopiaXPermiso"] != null && bool.Parse(conf["DiversosComprasNofiltrarSucursalCopiaXPermiso"].ToString()));
			// Field 82, directly followed by the integer
			// DiversosCuentaInventarioExistenciaConsultaporArticulos.
			DiversosMostrarExistenciaConsultaporArticulos = (conf["DiversosMostrarExistenciaConsultaporArticulos"] != null && bool.Parse(conf["DiversosMostrarExistenciaConsultaporArticulos"].ToString()));

			// Each flag read from here through DiversosComprasSolicitarCuentadeComprasPorRenglon
			// is sent in the last part of the message, after
			// DiversosComprasNoActualizarConPolizaRelacionada (field 95).
			DiversosComprasNoRecalcularImpuestosAlCopiar = (conf["DiversosComprasNoRecalcularImpuestosAlCopiar"] != null && bool.Parse(conf["DiversosComprasNoRecalcularImpuestosAlCopiar"].ToString()));
			DiversosComprasNoMenorFechaFactProvMesActual = (conf["DiversosComprasNoMenorFechaFactProvMesActual"] != null && bool.Parse(conf["DiversosComprasNoMenorFechaFactProvMesActual"].ToString()));
			// Field 102 of the message.
			DiversosOcultarPrecioCantidad = (conf["DiversosOcultarPrecioCantidad"] != null && bool.Parse(conf["DiversosOcultarPrecioCantidad"].ToString()));
			DiversosComprasCuentadeComprasenOrdendeCompras = (conf["DiversosComprasCuentadeComprasenOrdendeCompras"] != null && bool.Parse(conf["DiversosComprasCuentadeComprasenOrdendeCompras"].ToString()));
			// Field 104, followed by the string
			// DiversosComprasTiposdeComprobantesAValidarPresupuesto as field 105.
			DiversosComprasValidarPresupuestoContablealCapturar = (conf["DiversosComprasValidarPresupuestoContablealCapturar"] != null && bool.Parse(conf["DiversosComprasValidarPresupuestoContablealCapturar"].ToString()));
			DiversosComprasCuentaMayorEnCuentadeComprasPresupuestos = (conf["DiversosComprasCuentaMayorEnCuentadeComprasPresupuestos"] != null && bool.Parse(conf["DiversosComprasCuentaMayorEnCuentadeComprasPresupuestos"].ToString()));
			// Field 109, followed by the string DiversosComprasTiposdeComprobantesAutorizar as
			// field 110.
			DiversosComprasValidarPresupuestoSoloDelMes = (conf["DiversosComprasValidarPresupuestoSoloDelMes"] != null && bool.Parse(conf["DiversosComprasValidarPresupuestoSoloDelMes"].ToString()));
			// Field 111 of the message.
			DiversosComprasNoPermitirFoliosMayoresSugerido = (conf["DiversosComprasNoPermitirFoliosMayoresSugerido"] != null && bool.Parse(conf["DiversosComprasNoPermitirFoliosMayoresSugerido"].ToString()));
			DiversosComprasCapturaArticulosRepetidosSiManejaDescAdic = (conf["DiversosComprasCapturaArticulosRepetidosSiManejaDescAdic"] != null && bool.Parse(conf["DiversosComprasCapturaArticulosRepetidosSiManejaDescAdic"].ToString()));
			DiversosComprasDetPermiteArticulosMismoNombres = (conf["DiversosComprasDetPermiteArticulosMismoNombres"] != null && bool.Parse(conf["DiversosComprasDetPermiteArticulosMismoNombres"].ToString()));
			// This flag supplies field 118, the last one in the message.
			DiversosComprasSolicitarCuentadeComprasPorRenglon = (conf["DiversosComprasSolicitarCuentadeComprasPorRenglon"] != null && bool.Parse(conf["DiversosComprasSolicitarCuentadeComprasPorRenglon"].ToString()));

			// Numeric pattern: a missing key gives 0, empty text gives 0, and anything else goes
			// through int.Parse. For example "12" gives 12, "" gives 0, "12.5" or "abc" throws
			// FormatException, and a value outside the Int32 range throws OverflowException. This
			// value is field 71.
			DiversosComprasConcProntoPag = conf["DiversosComprasConcProntoPag"] == null ? 0 : (string.IsNullOrEmpty(conf["DiversosComprasConcProntoPag"].ToString()) ? 0 : int.Parse(conf["DiversosComprasConcProntoPag"].ToString()));
			// Field 25. ToLower on its digits has no effect.
			DiversosComprasLongFactProv = conf["DiversosComprasLongFactProv"] == null ? 0 : (string.IsNullOrEmpty(conf["DiversosComprasLongFactProv"].ToString()) ? 0 : int.Parse(conf["DiversosComprasLongFactProv"].ToString()));
			// Field 29, emitted without ToLower.
			DiversosComprasListaPrecioAfecta = conf["DiversosComprasListaPrecioAfecta"] == null ? 0 : (string.IsNullOrEmpty(conf["DiversosComprasListaPrecioAfecta"].ToString()) ? 0 : int.Parse(conf["DiversosComprasListaPrecioAfecta"].ToString()));
			// Field 83, directly after DiversosMostrarExistenciaConsultaporArticulos.
			DiversosCuentaInventarioExistenciaConsultaporArticulos = conf["DiversosCuentaInventarioExistenciaConsultaporArticulos"] == null ? 0 : (string.IsNullOrEmpty(conf["DiversosCuentaInventarioExistenciaConsultaporArticulos"].ToString()) ? 0 : int.Parse(conf["DiversosCuentaInventarioExistenciaConsultaporArticulos"].ToString()));

			// Decimals use the same null and empty fallback, then decimal.Parse. decimal.ToString
			// keeps the parsed scale, so a stored "10.00" goes out as 10.00 and a missing key as
			// 0. This value is field 30.
			DiversosComprasPorcAlternativaPrecioVenta = conf["DiversosComprasPorcAlternativaPrecioVenta"] == null ? 0 : (string.IsNullOrEmpty(conf["DiversosComprasPorcAlternativaPrecioVenta"].ToString()) ? 0 : decimal.Parse(conf["DiversosComprasPorcAlternativaPrecioVenta"].ToString()));
			// Field 86, emitted without ToLower after DiversosComprasSolicitaDatos33.
			DiversosComprasAlertaBloqueoCostoExcedePorcentage = conf["DiversosComprasAlertaBloqueoCostoExcedePorcentage"] == null ? 0 : (string.IsNullOrEmpty(conf["DiversosComprasAlertaBloqueoCostoExcedePorcentage"].ToString()) ? 0 : decimal.Parse(conf["DiversosComprasAlertaBloqueoCostoExcedePorcentage"].ToString()));

			// String pattern: a missing key becomes an empty string, and a present value is taken
			// as its ToString text with no trimming. This value is lowercased when emitted.
			DiversosComprasTCcopiadosMismaSucursal = conf["DiversosComprasTCcopiadosMismaSucursal"] == null ? "" : conf["DiversosComprasTCcopiadosMismaSucursal"].ToString();
			// Field 107, lowercased on output.
			DiversosComprasTCNoMasCantArtCompOrigen = conf["DiversosComprasTCNoMasCantArtCompOrigen"] == null ? "" : conf["DiversosComprasTCNoMasCantArtCompOrigen"].ToString();
			// Field 67, directly after DiversosComprasModificarPrecioSubioCosto.
			DiversosComprasListaAmodifSubioCosto = conf["DiversosComprasListaAmodifSubioCosto"] == null ? "" : conf["DiversosComprasListaAmodifSubioCosto"].ToString();
			// The three e-mail settings are emitted as fields 10 to 12, each lowercased.
			CorreoElectronicoCompra = conf["CorreoElectronicoCompra"] == null ? "" : conf["CorreoElectronicoCompra"].ToString();
			CorreoElectronicoCompra2 = conf["CorreoElectronicoCompra2"] == null ? "" : conf["CorreoElectronicoCompra2"].ToString();
			CorreoElectronico = conf["CorreoElectronico"] == null ? "" : conf["CorreoElectronico"].ToString();
			// Kept as a string and emitted as field 15 without lowercasing, so its text reaches
			// the client exactly as stored.
			DiversosComprasPorcPrecioVenta = conf["DiversosComprasPorcPrecioVenta"] == null ? "" : conf["DiversosComprasPorcPrecioVenta"].ToString();
			// Emitted as field 65 without lowercasing, unlike most other strings in the message.
			DiversosCorreosMayorMenorCostosCambio = conf["DiversosCorreosMayorMenorCostosCambio"] == null ? "" : conf["DiversosCorreosMayorMenorCostosCambio"].ToString();
			// Field 69, lowercased on output.
			DiversosComprasFiltrarConSucursales = conf["DiversosComprasFiltrarConSucursales"] == null ? "" : conf["DiversosComprasFiltrarConSucursales"].ToString();
			// Both lists on this line and the next are lowercased when emitted, as fields 105 and
			// 110.
			DiversosComprasTiposdeComprobantesAValidarPresupuesto = conf["DiversosComprasTiposdeComprobantesAValidarPresupuesto"] == null ? "" : conf["DiversosComprasTiposdeComprobantesAValidarPresupuesto"].ToString();
			DiversosComprasTiposdeComprobantesAutorizar = conf["DiversosComprasTiposdeComprobantesAutorizar"] == null ? "" : conf["DiversosComprasTiposdeComprobantesAutorizar"].ToString();

			// This setting is read for company 0 and branch 0 rather than for iEmpresa and
			// iSucursal, through the overload that takes one key and a transaction. A new
			// SessionManager instance supplies the database whose current transaction is passed.
			// The result is a plain object.
			var UtilizaControlExistenciaPedimento = __servicioInfraestructura.ObtenerDiversos(0, 0, "DiversosInventariosUtilizarControlExistenciadePedimento", NHibernateHelper.Instance.GetCurrentTransaction(new VelleLio.Base.View.SessionManager().currentDataBase));

			// The name array and the value array line up by index: Campo with
			// DiversosComprasHabilitaNumFacProv, Empresa.Id with iEmpresa and Sucursal.Id with
			// iSucursal.
			SuperADMINISTRADOR.Core.ConfiguracionGlobal confiNoFacProv = servicioConfGlobal.ObtenerDiversos(new string[]{"Campo", "Empresa.Id", "Sucursal.Id" }, new object[]{ "DiversosComprasHabilitaNumFacProv", iEmpresa, iSucursal});

			// Only a non-null result changes UtilizaPedimentos; otherwise it keeps its false
			// initializer.
			if(UtilizaControlExistenciaPedimento != null)
			{
				// The object's text goes through bool.Parse, so a stored value other than true or
				// false throws here, as it does for the per-branch flags.
				UtilizaPedimentos = bool.Parse(UtilizaControlExistenciaPedimento.ToString());
			}

			// The message holds 118 values separated by 117 pipes, and their meaning is purely
			// positional, from DiversosComprasUsarDescuento first to
			// DiversosComprasSolicitarCuentadeComprasPorRenglon last. Adding, removing or
			// reordering a term shifts every later field, and this order differs from the reading
			// order above. Booleans appear as lowercase true or false, except UtilizaPedimentos
			// (45) and DiversosComprasNoProvEscribir (94), which appear as True or False. The
			// payload is a JavaScript object literal with an unquoted key and single quotes, not
			// strict JSON.
			return new JsonDataResult("{success:true,message:'" + DiversosComprasUsarDescuento.ToString().ToLower() + "|" + 
						DiversosComprasUsarImporte.ToString().ToLower() + "|" +
						DiversosComprasValidarPrecio.ToString().ToLower() + "|" +
						DiversosComprasImprimirAlGuardar.ToString().ToLower() + "|" +
						DiversosComprasAutorizacionCambioFolio.ToString().ToLower() + "|" +
						DiversosComprasUtilizarCapturaRapida.ToString().ToLower() + "|" +
						DiversosComprasUtilizarVentanaAlmacenes.ToString().ToLower() + "|" +
						DiversosComprasSolicitarContrasenaElaborar.ToString().ToLower() + "|" +
						DiversosComprasDeshabilitarComprador.ToString().ToLower() + "|" +
						CorreoElectronicoCompra.ToString().ToLower() + "|" +
						CorreoElectronicoCompra2.ToString().ToLower() + "|" +
						CorreoElectronico.ToString().ToLower() + "|" +
						DiversosComprasUtilizaImportaciones.ToString().ToLower() + "|" +
						DiversosComprasUsarOpcionProcesar.ToString().ToLower() + "|" +
						DiversosComprasPorcPrecioVenta.ToString() + "|" +
						DiversosComprasNoCopearComentarios.ToString().ToLower() + "|" +
						DiversosComprasCostoEntreSucursales.ToString().ToLower() + "|" +
						DiversosComprasCostoPromEntreSucursales.ToString().ToLower() + "|" +
						DiversosComprasCostoSinCargoExtra.ToString().ToLower() + "|" +
						DiversosComprasCostoPromSinCargoExtra.ToString().ToLower() + "|" +
						DiversosComprasCargosExtrasSubtotales.ToString().ToLower() + "|" +
						DiversosComprasProrrateoPorImporte.ToString().ToLower() + "|" +
						DiversosComprasMargenUtilidadOperativa.ToString().ToLower() + "|" +
						DiversosComprasCapturaRapidaRenglones.ToString().ToLower() + "|" +
						DiversosComprasLongFactProv.ToString().ToLower() + "|" +
						DiversosComprasCapturarVariasFacturas.ToString().ToLower() + "|" +
						DiversosComprasNoCapturaArticulosRepetidos.ToString().ToLower() + "|" +
						DiversosComprasXMLPrecioSugeridoLista.ToString().ToLower() + "|" +
						DiversosComprasListaPrecioAfecta.ToString() + "|" +
						DiversosComprasPorcAlternativaPrecioVenta.ToString() + "|" +
						DiversosCompFechaComprobanteFuentePagos.ToString().ToLower() + "|" +
						DiversosComprasFechaEntregaMovCXP.ToString().ToLower() + "|" +
						DiversosComprasCuentaInventarioTC.ToString().ToLower() + "|" +
						UtilizaListadePrecio.ToString().ToLower() + "|" +
						DiversosComprasAsignarCostoIdentificadoFactura.ToString().ToLower() + "|" +
						DiversosComprasAsignarOrigenDestino.ToString().ToLower() + "|" +
						DiversosComprasDescuentoAdicional.ToString().ToLower() + "|" +
						DiversosComprasArtCostoCero.ToString().ToLower() + "|" +
						DiversosComprasConvertirAPesosCXP.ToString().ToLower() + "|" +
						DiversosComprasNoGuardarTipoCambio.ToString().ToLower() + "|" +
						DiversosComprasGeneraCarteraCargoExtra.ToString().ToLower() + "|" +
						PreciobasePorcentajeUtil.ToString().ToLower() + "|" +
						DiversosComprasCopiarDescripcionArticulo.ToString().ToLower() + "|" +
						DiversosComprasCapturaCuentaContable.ToString().ToLower() + "|" +
						UtilizaPedimentos.ToString() +  "|" +
						DiversosComprasCuentaCompraObligatoria.ToString().ToLower() + "|" +
						DiversosComprasCuentaContableObligatoria.ToString().ToLower() + "|" +
						DiversosComprasPrecioNoMenorCosto.ToString().ToLower() + "|" +
						DiversosCopiaPagosCompFuente.ToString().ToLower() + "|" +
						DiversosNoAfectaListaPrecioFechasDif.ToString().ToLower() + "|" +
						DiversosComprasCopiarCompVariosProv.ToString().ToLower() + "|" +
						DiversosComprasPrecioListaActCopiarComp.ToString().ToLower() + "|" +
						DiversosComprasGrabarMemoriaTemporal.ToString().ToLower() + "|" +
						DiversosComprasNoAgenciaAduaneraArticulo.ToString().ToLower() + "|" +
						DiversosComprasKilosXPieza.ToString().ToLower() + "|" +
						DiversosComprasAlertaCostoCambio.ToString().ToLower() + "|" +
						DiversosComprasNoFechaMayorActual.ToString().ToLower() + "|" +
						DiversosComprasDesabilitarImprimirComoInv.ToString().ToLower() + "|" +
						DiversosComprasPrioridadSolicitudCompra.ToString().ToLower() + "|" +
						DiversosComprasHabilitarColCostoImporteSC.ToString().ToLower() + "|" +
						DiversosComprasNoPoderActualizarEC.ToString().ToLower() + "|" +
						DiversosComprasBloquearTC.ToString().ToLower() + "|" +
						DiversosComprasAlertaCostoDiferente.ToString().ToLower() + "|" +
						DiversosComprasCorreoCostoDiferente.ToString().ToLower() + "|" +
						DiversosCorreosMayorMenorCostosCambio.ToString() + "|" +
						DiversosComprasModificarPrecioSubioCosto.ToString().ToLower() + "|" +
						DiversosComprasListaAmodifSubioCosto.ToString().ToLower() + "|" +
						DiversosComprasNofiltrarSucursalCopiaXPermiso.ToString().ToLower() + "|" +
						DiversosComprasFiltrarConSucursales.ToString().ToLower() + "|" +
						DiversosComprasNoGuardarSinCompOrigen.ToString().ToLower() + "|" +
						DiversosComprasConcProntoPag.ToString() + "|" +
						DiversosComprasCapturaCentroCosto.ToString().ToLower() + "|" +
						DiversosComprasCapturarVariosProveedores.ToString().ToLower() + "|" +
						DiversosComprasHabilitarColPrecioSugSC.ToString().ToLower() + "|" +
						DiversosComprasAsignarOrigenDestinoVehiculo.ToString().ToLower() + "|" +
						DiversosComprasAsignarPrecioListaAPrecioSugerido.ToString().ToLower() + "|" +
						DiversosComprasOcultarColPrecioVentAct.ToString().ToLower() + "|" +
						DiversosComprasOcultarColPrecioSug.ToString().ToLower() + "|" +
						DiversosComprasFechaEntregaObligatoria.ToString().ToLower() + "|" +
						DiversosCompraAtencionAOC.ToString().ToLower() + "|" +
						DiversosComprasHabilitarFacturaProvOC.ToString().ToLower() + "|" +
						DiversosMostrarExistenciaConsultaporArticulos.ToString().ToLower() + "|" +
						DiversosCuentaInventarioExistenciaConsultaporArticulos.ToString() + "|" +
						DiversosComprasNoGuardarSinCompOrigConfigurado.ToString().ToLower() + "|" +
						DiversosComprasSolicitaDatos33.ToString().ToLower() + "|" +
						DiversosComprasAlertaBloqueoCostoExcedePorcentage.ToString() + "|" +
						DiversosComprasNoGuardarConValesAbierto.ToString().ToLower() + "|" +
						DiversosComprasNoCancelarConFechaMenorMayor.ToString().ToLower() + "|" +
						DiversosComprasNoRepetirFacturaProveedor.ToString().ToLower() + "|" +
						DiversosComprasDesmarcarPrecioCantidad.ToString().ToLower() + "|" +
						DiversosComprasMovCXPFechaFacturaProv.ToString().ToLower() + "|" +
						DiversosComprasPideOdometroAlCancelar.ToString().ToLower() + "|" +
						DiversosComprasProvCargoExtraObligatorio.ToString().ToLower() + "|" +
						DiversosComprasNoProvEscribir.ToString() + "|" +
						DiversosComprasNoActualizarConPolizaRelacionada.ToString().ToLower() + "|" +
						DiversosComprasNoRecalcularImpuestosAlCopiar.ToString().ToLower() + "|" +
						DiversosComprasNoMenorFechaFactProvMesActual.ToString().ToLower() + "|" +
						DiversosComprasFechaNoMenorActual.ToString().ToLower() + "|" +
						DiversosComprasHabilitarImprimirComoInv.ToString().ToLower() + "|" +
						DiversosComprasAdjuntarXMLAuto.ToString().ToLower() + "|" +
						DiversosComprasFiltrarListaTrabajador.ToString().ToLower() + "|" +
						DiversosOcultarPrecioCantidad.ToString().ToLower() + "|" +
						DiversosComprasCuentadeComprasenOrdendeCompras.ToString().ToLower() + "|" +
						DiversosComprasValidarPresupuestoContablealCapturar.ToString().ToLower() + "|" +
						DiversosComprasTiposdeComprobantesAValidarPresupuesto.ToString().ToLower() + "|" +
						DiversosComprasNoMasCantArtCompOrigen.ToString().ToLower() + "|" +
						DiversosComprasTCNoMasCantArtCompOrigen.ToString().ToLower() + "|" +
						DiversosComprasCuentaMayorEnCuentadeComprasPresupuestos.ToString().ToLower() + "|" +
						DiversosComprasValidarPresupuestoSoloDelMes.ToString().ToLower() + "|" +
						DiversosComprasTiposdeComprobantesAutorizar.ToString().ToLower() + "|" +
						DiversosComprasNoPermitirFoliosMayoresSugerido.ToString().ToLower() + "|" +
						DiversosComprasNoMensajeDespuesGrabarNC.ToString().ToLower() + "|" +
						DiversosComprasCapturaArticulosRepetidosSiManejaDescAdic.ToString().ToLower() + "|" +
						DiversosComprasMismaSucursalComprobanteCopiado.ToString().ToLower() + "|" +
						DiversosComprasTCcopiadosMismaSucursal.ToString().ToLower() + "|" +
						DiversosComprasHabilitarFechaEmision.ToString().ToLower() + "|" +
						DiversosComprasDetPermiteArticulosMismoNombres.ToString().ToLower() + "|" +
						DiversosComprasSolicitarCuentadeComprasPorRenglon.ToString().ToLower() +
						"'}");
		}

}
}

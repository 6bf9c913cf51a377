/*
 * Opens the screen named by the menu title in pantalla, using a boxed access flag passed in the
 * sender slot. The method first works out the page's delete and maintenance flags and builds one
 * TabItem whose PaginaBase carries them. It refuses the receipt screen and the CXC movement
 * capture screen while the other one is listed in _pantallasAbiertas. A large switch on the title
 * then does one of four things: it places a new view inside that PaginaBase; it hands a popup to
 * AgregarPopupBase and stores the result in _abrirTab; it shows a separate dialog or calls a
 * service and clears _abrirTab; or it opens a PDF guide and returns. The method relies on fields
 * set before the call, such as pantalla, index, objetoParametro and parametrosExtras. It finishes
 * by refreshing the first global tab, setting bdrFacturasSinVigencia by permission, and calling
 * AbrirTab only when _abrirTab is true.
 */
using System;
using System.Collections.Generic;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Configuracion;
using SuperADMINISTRADOR.UI.Configuracion.Contraseñas;
using SuperADMINISTRADOR.UI.Configuracion.Ecommerce;
using SuperADMINISTRADOR.UI.Contabilidad;
using SuperADMINISTRADOR.UI.Contabilidad.Catalogos;
using SuperADMINISTRADOR.UI.Contabilidad.Eletronica;
using SuperADMINISTRADOR.UI.Contabilidad.Cartera;
using SuperADMINISTRADOR.UI.Contabilidad.Presupuestos;
using SuperADMINISTRADOR.UI.Contabilidad.Presupuestos.Reportes;
using SuperADMINISTRADOR.UI.Contabilidad.Presupuestos.Utilerias;
using SuperADMINISTRADOR.UI.Contabilidad.Ref.Inflacionarias;
using SuperADMINISTRADOR.UI.Contabilidad.Reportes;
using SuperADMINISTRADOR.UI.Contabilidad.Utilerias;
using SuperADMINISTRADOR.UI.Compras;
using SuperADMINISTRADOR.UI.CRM.ProgramaLealtad;
using SuperADMINISTRADOR.UI.CuentasPorCobrar;
using SuperADMINISTRADOR.UI.Inventario;
using SuperADMINISTRADOR.UI.Produccion;
using SuperADMINISTRADOR.UI.Tesoreria;
using SuperADMINISTRADOR.UI.Tesoreria.Cheques;
using SuperADMINISTRADOR.UI.CuentasPorPagar;
using SuperADMINISTRADOR.UI.DispositivosMoviles;
using SuperADMINISTRADOR.UI.Fiscal;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Tesoreria.CajasChicas;
using SuperADMINISTRADOR.UI.Tesoreria.Diot;
using SuperADMINISTRADOR.UI.Tesoreria.ConciliacionesBancarias;
using SuperADMINISTRADOR.UI.Tesoreria.Gastos;
using SuperADMINISTRADOR.UI.Tesoreria.ProgramacionPagos;
using SuperADMINISTRADOR.UI.Tesoreria.Transferencias;
using SuperADMINISTRADOR.UI.Utilerias;
using SuperADMINISTRADOR.UI.Ventas;
using SuperADMINISTRADOR.UI.Ventas.Auditorias;
using SuperADMINISTRADOR.UI.Ventas.Comisiones;
using SuperADMINISTRADOR.UI.Ventas.Comisiones.CompraVenta;
using SuperADMINISTRADOR.UI.Proyectos;
using SuperADMINISTRADOR.UI.Ventas.DocumentosDigitales;
using SuperADMINISTRADOR.UI.Ventas.EntregasFlotilla;
using SuperADMINISTRADOR.UI.Ventas.Graficas;

namespace SuperADMINISTRADOR.UI.Home
{
    public partial class Principal : Page
    {
        #region Abrir pantalla

        /// <summary>
        /// The access result arrives in the sender parameter as a boxed bool, and the EventArgs is
        /// not read. Everything else comes from fields set before the call. pantalla is the title
        /// to open, index is passed to AbrirTab, and objetoParametro and parametrosExtras carry
        /// optional arguments for some screens. _abrirTab decides at the end whether a tab is
        /// opened. srfTieneAcceso is cast with (bool), so any other value in that slot throws
        /// InvalidCastException when the maintenance flag is computed.
        /// </summary>
        void AbrirPantallaConAcceso(object srfTieneAcceso, EventArgs srs)
        {
            // The main tab panel is made visible before any check below. It therefore stays
            // visible even when the method later returns early because of the receipt/capture
            // guard or a guide title.
            tabPanelPrincipal.Visibility = Visibility.Visible;
            // Delete permission for this title is resolved once and kept in _eliminar. It is
            // copied into the PaginaBase built two lines down, so the views placed in that page
            // see it. Popups opened through AgregarPopupBase are not given it by this line.
            _eliminar = ObtenerPuedeEliminar(pantalla);
            // Maintenance mode needs three things together: the access result from the sender, the
            // mantenimiento field, and ObtenerEsMantenimiento for this title. Example: access true
            // and mantenimiento true, but a title not marked as maintenance, gives false. Because
            // && short-circuits, ObtenerEsMantenimiento is only called when both earlier values
            // are true.
            _mantenimiento = (bool)srfTieneAcceso && (mantenimiento && ObtenerEsMantenimiento(pantalla));
            // One TabItem is prepared for every request, whatever the title. Its Content is the
            // PaginaBase created here, so each "tab.Content as PaginaBase" in the switch yields
            // this page rather than null. Popups, guides and separate dialogs leave the page
            // empty. It reaches the user only if AbrirTab is called with it at the end.
            var tab = new TabItem() { Content = new PaginaBase { Eliminar = _eliminar, Mantenimiento = _mantenimiento } };
            // The first page of the global tab panel is selected before the requested screen is
            // added.
            tabPanelGlobal.SelectedIndex = 0;
            // ServerUri is called, and the available screen width and height are read from the
            // browser through HtmlPage.Window.Eval. decimal.Parse uses the current culture. A
            // returned text it cannot read throws FormatException here, and none of the steps
            // below run.
            VelleLio.Silverlight.Base.Tools.ServerUri(); var screenWidth = decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString()); var screenHeight = decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());
            // The receipt emission screen and the CXC movement capture screen exclude each other:
            // each title is refused while the other appears in _pantallasAbiertas. The comparison
            // is an exact string match against the stored titles.
            if (pantalla == "Emitir Recibo Electrónico de Pago")
            {
                // Where(...).Count() > 0 is true as soon as at least one entry equals the capture
                // title. Count still walks the whole list before comparing with zero.
                if (_pantallasAbiertas.Where(P => P == "Captura de Movimientos de Cuentas por Cobrar").Count() > 0)
                {
                    // The warning has a single Aceptar button and an empty callback, so closing it
                    // does nothing further. The return after it leaves _abrirTab unchanged and
                    // skips the switch, the layout refresh and AbrirTab.
                    CajaAlerta.Mostrar("Antes de Emitir los recibos, cierre la pantalla de Captura de Movimientos de Cuentas por Cobrar", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, delegate { }, "");
                    // Returning here discards the TabItem built above. The flags and panel
                    // visibility set earlier are not undone.
                    return;
                }
            }
            else if (pantalla == "Captura de Movimientos de Cuentas por Cobrar")
            {
                // This is the mirror of the check above. Together they block opening either screen
                // while the other's title is listed, in whichever order the user tries them.
                if (_pantallasAbiertas.Where(P => P == "Emitir Recibo Electrónico de Pago").Count() > 0)
                {
                    CajaAlerta.Mostrar("Antes de capturar movimientos, cierre la pantalla de Emitir Recibo Electrónico de Pago", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, delegate { }, "");
                    // This return has the same effect as the one above: no screen is created, and
                    // _abrirTab keeps its previous value.
                    return;
                }
            } 
            #region SWICTH

            // The switch compares pantalla with each label by exact, case-sensitive ordinal
            // equality, so a title that differs only in accents, spacing or case falls to default.
            // Cases follow four patterns. AgregarPantallaBase puts a view inside the prepared
            // PaginaBase and leaves _abrirTab alone. AgregarPopupBase's return value is stored in
            // _abrirTab. A few cases open their own dialog or call a service and set _abrirTab to
            // false. Guide cases open a PDF and return.
            switch (pantalla)
            {
                case "Configurar Tableros de Dirección":
                    // In every AgregarPantallaBase case _abrirTab is not assigned by this method.
                    // Whether AbrirTab runs at the end therefore depends on the value it held when
                    // the method was entered.
                    AgregarPantallaBase((tab.Content as PaginaBase), new ConfigurarTableroDireccion());
                    break;
                case "Diario de ventas sin Internet":
                    AgregarPantallaBase((tab.Content as PaginaBase), new DiarioVentasSinInternet());
                    break;
                case "Configurar sistema de ventas sin internet":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ConfigurarSistemaDeRespaldo());
                    break;
                case "Tablero de actualizaciones Sucursales":
                    AgregarPantallaBase((tab.Content as PaginaBase), new TableroActualizaciones());
                    break;
                case "Empresas":
                    // The company id is idEmpresaCargar when that is positive; otherwise _idCargar
                    // is parsed. Example: idEmpresaCargar 0 with _idCargar "15" passes 15, while
                    // idEmpresaCargar 7 passes 7. In the second example int.Parse is never
                    // evaluated, because of the conditional operator. When the parse does run, a
                    // null _idCargar throws ArgumentNullException and non-digit text throws
                    // FormatException. esCV and ciecEmpresa are passed as they stand.
                    AgregarPantallaBase((tab.Content as PaginaBase), new Empresas(esCV, idEmpresaCargar > 0 ? idEmpresaCargar : int.Parse(_idCargar), ciecEmpresa));
                    break;
                case "Sucursales":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Sucursales());
                    break;
                case "Monedas":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Monedas());
                    break;
                case "Tipos de Cambio":
                    // parametrosExtras is forwarded unchanged. Nothing in this method assigns it,
                    // so this case and every other one that takes it depend on the caller having
                    // set it beforehand.
                    AgregarPantallaBase((tab.Content as PaginaBase), new TiposCambios(parametrosExtras));
                    break;
                case "Impuestos":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Impuestos());
                    break;
                case "Usuarios, Vendedores y/o Trabajadores":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Usuarios(_esDemo));
                    break;
                case "Diversos":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Diversos());
                    break;
                case "Perfiles de Usuario":
                    // objetoParametro is unboxed with (int), which works only for a boxed int; a
                    // boxed long or a string throws InvalidCastException. When it is null, the
                    // screen gets 0.
                    AgregarPantallaBase((tab.Content as PaginaBase), new PerfilesMenus(objetoParametro != null ? (int) objetoParametro : 0));
                    break;
                case "Mapas":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Mapas());
                    break;
                case "Crear Token Para Precios":
                    // These password and token popups receive the company from
                    // _datosConexion.idEmpresa and the branch from DatosConexion.idSucursal.
                    // AgregarPopupBase's return becomes _abrirTab, so it decides whether the
                    // prepared, still empty tab is opened at the end.
                    _abrirTab = AgregarPopupBase(pantalla, new CrearContrasenaPrecios(_datosConexion.idEmpresa, DatosConexion.idSucursal));
                    break;
                case "Crear Token Para Medicamentos":
                    _abrirTab = AgregarPopupBase(pantalla, new CrearContrasenaMedicamento(_datosConexion.idEmpresa, DatosConexion.idSucursal));
                    break;
                case "Crear Contraseña Resguardo":
                    _abrirTab = AgregarPopupBase(pantalla, new PopupCrearContrasenaResguardo(_datosConexion.idEmpresa, DatosConexion.idSucursal));
                    break;
                case "Crear Contraseña Por Comprobante":
                    _abrirTab = AgregarPopupBase(pantalla, new PopupCrearContrasenaComprobante(_datosConexion.idEmpresa, DatosConexion.idSucursal));
                    break;
                case "Crear Contraseña Por Tipo Comprobante Compra":
                    _abrirTab = AgregarPopupBase(pantalla, new PopupCrearContrasenaTipoComprobanteCompra(_datosConexion.idEmpresa, DatosConexion.idSucursal));
                    break;
                case "Crear Contraseña":
                    _abrirTab = AgregarPopupBase(pantalla, new CrearContrasenaTemporal(_datosConexion.idEmpresa, DatosConexion.idSucursal));
                    break;
                case "Crear Token por Tipo de Usuario y Línea":
                    // PopupTokenDescuento has a popup-style name but is placed into the tab page
                    // with AgregarPantallaBase, not passed to AgregarPopupBase. This case
                    // therefore leaves _abrirTab as it was.
                    AgregarPantallaBase((tab.Content as PaginaBase), new PopupTokenDescuento(_datosConexion.idEmpresa, DatosConexion.idSucursal));
                    break;
                case "Cambiar folio preimpreso a Remisión":
                    _abrirTab = AgregarPopupBase(pantalla, new PopupCambiarFolioPreImpreso());
                    break;
                case "Configurar base de datos E-Commerce":
                    AgregarPantallaBase((tab.Content as PaginaBase), new BaseDatosEcommerce());
                    break;
                case "Fecha Proceso Contabilidad":
                    // Screens built with this receive the Principal page itself. Each is
                    // constructed before it is added, so anything its constructor reads from
                    // Principal must already be set when the case runs.
                    AgregarPantallaBase((tab.Content as PaginaBase), new FechaProceso(this));
                    break;
                case "Cuentas":
                // Two menu titles fall through to the same label. Both open
                // CatalogoCuentasContablesTree with the Principal page and 0.
                case "Catálogo de Cuentas Contables":
                    AgregarPantallaBase((tab.Content as PaginaBase), new CatalogoCuentasContablesTree(this, 0));
                    break;
                case "Cambiar Catálogo de Cuentas Contable":
                    AgregarPantallaBase((tab.Content as PaginaBase), new CatalogoCuentasContablesCambiar(this));
                    break;
                case "Subcuentas Genéricas":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ConceptosdeGastos());
                    break;
                case "Centros de ICG":
                    // CentrosdeCostosTree follows the same pattern as the account tree: the
                    // Principal page and 0.
                    AgregarPantallaBase((tab.Content as PaginaBase), new CentrosdeCostosTree(this, 0));
                    break;
                case "Tipos de Póliza":
                    // This title never gets a tab. Its name is taken out of _pantallasAbiertas
                    // when present, since no tab will exist for it. The type catalog is then
                    // opened through the service, and _abrirTab is set to false so AbrirTab is
                    // skipped.
                    if (_pantallasAbiertas.Where(P => P == pantalla).Count() > 0)
                    {
                        _pantallasAbiertas.Remove(pantalla);
                    }

                    // The completion callback takes two arguments and does nothing, so this method
                    // does not react when the catalog closes.
                    Servicios.ServiciosTipoPoliza.AbrirCatalogoTipoPoliza((ss, aa) =>
                    {});
                    _abrirTab = false;
                    break;
                case "Fotografía Empresa":
                    AgregarPantallaBase((tab.Content as PaginaBase), new FotografiaEmpresa());
                    break;
                case "Generación de Póliza":
                    AgregarPantallaBase((tab.Content as PaginaBase), new GeneracionPoliza());
                    break;
                case "Movimientos por Sucursal":
                    AgregarPantallaBase((tab.Content as PaginaBase), new MovimientosPorSucursal());
                    break;
                case "Estado de Cuenta Contable":
                    AgregarPantallaBase((tab.Content as PaginaBase), new EstadoCuentaContable(this));
                    break;
                case "Estado de Centro ICG":
                    AgregarPantallaBase((tab.Content as PaginaBase), new EstadoCentroCosto(this));
                    break;
                case "Verificador de IVA Acreditable":
                    AgregarPantallaBase((tab.Content as PaginaBase), new RecuperacionIVA(this));
                    break;
                case "Captura de Póliza":
                    // The optional argument here must be an object array with at least two
                    // entries: index 0 feeds idTipoPoliza and index 1 feeds folioPoliza.
                    // Convert.ToInt32 and Convert.ToInt64 accept numbers or numeric strings, so
                    // new object[] { 3, "120" } gives 3 and 120. A non-array argument throws
                    // InvalidCastException at the cast, and a one-element array throws at
                    // GetValue(1). When the argument is null, both stay 0.
                    int idTipoPoliza = 0;
                    long folioPoliza = 0;
                    if (objetoParametro != null)
                    {
                        idTipoPoliza = Convert.ToInt32(((object[])objetoParametro).GetValue(0));
                        folioPoliza = Convert.ToInt64(((object[])objetoParametro).GetValue(1));                        
                    }
                    AgregarPantallaBase((tab.Content as PaginaBase), new CapturadePolizas(this, idTipoPoliza, folioPoliza));
                    break;
                case "Verificador de Pólizas":
                    // VerificadorPolizas backs both this title and "Diario General". Only the
                    // boolean differs: false here, true there.
                    AgregarPantallaBase((tab.Content as PaginaBase), new VerificadorPolizas(this, false));
                    break;
                case "Balanza de Comprobación":
                    // Two classes named BalanzaComprobacion live in different namespaces, so each
                    // use is qualified. Contabilidad.BalanzaComprobacion is used here, and
                    // Contabilidad.Eletronica.BalanzaComprobacion is used by the XML balance
                    // titles further down.
                    AgregarPantallaBase((tab.Content as PaginaBase), new Contabilidad.BalanzaComprobacion(this));
                    break;
                case "Balanza Comprobación":
                    // RelacionesAnaliticas backs three titles, told apart by its integer and two
                    // booleans. It gets (2, false, false) here, (1, false, false) for "Relaciones
                    // Analíticas" and (1, true, true) for the comparison against budget.
                    AgregarPantallaBase((tab.Content as PaginaBase), new RelacionesAnaliticas(this, 2, false, false));
                    break;
                case "Relaciones Analíticas":
                    AgregarPantallaBase((tab.Content as PaginaBase), new RelacionesAnaliticas(this, 1, false, false));
                    break;
                case "Mayor General":
                    // MayorGeneral takes 1 for "Mayor General" and 2 for "Auxiliares". Both titles
                    // build the same class.
                    AgregarPantallaBase((tab.Content as PaginaBase), new MayorGeneral(this, 1));
                    break;
                case "Auxiliares":
                    AgregarPantallaBase((tab.Content as PaginaBase), new MayorGeneral(this, 2));
                    break;
                case "Diario General":
                    AgregarPantallaBase((tab.Content as PaginaBase), new VerificadorPolizas(this, true));
                    break;
                case "Control Global":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Contabilidad.Reportes.ControlGlobal(this));
                    break;
                case "Balance":
                    // Balance is one class behind four titles, set by three booleans. "Balance"
                    // passes (true, false, false) and "Estado de Resultados" passes (false, false,
                    // false). The budgeted result passes (false, true, false), and the comparison
                    // with budget passes (false, true, true).
                    AgregarPantallaBase((tab.Content as PaginaBase), new Balance(this, true, false, false));
                    break;
                case "Balance Comparativo":
                    AgregarPantallaBase((tab.Content as PaginaBase), new BalanceComparativoAnual(this));
                    break;
                case "Estado de Resultados Comparativo":
                    AgregarPantallaBase((tab.Content as PaginaBase), new EstadoResultadoComparativoAnual(this));
                    break;
                case "Estado de Resultados":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Balance(this, false, false, false));
                    break;
                case "Flujo de Efectivo":
                    AgregarPantallaBase((tab.Content as PaginaBase), new FlujoEfectivo(this));
                    break;
                case "Verificador CFDI en Póliza":
                    AgregarPantallaBase((tab.Content as PaginaBase), new VerificadorCFDIPoliza(this));
                    break;
                case "Generar XML de Catálogo de Cuentas":
                    AgregarPantallaBase((tab.Content as PaginaBase), new CatalogoCuentasContables(this));
                    break;
                case "Generar XML de la Balanza Mensual":
                    // The monthly and annual XML balance titles share one class. The last argument
                    // is false for monthly and true for annual.
                    AgregarPantallaBase((tab.Content as PaginaBase), new Contabilidad.Eletronica.BalanzaComprobacion(this, false));
                    break;
                case "Generar XML de la Balanza Anual":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Contabilidad.Eletronica.BalanzaComprobacion(this, true));
                    break;
                case "Generar XML de las Pólizas":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Polizas(this));
                    break;
                case "Generar XML del Auxiliar de Cuenta":
                    AgregarPantallaBase((tab.Content as PaginaBase), new AuxiliarCuentas(this));
                    break;
                case "Generar XML del Reporte Auxiliar de Folios":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ReporteAuxiliarFolios(this));
                    break;
                case "Administración de CSD":
                    AgregarPantallaBase((tab.Content as PaginaBase), new AdministrarCSD());
                    break;
                case "Listado de INPC":
                    AgregarPantallaBase((tab.Content as PaginaBase), new INPC(this));
                    break;
                case "Promedio e Intereses":
                    AgregarPantallaBase((tab.Content as PaginaBase), new PromediosIntereses(this));
                    break;
                case "Ajuste Inflacionario Actual":
                    AgregarPantallaBase((tab.Content as PaginaBase), new AjusteInflacionario(this));
                    break;
                case "Captura de Activos Fijos":
                    // CapturaActivosFijosTree uses the same two-argument form as the other tree
                    // screens in this switch: the Principal page and 0.
                    AgregarPantallaBase((tab.Content as PaginaBase), new CapturaActivosFijosTree(this, 0));
                    break;
                case "Cédula de Depreciación Mensual o Anual":
                    AgregarPantallaBase((tab.Content as PaginaBase), new CedulaDepreciacion(this));
                    break;
                case "Asignación de Presupuestos":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Presupuestos(this));
                    break;
                case "Promedios del Ejercicio para Presupuestos":
                    // PromediosPresupuestos receives the Principal page and true. This is the only
                    // title in the switch that builds this class.
                    AgregarPantallaBase((tab.Content as PaginaBase), new PromediosPresupuestos(this, true));
                    break;
                case "Verificador de Presupuestos":
                    AgregarPantallaBase((tab.Content as PaginaBase), new VerificadorPresupuestos(this));
                    break;
                case "Estado de Resultado Presupuestado":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Balance(this, false, true, false));
                    break;
                case "Estado de Resultado Comparativo vs Presupuesto":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Balance(this, false, true, true));
                    break;
                case "Relaciones Analíticas Comparativo vs Presupuesto":
                    AgregarPantallaBase((tab.Content as PaginaBase), new RelacionesAnaliticas(this, 1, true, true));
                    break;
                case "Asignación de Presupuestos desde Estadística":
                    AgregarPantallaBase((tab.Content as PaginaBase), new AsignacionPresupuestoEstadistica());
                    break;
                case "Saldos y Movimientos Manuales":
                    AgregarPantallaBase((tab.Content as PaginaBase), new CarteraContabilidadCapturaManual(this));
                    break;
                case "Antiguedad de Saldos":
                    AgregarPantallaBase((tab.Content as PaginaBase), new CarteraContabilidadAntiguedadSaldos(this));
                    break;
                case "Reprocesar Saldos Mensuales":
                    AgregarPantallaBase((tab.Content as PaginaBase), new RepararSaldosMensuales(this));
                    break;
                case "Póliza de Apertura":
                    AgregarPantallaBase((tab.Content as PaginaBase), new PolizaCierreApertura(this));
                    break;
                case "Copiado de Cuentas":
                    AgregarPantallaBase((tab.Content as PaginaBase), new CopiadoCuentas(this));
                    break;
                case "Cambiar Cuenta Contable":
                    AgregarPantallaBase((tab.Content as PaginaBase), new CambiarCuenta(this));
                    break;
                case "Reportes Especiales Contabilidad":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Contabilidad.Utilerias.Reporteador(this));
                    break;
                case "Calculadora ISR Personas Físicas":
                    AgregarPantallaBase((tab.Content as PaginaBase), new CalculadoraISR(this));
                    break;
                case "Histórico Pre-Aplicación de Pagos":
                    AgregarPantallaBase((tab.Content as PaginaBase), new SuperADMINISTRADOR.UI.CuentasPorCobrar.HistoricoPreAplicaciones());
                    break;
                case "Procesar Pre-Aplicación de Pagos":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ProcesarPreAplicacionPagos());
                    break;
                case "Utilidad de Facturas Pagadas":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ReporteUtilidadFacturasPagadas());
                    break;
                case "Clientes por Vendedor":
                    _abrirTab = AgregarPopupBase(pantalla, new PopupImprimirClientesVendedores());
                    break;
                case "Cambiar fecha de vencimiento":
                    AgregarPantallaBase((tab.Content as PaginaBase), new CambiarFechaVencimiento());
                    break;
                case "Eliminar Saldos Sobrantes":
                    AgregarPantallaBase((tab.Content as PaginaBase), new CerrarSaldos());
                    break;
                case "Días de pago promedio":
                    AgregarPantallaBase((tab.Content as PaginaBase), new PromedioPagos());
                    break;
                case "Auditoría Recibo Electrónico de Pago":
                    // AuditoriaComplementoPagos is also built for "Auditoría de Complementos de
                    // Pagos 3.3" further down. Each title creates its own new instance.
                    AgregarPantallaBase((tab.Content as PaginaBase), new SuperADMINISTRADOR.UI.CuentasPorCobrar.RecepcionPagos.AuditoriaComplementoPagos());
                    break;
                case "Traspaso de pagos":
                    AgregarPantallaBase((tab.Content as PaginaBase), new TraspasoMovimientosCartera());
                    break;
                case "Aplicación de anticipos":
                    AgregarPantallaBase((tab.Content as PaginaBase), new AplicacionAnticipos());
                    break;
                case "Regenerar Saldos de CXC":
                    _abrirTab = AgregarPopupBase(pantalla, new PopupRepararSaldos());
                    break;
                case "Depósitos enviados":
                    AgregarPantallaBase((tab.Content as PaginaBase), new DEpositosEnviar());
                    break;
                case "Diario de Cobrador":
                    AgregarPantallaBase((tab.Content as PaginaBase), new DiarioCobrador());
                    break;
                case "Histórico de Comprobantes":
                    AgregarPantallaBase((tab.Content as PaginaBase), new HistorioComprobante());
                    break;
                case "Verificador de Pagos Aplicados":
                    AgregarPantallaBase((tab.Content as PaginaBase), new VerificadorPagosAplicadosCartera());
                    break;
                case "Aplicación de pagos pendientes":
                    AgregarPantallaBase((tab.Content as PaginaBase), new AplicacionPagosPendientes());
                    break;
                case "Verificador de Pagos no Aplicados":
                    AgregarPantallaBase((tab.Content as PaginaBase), new VerificadorPagosPendientesAplicarCartera());
                    break;
                case "Verificador de Cheques Posfechados y/o Pagarés":
                    AgregarPantallaBase((tab.Content as PaginaBase), new VerificadorChequesPosfechados());
                    break;
                case "Cuentas de Cuentas por Cobrar":
                    // The CXC and CXP account screens share CuentaCXC, told apart by the
                    // TipoMovimiento value cast to int: CXC here, CXP under "Cuentas de Cuentas
                    // por Pagar". The same pairing is used for ConceptosCargoAbonoCXC,
                    // VerificadorRelacionesAnaliticasClientes, CircularAuditoriaSaldos and
                    // IngresosdelPerdiodoCxC. The last of these also serves "Egresos del Período".
                    AgregarPantallaBase((tab.Content as PaginaBase), new CuentaCXC((int)TipoMovimiento.CXC));
                    break;
                case "Cambio de Cuenta a facturas de CXC":
                    AgregarPantallaBase((tab.Content as PaginaBase), new CambioCuentaCXC());
                    break;
                case "Captura de Cheques Posfechados y/o Pagarés":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ChequesPosfechados());
                    break;
                case "Conceptos Cargos/Abonos CXC":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ConceptosCargoAbonoCXC((int)TipoMovimiento.CXC));
                    break;
                case "Clientes/Deudores":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ClientesDeudores(parametrosExtras));
                    break;
                case "Clientes que dejaron de Comprar":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ClientesSinComprar());
                    break;
                case "Captura de Movimientos de Cuentas por Cobrar":
                    // This is the capture screen guarded at the top of the method. It is reached
                    // only when "Emitir Recibo Electrónico de Pago" is not in _pantallasAbiertas.
                    AgregarPantallaBase((tab.Content as PaginaBase), new MovimientoCXC());
                    break;
                case "Captura de Pagos a Comprobantes":
                    AgregarPantallaBase((tab.Content as PaginaBase), new CapturaPagosCXC());
                    break;
                case "Control Global CXC":
                    // ControlGlobal and EstadoCuenta from the CuentasPorCobrar namespace also
                    // serve the CXP titles, switched by enumTipoPantalla.CXC or CXP. EstadoCuenta
                    // receives 0 and 0 as its other two arguments on both sides.
                    AgregarPantallaBase((tab.Content as PaginaBase), new CuentasPorCobrar.ControlGlobal(SuperADMINISTRADOR.UI.CuentasPorCobrar.enumTipoPantalla.CXC));
                    break;
                case "Verificador de Movimientos de Cuentas por Cobrar":
                    // The CXC movement verifier receives the type and parametrosExtras. Its CXP
                    // counterpart is a different class, VerificadorMovimientosCuentasXPagar, and
                    // is given a string literal instead of parametrosExtras.
                    AgregarPantallaBase((tab.Content as PaginaBase), new VerificadorMovimientosCuentasXCobrar((int)TipoMovimiento.CXC, parametrosExtras));
                    break;
                case "Análisis de Antigüedad de Saldos CXC":
                    AgregarPantallaBase((tab.Content as PaginaBase), new SaldosCuentasPorCobrar((int)TipoMovimiento.CXC));
                    break;
                case "Relaciones Analíticas CXC":
                    AgregarPantallaBase((tab.Content as PaginaBase), new VerificadorRelacionesAnaliticasClientes((int)TipoMovimiento.CXC));
                    break;
                case "Estado de Cuenta CXC":
                    AgregarPantallaBase((tab.Content as PaginaBase), new CuentasPorCobrar.EstadoCuenta(SuperADMINISTRADOR.UI.CuentasPorCobrar.enumTipoPantalla.CXC, 0, 0));
                    break;
                case "Ingresos del Período":
                    AgregarPantallaBase((tab.Content as PaginaBase), new IngresosdelPerdiodoCxC((int)TipoMovimiento.CXC));
                    break;
                case "Circular Auditoría de Saldos CXC y Etiquetas":
                    AgregarPantallaBase((tab.Content as PaginaBase), new CircularAuditoriaSaldos((int)TipoMovimiento.CXC));
                    break;
                case "Emisión de Pagarés":
                    AgregarPantallaBase((tab.Content as PaginaBase), new EmisionPagareCXC());
                    break;
                case "Relaciones de Pagarés":
                    AgregarPantallaBase((tab.Content as PaginaBase), new RelacionPagare());
                    break;
                case "Corte de Caja":
                    AgregarPantallaBase((tab.Content as PaginaBase), new CorteCaja());
                    break;
                case "Facturas Abonadas y con Saldo":
                    AgregarPantallaBase((tab.Content as PaginaBase), new FacturasConSaldo());
                    break;
                case "Auditoría de Pagos e Impuestos":
                    AgregarPantallaBase((tab.Content as PaginaBase), new AuditoriaPagosImpuestos());
                    break;
                case "Presupuesto de Cobranza":
                    AgregarPantallaBase((tab.Content as PaginaBase), new PresupuestoCobranzaCXC());
                    break;
                case "Razón de Rentabilidad":
                    AgregarPantallaBase((tab.Content as PaginaBase), new RazonRentabilidad(this));
                    break;
                case "Facturas Pagadas por Líneas":
                    AgregarPantallaBase((tab.Content as PaginaBase), new FacturasPagadasPorLinea());
                    break;
                case "Captura de Promesas de pagos":
                    AgregarPantallaBase((tab.Content as PaginaBase), new PromesasPagosClientes());
                    break;
                case "Verificador de Promesas de pagos":
                    AgregarPantallaBase((tab.Content as PaginaBase), new VerificadorPromesasPagosClientes());
                    break;
                case "Reportes Especiales CXC":
                    AgregarPantallaBase((tab.Content as PaginaBase), new CuentasPorCobrar.ReportesEspeciales.Reporteador(this));
                    break;
                case "Relacionar Artículos/Servicios":
                    AgregarPantallaBase((tab.Content as PaginaBase), new RelacionarArticulos());
                    break;
                case "Artículos/Servicios":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ArticulosServicios());
                    break;
                case "Cuentas de Inventarios":
                    AgregarPantallaBase((tab.Content as PaginaBase), new CuentaInventarios());
                    break;
                case "Descuentos/Comisiones":
                    AgregarPantallaBase((tab.Content as PaginaBase), new DescuentosComisiones());
                    break;
                case "Conceptos de Entradas/Salidas (Cargos/Abonos) de Inventarios":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ConceptosEntradasSalidasInventario());
                    break;
                case "Captura de Movimientos de Inventarios":
                    AgregarPantallaBase((tab.Content as PaginaBase), new CapturaMovimientosdeInventario());
                    break;
                case "Líneas":
                    AgregarPantallaBase((tab.Content as PaginaBase), new LineasdeInventario());
                    break;
                case "Verificador de Movimientos de Inventarios":
                    AgregarPantallaBase((tab.Content as PaginaBase), new VerificadordeMovimientosdeInventario(parametrosExtras));
                    break;
                case "Verificador de Series de Artículos y Pedimentos":
                    AgregarPantallaBase((tab.Content as PaginaBase), new VerificadordeSeriesyPedimentos(""));
                    break;
                case "Mantenimiento Pedimentos":
                    _abrirTab = AgregarPopupBase(pantalla, new PopupMantenimientoABCPedimentos(this.DatosConexion.idEmpresa, this.DatosConexion.idSucursal));
                    break;
                case "Mantenimiento a Series de Articulos":
                    _abrirTab = AgregarPopupBase(pantalla, new PopupMantenimientosdeSeriesIdentificadorasdeArticulos(this.DatosConexion.idEmpresa, this.DatosConexion.idSucursal));
                    break;
                case "Consultas especiales a Excel":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Inventario.ConsultasEspeciales.ConsultasEspecialesProduccion());
                    break;
                case "Kardex":
                    AgregarPantallaBase((tab.Content as PaginaBase), new HistoricodeMovimientosCostosyExistencias());
                    break;
                case "Estadisticos de Costos por Articulo":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ArticulosCostosEstadisticos(""));
                    break;
                case "Verificador de integridad del Kardex":
                    AgregarPantallaBase((tab.Content as PaginaBase), new VerificadordeIntegridaddelKardex());
                    break;
                case "Existencias":
                    AgregarPantallaBase((tab.Content as PaginaBase), new VerificadordeCostosyExistenciasPorArticulo());
                    break;
                case "Regenerar Kardex":
                    AgregarPantallaBase((tab.Content as PaginaBase), new RegenerarMovimientosdeInventariosKardex());
                    break;
                case "Costo de Ventas":
                    AgregarPantallaBase((tab.Content as PaginaBase), new CostodeVentasAcumulado(this));
                    break;
                case "Captura de Inventario Físico":
                    AgregarPantallaBase((tab.Content as PaginaBase), new CapturadeInventarioFisico());
                    break;
                case "Verificador de Capturas de Inventarios Físico":
                    AgregarPantallaBase((tab.Content as PaginaBase), new VerificadordeMovimientosdeInventarioFisico(parametrosExtras));
                    break;
                case "Auditoría Express de Inventario Físico":
                    AgregarPantallaBase((tab.Content as PaginaBase), new AuditoriaExpressInventarioFisico());
                    break;
                case "Verificador de Auditorías Express de Inventario Físico":
                    AgregarPantallaBase((tab.Content as PaginaBase), new VerificadordeAuditoriasExpressdeInventarioFisico(parametrosExtras));
                    break;
                case "Auditoría Especial para Certificación":
                    AgregarPantallaBase((tab.Content as PaginaBase), new AuditoriasEspecialesParaCertificacion());
                    break;
                case "Listado para toma de Inventario Físico":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ListadoParaTomadeInventarioFisico(parametrosExtras));
                    break;
                case "Ventas por Cantidad":
                    AgregarPantallaBase((tab.Content as PaginaBase), new CantidaddeVentaAcumulado());
                    break;
                case "Estado de Cuenta Inventarios":
                    AgregarPantallaBase((tab.Content as PaginaBase), new EstadodeCuentaInventarios());
                    break;
                case "Pendientes por Entregar":
                    AgregarPantallaBase((tab.Content as PaginaBase), new PendientesPorEntregar());
                    break;
                case "Aplicación global de capturas de Inventario Fisico":
                    // Several inventory screens read this.DatosConexion.idEmpresa and idSucursal
                    // when the case runs, so they get the connection values current at that
                    // moment.
                    AgregarPantallaBase((tab.Content as PaginaBase), new AplicarAjustesInventarioFisicoGlobal(this.DatosConexion.idEmpresa, this.DatosConexion.idSucursal));
                    break;
                case "Recibir Traspasos en Tránsito":
                    AgregarPantallaBase((tab.Content as PaginaBase), new RecibirTraspasoTransito());
                    break;
                case "Listado de Traspasos-Requisiciones":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ListadoTraspasos());
                    break;
                case "Control Global de Inventarios":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ControlGlobaldeInventarios());
                    break;
                case "Consulta de Lotes":
                    AgregarPantallaBase((tab.Content as PaginaBase), new LotesdeInventarios());
                    break;
                case "Mantenimiento de Lotes":
                    AgregarPantallaBase((tab.Content as PaginaBase), new MantenimientoLotesdeInventarios());
                    break;                
                case "Verificador de Lotes":
                    AgregarPantallaBase((tab.Content as PaginaBase), new VerificadordeLotes(""));
                    break;               
                case "Depuracion de Lotes":
                    // "Depuracion de Lotes" builds LotesdeInventarios, the same class as "Consulta
                    // de Lotes". Nothing passed here tells the two titles apart.
                    AgregarPantallaBase((tab.Content as PaginaBase), new LotesdeInventarios());
                    break;
                case "Gráfica de Utilidad":
                    // For popup cases like this one, the value AgregarPopupBase returns becomes
                    // _abrirTab. The end of the method opens the prepared tab only when that call
                    // returned true.
                    _abrirTab = AgregarPopupBase(pantalla, new SuperADMINISTRADOR.UI.Inventario.Graficas.PopupGraficasUtilidad());                    
                    break;
                case "Configuración de Notificaciones":
                    _abrirTab = AgregarPopupBase(pantalla, new PopupConfigCorreoArticulosFaltantes());
                    break;
                case "Generación y aplicación de Costo Prom. Ponderado":
                    _abrirTab = AgregarPopupBase(pantalla, new PopupCalculoyAplicaciondeCostoPromedioPonderado(this.DatosConexion.idEmpresa, this.DatosConexion.idSucursal));
                    break;
                case "Generación y aplicación de Costo Prom. Global por Empresa":
                    // PopupCalculodeCostoPromedioGlobalDiario goes into the tab page through
                    // AgregarPantallaBase, while the cost popup just above goes through
                    // AgregarPopupBase. So this case keeps the incoming _abrirTab, while the one
                    // above replaces it.
                    AgregarPantallaBase((tab.Content as PaginaBase), new PopupCalculodeCostoPromedioGlobalDiario(this.DatosConexion.idEmpresa, this.DatosConexion.idSucursal));
                    break;
                case "Asignacion de Surtido en Base Pronosticos":
                    AgregarPantallaBase((tab.Content as PaginaBase), new CalculoyGeneraciondeTraspasosEnBaseAPronostico(this.DatosConexion.idEmpresa, this.DatosConexion.idSucursal));
                    break;
                case "Compras Sugeridas en base a Parametros y Estadisticos":
                    AgregarPantallaBase((tab.Content as PaginaBase), new VerificadorGeneradordeComprasSugeridasenbaseVentayExistencias());
                    break;
                case "Compras Sugeridas en base Periodos Anteriores":
                    AgregarPantallaBase((tab.Content as PaginaBase), new VerificadorGeneradorComprasSugeridaPorPeiodoAnterior());
                    break;
                case "Calculo y Mantenimiento de Máx. Mín. y P. de Reorden":
                    AgregarPantallaBase((tab.Content as PaginaBase), new GeneracionAutomaticayCapturaManualdeMaxMinPO());
                    break;
                case "Auditoría de Pagos e Impuestos CXP":
                    AgregarPantallaBase((tab.Content as PaginaBase), new AuditoriaPagosImpuestosCXP());
                    break;
                case "Emitir Recibo Electrónico de Pago":
                    // This is the receipt screen from the guard at the top. It is reached only
                    // when the CXC movement capture title is not in _pantallasAbiertas.
                    AgregarPantallaBase((tab.Content as PaginaBase), new SuperADMINISTRADOR.UI.CuentasPorCobrar.RecepcionPagos.RecepcionDePagos());
                    break;
                case "Aplicación de Anticipos Proveedores":
                    AgregarPantallaBase((tab.Content as PaginaBase), new AplicacionAnticiposCXP());
                    break;
                case "Cuentas de Cuentas por Pagar":
                    AgregarPantallaBase((tab.Content as PaginaBase), new CuentaCXC((int)TipoMovimiento.CXP));
                    break;
                case "Relaciones analíticas COLUMNAS":
                    _abrirTab = AgregarPopupBase(pantalla, new PopupRelacionesAnaliticas());
                    break;
                case "Saldos con Vencimientos":
                    _abrirTab = AgregarPopupBase(pantalla, new PopupSaldosConVencimientos());
                    break;
                case "Conceptos Cargos/Abonos CXP":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ConceptosCargoAbonoCXC((int)TipoMovimiento.CXP));
                    break;
                case "Contra Recibo":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ContraRecibos());
                    break;
                case "Proveedores/Acreedores":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ProveedoresAcreedores(""));
                    break;
                case "Captura de Movimientos de Cuentas por Pagar":
                    AgregarPantallaBase((tab.Content as PaginaBase), new MovimientoCXP());

                    break;
                case "Control Global CXP":
                    AgregarPantallaBase((tab.Content as PaginaBase), new CuentasPorCobrar.ControlGlobal(SuperADMINISTRADOR.UI.CuentasPorCobrar.enumTipoPantalla.CXP));
                    break;
                case "Verificador de Movimientos de Cuentas por Pagar":
                    AgregarPantallaBase((tab.Content as PaginaBase), new VerificadorMovimientosCuentasXPagar((int)TipoMovimiento.CXP, ""));
                    break;
                case "Análisis de Antigüedad de Saldos CXP":
                    AgregarPantallaBase((tab.Content as PaginaBase), new SaldosCuentasPorPagar((int)TipoMovimiento.CXP));
                    break;
                case "Relaciones Analíticas CXP":
                    AgregarPantallaBase((tab.Content as PaginaBase), new VerificadorRelacionesAnaliticasClientes((int)TipoMovimiento.CXP));
                    break;
                case "Estado de Cuenta CXP":
                    AgregarPantallaBase((tab.Content as PaginaBase), new CuentasPorCobrar.EstadoCuenta(SuperADMINISTRADOR.UI.CuentasPorCobrar.enumTipoPantalla.CXP, 0, 0));
                    break;
                case "Egresos del Período":
                    AgregarPantallaBase((tab.Content as PaginaBase), new IngresosdelPerdiodoCxC((int)TipoMovimiento.CXP));
                    break;
                case "Circular Auditoría de Saldos CXP y Etiquetas":
                    AgregarPantallaBase((tab.Content as PaginaBase), new CircularAuditoriaSaldos((int)TipoMovimiento.CXP));
                    break;
                case "Asignación de Póliza":
                    AgregarPantallaBase((tab.Content as PaginaBase), new AsignacionPoliza());
                    break;
                case "Captura de Pagos a Comprobantes CXP":
                    // CapturaPagosCXP is built with false here and with true under "Pago de
                    // Comisiones", so one capture class backs both titles.
                    AgregarPantallaBase((tab.Content as PaginaBase), new CapturaPagosCXP(false));
                    break;
                case "Comprobantes Para Pronto Pago":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ComprobanteProntoPago(""));
                    break;
                case "Histórico de Comprobantes CXP":
                    AgregarPantallaBase((tab.Content as PaginaBase), new HistorioComprobanteCXP());
                    break;
                case "Reporte Especial Gerencial":
                    AgregarPantallaBase((tab.Content as PaginaBase), new EspecialGerencialSaldosCXP());
                    break;
                case "Compras a EXCEL":
                    _abrirTab = AgregarPopupBase(pantalla, new PopupComprasExcel());
                    break;
                case "COMPRAS canceladas y pagadas":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ComprasCanceladasPagadas());
                    break;
                case "Tablero de Control":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Compras.Plataformas.TableroControl());
                    break;
                case "Verificador de Envíos de Plataformas":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Compras.Plataformas.VerificadorEnviosPlataformas());
                    break;
                case "Asignación de Presupuesto de Gastos a Sucursales":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Compras.AsignacionPresupuestoGastoSucursal());
                    break;
                case "Alta de documentos externos COMPRAS":
                    // AltaDocumentos is built with 2 for this purchases title and with 1 for "Alta
                    // de documentos externos VENTAS".
                    AgregarPantallaBase((tab.Content as PaginaBase), new Ventas.DocumentosDigitales.AltaDocumentos(2));
                    break;
                case "Cuentas de COMPRAS":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Compras.ComprasCuentas());
                    break;
                case "Tipos de Comprobantes de COMPRAS":
                    AgregarPantallaBase((tab.Content as PaginaBase), new TiposComprobantesCompra());
                    break;
                case "Plataformas":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Compras.Plataformas.Plataformas());
                    break;
                case "Rutas de Envío":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Compras.Plataformas.RutaPlataforma()); 
                    break;
                case "Envío de Plataforma":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Compras.Plataformas.EnvioPlataforma());                    
                    break;
                case "Series y Folios de Comprobantes de COMPRAS":
                    AgregarPantallaBase((tab.Content as PaginaBase), new SeriesFoliosComprobantesCompra());
                    break;
                case "Emitir Comprobantes de COMPRAS":
                    // The optional argument is converted with Convert.ToInt64, which accepts any
                    // numeric type or numeric string. Null leaves folioCompraRemision at 0, and a
                    // non-numeric string throws FormatException before the screen is built.
                    long folioCompraRemision = 0;
                    if (objetoParametro != null)
                    {
                        folioCompraRemision = Convert.ToInt64(objetoParametro);
                    }
                    AgregarPantallaBase((tab.Content as PaginaBase), new EmitirComprobantesCompras(folioCompraRemision));
                    break;
                case "Mantenimiento de Lista de Costos por Proveedor":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Compras.ListasCostos.MantenimientoListaDeCostoProveedor());
                    break;
                case "Verificador de Listas de Costos por Proveedor":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Compras.ListasCostos.VerificadorListaDeCostoProveedor(""));
                    break;
                case "Bitacora de Cambios de Costos por Proveedor":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Compras.ListasCostos.VerificadorModificacionesCosto(""));
                    break;
                case "Compras Por Producto":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ComprasProducto());
                    break;
                case "Diario de COMPRAS":
                    // DiariodeCompras and VentasNetas receive 2 under the purchases titles.
                    // VentasNetas receives 1 under "Resumen de Ventas Netas por Líneas", so one
                    // class serves both summaries.
                    AgregarPantallaBase((tab.Content as PaginaBase), new DiariodeCompras(2));
                    break;
                case "Verificador de Comprobantes de COMPRAS":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Compras.VerificadordeComprobantes());
                    break;
                case "Resumen de Compras Netas por Líneas":
                    AgregarPantallaBase((tab.Content as PaginaBase), new VentasNetas(2));
                    break;
                case "Órdenes de Compra Pendientes de Surtir":
                    AgregarPantallaBase((tab.Content as PaginaBase), new OrdenCompraPendienteDeSurtir());
                    break;
                case "Verificador de Solicitud de Compras":
                    AgregarPantallaBase((tab.Content as PaginaBase), new VerificadorSolicitudCompra(""));
                    break;
                case "Verificador de Cargos Extras de Compras":
                    AgregarPantallaBase((tab.Content as PaginaBase), new VerificadorCargoExtraCompra(""));
                    break;
                case "Consultar Costos Menor/Mayor Por Artículos":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ConsultaCostosPorArticulo());
                    break;
                case "Compras Mensuales":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Compras.ComparativoMensual());
                    break;
                case "Comparativo de COMPRAS por períodos":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ComparativoDeCompras());
                    break;
                case "Comparativo de COMPRAS anual":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ComparativoCompraAnual());
                    break;
                case "Promedio de Costos Mensuales de Artículos de COMPRAS":
                    AgregarPantallaBase((tab.Content as PaginaBase), new CostodeCompraPromedioMensualporArticulo());
                    break;
                case "Evaluación de Proveedor y Compras":
                    AgregarPantallaBase((tab.Content as PaginaBase), new EvaluacionProveedoryCompras());
                    break;
                case "Verificador de Datos Médicos":
                    // VerificadorDatosMedicos is written with its full namespace under
                    // Compras.ReportesEspeciales and receives the Principal page.
                    AgregarPantallaBase((tab.Content as PaginaBase), new SuperADMINISTRADOR.UI.Compras.ReportesEspeciales.VerificadorDatosMedicos(this));
                    break;
                case "Evaluación de Surtido de Comprobantes de Compras":
                    AgregarPantallaBase((tab.Content as PaginaBase), new EvaluaciónSurtidoComprobantesCompra());
                    break;
                case "Lista de Precio por Volumen":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Compras.ListasPrecios.ListaPrecioVolumen());
                    break;
                case "Lista de Precio":
                    AgregarPantallaBase((tab.Content as PaginaBase), new PopupListaDePrecio());
                    break;
                case "Mantenimiento de Listas de Precios":
                    AgregarPantallaBase((tab.Content as PaginaBase), new MantenimientoListaDePrecio());
                    break;
                case "Politicas de Descuentos e Incrementos":
                    AgregarPantallaBase((tab.Content as PaginaBase), new PoliticaDescuentoIncremento());
                    break;
                case "Consulta por Artículo":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ConsultaPorArticulo());
                    break;
                case "Verificador de Listas de Precios":
                    AgregarPantallaBase((tab.Content as PaginaBase), new VerificadorListaDePrecio(""));
                    break;
                case "Verificador de Políticas de Precio":
                    AgregarPantallaBase((tab.Content as PaginaBase), new VerificadorPoliticasPrecio(""));
                    break;
                case "Bitácora de Cambios de Precios":
                    AgregarPantallaBase((tab.Content as PaginaBase), new VerificadorModificacionesPrecio(""));
                    break;
                case "Cambio de Precios":
                    AgregarPantallaBase((tab.Content as PaginaBase), new CambioDePrecios());
                    break;
                case "Cancelar Comprobantes de VENTAS":
                    AgregarPantallaBase((tab.Content as PaginaBase), new CancelarComprobantesVentas());
                    break;
                case "Diario de Remisiones Preimpresas":
                    AgregarPantallaBase((tab.Content as PaginaBase), new DiarioRemisionesPreimpresas());
                    break;
                case "Dividir Comprobante":
                    AgregarPantallaBase((tab.Content as PaginaBase), new DividirComprobantes());
                    break;
                case "Recepción de comprobantes de caja":
                    AgregarPantallaBase((tab.Content as PaginaBase), new CorteCajaRecepcionComprobantes());
                    break;
                case "Reporte de Notas de Crédito por Bonificación":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ReporteNotasCreditoAutomaticas());
                    break;
                case "Emitir Factura de Recetas":
                    AgregarPantallaBase((tab.Content as PaginaBase), new FacturarRecetas());
                    break;
                case "Comprobantes Promedio":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ComprobantesPromedio());
                    break;
                case "Ventas por Línea":
                    AgregarPantallaBase((tab.Content as PaginaBase), new VentasPorLinea());
                    break;
                case "Generar Póliza de Ventas por Dispersion":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Ventas.PolizaEspecialDispersion.PolizaEspecialVentaDispersionPorProduccion());
                    break;
                case "Cálculo de Pronósticos sobre Ventas":
                    AgregarPantallaBase((tab.Content as PaginaBase), new TabladeProyeccionesVentas());
                    break;
                case "Cálculo del Modelo de Asignación":
                    AgregarPantallaBase((tab.Content as PaginaBase), new AsignacionPorPronosticos());
                    break;
                case "Verificador de Salida/Entrada de Vehiculos de Carga y Entrega":
                    AgregarPantallaBase((tab.Content as PaginaBase), new VerificadordeSalidasEntradasdeVehiculosCargaEntrega());
                    break;
                case "Auditoría de Facturas":
                    AgregarPantallaBase((tab.Content as PaginaBase), new AuditoriaFacturas());
                    break;
                case "Auditoría de Notas de Crédito":
                    AgregarPantallaBase((tab.Content as PaginaBase), new AuditoriaNotasCredito());
                    break;
                case "Auditoría de Complementos de Pagos 3.3":
                    AgregarPantallaBase((tab.Content as PaginaBase), new SuperADMINISTRADOR.UI.CuentasPorCobrar.RecepcionPagos.AuditoriaComplementoPagos());
                    break;
                case "Auditoría de Anticipos CFDI 3.3":
                    AgregarPantallaBase((tab.Content as PaginaBase), new SuperADMINISTRADOR.UI.Ventas.AnticiposV33.AuditoriaAnticipos33());
                    break;
                case "Verificador de Cheques Protegidos":
                    AgregarPantallaBase((tab.Content as PaginaBase), new VerificadorChequesProtegidos());
                    break;
                case "Registro Productos para Puntos":
                    AgregarPantallaBase((tab.Content as PaginaBase), new AltaProductosAcumulanPuntosyCanjeables());
                    break;
                case "Registro de tarjetas":
                    AgregarPantallaBase((tab.Content as PaginaBase), new RegistroTarjetas());
                    break;
                case "Tipos de tarjetas":
                    AgregarPantallaBase((tab.Content as PaginaBase), new TiposdeTarjetasdePuntos());
                    break;
                case "Canjear Puntos":
                    AgregarPantallaBase((tab.Content as PaginaBase), new CanjedePuntosPremios());
                    break;
                case "Verificador de Movimientos de Tarjeta":
                    AgregarPantallaBase((tab.Content as PaginaBase), new VerificadordeMovimientosdeTarjeta(parametrosExtras));
                    break;
                case "Bitacora de Re-impresiones":
                    _abrirTab = AgregarPopupBase(pantalla, new PopupBitacoraReimpresiones());
                    break;
                case "Auditoría de Relaciones SAT de CFDI":
                    AgregarPantallaBase((tab.Content as PaginaBase), new AuditoriaCfdiRelacionado());
                    break;
                case "Ventas Mensuales":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Ventas.ComparativoMensual());
                    break;
                case "Comparativo de VENTAS anual":
                    // All seven sales comparison titles build ComparativoVentaAnual. Each passes
                    // its own TipoSAT value cast to int, plus a text argument. The six "Mes - ..."
                    // and "Totales por mes" titles pass their own uppercase headings.
                    AgregarPantallaBase((tab.Content as PaginaBase), new ComparativoVentaAnual((int)TipoSAT.ComparativoDeVentasAnuales, ""));
                    break;
                case "Totales por mes":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ComparativoVentaAnual((int)TipoSAT.TotalesMensuales, "COMPARATIVO DE VENTAS ANUAL A TOTALES POR MES (MILES)"));
                    break;
                case "Mes - Categoría":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ComparativoVentaAnual((int)TipoSAT.MesCategoria, "COMPARATIVO DE VENTAS ANUAL POR MES Y CATEGORÍA (MILES)"));
                    break;
                case "Mes - Vendedor":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ComparativoVentaAnual((int)TipoSAT.MesVendedor, "COMPARATIVO DE VENTAS ANUAL POR MES Y VENDEDOR (MILES)"));
                    break;
                case "Mes - Sucursal":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ComparativoVentaAnual((int)TipoSAT.MesSucursal, "COMPARATIVO DE VENTAS ANUAL POR MES Y SUCURSAL (MILES)"));
                    break;
                case "Mes - Segmentación":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ComparativoVentaAnual((int)TipoSAT.MesSegmentacion, "COMPARATIVO DE VENTAS ANUAL POR MES Y SEGMENTACIÓN (MILES)"));
                    break;
                case "Mes - Forma de Pago":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ComparativoVentaAnual((int)TipoSAT.MesFormaDePago, "COMPARATIVO DE VENTAS ANUAL POR MES Y FORMA DE PAGO (MILES)"));
                    break;
                case "Mes - Línea Mayor":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ComparativoVentaAnual((int)TipoSAT.MesLineaMayor, "COMPARATIVO DE VENTAS ANUAL POR MES Y LINEA MAYOR (MILES)"));
                    break;
                case "Alta de documentos externos VENTAS":
                    AgregarPantallaBase((tab.Content as PaginaBase), new AltaDocumentos(1));
                    break;
                case "Gráfica de Ventas":
                    _abrirTab = AgregarPopupBase(pantalla, new PopupGraficas());
                    break;
                case "Monitor de Ventas":
                    AgregarPantallaBase((tab.Content as PaginaBase), new MonitorDeVentas());
                    break;
                case "Auditoría de Anticipos Automáticos":
                    AgregarPantallaBase((tab.Content as PaginaBase), new SuperADMINISTRADOR.UI.Ventas.Auditorias.AuditoriaAnticiposFacturas());
                    break;
                case "Verificador Documentos, Salidas y Entradas de Vehiculos":
                    AgregarPantallaBase((tab.Content as PaginaBase), new VerificadorDocumentosSalidasyEntradasdeVehiculos());
                    break;
                case "Ver Firma de recibido":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ConsultaFirmasdeRecibidoPorDocumento());
                    break;
                case "Histórico por Cliente":
                    // ConsultaPorCliente is shown through AgregarPopupBase, so its return value
                    // decides whether the empty prepared tab is opened.
                    _abrirTab = AgregarPopupBase(pantalla, new ConsultaPorCliente());
                    break;
                case "Generación de Notas de Crédito Pronto Pago":
                    // AutorizacionNotasCreditoAutomaticasProntoPago backs both the generation and
                    // the authorization titles. The only difference is the TipoNotaCredito value
                    // passed: NCDescuentoProntoPago here and NCAutomaticasPorBonificar in the next
                    // case.
                    AgregarPantallaBase((tab.Content as PaginaBase), new AutorizacionNotasCreditoAutomaticasProntoPago((int)TipoNotaCredito.NCDescuentoProntoPago));
                    break;
                case "Autorización de Notas de Crédito Pronto Pago":
                    AgregarPantallaBase((tab.Content as PaginaBase), new AutorizacionNotasCreditoAutomaticasProntoPago((int)TipoNotaCredito.NCAutomaticasPorBonificar));
                    break;
                case "Generación de Notas de Crédito":
                    AgregarPantallaBase((tab.Content as PaginaBase), new GenerarNotaCreditoAutomatica());
                    break;
                case "Autorización de Notas de Crédito":
                    AgregarPantallaBase((tab.Content as PaginaBase), new AutorizacionNotasCreditoAutomaticas());
                    break;
                case "Rendimiento de Vehículos":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Ventas.ControlVehiculos.RendimientoVehiculo());
                    break;
                case "Histórico de Llantas":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Ventas.ControlVehiculos.HistoricoLlantas());
                    break;
                case "Histórico de Baterias":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Ventas.ControlVehiculos.HistoricoBaterias());
                    break;
                case "Vehículos/Maquinaria":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Ventas.ControlVehiculos.Vehículos());
                    break;
                case "Personal/Operador":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Ventas.ControlVehiculos.Personal());
                    break;
                case "Servicios/Mantenimientos de Vehículos":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Ventas.ControlVehiculos.ServicioVehiculos());
                    break;
                case "Plantilla de Servicios/Mantenimientos de Vehículos":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Ventas.ControlVehiculos.PlantillaServiciosVehiculos());
                    break;
                case "Orden de Salida de Vehículos":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Ventas.ControlVehiculos.OrdenSalidaVehiculos());
                    break;
                case "Orden de Entrada de Vehículos":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Ventas.ControlVehiculos.OrdenEntradaVehiculos());
                    break;
                case "Control de Cargas y consumos de Combustibles y Lubricantes":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Ventas.ControlVehiculos.ConsumodeCombustiblesHistoricodeConsumos());
                    break;
                case "Verificador de Cargas y consumos de Combustibles y Lubricantes":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Ventas.ControlVehiculos.VerificadordeConsumos());
                    break;
                case "Comparativo de Rendimientos anualizados de Vehículos":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Ventas.ControlVehiculos.ComparativoRendimientoAnualizadoVehi());
                    break;
                case "Comparativo Mensuales de Vehículos":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Ventas.ControlVehiculos.ComparativoMensualVehiculos());
                    break;
                case "Verificador de Servicios y Mantenimientos":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Ventas.ControlVehiculos.VerificadorServiciosMantenimiento());
                    break;
                case "Carga y Entrega":
                    // CargaEntrega receives the Principal page and a TipoCargaEntrega value cast
                    // to int. It gets CargaEntregaCLB for "Carga y Entrega" and
                    // CargaEntregaCliente for the client variant just below.
                    AgregarPantallaBase((tab.Content as PaginaBase), new CargaEntrega(this, (int)TipoCargaEntrega.CargaEntregaCLB));
                    break;
                case "Carga y Entrega Cliente":
                     AgregarPantallaBase((tab.Content as PaginaBase), new CargaEntrega(this, (int)TipoCargaEntrega.CargaEntregaCliente));
                    break;
                case "Carga y Entrega Sucursales":
                    AgregarPantallaBase((tab.Content as PaginaBase), new CargaEntregaSucursales(this, 0));
                    break;
                case "Localización":
                    AgregarPantallaBase((tab.Content as PaginaBase), new LocalizarVehiculo());
                    break;
                case "Limpiar Información para Carga y Entrega":
                    AgregarPantallaBase((tab.Content as PaginaBase), new UtilieriaLimpiarCargaEntrega());
                    break;
                case "Limpiar Información para Carga y Entrega Cliente":
                    AgregarPantallaBase((tab.Content as PaginaBase), new UtilieriaLimpiarCargaEntregaCliente());
                    break;
                case "Surtir Por Comprobante":
                    AgregarPantallaBase((tab.Content as PaginaBase), new CargaEntregaSurtirComprobanteArticulos());
                    break;
                case "Verificador de Devoluciones en Carga y Entrega":
                    AgregarPantallaBase((tab.Content as PaginaBase), new VerificadorDevolucionesCargaEntrega());
                    break;
                case "Verificador de Facturas Entregadas por Carga y Entrega":
                    AgregarPantallaBase((tab.Content as PaginaBase), new VerificadorFacturasEntregadasCargaEntrega());
                    break;
                case "Visualizador de rutas de viajes entregados":
                    AgregarPantallaBase((tab.Content as PaginaBase), new CargaEntregaVisualizadorViajes());
                    break;
                case "Kilometrajes":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Ventas.ControlSalidaCaseta.Kilometrajes());
                    break;
                case "Entrada de vehículos":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Ventas.ControlSalidaCaseta.Entradas());
                    break;
                case "Salida de vehículos":                 
                    // parametrosVehiculo is forwarded to Salidas as it stands. This method never
                    // sets it, so it holds whatever the caller left there.
                    AgregarPantallaBase((tab.Content as PaginaBase), new Ventas.ControlSalidaCaseta.Salidas(parametrosVehiculo));                    
                    break;
                case "Diario de Entregas":                    
                    AgregarPantallaBase((tab.Content as PaginaBase), new Ventas.ControlSalidaCaseta.ReporteEntregasDiarias());        
                    break;                
                case "Comprobantes por Entregar":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Ventas.ControlSalidaCaseta.FacturasPorEntregar());
                    break;
                case "Comprobantes No Entregados":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Ventas.ControlSalidaCaseta.ComprobantesNoEntregados());
                    break;
                case "Salidas por Paquetería":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Ventas.ControlSalidaCaseta.Guias());                    
                    break;
                case "Gastos Salidas Foráneas":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Ventas.ControlSalidaCaseta.GastosSalidasForaneas());
                    break;
                case "Verificación de Comprobantes a entregar":
                    // VerificarFacturaCliente is shared by two titles: true for verifying receipts
                    // to deliver and false for verifying articles to deliver.
                    AgregarPantallaBase((tab.Content as PaginaBase), new Ventas.ControlSalidaCaseta.VerificarFacturaCliente(true));
                    break;
                case "Verificar Artículos a entregar":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Ventas.ControlSalidaCaseta.VerificarFacturaCliente(false));
                    break;
                case "Verificador de Salidas por Paquetería":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Ventas.ControlSalidaCaseta.VerificadorGuias());
                    break;
                case "Verificador de facturas entregadas":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Ventas.ControlSalidaCaseta.VerificadorFacturasClienteLlevaMercancia());
                    break;
                case "Cuentas de VENTAS":
                    AgregarPantallaBase((tab.Content as PaginaBase), new VentasCuentas(1));
                    break;
                case "Cambio de Cuenta Venta a Comprobante":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ComprobanteCambioCuentaVenta());
                    break;
                case "Tipos de Comprobantes de VENTAS":
                    AgregarPantallaBase((tab.Content as PaginaBase), new TiposComprobantesVentas(1));
                    break;
                case "Series y Folios de Comprobantes de VENTAS":
                    AgregarPantallaBase((tab.Content as PaginaBase), new SeriesFoliosComprobantes(1));
                    break;
                case "Verificador de Comprobantes":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Ventas.VerificadordeComprobantes(1));
                    break;
                case "Emitir Comprobantes de VENTAS":
                    // The sales emission screen receives objetoParametro, idOportunidad,
                    // ordenOportunidad, ordenDeTrabajo and recetasFacturar. All are read from
                    // fields at this moment, and none is checked here.
                    AgregarPantallaBase((tab.Content as PaginaBase), new EmitirComprobantes(objetoParametro, idOportunidad, ordenOportunidad, ordenDeTrabajo, recetasFacturar));
                    break;
                case "Cotizador":                    
                    // The quoter sits behind a password dialog. The ContrasenaValida handler
                    // captures the local tab and fills its PaginaBase with a Cotizador only when
                    // that event is raised. _abrirTab is set to false, so this method never calls
                    // AbrirTab for this title. If the password is not accepted, the page stays
                    // empty.
                    CotizadorContrasena ccpop = new CotizadorContrasena();                    
                    ccpop.ContrasenaValida += (ssss, aaaa) => 
                    {
                        AgregarPantallaBase((tab.Content as PaginaBase), new Cotizador(this)); 
                    };
                    // Show is called only after the handler is attached, so a valid password
                    // raised from the dialog reaches the handler.
                    ccpop.Show();
                    _abrirTab = false;

                    break;
                case "CotizadorSA":
                    // "CotizadorSA" builds the same Cotizador class directly, without the password
                    // dialog used by "Cotizador".
                    AgregarPantallaBase((tab.Content as PaginaBase), new Cotizador(this));
                    break;
                case "CotizadorSN":
                    AgregarPantallaBase((tab.Content as PaginaBase), new CotizadorSN(this));
                    break;
                case "Evaluación de Cliente y Ventas":
                    AgregarPantallaBase((tab.Content as PaginaBase), new EvaluacionClienteyVentas());
                    break;
                case "Emitir Factura Global":
                    AgregarPantallaBase((tab.Content as PaginaBase), new EmitirComprobantesDesdeTiques());
                    break;
                case "Layout Rallanix":
                    _abrirTab = AgregarPopupBase(pantalla, new PopupLayoutRallanix());
                    break;
                case "Diario de VENTAS":
                    AgregarPantallaBase((tab.Content as PaginaBase), new DiariodeVentas());
                    break;
                case "Comparativo de VENTAS por periodos":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ComparativoDeVentas());
                    break;
                case "Comprobantes por surtir":
                    AgregarPantallaBase((tab.Content as PaginaBase), new PedidosRemisionesPorSurtir());
                    break;
                case "Resumen de Ventas Netas por Líneas":
                    AgregarPantallaBase((tab.Content as PaginaBase), new VentasNetas(1));
                    break;
                case "Informe Diario de Ventas":
                    AgregarPantallaBase((tab.Content as PaginaBase), new InformeDiariodeVenta());
                    break;
                case "Informe Diario de Caja":
                    AgregarPantallaBase((tab.Content as PaginaBase), new InformeDiariodeCaja(1));
                    break;
                case "Autorizar Corte de Caja":
                     // PopupAutorizacionCorteCaja receives only the company id from
                     // _datosConexion, not the branch.
                     _abrirTab = AgregarPopupBase(pantalla, new PopupAutorizacionCorteCaja(_datosConexion.idEmpresa));
                    break;
                case "Corte de Caja General":
                    // The MostrarCorteCajaResumido permission picks between two different views
                    // for the same title. CorteCajaGeneralEsp is used when it is true, and
                    // CorteCajaGeneral otherwise.
                    if (PermisosUsuario.MostrarCorteCajaResumido)
                    {
                        AgregarPantallaBase((tab.Content as PaginaBase), new CorteCajaGeneralEsp());
                    }
                    else
                    {
                        AgregarPantallaBase((tab.Content as PaginaBase), new CorteCajaGeneral());
                    }
                    break;
                case "Corte de Caja Supervisor":
                    AgregarPantallaBase((tab.Content as PaginaBase), new PantallaCorteCajaGeneralSupervisor());
                    break;
                case "Corte de Caja Global":
                    AgregarPantallaBase((tab.Content as PaginaBase), new CorteCajaGlobal());
                    break;
                case "Asignación de Presupuesto a Sucursales":
                    AgregarPantallaBase((tab.Content as PaginaBase), new AsignacionPresupuestoSucursal());
                    break;
                case "Asignación de Presupuesto a Vendedores":
                    AgregarPantallaBase((tab.Content as PaginaBase), new AsignacionPresupuestoVendedor());
                    break;
                case "Ventas Por Producto":
                    AgregarPantallaBase((tab.Content as PaginaBase), new VentasProducto(this));
                    break;
                case "Movimientos Sucursal":
                    AgregarPantallaBase((tab.Content as PaginaBase), new MovimientosSucursal());
                    break;
                case "Verificador de Comprobantes Surtidos Con Traspaso":
                    AgregarPantallaBase((tab.Content as PaginaBase), new VerificadorComprobantesSurtidosConTraspaso());
                    break;
                case "Ventas a EXCEL":
                    _abrirTab = AgregarPopupBase(pantalla, new PopupVentasExcel());
                    break;
                case "Análisis de Ventas":
                    AgregarPantallaBase((tab.Content as PaginaBase), new AnalisisDeVentas(this._datosConexion.idEmpresa, this._datosConexion.idSucursal));
                    break;
                case "Análisis de Ventas Por Grupo de Cliente":
                    // PopupImprimirAnalisisVentasGrupo receives the company, branch and Principal
                    // page. The vendor variant below receives only company and branch.
                    _abrirTab = AgregarPopupBase(pantalla, new PopupImprimirAnalisisVentasGrupo(this._datosConexion.idEmpresa, this._datosConexion.idSucursal, this));
                    break;
                case "Análisis de Ventas Por Vendedor":
                    _abrirTab = AgregarPopupBase(pantalla, new PopupImprimirAnalisisVentasVendedor(this._datosConexion.idEmpresa, this._datosConexion.idSucursal));
                    break;
                case "Reportes Especiales Ventas":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Ventas.Reportes.Reporteador());
                    break;
                case "Guía de Comisiones Por Ventas":
                    // Guide titles call AbrirGUIA with a PDF file name and return at once. This
                    // skips the first tab's layout refresh, the bdrFacturasSinVigencia step and
                    // AbrirTab, and _abrirTab keeps its previous value.
                    AbrirGUIA("SA_Ventas-Comisiones.pdf");
                    return;
                case "Configurar/Asignar Comisiones Por Venta Devengada":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ComisionesVendedorTrabajador());
                    break;
                case "Configurar/Asignar Comisiones Por Cantidad Vendida":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Ventas.Comisiones.ConfigurarComisionCantidadVendida());
                    break;
                case "Entrega de Comisiones Por Venta Devengada":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ComisionesVentas(this));
                    break;                
                case "Configurar/Asignar Comisiones Por Entregas":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ComisionesEntrega());
                    break;
                case "Comisiones De Venta Generada":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ComisionesVentasGeneradas(this));
                    break;
                case "Estado de Cuenta Vendedor":
                    // The popup is built inside the service callback with _idCuentaCXP and
                    // _claveProveedor, declared here as 0, and the callback's own arguments are
                    // not read. _abrirTab is set to false right after the service call is started.
                    // If the callback has already run, this overwrites its result; if it runs
                    // later, it sets _abrirTab itself after this method is done. Either way, this
                    // method does not call AbrirTab for this title.
                    int _idCuentaCXP = 0;
                    int _claveProveedor = 0;
                    ServiciosComisiones.ObtenerComisionVentaGeneradaConfiguracion((ss, aa) =>
                    {
                        _abrirTab = AgregarPopupBase(pantalla, new PopupEstadoCuentaVendedores(_idCuentaCXP, _claveProveedor));
                    });
                    _abrirTab = false;
                    break;
                case "Pago de Comisiones":
                     AgregarPantallaBase((tab.Content as PaginaBase), new CapturaPagosCXP(true));
                    break;
                case "Destinos Foráneos":
                     AgregarPantallaBase((tab.Content as PaginaBase), new DestinosForaneos());
                    break;
                case "Entrega de Comisiones Por Entregas":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ComisionesEntregaReporte());
                    break;
                case "Configurar/Bonos por Ventas":
                    AgregarPantallaBase((tab.Content as PaginaBase), new BonosVentas(this));
                    break;
                case "Configurar/Bonos por Porcentaje de Ventas":
                    AgregarPantallaBase((tab.Content as PaginaBase), new BonosVentasPorcentaje(this));
                    break;
                case "Entrega de Bonos por Ventas":
                     AgregarPantallaBase((tab.Content as PaginaBase), new BonosVentasReporte());
                    break;
                case "Relación de Compras con Ventas":
                     AgregarPantallaBase((tab.Content as PaginaBase), new CompraVenta(this));
                    break;
                case "Lineas Comisiones":
                     AgregarPantallaBase((tab.Content as PaginaBase), new ctrlCatalogoLineasComisionesPagina(this, 0));
                    break;
                case "Comisiones Por Linea":
                     AgregarPantallaBase((tab.Content as PaginaBase), new ComisionesPorLinea(this));
                    break;
                case "Saldo Acumulado Comisión Parcial":
                     AgregarPantallaBase((tab.Content as PaginaBase), new ComisionesPorLineaSaldoAcumulado(this));
                    break;
                case "Mi Presupuesto":
                      // MantenimientoBonosVendedoresDetalle is shown through AgregarPopupBase with
                      // the Principal page and null. The maintenance title below instead places
                      // MantenimientoBonosVendedores in the tab.
                      _abrirTab = AgregarPopupBase(pantalla, new Ventas.OtrasComisiones.MantenimientoBonosVendedoresDetalle(this, null));
                    break;
                case "Mantenimiento de Bonos a Vendedores":
                     AgregarPantallaBase((tab.Content as PaginaBase), new Ventas.OtrasComisiones.MantenimientoBonosVendedores(this));
                    break;
                case "Mantenimiento de Porcentaje de Comisión por Vendedor-Linea":
                     AgregarPantallaBase((tab.Content as PaginaBase), new Ventas.OtrasComisiones.CapturaComisionesPorLineaVendedor(this));
                    break;
                case "Mantenimiento de Facturas Autorizadas para comisión":
                     AgregarPantallaBase((tab.Content as PaginaBase), new Ventas.OtrasComisiones.AutorizaciondeFacturasComisionablesPorVendedor(this));
                    break;
                case "Generación de Comisiones y Resumen":
                     AgregarPantallaBase((tab.Content as PaginaBase), new Ventas.OtrasComisiones.ResumendeComisiones(this));
                    break;
                case "Conceptos CargosAbonos Tesorería":
                     AgregarPantallaBase((tab.Content as PaginaBase), new Tesoreria.CatalagosTes.ConceptosTesoreria());
                    break;
                case "Cuentas de Tesorería":
                     // CuentasTesoreriaTree uses the tree pattern seen elsewhere in the switch:
                     // the Principal page and 0.
                     AgregarPantallaBase((tab.Content as PaginaBase), new Tesoreria.CatalagosTes.CuentasTesoreriaTree(this, 0));
                    break;
                case "Asignación de Fondo Fijo de la Caja Chica":
                     AgregarPantallaBase((tab.Content as PaginaBase), new Tesoreria.CatalagosTes.AsignacionFondoFijoCaja());
                    break;
                case "Bancos":
                      AgregarPantallaBase((tab.Content as PaginaBase), new Tesoreria.CatalagosTes.Bancos());
                    break;
                case "Tipos de Pagos":
                      AgregarPantallaBase((tab.Content as PaginaBase), new TiposPagos());
                    break;
                case "Captura de movimientos de Tesorería":
                      AgregarPantallaBase((tab.Content as PaginaBase), new MovimientoTesoreria());
                    break;
                case "Estado de Cuenta Tesorería":
                      AgregarPantallaBase((tab.Content as PaginaBase), new Tesoreria.EstadoCuenta());
                    break;
                case "Generación de movimiento Tesorería de Efectivos":
                     _abrirTab = AgregarPopupBase(pantalla, new PopupGeneraMovimientoTesoreriaEfectivo(this.DatosConexion.idEmpresa, this.DatosConexion.idSucursal));
                    break;
                case "Chequera":
                    // Chequeras, EmitirComprobantesCheques, DiariodeTesoreria,
                    // VerificadordeCheques and EmitirComprobantesChequesLotes each back one cheque
                    // title and one transfer title. The TipoCheques value cast to int,
                    // ChequeComprobanteTesoreria or Transferencias, tells the pair apart.
                    AgregarPantallaBase((tab.Content as PaginaBase), new Tesoreria.Cheques.Chequeras(this, (int) TipoCheques.ChequeComprobanteTesoreria));
                    break;
                case "Emisión Comprobantes de Cheques":
                    // objetoParametro is unboxed with (int), so it must be a boxed int when set;
                    // null gives 0. An argument of another type throws InvalidCastException before
                    // the emission screen is built.
                    int idChequera = objetoParametro != null ? (int) objetoParametro : 0;
                    AgregarPantallaBase((tab.Content as PaginaBase), new EmitirComprobantesCheques(this, idChequera, (int) TipoCheques.ChequeComprobanteTesoreria));
                    break;
                case "Diario de Cheques":                    
                    AgregarPantallaBase((tab.Content as PaginaBase), new DiariodeTesoreria((int)TipoCheques.ChequeComprobanteTesoreria));                    
                    break;
                case "Verificador de Cheques":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Tesoreria.Cheques.VerificadordeCheques((int)TipoCheques.ChequeComprobanteTesoreria));
                    break;
                case "Emisión Comprobantes de Cheques Por Lote":
                    AgregarPantallaBase((tab.Content as PaginaBase), new EmitirComprobantesChequesLotes(this, (int)TipoCheques.ChequeComprobanteTesoreria));
                    break;
                case "Folios para Transferencias":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Tesoreria.Cheques.Chequeras(this, (int)TipoCheques.Transferencias));
                    break;
                case "Realizar Transferencia":
                    int idTransferencia = objetoParametro != null ? (int) objetoParametro : 0;
                    // This follows the same rule as cheque emission: a boxed int or null, with
                    // null giving 0. The transfer type replaces the cheque type.
                    AgregarPantallaBase((tab.Content as PaginaBase), new EmitirComprobantesCheques(this, idTransferencia, (int) TipoCheques.Transferencias));
                    break;
                case "Diario de Transferencias":
                    AgregarPantallaBase((tab.Content as PaginaBase), new DiariodeTesoreria((int)TipoCheques.Transferencias));
                    break;
                case "Verificador de Transferencias":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Tesoreria.Cheques.VerificadordeCheques((int)TipoCheques.Transferencias));
                    break;
                case "Transferencias Bancarias":
                    AgregarPantallaBase((tab.Content as PaginaBase), new TransferenciaBancarias());                    
                    break;
                case "Generar Layout Banco":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Tesoreria.Transferencias.GenerarArchivoLayout(this)); 
                    break;
                case "Realizar Transferencia Por Lote":
                    AgregarPantallaBase((tab.Content as PaginaBase), new EmitirComprobantesChequesLotes(this, (int)TipoCheques.Transferencias));
                    break;
                case "Capturas de Gastos":
                    AgregarPantallaBase((tab.Content as PaginaBase), new SuperADMINISTRADOR.UI.Tesoreria.Gastos.Gastos());
                    break;               
                case "Caja Chica":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Tesoreria.CajasChicas.CapturaCajaChica(this));                   
                    break;
                case "Vales":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Vales());
                    break;
                case "Presupuesto de Gastos a Sucursales":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Tesoreria.Gastos.AsignacionPresupuestoGastoSucursal());
                    break;
                case "Programación de Pagos":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ProgramacionCheques());
                    break;
                case "Aplicación de Pagos":
                    AgregarPantallaBase((tab.Content as PaginaBase), new AplicaciónDePagos());
                    break;
                case "Comisiones Bancarias":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ComisionesBancarias());
                    break;
                case "Intereses Bancarios":
                    AgregarPantallaBase((tab.Content as PaginaBase), new InteresBancarios());
                    break;
                case "Guía DIOT":
                    AbrirGUIA("Tesoreria-DIOT.pdf");
                    return;
                case "Generar Declaración":
                    AgregarPantallaBase((tab.Content as PaginaBase), new GenerarDeclaracion(this));
                    break;
                case "Mantenimiento Declaración":
                    AgregarPantallaBase((tab.Content as PaginaBase), new MantenimientoDeclaración(this));
                    break;
                case "Verificador Declaración":
                    AgregarPantallaBase((tab.Content as PaginaBase), new VerificadorDeclaracion(this,""));
                    break;
                case "Forma A-29 operaciones con terceros":
                    AgregarPantallaBase((tab.Content as PaginaBase), new FormaA29operacionestercero());
                    break;
                case "Indicaciones de Conciliaciones":
                    AgregarPantallaBase((tab.Content as PaginaBase), new IndicacionesConciliaciones(this));                
                    break;
                case "Estados de Cuenta Para Conciliar":
                    AgregarPantallaBase((tab.Content as PaginaBase), new EstadosCuentaConciliar());                    
                    break;
                case "Verificador de Estados de Cuenta":
                    AgregarPantallaBase((tab.Content as PaginaBase), new VerificadorEstadoCuentaConciliacion(parametrosExtras));
                    break;
                case "Conciliación automática":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ConciliacionAutomatica());
                    break;
                case "Conciliación Manual":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ConciliacionManual());
                    break;
                case "Resumen de conciliación":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ResumenConciliaciones());
                    break;
                case "Totales Mensuales de Ellos(Banco)":
                    AgregarPantallaBase((tab.Content as PaginaBase), new TotalesMensualesEllos());
                    break;
                case "Análisis de Bancos":
                    _abrirTab = AgregarPopupBase(pantalla, new AnalisisBancos());
                    break;
                case "Verificador de Movimientos de Tesorería":
                    AgregarPantallaBase((tab.Content as PaginaBase), new VerificadorMovimientosTesoreria(""));
                    break;
                case "Verificador de Caja Chica":
                    AgregarPantallaBase((tab.Content as PaginaBase), new VerificadorCajaChica(""));
                    break;
                case "Verificador de Gastos":
                    // PopupImpresionGastos is built with null and shown as a popup. For this
                    // verifier title, _abrirTab therefore comes from AgregarPopupBase.
                    _abrirTab = AgregarPopupBase(pantalla, new PopupImpresionGastos(null));
                    break;
                case "Informe Diario de Bancos":
                    AgregarPantallaBase((tab.Content as PaginaBase), new InformeDiariodeBancos());
                    break;
                case "Verificador de Programación de Pagos":
                    AgregarPantallaBase((tab.Content as PaginaBase), new VerificadordeProgramacionPagos());
                    break;
                case "Verificador de Vales":
                    AgregarPantallaBase((tab.Content as PaginaBase), new VerificadordeVales());
                    break;
                case "Regenerar Pólizas Cheque":
                    AgregarPantallaBase((tab.Content as PaginaBase), new RegenerarPolizasCheque());
                    break;
                case "Actualizar archivo de bancos":
                     _abrirTab = AgregarPopupBase(pantalla, new PopupSubirArchivoBancos());
                    break;
                case "Auditoría CFDI":                    
                    Boolean incluyeCanceladas = false;
                    // The CFDI audit opens its own selection dialog instead of a tab.
                    // incluyeCanceladas is fixed at false, the dialog's callback calls Comenzar,
                    // and the exit handler does nothing. _abrirTab is set to false, so the
                    // prepared tab is not opened.
                    SuperADMINISTRADOR.UI.Catalagos.ctrlPopupEmpSucComSerieCFDITimbrados popupEmpSucCSD =
                        new SuperADMINISTRADOR.UI.Catalagos.ctrlPopupEmpSucComSerieCFDITimbrados(incluyeCanceladas, (ss, aa) =>
                        {
                            // Comenzar is called from the dialog's callback, not by this method.
                            // It runs only when the dialog raises that callback.
                            Comenzar();
                        });
                    popupEmpSucCSD.clickBotonSalir += (s, a) =>
                    {
                    };
                    popupEmpSucCSD.Show();                   
                    _abrirTab = false;
                    break;                
                case "Importación de Comprobantes desde XML":
                    _abrirTab = AgregarPopupBase(pantalla, new ImportacionComprobantesDesdeXML(this));
                    break;
                case "Auxiliar para Declaración informativa de operaciones superiores a 100,000.00":
                    AgregarPantallaBase((tab.Content as PaginaBase), new DelaracionFormulario35());
                    break;
                case "Constancia de Pagos y Retenciones CFDI":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ConstanciaPagoRetencion());
                    break;
                case "Descarga de XML":
                    // descargaXML receives the session id read from _datosConexion.SessionId when
                    // the case runs.
                    _abrirTab = AgregarPopupBase(pantalla, new descargaXML(this._datosConexion.SessionId));
                    break;
                case "Administración de CFDI":
                    // ConsultaComprobantes serves two titles: false for "Administración de CFDI"
                    // and true for "Importar XML (.zip o .xml)".
                    AgregarPantallaBase((tab.Content as PaginaBase), new ConsultaComprobantes(this, false));
                    break;
                case "Importar XML (.zip o .xml)":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ConsultaComprobantes(this, true));
                    break;
                case "Validación de CFD/CFDI":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ValidacionCF());
                    break;
                case "Emisión de Comprobantes por Archivo de Texto":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ImportacionCF());
                    break;
                case "Reporte Mensual CFD al SAT":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ReporteMensual());
                    break;
                case "Diario de Comprobantes Emitidos / Recibidos":
                    // DiarioComprobantes takes 1 for the daily list of emitted and received
                    // receipts and 2 for the auxiliary report for the poliza annex. Both also
                    // receive the Principal page.
                    AgregarPantallaBase((tab.Content as PaginaBase), new DiarioComprobantes(1, this));
                    break;
                case "Reporte Auxiliar de CFDI para Anexo Póliza":
                    AgregarPantallaBase((tab.Content as PaginaBase), new DiarioComprobantes(2, this));
                    break;
                case "Buzón Tributario SAT":
                    // esCancelaciones is forwarded from its field unchanged, together with the
                    // Principal page.
                    AgregarPantallaBase((tab.Content as PaginaBase), new BuzonTributario(this, esCancelaciones));
                    break;
                case "Consulta Contribuyentes con operaciones presuntamente inexistentes":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ConsultaContribuyentesConOperacionesPresuntamenteInexistentes(this));
                    break;
                case "Descarga de utilerías":
                    _abrirTab = AgregarPopupBase(pantalla, new PopupDescarga());
                    break;
                case "Respaldar/Recuperar":
                    AgregarPantallaBase((tab.Content as PaginaBase), new RespaldoRecuperar());
                    break;
                case "Unir Base de Datos":
                    AgregarPantallaBase((tab.Content as PaginaBase), new UnirBaseDatos());
                    break;
                case "Importar/Exportar":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ImportarExportar());
                    break;
                case "Reparar base de datos":
                    AgregarPantallaBase((tab.Content as PaginaBase), new RepararBaseDatos());
                    break;
                case "Bitácora de Movimientos":
                    AgregarPantallaBase((tab.Content as PaginaBase), new BitacoraMovimientos());
                    break;
                case "Analizador de Consultas SQL":
                    AgregarPantallaBase((tab.Content as PaginaBase), new AnalizadorConsulta());
                    break;
                case "Usuarios en Sesión":
                    AgregarPantallaBase((tab.Content as PaginaBase), new UsuariosSession());
                    break;                
                case "Asistencia Remota":
                    AgregarPantallaBase((tab.Content as PaginaBase), new AsistenciaRemota());
                    break;
                case "Histórico de Actualizaciones":
                    // As with "Tipos de Póliza", this title shows its content through MostrarHA
                    // and not through a tab. Its name is removed from _pantallasAbiertas when
                    // present, and _abrirTab is set to false.
                    if (_pantallasAbiertas.Where(P => P == pantalla).Count() > 0)
                    {
                        _pantallasAbiertas.Remove(pantalla);
                    }

                    MostrarHA();
                    _abrirTab = false;
                    break;
                case "Solicitar Soporte Técnico":
                    // The support request popup receives the company, branch and user ids read
                    // from DatosConexion.
                    _abrirTab = AgregarPopupBase(pantalla, new PopupSolicitarSoporteTecnico(DatosConexion.idEmpresa, DatosConexion.idSucursal, DatosConexion.idUsuario));
                    break;
                case "Brindar Soporte Técnico":
                    AgregarPantallaBase((tab.Content as PaginaBase), new BrindarSoporteTecnico());
                    break;
                case "Borrar Memoria de Silverlight":
                    // _abrirTab is cleared before anything else in this case, so no tab is opened
                    // whether or not the request below succeeds.
                    _abrirTab = false;
                    if (_pantallasAbiertas.Where(P => P == pantalla).Count() > 0)
                    {
                        _pantallasAbiertas.Remove(pantalla);
                    }
                    // The response handler is attached before Request is called, and the request
                    // goes to "Home/ObtenerGUID". Everything inside the handler runs when the
                    // response arrives, including clearing isolated storage and the alerts.
                    AjaxRequest app = new AjaxRequest();
                    app.Uri = "Home/ObtenerGUID";
                    app.AjaxResponse += new UploadStringCompletedEventHandler((s, a) =>
                    {
                        SuperADMINISTRADOR.UI.Core.ServerResult resp = null;
                        try
                        {
                            // The response text is converted to a ServerResult. message replaces
                            // _appComputerID only when success is true and message is not empty;
                            // otherwise the current value is kept. If the conversion yields null,
                            // reading resp.success throws and the catch below shows the exception
                            // message.
                            resp = JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ServerResult), a.Result) as SuperADMINISTRADOR.UI.Core.ServerResult;
                            if (resp.success && !String.IsNullOrEmpty(resp.message))
                            {
                                _appComputerID = resp.message;                               
                            }

                            // Order matters here. The computer id is written to
                            // ApplicationSettings under "computerid" after
                            // LimpiarCarpetaAlmacenamiento has run, so the key is set whatever
                            // that call removed.
                            IsolatedStorage.LimpiarCarpetaAlmacenamiento();
                            IsolatedStorageSettings.ApplicationSettings["computerid"] = _appComputerID;                                                                                              
                            
                            // The success alert has an empty callback. The message asks the user
                            // to leave the system, but nothing here signs the user out.
                            CajaAlerta.Mostrar("Se borró la memoria de Silverlight satisfactoriamente. Para aplicar los cambios es necesario salir del sistema.", enumTipoAlerta.Exito, enumTipoSecuenciaBotones.Aceptar,
                                delegate
                                {
                                }, "");
                        }
                        catch (Exception er)
                        {
                            // Any exception from parsing, clearing storage or saving the setting
                            // is shown as a warning with its message. The catch is inside the
                            // response handler, so nothing is thrown back to whoever started the
                            // request.
                            CajaAlerta.Mostrar(er.Message, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, delegate { }, "");
                        }                        
                    });
                    app.Request();
                    break;
                case "Reporteador":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Utilerias.Reporteador());
                    break;
                case "Análisis de Proyectos":
                    AgregarPantallaBase((tab.Content as PaginaBase), new AnalisisProyecto());
                    break;
                case "Asignación de Presupuesto":
                    AgregarPantallaBase((tab.Content as PaginaBase), new AsignacionPresupuesto());
                    break;
                case "Captura de Gastos":
                    AgregarPantallaBase((tab.Content as PaginaBase), new CapturaGastos());                    
                    break;
                case "Captura de Tiempos":
                    AgregarPantallaBase((tab.Content as PaginaBase), new CapturaTiempos());
                    break;
                case "Cuentas de Proyectos":
                    AgregarPantallaBase((tab.Content as PaginaBase), new CuentasProyectos());
                    break;
                case "Proyectos":
                    AgregarPantallaBase((tab.Content as PaginaBase), new Proyectos.Proyectos());
                    break;
                case "Verificador de Ordenes de Trabajo":
                    AgregarPantallaBase((tab.Content as PaginaBase), new VerificadorOrdenesTrabajo());
                    break;
                case "Emisión de Ordenes de Trabajo":
                     AgregarPantallaBase((tab.Content as PaginaBase),
                                                    new OrdenesDeTrabajo(ordenDeTrabajo == null ? 0 : ordenDeTrabajo[0].Folio));
                    break;
                case "Captura de PostProducción":
                    AgregarPantallaBase((tab.Content as PaginaBase), new CapturadePostProduccion());
                    break;
                case "Indicadores":
                    AgregarPantallaBase((tab.Content as PaginaBase), new IndicadoresdeOperacion());
                    break;
                case "Consulta de Indicadores":
                    AgregarPantallaBase((tab.Content as PaginaBase), new CapturadeIndicadoresdeOperacion());
                    break;
                case "Verificador de PostProducción y Calidad":
                    AgregarPantallaBase((tab.Content as PaginaBase), new VerificadordePostProduccionCalidad());
                    break;
                case "Análisis de PostProduccion Diaria":
                    // The daily analysis passes DateTime.Now as both start and end and 1 as the
                    // final argument. The monthly and period cases below pass a whole-month range
                    // with 2 and 3.
                    _abrirTab = AgregarPopupBase(pantalla, new PopupControlGridPostProduccion(this._datosConexion.idEmpresa, "0", "", this._datosConexion.idSucursal, "0", "", 0, DateTime.Now, DateTime.Now, 0, "", 1));
                    break;
                case "Análisis de PostProduccion Mensual":
                    // The month range is built as text. The start is "01/" followed by the
                    // two-digit month and the four-digit year. The end is the number of days in
                    // the month followed by the same month and year. Example: month 4 gives
                    // "01/04/" and "30/04/" followed by the year. Convert.ToDateTime reads these
                    // with the current culture, so they mean day/month/year only where that
                    // culture puts the day first.
                    _abrirTab = AgregarPopupBase(pantalla, new PopupControlGridPostProduccion(this._datosConexion.idEmpresa, "0", "", this._datosConexion.idSucursal, "0", "", 0,
                        Convert.ToDateTime("01/" + DateTime.Now.Month.ToString().PadLeft(2, '0') + "/" + DateTime.Now.Year.ToString().PadLeft(4, '0')),
                        Convert.ToDateTime(DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month).ToString().PadLeft(2, '0') + "/" + DateTime.Now.Month.ToString().PadLeft(2, '0') + "/" + DateTime.Now.Year.ToString().PadLeft(4, '0')), 0, "", 2));
                    break;
                case "Análisis de PostProduccion Periodo":
                    // This builds the same current-month range as the monthly analysis. Only the
                    // final argument, 3, differs.
                    _abrirTab = AgregarPopupBase(pantalla, new PopupControlGridPostProduccion(this._datosConexion.idEmpresa, "0", "", this._datosConexion.idSucursal, "0", "", 0,
                        Convert.ToDateTime("01/" + DateTime.Now.Month.ToString().PadLeft(2, '0') + "/" + DateTime.Now.Year.ToString().PadLeft(4, '0')),
                        Convert.ToDateTime(DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month).ToString().PadLeft(2, '0') + "/" + DateTime.Now.Month.ToString().PadLeft(2, '0') + "/" + DateTime.Now.Year.ToString().PadLeft(4, '0')), 0, "", 3));
                    break;
                case "Captura de Costos Unitarios":
                    AgregarPantallaBase((tab.Content as PaginaBase), new CapturaProduccionConstruccion());
                    break;
                case "Captura de Costos Indirectos":
                    AgregarPantallaBase((tab.Content as PaginaBase), new CapturadeMovimientosdeCostosIndirectos());
                    break;
                case "Re-Costeo a Producciones Batch":
                    AgregarPantallaBase((tab.Content as PaginaBase), new RecosteoMensualContabledelaProduccion());
                    break;
                case "Verificador de Costos Indirectos":
                    AgregarPantallaBase((tab.Content as PaginaBase), new VerificadordeCostosIndirectosProduccionUnitaria(parametrosExtras));
                    break;
                case "Verificador de Producción Unitaria":
                    AgregarPantallaBase((tab.Content as PaginaBase), new VerificadordeProduccionUnitariaLista(parametrosExtras));
                    break;
                case "Captura de Producción Batch":
                    AgregarPantallaBase((tab.Content as PaginaBase), new ProduccionBatchConKityCostosIndirectos());
                    break;
                case "Verificador de Producción Batch con Costos Indirectos":
                    // This batch verifier title reuses VerificadordeProduccionUnitariaLista with
                    // parametrosExtras, just like the unit production verifier. The batch capture
                    // and verifier titles below likewise reuse
                    // CapturadeMovimientosdeCostosIndirectos and
                    // VerificadordeCostosIndirectosProduccionUnitaria.
                    AgregarPantallaBase((tab.Content as PaginaBase), new VerificadordeProduccionUnitariaLista(parametrosExtras));
                    break;
                case "Captura de Costos Indirectos Batch":
                    AgregarPantallaBase((tab.Content as PaginaBase), new CapturadeMovimientosdeCostosIndirectos());
                    break;
                case "Verificador de Costos Indirectos Batch":
                    AgregarPantallaBase((tab.Content as PaginaBase), new VerificadordeCostosIndirectosProduccionUnitaria(parametrosExtras));
                    break;
                case "Verificador Anualizado de Costos de Producción":
                     AgregarPantallaBase((tab.Content as PaginaBase), new VerificadorAnalisisAnualizadodeCostosdeProduccion());
                    break;
                case "Verificador de Saldos de Facturas de Producción":
                    AgregarPantallaBase((tab.Content as PaginaBase), new VerificadordeSaldosPendientesdeProduccionesPorFactura(parametrosExtras));
                    break;
                case "Captura de Metas de Produccion":
                    AgregarPantallaBase((tab.Content as PaginaBase), new CapturaMetasMensualesProduccion());
                    break;
                case "Geo-Localización":
                    AgregarPantallaBase((tab.Content as PaginaBase), new GeoLocalizacion());
                    break;
                #region Guías
                // Each guide case calls AbrirGUIA with its PDF name and returns. The rest of the
                // method is skipped, and no tab is opened.
                case "Guía VENTAS":
                    AbrirGUIA("Ventas.pdf");
                    return;
                case "Guía Cuentas Por Cobrar":
                    AbrirGUIA("CuentasporCobrar.pdf");
                    return;
                case "Guía Inventarios":
                    AbrirGUIA("Inventarios.pdf");
                    return;
                case "Guía Compras":
                    AbrirGUIA("Compras.pdf");
                    return;
                case "Guía Cuentas Por Pagar":
                    AbrirGUIA("CuentasporPagar.pdf");
                    return;
                case "Guía Tesorería":
                    AbrirGUIA("Tesoreria.pdf");
                    return;
                case "Guía Contabilidad":
                    AbrirGUIA("Contabilidad.pdf");
                    return;
                case "Guía Administración de Proyectos":
                    AbrirGUIA("Proyectos.pdf");
                    return;
                case "Guía Producción":
                    AbrirGUIA("Produccion.pdf");
                    return;
                case "Guía de Conciliaciones Bancarias":
                    AbrirGUIA("Conciliaciones.pdf");
                    return;
                case "Guía de Activos Fijos":
                    AbrirGUIA("Contabilidad-ActivosFijos.pdf");
                    return;
                case "Guía Fiscal":
                    AbrirGUIA("Fiscal.pdf");
                    return;
                    #endregion
                // An unmatched title adds nothing to the page. Execution continues past the
                // switch, and if _abrirTab is true, AbrirTab receives a tab whose PaginaBase holds
                // no view.
                default:                    
                    break;
            }
            #endregion
            ((TabItem)tabPanelGlobal.Items[0]).UpdateLayout();
            // Just before this, the first item of tabPanelGlobal was cast to TabItem and had its
            // layout refreshed; with no items, that indexing throws. bdrFacturasSinVigencia is
            // then collapsed when the user has VisualizarFacturasPedidosPorVencer. When that
            // permission is false, this method leaves the element as it is.
            if (_permisosUsuario.VisualizarFacturasPedidosPorVencer)
            {
                bdrFacturasSinVigencia.Visibility = Visibility.Collapsed;
            }

            // AbrirTab receives the title, the index field and the prepared tab only when
            // _abrirTab is true. Cases that set it false open no tab from here. Neither do guide
            // titles and guard refusals, since they return before this point.
            if (_abrirTab)
            {
                AbrirTab(pantalla, index, tab);
            }
        }

        #endregion
    }
}

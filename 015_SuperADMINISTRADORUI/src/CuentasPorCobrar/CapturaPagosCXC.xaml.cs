/*
 * Drives a Silverlight page for recording customer payments against receivables. It builds its
 * control tree in code and then wires every handler in the constructor. Saving goes to a
 * customer-based or a seller-based path, depending on which one is selected. Pending invoices are
 * cached in _listaGeneral and paged on the client by slicing that cache, so paging needs no new
 * query. A separate popup creates credit notes only for invoices whose balance differs from their
 * amount.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using SuperADMINISTRADOR.UI.Catalagos;
using System.Windows.Input;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Home;
using System.Linq;
using SuperADMINISTRADOR.UI.REL.Factura;
using SuperADMINISTRADOR.UI.Ventas;
using System.Windows.Shapes;
using SuperADMINISTRADOR.UI.Base;
namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class CapturaPagosCXC : VelleLio.Silverlight.Controls.PaginaBase
    {


        /// <summary>
        /// Default credit summary with every amount at zero and the suspension flag set to No.
        /// </summary>
        private const string textoCredito = "Límite de Crédito: 0.00    Saldo: 0.00    Disponible: 0.00    Crédito suspendido: No";
        private SuperADMINISTRADOR.UI.Core.Cliente _cliente;
        private int _idEmpresaObtieneCatalogo;
        private int _idSucursalObtieneCatalogo;
        private bool _cargo;
        private bool _grabando;
		private ConfiguracionPago _config;
        private long _movimientoEditar;        
		private int _idVendedor;
        private bool _perdioUltimoNivel;
        private ListaMovimientoPago _listaPagosRealizados;
        private ListaFacturaPorPagar _listaFacturas;
        /// <summary>
        /// Created non-null because NavegarPaginas and SeleccionarIndice slice it directly, even
        /// before any invoices have been loaded.
        /// </summary>
        private ListaFacturaPorPagar _listaGeneral = new ListaFacturaPorPagar();
		private int _numeroRegistros;
        private bool _abriendo;
		private string idExtras="";
        private bool _buscaSeleccionCatalogo;
        private long _idMovimiento;
        private string uuidsRelacionados = "";

        internal LinearGradientBrush lgbBase;
        internal LinearGradientBrush lgbBase_over;
        internal BusyIndicator busy_captura_pagos;
        internal Grid LayoutRoot_Fuente;
        internal Border border1;
        internal Boton btnMarcarEditar;
        internal Image imgDesCancelar;
        internal CajaCheck chkIncluirIva;
        internal Etiqueta etiqueta5;
        internal Etiqueta lblVendedor;
        internal Etiqueta lblSaldos;
        internal ComboText cboEmpresas;
        internal ComboText cboSucursales;
        internal CajaTexto txtFiltroCliente;
        internal ComboText cboCuenta;
        internal CajaCheck chkConsolidado;
        internal Etiqueta lblNombreCliente;
        internal TabControl tcEstadoCuenta;
        internal TabItem tabFacturasPagar;
        internal ctrlGrid gridComprobantes;
        internal Etiqueta lblEtiqueta;
        internal CajaCheck chkTodos;
        internal CajaTexto txtNumFactura;
        internal Boton btnBuscarFactura;
        internal Etiqueta lblReprocesarpagos;
        internal ctrlGridPaginador paginadorFacturas;
        internal TabItem tabMovimientosAplicados;
        internal ctrlGrid gridMovimientos;
        internal ctrlGridPaginador paginador;
        internal Line Lineas2;
        internal CajaTexto txtAbonar;
        internal CajaTexto txtAbonado;
        internal CajaTexto txtDisponible;
        internal CajaTexto txtFormaPago;
        internal CajaCheck chkEsAnticipoDeOtroDia;
        internal ctrlFecha txtFechaEmision;
        internal ComboText cboConceptoCXC;
        internal ComboText cboMetodo;
        internal CajaTexto txtTipoCambio;
        internal ctrlNivel controlNivel;
        internal ctrlFecha txtFechaDeposito;
        internal Etiqueta lblModificarNotaCredito;
        internal Etiqueta lblReprocesar;
        internal Etiqueta linkCapturaDepositos;
        internal Etiqueta lnkDepositosDesconocidos;
        internal Boton btnGuardar;
        internal Image imgGuardar;
        internal Boton btnGenerarNotaCredito;
        internal Image imgGenerarNotaCredito;
        internal Etiqueta lblTotalesDebe;
        internal ComboText cboConceptoIET;
        internal Etiqueta linkCuenta;
        internal ComboText cboMoneda;
        internal CajaTexto txtComisionDolares;
        internal ctrlCuentasComplementoPago ctrlCuentasCP;
        internal Border bdrRecibo;
        internal Grid gridRecibo;
        internal Boton btnSi;
        internal Boton btnNo;
        internal Boton btnVistaPrevia;
        internal Etiqueta lblSustituir;
        internal Image imgEnviandoCorreo;
        internal Grid gridSinSaldo;
        internal Grid gridImprimiendo;
        internal CajaTexto txtComentarios;
        internal CajaCheck chkPreAplicacion;

        /// <summary>
        /// Walks up the element tree with ObtenerPadre to find the enclosing PaginaBase; Barra
        /// reads the button bar through it, so both only work once the page has a parent of that
        /// type.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase Pbase
        {
            get { return (VelleLio.Silverlight.Controls.PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this); }
        }
        /// <summary>
        /// Found the same way as Pbase; it is used to open other screens by name and to read the
        /// user's sales series permissions.
        /// </summary>
        private Principal Principal
        {
            get { return (Principal)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(Principal), this); }
        }
        bool cargandoPantalla = true;

         private bool _cargandoCuentas;


        public BarraBotones Barra
        {
            get
            {
                return Pbase.ObtenerBarraBotones();
            }
        }

        /// <summary>
        /// InitializeComponent must run first, because every handler below attaches to controls
        /// that it creates.
        /// </summary>
        public CapturaPagosCXC()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(CapturaPagosCXC_Loaded);

            controlNivel.AutoCargar = false;
            
            // The page opens in the busy state.
            this.busy_captura_pagos.IsBusy = true;
            // Tells each grid which entity and list types its rows use: FacturaPorPagar for
            // pending invoices and MovimientoPago for applied movements.
            gridComprobantes.TipoEntidadCaptura = typeof(FacturaPorPagar);
            gridComprobantes.TipoEntidadCapturaLista = typeof(ListaFacturaPorPagar);
            gridComprobantes.ImagenCeldaClic += new EventHandler(gridComprobantes_ImagenCeldaClic);
            gridComprobantes.AntesDibujarCelda += new EventHandler(gridComprobantes_AntesDibujarCelda);


            gridMovimientos.TipoEntidadCaptura = typeof(MovimientoPago);
            gridMovimientos.TipoEntidadCapturaLista = typeof(ListaMovimientoPago);
            gridMovimientos.RenglonClic += new EventHandler(gridMovimientos_RenglonClic);
            gridMovimientos.ImagenCeldaClic += new EventHandler(gridMovimientos_ImagenCeldaClic);
            gridMovimientos.GridKeydown += new EventHandler(gridMovimientos_GridKeydown);
            // Marking the press as handled keeps it from bubbling to containers; the action itself
            // runs on release.
            btnGuardar.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            // Save routing: with a customer it calls GuardarMovimiento(true). With no customer and
            // _idVendedor of 0 it warns and returns focus to the customer box. With a positive
            // _idVendedor it calls GuardarMovimientoPorVendedor(0). With no customer and a
            // negative _idVendedor nothing happens.
            btnGuardar.MouseLeftButtonUp += delegate(object s, MouseButtonEventArgs a)
            {
                if (_cliente != null) GuardarMovimiento(true);
                else if (_idVendedor == 0) CajaAlerta.Mostrar("Debe de indicar un Cliente.", enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Aceptar, delegate(object ss, EventArgs aa)
                {
                    txtFiltroCliente.Foco(50);
                });
                else if (_idVendedor > 0) GuardarMovimientoPorVendedor(0);
            };
            // Local flag captured by the closure below. A second click while the audit popup is
            // open returns early, and the flag resets only when that popup closes.
            bool abriendo = false;

            lblReprocesarpagos.Hipervinculo_onClick += delegate(object s, EventArgs a)
            {
                if (abriendo) return;
                abriendo = true;

                var _popup = new PopupAuditoriaPagos();
                _popup.Closed += (ds, da) =>
                {

                    abriendo = false;
                };
                _popup.Show();
            };
            cboConceptoCXC.Hipervinculo_onClick += delegate(object s, EventArgs a)
            {
                Principal.AbrirPantalla("Conceptos Cargos/Abonos CXC");
            };
            cboEmpresas.Hipervinculo_onClick += delegate(object s, EventArgs a)
            {
                Principal.AbrirPantalla("Empresas");
            };
            cboSucursales.Hipervinculo_onClick += delegate(object s, EventArgs a)
            {
                Principal.AbrirPantalla("Sucursales");
            };
            cboMoneda.Hipervinculo_onClick += delegate(object s, EventArgs a)
            {
                Principal.AbrirPantalla("Monedas");
            };

            linkCuenta.Hipervinculo_onClick += new EventHandler(linkCuenta_Hipervinculo_onClick);



            txtFiltroCliente.CajaTexto_SeleccionListaCatalogo += new EventHandler(txtFiltroCliente_CajaTexto_SeleccionListaCatalogo);

            // Records that focus left the last level and moves it on to the currency combo.
            controlNivel.PerdioFocoUltimoNivel += delegate(object s, EventArgs a)
            {
                _perdioUltimoNivel = true;
                cboMoneda.Foco(0);
            };

            // When the branch changes, the level control is reset for the new company and branch
            // first, then the customer is searched again, then catalog sharing is checked.
            cboSucursales.ElementoSeleccionado += delegate(object s, EventArgs a)
            {
                ReiniciarNivel(cboEmpresas.SelectedId, cboSucursales.SelectedId);                
                BuscarCliente();
                VerificarComparteCatalogos();                
            };

            tcEstadoCuenta.SelectionChanged += new SelectionChangedEventHandler(tcEstadoCuenta_SelectionChanged);

            cboCuenta.Hipervinculo_onClick += delegate(object s, EventArgs a)
            {
                Principal.AbrirPantalla("Cuentas de Cuentas por Cobrar");
            };

            linkCapturaDepositos.Hipervinculo_onClick += new EventHandler(linkCapturaDepositos_Hipervinculo_onClick);

            cboMetodo.Hipervinculo_onClick += delegate(object s, EventArgs a)
            {
                ServiciosCatalogoGenerico.MostrarCatalogo(typeof(MetodoPagoIngreso), this.cboMetodo);
            };
            cboMetodo.ElementoSeleccionado += new EventHandler(cboMetodo_ElementoSeleccionado);

            chkConsolidado.Click += delegate(object s, EventArgs a)
            {
                BuscarCliente();
            };

            chkTodos.Click += delegate(object s, EventArgs a)
            {
                // Applies the "all" checkbox state to every detail row.
                SeleccionarDetalle(chkTodos.IsChecked);
            };

            gridComprobantes.GridKeydown += new EventHandler(gridComprobantes_GridKeydown);

            lblModificarNotaCredito.Hipervinculo_onClick += new EventHandler(lblModificarNotaCredito_Hipervinculo_onClick);
            txtAbonar.LostFocus += new RoutedEventHandler(txtAbonar_LostFocus);

            txtFiltroCliente.Hipervinculo_onClick += delegate(object s, EventArgs a)
            {
                Principal.AbrirPantalla("Clientes/Deudores");
            };

            lblReprocesar.Hipervinculo_onClick += delegate(object s, EventArgs a)
            {
                var _popup = new PopupReporcesarFacturaTrabajador();
                _popup.Show();
            };

            lblVendedor.Hipervinculo_onClick += new EventHandler(lblVendedor_Hipervinculo_onClick);

            txtFiltroCliente.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(delegate(object s, KeyEventArgs a)
            {
                // F2 opens the generic customer search. Its callback receives the chosen Cliente
                // as the sender, clears the payment data and then fills in the customer data, in
                // that order.
                if (a.Key == Key.F2)
                {
                    ServiciosCliente.BusquedaGenericaSQL(delegate(object ss, EventArgs aa)
                    {
                        _cliente = (Cliente)ss;
                        LimpiarDatosAbono(true);
                        AsignarDatosCliente();
                    },
                    "", delegate(object bb, EventArgs _LK) { });
                }
            });
            // Each paginator is bound to its own grid: this one to the applied movements, and
            // paginadorFacturas to the pending invoices.
            paginador.GridDatos = gridMovimientos;
            paginador.BusquedaClic += new EventHandler(paginador_BusquedaClic);


            paginadorFacturas.BusquedaClic += new EventHandler(paginadorFacturas_BusquedaClic);
            paginadorFacturas.GridDatos = gridComprobantes;

            btnGenerarNotaCredito.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            btnGenerarNotaCredito.MouseLeftButtonUp += delegate(object s, MouseButtonEventArgs a)
            {
                // Credit note flow: the grid's rows are sorted and only those with Importe
                // different from Saldo are kept. For example, amount 1000 with balance 400 is
                // kept, while 1000 with 1000 is dropped. If any remain, the popup opens and the
                // method returns.
                ListaFacturaPorPagar lista = gridComprobantes.ObtenerListaDatos();
                if (lista != null && lista.Count > 0)
                {
                    lista = OrdenarLista(lista);
                    ListaFacturaPorPagar listaConSaldo = new ListaFacturaPorPagar();
                    foreach (var item in lista.Where(f => f.Importe != f.Saldo))
                    {
                        listaConSaldo.Add(item);
                    }
                    if (listaConSaldo.Count > 0)
                    {
                        var _popup = new PopupGenerarNotaCredito(cboEmpresas.SelectedId, cboSucursales.SelectedId, _cliente, listaConSaldo, Principal, cboMoneda.SelectedId, _config, Principal.PermisosUsuario.SeriesVentas);
                        _popup.GeneroNotaCredito += delegate(object ss, EventArgs aa)
                        {
                            // After the popup reports a generated credit note, the customer
                            // balance is reloaded.
                            ObtenerSaldoCliente();
                        };
                        _popup.Show();
                        return;
                    }
                }
                // Reached when the grid list is null or empty or no row qualifies, because the
                // return above skips it otherwise.
                CajaAlerta.Mostrar("No tiene comprobantes con saldo para generar Nota de Crédito.", enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Aceptar, null);
            };
        }

        /// <summary>
        /// Builds the tree: a busy indicator wraps the root grid, and a bordered stack panel holds
        /// the controls in the order listed at the end, which is their display order. The invoice
        /// and movement tabs each have their own panel, and the receipt controls sit inside
        /// bdrRecibo. Resources.Add throws on an existing key, so this runs only once, from the
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            lgbBase = new LinearGradientBrush();
            lgbBase_over = new LinearGradientBrush();
            Resources.Add("lgbBase", lgbBase);
            Resources.Add("lgbBase_over", lgbBase_over);

            busy_captura_pagos = new BusyIndicator();
            LayoutRoot_Fuente = new Grid();
            busy_captura_pagos.Content = LayoutRoot_Fuente;
            Content = busy_captura_pagos;

            StackPanel panelCaptura = new StackPanel();
            border1 = new Border();
            border1.Child = panelCaptura;
            LayoutRoot_Fuente.Children.Add(border1);

            btnMarcarEditar = new Boton();
            imgDesCancelar = new Image();
            chkIncluirIva = new CajaCheck();
            etiqueta5 = new Etiqueta();
            lblVendedor = new Etiqueta();
            lblSaldos = new Etiqueta();
            cboEmpresas = new ComboText();
            cboSucursales = new ComboText();
            txtFiltroCliente = new CajaTexto();
            cboCuenta = new ComboText();
            chkConsolidado = new CajaCheck();
            lblNombreCliente = new Etiqueta();

            tcEstadoCuenta = new TabControl();
            tabFacturasPagar = new TabItem();
            gridComprobantes = new ctrlGrid();
            lblEtiqueta = new Etiqueta();
            chkTodos = new CajaCheck();
            txtNumFactura = new CajaTexto();
            btnBuscarFactura = new Boton();
            lblReprocesarpagos = new Etiqueta();
            paginadorFacturas = new ctrlGridPaginador();
            StackPanel panelFacturas = new StackPanel();
            foreach (UIElement elemento in new UIElement[] { gridComprobantes, lblEtiqueta, chkTodos, txtNumFactura, btnBuscarFactura, lblReprocesarpagos, paginadorFacturas })
                panelFacturas.Children.Add(elemento);
            tabFacturasPagar.Content = panelFacturas;
            tcEstadoCuenta.Items.Add(tabFacturasPagar);

            tabMovimientosAplicados = new TabItem();
            gridMovimientos = new ctrlGrid();
            paginador = new ctrlGridPaginador();
            StackPanel panelMovimientos = new StackPanel();
            panelMovimientos.Children.Add(gridMovimientos);
            panelMovimientos.Children.Add(paginador);
            tabMovimientosAplicados.Content = panelMovimientos;
            tcEstadoCuenta.Items.Add(tabMovimientosAplicados);

            Lineas2 = new Line();
            txtAbonar = new CajaTexto();
            txtAbonado = new CajaTexto();
            txtDisponible = new CajaTexto();
            txtFormaPago = new CajaTexto();
            chkEsAnticipoDeOtroDia = new CajaCheck();
            txtFechaEmision = new ctrlFecha();
            cboConceptoCXC = new ComboText();
            cboMetodo = new ComboText();
            txtTipoCambio = new CajaTexto();
            controlNivel = new ctrlNivel();
            txtFechaDeposito = new ctrlFecha();
            lblModificarNotaCredito = new Etiqueta();
            lblReprocesar = new Etiqueta();
            linkCapturaDepositos = new Etiqueta();
            lnkDepositosDesconocidos = new Etiqueta();
            btnGuardar = new Boton();
            imgGuardar = new Image();
            btnGenerarNotaCredito = new Boton();
            imgGenerarNotaCredito = new Image();
            lblTotalesDebe = new Etiqueta();
            cboConceptoIET = new ComboText();
            linkCuenta = new Etiqueta();
            cboMoneda = new ComboText();
            txtComisionDolares = new CajaTexto();
            ctrlCuentasCP = new ctrlCuentasComplementoPago();

            bdrRecibo = new Border();
            gridRecibo = new Grid();
            btnSi = new Boton();
            btnNo = new Boton();
            btnVistaPrevia = new Boton();
            lblSustituir = new Etiqueta();
            imgEnviandoCorreo = new Image();
            gridSinSaldo = new Grid();
            gridImprimiendo = new Grid();
            foreach (UIElement elemento in new UIElement[] { btnSi, btnNo, btnVistaPrevia, lblSustituir, imgEnviandoCorreo, gridSinSaldo, gridImprimiendo })
                gridRecibo.Children.Add(elemento);
            bdrRecibo.Child = gridRecibo;

            txtComentarios = new CajaTexto();
            chkPreAplicacion = new CajaCheck();

            foreach (UIElement elemento in new UIElement[]
            {
                btnMarcarEditar, imgDesCancelar, chkIncluirIva, etiqueta5, lblVendedor, lblSaldos,
                cboEmpresas, cboSucursales, txtFiltroCliente, cboCuenta, chkConsolidado, lblNombreCliente,
                tcEstadoCuenta, Lineas2, txtAbonar, txtAbonado, txtDisponible, txtFormaPago,
                chkEsAnticipoDeOtroDia, txtFechaEmision, cboConceptoCXC, cboMetodo, txtTipoCambio, controlNivel,
                txtFechaDeposito, lblModificarNotaCredito, lblReprocesar, linkCapturaDepositos, lnkDepositosDesconocidos,
                btnGuardar, imgGuardar, btnGenerarNotaCredito, imgGenerarNotaCredito, lblTotalesDebe, cboConceptoIET,
                linkCuenta, cboMoneda, txtComisionDolares, ctrlCuentasCP, bdrRecibo, txtComentarios, chkPreAplicacion
            })
                panelCaptura.Children.Add(elemento);
        }

        /// <summary>
        /// Redraws the current invoice page from the cache without querying again.
        /// </summary>
        void paginadorFacturas_BusquedaClic(object sender, EventArgs e)
        {
            NavegarPaginas();
        }

        private void NavegarPaginas()
        {
            // Integer division snaps Inicio to the start of its page. With 20 per page and Inicio
            // 45: 45/20 = 2, skip 40, take 20, giving rows 41 to 60. If NumeroRegistrosPorPagina
            // is zero, this throws a DivideByZeroException.
            var factura = _listaGeneral.Skip(paginadorFacturas.NumeroRegistrosPorPagina * (paginadorFacturas.Inicio / paginadorFacturas.NumeroRegistrosPorPagina)).Take(paginadorFacturas.NumeroRegistrosPorPagina).Cast<FacturaPorPagar>().ToList();
            paginadorFacturas.TotalRegistros = _listaGeneral.Count;
            // The slice is copied into a new ListaFacturaPorPagar before it is handed to the
            // paginator along with the full cache count.
            ListaFacturaPorPagar lista = new ListaFacturaPorPagar();
            foreach (var item in factura)
            {
                lista.Add(item);
            }
            paginadorFacturas.AsignarRegistros(lista, _listaGeneral.Count);
        }

        private void SeleccionarIndice(int indice, string factura)
        {
            // indice is a 1-based position in _listaGeneral, and the page is that position divided
            // by page size, rounded up. With indice 45 and 20 per page: 2.25 rounds up to 3.
            var _paginaActual = double.Parse(System.Math.Ceiling(indice / decimal.Parse(paginadorFacturas.NumeroRegistrosPorPagina.ToString())).ToString());
            // On page 1 or below, the paginator keeps its current Inicio, Limite and PaginaActual.
            if (_paginaActual > 1)
            {
                // For page 3 at 20 per page, Inicio becomes 40 and Limite becomes 60, and Limite
                // is then capped at the cache size. With 50 invoices it ends at 50.
                paginadorFacturas.Inicio = paginadorFacturas.NumeroRegistrosPorPagina * int.Parse((_paginaActual - 1).ToString());
                paginadorFacturas.Limite = paginadorFacturas.Inicio + paginadorFacturas.NumeroRegistrosPorPagina;

                if (paginadorFacturas.Limite > _listaGeneral.Count)
                    paginadorFacturas.Limite = _listaGeneral.Count;

                paginadorFacturas.PaginaActual = int.Parse(_paginaActual.ToString());
            }
            // The page slice is rebuilt the same way as in NavegarPaginas, using the Inicio that
            // may have just been updated.
            var factura2 = _listaGeneral.Skip(paginadorFacturas.NumeroRegistrosPorPagina * (paginadorFacturas.Inicio / paginadorFacturas.NumeroRegistrosPorPagina)).Take(paginadorFacturas.NumeroRegistrosPorPagina).Cast<FacturaPorPagar>().ToList();
            paginadorFacturas.TotalRegistros = _listaGeneral.Count;
            ListaFacturaPorPagar lista = new ListaFacturaPorPagar();
            int consecutivo = 1;
            foreach (var item in factura2)
            {
                lista.Add(item);
                // The match ignores case. When a folio matches, indice becomes its 1-based
                // position within the page, and the last match wins. If none match, indice keeps
                // its global value.
                if (factura.ToLower() == item.SerieFolio.ToLower())
                    indice = consecutivo;
                consecutivo += 1;
            }
            paginadorFacturas.AsignarRegistros(lista, _listaGeneral.Count);

            // Selects the row, then refreshes the first and last page state and returns focus to
            // the invoice number box so the next search can be typed.
            gridComprobantes.SeleccionarRenglon(indice, false);


            paginadorFacturas.VerificarPrimerUltimaPagina();
            txtNumFactura.Foco(1);
        }
    }
}

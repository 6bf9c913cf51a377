/*
 * Shows the account statement of one customer (receivables, CXC) or supplier (payables, any other
 * enumTipoPantalla) and lets the user export it, print it, print single receipts and e-mail it.
 * Loading starts in RequestManager_FormComplete, which picks empresa, sucursal, date and account,
 * reads user permissions and calls ObtenerClientesProveedoresNavegar; that fills
 * _listaClientesNavegar and selects its first entry through BuscarClienteProveedor, which resolves
 * the key in txtFiltroCliente and reaches ObtenerEstadoDeCuentaGeneral to load the monthly totals.
 * The auxiliary tabs, the due summary and the printing and mail paths then read the shared state
 * _idClienteActual, idConsignado and _listaAcumulados. Moving between customers goes through
 * _posicionActual, and sending to every customer is a recursive chain of AbrirVentanaCorreo calls.
 */
#region using
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using Microsoft.Maps.MapControl;
using SuperADMINISTRADOR.UI.Core;
using System.Windows.Controls.Primitives;
using System.Linq;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
#endregion

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class EstadoCuenta : PaginaBase
    {
        #region Propiedades

        /// <summary>
        /// Resolved by walking up the visual tree on every read instead of being stored, so it only
        /// returns the host page once this control sits inside it; the Loaded handler is the
        /// earliest place this file reads it.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get
            {
                return (VelleLio.Silverlight.Controls.PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this, "");
            }
        }

        /// <summary>
        /// Also resolved from the visual tree on each read; the page uses it to open other screens
        /// and to read connection data (idEmpresa, idSucursal, idUsuario).
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal Principal
        {
            get
            {
                return (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this, "");
            }
        }

        /// <summary>
        /// Each read goes through PaginaBase again, so it also works only after the page has been
        /// placed in the host page.
        /// </summary>
        private VelleLio.Silverlight.Controls.BarraBotones Barra { get { return PaginaBase.ObtenerBarraBotones(); } }
        #endregion
        #region Campos Privados

        /// <summary>
        /// Set once in the constructor; EsCXC compares it with CXC, so every value other than CXC
        /// takes the payables branches wherever EsCXC is used.
        /// </summary>
        private enumTipoPantalla _tipo;
        /// <summary>
        /// Filled from field 6 of the permission response; BuscarIdComprobante lets CXC users print
        /// receipts only when it is true.
        /// </summary>
        private bool _tienePermiso;
        /// <summary>
        /// Filled from field 3 of the permission response; when true it pre-checks chkConsolidado,
        /// both in the Loaded handler and after the permission callback.
        /// </summary>
        private bool _consolidado;
        /// <summary>
        /// Last monthly totals list received; ColocarTotalesAuxiliares indexes it by the selected
        /// month tab, so it must be loaded before movements are shown. It starts as an empty list.
        /// </summary>
        private ListaAcumuladoMensualCXC _listaAcumulados = new ListaAcumuladoMensualCXC();
        /// <summary>
        /// Stays false until the first Loaded run finishes, so the event subscriptions are made
        /// only once even if Loaded fires again.
        /// </summary>
        private bool _cargo;
        /// <summary>
        /// Raised by IniciarBusqueda and read and cleared by ObtenerResumenVencimientos to send
        /// focus to the date instead of the customer box.
        /// </summary>
        private bool _CliPro = false;

        /// <summary>
        /// Database Id of the selected customer or supplier, not its key; 0 means none is selected,
        /// and validations, printing and mail all test it.
        /// </summary>
        private int _idClienteActual;
        /// <summary>
        /// Customers or suppliers that have movements in the selected account, as returned by
        /// ObtenerClientesProveedoresNavegar; it drives the navigation buttons, the record count
        /// and the send-to-all process.
        /// </summary>
        private ListaClienteDTO _listaClientesNavegar = new ListaClienteDTO();
        /// <summary>
        /// Consignee filter sent to the movements, due summary and print requests; 0 means no
        /// consignee is applied.
        /// </summary>
        private int idConsignado = 0;
        /// <summary>
        /// Index into _listaClientesNavegar of the entry on screen; Navegar wraps it around at both
        /// ends and ResetearPosicionNavegacion realigns it after a search by key.
        /// </summary>
        private int _posicionActual;
        /// <summary>
        /// When IdCuentaCXP is above zero at FormComplete, the account and the supplier key
        /// (ClaveProveedor) are fixed and their fields disabled.
        /// </summary>
        public int IdCuentaCXP { get { return _idCuentaCXP; } set { _idCuentaCXP = value; } }
        public int ClaveProveedor { get { return _claveProveedor; } set { _claveProveedor = value; } }
        private int _idCuentaCXP = 0;
        private int _claveProveedor = 0;
        #endregion

        /// <summary>
        /// Defaults to CXC. In any other mode the layout is changed here, before Loaded: a FactProv
        /// column is added to the movements grid, the account combo lists payable accounts, and the
        /// consignee, negative credit note and aging link controls are hidden. Wiring events waits
        /// for Loaded because PaginaBase, Principal and Barra can only be resolved from the visual
        /// tree.
        /// </summary>
        public EstadoCuenta(enumTipoPantalla tipo = enumTipoPantalla.CXC, int idCuentaCXP = 0, int claveProveedor = 0)
        {
            InitializeComponent();

            _tipo = tipo;

            #region Valores Campos Privados
            this._idCuentaCXP = idCuentaCXP;
            this._claveProveedor = claveProveedor;
            if (!EsCXC())
            {
                lblAntiguedad.Visibility = Visibility.Collapsed;
                ColumnaGrid grdfactprove = new ColumnaGrid
                {
                    ColocarToolTipAutomatico = true,
                    AlineacionEncabezado = TextAlignment.Center,
                    Alineacion = TextAlignment.Left,
                    Encabezado = "FactProv",
                    PropiedadMapeo = "FacturaProveedor",
                    Width = 50
                };
                // The new column goes at position 4 of the columns defined in markup, and the grid
                // is then bound to an empty ListaAuxiliar so it starts with no rows under the new
                // layout.
                grdAuxiliares.Columnas.Insert(4, grdfactprove);
                grdAuxiliares.FuenteDatos = new ListaAuxiliar();
                cboCuenta.NombreEntidad = "CuentaDeCuentaPorPagar";
                txtFiltroCliente.Etiqueta = "Proveedor";
                chkNotasCreditoNegativas.Visibility = Visibility.Collapsed;
                txtFiltroConsignado.Visibility = Visibility.Collapsed;
                lblNombreConsignado.Visibility = Visibility.Collapsed;
                txtFecha.Margin = new Thickness(10, -6, 0, 0);
            }

            #endregion

            #region Evento on cambio control
            // Runs on every Loaded event, but the block guarded by _cargo sets the help page per
            // mode and wires every handler only on the first run.
            this.Loaded += (s, a) =>
            {
                ServiciosBusquedaGenerica ssBusGenerica = new ServiciosBusquedaGenerica();
                // _consolidado is only set by the permission request, so this copy applies when
                // that request finished before a later Loaded event.
                if (_consolidado)
                {
                    chkConsolidado.IsChecked = _consolidado;
                }
                if (!_cargo)
                {

                    if (!EsCXC())
                    {
                        PaginaBase.AyudaPagina = "Ayuda06-13CuentasPorPagar-Estado-Cuenta-CxP.htm";
                    }
                    else
                    {
                        PaginaBase.AyudaPagina = "Ayuda03-16CuentasPorCobrar-Estado-Cuenta.htm";
                    }
                    // Toggling the consolidated flag repeats the search for the key in
                    // txtFiltroCliente, so the totals are reloaded with the new flag.
                    chkConsolidado.Click += (ss, aa) =>
                        {
                            IniciarBusqueda();
                        };

                    #region Grids

                    #region Acumulados Mensuales

                    lblAntiguedad.Hipervinculo_onClick += new EventHandler(lblAntiguedad_Hipervinculo_onClick);

                    // The grid raises RenglonClic with an int code in sender;
                    // grdAcumulados_RenglonClic acts only on code 2.
                    grdAcumulados.RenglonClic += new EventHandler(grdAcumulados_RenglonClic);
                    grdAcumulados.TipoEntidadCaptura = typeof(AcumuladoMensualCXC);
                    grdAcumulados.TipoEntidadCapturaLista = typeof(ListaAcumuladoMensualCXC);
                    grdAcumulados.ImagenCeldaClic += new EventHandler(grdAcumulados_ImagenCeldaClic);
                    #endregion Acumulados Mensuales

                    #region Auxiliares
                    // tcAuxiliares has one tab per month; changing it loads that month's
                    // movements, while tcEstadoCuenta switches between totals, movements and due
                    // summary.
                    tcAuxiliares.SelectionChanged += new SelectionChangedEventHandler(tcAuxiliares_SelectionChanged);
                    tcEstadoCuenta.SelectionChanged += new SelectionChangedEventHandler(tcEstadoCuenta_SelectionChanged);
                    grdAuxiliares.TipoEntidadCaptura = typeof(Auxiliar);
                    grdAuxiliares.TipoEntidadCapturaLista = typeof(ListaAuxiliar);
                    grdAuxiliares.ImagenCeldaClic += new EventHandler(grdAuxiliares_ImagenCeldaClic);
                    #endregion Auxiliares
                    #region Resumen Vencimientos
                    grdResumen.TipoEntidadCaptura = typeof(ResumenVencimiento);
                    grdResumen.TipoEntidadCapturaLista = typeof(ListaResumenVencimiento);
                    #endregion

                    #endregion

                    // Marking the press as handled stops it from bubbling to the containers; the
                    // button action itself runs on the release.
                    btnEnviar.MouseLeftButtonDown += (s1, e1) => { e1.Handled = true; };
                    btnEnviar.MouseLeftButtonUp += new MouseButtonEventHandler(btnEnviar_MouseLeftButtonUp);

                    btnExportar.MouseLeftButtonDown += (s1, e1) => { e1.Handled = true; };
                    btnExportar.MouseLeftButtonUp += new MouseButtonEventHandler(btnExportar_MouseLeftButtonUp);

                    btnEnviarTodos.MouseLeftButtonDown += (s1, e1) => { e1.Handled = true; };
                    btnEnviarTodos.MouseLeftButtonUp += new MouseButtonEventHandler(btnEnviarTodos_MouseLeftButtonUp);

                    // Leaving the consignee box looks up the typed key only if it differs from
                    // ValorAnterior.
                    txtFiltroConsignado.LostFocus += new RoutedEventHandler(txtConsignadoA_LostFocus);

                    cboEmpresas.Hipervinculo_onClick += (s1, e1) =>
                    {
                        Principal.AbrirPantalla("Empresas");
                    };

                    cboEmpresas.ElementoSeleccionado += new EventHandler(cboEmpresas_ElementoSeleccionado);

                    cboSucursales.Hipervinculo_onClick += (s1, e1) =>
                    {
                        Principal.AbrirPantalla("Sucursales");
                    };

                    cboSucursales.ElementoSeleccionado += (s1, e1) =>
                    {
                        cboCuenta.Foco();
                    };

                    txtFiltroCliente.Hipervinculo_onClick += (s1, e1) =>
                    {

                        Principal.AbrirPantalla("Clientes/Deudores");
                    };
                    // F2 in the consignee box opens the search dialog instead of typing a key.
                    txtFiltroConsignado.CajaTexto_KeyDown += (s1, e1) =>
                    {
                        if (e1.Key.Equals(Key.F2))
                        {
                            this.ObtenerBusquedaConsignadoA();
                        }
                    };

                    cboCuenta.Hipervinculo_onClick += (s1, e1) =>
                   {
                       Principal.AbrirPantalla("Cuentas de Cuentas por Cobrar");
                   };

                    // The page only queries data, so the editing buttons are hidden and help stays
                    // visible; navigation events are still handled through barra_Navegacion.
                    Barra.MostrarBoton(enumTipoBoton.btnEliminar, false);
                    Barra.MostrarBoton(enumTipoBoton.btnNuevo, false);
                    Barra.MostrarBoton(enumTipoBoton.btnGuardar, false);
                    Barra.MostrarBoton(enumTipoBoton.btnCancelar, false);
                    Barra.MostrarBoton(enumTipoBoton.btnEditar, false);
                    Barra.MostrarBoton(enumTipoBoton.btnBuscar, false);
                    Barra.MostrarBoton(enumTipoBoton.btnAnterior, false);
                    Barra.MostrarBoton(enumTipoBoton.btnAyuda, true);

                    Barra.btnConfiguracion_onClick += new EventHandler(barra_btnConfiguracion_onClick);
                    PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                    Barra.Navegacion += new EventHandler(barra_Navegacion);
                    // Initial data loading is driven from RequestManager_FormComplete, not from
                    // Loaded.
                    PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);




                    // Date changes, key entry and account selection are the three user actions
                    // that reload the statement.
                    txtFecha.ctrlFecha_KeyDown += new EventHandler<KeyEventArgs>(txtFecha_ctrlFecha_KeyDown);
                    txtFiltroCliente.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtFiltroCliente_CajaTexto_KeyDown);


                    cboCuenta.ElementoSeleccionado += new EventHandler(cboCuenta_ElementoSeleccionado);

                    PaginaBase.Titulo = "Consulta y/o Impresión";
                }
                // Set after the guarded block so a second Loaded event skips the subscriptions and
                // doubled handlers are avoided.
                _cargo = true;
            };
            #endregion
        }

        /// <summary>
        /// Nothing happens while ValorAnterior is null; a changed key triggers the lookup, and an
        /// unchanged one clears the consignee name label.
        /// </summary>
        void txtConsignadoA_LostFocus(object sender, RoutedEventArgs e)
        {
            if (txtFiltroConsignado.ValorAnterior != null)
            {
                if (txtFiltroConsignado.Text != txtFiltroConsignado.ValorAnterior.ToString())
                {
                    this.ObtenerConsignados();
                }
                else
                {
                    lblNombreConsignado.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Needs a selected customer, a customer key and a consignee key; otherwise the filter is
        /// dropped by setting idConsignado back to 0. The consignee key is read with int.Parse, so
        /// the box must hold a whole number.
        /// </summary>
        private void ObtenerConsignados()
        {
            if (_idClienteActual != 0 && !string.IsNullOrEmpty(txtFiltroCliente.Text)
                && !string.IsNullOrEmpty(txtFiltroConsignado.Text))
            {
                new AjaxRequest()
                    {
                        Uri = "Control/BusquedaConsignadosAPorClaveSL",
                        Params = new Dictionary<string, object>
                        {
                            {"idPersona", _idClienteActual},
                            {"tipo", 1},
                            {"claveConsignadoA", int.Parse(txtFiltroConsignado.Text)}
                        },
                        AjaxResponse = (s, a) =>
                            {
                                // The response is a ServerResult; on success its message holds the
                                // consignee.
                                var result = (SuperADMINISTRADOR.UI.Core.ServerResult) a.Result.JsonToType(typeof (SuperADMINISTRADOR.UI.Core.ServerResult));

                                if (result.success)
                                {
                                    // The message is Base64 text that decodes to JSON for a
                                    // ConsignadoA, so it is decoded before being deserialized.
                                    var consignado = (ConsignadoA) VelleLio.Base.Security.EncryptionHelper.Base64Decode(result.message).JsonToType(typeof (ConsignadoA));
                                    txtFiltroConsignado.Text = consignado.Clave.ToString();
                                    lblNombreConsignado.Text = consignado.Nombre;
                                    idConsignado = consignado.Id;
                                    // Reloads the statement filtered by the consignee just found,
                                    // passing idConsignado through to the monthly totals request.
                                    ObtenerEstadoDeCuentaGeneral(cboEmpresas.SelectedId,
                                        cboSucursales.SelectedId, _idClienteActual,
                                        cboCuenta.SelectedId, txtFecha.Fecha, false, null, idConsignado);
                                }
                                else
                                {
                                    lblNombreConsignado.Text = string.Empty;
                                    lblNombreConsignado.Text = "";
                                    // After Aceptar, ValorAnterior is cleared along with the text
                                    // so the next LostFocus compares against an empty value, and
                                    // the filter returns to 0.
                                    CajaAlerta.Mostrar("No existe el Cosignado indicado.", enumTipoAlerta.Error,
                                        enumTipoSecuenciaBotones.Aceptar,
                                        (ss, aa) =>
                                            {
                                                txtFiltroConsignado.ValorAnterior = string.Empty;
                                                txtFiltroConsignado.Text = string.Empty;
                                                idConsignado = 0;
                                                txtFiltroConsignado.Foco(1);
                                            });
                                }
                            }
                    }.Request();
            }
                else
            {
                idConsignado = 0;
                lblNombreConsignado.Text = string.Empty;
            }
        }

        /// <summary>
        /// Opens the generic search dialog over ConsignadoA entities keyed by Clave and filtered to
        /// Tipo = 1, the same tipo ObtenerConsignados sends. Picking a row only fills idConsignado,
        /// the key and the name; unlike ObtenerConsignados it does not reload the statement.
        /// </summary>
        private void ObtenerBusquedaConsignadoA()
        {
            AdministradorPersistencia ApConsignadoA = new AdministradorPersistencia();
            ApConsignadoA.TipoEntidad = typeof(SuperADMINISTRADOR.UI.Core.ConsignadoA);
            ApConsignadoA.TipoEntidadLista = typeof(SuperADMINISTRADOR.UI.Core.ListaConsignadoA);
            ApConsignadoA.PropiedadClave = "Clave";

            ApConsignadoA.ResultadoBusqueda += new EventHandler((s, a) =>
            {
                // AdministradorPersistencia exposes the chosen row through Entidad, which is cast
                // back to ConsignadoA.
                SuperADMINISTRADOR.UI.Core.ConsignadoA Consignado = (SuperADMINISTRADOR.UI.Core.ConsignadoA)ApConsignadoA.Entidad;
                idConsignado = Consignado.Id;
                txtFiltroConsignado.Text = Consignado.Clave.ToString();
                lblNombreConsignado.Text = Consignado.Nombre;
                txtFiltroConsignado.Foco(1);
            });

            BusquedaGenerica cbus = new BusquedaGenerica(ApConsignadoA, "")
            {
                Icono = new Image(),
                FiltroTipo = string.Format(" Tipo = 1 "),
                NombreArchivoExcel = "Consignado A."
            };
           
            #region Columnas
            // The Id column gets zero width, so it is part of the row data but takes no visible
            // space; the other columns map direct or Direccion.* properties of the consignee.
            ListaColumnaBusqueda lsColumBusq = new ListaColumnaBusqueda
            {
                new ColumnaBusqueda { PropiedadMapeo = "Id", Alineacion = TextAlignment.Left, Ancho = 0, Encabezado = "Id" },
                new ColumnaBusqueda { PropiedadMapeo = "Clave", Alineacion = TextAlignment.Center,Encabezado = "Clave", Ancho = 40 },
                new ColumnaBusqueda { PropiedadMapeo = "Nombre", Alineacion = TextAlignment.Center,Encabezado = "Nombre", Ancho = 80 },
                new ColumnaBusqueda { PropiedadMapeo = "RFC", Alineacion = TextAlignment.Center,Encabezado = "R.F.C.", Ancho = 80 },
                new ColumnaBusqueda { PropiedadMapeo = "CURP", Alineacion = TextAlignment.Center,Encabezado = "C.U.R.P.", Ancho = 120 },
                new ColumnaBusqueda { PropiedadMapeo = "Direccion.PaisNombre", Alineacion = TextAlignment.Center, Encabezado = "País", Ancho = 60 },
                new ColumnaBusqueda { PropiedadMapeo = "Direccion.CodigoPostal",Alineacion = TextAlignment.Center,Encabezado = "Código Postal", Ancho = 60 },
                new ColumnaBusqueda { PropiedadMapeo = "Direccion.Calle",Alineacion = TextAlignment.Center,Encabezado = "Calle", Ancho = 80 },
                new ColumnaBusqueda { PropiedadMapeo = "Direccion.Colonia",Alineacion = TextAlignment.Center,Encabezado = "Colonia", Ancho = 80 },
                new ColumnaBusqueda { PropiedadMapeo = "Direccion.Ciudad",Alineacion = TextAlignment.Center,Encabezado = "Ciudad", Ancho = 80 },
                new ColumnaBusqueda { PropiedadMapeo = "Direccion.Municipio",Alineacion = TextAlignment.Center,Encabezado = "Municipio", Ancho = 80 },
                new ColumnaBusqueda { PropiedadMapeo = "Direccion.EstadoNombre",Alineacion = TextAlignment.Center,Encabezado = "Estado", Ancho = 80 },
                new ColumnaBusqueda { PropiedadMapeo = "Direccion.EntreCalle",Alineacion = TextAlignment.Center,Encabezado = "Entre Calles", Ancho = 80 },
                new ColumnaBusqueda { PropiedadMapeo = "Direccion.Telefono",Alineacion = TextAlignment.Center,Encabezado = "Telefonos", Ancho = 80 },
                new ColumnaBusqueda { PropiedadMapeo = "Direccion.Internet",Alineacion = TextAlignment.Center,Encabezado = "Internet", Ancho = 80 }
            };
            cbus.Columnas = lsColumBusq;
         
            #endregion
            cbus.Show();
         
        }

        /// <summary>
        /// The aging link prints with the date text shown in txtFecha.
        /// </summary>
        private void lblAntiguedad_Hipervinculo_onClick(object sender, EventArgs e)
        {
            ImprimirAntigüedadSaldos(txtFecha.Text);
        }
        /// <summary>
        /// Blocks a second aging report request while one is pending; it is cleared in the response
        /// handler.
        /// </summary>
        bool _imprimiendoAntiguedad = false;

        /// <summary>
        /// Validates in the order empresa, sucursal, cuenta, customer, date, and the first missing
        /// value shows an alert and focuses its field. When everything is present it builds a
        /// server filter, posts the report parameters and opens the report viewer. When called from
        /// the monthly grid, fecha is the month end, while the range text still comes from
        /// txtFecha.
        /// </summary>
        private void ImprimirAntigüedadSaldos(string fecha)
        {
            SuperADMINISTRADOR.UI.ViewModels.ServiciosImpresionGenerica ss = new SuperADMINISTRADOR.UI.ViewModels.ServiciosImpresionGenerica();

            if (cboEmpresas.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Empresa.", enumTipoAlerta.Validacion,
                            enumTipoSecuenciaBotones.Aceptar,
                            (s, a) =>
                            {
                                cboEmpresas.Foco();
                            });
            }
            else if (cboSucursales.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Sucursal.", enumTipoAlerta.Validacion,
                            enumTipoSecuenciaBotones.Aceptar,
                            (s, a) =>
                            {
                                cboSucursales.Foco();
                            });
            }
            else if (cboCuenta.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Cuenta.", enumTipoAlerta.Validacion,
                           enumTipoSecuenciaBotones.Aceptar,
                           (s, a) =>
                           {
                               cboCuenta.Foco();
                           });
            }
            else if (_idClienteActual == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar el Cliente.", enumTipoAlerta.Validacion,
                           enumTipoSecuenciaBotones.Aceptar,
                           (s, a) =>
                           {
                               txtFiltroCliente.Foco();
                           });
            }
            else if (string.IsNullOrEmpty(txtFecha.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar una fecha.", enumTipoAlerta.Validacion,
                           enumTipoSecuenciaBotones.Aceptar,
                           (s, a) =>
                           {
                               txtFecha.Foco();
                           });
            }
            else
            {
                if (!_imprimiendoAntiguedad)
                {

                    _imprimiendoAntiguedad = true;
                    busy_estado_cuenta.IsBusy = true;

                    #region transacción y filtros

                    // Ids are formatted into the filter text; for example empresa 3, cuenta 7 and
                    // customer 12 give "where ( det.MovimientoCXC.Empresa.Id = 3 ) and (
                    // det.CXC.Id = 7 ) and ( det.Cliente.Id = 12 )".
                    string filtros = string.Format(" where ( det.MovimientoCXC.Empresa.Id = {0} ) " +
                                                   " and ( det.CXC.Id = {1} ) " +
                                                   " and ( det.Cliente.Id = {2} ) ", cboEmpresas.SelectedId,
                        cboCuenta.SelectedId, _idClienteActual);

                    // Without the consolidated flag the report is limited to the selected
                    // sucursal. The cast of IsChecked to bool assumes the check box is never in
                    // the null state.
                    if (!(bool)chkConsolidado.IsChecked)
                    {
                        filtros += " and ( det.MovimientoCXC.Sucursal.Id = " + cboSucursales.SelectedId + " )";
                    }

                    // The same date is passed as both ends of the range, so the text after "DEL "
                    // describes a single day.
                    string fechaFiltroFrom = ss.ObtenerRangoFechas(txtFecha.Fecha,
                                                               txtFecha.Fecha, 0, false);
                    // The server reads these 28 strings by position, so their order must be kept;
                    // the filter sits at index 11 and the "DEL " range text at index 12.
                    string[] parametros = new string[]
			            { fecha, 
			            "False", 
			            "False", 
			            "ANÁLISIS DE ANTIGÜEDAD DE SALDOS", 
			            "1", 
			            "det.Cliente.Clave", 
			            "det.CXC.Clave", 
			            "ninguno", 
			            "False", 
			            "False", 
			            "False", 
			            filtros, 
			            "DEL " + fechaFiltroFrom, 
			            "false", 
			            "false", 
			            "", 
			            "", 
			            "false", 
			            "false", "0", "false", "", "", "1","False","False","False","0"};

                    #endregion transacción y filtros

                    // The response is not inspected: it clears the busy flag and the guard and
                    // opens the report viewer.
                    new VelleLio.Silverlight.Base.AjaxRequest()
                    {
                        Uri = "CuentasPorCobrar/GuardarParametrosSaldosCXCSL",
                        Params = new Dictionary<string, object>()
                        {
                            { "parametrosSL",parametros }
                        },
                        AjaxResponse = (ss1, aa1) =>
                        {
                            busy_estado_cuenta.IsBusy = false;
                            _imprimiendoAntiguedad = false;
                            VelleLio.Silverlight.Base.Tools.AbrirVisualizadorReporte(true);
                        }
                    }.Request();
                }
            }
        }

        #region Exportadores

        /// <summary>
        /// Exports the grid of the selected top tab: 0 monthly totals, 1 the movements of the
        /// selected month, 2 the due summary; the file title says Cliente or Proveedor by mode.
        /// </summary>
        private void btnExportar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            switch (tcEstadoCuenta.SelectedIndex)
            {
                case 0:
                    grdAcumulados.Exportar("Acumulados Mensuales del " + (EsCXC() ? "Cliente " : "Proveedor ") + txtFiltroCliente.Text);
                    break;
                case 1:
                    // Month tabs are zero based while month numbers start at 1, so tab 2 is month
                    // 3.
                    var s = Tools.ObtenerMesNombre(this.tcAuxiliares.SelectedIndex + 1, false);
                    // Placeholder {2} holds the Cliente/Proveedor word and {1} the key text, so
                    // the word comes before the key even though the arguments are listed the other
                    // way round.
                    grdAuxiliares.Exportar(string.Format("Auxiliares del mes de {0} del {2} {1}", s, txtFiltroCliente.Text, (EsCXC() ? "Cliente " : "Proveedor ")));
                    break;
                case 2:
                    grdResumen.Exportar("Resumen de Vencimientos del " + (EsCXC() ? "Cliente " : "Proveedor ") + txtFiltroCliente.Text);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Keeps the export button tooltip in line with the visible tab; opening tab 2 also
        /// requests the due summary again each time.
        /// </summary>
        private void tcEstadoCuenta_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            switch (tcEstadoCuenta.SelectedIndex)
            {
                case 0:
                    ToolTipService.SetToolTip(btnExportar, "Exportar Acumulados Mensuales a Excel");
                    break;
                case 1:
                    var mes = Tools.ObtenerMesNombre(this.tcAuxiliares.SelectedIndex + 1, false);
                    ToolTipService.SetToolTip(btnExportar, string.Format("Exportar Auxiliares del mes de {0} a Excel", mes));
                    break;
                case 2:
                    ToolTipService.SetToolTip(btnExportar, "Exportar Resumen de Vencimientos a Excel");
                    // An empty callback is passed because nothing has to follow the summary load
                    // here.
                    ObtenerResumenVencimientos(false, false, (ss, aa) => { });
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region Acumulados Mensuales

        /// <summary>
        /// sender is the int code raised by the grid; code 2 opens the movements of the selected
        /// row.
        /// </summary>
        private void grdAcumulados_RenglonClic(object sender, EventArgs e)
        {
            int valor = (int)sender;

            //VER AUXILIARES
            if (valor == 2)
            {
                // The selected index is handed on as a month number; VerAuxiliarDesdeAcumulado
                // subtracts 1 to get the month tab.
                int row = grdAcumulados.IndiceSeleccionado;

                VerAuxiliarDesdeAcumulado(row);
            }
        }

        #endregion

        #region Barra Botones

        /// <summary>
        /// The configuration popup receives the current empresa, sucursal and screen mode.
        /// </summary>
        private void barra_btnConfiguracion_onClick(object sender, EventArgs e)
        {
            PopupConfiguracionEstadoCuenta ppConfigEstadoCuenta = new PopupConfiguracionEstadoCuenta(cboEmpresas.SelectedId, cboSucursales.SelectedId, _tipo);
            ppConfigEstadoCuenta.Show();
        }

        #endregion Barra Bototnes

        /// <summary>
        /// Requires a key in txtFiltroCliente and then opens the print popup with 1 for CXC or 2
        /// otherwise, the current filters and the empresa name taken from the selected
        /// ConsultaGenerica (empty when none is selected). txtFecha must hold a date because
        /// Fecha.Value is read.
        /// </summary>
        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            if (txtFiltroCliente.Text == "")
            {
                CajaAlerta.Mostrar(string.Format("Debe Seleccionar un proveedor."),
                    enumTipoAlerta.Validacion, enumTipoSecuenciaBotones.Aceptar,
                    (ss, aa) =>
                    {
                        txtFiltroCliente.Foco();
                    });

            }
            else
            {
                string nEmpresa = "";
                if (cboEmpresas.SelectedItem != null)
                {
                    nEmpresa = ((ConsultaGenerica)cboEmpresas.SelectedItem).Nombre;
                }
                PopupImpresionEstadoDeCuenta ppImpresion = new PopupImpresionEstadoDeCuenta(EsCXC() ? 1 : 2, _idClienteActual, cboCuenta.SelectedId, txtFecha.Fecha.Value, cboEmpresas.SelectedId,
                cboSucursales.SelectedId, _tipo, (bool)chkConsolidado.IsChecked, (bool)chkNotasCreditoNegativas.IsChecked, null,
                null, (bool)chkConsolidadoSucursales.IsChecked, idConsignado, nEmpresa);
                ppImpresion.Show();
            }
        }

        #region Barra Botones Navegador

        /// <summary>
        /// The navigation bar passes the requested move (first, previous, next, last) in sender.
        /// </summary>
        private void barra_Navegacion(object sender, EventArgs e)
        {
            enumTipoBusquedaEntidad r = (enumTipoBusquedaEntidad)sender;
            Navegar(r);
        }

        /// <summary>
        /// Tab, Enter or Down reload the statement, but only when the date text differs from
        /// ValorAnterior.
        /// </summary>
        private void txtFecha_ctrlFecha_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key.Equals(Key.Tab) || e.Key.Equals(Key.Enter) || e.Key.Equals(Key.Down))
            {
                if (txtFecha.ValorAnterior.ToString() != txtFecha.Text)
                {
                    ObtenerEstadoDeCuentaGeneral(cboEmpresas.SelectedId, cboSucursales.SelectedId,
                                                     _idClienteActual, cboCuenta.SelectedId, txtFecha.Fecha, false);
                }
            }
        }

        /// <summary>
        /// A new account changes which customers have movements, so the navigation list is fetched
        /// again; its response selects the first entry and loads that entry's statement.
        /// </summary>
        private void cboCuenta_ElementoSeleccionado(object sender, EventArgs e)
        {
            busy_estado_cuenta.IsBusy = true;
            ObtenerClientesProveedoresNavegar();
        }

        /// <summary>
        /// Looks up customers in CXC mode and suppliers in CXP mode. FiltrarBusqueda gets the key
        /// pressed and calls back with the chosen entity, which then becomes the current one and
        /// has its statement loaded.
        /// </summary>
        void txtFiltroCliente_CajaTexto_KeyDown(object a, KeyEventArgs e)
        {
            Servicios.ServiciosBusquedaGenerica sBusGen = new Servicios.ServiciosBusquedaGenerica();

            Type t = typeof(SuperADMINISTRADOR.UI.Core.Cliente);

            if (_tipo.Equals(enumTipoPantalla.CXP))
            {
                t = typeof(SuperADMINISTRADOR.UI.Core.Proveedor);
            }

            sBusGen.FiltrarBusqueda(e.Key, t, txtFiltroCliente, false, new EventHandler((s, args) =>
            {
                if (s != null)
                {
                    // Values are read by property name through Tools.ObtenerValorPropiedad, so the
                    // same code works for Cliente and Proveedor.
                    this._idClienteActual = int.Parse(Tools.ObtenerValorPropiedad("Id", s).ToString());
                    var nom = Tools.ObtenerValorPropiedad("Nombre", s).ToString();
                    var din = Tools.ObtenerValorPropiedad("Direccion.DireccionFormatoReporte", s).ToString();
                    AsignarNombre(nom, din);
                    this.txtFecha.Foco(500);
                    this.ObtenerEstadoDeCuentaGeneral(cboEmpresas.SelectedId, cboSucursales.SelectedId,
                                              _idClienteActual, cboCuenta.SelectedId, txtFecha.Fecha, false);
                }
            }));

            // A forward navigation key also starts the search by the typed key.
            if (Tools.teclaNavegacionSiguiente(e))
            {
                IniciarBusqueda();
            }
        }

        /// <summary>
        /// Looks up the typed key after a one-shot 300 ms timer, so the lookup runs after the
        /// current key or click event has finished. An empty key does nothing, and a key that
        /// parses to zero or less shows the invalid key alert. _CliPro is raised so the due summary
        /// later puts focus on the date.
        /// </summary>
        private void IniciarBusqueda()
        {
            var mensajeClaveInvalida = string.Format("Debe de indicar una clave de {0} válida.", (EsCXC() ? "Cliente" : "Proveedor"));
            _CliPro = true;
            this.txtFiltroCliente.CancelarNavegacion = true;
            Tools.TimerUnaSolaVez(300, (x, xx) =>
            {
                if (!string.IsNullOrEmpty(txtFiltroCliente.Text))
                {
                    // int.Parse means the key must be numeric before it is compared with zero.
                    if (int.Parse(txtFiltroCliente.Text) > 0)
                    {
                        busy_estado_cuenta.IsBusy = true;
                        this.BuscarClienteProveedor(false, false, (q, w) =>
                        {
                            busy_estado_cuenta.IsBusy = false;
                            txtFecha.Foco();
                        }, false);
                    }
                    else
                    {
                        CajaAlerta.Mostrar(mensajeClaveInvalida, enumTipoAlerta.Validacion, enumTipoSecuenciaBotones.Aceptar,
                        (ss, aa) =>
                        {
                            txtFiltroCliente.Foco();
                        });
                    }
                }
            });
        }

        #endregion Barra Botones Navegador

        #region Request Manager
        /// <summary>
        /// The startup sequence: select the connection's empresa, reload its sucursales, and in
        /// that callback select the connection's sucursal, set the date to today and choose the
        /// account. Only when the account combo has items does it go on to read permissions and
        /// then load the navigation list with the first entry selected.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            busy_estado_cuenta.IsBusy = true;
            cboEmpresas.SelectedId = Principal._datosConexion.idEmpresa;
            cboSucursales.Recargar("entidad.Empresa.Id = " + Principal._datosConexion.idEmpresa, (s, a) =>
            {
                cboSucursales.SelectedId = Principal._datosConexion.idSucursal;
                txtFecha.Fecha = DateTime.Today;

                if (cboCuenta.ItemsSource != null && ((ListaConsultaGenerica)cboCuenta.ItemsSource).Count > 0)
                {
                    // A fixed account from the constructor locks the account and supplier key and
                    // searches that key after a 100 ms one-shot timer.
                    if (_idCuentaCXP > 0)
                    {
                        cboCuenta.SelectedId = _idCuentaCXP;
                        cboCuenta.IsEnabled = false;
                        txtFiltroCliente.Text = _claveProveedor.ToString();
                        txtFiltroCliente.IsEnabled = false;
                        Tools.TimerUnaSolaVez(100, (ss, aa) =>
                        {
                            BuscarClienteProveedor(false);
                        });
                    }
                    else
                    {
                        // With a single account it is selected directly; with several, focus goes
                        // to the combo so the user chooses.
                        if (((ListaConsultaGenerica)cboCuenta.ItemsSource).Count == 1)
                            cboCuenta.SelectedId = ((ListaConsultaGenerica)cboCuenta.ItemsSource)[0].Id;
                        else
                            cboCuenta.Foco(150);
                    }
                    // The navigation list is requested only after the permissions arrive, and then
                    // chkConsolidado is set from _consolidado.
                    ObtenerPermisoUsuario((x, y) =>
                    {
                        ObtenerClientesProveedoresNavegar(true, true);
                        if (_consolidado)
                        {
                            chkConsolidado.IsChecked = _consolidado;
                        }
                    });
                }
            }, null, "0");
        }
        #endregion

        #region Auxiliares

        /// <summary>
        /// Tab index + 1 is the month and the year comes from txtFecha, so tab 0 with a date in any
        /// year loads January of that year.
        /// </summary>
        private void tcAuxiliares_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            busy_tab_auxiliares.IsBusy = true;
            var mes = Tools.ObtenerMesNombre(this.tcAuxiliares.SelectedIndex + 1, false);
            ToolTipService.SetToolTip(btnExportar, string.Format("Exportar Auxiliares del mes de {0} a Excel", mes));
            ObtenerMovimientosPorMes(cboEmpresas.SelectedId, cboSucursales.SelectedId, _idClienteActual,
                                     cboCuenta.SelectedId, txtFecha.Fecha.Value.Year, this.tcAuxiliares.SelectedIndex + 1);

        }
        #endregion

        #region Grds Clic

        /// <summary>
        /// sender is an object array whose first item is the 1-based row number, so row 3 reads
        /// list item 2. Rows with a detail id of 0 or less cannot be traced to a receipt and show
        /// an alert instead.
        /// </summary>
        void grdAuxiliares_ImagenCeldaClic(object sender, EventArgs e)
        {
            int idRow = int.Parse(((object[])sender)[0].ToString());
            grdAuxiliares.SeleccionarRenglon(idRow);
            long idMov = ((ListaAuxiliar)grdAuxiliares.ObtenerListaDatos())[idRow - 1].IdMovimientoDetalle;

            if (idMov > 0)
            {
                BuscarIdComprobante(idMov);
            }
            else
            {
                CajaAlerta.Mostrar("No se puede imprimir el Comprobante.", enumTipoAlerta.Normal, enumTipoSecuenciaBotones.Aceptar, null);
            }
        }

        #endregion

        #region Enviar

        /// <summary>
        /// Single send: this one-argument call binds to the first AbrirVentanaCorreo overload,
        /// because C# prefers the candidate that needs no default values filled in.
        /// </summary>
        private void btnEnviar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            AbrirVentanaCorreo(false);
        }

        /// <summary>
        /// The sucursal list is reloaded only when the empresa text changed; CancelarNavegacion is
        /// set to true first and cleared in the reload callback.
        /// </summary>
        private void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            cboEmpresas.CancelarNavegacion = true;
            if (cboEmpresas.ValorAnterior.ToString() != cboEmpresas.Text)
            {
                cboSucursales.Recargar("entidad.Empresa.Id = " + cboEmpresas.SelectedId, (s, a) =>
                {
                    cboEmpresas.CancelarNavegacion = false;
                    cboSucursales.Foco();
                }, null, "0");
            }
            else
            {
                cboSucursales.Foco();
            }
           
        }

        #endregion

        # region Navegador
        /// <summary>
        /// Starts the send-to-all process over _listaClientesNavegar.
        /// </summary>
        private void btnEnviarTodos_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            EnviarCorreosClientes();
        }
        # endregion

        #region Grds Clic

        /// <summary>
        /// sender is an object array of row number and clicked cell; cell 5 opens that month's
        /// movements and cell 6 prints the aging report at the end of that month.
        /// </summary>
        private void grdAcumulados_ImagenCeldaClic(object sender, EventArgs e)
        {
            int row = int.Parse(((object[])sender)[0].ToString());
            int round = int.Parse(((object[])sender)[1].ToString());

            //VER AUXILIARES
            if (round == 5)
            {
                VerAuxiliarDesdeAcumulado(row);
            }

            if (round == 6)
            {
                string fecha = "";
                // The row is used as the month number; for row 4, DaysInMonth is 30, so fecha
                // becomes 30/04/ followed by the four-digit year of txtFecha.
                int diasMes = DateTime.DaysInMonth(txtFecha.Fecha.Value.Year, row);

                fecha = string.Format("{0}/{1}/{2}", diasMes.ToString("00"), row.ToString("00"), txtFecha.Fecha.Value.Year.ToString());
                ImprimirAntigüedadSaldos(fecha);
            }
        }

        #endregion

        #region Metodos

        /// <summary>
        /// True only when _tipo is CXC.
        /// </summary>
        private bool EsCXC()
        {
            if (_tipo.Equals(enumTipoPantalla.CXC))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Switches to the movements tab and to month tab row - 1; changing the month tab raises
        /// tcAuxiliares_SelectionChanged, which loads that month's movements.
        /// </summary>
        private void VerAuxiliarDesdeAcumulado(int row)
        {
            this.tcEstadoCuenta.SelectedIndex = 1;
            this.tcAuxiliares.SelectedIndex = row - 1;
            this.grdAcumulados.SeleccionarRenglon(row);
        }

        /// <summary>
        /// Asks for confirmation and, on Si, opens a progress popup sized to the list and starts
        /// the recursive overload of AbrirVentanaCorreo at position 0. An empty list only shows an
        /// alert.
        /// </summary>
        private void EnviarCorreosClientes()
        {
            if (_listaClientesNavegar.Count > 0)
            {
                CajaAlerta.Mostrar("¿Esta seguro de envíar el Estado de Cuenta a todos los Clientes?", enumTipoAlerta.Confirmacion, enumTipoSecuenciaBotones.SiNo,
                (ss, aa) =>
                {
                    if (((VelleLio.Silverlight.Controls.enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Si))
                    {
                        PopupEnviarCorreosEstadoCuenta ppEnviarCorreos = new PopupEnviarCorreosEstadoCuenta(_listaClientesNavegar.Count);
                        ppEnviarCorreos.Show();
                        AbrirVentanaCorreo(false, true, 0, ppEnviarCorreos);
                    }

                });
            }
            else
            {
                CajaAlerta.Mostrar("No hay Estados de Cuenta por enviar.", enumTipoAlerta.Normal,
                enumTipoSecuenciaBotones.Aceptar,
                null);
            }
        }

        /// <summary>
        /// Shows "name / address" and repeats it as tooltip so text cut off by the label width can
        /// still be read.
        /// </summary>
        private void AsignarNombre(string nombre, string direccion)
        {
            lblNombreCliente.Text = string.Format("{0} / {1}", nombre, direccion);
            ToolTipService.SetToolTip(lblNombreCliente, lblNombreCliente.Text);
        }

        /// <summary>
        /// Linear search by name with the first match winning; when no name matches,
        /// _posicionActual keeps its previous value.
        /// </summary>
        private void ResetearPosicionNavegacion(string nombreCliente)
        {
            for (int i = 0; i < _listaClientesNavegar.Count; i++)
            {
                if (nombreCliente.Equals(_listaClientesNavegar[i].Nombre))
                {
                    this._posicionActual = i;
                    break;
                }
            }
        }

        /// <summary>
        /// The response is a pipe-delimited string and must carry at least seven fields, with
        /// "True"/"False" at indexes 3 and 6 for bool.Parse. The callback runs only after both
        /// fields are stored.
        /// </summary>
        private void ObtenerPermisoUsuario(EventHandler callback)
        {
            new AjaxRequest()
            {
                Uri = "Configuracion/VerificarPermisoOtrasOpcionesUsuario",
                Params = new Dictionary<string, object>()
                {
                    {"idUsuario", this.Principal.DatosConexion.idUsuario}
                },
                AjaxResponse = (s, a) =>
                {
                    string[] r = a.Result.Split(new char[] { '|' });
                    _tienePermiso = bool.Parse(r[6]);
                    _consolidado = bool.Parse(r[3]);
                    callback(null, new EventArgs());
                }
            }.Request();
        }

        private void ObtenerRutasReportes(EventHandler cb)
        {

        }

        /// <summary>
        /// Takes the message body and the sender name from the global configuration of the selected
        /// empresa and sucursal; when a field appears more than once the last value wins, and a
        /// missing field stays an empty string. The pair is passed to the callback as an object
        /// array in sender.
        /// </summary>
        private void ObtenerConfiguracionPorEmpresaSucursal(EventHandler cb)
        {
            string mensaje = "";
            string aNombreDe = "";
            new AjaxRequest()
            {
                Uri = "Control/BuscarConfiguracionGlobalPorEmpSucSL",
                Params = new Dictionary<string, object>()
                {  
                    {"idEmp",this.cboEmpresas.SelectedId}, 
                    {"idSuc",this.cboSucursales.SelectedId}
                },
                AjaxResponse = (s, a) =>
                {
                    ListaConfiguracionGlobal lista = (ListaConfiguracionGlobal)a.Result.JsonToType(typeof(ListaConfiguracionGlobal));

                    foreach (ConfiguracionGlobal c in lista)
                    {
                        if (c.Campo == "DiversosEstadoCuentaHTML")
                        {
                            mensaje = c.Valor;
                        }

                        if (c.Campo == "DiversosEstadoCuentaANombreDe")
                        {
                            aNombreDe = c.Valor;
                        }
                    }

                    cb(new object[] { mensaje, aNombreDe }, new EventArgs());
                }
            }.Request();
        }

        /// <summary>
        /// Clears the busy flag and opens the months popup, passing the configuration array from
        /// the callback as its last argument. The try block covers only starting the request;
        /// errors inside the later callback fall outside it.
        /// </summary>
        private void AbrirVentanaCorreo(bool esAnualizado)
        {
            try
            {
                this.busy_estado_cuenta.IsBusy = true;
                this.ObtenerConfiguracionPorEmpresaSucursal((w, q) =>
                {
                    var tituloReporte =
                        string.Format("Estado de Cuenta al {0} {1} {2}",
                        this.txtFecha.Fecha.Value.Day.ToString("00"),
                        VelleLio.Silverlight.Base.Tools.ObtenerMesNombre(this.txtFecha.Fecha.Value.Month, true).Substring(0, 3),
                        this.txtFecha.Fecha.Value.Year);

                    busy_estado_cuenta.IsBusy = false;
                    PopupEstadoCuentaMeses pp = new PopupEstadoCuentaMeses(1, _idClienteActual, cboCuenta.SelectedId, txtFecha.Fecha.Value, cboEmpresas.SelectedId,
                        cboSucursales.SelectedId, _tipo, (bool)chkConsolidado.IsChecked, false, null, null, esAnualizado, EsCXC(),
                        this.Principal._datosConexion.idUsuario, w);
                    pp.Show();
                });
            }
            catch (Exception ex)
            {

                this.busy_estado_cuenta.IsBusy = false;

                throw ex;
            }
        }

        /// <summary>
        /// Recursive mail sender. Each call sets p.Avance to pos + 1 and ends with a closing alert
        /// once pos + 1 reaches the list count; otherwise it prints the statement of the entry at
        /// pos (or of the current customer when pos is negative), writes the mail and calls itself
        /// with pos + 1 after the mail is sent or skipped. In send-to-all mode p must not be null.
        /// </summary>
        private void AbrirVentanaCorreo(bool esAnualizado, bool esTodos = false, int pos = -1, PopupEnviarCorreosEstadoCuenta p = null)
        {
            try
            {
                if (esTodos)
                {
                    p.Avance = pos + 1;
                }

                if (pos + 1 >= _listaClientesNavegar.Count)
                {
                    CajaAlerta.Mostrar("Se enviarón los Estados de cuenta a los Clientes/Deudores con e-mail registrado", enumTipoAlerta.Normal,
                    enumTipoSecuenciaBotones.Aceptar,
                    (s, a) =>
                    {
                        p.Close();
                    });
                }
                else
                {

                    busy_estado_cuenta.IsBusy = true;

                    this.ObtenerConfiguracionPorEmpresaSucursal((w, q) =>
                        {
                            // Builds a title such as "Estado de Cuenta al 05 Mar ..." from the day
                            // with two digits, the first three letters of the month name and the
                            // year; it is both the report title and the PDF attachment name.
                            var tituloReporte =
                            string.Format("Estado de Cuenta al {0} {1} {2}",
                            this.txtFecha.Fecha.Value.Day.ToString("00"),
                            VelleLio.Silverlight.Base.Tools.ObtenerMesNombre(this.txtFecha.Fecha.Value.Month, true).Substring(0, 3),
                            this.txtFecha.Fecha.Value.Year);
                            int idCte = _idClienteActual;
                            if (pos >= 0)
                            {
                                idCte = _listaClientesNavegar[pos].Id;
                            }
                            // The print popup is built only to call Imprimir, and its callback
                            // continues the chain once the report exists.
                            new PopupImpresionEstadoDeCuenta(1, idCte, cboCuenta.SelectedId, txtFecha.Fecha.Value, cboEmpresas.SelectedId,
                                cboSucursales.SelectedId, _tipo, (bool)chkConsolidado.IsChecked, false, null, null, false, 0, "").Imprimir
                                (esAnualizado, false, tituloReporte, (ss, aa) =>
                                {
                                    // The customer's mail addresses arrive as the sender of the
                                    // callback and become the Para field.
                                    this.ObtenerCuentasCorreoCliente(idCte, new EventHandler((s, a) =>
                                    {
                                        SuperADMINISTRADOR.UI.Catalagos.PopupRedactarCorreo cat =
                                        new SuperADMINISTRADOR.UI.Catalagos.PopupRedactarCorreo(this.cboEmpresas.SelectedId,
                                        this.cboSucursales.SelectedId,
                                        true, true, this.Principal._datosConexion.idUsuario, tituloReporte, false, false, "");
                                        cat.EsEstadoCuenta = true;

                                        // The configuration array fills the message body and the
                                        // sender name when present.
                                        if (w != null)
                                        {
                                            cat.Mensaje = ((object[])w)[0].ToString();
                                            cat.ANombreDe = ((object[])w)[1].ToString();
                                        }

                                        cat.Titulo = "Envíar Estado de Cuenta";
                                        cat.Para = s.ToString();
                                        cat.UrlsArchivosAdjuntos =
                                            new List<string>()
                                            {
                                                string.Format("{0}.{1}", tituloReporte, "pdf")
                                            };

                                        // In send-to-all mode the compose window is shown
                                        // collapsed, so mails go out without the user editing each
                                        // one.
                                        if (esTodos)
                                        {
                                            cat.Visibility = Visibility.Collapsed;
                                        }

                                        cat.Show();

                                        // In single mode the user finishes the mail, so only the
                                        // busy flag is cleared. In send-to-all mode a customer
                                        // with an address is mailed automatically, and one without
                                        // an address is skipped; both cases move on to pos + 1.
                                        if (!esTodos) { busy_estado_cuenta.IsBusy = false; } else
                                        {
                                            if (!string.IsNullOrEmpty(s.ToString()))
                                            {
                                                cat.EnviarCorreo(new EventHandler((z, l) =>
                                                {
                                                    cat.Close();
                                                    AbrirVentanaCorreo(esAnualizado, esTodos, pos + 1, p);
                                                }), cat.Para, tituloReporte, cat.Mensaje, cat.ANombreDe);
                                            }
                                            else
                                            {
                                                cat.Close();
                                                AbrirVentanaCorreo(esAnualizado, esTodos, pos + 1, p);
                                            }
                                        }
                                    }));
                                }, 0, 0);
                        });
                }
            }
            catch (Exception ex)
            {

                this.busy_estado_cuenta.IsBusy = false;

                throw ex;
            }
        }

        /// <summary>
        /// Asks the server for the customer's contact mail addresses and hands the response message
        /// to the callback as sender; an id of 0 or less shows an alert and never calls the
        /// callback.
        /// </summary>
        private void ObtenerCuentasCorreoCliente(int idCliente, EventHandler callback = null)
        {
            if (idCliente > 0)
            {
                new AjaxRequest()
                {
                    Uri = "CuentasPorCobrar/ObtenerCuentasCorreoContactosClienteSL",
                    Params = new Dictionary<string, object>()
                {
                    {"idCliente",idCliente}
                },
                    AjaxResponse = (s, a) =>
                    {
                        SuperADMINISTRADOR.UI.Core.ServerResult sr = (SuperADMINISTRADOR.UI.Core.ServerResult)a.Result.JsonToType(typeof(SuperADMINISTRADOR.UI.Core.ServerResult));
                        if (callback != null)
                        {
                            callback(sr.message, new EventArgs());
                        }
                    }
                }.Request();
            }
            else
            {
                CajaAlerta.Mostrar("Debe de indicar un Cliente.", enumTipoAlerta.Validacion,
                            enumTipoSecuenciaBotones.Aceptar,
                            (s, a) =>
                            {
                                this.txtFiltroCliente.Foco();
                            });
            }
        }

        /// <summary>
        /// Obtiene la información de el cliente/proveedor buscandolo mediante clave
        /// </summary>
        private void BuscarClienteProveedor(bool esNavegacion = false, bool esLoaded = false, EventHandler cb = null, bool CliPro = false)
        {
            // Sends the key text with empresa, sucursal and tipo (1 for CXC, 2 otherwise); an
            // empty response means the key does not exist there.
            string msgClaveInvalida = string.Format("No existe el {0} indicado.", this.EsCXC() ? "Cliente" : "Proveedor");

            new AjaxRequest()
            {
                Uri = "CuentasPorCobrar/ObtenerClienteProveedorPorClaveEmpresaSucursalSL",
                Params = new Dictionary<string, object>()
                    {
                        {"clave",this.txtFiltroCliente.Text},
                        {"empresa",this.cboEmpresas.SelectedId},
                        {"sucursal",this.cboSucursales.SelectedId},
                        {"tipo",EsCXC()?1:2},
                    },
                AjaxResponse = (s, a) =>
                {
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        var tipoCte = typeof(Cliente);
                        if (!EsCXC())
                        {
                            tipoCte = typeof(Proveedor);
                        }

                        // The response is deserialized as Cliente or Proveedor by mode and read by
                        // property name.
                        var r = a.Result.JsonToType(tipoCte);

                        int idCte = int.Parse(Tools.ObtenerValorPropiedad("Id", r).ToString());
                        var nom = Tools.ObtenerValorPropiedad("Nombre", r).ToString();
                        var din = Tools.ObtenerValorPropiedad("Direccion.DireccionFormatoReporte", r).ToString();
                        AsignarNombre(nom, din);
                        this._idClienteActual = idCte;
                        // Realigns the navigation index by name so the next or previous move
                        // continues from this entry.
                        this.ResetearPosicionNavegacion(nom);

                        var callB = cb;

                        // The callback received by this method is passed on to
                        // ObtenerEstadoDeCuentaGeneral.
                        this.ObtenerEstadoDeCuentaGeneral(cboEmpresas.SelectedId, cboSucursales.SelectedId,
                                              idCte, cboCuenta.SelectedId, txtFecha.Fecha, esLoaded, callB);
                    }
                    else
                    {
                        // Not found: the busy flag is cleared and the selection dropped, and after
                        // Aceptar the key and ValorAnterior are cleared so the next entry starts
                        // fresh.
                        busy_estado_cuenta.IsBusy = false;
                        this._idClienteActual = 0;
                        lblNombreCliente.Text = string.Empty;
                        CajaAlerta.Mostrar(msgClaveInvalida, enumTipoAlerta.Error,
                                    enumTipoSecuenciaBotones.Aceptar,
                                    (ss, aa) =>
                                    {
                                        this.txtFiltroCliente.Text = "";
                                        this.txtFiltroCliente.ValorAnterior = "";
                                        this.txtFiltroCliente.Foco();
                                    });
                    }
                }
            }.Request();
        }

        /// <summary>
        /// Empresa, sucursal, cuenta and cut-off date are read from the controls when the request
        /// is built; only idClienteProveedor and idConsignado come from the arguments. The flags
        /// for consolidation, negative credit notes and consolidated branches are sent as they
        /// stand on the check boxes.
        /// </summary>
        private void ObtenerAcumuladosMensuales(int idEmp, int idSuc, int idClienteProveedor, int idCuenta,
                    DateTime? fechaCorte, bool esLoaded = false, EventHandler cb = null, int idConsignado = 0)
        {
            #region Obtener consolidado
            new AjaxRequest()
            {
                Uri = "CuentasPorCobrar/ObtenerTotalesMensuales",
                Params = new Dictionary<string, object>()
                    { 
                        {"idEmp",cboEmpresas.SelectedId},
                        {"idSuc",cboSucursales.SelectedId},
                        {"idCliente",idClienteProveedor},
                        {"idCuenta",cboCuenta.SelectedId},
                        {"fechaCorte",txtFecha.Fecha.Value.ToShortDateString()},
                        { "tipo", EsCXC()?1:2},
                        {"consolidado",chkConsolidado.IsChecked},
                        {"idConsignado",idConsignado},
                        {"notasCreditoNegativas",chkNotasCreditoNegativas.IsChecked},
                        {"consolidadoSucursales",chkConsolidadoSucursales.IsChecked}
                    },
                AjaxResponse = (s, a) =>
                {
                    // The list is bound, totalled and stored in _listaAcumulados before the tab
                    // change, so the movements totals find fresh data.
                    ListaAcumuladoMensualCXC listaA = (ListaAcumuladoMensualCXC)a.Result.JsonToType(typeof(ListaAcumuladoMensualCXC));
                    grdAcumulados.FuenteDatos = listaA;
                    ColocarTotalesAcumuladosMensuales(listaA);
                    this._listaAcumulados = listaA;

                    #region Auxiliares
                    // Returns the view to the monthly totals tab after each reload.
                    this.tcEstadoCuenta.SelectedIndex = 0;
                    #endregion

                    busy_estado_cuenta.IsBusy = false;
                }
            }.Request();
            #endregion
        }

        /// <summary>
        /// The previous balance comes from the first row and the current balance from the last,
        /// while charges and credits are summed over all rows; the list must hold at least one row.
        /// For example, charges of 100 and 50 show 150.00.
        /// </summary>
        private void ColocarTotalesAcumuladosMensuales(ListaAcumuladoMensualCXC lista)
        {
            lblTotalSaldoAnterior.Text = lista[0].SaldoAnterior.ToString("#,##0.00");

            lblTotalCargosAcumulados.Text = lista.Sum(p => p.Cargos).ToString("#,##0.00");

            lblTotalAbonosAcumulados.Text = lista.Sum(p => p.Abonos).ToString("#,##0.00");

            lblTotalSAldoActual.Text = lista[lista.Count - 1].SaldoActual.ToString("#,##0.00");
        }

        /// <summary>
        /// Loads one month of movements using idConsignado and the check box flags, then sets
        /// totals, help text and the empty-list label.
        /// </summary>
        private void ObtenerMovimientosPorMes(int idEmp, int idSuc, int idClienteProveedor, int idCuenta, int anio, int mes)
        {
            new AjaxRequest()
            {
                Uri = "CuentasPorCobrar/ObtenerMovimientosCXCPorAnioMes",
                Params = new Dictionary<string, object>()
                {
                    {"idEmp",idEmp},
                    {"idSuc",idSuc},
                    {"idCliente",idClienteProveedor},
                    {"idCuenta",idCuenta},
                    {"anio",anio},
                    {"mes",mes},
                    { "tipo", EsCXC()?1:2},
                    {"consolidado",chkConsolidado.IsChecked},
                    {"chkNotasCredito",chkNotasCreditoNegativas.IsChecked},
                    {"idConsignado",idConsignado},
                    {"consolidadoSucursales",chkConsolidadoSucursales.IsChecked}
                },
                AjaxResponse = (s, a) =>
                {
                    ListaAuxiliar listaB = (ListaAuxiliar)a.Result.JsonToType(typeof(ListaAuxiliar));
                    grdAuxiliares.FuenteDatos = listaB;
                    ColocarTotalesAuxiliares(listaB, EsCXC());

                    if (listaB.Count == 0)
                    {
                        AsignarAyudaAuxiliares(anio, mes, false);
                        grdAuxiliares.Foco(150);
                        lblNoRegistros.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        AsignarAyudaAuxiliares(anio, mes);
                        // Row numbers in this grid start at 1, as in
                        // grdAuxiliares_ImagenCeldaClic.
                        grdAuxiliares.SeleccionarRenglon(1);
                        lblNoRegistros.Visibility = Visibility.Collapsed;
                    }
                    busy_tab_auxiliares.IsBusy = false;
                }
            }.Request();
        }

        /// <summary>
        /// For month 2 of a non-leap year the text reads "del 1 al 28 de ..." and ends with a
        /// period, or with the no-movements note when existenMovs is false.
        /// </summary>
        private void AsignarAyudaAuxiliares(int anio, int mes, bool existenMovs = true)
        {
            grdAuxiliares.TextoAyuda =
                string.Format("Auxiliares, lista de los movimientos que se generaron del 1 al {0} de {1} del {2}{3}",
                DateTime.DaysInMonth(anio, mes).ToString(), Tools.ObtenerMesNombre(mes, false), anio,
                (!existenMovs) ? " (No se encontraron movimientos.)" : ".");
        }

        /// <summary>
        /// The previous balance comes from _listaAcumulados at the selected month tab, so that list
        /// must hold an entry for that month. CXC adds charges and subtracts credits, CXP does the
        /// reverse: previous 1,000, charges 300 and credits 200 show 1,100.00 in CXC and 900.00 in
        /// CXP. The counts include only rows with a non-zero amount.
        /// </summary>
        private void ColocarTotalesAuxiliares(ListaAuxiliar lista, bool esCxc)
        {
            decimal _saldoAnterior = new decimal(0);
            decimal _cargos = new decimal(0);
            decimal _abonos = new decimal(0);

            _saldoAnterior = _listaAcumulados[tcAuxiliares.SelectedIndex].SaldoAnterior;
            _cargos = lista.Sum(p => p.ImporteCargo);
            _abonos = lista.Sum(p => p.ImporteAbono);

            lblTotalSaldoAnteriorAuxiliar.Text = _saldoAnterior.ToString("#,##0.00");
            lblTotalCargosAuxiliar.Text = _cargos.ToString("#,##0.00");
            lblTotalAbonosAuxiliar.Text = _abonos.ToString("#,##0.00");
            lblSaldoActualAuxiliar.Text = (esCxc ? _saldoAnterior + _cargos - _abonos : _saldoAnterior - _cargos + _abonos)
                                            .ToString("#,##0.00");
            lblNumeroCargos.Text = (lista.Where(p => p.ImporteCargo != new decimal(0)).Count()).ToString();
            lblNumeroAbonos.Text = (lista.Where(p => p.ImporteAbono != new decimal(0)).Count()).ToString();
        }

        /// <summary>
        /// Payables users may always print receipts; receivables users need _tienePermiso. The
        /// server answers "id|esquema" when it finds the receipt, and any text without a pipe is
        /// shown as the error message.
        /// </summary>
        private void BuscarIdComprobante(long idMovDetalle)
        {
            if (!EsCXC() || _tienePermiso)
            {
                busy_estado_cuenta.IsBusy = true;
                new AjaxRequest()
                {
                    Uri = "CuentasPorCobrar/ObtenerIdComprobanteyEsquemaPorIdMovimientoCXCDetalle",
                    Params = new Dictionary<string, object>()
                    {
                        {"idMovDetalle",idMovDetalle},
                        { "tipo", EsCXC()?1:2}
                    },
                    AjaxResponse = (s, a) =>
                    {
                        if (a.Result.IndexOf("|") != -1)
                        {
                            // The first part is the receipt id and the second its esquema; only an
                            // esquema above zero leads to printing, and the mode chooses between
                            // sales and purchase printing.
                            long idCompVenta = long.Parse(a.Result.Split(new char[] { '|' })[0]);
                            int esquemaComprobante = int.Parse(a.Result.Split(new char[] { '|' })[1]);

                            if (esquemaComprobante > 0)
                            {
                                if (EsCXC())
                                    ImprimirComprobante(idCompVenta, esquemaComprobante);
                                else
                                    ImprimirComprobanteCompra(idCompVenta, esquemaComprobante);
                            }
                            else
                            {
                                CajaAlerta.Mostrar("No se encontró el esquema del Comprobante.", enumTipoAlerta.Validacion, enumTipoSecuenciaBotones.Aceptar,
                                null);
                            }
                        }
                        else
                        {
                            busy_estado_cuenta.IsBusy = false;
                            double mostrarAlerta = 500;
                            CajaAlerta.Mostrar(a.Result, enumTipoAlerta.Validacion, enumTipoSecuenciaBotones.Aceptar,
                            null, "", "_Aceptar", "_Si", "_No", "_Cancelar", mostrarAlerta);
                        }
                    }
                }.Request();
            }
            else
            {
                double mostrarAlerta = 500;
                CajaAlerta.Mostrar("El Usuario actual no tiene permiso para imprimir Comprobantes, contacte al Administrador del Sistema",
                enumTipoAlerta.Validacion, enumTipoSecuenciaBotones.Aceptar,
                            null, "", "_Aceptar", "_Si", "_No", "_Cancelar", mostrarAlerta);
            }
        }

        /// <summary>
        /// Only esquema 10 has a print path; any other value leaves the method without a request.
        /// </summary>
        private void ImprimirComprobanteCompra(long idCompra, int esquema)
        {
            switch (esquema)
            {
                case 10:
                    string compraCadena = "";

                    new AjaxRequest()
                    {
                        Uri = "Compras/ImprimirCompra",
                        Params = new Dictionary<string, object>()
                    {
                        {"idCompra",idCompra},
                        {"tipo",0},
                        {"esEnviarCorreo",false},
                        {"compraCadena",compraCadena},
                        {"cargosExtrasSubtotales", false},
                        {"imprimirComoInventario", false}
                    },
                        AjaxResponse = (s, a) =>
                        {
                            busy_estado_cuenta.IsBusy = false;
                            // Backslashes in the response are turned into forward slashes before
                            // parsing, so the returned path can be joined to the server address as
                            // a URL.
                            SuperADMINISTRADOR.UI.Core.ServerResult resultado = (SuperADMINISTRADOR.UI.Core.ServerResult)a.Result.Replace(@"\", "/").JsonToType(typeof(SuperADMINISTRADOR.UI.Core.ServerResult));

                            if (resultado.success)
                            {
                                string url = VelleLio.Silverlight.Base.Tools.ServerUri() + resultado.message;
                                decimal wi = decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
                                decimal hi = decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());
                                // The browser window is sized to the available screen, and the
                                // fixed name ImpresionComprobante makes each print reuse the same
                                // browser window.
                                HtmlPage.Window.Eval(@"window.open(""" + url + @".pdf"",""ImpresionComprobante"",""left=0,top=0,resizable=1,scrollbars=1,height=" + hi + @",width=" + wi + @",toolbar=0,status=no,fullscreen=0,location=0"")");
                            }
                            else
                            {
                                CajaAlerta.Mostrar(resultado.message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar,
                                null);
                            }
                        }
                    }.Request();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Whether the browser blocks popups is checked before the switch; esquemas 10 and 50 use
        /// the sales print service, 60 and 70 the PDF service, and other values do nothing.
        /// </summary>
        private void ImprimirComprobante(long idComp, int esquema)
        {
            bool popupBloqueados = false;
            popupBloqueados = Tools.PopupBloqueados();
            switch (esquema)
            {
                case 10:
                case 50:
                    new AjaxRequest()
                    {
                        Uri = "Ventas/ImprimirVentaSL",
                        Params = new Dictionary<string, object>()
                    {
                        {"idVenta",idComp},
                        {"tipo",0},
                        {"esImpresionCxc",true}
                    },
                        AjaxResponse = (s, a) =>
                        {
                            busy_estado_cuenta.IsBusy = false;
                            SuperADMINISTRADOR.UI.Core.ServerResult resultado = (SuperADMINISTRADOR.UI.Core.ServerResult)a.Result.JsonToType(typeof(SuperADMINISTRADOR.UI.Core.ServerResult));

                            if (resultado.success)
                            {
                                string url = VelleLio.Silverlight.Base.Tools.ServerUri() + resultado.message;
                                decimal wi = decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
                                decimal hi = decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());
                                HtmlPage.Window.Eval(@"window.open(""" + url + @".pdf"",""ImpresionComprobante"",""left=0,top=0,resizable=1,scrollbars=1,height=" + hi + @",width=" + wi + @",toolbar=0,status=no,fullscreen=0,location=0"")");
                            }
                            else
                            {
                                CajaAlerta.Mostrar(resultado.message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar,
                                null);
                            }
                        }
                    }.Request();
                    break;
                case 60:
                case 70:
                    new AjaxRequest()
                    {
                        Uri = "Ventas/ImprimirVentaPDF",
                        Params = new Dictionary<string, object>()
                    {
                        {"idVenta",idComp},
                        {"formato",""},
                        {"jsonFacturasContraRecibo",""},
                        {"esImpresionCxc",true}
                    },
                        AjaxResponse = (s, a) =>
                        {
                            VelleLio.Silverlight.Controls.Core.ServerResult resultado = (VelleLio.Silverlight.Controls.Core.ServerResult)a.Result.JsonToType(typeof(VelleLio.Silverlight.Controls.Core.ServerResult));
                            busy_estado_cuenta.IsBusy = false;
                            if (resultado.success)
                            {
                                // Only the part of the message before the first pipe is used as
                                // the file path.
                                string url = VelleLio.Silverlight.Base.Tools.ServerUri() + resultado.message.Split(new char[] { '|' })[0];
                                decimal wi = decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
                                decimal hi = decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());
                                // Looks up an ImprimirInterno property on the application by
                                // reflection; when it exists and is true the PDF opens in an
                                // in-app popup, otherwise a browser window opens unless popups are
                                // blocked.
                                var mostrarImprimirInterno = Application.Current.GetType().GetProperty("ImprimirInterno");
                                if (mostrarImprimirInterno != null)
                                {
                                    #region Imprimir Reporte Interno o Externo
                                    if ((bool)mostrarImprimirInterno.GetValue(Application.Current, null))
                                    {
                                        var tituloPopup = "Impresión Comprobante de VENTA";
                                        bool omitirOpenModalDialog = false;
                                        ctrlPopupAyuda.Mostrar(url, null,
                                        null, true, (UserControlContainer)Application.Current.RootVisual, null, tituloPopup, omitirOpenModalDialog);
                                    }
                                    else
                                    {
                                        // The current ticks serve as window name, so each print
                                        // opens its own browser window.
                                        if (!popupBloqueados) { HtmlPage.Window.Eval(@"window.open(""" + url + @""",""" + DateTime.Now.Ticks.ToString() + @""",""left=0,top=0,resizable=1,scrollbars=1,height=" + hi + @",width=" + wi + @",toolbar=0,status=no,fullscreen=0,location=0"")"); }
                                    }
                                    #endregion
                                }
                                else
                                {
                                    if (!popupBloqueados) { HtmlPage.Window.Eval(@"window.open(""" + url + @""",""" + DateTime.Now.Ticks.ToString() + @""",""left=0,top=0,resizable=1,scrollbars=1,height=" + hi + @",width=" + wi + @",toolbar=0,status=no,fullscreen=0,location=0"")"); }
                                }
                            }
                            else
                            {
                                CajaAlerta.Mostrar(resultado.message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar,
                                null);
                            }
                        }
                    }.Request(); break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Every statement reload passes through here, and it only forwards to
        /// ObtenerAcumuladosMensuales.
        /// </summary>
        private void ObtenerEstadoDeCuentaGeneral(int idEmp, int idSuc, int idClienteProveedor, int idCuenta,
                    DateTime? fechaCorte, bool esLoaded = false, EventHandler cb = null, int idConsignado = 0)
        {
            ObtenerAcumuladosMensuales(idEmp, idSuc, idClienteProveedor, idCuenta, fechaCorte, esLoaded, cb, idConsignado);
        }

        #endregion

        #region Navegación

        /// <summary>
        /// Moves through _listaClientesNavegar with wrap-around, puts the entry's key in
        /// txtFiltroCliente and searches it; with 5 entries, Anterior from 0 goes to 4 and
        /// Siguiente from 4 goes to 0. An empty list does nothing.
        /// </summary>
        private void Navegar(enumTipoBusquedaEntidad tb)
        {
            enumTipoBusquedaEntidad bt = tb;
            switch (bt)
            {
                case enumTipoBusquedaEntidad.Primero:

                    if (_listaClientesNavegar.Count > 0)
                    {
                        this._posicionActual = 0;
                        this.txtFiltroCliente.Text = _listaClientesNavegar[this._posicionActual].Clave.ToString();
                        this.BuscarClienteProveedor();
                    }
                    break;

                case enumTipoBusquedaEntidad.Anterior:
                    if (_listaClientesNavegar.Count > 0)
                    {
                        if (_posicionActual > 0)
                        {
                            _posicionActual--;
                            this.txtFiltroCliente.Text = _listaClientesNavegar[this._posicionActual].Clave.ToString();
                            this.BuscarClienteProveedor();
                        }
                        else
                        {
                            _posicionActual = _listaClientesNavegar.Count - 1;
                            this.txtFiltroCliente.Text = _listaClientesNavegar[this._posicionActual].Clave.ToString();
                            this.BuscarClienteProveedor();
                        }
                    }
                    break;

                case enumTipoBusquedaEntidad.Siguiente:
                    if (_listaClientesNavegar.Count > 0)
                    {
                        if (_posicionActual == _listaClientesNavegar.Count - 1)
                        {
                            this._posicionActual = 0;
                            this.txtFiltroCliente.Text = _listaClientesNavegar[this._posicionActual].Clave.ToString();
                            this.BuscarClienteProveedor();
                        }
                        else
                        {
                            _posicionActual++;
                            this.txtFiltroCliente.Text = _listaClientesNavegar[this._posicionActual].Clave.ToString();
                            this.BuscarClienteProveedor();
                        }

                    }
                    break;
                case enumTipoBusquedaEntidad.Ultimo:
                    if (_listaClientesNavegar.Count > 0)
                    {
                        this._posicionActual = _listaClientesNavegar.Count - 1;
                        this.txtFiltroCliente.Text = _listaClientesNavegar[this._posicionActual].Clave.ToString();
                        this.BuscarClienteProveedor();
                    }
                    break;
                default:
                    break;

            }
        }

        /// <summary>
        /// Fetches the customers or suppliers with movements in the selected account for the month
        /// and year of txtFecha, and shows their count in the record box. With entries and
        /// seleccionar, the first one becomes current and is searched. With none, the selection is
        /// cleared and the busy flag released. Focus then goes to the account combo at startup,
        /// otherwise to the key box.
        /// </summary>
        private void ObtenerClientesProveedoresNavegar(bool seleccionar = true, bool esLoaded = false)
        {
            new AjaxRequest()
            {
                Uri = "CuentasPorCobrar/ObtenerClientesProveedoresPorCuenta",
                Params = new Dictionary<string, object>()
                {
                    {"idEmpresa",this.cboEmpresas.SelectedId},
                    {"idSucusal",this.cboSucursales.SelectedId},
                    {"idCuenta",this.cboCuenta.SelectedId},
                    {"mes",this.txtFecha.Fecha.Value.Month},
                    {"anio",this.txtFecha.Fecha.Value.Year},
                    {"tipo",EsCXC()?1:2},
                    {"consolidar",chkConsolidado.IsChecked}
                },
                AjaxResponse = (s, a) =>
                {
                    _listaClientesNavegar = (ListaClienteDTO)a.Result.JsonToType(typeof(ListaClienteDTO));
                    PaginaBase.CajaTotalRegistros.Text = string.Format("Registros: {0}", _listaClientesNavegar.Count);

                    if (_listaClientesNavegar.Count > 0)
                    {
                        if (seleccionar)
                        {
                            this._posicionActual = 0;

                            this._idClienteActual = _listaClientesNavegar[0].Id;
                            this.txtFiltroCliente.Text = _listaClientesNavegar[0].Clave.ToString();
                            this.BuscarClienteProveedor(false, esLoaded);
                        }
                    }
                    else
                    {
                        busy_estado_cuenta.IsBusy = false;
                        this._idClienteActual = 0;
                        this.txtFiltroCliente.Text = string.Empty;
                        this.lblNombreCliente.Text = string.Empty;
                        busy_estado_cuenta.IsBusy = false;
                    }
                    if (esLoaded)
                    {
                        this.cboCuenta.Foco();
                    }
                    else
                    {
                        this.txtFiltroCliente.Foco();
                    }
                }
            }.Request();
        }
        #endregion

        #region Resumen de Vencimientos

        /// <summary>
        /// The server's last row is a total row: its ImporteVencido is shown in lblTotal and the
        /// row is removed before binding, so the response must hold at least one row. Focus goes to
        /// the date after a key search (clearing _CliPro) or to the key box otherwise, except at
        /// startup.
        /// </summary>
        private void ObtenerResumenVencimientos(bool CliPro = false, bool esLoaded = false, EventHandler cb = null)
        {
            new AjaxRequest()
            {
                Uri = "CuentasPorCobrar/ObtenerResumenVencimientosClienteProveedor",
                Params = new Dictionary<string, object>()
                {
                    {"fecha",txtFecha.Fecha.Value.ToShortDateString()},
                    {"idEmp",cboEmpresas.SelectedId},
                    {"idSuc",cboSucursales.SelectedId},
                    {"idClienteProveedor",_idClienteActual},
                    {"idCuenta",cboCuenta.SelectedId},
                    { "tipo", EsCXC()?1:2},
                    {"idConsignado",idConsignado},
                    {"consolidadoSucursales",chkConsolidadoSucursales.IsChecked}
                },
                AjaxResponse = (s, a) =>
                {
                    ListaResumenVencimiento resumen = (ListaResumenVencimiento)a.Result.JsonToType(typeof(ListaResumenVencimiento));
                    this.lblTotal.Text = String.Format("Total Vencido + Vencer:  {0}", resumen[resumen.Count - 1].ImporteVencido.ToString("#,##0.00"));
                    resumen.RemoveAt(resumen.Count - 1);
                    grdResumen.FuenteDatos = resumen;
                    this.busy_estado_cuenta.IsBusy = false;
                    if (!esLoaded)
                    {
                        if (_CliPro)
                        {
                            this.txtFecha.Foco();
                            _CliPro = false;
                        }
                        else
                        {
                            this.txtFiltroCliente.Foco();
                        }
                    }

                    // The callback, when given, runs after the grid is bound and focus is set.
                    if (cb != null)
                    {
                        cb(null, new EventArgs());
                    }
                }
            }.Request(null, this.RequestManager);

        }
        #endregion
    }
}

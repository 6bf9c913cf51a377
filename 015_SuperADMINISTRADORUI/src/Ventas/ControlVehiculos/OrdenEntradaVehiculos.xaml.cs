/*
 * Runs a page for creating, finding, copying and printing vehicle entry orders scoped to a company
 * and branch. The bound order lives in both ctrlAP.Entidad and LayoutRoot_Fuente.DataContext, and
 * each load path (form completion, branch change, New, folio lookup, copy, generic search) assigns
 * both before touching fields. Folios, suppliers, copies and reports go through AjaxRequest calls
 * whose response callbacks clear the busy indicator and update the page. The flags
 * _buscandoProveedor and _copiando stop the supplier text box's LostFocus lookup while another
 * flow is filling it. Imprimiendo stops a second print request while one is pending.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Ventas.ControlVehiculos
{
    public partial class OrdenEntradaVehiculos : PaginaBase
    {
        /// <summary>
        /// Set to true at the end of the Loaded handler, so its one-time wiring is not repeated if
        /// Loaded fires again when the page re-enters the visual tree.
        /// </summary>
        bool _cargo = false;
        /// <summary>
        /// Id of the supplier currently shown, or 0 when there is none. The supplier hyperlink
        /// passes it as the folio to open, and every path that builds a fresh order resets it to 0.
        /// </summary>
        int _idProveedor = 0;
        /// <summary>
        /// True while the F2 supplier search dialog is open. Opening the dialog takes focus from
        /// txtProveedor, and this flag stops that LostFocus from starting a lookup.
        /// </summary>
        bool _buscandoProveedor = false;
        /// <summary>
        /// True from the start of a copy request until its response is handled. The response writes
        /// txtProveedor, so the LostFocus lookup is held off until then.
        /// </summary>
        bool _copiando = false;
        /// <summary>
        /// True while a print request is outstanding. A second print click is ignored until the
        /// response arrives.
        /// </summary>
        bool Imprimiendo = false;
        #region Miembros
        /// <summary>
        /// Reads the order from the DataContext with an as-cast, so it yields null if the
        /// DataContext is unset or of another type. BuscarProveedor writes the supplier through it.
        /// </summary>
        OrdenEntradaVehiculo OrdenSalidaActual { get { return LayoutRoot_Fuente.DataContext as OrdenEntradaVehiculo; } }
        #endregion
        public OrdenEntradaVehiculos()
        {
            // Must run first, because the named controls used below are created here.
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(OrdenEntradaVehiculos_Loaded);
            // Configures ctrlAP before any handler that relies on it can fire.
            InicializarAP();

            _buscandoProveedor = false;
            // Leaving the supplier box looks the supplier up, unless the F2 search or a copy is in
            // progress.
            txtProveedor.LostFocus += new RoutedEventHandler((s, a) =>
            {
                if (!_buscandoProveedor && !_copiando)
                {
                    BuscarProveedor();
                }
            });
            txtProveedor.Hipervinculo_onClick += (s, a) => PaginaPrincipal.AbrirPantalla("Proveedores", Folio: _idProveedor.ToString());
            txtInformacionGenerica.Aceptar_Click += new EventHandler(txtInformacionGenerica_Aceptar_Click);
            // Moving forward out of the folio box loads the order with that folio.
            txtFolio.OnControlAdelante += (s, a) => BuscarOrdenEntradaVehiculoPorFolio();

            cboEmpresas.Hipervinculo_onClick += (s, a) => PaginaPrincipal.AbrirPantalla("Empresas");
            cboSucursales.Hipervinculo_onClick += (s, a) => PaginaPrincipal.AbrirPantalla("Sucursales");
            cboEmpresas.ElementoSeleccionado += new EventHandler(cboEmpresas_ElementoSeleccionado);
            cboSucursales.ElementoSeleccionado += new EventHandler(cboSucursales_ElementoSeleccionado);
            cboVehiculo.ElementoSeleccionado += new EventHandler(cboVehiculo_ElementoSeleccionado);

            // Chains focus order: copy branch, then copy folio, then vehicle.
            cboSucursalCopia.ControlSiguiente = txtFolioCopia;
            txtFolioCopia.ControlAnterior = cboSucursalCopia;
            txtFolioCopia.ControlSiguiente = cboVehiculo;
            txtFolioCopia.LostFocus += new RoutedEventHandler(txtFolioCopia_LostFocus);
        }
        #region Eventos
        /// <summary>
        /// Copies an existing order into the current folio. The destination folio (txtFolio) must
        /// be filled first. A request is sent only when the copy folio differs from its previous
        /// value, so leaving the field unchanged does nothing. The loaded order keeps its own data
        /// but takes the copy branch, the copy folio as ClaveCopia and the destination folio as
        /// Clave. It then becomes the bound entity, and its Id is stored as IdAnterior.
        /// </summary>
        private void txtFolioCopia_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!String.IsNullOrEmpty(txtFolio.Text))
            {
                if (!String.IsNullOrEmpty(txtFolioCopia.Text))
                {
                    // ValorAnterior holds the last accepted value. Re-leaving the field without
                    // editing it therefore sends no request.
                    if (txtFolioCopia.Text != txtFolioCopia.ValorAnterior.ToString())
                    {
                        busy_orden_salida.IsBusy = true;
                        _copiando = true;
                        AjaxRequest ajax = new AjaxRequest();
                        ajax.Uri = "Ventas/BuscarOrdenSalidaVehiculoCopia";
                        ajax.Params = new Dictionary<string, object>() { 
                            {"folio", txtFolioCopia.Text},
                            {"idEmpresa", cboEmpresas.SelectedId},
                            {"idSucursal", cboSucursalCopia.SelectedId},
                        };
                        ajax.AjaxResponse = (s, a) =>
                        {
                            busy_orden_salida.IsBusy = false;
                            if (String.IsNullOrEmpty(a.Result))
                            {
                                CajaAlerta.Mostrar("El Folio a copiar no existe", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar);
                            }
                            else
                            {
                                OrdenEntradaVehiculo vehiculo = JsonManager.ConvertJsonToObject(typeof(OrdenEntradaVehiculo), a.Result) as OrdenEntradaVehiculo;
                                // A returned order whose company Id is 0 gets the same not-found
                                // message as an empty response.
                                if (vehiculo.Empresa.Id != 0)
                                {
                                    vehiculo.SucursalCopia = new SucursalDTO() { Id = cboSucursalCopia.SelectedId };
                                    // long.Parse requires both folio texts to be numeric.
                                    vehiculo.ClaveCopia = long.Parse(txtFolioCopia.Text);
                                    vehiculo.Clave = long.Parse(txtFolio.Text);
                                    ctrlAP.Entidad = vehiculo;

                                    LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                                    ctrlAP.IdAnterior = vehiculo.Id;
                                    _idProveedor = vehiculo.Proveedor.Id;
                                    txtProveedor.Text = vehiculo.Proveedor.Clave.ToString();
                                    lblNombreProveedor.Text = vehiculo.Proveedor.Nombre;
                                    cboVehiculo.Foco(1000);
                                }
                                else
                                {
                                    CajaAlerta.Mostrar("El Folio a copiar no existe", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar);
                                }

                            }
                            // Cleared after both the found and the not-found outcomes, so
                            // LostFocus lookups resume either way.
                            _copiando = false;
                        };
                        ajax.Request();
                    }
                }
                else
                {
                    // An empty copy folio shows an alert, then returns focus to the copy folio
                    // box.
                    CajaAlerta.Mostrar("Folio incorrecto", enumTipoAlerta.Peligro, enumTipoSecuenciaBotones.Aceptar, (a, s) => txtFolioCopia.Foco(), Aceptar_Grupo: "");
                }
            }
            else
            {
                // Without a destination folio, the required-field message is shown and focus goes
                // back to txtFolio.
                CajaAlerta.Mostrar(txtFolio.TextoObligatorio, enumTipoAlerta.Peligro, enumTipoSecuenciaBotones.Aceptar, (a, s) => txtFolio.Foco(), Aceptar_Grupo: "");
            }
        }

        /// <summary>
        /// Fills the driver and marker from the selected vehicle's Extra text. The vehicle combo is
        /// loaded with Campos "Chofer.Id,Odometro", and the text is split on spaces. For Extra "12
        /// 45800", the driver becomes 12 and the marker "45800". For " 45800" the first token is
        /// empty, so the driver is set to 0. For "12" there is only one token, so the marker is
        /// left unchanged.
        /// </summary>
        private void cboVehiculo_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboVehiculo.SelectedItem != null)
            {
                string extra = (cboVehiculo.SelectedItem as VelleLio.Silverlight.Controls.Core.ConsultaGenerica).Extra;
                if (extra != null)
                {
                    string[] spliteo = extra.Split(' ');

                    //id chofer
                    if (!String.IsNullOrEmpty(spliteo[0].ToString()))
                    {
                        // Int32.Parse requires the first token to be numeric.
                        cboChofer.SelectedId = Int32.Parse(spliteo[0].ToString());
                    }
                    else
                    {
                        cboChofer.SelectedId = 0;
                    }

                    //odometro
                    if (spliteo.Count() > 1)
                    {
                        txtMarcador.Text = spliteo[1].ToString();
                    }
                }
            }
        }

        /// <summary>
        /// A branch change reloads vehicles and then drivers for the selected company and branch.
        /// Only after both reloads finish does it fetch the next folio, which also replaces the
        /// bound order with a fresh one.
        /// </summary>
        private void cboSucursales_ElementoSeleccionado(object sender, EventArgs e)
        {
            cboVehiculo.Recargar("entidad.Empresa.Id = " + cboEmpresas.SelectedId + " and entidad.Sucursal.Id = " + cboSucursales.SelectedId, (a, s) =>
            {
                cboChofer.Recargar("entidad.Empresa.Id = " + cboEmpresas.SelectedId + " and entidad.Sucursal.Id = " + cboSucursales.SelectedId, (aa, ss) =>
                {
                    BuscarSiguienteFolio();
                });
            }, Campos: "Chofer.Id,Odometro");
        }

        /// <summary>
        /// Asks the server for the next folio, then builds an empty order for the selected company
        /// and branch. It binds that order, dates it today, and writes the folio as both the text
        /// and the previous value. The busy indicator stays on until the folio response arrives.
        /// </summary>
        private void BuscarSiguienteFolio()
        {
            busy_orden_salida.IsBusy = true;
            // s is the raw response text that ObtenerFolioOrdenEntrada passes as the sender.
            ObtenerFolioOrdenEntrada((s, a) =>
            {
                busy_orden_salida.IsBusy = false;

                ctrlAP.Entidad = new OrdenEntradaVehiculo()
                {
                    Empresa = new EmpresaDTO() { Id = cboEmpresas.SelectedId },
                    Sucursal = new SucursalDTO() { Id = cboSucursales.SelectedId }
                };
                lblNombreProveedor.Text = "";
                LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                txtFecha.Fecha = DateTime.Today;

                txtFolio.Text = s.ToString();
                txtFolio.ValorAnterior = s.ToString();
                txtFolio.Foco();
                _idProveedor = 0;
            });
        }

        void OrdenEntradaVehiculos_Loaded(object sender, RoutedEventArgs e)
        {
            // Guards the handler wiring below so it is added only once.
            if (!_cargo)
            {
                busy_orden_salida.IsBusy = true;

                ServiciosBusquedaGenerica servicios = new ServiciosBusquedaGenerica();

                cboEmpresas.Hipervinculo_onClick += (s, a) => PaginaPrincipal.AbrirPantalla("Empresas");
                cboSucursales.Hipervinculo_onClick += (s, a) => PaginaPrincipal.AbrirPantalla("Sucursales");

                // F2 in the supplier box opens the generic supplier search. The local
                // AdministradorPersistencia hides the page's ctrlAP field and is set up only for
                // Proveedor keyed by Clave, so the page's own persistence manager is untouched.
                txtProveedor.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) =>
                {
                    if (a.Key == Key.F2)
                    {
                        _buscandoProveedor = true;
                        AdministradorPersistencia ctrlAP = new AdministradorPersistencia()
                        {
                            TipoEntidad = typeof(Proveedor),
                            TipoEntidadLista = typeof(ListaProveedor),
                            PropiedadClave = "Clave"
                        };

                        // Genera_Nuevo: false keeps the search from creating suppliers. When a
                        // supplier is picked, its key and name are shown and a full lookup fills
                        // the order's Proveedor.
                        Servicios.ServiciosBusquedaGenerica.MostrarBusquedaGenerica(ctrlAP, "Proveedores", "", (ss, aa) => { }, Genera_Nuevo: false,
                            Cuando_Retorno_Busqueda: (ss, aa) =>
                            {

                                txtProveedor.Text = ((Proveedor)ss).Clave.ToString();
                                lblNombreProveedor.Text = ((Proveedor)ss).Nombre;
                                // Cleared before BuscarProveedor runs, so later LostFocus events
                                // perform lookups again.
                                _buscandoProveedor = false;
                                if (!String.IsNullOrEmpty(txtProveedor.Text))
                                {
                                    BuscarProveedor();
                                }
                            });
                    }


                });
                PaginaBase.btnImprimir_onClick += (s, a) => ImprimirReporte();
                if (PaginaBase != null)
                {
                    // Form completion starts the initial load of combos and order (see
                    // RequestManager_FormComplete).
                    PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                    PaginaBase.AyudaPagina = "Ayuda02-09-6Ventas-OrdenEntradaVehiculos.htm";
                    PaginaBase.ObtenerBarraBotones().btnNuevo_onClickNormal += new EventHandler(OrdenEntradaVehiculos_btnNuevo_onClickNormal);
                }

                _cargo = true;
            }
        }
        /// <summary>
        /// Resolves the supplier key typed in txtProveedor. An empty key or a key of 0 or less
        /// clears the order's supplier, _idProveedor and the name label, then alerts. A positive
        /// key is looked up on the server for the current company and branch. An empty response
        /// clears the same three values and reports that the supplier does not exist. Int32.Parse
        /// requires the text to be numeric.
        /// </summary>
        private void BuscarProveedor()
        {
            if (!String.IsNullOrEmpty(txtProveedor.Text))
            {
                if (Int32.Parse(txtProveedor.Text) > 0)
                {
                    busy_orden_salida.IsBusy = true;
                    AjaxRequest ajax = new AjaxRequest();
                    ajax.Uri = "CuentasPorPagar/BuscarProveedorPorClaveCompletoSL";
                    ajax.Params = new Dictionary<string, object>() { 
                {"idEmpresa", cboEmpresas.SelectedId}, 
                {"idSucursal", cboSucursales.SelectedId}, 
                {"claveProveedor", txtProveedor.Text }
                };
                    ajax.AjaxResponse = (s, a) =>
                    {
                        busy_orden_salida.IsBusy = false;
                        if (!string.IsNullOrEmpty(a.Result))
                        {
                            // The server result is written into the bound order, so it is saved
                            // with the order.
                            OrdenSalidaActual.Proveedor = (ProveedorDTO)JsonManager.ConvertJsonToObject(typeof(ProveedorDTO), a.Result);
                            _idProveedor = OrdenSalidaActual.Proveedor.Id;
                            lblNombreProveedor.Text = OrdenSalidaActual.Proveedor.Nombre;
                            txtContacto.Foco(0);
                        }
                        else
                        {
                            OrdenSalidaActual.Proveedor = null;
                            _idProveedor = 0;
                            lblNombreProveedor.Text = "";
                            // After the alert is accepted, focus returns to the supplier box after
                            // a delay, and the box is emptied.
                            CajaAlerta.Mostrar("El Proveedor indicado no existe.", enumTipoAlerta.Peligro, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                            {
                                txtProveedor.Foco(200);
                                txtProveedor.Text = "";
                            }, Aceptar_Grupo: "");
                        }


                    };
                    ajax.Request();
                }
                else
                {
                    OrdenSalidaActual.Proveedor = null;
                    _idProveedor = 0;
                    lblNombreProveedor.Text = "";
                    CajaAlerta.Mostrar("Debe de indicar un Proveedor.", enumTipoAlerta.Peligro, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                    {
                        txtProveedor.Foco(200);
                        txtProveedor.Text = "";
                    }, Aceptar_Grupo: "");
                }
            }
            else
            {
                OrdenSalidaActual.Proveedor = null;
                _idProveedor = 0;
                lblNombreProveedor.Text = "";
                CajaAlerta.Mostrar("Debe de indicar un Proveedor.", enumTipoAlerta.Peligro, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    txtProveedor.Foco(200);
                    txtProveedor.Text = "";
                }, Aceptar_Grupo: "");
            }
        }
        void txtInformacionGenerica_Aceptar_Click(object sender, EventArgs e)
        {
            ((OrdenSalidaVehiculo)ctrlAP.Entidad).InformacionGenerica = (InformacionGenerica)sender;
        }
        /// <summary>
        /// Handles the New button once a new folio has arrived. When the sender is true, it builds
        /// a fresh order like BuscarSiguienteFolio. When it is false, the current fields stay:
        /// company and branch are reset to the connection's values, Id becomes 0 and only the folio
        /// text changes, so the displayed order becomes an unsaved one under the new folio.
        /// </summary>
        void OrdenEntradaVehiculos_btnNuevo_onClickNormal(object sender, EventArgs e)
        {
            busy_orden_salida.IsBusy = true;
            ObtenerFolioOrdenEntrada((s, a) =>
            {
                busy_orden_salida.IsBusy = false;

                // The button bar passes a bool as the sender, and this cast depends on it.
                if ((bool)sender)
                {
                    ctrlAP.Entidad = new OrdenEntradaVehiculo()
                    {
                        Empresa = new EmpresaDTO() { Id = cboEmpresas.SelectedId },
                        Sucursal = new SucursalDTO() { Id = cboSucursales.SelectedId }
                    };
                    lblNombreProveedor.Text = "";
                    LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                    txtFecha.Fecha = DateTime.Today;

                    txtFolio.Text = s.ToString();
                    txtFolio.ValorAnterior = s.ToString();
                    txtFolio.Foco();
                    _idProveedor = 0;
                }
                else
                {
                    (ctrlAP.Entidad as OrdenEntradaVehiculo).Empresa = new EmpresaDTO() { Id = PaginaPrincipal._datosConexion.idEmpresa };
                    (ctrlAP.Entidad as OrdenEntradaVehiculo).Sucursal = new SucursalDTO() { Id = PaginaPrincipal._datosConexion.idSucursal };
                    (LayoutRoot_Fuente.DataContext as OrdenEntradaVehiculo).Id = 0;
                    txtFolio.Text = s.ToString();
                }
            });
        }
        /// <summary>
        /// Validates the controls inside the busy container, then sends the bound order as JSON
        /// under strJson. On success it refreshes the record count, hides New, refreshes the button
        /// bar and sets the folio's previous value to "0". On failure it shows the server's
        /// message.
        /// </summary>
        private void OrdenEntradaVehiculos_btnGrabar_onClick(object sender, EventArgs e)
        {
            if (Tools.ValidarControles(busy_orden_salida))
            {
                var entidad = JsonManager.ConvertObjectToJSON((OrdenEntradaVehiculo)LayoutRoot_Fuente.DataContext);
                busy_orden_salida.IsBusy = true;

                AjaxRequest ajax = new AjaxRequest();
                ajax.Uri = "CuentasPorPagar/GrabarOrdenEntradaVehiculo";

                ajax.Params = new Dictionary<string, object>() { { "strJson", entidad } };
                ajax.AjaxResponse = (s, a) =>
                {
                    busy_orden_salida.IsBusy = false;

                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    if (result.success == true)
                    {
                        ctrlAP.TotalRegistros();
                        ctrlAP.OcultarNuevo();
                        PaginaBase.ObtenerBarraBotones().ModificarBarra();
                        txtFolio.ValorAnterior = "0";
                    }
                    else
                        CajaAlerta.Mostrar(result.message, enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar);
                };
                ajax.Request();
            }
        }

        /// <summary>
        /// Initial load. It selects the connection's company and reloads its branches. Inside that
        /// callback it selects the connection's branch, reloads vehicles and drivers for the pair,
        /// and asks ctrlAP for the entity with key 0 on "Folio". If the result has Id 0, the
        /// branches are reloaded and reselected before the busy indicator is cleared. Otherwise the
        /// order is bound and the copy-branch combo is filled. The busy indicator set here is
        /// cleared only inside those callbacks.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            busy_orden_salida.IsBusy = true;
            cboEmpresas.SelectedId = PaginaPrincipal._datosConexion.idEmpresa;
            cboSucursales.Recargar("entidad.Empresa.Id = " + PaginaPrincipal._datosConexion.idEmpresa, (ss, aa) =>
                {
                    cboChofer.Recargar("entidad.Tipo = 1 ", (i, j) =>
                        {
                        });
                    cboSucursales.SelectedId = PaginaPrincipal._datosConexion.idSucursal;
                    cboEmpresas.SelectedId = PaginaPrincipal._datosConexion.idEmpresa;
                    cboVehiculo.Recargar("entidad.Empresa.Id = " + cboEmpresas.SelectedId + " and entidad.Sucursal.Id = " + cboSucursales.SelectedId, null, Campos: "Chofer.Id,Odometro");
                    cboChofer.Recargar("entidad.Tipo = 1 and entidad.Empresa.Id = " + cboEmpresas.SelectedId + " and entidad.Sucursal.Id = " + cboSucursales.SelectedId, null);
                    // The returned AdministradorPersistencia carries the loaded order in its
                    // Entidad property.
                    ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.ClaveOEntidad, 0, "Folio", busy_orden_salida, (s, a) =>
                    {
                        if (((OrdenEntradaVehiculo)((AdministradorPersistencia)s).Entidad).Id == 0)
                        {
                            cboEmpresas.SelectedId = PaginaPrincipal._datosConexion.idEmpresa;
                            cboSucursales.Recargar("entidad.Empresa.Id = " + PaginaPrincipal._datosConexion.idEmpresa, (sss, aaa) =>
                            {
                                cboSucursales.SelectedId = PaginaPrincipal._datosConexion.idSucursal;
                                busy_orden_salida.IsBusy = false;
                                txtFolio.Foco(1);
                            });
                        }
                        else
                        {
                            ctrlAP.Entidad = (OrdenEntradaVehiculo)((AdministradorPersistencia)s).Entidad;
                            LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;

                            // The copy branch can be selected only after the combo's items are
                            // reloaded. SucursalCopia is null for orders that were not copied, and
                            // then nothing is selected.
                            cboSucursalCopia.Recargar("entidad.Empresa.Id = " + cboEmpresas.SelectedId, (aas, ssa) =>
                            {
                                if (((OrdenEntradaVehiculo)((AdministradorPersistencia)s).Entidad).SucursalCopia != null)
                                {
                                    cboSucursalCopia.SelectedId = ((OrdenEntradaVehiculo)((AdministradorPersistencia)s).Entidad).SucursalCopia.Id;
                                }
                            });
                            // Runs without waiting for the copy-branch reload to finish.
                            busy_orden_salida.IsBusy = false;
                            txtFolio.Foco(1);
                        }
                    }, 0);
                }, Campos: "0");
        }
        /// <summary>
        /// Choosing a company reloads branches for the connection's company Id, then focuses the
        /// branch combo.
        /// </summary>
        void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            cboSucursales.Recargar("entidad.Empresa.Id = " + PaginaPrincipal._datosConexion.idEmpresa, (ss, aa) =>
                {
                    cboSucursales.Foco(1);
                }, Campos: "0");
        }
        /// <summary>
        /// Runs after ctrlAP finishes a search or navigation. An order with Id 0 gets the
        /// connection's company and branch, today's date and an empty supplier name. A saved order
        /// shows its supplier name and folio, and its copy branch is reselected after the combo
        /// reloads. That branch reads Proveedor.Nombre, so a saved order must carry a supplier.
        /// </summary>
        void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            ctrlAP.TotalRegistros();
            LayoutRoot_Fuente.DataContext = (OrdenEntradaVehiculo)ctrlAP.Entidad;
            if (((OrdenEntradaVehiculo)ctrlAP.Entidad).Id == 0)
            {
                ((OrdenEntradaVehiculo)ctrlAP.Entidad).Empresa = new EmpresaDTO() { Id = PaginaPrincipal._datosConexion.idEmpresa };
                ((OrdenEntradaVehiculo)ctrlAP.Entidad).Sucursal = new SucursalDTO() { Id = PaginaPrincipal._datosConexion.idSucursal };
                lblNombreProveedor.Text = "";
                txtFecha.Fecha = DateTime.Today;
                txtFolio.Foco(1);
            }
            else
            {
                lblNombreProveedor.Text = ((OrdenEntradaVehiculo)ctrlAP.Entidad).Proveedor.Nombre;
                txtFolio.Text = ((OrdenEntradaVehiculo)ctrlAP.Entidad).Clave.ToString();


                cboSucursalCopia.Recargar("entidad.Empresa.Id = " + cboEmpresas.SelectedId, (aas, ssa) =>
                {
                    if (((OrdenEntradaVehiculo)ctrlAP.Entidad).SucursalCopia != null)
                    {
                        cboSucursalCopia.SelectedId = ((OrdenEntradaVehiculo)ctrlAP.Entidad).SucursalCopia.Id;
                    }
                }, Campos: "0");

            }
        }

        /// <summary>
        /// After a delete, the same key-0 request used at startup loads an order to show, and focus
        /// then goes to the folio box.
        /// </summary>
        void ctrlAP_ResultadoEliminar(object sender, EventArgs e)
        {
            ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.ClaveOEntidad, 0, "Folio", busy_orden_salida, (s, a) =>
            {
                busy_orden_salida.IsBusy = false;
                txtFolio.Foco(1);
            }, 0);
        }
        #endregion
        #region Metodos que controlan el Reporte
        /// <summary>
        /// Prints only saved orders, meaning Id not 0. The order Id is sent as the only report
        /// parameter, and the report viewer opens when the response arrives. Both the print button
        /// and DespuesGrabarEntidad call this.
        /// </summary>
        void ImprimirReporte()
        {
            if (((OrdenEntradaVehiculo)ctrlAP.Entidad).Id != 0)
            {
                string[] parametros = new string[] { ((OrdenEntradaVehiculo)ctrlAP.Entidad).Id.ToString() };


                if (!Imprimiendo)
                {
                    Imprimiendo = true;
                    AjaxRequest ajax = new AjaxRequest();
                    ajax.Uri = "Ventas/ImprimirOrdenEntradaVehiculo";
                    ajax.Params = new Dictionary<string, object>() { { "parametrosSL", parametros } };
                    // The request object is new on every call, so += attaches exactly one handler.
                    ajax.AjaxResponse += (s, a) =>
                    {
                        Imprimiendo = false;
                        Tools.AbrirVisualizadorReporte();
                    };
                    ajax.Request();
                }
            }
            else
            {
                CajaAlerta.Mostrar("Debe de Guardar la Orden de Entrada para poder Imprimirla.", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar, null);
            }
        }
        #endregion

        #region Buscar Orden de Entrada por Folio

        /// <summary>
        /// Loads the order whose folio is typed, for the current company and branch. An empty
        /// response means the folio is free. The page then binds a fresh order, shows New and keeps
        /// the typed folio. A found order is bound with New hidden and its Id stored as IdAnterior.
        /// The optional cb runs only when an order is found.
        /// </summary>
        private void BuscarOrdenEntradaVehiculoPorFolio(EventHandler cb = null)
        {
            if (!String.IsNullOrEmpty(txtFolio.Text))
            {
                busy_orden_salida.IsBusy = true;

                AjaxRequest ajax = new AjaxRequest();
                ajax.Uri = "Ventas/BuscarOrdenEntradaVehiculo";
                ajax.Params = new Dictionary<string, object>() { 
                {"folio", txtFolio.Text }, 
                {"idEmpresa", cboEmpresas.SelectedId}, 
                {"idSucursal", cboSucursales.SelectedId}
                };
                ajax.AjaxResponse = (s, a) =>
                {
                    busy_orden_salida.IsBusy = false;

                    if (string.IsNullOrEmpty(a.Result))
                    {
                        // The typed folio is saved before the new order is bound and written back
                        // afterwards. This way the field and its previous value still hold what
                        // the user typed.
                        var sFolio = txtFolio.Text;
                        ctrlAP.Entidad = new OrdenEntradaVehiculo()
                        {
                            Empresa = new EmpresaDTO() { Id = cboEmpresas.SelectedId },
                            Sucursal = new SucursalDTO() { Id = cboSucursales.SelectedId }
                        };
                        ctrlAP.MostrarNuevo();
                        lblNombreProveedor.Text = "";
                        _idProveedor = 0;
                        LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                        txtFolio.Text = sFolio;
                        txtFolio.ValorAnterior = sFolio;
                        txtFecha.Fecha = DateTime.Today;
                        cboVehiculo.Foco(1);
                    }
                    else
                    {
                        OrdenEntradaVehiculo odv = (OrdenEntradaVehiculo)JsonManager.ConvertJsonToObject(typeof(OrdenEntradaVehiculo), a.Result);



                        ctrlAP.Entidad = odv;
                        LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                        ctrlAP.OcultarNuevo();
                        ctrlAP.IdAnterior = odv.Id;

                        // odv.Proveedor must be present, because its Id and name are read
                        // directly.
                        _idProveedor = odv.Proveedor.Id;
                        lblNombreProveedor.Text = odv.Proveedor.Nombre;
                        cboVehiculo.Foco(1);

                        if (cb != null)
                            cb(null, new EventArgs());
                    }
                };
                ajax.Request();
            }
            else
            {
                CajaAlerta.Mostrar(txtFolio.TextoObligatorio, enumTipoAlerta.Peligro, enumTipoSecuenciaBotones.Aceptar, (s, a) => txtFolio.Foco(1), Aceptar_Grupo: "");
            }
        }
        #endregion

        #region ControlAP
        private void InicializarAP()
        {
            // Links ctrlAP to the page's busy indicator, the order and list types, the folio focus
            // control and the company/branch sub-keys. It then hooks the search, next-key, delete
            // and after-save events.
            ctrlAP.Busy = busy_orden_salida;
            ctrlAP.TipoEntidad = typeof(OrdenEntradaVehiculo);
            ctrlAP.TipoEntidadLista = typeof(ListaOrdenEntradaVehiculo);
            ctrlAP.ControlFoco = "txtFolio";
            ctrlAP.ControlClave = "";
            ctrlAP.SubClaves = "cboEmpresas,false|cboSucursales,true";
            ctrlAP.PropiedadClave = "Clave";
            ctrlAP.ResultadoObtenerBusquedaGenerica += new EventHandler((s, a) =>
            {
                // When ctrlAP asks for a generic search, the search dialog opens under this title.
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Orden Entrada Vehículo");
            });
            ctrlAP.ResultadoClaveSiguiente += new EventHandler((s, a) => txtFolio.Foco(1));
            ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);
            ctrlAP.ResultadoEliminar += new EventHandler(ctrlAP_ResultadoEliminar);
            ctrlAP.DespuesGrabarEntidad += new EventHandler(ctrlAP_DespuesGrabarEntidad);
            ctrlAP.ControlValidarDuplicado = "";
        }


        /// <summary>
        /// Every successful save through ctrlAP is followed by printing the saved order.
        /// </summary>
        void ctrlAP_DespuesGrabarEntidad(object sender, EventArgs e)
        {
            ImprimirReporte();
        }
        #endregion

        #region Metodos
        /// <summary>
        /// Requests the next folio for the selected company and branch. The callback gets the raw
        /// result text as its sender. Busy handling is left to the callers.
        /// </summary>
        private void ObtenerFolioOrdenEntrada(EventHandler callback)
        {
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Vehiculos/ObtenerFolioOrdenEntrada";
            ajax.Params = new Dictionary<string, object>() { 
                        {"idEmpresa", cboEmpresas.SelectedId},
                        {"idSucursal", cboSucursales.SelectedId}
                    };
            ajax.AjaxResponse = (s, a) => callback(a.Result, new EventArgs());
            ajax.Request();
        }
        #endregion

        /// <summary>
        /// Looks up the enclosing PaginaBase through the parent chain on each access, and that
        /// lookup runs again on every use.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }
        }

        /// <summary>
        /// Looks up the enclosing Principal page the same way. It provides screen navigation and
        /// the connection's company and branch Ids.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal PaginaPrincipal
        {
            get
            {
                return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this);
            }
        }
    }
}

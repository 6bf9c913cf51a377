/*
 * Code-behind for a Silverlight page where vehicle exit orders are captured, looked up by folio,
 * saved and printed. Company and branch combos drive which vehicles, drivers and next folio are
 * loaded, and picking a vehicle fills the driver and the marker box. The order being edited is one
 * OrdenSalidaVehiculo object, set both as ctrlAP.Entidad and as the DataContext of
 * LayoutRoot_Fuente. Each server call is an AjaxRequest whose response callback writes back into
 * that object and the controls, with busy_orden_salida shown around it. The constructor wires the
 * controls, Loaded hooks the parent page's toolbar once, and FormComplete starts the chained first
 * load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.AdministradorPersistenciaService;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Ventas.ControlVehiculos
{
    public partial class OrdenSalidaVehiculos : PaginaBase
    {
        #region Propiedades

        /// <summary>
        /// Guards the Loaded handler so the parent page's events are hooked only on the first load,
        /// because Loaded can fire again when the control re-enters the visual tree.
        /// </summary>
        private bool _cargo = false;
        /// <summary>
        /// Id of the last supplier resolved by BuscarProveedor or a folio lookup, passed to the
        /// Proveedores screen link; every path that clears the order resets it to 0.
        /// </summary>
        private int _idProveedor = 0;
       
        /// <summary>
        /// True while the F2 supplier search dialog is open, so that txtProveedor losing focus to
        /// the dialog does not start a lookup on an incomplete key; the dialog's selection callback
        /// clears it.
        /// </summary>
        private bool _buscandoProveedor;
        /// <summary>
        /// Set while a print request is pending; ImprimirReporte silently ignores further calls
        /// until the response arrives.
        /// </summary>
        private bool Imprimiendo;
        /// <summary>
        /// Set while the save in ctrlAP_AntesGrabarEntidad is pending, so that a second trigger
        /// does not post the same order twice.
        /// </summary>
        private bool guardandoCompra;

        /// <summary>
        /// Reads the bound order back from the DataContext, so it is only meaningful after one of
        /// the handlers below has assigned the DataContext.
        /// </summary>
        private OrdenSalidaVehiculo OrdenSalidaActual { get { return (OrdenSalidaVehiculo)LayoutRoot_Fuente.DataContext; } }
        /// <summary>
        /// Each access searches again through AdministradorPersistencia.ObtenerPadre with the
        /// wanted type and this control; no result is kept.
        /// </summary>
        private PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); } } 
        private Principal PaginaPrincipal { get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this); } }
        #endregion

        #region Eventos básicos
        public OrdenSalidaVehiculos()
        {
            InitializeComponent();
            var Date = DateTime.Now.ToShortDateString();
            Loaded += OrdenSalidaVehiculos_Loaded;
            // Configures ctrlAP before the page is shown, so that its search, delete and save
            // events are already routed to this page's handlers.
            InicializarAP();
            _buscandoProveedor = false;
            cboEmpresas.Hipervinculo_onClick += (s, a) => PaginaPrincipal.AbrirPantalla("Empresas");
            cboSucursales.Hipervinculo_onClick += (s, a) => PaginaPrincipal.AbrirPantalla("Sucursales");
            // Leaving the supplier box validates the typed key right away, unless the F2 search is
            // open.
            txtProveedor.LostFocus += (s, a) => { if (!_buscandoProveedor) { BuscarProveedor(); } };
            txtProveedor.Hipervinculo_onClick += (s, a) => PaginaPrincipal.AbrirPantalla("Proveedores", identificador: _idProveedor.ToString());
            txtInformacionGenerica.Aceptar_Click+=txtInformacionGenerica_Aceptar_Click;
            // Moving forward out of the folio box loads the order with that folio, or prepares a
            // new one.
            txtFolio.OnControlAdelante += (s, a) => BuscarOrdenSalidaVehiculoPorFolio();
            // The three selection handlers form a cascade: company reloads branches, branch
            // reloads vehicles and drivers and then fetches the next folio, vehicle fills driver
            // and marker.
            cboEmpresas.ElementoSeleccionado += cboEmpresas_ElementoSeleccionado;
            cboSucursales.ElementoSeleccionado += cboSucursales_ElementoSeleccionado;
            cboVehiculo.ElementoSeleccionado += cboVehiculo_ElementoSeleccionado;
        }

        void OrdenSalidaVehiculos_Loaded(object sender, RoutedEventArgs e)
        {
            // Everything inside runs once; later Loaded events find _cargo set and do nothing.
            if (!_cargo)
            {
                busy_orden_salida.IsBusy = true;
                var servicios = new ServiciosBusquedaGenerica();
                cboEmpresas.Hipervinculo_onClick += (s, a) => PaginaPrincipal.AbrirPantalla("Empresas");
                cboSucursales.Hipervinculo_onClick += (s, a) => PaginaPrincipal.AbrirPantalla("Sucursales");
                txtProveedor.CajaTexto_KeyDown += (s, a) =>
                {
                    // F2 opens the generic search over the Proveedor list keyed by Clave. The
                    // picked supplier's key and name are shown, and BuscarProveedor then loads the
                    // full ProveedorDTO into the order.
                    if (a.Key == System.Windows.Input.Key.F2)
                    {
                        _buscandoProveedor = true;
                        var ap = new AdministradorPersistencia
                        {
                            TipoEntidad = typeof(Proveedor),
                            TipoEntidadLista = typeof(ListaProveedor),
                            PropiedadClave = "Clave"
                        };
                        ServiciosBusquedaGenerica.MostrarBusquedaGenerica(ap, "Proveedores", "",
                            (ss, aa) => { },
                            false,
                            (ssss, saaa) =>
                            {
                                txtProveedor.Text = ((Proveedor)ssss).Clave.ToString();
                                lblNombreProveedor.Text = ((Proveedor)ssss).Nombre;
                                _buscandoProveedor = false;
                                if (!string.IsNullOrEmpty(txtProveedor.Text))
                                {
                                    BuscarProveedor();
                                }
                            });
                    }
                };
                // The parent page's print button reprints the order on screen through the same
                // path used after saving.
                PaginaBase.btnImprimir_onClick += (s, a) => ImprimirReporte();
                if (PaginaBase != null)
                {
                    // FormComplete is where the first data load happens, see
                    // RequestManager_FormComplete.
                    PaginaBase.RequestManager.FormComplete += RequestManager_FormComplete;
                    PaginaBase.AyudaPagina = "Ayuda02-09-5Ventas-OrdenSalidaVehiculos.htm";
                    // The toolbar's save and new buttons are routed to this page's own handlers.
                    PaginaBase.ObtenerBarraBotones().btnGrabar_onClick += OrdenSalidaVehiculos_btnGrabar_onClick;
                    PaginaBase.ObtenerBarraBotones().btnNuevo_onClickNormal += OrdenSalidaVehiculos_btnNuevo_onClickNormal;
                }
                _cargo = true;   
            }
        }

        /// <summary>
        /// Resolves txtProveedor into the order's supplier. Empty text or a key not above 0 clears
        /// the supplier and warns; for example "0" parses to 0 and shows the "must indicate"
        /// message. A positive key is sent with the selected company and branch, and an empty
        /// response is treated as an unknown supplier.
        /// </summary>
        private void BuscarProveedor()
        {
            if (!string.IsNullOrEmpty(txtProveedor.Text))
            {
                if (Int32.Parse(txtProveedor.Text)>0)
                {
                    busy_orden_salida.IsBusy = true;
                    var x = new AjaxRequest
                        {
                            Uri = "CuentasPorPagar/BuscarProveedorPorClaveCompletoSL",
                            Params =
                                new Dictionary<string, object>
                    {
                        {"idEmpresa", cboEmpresas.SelectedId},
                        {"idSucursal", cboSucursales.SelectedId},
                        {"claveProveedor", txtProveedor.Text}
                    },
                            AjaxResponse = (s, a) =>
                                {
                                    // A non-empty response is the supplier as JSON; its Id is kept
                                    // in _idProveedor for the link and focus moves on to the
                                    // contact box.
                                    busy_orden_salida.IsBusy = false;
                                    if (!string.IsNullOrEmpty(a.Result))
                                    {
                                        OrdenSalidaActual.Proveedor =
                                            (ProveedorDTO)JsonManager.ConvertJsonToObject(typeof(ProveedorDTO), a.Result);
                                        _idProveedor = OrdenSalidaActual.Proveedor.Id;
                                        lblNombreProveedor.Text = OrdenSalidaActual.Proveedor.Nombre;
                                        txtContacto.Foco(0);
                                    }
                                    else
                                    {
                                        // No match: the supplier on the order is cleared, and once
                                        // the alert is accepted the key box is emptied and
                                        // refocused after a delay of 200.
                                        OrdenSalidaActual.Proveedor = null;
                                        _idProveedor = 0;
                                        lblNombreProveedor.Text = "";
                                        var msg = "El Proveedor indicado no existe.";
                                        CajaAlerta.Mostrar(msg, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar,
                                            (ss, aa) =>
                                                {
                                                    txtProveedor.Foco(200);
                                                    txtProveedor.Text = "";
                                                });
                                    }
                                }
                        };
                    x.Request();
                }
                else
                {
                    // Same clearing and warning as for empty text, reached when the key is zero or
                    // negative.
                    OrdenSalidaActual.Proveedor = null;
                    _idProveedor = 0;
                    lblNombreProveedor.Text = "";
                    var msg = "Debe de indicar un Proveedor.";
                    CajaAlerta.Mostrar(msg, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar,
                        (ss, aa) =>
                            {
                                txtProveedor.Foco(200);
                                txtProveedor.Text = "";
                            });
                }
            }
            else
            {
                OrdenSalidaActual.Proveedor = null;
                _idProveedor = 0;
                lblNombreProveedor.Text = "";
                var msg = "Debe de indicar un Proveedor.";
                CajaAlerta.Mostrar(msg, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar,
                    (s, a) =>
                        {
                            txtProveedor.Foco(200);
                            txtProveedor.Text = "";
                        });
            }

        }

        #endregion

        #region Eventos Controles

        /// <summary>
        /// The generic information control passes itself as sender, and that object is stored on
        /// the current entity.
        /// </summary>
        private void txtInformacionGenerica_Aceptar_Click(object sender, EventArgs e)
        {
            ((OrdenSalidaVehiculo)ctrlAP.Entidad).InformacionGenerica = (InformacionGenerica)sender;
        }

        /// <summary>
        /// Handles the toolbar's new button: asks the server for the next folio, whose response
        /// string arrives as s.
        /// </summary>
        private void OrdenSalidaVehiculos_btnNuevo_onClickNormal(object sender, EventArgs e)
        {
            busy_orden_salida.IsBusy = true;
            ObtenerFolioOrdenSalida((s,a) =>
                {
                    busy_orden_salida.IsBusy = false;
                    // The condition reads the click's own sender as a bool, not the folio
                    // response. The true branch starts a blank order for the selected company and
                    // branch. The other branch keeps the current entity but resets its company and
                    // branch to the connection's defaults and its Id to 0.
                    if ((bool) sender)
                    {
                        ctrlAP.Entidad = (object) new OrdenSalidaVehiculo
                        {
                            Empresa = new EmpresaDTO {Id = cboEmpresas.SelectedId},
                            Sucursal = new SucursalDTO {Id = cboSucursales.SelectedId}
                        };
                        lblNombreProveedor.Text = "";
                        LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                        txtFecha.Fecha = DateTime.Today;
                        txtFolio.Text = s.ToString();
                        // Setting ValorAnterior to the same folio makes
                        // BuscarOrdenSalidaVehiculoPorFolio skip the server lookup while the user
                        // leaves this folio unchanged.
                        txtFolio.ValorAnterior = s.ToString();
                        txtFolio.Foco();
                        _idProveedor = 0;
                    }
                    else
                    {
                        //// Valores Iniciales
                        ((OrdenSalidaVehiculo)ctrlAP.Entidad).Empresa = new EmpresaDTO { Id = PaginaPrincipal._datosConexion.idEmpresa };
                        ((OrdenSalidaVehiculo)ctrlAP.Entidad).Sucursal = new SucursalDTO { Id = PaginaPrincipal._datosConexion.idSucursal };
                        ((OrdenSalidaVehiculo)LayoutRoot_Fuente.DataContext).Id = 0;
                        txtFolio.Text = s.ToString();
                    }
                });          
        }


        /// <summary>
        /// Runs when ctrlAP is about to save. The bound order is serialized to JSON and posted, and
        /// the response is read as a ServerResult. Success refreshes the record count, hides the
        /// new marker, takes the toolbar out of edit mode and prints; failure shows the server's
        /// message. guardandoCompra is cleared first in the response, so a failed save can be
        /// retried.
        /// </summary>
        void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            if (!guardandoCompra)
            {
                guardandoCompra = true;
                var strJson = JsonManager.ConvertObjectToJSON((OrdenSalidaVehiculo)LayoutRoot_Fuente.DataContext);
              
                busy_orden_salida.IsBusy = true;
                var x = new AjaxRequest
                    {
                        Uri = "Vehiculos/OrdenSalidaActual",
                        Params =
                            new Dictionary<string, object>()
                    {
                        {
                            "strJson", strJson
                        }
                    },
                        AjaxResponse = (se, ar) =>
                                           {
                                               guardandoCompra = false;
                                               busy_orden_salida.IsBusy = false;
                                               var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), ar.Result);
                                               if (result.success)
                                               {
                                                   ctrlAP.TotalRegistros();
                                                   ctrlAP.OcultarNuevo();
                                                   PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                                                   // With ValorAnterior at "0", any folio typed next
                                                   // differs from it and triggers a lookup, including
                                                   // the saved one. For example, after saving folio 15,
                                                   // typing 15 again compares "15" with "0" and loads
                                                   // the stored order.
                                                   txtFolio.ValorAnterior = "0";
                                                    ImprimirReporte();
                                               }
                                               else
                                               {
                                                   CajaAlerta.Mostrar(result.message, enumTipoAlerta.Error,
                                                                      enumTipoSecuenciaBotones.Aceptar);
                                               }
                                           }
                    };
                x.Request();
            }

        }

        /// <summary>
        /// Handles the toolbar's save button: controls inside busy_orden_salida must pass
        /// validation before the bound order is posted as JSON.
        /// </summary>
        void OrdenSalidaVehiculos_btnGrabar_onClick(object sender, EventArgs e)
        {
            if (Tools.ValidarControles(busy_orden_salida))
            {
                var json = JsonManager.ConvertObjectToJSON((OrdenSalidaVehiculo)LayoutRoot_Fuente.DataContext);
                busy_orden_salida.IsBusy = true;
                var x = new AjaxRequest
                {
                    Uri = "Vehiculos/GrabarOrdenSalidaVehiculo",
                    Params =
                        new Dictionary<string, object>
                    {
                        {"strJson", json}
                    },
                    AjaxResponse = (s, a) =>
                        {
                            busy_orden_salida.IsBusy = false;
                            
                            // The server answers with the saved order, which replaces the entity
                            // and the binding. Its Id is then non-zero, so the ImprimirReporte
                            // call below passes its saved-order check.
                            var result = (OrdenSalidaVehiculo)JsonManager.ConvertJsonToObject(typeof(OrdenSalidaVehiculo), a.Result);
                            ctrlAP.Entidad = result;
                            LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                            ctrlAP.TotalRegistros();
                            ctrlAP.OcultarNuevo();
                            PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                            txtFolio.ValorAnterior = "0";
                            ImprimirReporte();
                        }
                };
                x.Request();
            }
        }

        /// <summary>
        /// Builds the first screen in a chain of callbacks. The company comes from the connection
        /// data, and branches for that company are loaded before anything else. Vehicles and
        /// drivers are only loaded afterwards, because their filters read the branch just selected.
        /// Then ctrlAP is asked for an entity under the company, branch and folio keys.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            busy_orden_salida.IsBusy = true;
            cboEmpresas.SelectedId = PaginaPrincipal._datosConexion.idEmpresa;
            cboSucursales.Recargar("entidad.Empresa.Id = " + PaginaPrincipal._datosConexion.idEmpresa,
                (ss, aa) => { 
                    cboSucursales.SelectedId = PaginaPrincipal._datosConexion.idSucursal;
                    cboEmpresas.SelectedId = PaginaPrincipal._datosConexion.idEmpresa;
                    // Filters are built by string concatenation; company 3 and branch 5 give
                    // "entidad.Empresa.Id = 3 and entidad.Sucursal.Id = 5". Vehicles also ask for
                    // the Chofer.Id and Odometro columns, which cboVehiculo_ElementoSeleccionado
                    // reads from Extra.
                    cboVehiculo.Recargar("entidad.Empresa.Id = " + cboEmpresas.SelectedId + " and entidad.Sucursal.Id = " + cboSucursales.SelectedId, null, null, "Chofer.Id,Odometro");
                    // Only drivers with entidad.Tipo = 1 are listed here.
                    cboChofer.Recargar("entidad.Tipo = 1 and entidad.Empresa.Id = " + cboEmpresas.SelectedId + " and entidad.Sucursal.Id = " + cboSucursales.SelectedId);
                    // The key string joins the parts with pipes; with company 3 and branch 5 it
                    // reads "Empresa.Id=3|Sucursal.Id=5|Folio".
                    ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.Id, 0, "Empresa.Id=" + PaginaPrincipal.DatosConexion.idEmpresa + "|Sucursal.Id=" + PaginaPrincipal.DatosConexion.idSucursal + "|Folio",
                                          busy_orden_salida,
                                          (s, a) =>
                                              { if (((OrdenSalidaVehiculo)((AdministradorPersistencia)s).Entidad).Id == 0)
                                                {
                                                    // An Id of 0 means no order came back, so the combos
                                                    // are set again from the connection and the busy
                                                    // indicator is cleared only once branches have
                                                    // reloaded.
                                                    cboEmpresas.SelectedId = PaginaPrincipal._datosConexion.idEmpresa;
                                                    cboSucursales.Recargar("entidad.Empresa.Id = " + PaginaPrincipal._datosConexion.idEmpresa,
                                                        (sss, aaa) =>
                                                        {
                                                            cboSucursales.SelectedId = PaginaPrincipal._datosConexion.idSucursal;
                                                            busy_orden_salida.IsBusy = false;
                                                            txtFolio.Foco();
                                                        });
                                                }
                                              else
                                              {
                                                  //// Mostrar Orden de Salida por default
                                                  ctrlAP.Entidad = (OrdenSalidaVehiculo)((AdministradorPersistencia)s).Entidad;
                                                  LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                                                  busy_orden_salida.IsBusy = false;
                                                  txtFolio.Foco();
                                              }
                                              });
                });
        }

        /// <summary>
        /// Reloads branches filtered by the connection's company id, then moves focus to the branch
        /// combo.
        /// </summary>
        private void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            cboSucursales.Recargar("entidad.Empresa.Id = " + PaginaPrincipal._datosConexion.idEmpresa,
                                                        (sss, aaa) =>
                                                        {
                                                            cboSucursales.Foco();
                                                        });
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Runs after ctrlAP finds an entity, for example through navigation or the generic search,
        /// and rebinds the form to it. Id 0 means no stored order, so company, branch and date are
        /// set to defaults and the supplier name is cleared. Otherwise the supplier name and Clave
        /// are shown, which requires the stored order to carry a supplier.
        /// </summary>
        private void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            ctrlAP.TotalRegistros();
            LayoutRoot_Fuente.DataContext = (OrdenSalidaVehiculo)ctrlAP.Entidad;
            if (((OrdenSalidaVehiculo)ctrlAP.Entidad).Id == 0)
            {
                ((OrdenSalidaVehiculo)ctrlAP.Entidad).Empresa = new EmpresaDTO { Id = PaginaPrincipal._datosConexion.idEmpresa };
                ((OrdenSalidaVehiculo)ctrlAP.Entidad).Sucursal = new SucursalDTO { Id = PaginaPrincipal._datosConexion.idSucursal };
                lblNombreProveedor.Text = "";
                txtFecha.Fecha =DateTime.Today;
                txtFolio.Foco();
            }
            else
            {
                lblNombreProveedor.Text = ((OrdenSalidaVehiculo)ctrlAP.Entidad).Proveedor.Nombre;
                txtFolio.Text = ((OrdenSalidaVehiculo)ctrlAP.Entidad).Clave.ToString();
            }
        }

        private void ctrlAP_ResultadoEliminar(object sender, EventArgs e)
        {
            // After a delete, ctrlAP loads again with Id 0 keyed by Folio, and the busy indicator
            // is cleared in its callback.
            ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.Id, 0, "Folio", busy_orden_salida, (s, a) =>
            {
                busy_orden_salida.IsBusy = false;
                txtFolio.Foco();
            });
        }

        /// <summary>
        /// Prints only a saved order, meaning one with a non-zero Id; an unsaved one gets an error
        /// alert. The Id goes to the server as a one-element string array under parametrosSL, and
        /// the report viewer opens when the response arrives. Calls made while a request is pending
        /// are dropped, so saving and the after-save event do not start two prints.
        /// </summary>
        private void ImprimirReporte()
        {
            if (((OrdenSalidaVehiculo)ctrlAP.Entidad).Id != 0)
            {
                var parametros = new[]
                                     {
                                         ((OrdenSalidaVehiculo) ctrlAP.Entidad).Id.ToString()
                                     };
                if(!Imprimiendo)
                {
                    Imprimiendo = true;
                    var x = new AjaxRequest
                                {
                                    Uri = "Ventas/ImprimirOrdenSalidaVehiculo",
                                    Params =
                                        new Dictionary<string, object>
                                            {
                                                {"parametrosSL", parametros}
                                            }
                                };
                    x.AjaxResponse += (s, a) =>
                    {
                        Imprimiendo = false;
                                          Tools.AbrirVisualizadorReporte(true);
                                      };
                    x.Request();
                }
            }
            else
            {
                CajaAlerta.Mostrar("Debe de Guardar la Orden de Salida para poder Imprimirla.", enumTipoAlerta.Error,
                              enumTipoSecuenciaBotones.Aceptar);
            }
        }

        /// <summary>
        /// Loads an order by the typed folio. Empty text shows the field's mandatory message, and a
        /// folio equal to ValorAnterior does nothing. Otherwise the folio, company and branch are
        /// sent to the server.
        /// </summary>
        private void BuscarOrdenSalidaVehiculoPorFolio(EventHandler cb = null)
        {
            if (!string.IsNullOrEmpty(txtFolio.Text))
            {
                if (txtFolio.Text != txtFolio.ValorAnterior.ToString())
                {
                    busy_orden_salida.IsBusy = true;
                    var x = new AjaxRequest
                        {
                            Uri = "Ventas/BuscarOrdenSalidaVehiculo",
                            Params =
                                new Dictionary<string, object>
                    {
                        {"folio",txtFolio.Text},
                        {"idEmpresa", cboEmpresas.SelectedId},
                        {"idSucursal", cboSucursales.SelectedId}
                    },
                            AjaxResponse =
                                (s, a) =>
                                    {
                                        busy_orden_salida.IsBusy = false;
                                        // An empty response means the folio is free. A blank order
                                        // is prepared, flagged as new and bound. The typed folio
                                        // is captured in f before rebinding and written back to
                                        // both Text and ValorAnterior, so leaving the box again
                                        // does not repeat the lookup.
                                        if (string.IsNullOrEmpty(a.Result))
                                        {
                                            var f = txtFolio.Text;
                                            //// Valores Iniciales
                                            ctrlAP.Entidad = new OrdenSalidaVehiculo
                                                                 {
                                                                     Empresa =
                                                                         new EmpresaDTO {Id = cboEmpresas.SelectedId},
                                                                     Sucursal =
                                                                         new SucursalDTO {Id = cboSucursales.SelectedId}
                                                                 };
                                            ctrlAP.MostrarNuevo();
                                            lblNombreProveedor.Text = "";
                                            _idProveedor = 0;
                                            LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                                            txtFolio.Text = f;
                                            txtFolio.ValorAnterior = f;
                                            txtFecha.Fecha = DateTime.Today;
                                            cboVehiculo.Foco();

                                        }
                                        else
                                        {
                                            // A found order replaces the entity and is marked as
                                            // existing, and its Id is given to ctrlAP.IdAnterior.
                                            // cb is invoked only in this branch, never when the
                                            // folio is free.
                                            var c = (OrdenSalidaVehiculo)JsonManager.ConvertJsonToObject(typeof(OrdenSalidaVehiculo), a.Result);
                                            ctrlAP.Entidad = c;
                                            LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                                            ctrlAP.OcultarNuevo();
                                            ctrlAP.IdAnterior = c.Id;
                                            _idProveedor = c.Proveedor.Id;
                                            lblNombreProveedor.Text = c.Proveedor.Nombre;
                                            cboVehiculo.Foco();
                                            if (cb != null)
                                            {
                                                cb(null, new EventArgs());
                                            }
                                        }
                                    }
                        };
                    x.Request();
                }
            }
            else
            {
                var msg = txtFolio.TextoObligatorio;
                CajaAlerta.Mostrar(msg, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar,
                                   (s, a) => { txtFolio.Foco(); });
            }
        }
        /// <summary>
        /// Vehicles are reloaded first, with the extra columns, then drivers for the same company
        /// and branch, and only then the next folio, so the blank order is created after both lists
        /// match the branch.
        /// </summary>
        private void cboSucursales_ElementoSeleccionado(object sender, EventArgs e)
        {
            cboVehiculo.Recargar("entidad.Empresa.Id = " + cboEmpresas.SelectedId + " and entidad.Sucursal.Id = " + cboSucursales.SelectedId,
                (ss,aa)=>{
                    cboChofer.Recargar("entidad.Empresa.Id = " + cboEmpresas.SelectedId + " and entidad.Sucursal.Id = " + cboSucursales.SelectedId,
                    (sss, aaa) =>
                    {
                        BuscarSiguienteFolio();
                    });
                
                }
                ,null, 
                "Chofer.Id,Odometro");
        }
        /// <summary>
        /// Replaces the order with a blank one for the selected company and branch, carrying the
        /// server's next folio. ValorAnterior is set equal to the folio so that the folio box does
        /// not trigger a lookup on it.
        /// </summary>
        private void BuscarSiguienteFolio()
        {
            busy_orden_salida.IsBusy = true;
            ObtenerFolioOrdenSalida((s,a) =>
                {
                    busy_orden_salida.IsBusy = false;
                    ctrlAP.Entidad = new OrdenSalidaVehiculo
                                         {
                                             Empresa = new EmpresaDTO {Id = cboEmpresas.SelectedId},
                                             Sucursal = new SucursalDTO {Id = cboSucursales.SelectedId}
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
        /// <summary>
        /// Splits the vehicle's Extra text on spaces: the first token is the driver id and the
        /// second goes to txtMarcador. For example, "12 45000" selects driver 12 and shows 45000. "
        /// 45000" leaves an empty first token, so the driver goes to 0. "12" alone sets the driver
        /// and leaves txtMarcador unchanged.
        /// </summary>
        private void cboVehiculo_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboVehiculo.SelectedItem != null)
            {
                var extra=((ConsultaGenerica)cboVehiculo.SelectedItem).Extra;
                if (extra != null)
                {
                    string[] array = extra.Split(' ');
                    if (!string.IsNullOrEmpty(array[0].ToString()))
                    {
                        cboChofer.SelectedId = int.Parse(array[0].ToString());
                    }
                    else
                    {
                        cboChofer.SelectedId = 0;
                    }
                    if (array.Count() > 1)
                    {
                        txtMarcador.Text = array[1].ToString();
                    }
                }
                
            }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Points ctrlAP at the OrdenSalidaVehiculo types and busy_orden_salida, with Clave as the
        /// key property and the company and branch combos listed in SubClaves. It also hooks the
        /// search, next-key, delete and save events to this page.
        /// </summary>
        private void InicializarAP()
        {
            ctrlAP.Busy = busy_orden_salida;
            ctrlAP.TipoEntidad = typeof(OrdenSalidaVehiculo);
            ctrlAP.TipoEntidadLista = typeof(ListaOrdenSalidaVehiculo);
            ctrlAP.ControlFoco = "txtFolio";
            ctrlAP.ControlClave = "";
            ctrlAP.SubClaves = "cboEmpresas,false|cboSucursales,true";
            ctrlAP.PropiedadClave = "Clave";
            ctrlAP.ResultadoObtenerBusquedaGenerica +=
                (s, a) =>
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Orden Salida Vehículo", "");
            ctrlAP.ResultadoClaveSiguiente += (s, a) => txtFolio.Foco();
            ctrlAP.ResultadoBusqueda += ctrlAP_ResultadoBusqueda;
            ctrlAP.ResultadoEliminar += ctrlAP_ResultadoEliminar;
            ctrlAP.ControlValidarDuplicado = "";
            ctrlAP.AntesGrabarEntidad += ctrlAP_AntesGrabarEntidad;
            ctrlAP.DespuesGrabarEntidad += ctrlAP_DespuesGrabarEntidad;
            
        }

        /// <summary>
        /// After ctrlAP saves, the order is printed; the Imprimiendo flag keeps this from
        /// overlapping with a print already started.
        /// </summary>
        void ctrlAP_DespuesGrabarEntidad(object sender, EventArgs e)
        {
            ImprimirReporte();
        }

        /// <summary>
        /// Asks the server for the next folio of the selected company and branch. The raw response
        /// string is passed to callback as its sender, unparsed; callers show it with ToString.
        /// </summary>
        private void ObtenerFolioOrdenSalida(EventHandler callback)
        {
            var x = new AjaxRequest
                {
                    Uri = "Vehiculos/ObtenerFolioOrdenSalida",
                    Params = new Dictionary<string, object>{                            
                        {"idEmpresa", cboEmpresas.SelectedId},
                        {"idSucursal", cboSucursales.SelectedId}
                    },
                    AjaxResponse =
                        (s, a) => callback(a.Result, new EventArgs())
                };
            x.Request();
        }
        #endregion
    }
}

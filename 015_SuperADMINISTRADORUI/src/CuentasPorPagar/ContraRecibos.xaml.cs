/*
 * Runs a Silverlight capture page for one receipt document, scoped to a company and a branch, with
 * header fields, a supplier and a grid of detail rows. On load it wires up the controls and the
 * button bar. When the host form completes, it preselects the company and branch from the
 * connection data and asks the server for the next folio. Lookups by folio, supplier lookups,
 * saving, deleting and printing each send an AjaxRequest and handle the ServerResult JSON in a
 * callback. The shared state is the entity held in ctrlAP.Entidad, which must stay the same object
 * as LayoutRoot_Fuente.DataContext, and the busy indicator, which each request turns on and its
 * callback turns off.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using System.Windows.Controls.Primitives;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.CuentasPorPagar
{
    public partial class ContraRecibos : PaginaBase
    {
        /// <summary>
        /// Resolved again on every access through the enclosing page, so it can only be used once
        /// the control is inside that page's visual tree.
        /// </summary>
        private BarraBotones Barra { get { return Pbase.ObtenerBarraBotones(); } }
        /// <summary>
        /// Walks up from this control to the enclosing Principal. Its _datosConexion supplies the
        /// default company and branch ids.
        /// </summary>
        private Principal Principal { get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, ""); } }
        private PaginaBase Pbase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); } }
        /// <summary>
        /// Returns whatever entity was last bound to LayoutRoot_Fuente. Every place that replaces
        /// ctrlAP.Entidad also rebinds the DataContext so that reads here and saves act on the same
        /// object.
        /// </summary>
        private ContraRecibo ComprobanteActual
        {
            get { return (ContraRecibo)LayoutRoot_Fuente.DataContext; }
        }

        //Variables
        private Boolean _cargo = false;
        /// <summary>
        /// Supplier key and id from the last successful supplier lookup, written by both the search
        /// help and txtProveedor_OnControlAdelante.
        /// </summary>
        private Int32 _claveProveedor;
        private Int32 _idProveedor;
        /// <summary>
        /// True from the moment a save request is sent until its response arrives. It makes
        /// repeated before-save events do nothing in the meantime.
        /// </summary>
        private Boolean _estaGrabando = false;

        public ContraRecibos()
        {
            this.InitializeComponent();
            // Stays on until one of the branch-reload callbacks clears it.
            busy.IsBusy = true;
            // Runs before any handler that reads ComprobanteActual, so the DataContext already
            // holds a ContraRecibo by then.
            InicializarAP();
            Loaded += new RoutedEventHandler(ContraRecibo_Loaded);
        }

        void ContraRecibo_Loaded(object sender, RoutedEventArgs e)
        {
            if (_cargo == true) return;
            _cargo = true;

            gridDetalle.TipoEntidadCaptura = typeof(ContraReciboDetalle);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaContraReciboDetalle);
            
            //AyudaBusquedas
            var s = new ServiciosBusquedaGenerica();
            // On each key press the generic search filters Proveedor by "Clave". A non-null
            // selection fills the key, id, name label and ValorAnterior, attaches a ProveedorDTO
            // to the current receipt, and moves focus to the grid. A null selection changes
            // nothing.
            txtProveedor.CajaTexto_KeyDown += (x, y) => { s.FiltrarBusqueda(y.Key, typeof(Proveedor), txtProveedor, false, (k, l) => { if (k != null) { _claveProveedor = ((Proveedor)k).Clave; _idProveedor = ((Proveedor)k).Id; lblNombreProveedor.Text = ((Proveedor)k).Nombre; txtProveedor.ValorAnterior = txtProveedor.Text; ComprobanteActual.Proveedor = new ProveedorDTO() { Id = _idProveedor, Clave = _claveProveedor, Nombre = ((Proveedor)k).Nombre }; gridDetalle.Foco(150); } }, "Clave"); };
            
            // Runs the folio lookup every time the box loses focus, even when the text is
            // unchanged.
            txtFolio.LostFocus += (x, y) => { buscarContraRecibo(); };
            
            txtProveedor.OnControlAdelante += new EventHandler(txtProveedor_OnControlAdelante);
            Pbase.CajaTotalRegistros.Text = "";
            Pbase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Exportar, false);
            Pbase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Imprimir, false);
            // Attaches an empty handler, so the configuration button does nothing on this page.
            Pbase.ObtenerBarraBotones().btnConfiguracion_onClick += (k, l) => { };
            Pbase.ObtenerBarraBotones().btnEliminar_onClick += new EventHandler(ContraRecibos_btnEliminar_onClick);
            // Initial defaults are applied only after the host form reports it is complete,
            // because they depend on Principal's connection data.
            Pbase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
            Pbase.btnImprimir_onClick += new EventHandler(Pbase_btnImprimir_onClick);

            Pbase.AyudaPagina = "Ayuda06-15CuentasPorPagar-ContraRecibo.htm";
            
            // Choosing a company reloads the branches with a filter built by concatenation, for
            // example id 3 gives "entidad.Empresa.Id = 3". With exactly one branch it is selected
            // automatically and focus jumps to the folio. Otherwise the branch combo gets focus.
            cboEmpresas.ElementoSeleccionado += (x, y) => { cboSucursales.Recargar("entidad.Empresa.Id = " + cboEmpresas.SelectedId, (k, l) => { busy.IsBusy = false; if (cboSucursales.NumeroRegistros == 1) { cboSucursales.SelectedId = (Int32)cboSucursales.ObtenerPrimerId(); txtFolio.Foco(20); } else { cboSucursales.Foco(20); } }); };
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // The branch list depends on the company, so the company is set first. The branch id
            // is applied only inside the reload callback, once the list exists.
            cboEmpresas.SelectedId = Principal._datosConexion.idEmpresa;

            cboSucursales.Recargar("entidad.Empresa.Id = " + cboEmpresas.SelectedId, (k, l) =>
            {
                cboSucursales.SelectedId = Principal._datosConexion.idSucursal;
                buscarSiguienteFolio();
                busy.IsBusy = false;
                txtFolio.Foco(20);
            });
        }

        private void InicializarAP()
        {
            // A fresh empty receipt is shared between the capture control and the form binding.
            ctrlAP.Entidad = new ContraRecibo();
            LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
            ctrlAP.Busy = busy;
            ctrlAP.TipoEntidad = typeof(ContraRecibo);
            ctrlAP.TipoEntidadLista = typeof(ListaContraRecibo);
            ctrlAP.ControlFoco = "txtFolio";
            // The folio box is the key control, bound to the entity's Clave property.
            ctrlAP.ControlClave = "txtFolio";
            ctrlAP.PropiedadClave = "Clave";
            ctrlAP.AntesGrabarEntidad += new EventHandler(ctrlAP_AntesGrabarEntidad);
            // Lists the company and branch combos as "control,flag" pairs separated by "|".
            ctrlAP.SubClaves = "cboEmpresas,true|cboSucursales,true";
            ctrlAP.IdAnterior = 0;
            // After the control resolves the next key, focus moves to the supplier box.
            ctrlAP.ResultadoClaveSiguiente += (x, y) => { txtProveedor.Focus(); };
        }

        /// <summary>
        /// The capture control raises this before saving, and this page performs the server save
        /// itself.
        /// </summary>
        void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            if (_estaGrabando) return;
            GuardarActualizarContraRecibo();
        }

        #region Eventos de la barra de botones

        /// <summary>
        /// Deletes the current entity by Id. On success it re-runs the folio lookup. If the server
        /// then returns Id 0 for that folio, the form switches to a new blank receipt.
        /// </summary>
        private void ContraRecibos_btnEliminar_onClick(object sender, EventArgs e)
        {
            busy.IsBusy = true;
            Int64 id = ((ContraRecibo)(object)ctrlAP.Entidad).Id;
            var ajaxRequest = new AjaxRequest
                                  {
                                      Uri = "CuentasPorPagar/EliminarContraRecibo",
                                      Params = new Dictionary<String, Object>()
                                                   {
                                                       { "id", id },
                                                   },
                                      AjaxResponse = (s, a) =>
                                      {
                                          busy.IsBusy = false;
                                          // Backslashes in the raw response are turned into
                                          // forward slashes before the JSON is parsed.
                                          var r = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result.Replace("\\","/"));
                                          if (r.success)
                                          {
                                              buscarContraRecibo();
                                              busy.IsBusy = false;
                                          }
                                          else
                                              CajaAlerta.Mostrar(r.message, enumTipoAlerta.Error);
                                      }
                                  };
            ajaxRequest.Request();
        }

        /// <summary>
        /// Asks the server to build the report for the current Id. On success it opens the report
        /// viewer, otherwise it shows the server's message.
        /// </summary>
        private void Pbase_btnImprimir_onClick(object sender, EventArgs e)
        {
            busy.IsBusy = true;
            Int64 id = ((ContraRecibo)ctrlAP.Entidad).Id;
            var ajaxRequest = new AjaxRequest
            {
                Uri = "CuentasPorPagar/ImprimirContraRecibo",
                Params = new Dictionary<String, Object>()
                                                   {
                                                       { "id", id },
                                                   },
                AjaxResponse = (s, a) =>
                {
                    busy.IsBusy = false;
                    var r = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result.Replace("\\", "/"));
                    if (r.success)
                    {
                        Tools.AbrirVisualizadorReporte(true);
                    }
                    else
                        CajaAlerta.Mostrar(r.message, enumTipoAlerta.Error);
                }
            };
            ajaxRequest.Request();
        }

        #endregion

        /// <summary>
        /// Needs both a company and a branch. Each missing one only shows an information alert and
        /// no request is sent.
        /// </summary>
        private void buscarSiguienteFolio()
        {
            if (cboEmpresas.SelectedId == 0) { CajaAlerta.Mostrar("Debe Seleccionar la Empresa.", enumTipoAlerta.Informacion); return; }
            if (cboSucursales.SelectedId == 0) { CajaAlerta.Mostrar("Debe Seleccionar la Sucursal.", enumTipoAlerta.Informacion); return; }

            var ajaxRequest = new AjaxRequest
                                  {
                                      Uri = "CuentasPorPagar/buscarSiguienteFolio",
                                      Params = new Dictionary<String, Object>()
                                                   {
                                                       { "idEmpresa", cboEmpresas.SelectedId },
                                                       { "idSucursal", cboSucursales.SelectedId},
                                                   },
                                      AjaxResponse = (s, a) =>
                                      {
                                          busy.IsBusy = false;
                                          var r = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                                          if (r.success)
                                          {
                                              // On success the message field carries the folio
                                              // text itself, not encoded JSON.
                                              txtFolio.Text = r.message;
                                              ctrlAP.MostrarNuevo();
                                              Pbase.ObtenerBarraBotones().IsEnabled = true;
                                          }
                                          else// Error
                                          {
                                              CajaAlerta.Mostrar(r.message, enumTipoAlerta.Alerta);
                                          }
                                      }
                                  };
            ajaxRequest.Request();
            // Turned on right after the request is issued. The response callback turns it off.
            busy.IsBusy = true;
        }

        /// <summary>
        /// Sends the whole current receipt to the server. The grid rows are copied into Detalle,
        /// and the entity is serialized to JSON, Base64-encoded and posted as "contraRecibo". A
        /// successful reply carries the saved entity as Base64 JSON.
        /// </summary>
        private void GuardarActualizarContraRecibo()
        {
            var entidad = ComprobanteActual;
            // entidad is the same object that ComprobanteActual returns, so this detail list is
            // part of the JSON serialized below.
            entidad.Detalle = (ListaContraReciboDetalle)gridDetalle.ObtenerListaDatos();
            
            String empresaCodificada = Security.Base64Encode(JsonManager.ConvertObjectToJSON(ComprobanteActual));
            var ajaxRequest = new AjaxRequest
                                  {
                                      Uri = "CuentasPorPagar/GuardarActualizarContraRecibo",
                                      Params = new Dictionary<String,Object>()
                                                   {
                                                       {"contraRecibo", empresaCodificada},
                                                   },
                                      AjaxResponse = (s, a) =>
                                      {
                                          busy.IsBusy = false;
                                          // Reset on every response, success or error, so a later
                                          // save can proceed.
                                          _estaGrabando = false;

                                          var r = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                                          if (r.success)// Guardado exitoso
                                          {
                                              // The saved entity replaces the edited one, so
                                              // server-assigned values such as Id show up in the
                                              // form.
                                              var entidadGuardada = (ContraRecibo)JsonManager.ConvertJsonToObject(typeof(ContraRecibo), Security.Base64Decode(r.message)); ;
                                              ctrlAP.Entidad = entidadGuardada;
                                              // IdAnterior only advances when the server returned
                                              // a real Id. A zero Id leaves the previous value in
                                              // place.
                                              if (((ContraRecibo)(object)ctrlAP.Entidad).Id != 0)
                                                  ctrlAP.IdAnterior = ((ContraRecibo)(object)ctrlAP.Entidad).Id;
                                              LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                                              // Leaves edit mode and hides the new-record
                                              // indicator, then refreshes the record count.
                                              Barra.ModificarBarra(false);
                                              ctrlAP.OcultarNuevo();  
                                              ctrlAP.TotalRegistros();
                                              Pbase.ObtenerBarraBotones().IsEnabled = true;
                                          }
                                          else// Error
                                          {
                                              CajaAlerta.Mostrar(r.message, enumTipoAlerta.Alerta);
                                          }
                                      }
                                  };
            ajaxRequest.Request();
            busy.IsBusy = true;
            // Set only after the request is issued, which ties it to an actual pending save.
            _estaGrabando = true;
        }

        /// <summary>
        /// Looks up a receipt by company, branch and folio. Each missing input shows an alert and
        /// stops. For a missing folio the alert's callback focuses the branch combo.
        /// </summary>
        private void buscarContraRecibo()
        {
            if (cboEmpresas.SelectedId == 0) { CajaAlerta.Mostrar("Debe Seleccionar la Empresa.", enumTipoAlerta.Alerta, y => { cboEmpresas.Foco(2); }); return; }
            if (cboSucursales.SelectedId == 0) { CajaAlerta.Mostrar("Debe Seleccionar la Sucursal.", enumTipoAlerta.Alerta, y => { cboSucursales.Foco(2); }); return; }
            if (String.IsNullOrEmpty(txtFolio.Text)) { CajaAlerta.Mostrar("Debe indicar el Folio.", enumTipoAlerta.Alerta, y => { cboSucursales.Foco(2); }); return; }
            
            var ajaxRequest = new AjaxRequest
                                  {
                                      Uri = "CuentasPorPagar/buscarContraRecibo",
                                      Params = new Dictionary<String, Object>()
                                                   {
                                                       { "idEmpresa", cboEmpresas.SelectedId },
                                                       { "idSucursal", cboSucursales.SelectedId},
                                                       { "folio", txtFolio.Text},
                                                   },
                                      AjaxResponse = (s, a) =>
                                      {
                                          busy.IsBusy = false;
                                          var r = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                                          if (r.success)
                                          {
                                              ContraRecibo c = (ContraRecibo)JsonManager.ConvertJsonToObject(typeof(ContraRecibo), Security.Base64Decode(r.message));
                                              // An Id of 0 means no receipt has this folio. A new
                                              // one is built that keeps the current company,
                                              // branch and Clave and is dated now. The grid and
                                              // supplier fields are cleared and new mode is shown.
                                              if (c.Id == 0)
                                              {
                                                  c.Empresa = ComprobanteActual.Empresa;
                                                  c.Sucursal = ComprobanteActual.Sucursal;
                                                  c.Clave = ComprobanteActual.Clave;
                                                  c.Fecha = DateTime.Now;
                                                  LayoutRoot_Fuente.DataContext = c;
                                                  ctrlAP.Entidad = c;
                                                  gridDetalle.FuenteDatos = new ListaContraReciboDetalle();
                                                  txtProveedor.Foco(0);
                                                  txtProveedor.Text = "";
                                                  lblNombreProveedor.Text = "";
                                                  txtFecha.Fecha = DateTime.Now; 
                                                  ctrlAP.MostrarNuevo();
                                              }
                                              else
                                              {
                                                  // An existing receipt is loaded: its detail rows
                                                  // feed the grid, and the form is rebound to it.
                                                  ctrlAP.OcultarNuevo();  
                                                  ctrlAP.Entidad = c;
                                                  gridDetalle.FuenteDatos = ((ContraRecibo)(object)ctrlAP.Entidad).Detalle;
                                                  LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                                                  // A receipt can come back with no supplier. In that
                                                  // case the name label keeps its previous text.
                                                  if(c.Proveedor != null)
                                                      lblNombreProveedor.Text = c.Proveedor.Nombre;
                                              }
                                              Pbase.ObtenerBarraBotones().IsEnabled = true;
                                          }
                                          else// Error
                                          {
                                              CajaAlerta.Mostrar(r.message, enumTipoAlerta.Alerta);
                                          }
                                      }
                                  };
            ajaxRequest.Request();
            busy.IsBusy = true;
        }

        /// <summary>
        /// When leaving the supplier box forward, a non-empty key is looked up for the current
        /// company and branch. An empty box shows an alert and refocuses the box.
        /// </summary>
        void txtProveedor_OnControlAdelante(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(txtProveedor.Text))
            {
                busy.IsBusy = true; var a = new AjaxRequest
                {
                    Uri = "CuentasPorPagar/ObtenerInfoProveedor",
                    Params = new Dictionary<String, Object>()
                                       {
                                           { "idEmpresa", cboEmpresas.SelectedId },
                                           { "idSucursal", cboSucursales.SelectedId},
                                           { "clave", txtProveedor.Text},
                                       },
                    AjaxResponse = new UploadStringCompletedEventHandler((s, r) =>
                    {
                        busy.IsBusy = false;
                        // This endpoint's reply is parsed directly as a Proveedor, not as a
                        // ServerResult. An Id greater than 0 means a supplier was found. Anything
                        // else clears busy and leaves the form unchanged.
                        Proveedor prov = (Proveedor)JsonManager.ConvertJsonToObject(typeof(Proveedor), r.Result);
                        if (prov.Id > 0)
                        {
                            // Updates the entity's supplier, the cached key and id, and the name
                            // label together, then moves focus to the detail grid.
                            ComprobanteActual.Proveedor = new ProveedorDTO() { Id = prov.Id, Clave = prov.Clave, Nombre = prov.Nombre };
                            _idProveedor = prov.Id;
                            _claveProveedor = prov.Clave;
                            lblNombreProveedor.Text = prov.Nombre;
                            gridDetalle.Foco(100);
                        }
                    })
                };
                a.Request();
            }
            else
                CajaAlerta.Mostrar("Debe de indicar un Proveedor.", enumTipoAlerta.Informacion, y => { txtProveedor.Foco(1); });
        }
    }
}

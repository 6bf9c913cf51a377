/*
 * Runs a vehicle-exit screen. On it a SalidaVehiculo is created or loaded by folio, sales are
 * added to its detail by barcode or by search filters, and the exit is saved and printed through
 * AjaxRequest calls to Ventas endpoints. The constructor wires control events and focus chains,
 * and Salidas_Loaded wires the rest once and attaches to the host page's form-complete, save, new
 * and print events. The current exit lives in LayoutRoot_Fuente.DataContext, which the load paths
 * assign together with ctrlAP.Entidad. Remote reloads are nested in callbacks, so each combo is
 * refilled only after the combo it filters on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Base;
using SuperADMINISTRADOR.UI.Core.Enums;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Controls.Core;
using System.Windows.Browser;

namespace SuperADMINISTRADOR.UI.Ventas.ControlSalidaCaseta
{
    public partial class Salidas : PaginaBase
    {
        #region [ ---------- VARIABLES GLOBALES ---------- ]
        /// <summary>
        /// Becomes true on the first Loaded event. It keeps the one-time wiring in Salidas_Loaded
        /// from running again. It also gates the IdCargaVehiculo setter, so an id assigned before
        /// the page has loaded is only stored, not fetched.
        /// </summary>
        private bool _cargo;
        /// <summary>
        /// Set in the constructor when a positive load id is passed in. Imprimir then calls
        /// PaginaBase.Salir once the print request has answered, so a screen opened for a load
        /// closes after printing.
        /// </summary>
        private bool _cerrarAlImprimir;
        /// <summary>
        /// Sent as noGenerarSalidaPorVenta together with the load id in ObtenerCargaVehiculo. It
        /// comes from the constructor parameters or from the public property.
        /// </summary>
        private bool _noGenerarSalidasPorVenta;

        /// <summary>
        /// Pending load id. ObtenerCargaVehiculo requests it only when it is positive and then sets
        /// it back to 0 right after issuing the request. Each assignment is therefore fetched at
        /// most once.
        /// </summary>
        private long _idCargaVehiculo;
        #endregion
        //-----------------------------------------------------------------------------------------------------------------
        #region [ ---------- FUNCIONES ---------- ]
        private PaginaBase PaginaBase
        {
            // Each access repeats the parent lookup through AdministradorPersistencia.ObtenerPadre
            // and caches nothing. In this class the property name shadows the type name, so
            // expressions such as this.PaginaBase go through this lookup.
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }
        /// <summary>
        /// Finds the enclosing Home.Principal the same way. Its _datosConexion supplies the session
        /// company and branch ids used as defaults throughout, and its AbrirPantalla opens the
        /// catalog screens behind every hyperlink.
        /// </summary>
        private Home.Principal PaginaPrincipal { get { return (Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this); } }
        #endregion
        //-----------------------------------------------------------------------------------------------------------------
        #region [ ---------- PROPIEDADES ---------- ]
        public bool NoGenerarSalidasPorVenta
        {
            get { return _noGenerarSalidasPorVenta; }
            set { _noGenerarSalidasPorVenta = value; }
        }
        //-----------------------------------------------------------------------------------------------------------------
        public long IdCargaVehiculo
        {
            get
            {
                return _idCargaVehiculo;
            }
            set
            {
                _idCargaVehiculo = value;

                // A positive id assigned after the first Loaded event is fetched at once. Before
                // that, the id is only stored and is picked up by a later ObtenerCargaVehiculo
                // call, such as the one made after the first new folio is obtained.
                if (_idCargaVehiculo > 0 && _cargo)
                {
                    ObtenerCargaVehiculo();
                }
            }
        }
        #endregion
        //-----------------------------------------------------------------------------------------------------------------
        #region [ ---------- CONSTRUCTORES ---------- ]
        public Salidas(ParametrosVehiculo parametros = null)
        {
            InitializeComponent();

            Loaded += Salidas_Loaded;

            // Configures ctrlAP and hooks its events before the parameters are read. Nothing here
            // depends on the load id.
            InicializarAP();
            //------------------------------------------------------------
            _idCargaVehiculo = parametros == null ? 0 : parametros.IdCargaVehiculo;
            // Null parameters give a blank screen: load id 0 and the flag false.
            _noGenerarSalidasPorVenta = parametros == null ? false : parametros.NoGenerarSalidasPorVenta;

            // A screen opened for a specific load closes itself after printing. For example,
            // IdCargaVehiculo 15 sets _cerrarAlImprimir, while 0 leaves it false.
            if (_idCargaVehiculo > 0)
            { 
                _cerrarAlImprimir = true;
            }

            // The grid builds rows as DetalleSalidaVehiculo and lists as
            // ListaDetalleSalidaVehiculo. AgregarVenta, gridDetalle_ImagenCeldaClic and the save
            // path all cast the grid data to that list type.
            this.gridDetalle.TipoEntidadCaptura = typeof(DetalleSalidaVehiculo);
            this.gridDetalle.TipoEntidadCapturaLista = typeof(ListaDetalleSalidaVehiculo);
            this.gridDetalle.ImagenCeldaClic += this.gridDetalle_ImagenCeldaClic;

            // Generic information is edited in its own capture. AntesAbrirCaptura hands it the
            // current value, and Aceptar_Click writes the edited object back onto the entity.
            this.txtInformacionGenerica.Aceptar_Click += this.txtInformacionGenerica_Aceptar_Click;
            this.txtInformacionGenerica.AntesAbrirCaptura += this.txtInformacionGenerica_AntesAbrirCaptura;
            //------------------------------------------------------------
            this.txtCodigoBarras.OnControlAdelante += this.txtCodigoBarras_OnControlAdelante;
            // Advancing out of the barcode box or the folio-search box adds a sale to the detail.
            // Advancing out of txtFolio looks up an existing exit by its folio.
            this.txtFolioBuscar.OnControlAdelante += this.txtFolioBuscar_OnControlAdelante;
            this.txtFolio.OnControlAdelante += (s, a) => { this.BuscarSalidVehiculoPorFolio(); };
            //------------------------------------------------------------
            this.cboEmpresas.Hipervinculo_onClick += (s, a) => { PaginaPrincipal.AbrirPantalla("Empresas", null, null, "", false, true); };
            // cboEmpresas/cboSucursales hold the exit's own company and branch, which scope
            // vehicles, drivers and the folio. cboEmpresa/cboSucursal/cboComprobante/cboSerie are
            // only the filters for the sale search.
            this.cboEmpresas.ElementoSeleccionado += this.cboEmpresas_ElementoSeleccionado;
            //------------------------------------------------------------
            this.cboEmpresa.ElementoSeleccionado += (s, a) =>
            {
                // Series depend on company, branch and voucher type, so choosing a search company
                // first empties the series list. It then reloads the search branches for that
                // company and moves focus to them once they arrive.
                this.cboSerie.ItemsSource = new ListaConsultaGenerica();
                //------------------------------------------------------------
                this.busy_salidas.IsBusy = true;
                // With company id 3, this filter becomes "entidad.Empresa.Id = 3".
                this.cboSucursal.Recargar("entidad.Empresa.Id = " + this.cboEmpresa.SelectedId,
                    (ss, aa) =>
                    {
                        this.busy_salidas.IsBusy = false;
                        this.cboSucursal.Foco();
                    });
            };
            //------------------------------------------------------------
            this.cboSucursal.ElementoSeleccionado += (s, a) =>
            {
                // Destinations are filtered by both the search company and the search branch. The
                // empty callback leaves the choice to the user.
                this.cboDestinosForaneos.Recargar("entidad.IdDestino.Empresa.Id = " + this.cboEmpresa.SelectedId + " and entidad.IdDestino.Clave.Id =  " + cboSucursal.SelectedId,
                   (ss, aa) =>
                   {
                   });
            };
            //------------------------------------------------------------
            this.cboSucursales.Hipervinculo_onClick += (s, a) => { PaginaPrincipal.AbrirPantalla("Sucursales", null, null, "", false, true); };
            //------------------------------------------------------------
            this.cboComprobante.ElementoSeleccionado += (s, a) =>
            {
                this.busy_salidas.IsBusy = true;
                // Series are filtered by all three search combos. For example, company 3, branch 5
                // and voucher 2 give "entidad.Empresa.Id = 3 and entidad.Sucursal.Id = 5 and
                // entidad.TipoComprobante.Id = 2".
                this.cboSerie.Recargar(string.Format("entidad.Empresa.Id = {0} and entidad.Sucursal.Id = {1} and entidad.TipoComprobante.Id = {2}", this.cboEmpresa.SelectedId, this.cboSucursal.SelectedId, this.cboComprobante.SelectedId),
                    (ss, aa) =>
                    {
                        this.busy_salidas.IsBusy = false;
                        //------------------------------------------------------------
                        this.cboSerie.Text = "";
                        //------------------------------------------------------------
                        ListaConsultaGenerica _lista = (ListaConsultaGenerica)cboSerie.ItemsSource;
                        // If no series come back, an error is shown and focus returns to the
                        // voucher combo. If exactly one comes back, it is selected and focus jumps
                        // to the folio search. If there are several, focus goes to the series
                        // combo so the user can choose.
                        if (_lista.Count == 0)
                        {
                            CajaAlerta.Mostrar("No se encontraron series.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (sss, aaa) => { this.cboComprobante.Foco(); });
                        }
                        else
                        {
                            if (_lista.Count == 1)
                            {
                                this.cboSerie.SelectedId = _lista[0].Id;
                                //------------------------------------------------------------
                                this.txtFolioBuscar.Foco();
                            }
                            else
                            {
                                this.cboSerie.Foco();   
                            }
                        }
                    });
                //------------------------------------------------------------
                this.txtCodigoBarras.Foco();
            };
            //------------------------------------------------------------
            this.cboAyudanteTres.ElementoSeleccionado += cboAyudanteTres_ElementoSeleccionado;
            //------------------------------------------------------------
            this.cboAyudanteDos.ElementoSeleccionado += cboAyudanteDos_ElementoSeleccionado;
            //------------------------------------------------------------
            this.cboAyudante.ElementoSeleccionado += cboAyudante_ElementoSeleccionado;
            //------------------------------------------------------------
            this.chkForanea.Click += (s, a) =>
            {
                // A click toggles the foreign fields and reloads destinations. Only after that
                // reload does focus move, to the destination combo when checked or to the date
                // otherwise.
                this.CambioCheckForanea(
                                        (ss, aa) =>
                                        {
                                            if (chkForanea.IsChecked)
                                            {
                                                cboDestinosForaneos.Foco(100);
                                            }
                                            else
                                            {
                                                txtFecha.Foco(100);
                                            }
                                        }
                                       );
            };
            //------------------------------------------------------------
            this.chkForanea.SelectedChange += (s, a) =>
            {
                // SelectedChange applies the same visibility toggle and destination reload without
                // moving focus.
                this.CambioCheckForanea();
            };
            //------------------------------------------------------------
            this.chkForanea.AntesEnviarSiguiente += (s, a) =>
            {
                // The next control is chosen at the moment the user moves forward. The hidden
                // foreign fields are skipped when the check is off.
                if (chkForanea.IsChecked)
                {
                    chkForanea.ControlSiguiente = cboDestinosForaneos;
                }
                else
                {
                    chkForanea.ControlSiguiente = txtFecha;
                }
            };
            //------------------------------------------------------------
            this.cboDestinosForaneos.Hipervinculo_onClick += (s, a) => { PaginaPrincipal.AbrirPantalla("Destinos Foráneos", null, null, "", false, true); };
            //------------------------------------------------------------
            this.cboDestinosForaneos.ControlAnterior = chkForanea;
            // Fixed focus chain for the foreign block: check, destinations, budget, fuel, then
            // date. txtCombustible is shown or hidden only by CambioCheckForanea.
            this.cboDestinosForaneos.ControlSiguiente = txtPresupuesto;

            this.txtPresupuesto.ControlAnterior = cboDestinosForaneos;
            this.txtPresupuesto.ControlSiguiente = txtCombustible;

            this.txtCombustible.ControlAnterior = txtPresupuesto;
            this.txtCombustible.ControlSiguiente = txtFecha;
        }
        #endregion
        //-----------------------------------------------------------------------------------------------------------------
        #region [ ---------- EVENTOS ---------- ]
        private void Salidas_Loaded(object sender, RoutedEventArgs e)
        {
            // Later Loaded events skip this block, which would otherwise attach every handler a
            // second time. They only fetch any load id assigned since.
            if (!this._cargo)
            {
                // Busy stays on until the reload chains started by FormComplete lower it.
                this.busy_salidas.IsBusy = true;

                _cargo = true;

                // Changing the exit branch reloads vehicles, then drivers, both for the exit
                // company and branch. Only after both have arrived is a new folio requested.
                this.cboSucursales.ElementoSeleccionado += (s, a) =>
                {
                    this.busy_salidas.IsBusy = true;
                    this.cboVehiculo.Recargar(string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1}", this.cboEmpresas.SelectedId, this.cboSucursales.SelectedId),
                       (sss, aaa) =>
                       {
                           this.cboChofer.Recargar(string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1}", this.cboEmpresas.SelectedId, this.cboSucursales.SelectedId),
                                (_sss, _aaa) =>
                                 {
                                     // true makes BuscarFolioPorEmpresaSucursal build a brand-new
                                     // SalidaVehiculo instead of resetting the current one.
                                     this.BuscarFolioPorEmpresaSucursal(true);
                                 });
                       });
                };
                //------------------------------------------------------------
                this.linkEmpresa.Hipervinculo_onClick += (s, a) => { PaginaPrincipal.AbrirPantalla("Empresas", null, null, "", false, true); };
                //------------------------------------------------------------
                this.linkSucursal.Hipervinculo_onClick += (s, a) => { PaginaPrincipal.AbrirPantalla("Sucursales", null, null, "", false, true); };
                //------------------------------------------------------------
                this.linkComprobante.Hipervinculo_onClick +=
                    (s, a) =>
                    {
                        PaginaPrincipal.AbrirPantalla("Tipos de Comprobantes de VENTAS", null, null, "", false, true);
                    };
                //------------------------------------------------------------
                this.cboVehiculo.Hipervinculo_onClick += (s, a) => { PaginaPrincipal.AbrirPantalla("Vehículos", null, null, "", false, true); };
                //------------------------------------------------------------
                this.cboChofer.Hipervinculo_onClick += (s, a) => { PaginaPrincipal.AbrirPantalla("Personal", null, null, "", false, true); };
                //------------------------------------------------------------
                this.cboAyudante.Hipervinculo_onClick += (s, a) => { PaginaPrincipal.AbrirPantalla("Personal", null, null, "", false, true); };
                //------------------------------------------------------------
                this.cboAyudanteDos.Hipervinculo_onClick += (s, a) => { PaginaPrincipal.AbrirPantalla("Personal", null, null, "", false, true); };
                //------------------------------------------------------------
                this.cboAyudanteTres.Hipervinculo_onClick += (s, a) => { PaginaPrincipal.AbrirPantalla("Personal", null, null, "", false, true); };
                //------------------------------------------------------------
                this.PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);

                if (PaginaBase != null)
                {
                    // FormComplete starts the initial data load. The host bar's save and new
                    // buttons are routed to this page's handlers.
                    this.PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                    this.PaginaBase.AyudaPagina = "Ayuda02-10-3Ventas-Salida.htm";
                    this.PaginaBase.ObtenerBarraBotones().btnGrabar_onClick += this.Salidas_btnGrabar_onClick;
                    this.PaginaBase.ObtenerBarraBotones().btnNuevo_onClickNormal += this.Salidas_btnNuevo_onClickNormal;
                }
            }
            else
            {
                this.ObtenerCargaVehiculo();
            }
        }
        //-----------------------------------------------------------------------------------------------------------------
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Two reload chains start from the session company and branch and run side by side.
            // One serves the search-side branch combo, the other the exit-side branch combo.
            this.busy_salidas.IsBusy = true;
            //------------------------------------------------------------
            this.cboEmpresas.SelectedId = PaginaPrincipal._datosConexion.idEmpresa;
            // Search side: the session branch is selected once its list arrives. Focus then goes
            // to the barcode box, the search filters are re-enabled, busy is lowered and
            // destinations are reloaded for that pair.
            this.cboSucursal.Recargar("entidad.Empresa.Id = " + PaginaPrincipal._datosConexion.idEmpresa,
                                      (s, a) =>
                                      {
                                          cboSucursal.SelectedId = PaginaPrincipal._datosConexion.idSucursal;
                                          this.txtCodigoBarras.Foco(500);
                                          //------------------------------------------------------------
                                          this.cboEmpresa.IsEnabled = this.cboSucursal.IsEnabled = this.cboComprobante.IsEnabled = true;
                                          busy_salidas.IsBusy = false;
                                          this.cboDestinosForaneos.Recargar("entidad.IdDestino.Empresa.Id = " + this.cboEmpresa.SelectedId + " and entidad.IdDestino.Clave.Id =  " + this.cboSucursal.SelectedId);
                                      }
                                     );
            //------------------------------------------------------------
            this.cboSucursales.Recargar("entidad.Empresa.Id = " + PaginaPrincipal._datosConexion.idEmpresa,
                                    (ss, aa) =>
                                    {
                                        // Exit side: select the session branch and company, then
                                        // reload vehicles, then drivers, then request a new folio
                                        // with a fresh entity, and finally reload destinations for
                                        // the exit company and branch.
                                        this.cboSucursales.SelectedId = PaginaPrincipal._datosConexion.idSucursal;
                                        this.cboEmpresas.SelectedId = PaginaPrincipal._datosConexion.idEmpresa;
                                        //------------------------------------------------------------
                                        this.busy_salidas.IsBusy = true;
                                        this.cboVehiculo.Recargar(string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1}", this.cboEmpresas.SelectedId, this.cboSucursales.SelectedId),
                                           (sss, aaa) =>
                                           {
                                               this.cboChofer.Recargar(string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1}", this.cboEmpresas.SelectedId, this.cboSucursales.SelectedId),
                                                    (_sss, _aaa) =>
                                                     {
                                                         this.BuscarFolioPorEmpresaSucursal(true);

                                                         this.cboDestinosForaneos.Recargar("entidad.IdDestino.Empresa.Id = " + this.cboEmpresas.SelectedId + " and entidad.IdDestino.Clave.Id =  " + cboSucursales.SelectedId,
                                                                                           (ss2, aa2) =>
                                                                                           {
                                                                                           });

                                                     });
                                           });
                                    }
                                   );

            // Runs before either callback, so the search filters stay disabled while their lists
            // load. The search-side callback enables them again.
            this.cboEmpresa.IsEnabled = this.cboSucursal.IsEnabled = this.cboComprobante.IsEnabled = false;
            //CARGA DEL COMBOBOX DE LAS EMPRESAS DE ENTRADA
            this.cboEmpresa.SelectedId = PaginaPrincipal._datosConexion.idEmpresa;
        }
        //-----------------------------------------------------------------------------------------------------------------
        private void ObtenerCargaVehiculo()
        {
            // A load id of 0 or less means nothing is pending, and no request is sent.
            if (_idCargaVehiculo > 0)
            {
                this.busy_salidas.IsBusy = true;

                // The load id and the flag are posted to Ventas/ObtenerCargaVehiculoSalida.
                AjaxRequest peticion = new AjaxRequest();
                //------------------------------------------------------------
                peticion.Uri = "Ventas/ObtenerCargaVehiculoSalida";
                //------------------------------------------------------------
                peticion.Params = new Dictionary<string, object>()
                {
                    {"idCargaVehiculo", _idCargaVehiculo},
                    {"noGenerarSalidaPorVenta", _noGenerarSalidasPorVenta}
                };
                //------------------------------------------------------------
                peticion.AjaxResponse = (s, a) =>
                {
                    busy_salidas.IsBusy = false;
                    //------------------------------------------------------------
                    string[] resultado = a.Result.Split('|');
                    //------------------------------------------------------------
                    if (!bool.Parse(resultado[0]))
                    {
                        // The reply is split on '|'. When the first field parses as false, the
                        // second field is deserialized as the SalidaVehiculo to show. Otherwise
                        // the second field is shown as an information message. For example,
                        // "False|{...}" loads an exit and "True|text" displays text.
                        SalidaVehiculo _svResult = (SalidaVehiculo)JsonManager.ConvertJsonToObject(typeof(SalidaVehiculo), resultado[1]);
                        //------------------------------------------------------------
                        ctrlAP.Entidad = _svResult;
                        this.LayoutRoot_Fuente.DataContext = _svResult;
                        //------------------------------------------------------------
                        this.cboEmpresas.SelectedId = _svResult.Empresa.Id;
                        // The exit company is set first, then branches reload for it and the exit
                        // branch is selected. Vehicles and drivers then reload, and only after
                        // drivers arrive are the state, vehicle, detail and focus applied. This
                        // way the vehicle id is assigned after its list exists.
                        this.cboSucursales.Recargar("entidad.Empresa.Id = " + _svResult.Empresa.Id,
                                          (ss, aa) =>
                                          {
                                              this.cboSucursales.SelectedId = _svResult.Sucursal.Id;
                                              //------------------------------------------------------------
                                              this.cboVehiculo.Recargar(string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1}", _svResult.Empresa.Id, _svResult.Sucursal.Id),
                                              (sss, aaa) =>
                                              {
                                                  this.cboChofer.Recargar(string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1}", this.cboEmpresas.SelectedId, this.cboSucursales.SelectedId),
                                                  (_sss, _aaa) =>
                                                  {
                                                      this.AsignarEstadoSalida(_svResult);
                                                      this.cboVehiculo.SelectedId = _svResult.Vehiculo.Id;
                                                      this.gridDetalle.FuenteDatos = _svResult.Detalle;
                                                      this.cboChofer.Focus();
                                                  });
                                              });
                                              // Starts in the branch callback beside the
                                              // vehicle/driver chain, not after it. It filters by
                                              // the search-side combos.
                                              this.cboDestinosForaneos.Recargar("entidad.IdDestino.Empresa.Id = " + cboEmpresa.SelectedId + " and entidad.IdDestino.Clave.Id =  " + cboSucursal.SelectedId);
                                          }
                                         );
                    }
                    else
                    {
                        CajaAlerta.Mostrar(resultado[1], enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar);
                    }
                };
                //------------------------------------------------------------
                peticion.Request();
            }

            // Reset after the request is issued, not when the reply arrives. A later
            // ObtenerCargaVehiculo call therefore does nothing until a new id is set.
            _idCargaVehiculo = 0;
        }
        //-----------------------------------------------------------------------------------------------------------------
        private void cboAyudanteTres_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (this.cboAyudanteTres.SelectedId > 0)
            {
                // The three helper combos must hold different people. A positive id equal to
                // either sibling is rejected and cleared to 0. For example, with helpers 12 and 7
                // chosen, picking 12 in the third combo clears it. Id 0 is skipped, so several
                // helpers may stay empty.
                if (this.cboAyudanteTres.SelectedId == this.cboAyudanteDos.SelectedId || this.cboAyudanteTres.SelectedId == this.cboAyudante.SelectedId)
                {
                    CajaAlerta.Mostrar("No puede seleccionar el mismo ayudante.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar);
                    this.cboAyudanteTres.SelectedId = 0;
                }
            }
        }
        //-----------------------------------------------------------------------------------------------------------------
        private void cboAyudante_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (this.cboAyudante.SelectedId > 0)
            {
                // Same rule for the first helper, checked against the second and third.
                if (this.cboAyudante.SelectedId == this.cboAyudanteDos.SelectedId || this.cboAyudante.SelectedId == this.cboAyudanteTres.SelectedId)
                {
                    CajaAlerta.Mostrar("No puede seleccionar el mismo ayudante.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar);
                    this.cboAyudante.SelectedId = 0;
                }
            }
        }
        //-----------------------------------------------------------------------------------------------------------------
        private void cboAyudanteDos_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (this.cboAyudanteDos.SelectedId > 0)
            {
                // Same rule for the second helper, checked against the first and third.
                if (this.cboAyudanteDos.SelectedId == this.cboAyudante.SelectedId || this.cboAyudanteDos.SelectedId == this.cboAyudanteTres.SelectedId)
                {
                    CajaAlerta.Mostrar("No puede seleccionar el mismo ayudante.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar);
                    this.cboAyudanteDos.SelectedId = 0;
                }
            }
        }
        //-----------------------------------------------------------------------------------------------------------------
        private void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            // The branch filter uses the session company id from PaginaPrincipal, not the id
            // selected in cboEmpresas. Focus moves to the branch combo once the reload is done.
            this.cboSucursales.Recargar("entidad.Empresa.Id = " + PaginaPrincipal._datosConexion.idEmpresa,
                (ss, aa) =>
                {
                    this.cboSucursales.Foco();
                }
            );
        }
        //-----------------------------------------------------------------------------------------------------------------
        private void Salidas_btnGrabar_onClick(object sender, EventArgs e)
        {
            //INICIO - Validación de controles tabulados.
            if (Tools.ValidarControles(this.busy_salidas))
            {
                // A Terminado exit cannot be saved. The alert is shown, ModificarBarra(false) is
                // applied and the handler returns before anything is serialized.
                if (((SalidaVehiculo)this.LayoutRoot_Fuente.DataContext).Estado == (int)enumEstadoSalida.Terminado)
                {
                    CajaAlerta.Mostrar("No se puede modificar una Salida con estado Terminado.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar);
                    PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                    return;
                }
                SalidaVehiculo _sv = (SalidaVehiculo)this.LayoutRoot_Fuente.DataContext;
                // The grid's current list is copied into the entity, so the rows added and removed
                // in the grid are what gets sent.
                _sv.Detalle = this.gridDetalle.ObtenerListaDatos();
                ((SalidaVehiculo)this.LayoutRoot_Fuente.DataContext).FechayHora = DateTime.Now;
                // New exits (Id 0) are forced to Transito. Existing exits keep their state, and
                // FechayHora is stamped with the current time in both cases.
                if (((SalidaVehiculo)this.LayoutRoot_Fuente.DataContext).Id == 0)
                {
                    ((SalidaVehiculo)this.LayoutRoot_Fuente.DataContext).Estado = (int)enumEstadoSalida.Transito;
                }
                //INICIO - SERIALIZACIÓN DEL OBJETO
                string objetoJSON = JsonManager.ConvertObjectToJSON((SalidaVehiculo)this.LayoutRoot_Fuente.DataContext);
                //Se cambian los caracteres anormales.
                objetoJSON = objetoJSON.Replace(@"&", "_amp_").Replace(@"+", "_mas_");
                //FIN - SERIALIZACIÓN DEL OBJETO
                if (((SalidaVehiculo)this.LayoutRoot_Fuente.DataContext).Detalle.Count == 0)
                {
                    // This check runs after the entity was stamped and serialized. With no rows,
                    // no request is sent, but the time and state written above stay on the entity.
                    CajaAlerta.Mostrar("Debe de agregar un detalle.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (s, a) => this.txtCodigoBarras.Foco());
                }
                else
                {
                    this.busy_salidas.IsBusy = true;
                    AjaxRequest _request = new AjaxRequest();
                    _request.Uri = "Ventas/GrabarSalidaVehiculo";
                    // The serialized entity, with & and + swapped for placeholders, travels as the
                    // single strJson parameter.
                    _request.Params = new Dictionary<string, object>() { { "strJson", objetoJSON } };
                    _request.AjaxResponse = (s, a) =>
                    {
                        busy_salidas.IsBusy = false;
                        ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        // On success, ValorAnterior becomes "0" so BuscarSalidVehiculoPorFolio
                        // treats the folio as changed and reloads the saved exit. Printing runs
                        // only from that reload's callback, which fires only when the lookup finds
                        // the exit. A folio text of "0" would skip the lookup, and nothing would
                        // print.
                        if (result.success)
                        {
                            ctrlAP.TotalRegistros();
                            ctrlAP.OcultarNuevo();
                            this.PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                            this.txtFolio.ValorAnterior = "0";
                            this.BuscarSalidVehiculoPorFolio((ss, aa) => { this.Imprimir(); });
                        }
                        else
                        {
                            CajaAlerta.Mostrar(result.message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar);
                        }
                    };
                    _request.Request();
                }
            }
        }
        //-----------------------------------------------------------------------------------------------------------------
        private void txtFolioBuscar_OnControlAdelante(object sender, EventArgs e)
        {
            // The guard reads txtFolio, the exit's own folio, and the four search combos, while
            // the folio sent comes from txtFolioBuscar. long.Parse throws if txtFolio holds
            // non-numeric text.
            if (!string.IsNullOrEmpty(this.txtFolio.Text) && long.Parse(this.txtFolio.Text) > 0 && this.cboEmpresa.SelectedId > 0 && this.cboSucursal.SelectedId > 0 && this.cboComprobante.SelectedId > 0 && this.cboSerie.SelectedId > 0)
            {
                this.busy_salidas.IsBusy = true;
                AjaxRequest peticion = new AjaxRequest();

                peticion.Uri = "Ventas/ObtenerVentaRastreoPorParametros";
                // The series is sent as the combo's text, not its id. The other filters are sent
                // as ids.
                peticion.Params = new Dictionary<string, object>()
                {
                    {"idEmpresa", this.cboEmpresa.SelectedId},
                    {"idSucursal", this.cboSucursal.SelectedId},
                    {"idTipoComp", this.cboComprobante.SelectedId},
                    {"serie", this.cboSerie.Text},
                    {"folio", this.txtFolioBuscar.Text}
                };

                peticion.AjaxResponse = (s, a) =>
                {
                    this.busy_salidas.IsBusy = false;
                    ServerResult _result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    if (_result.success)
                    {
                        // A successful reply carries the sale as Base64-encoded JSON in message.
                        // It is decoded, deserialized to VentaBusqueda and added through
                        // AgregarVenta, and the search box is then cleared for the next folio.
                        VentaBusqueda _venta = (VentaBusqueda)JsonManager.ConvertJsonToObject(typeof(VentaBusqueda), Security.Base64Decode(_result.message));
                        AgregarVenta(_venta);

                        this.txtFolioBuscar.Text = "";
                        this.txtFolioBuscar.Foco();
                    }
                    else
                    {
                        // On failure the server message is shown, and focus returns to the search
                        // box when the alert closes.
                        CajaAlerta.Mostrar(_result.message, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => this.txtFolioBuscar.Foco());
                    }
                };

                peticion.Request();
            }
        }
        //-----------------------------------------------------------------------------------------------------------------
        private void txtCodigoBarras_OnControlAdelante(object sender, EventArgs e)
        {
            // Empty text does nothing. A value above 0 is looked up as a sale id, while 0 or a
            // negative value sends focus to the search company. long.Parse throws on non-numeric
            // text.
            if (!string.IsNullOrEmpty(this.txtCodigoBarras.Text))
            {
                if (long.Parse(this.txtCodigoBarras.Text) > 0)
                {
                    this.busy_salidas.IsBusy = true;
                    AjaxRequest peticion = new AjaxRequest();
                    //------------------------------------------------------------
                    peticion.Uri = "Ventas/ObtenerVentaRastreo";
                    //------------------------------------------------------------
                    peticion.Params = new Dictionary<string, object>()
                    {
                        {"id", this.txtCodigoBarras.Text}
                    };
                    //------------------------------------------------------------
                    peticion.AjaxResponse = (s, a) =>
                    {
                        this.busy_salidas.IsBusy = false;
                        //------------------------------------------------------------
                        ServerResult _result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        //------------------------------------------------------------
                        if (_result.success)
                        {
                            // Same decode path as the folio search: Base64 message, then JSON,
                            // then VentaBusqueda, then AgregarVenta. The barcode box is cleared
                            // for the next scan.
                            VentaBusqueda _venta = (VentaBusqueda)JsonManager.ConvertJsonToObject(typeof(VentaBusqueda), Security.Base64Decode(_result.message));
                            AgregarVenta(_venta);

                            this.txtCodigoBarras.Text = "";
                            this.txtCodigoBarras.Foco();
                        }
                        else
                        { 
                            // The server's failure message is shown, and focus goes back to the
                            // barcode box when the alert closes.
                            CajaAlerta.Mostrar(_result.message, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => this.txtCodigoBarras.Foco());
                        }
                    };
                    //------------------------------------------------------------
                    peticion.Request();
                }
                else
                {
                    //INICIO - 09/05/2014 - Posiciona el foco en cboEmpresa si no ingrsó ningún valor
                    this.cboEmpresa.Foco();
                    //FIN - 09/05/2014
                }
            }
        }
        //-----------------------------------------------------------------------------------------------------------------
        private void txtInformacionGenerica_AntesAbrirCaptura(object sender, EventArgs e)
        {
            // The capture receives the current entity's InformacionGenerica, or a new empty one
            // when it is null. It also receives the host button bar and ctrlAP.
            this.txtInformacionGenerica.EntidadInformacionGenerica = ((SalidaVehiculo)this.LayoutRoot_Fuente.DataContext).InformacionGenerica;
            //------------------------------------------------------------
            if (((SalidaVehiculo)this.LayoutRoot_Fuente.DataContext).InformacionGenerica == null)
            {
                this.txtInformacionGenerica.EntidadInformacionGenerica = new InformacionGenerica();
            }
            //------------------------------------------------------------
            this.txtInformacionGenerica.Barra = PaginaBase.ObtenerBarraBotones();
            this.txtInformacionGenerica.Ap = ctrlAP;
        }
        //-----------------------------------------------------------------------------------------------------------------
        private void txtInformacionGenerica_Aceptar_Click(object sender, EventArgs e)
        {
            ((SalidaVehiculo)this.ctrlAP.Entidad).InformacionGenerica = (InformacionGenerica)sender;
        }
        //-----------------------------------------------------------------------------------------------------------------
        private void Salidas_btnNuevo_onClickNormal(object sender, EventArgs e)
        {
            this.busy_salidas.IsBusy = true;
            // The sender is passed straight through, and BuscarFolioPorEmpresaSucursal casts it to
            // bool. It must therefore be a boxed bool: true builds a fresh entity, false resets
            // the current one.
            BuscarFolioPorEmpresaSucursal(sender);
        }
        //------------------------------------------------------------------------------------------------------------------------
        private void BuscarFolioPorEmpresaSucursal(object sender)
        {
            // Puts ctrlAP into new mode and refreshes its totals, then requests the next folio.
            // Everything else happens in the callback, whose sender is the raw reply text holding
            // that folio.
            ctrlAP.MostrarNuevo();
            ctrlAP.TotalRegistros();
            //------------------------------------------------------------
            ObtenerFolioSalida((s, a) =>
            {
                // Both branches clear vehicle, driver and first helper. The second and third
                // helpers keep their values.
                this.cboVehiculo.SelectedId = 0;
                this.cboChofer.SelectedId = 0;
                this.cboAyudante.SelectedId = 0;
                //------------------------------------------------------------
                this.busy_salidas.IsBusy = false;
                //------------------------------------------------------------
                if ((bool)sender)
                {
                    // true: a brand-new SalidaVehiculo for the exit company and branch. Each id
                    // falls back to the session id when its combo has no selection (0). For
                    // example, cboEmpresas 0 with session company 4 gives Empresa.Id 4.
                    ctrlAP.Entidad = new SalidaVehiculo
                    {
                        Empresa = new EmpresaDTO() { Id = this.cboEmpresas.SelectedId > 0 ? this.cboEmpresas.SelectedId : PaginaPrincipal._datosConexion.idEmpresa },
                        Sucursal = new SucursalDTO() { Id = this.cboSucursales.SelectedId > 0 ? this.cboSucursales.SelectedId : PaginaPrincipal._datosConexion.idSucursal }
                    };
                    this.LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                    ((SalidaVehiculo)this.LayoutRoot_Fuente.DataContext).Estado = (int)enumEstadoSalida.Transito;
                    this.AsignarEstadoSalida((SalidaVehiculo)this.LayoutRoot_Fuente.DataContext);
                    //------------------------------------------------------------
                    this.gridDetalle.FuenteDatos = new ListaDetalleSalidaVehiculo();
                    //------------------------------------------------------------
                    this.txtFolio.Text = s.ToString();
                    this.txtFecha.Fecha = DateTime.Now;
                    this.txtHora.Hora = DateTime.Now;
                    // Setting ValorAnterior to the new folio means that leaving txtFolio unchanged
                    // does not trigger a server lookup.
                    this.txtFolio.ValorAnterior = s.ToString(); ;
                    //------------------------------------------------------------
                    this.cboVehiculo.Foco();
                    //------------------------------------------------------------
                    CambioCheckForanea();
                    // Any pending load id is requested last, so its reply replaces this blank
                    // entity.
                    ObtenerCargaVehiculo();
                }
                else
                {
                    ((SalidaVehiculo)ctrlAP.Entidad).Empresa = new EmpresaDTO() { Id = this.cboEmpresas.SelectedId > 0 ? this.cboEmpresas.SelectedId : PaginaPrincipal._datosConexion.idEmpresa };
                    ((SalidaVehiculo)ctrlAP.Entidad).Sucursal = new SucursalDTO() { Id = this.cboSucursales.SelectedId > 0 ? this.cboSucursales.SelectedId : PaginaPrincipal._datosConexion.idSucursal };
                    ((SalidaVehiculo)this.LayoutRoot_Fuente.DataContext).Id = 0;
                    ((SalidaVehiculo)this.LayoutRoot_Fuente.DataContext).Estado = (int)enumEstadoSalida.Transito;
                    // false: the current entity is kept but rebound to the company and branch,
                    // given Id 0 and Transito. The save path then treats it as new. Unlike the
                    // true branch, date, time and ValorAnterior are not reset and no pending load
                    // is fetched.
                    this.AsignarEstadoSalida((SalidaVehiculo)this.LayoutRoot_Fuente.DataContext);
                    //------------------------------------------------------------
                    this.gridDetalle.FuenteDatos = new ListaDetalleSalidaVehiculo();
                    //------------------------------------------------------------
                    this.txtNumeroRegistros.Text = "0";
                    //------------------------------------------------------------
                    this.txtFolio.Text = s.ToString();
                    //------------------------------------------------------------
                    this.txtCodigoBarras.Foco();
                    //------------------------------------------------------------
                    CambioCheckForanea();
                }
            });
            //------------------------------------------------------------
        }
        //-----------------------------------------------------------------------------------------------------------------
        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            this.Imprimir();
        }
        //-----------------------------------------------------------------------------------------------------------------
        private void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            // Refreshes totals and binds ctrlAP's current entity to the screen before deciding
            // whether it is a stored exit.
            this.ctrlAP.TotalRegistros();
            //------------------------------------------------------------
            this.LayoutRoot_Fuente.DataContext = ((SalidaVehiculo)ctrlAP.Entidad);
            //------------------------------------------------------------
            //INICIO - 18/05/2014 - Hacer mas funcional la pantalla cuado se haga una alta rápida. 
            if (((SalidaVehiculo)this.LayoutRoot_Fuente.DataContext).Id == 0)
            {
                // Id 0 means ctrlAP returned no stored exit. After branches and vehicles reload,
                // the screen becomes a fresh Transito exit for the session company and branch.
                this.cboEmpresas.SelectedId = PaginaPrincipal._datosConexion.idEmpresa;
                this.cboSucursales.Recargar("entidad.Empresa.Id = " + PaginaPrincipal._datosConexion.idEmpresa, (ss, aa) =>
                {
                    this.cboVehiculo.Recargar(string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1}", this.cboEmpresas.SelectedId, this.cboSucursales.SelectedId),
                       (sss, aaa) =>
                       {
                           // The branch is selected only after the vehicle reload, and the
                           // entity's company, branch and state are then overwritten with the
                           // session values.
                           this.cboSucursales.SelectedId = PaginaPrincipal._datosConexion.idSucursal;
                           ((SalidaVehiculo)this.ctrlAP.Entidad).Empresa = new EmpresaDTO() { Id = PaginaPrincipal._datosConexion.idEmpresa };
                           ((SalidaVehiculo)this.ctrlAP.Entidad).Sucursal = new SucursalDTO() { Id = PaginaPrincipal._datosConexion.idSucursal };
                           ((SalidaVehiculo)this.ctrlAP.Entidad).Estado = (int)enumEstadoSalida.Transito;
                           this.cboVehiculo.Foco();
                           this.txtFecha.Fecha = DateTime.Now;
                           this.txtHora.Hora = DateTime.Now;
                           this.AsignarEstadoSalida((SalidaVehiculo)this.ctrlAP.Entidad);
                           this.gridDetalle.FuenteDatos = new ListaDetalleSalidaVehiculo();
                           this.txtNumeroRegistros.Text = "0";
                           //------------------------------------------------------------
                           this.cboDestinosForaneos.Recargar("entidad.IdDestino.Empresa.Id = " + this.cboEmpresa.SelectedId + " and entidad.IdDestino.Clave.Id =  " + cboSucursal.SelectedId);
                           //------------------------------------------------------------
                           this.ObtenerCargaVehiculo();
                       });
                });
                // Returns early so the time, state and detail code below, which needs a stored
                // exit, does not run for a blank one.
                return;
            }
            else
            {
                // The load request is only issued here. Its reply arrives later and, when it
                // carries an exit, replaces what the lines below bind.
                this.ObtenerCargaVehiculo();
            }
            //FIN - 18/05/2014
            //------------------------------------------------------------
            this.txtHora.Hora = ((SalidaVehiculo)this.ctrlAP.Entidad).FechayHora;
            this.AsignarEstadoSalida((SalidaVehiculo)this.ctrlAP.Entidad);
            //------------------------------------------------------------
            this.gridDetalle.FuenteDatos = ((SalidaVehiculo)this.ctrlAP.Entidad).Detalle;
            this.AsignarEstadoSalida((SalidaVehiculo)this.ctrlAP.Entidad);
            //------------------------------------------------------------
            this.txtNumeroRegistros.Text = ((SalidaVehiculo)this.ctrlAP.Entidad).Detalle.Count.ToString();
        }
        //-----------------------------------------------------------------------------------------------------------------
        private void gridDetalle_ImagenCeldaClic(object sender, EventArgs e)
        {
            // Rows can only be removed while the exit is Transito or Abierto. Otherwise the click
            // is ignored.
            if (((SalidaVehiculo)this.LayoutRoot_Fuente.DataContext).Estado == (int)enumEstadoSalida.Transito || ((SalidaVehiculo)this.LayoutRoot_Fuente.DataContext).Estado == (int)enumEstadoSalida.Abierto)
            {
                // The sender is an object array whose first item is the clicked row's 1-based
                // position. Clicking the first row gives 1 and removes index 0.
                int itemSeleccionado = (int)((object[])sender)[0];
                ListaDetalleSalidaVehiculo _detSVeh = (ListaDetalleSalidaVehiculo)gridDetalle.ObtenerListaDatos();

                if (_detSVeh == null)
                    _detSVeh = new ListaDetalleSalidaVehiculo();

                _detSVeh.RemoveAt(itemSeleccionado - 1);
                this.txtNumeroRegistros.Text = _detSVeh.Count.ToString();
                //------------------------------------------------------------
                this.gridDetalle.FuenteDatos = _detSVeh;
                //------------------------------------------------------------
                this.txtCodigoBarras.Foco();
                // Focus returns to the barcode box and the bar is set with ModificarBarra(true),
                // the opposite of the false applied after a save.
                PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
            }
        }
        #endregion
        //-----------------------------------------------------------------------------------------------------------------
        private void CambioCheckForanea(EventHandler _callBack = null)
        {
            // The three foreign fields follow the check. AsignarEstadoSalida instead drives two of
            // them from the entity's SalidaForanea.
            this.cboDestinosForaneos.Visibility = chkForanea.IsChecked ? Visibility.Visible : Visibility.Collapsed;
            this.txtPresupuesto.Visibility = chkForanea.IsChecked ? Visibility.Visible : Visibility.Collapsed;
            this.txtCombustible.Visibility = chkForanea.IsChecked ? Visibility.Visible : Visibility.Collapsed;

            // Destinations reload on every call. The optional callback runs only after that
            // reload, which lets the click handler move focus afterwards.
            this.cboDestinosForaneos.Recargar("entidad.IdDestino.Empresa.Id = " + cboEmpresa.SelectedId + " and entidad.IdDestino.Clave.Id =  " + cboSucursal.SelectedId,
                   (ss, aa) =>
                   {
                       if (_callBack != null)
                           _callBack(this, new EventArgs());
                   });
        }
        //-----------------------------------------------------------------------------------------------------------------
        private void Imprimir()
        {
            // Only stored exits (Id > 0) print. The id is posted to
            // GuardarParametrosSalidaVehiculo first, and the report viewer opens in the reply.
            if (((SalidaVehiculo)this.LayoutRoot_Fuente.DataContext).Id > 0)
            {
                this.busy_salidas.IsBusy = true;
                AjaxRequest _request = new AjaxRequest();
                _request.Uri = "Ventas/GuardarParametrosSalidaVehiculo";
                _request.Params = new Dictionary<string, object>() { { "idSalida", ((SalidaVehiculo)this.LayoutRoot_Fuente.DataContext).Id } };
                _request.AjaxResponse = (x, y) =>
                                        {
                                            Tools.AbrirVisualizadorReporte(true);
                                            busy_salidas.IsBusy = false;
                                            // Only screens opened with a positive load id leave
                                            // the page after printing.
                                            if (this._cerrarAlImprimir)
                                                this.PaginaBase.Salir();
                                        };
                _request.Request();
            }
            else
            {
                CajaAlerta.Mostrar("Primero debe grabar la Salida.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar);
            }
        }
        //-----------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Método que establece los elementos de la pantalla de acuerdo al estado de la salida
        /// </summary>
        /// <param name="salida">Salida de vehículo</param>
        private void AsignarEstadoSalida(SalidaVehiculo salida)
        {
            //INICIO - Cambio de estado de la salida.
            if (salida.Estado == (int)enumEstadoSalida.Transito)
            {
                // Any state other than Transito, including Abierto, is labelled TERMINADO.
                this.lblEstado.Text = "TRÁNSITO";
            }
            else
            {
                this.lblEstado.Text = "TERMINADO";
            }

            // Vehicle, driver, helpers, mileage, date, time, detail, barcode, search filters, the
            // foreign check, destinations and budget are all enabled only in Transito.
            this.cboVehiculo.IsEnabled = salida.Estado == (int)enumEstadoSalida.Transito;
            this.cboChofer.IsEnabled = salida.Estado == (int)enumEstadoSalida.Transito;
            this.cboAyudante.IsEnabled = salida.Estado == (int)enumEstadoSalida.Transito;
            this.cboAyudanteDos.IsEnabled = salida.Estado == (int)enumEstadoSalida.Transito;
            this.cboAyudanteTres.IsEnabled = salida.Estado == (int)enumEstadoSalida.Transito;
            this.txtKilometraje.IsEnabled = salida.Estado == (int)enumEstadoSalida.Transito;
            this.txtFecha.IsEnabled = salida.Estado == (int)enumEstadoSalida.Transito;
            this.txtHora.IsEnabled = salida.Estado == (int)enumEstadoSalida.Transito;
            this.gridDetalle.Habilitar = salida.Estado == (int)enumEstadoSalida.Transito;
            this.txtCodigoBarras.IsEnabled = salida.Estado == (int)enumEstadoSalida.Transito;
            this.cboEmpresa.IsEnabled = this.cboSucursal.IsEnabled = this.cboComprobante.IsEnabled = this.cboSerie.IsEnabled = this.txtFolioBuscar.IsEnabled = salida.Estado == (int)enumEstadoSalida.Transito;
            
            // Destination and budget visibility come from SalidaForanea. txtCombustible is left as
            // it was.
            this.cboDestinosForaneos.Visibility = salida.SalidaForanea ? Visibility.Visible : Visibility.Collapsed;
            this.txtPresupuesto.Visibility = salida.SalidaForanea ? Visibility.Visible : Visibility.Collapsed;
            if (salida.IdDestinoForaneoDetalle != null)
            {
                // The exit's own company and branch filter the destinations. The stored
                // destination id is selected only once that list arrives.
                this.cboDestinosForaneos.Recargar("entidad.IdDestino.Empresa.Id = " + salida.Empresa.Id + " and entidad.IdDestino.Clave.Id =  " + salida.Sucursal.Id,
                       (s, a) =>
                       {
                           this.cboDestinosForaneos.SelectedId = salida.IdDestinoForaneoDetalle.Id;
                       });
            }

            this.chkForanea.IsEnabled = salida.Estado == (int)enumEstadoSalida.Transito;
            this.cboDestinosForaneos.IsEnabled = salida.Estado == (int)enumEstadoSalida.Transito;
            this.txtPresupuesto.IsEnabled = salida.Estado == (int)enumEstadoSalida.Transito;
            //FIN - Cambio de estado de la salida.
        }
        //-----------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Método para obtener el folio de la siguiente salida por empresa y sucursal
        /// </summary>
        private void ObtenerFolioSalida(EventHandler callback)
        {
            // Posts the exit company and branch ids. The reply text is handed to the callback as
            // its sender, and callers call ToString on it to get the folio.
            new AjaxRequest
            {
                Uri = "Ventas/ObtenerFolioSalida",
                Params = new Dictionary<string, object>()
                {
                    { "idEmpresa",   this.cboEmpresas.SelectedId},
                    { "idSucursal",   this.cboSucursales.SelectedId}
                },
                AjaxResponse = (s, a) =>
                {
                    callback(a.Result, new EventArgs());
                }
            }.Request();
        }
        //-----------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Método para buscar la Salida por folio
        /// </summary>
        private void BuscarSalidVehiculoPorFolio(EventHandler cb = null)
        {
            // An empty folio shows the field's required-text alert and returns focus to it.
            if (!string.IsNullOrEmpty(this.txtFolio.Text))
            {
                // No request is sent when the folio equals ValorAnterior, the folio last loaded or
                // assigned. Re-leaving the field unchanged therefore does not reload.
                if (this.txtFolio.Text != this.txtFolio.ValorAnterior.ToString())
                {
                    this.busy_salidas.IsBusy = true;
                    AjaxRequest _request = new AjaxRequest();
                    _request.Uri = "Ventas/BuscarSalidaVehiculoPorFolio";
                    // The lookup is scoped to the exit company and branch combos.
                    _request.Params = new Dictionary<string, object>()
                    { 
                        { "folio", this.txtFolio.Text},
                        {"idEmpresa", this.cboEmpresas.SelectedId},
                        {"idSucursal", this.cboSucursales.SelectedId}
                    };
                    _request.AjaxResponse = (s, a) =>
                    {
                        this.busy_salidas.IsBusy = false;
                        // An empty reply means no exit has this folio. The screen becomes a new
                        // Transito exit that keeps the typed folio, bound to the session company
                        // and branch rather than the combos.
                        if (string.IsNullOrEmpty(a.Result))
                        {
                            this.cboVehiculo.SelectedId = 0;
                            this.cboChofer.SelectedId = 0;
                            this.cboAyudante.SelectedId = 0;
                            //------------------------------------------------------------
                            string Folio = this.txtFolio.Text;
                            ctrlAP.Entidad = new SalidaVehiculo { Empresa = new EmpresaDTO() { Id = PaginaPrincipal._datosConexion.idEmpresa }, Sucursal = new SucursalDTO() { Id = PaginaPrincipal._datosConexion.idSucursal } };
                            this.LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                            this.gridDetalle.FuenteDatos = new ListaDetalleSalidaVehiculo();
                            //------------------------------------------------------------
                            this.txtFolio.Text = Folio;
                            this.txtFecha.Fecha = DateTime.Now;
                            this.txtHora.Hora = DateTime.Now;
                            // ValorAnterior takes the typed folio, so the same folio is not looked
                            // up again.
                            this.txtFolio.ValorAnterior = Folio;
                            //------------------------------------------------------------
                            this.cboVehiculo.Foco();
                            this.ctrlAP.MostrarNuevo();
                            ((SalidaVehiculo)this.LayoutRoot_Fuente.DataContext).Estado = (int)enumEstadoSalida.Transito;
                            this.AsignarEstadoSalida((SalidaVehiculo)this.LayoutRoot_Fuente.DataContext);
                        }
                        else
                        {
                            //Convertir de JSON a SalidaVehiculo
                            SalidaVehiculo _sv = (SalidaVehiculo)JsonManager.ConvertJsonToObject(typeof(SalidaVehiculo), a.Result);
                            //------------------------------------------------------------
                            ctrlAP.Entidad = _sv;
                            // IdAnterior records the loaded id. The hour is written in 12-hour
                            // "hh:mm:ss" form, and FechayHora must have a value or .Value throws.
                            this.ctrlAP.IdAnterior = _sv.Id;
                            this.txtHora.Text = _sv.FechayHora.Value.ToString("hh:mm:ss"); 
                            this.LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                            this.gridDetalle.FuenteDatos = _sv.Detalle;
                            this.AsignarEstadoSalida(_sv);
                            this.txtNumeroRegistros.Text = _sv.Detalle.Count.ToString();
                            //------------------------------------------------------------
                            this.txtFolio.Foco();

                            // The callback runs only when an exit was found. This is how a save
                            // leads to printing.
                            if (cb != null)
                            {
                                cb(null, new EventArgs());
                            }
                        }
                    };
                    _request.Request();
                }
            }
            else
            {
                CajaAlerta.Mostrar(this.txtFolio.TextoObligatorio, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (s, a) => this.txtFolio.Foco());
            }
        }
        //-----------------------------------------------------------------------------------------------------------------
        private void AgregarVenta(VentaBusqueda v)
        {
            // Works on the grid's current list, creating an empty one if the grid has none.
            ListaDetalleSalidaVehiculo _detSVeh = (ListaDetalleSalidaVehiculo)gridDetalle.ObtenerListaDatos();

            if (_detSVeh == null)
                _detSVeh = new ListaDetalleSalidaVehiculo();

            // A sale already listed (same VentaDetalle.Id) is rejected. For example, scanning sale
            // 42 twice alerts on the second scan and clears the barcode box.
            if (_detSVeh.Where(P => P.VentaDetalle.Id == v.Id).Count() > 0)
            {
                string texto = "Ya agregó anteriormente el Comprobante a la lista.";

                CajaAlerta.Mostrar(texto, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (S, a) =>
                {
                    this.txtCodigoBarras.Text = "";
                    this.txtCodigoBarras.Foco();
                });
            }
            else
            {
                // The new row copies the sale's Total into TotalComprobante. The counter is
                // updated and the list is assigned back to the grid.
                _detSVeh.Add(new DetalleSalidaVehiculo { VentaDetalle = v, TotalComprobante = v.Total });
                this.txtNumeroRegistros.Text = _detSVeh.Count.ToString();
                this.gridDetalle.FuenteDatos = _detSVeh;
            }
        }
        //-----------------------------------------------------------------------------------------------------------------
        private void InicializarAP()
        {
            // Gives ctrlAP the screen's busy indicator, the entity and list types, and the control
            // to focus.
            this.ctrlAP.Busy = this.busy_salidas;
            this.ctrlAP.TipoEntidad = typeof(SalidaVehiculo);
            this.ctrlAP.TipoEntidadLista = typeof(ListaSalidaVehiculo);
            this.ctrlAP.ControlFoco = this.cboVehiculo.Name;
            this.ctrlAP.ControlClave = "";
            // Sub-keys name the exit company and branch combos, each followed by a flag as
            // written. Folio is the key property.
            this.ctrlAP.SubClaves = this.cboEmpresas.Name + ",false|" + this.cboSucursales.Name + ",true";
            this.ctrlAP.PropiedadClave = "Folio";
            //Asignación de eventos.
            this.ctrlAP.ResultadoObtenerBusquedaGenerica += new EventHandler((s, a) => { ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Salidas de Vehículos"); });
            this.ctrlAP.ResultadoClaveSiguiente += new EventHandler((s, a) => { this.cboVehiculo.Foco(); });
            this.ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);
            // Search results and deletions come back through the two handlers in this class.
            this.ctrlAP.ResultadoEliminar += new EventHandler(ctrlAP_ResultadoEliminar);
            this.ctrlAP.ControlValidarDuplicado = "";
        }
        //-----------------------------------------------------------------------------------------------------------------
        private void ctrlAP_ResultadoEliminar(object sender, EventArgs e)
        {
            // After a delete the detail is cleared and a new folio with a fresh entity is
            // requested. Busy is lowered in that request's callback.
            this.gridDetalle.FuenteDatos = new ListaDetalleSalidaVehiculo();
            //------------------------------------------------------------
            this.busy_salidas.IsBusy = true;
            BuscarFolioPorEmpresaSucursal(true);
        }
        //-----------------------------------------------------------------------------------------------------------------
    }
}

/*
 * Records a vehicle trip in a popup: departure with its load (tipo 1) or return of an existing
 * trip (tipo 2), with vehicle, driver, helper, odometer readings and a grid of extra articles. The
 * constructor stores the ids it is given, binds a blank record and locks fields by mode. After
 * Loaded, the request manager's FormComplete runs a chain of calls: select the company, reload the
 * branches, read the shared-catalog ids, fetch the last folio, fetch the vehicles, and then either
 * load a record or preselect the vehicle, driver and helper. Saving validates in
 * guardarSalidaEntrada, posts in guardarEntradaSalida and then requests the report in Imprimir.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Net;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Consultas;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Ventas.EntregasFlotilla
{
    public partial class PopupCargaEntregaRegresoVehiculo : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Raised after the popup closes, both on Cancel and when a save response arrives. It is
        /// invoked without a null check, so a handler must be attached before either can happen.
        /// </summary>
        public event EventHandler CerroVentana;

        /// <summary>
        /// Casts whatever LayoutRoot_Fuente holds as its DataContext. InicializarAP and a
        /// successful folio lookup set it, and each one rebinds the DataContext whenever
        /// ctrlAP.Entidad is replaced, so this property always reads the bound record.
        /// </summary>
        private SuperADMINISTRADOR.UI.Core.SalidaEntradaVehiculoCargaEntrega ComprobanteActual
        {
            get { return ((SuperADMINISTRADOR.UI.Core.SalidaEntradaVehiculoCargaEntrega)(LayoutRoot_Fuente.DataContext)); }
        }

        /// <summary>
        /// _tipo picks the mode: 1 is departure, 2 is return. The two ObtieneCatalogo ids are
        /// filled by VerificarComparteCatalogos. While both are zero, article searches filter by
        /// the selected company and branch.
        /// </summary>
        int _idEmpresa, _idSucursal, _idVehiculo, _idChofer, _idAyudante, _tipo, _ultimofolio, _idEmpresaObtieneCatalogo, _idSucursalObtieneCatalogo;
        /// <summary>
        /// _mascaraArticulo arrives asynchronously after Loaded; while it is empty, article keys
        /// are looked up as typed. _odometro is the departure reading given to the constructor.
        /// </summary>
        string _mascaraArticulo = "", _odometro = "";
        /// <summary>
        /// Filled by ObtenerVehiculos from the server's vehicle list for the selected company and
        /// branch.
        /// </summary>
        SuperADMINISTRADOR.UI.Core.ListaVehiculo _vehiculos;
        SuperADMINISTRADOR.UI.Core.SalidaEntradaVehiculoCargaEntrega salEntVehCarEntrada = new SuperADMINISTRADOR.UI.Core.SalidaEntradaVehiculoCargaEntrega();
        /// <summary>
        /// _buscarArticuloLostFocus is true while the F2 search dialog is open, so that a cell
        /// losing focus does not start a second key lookup. _buscarArticulof2 is false until a
        /// search pick has gone through BuscarArticulo once. It drops back to false after a
        /// not-found or retired lookup.
        /// </summary>
        bool _buscarArticuloLostFocus, _buscarArticulof2;
        /// <summary>
        /// Used here only to build the date-range part of the report parameters in Imprimir.
        /// </summary>
        ServiciosImpresionGenerica SIG = new ServiciosImpresionGenerica();
        /// <summary>
        /// Load total that each capacity difference is computed against. It is replaced by the
        /// loaded record's CargaTotal when a folio is found.
        /// </summary>
        decimal _totalCarga;
        /// <summary>
        /// Copied onto the record in tipo 1 saves only.
        /// </summary>
        long _idCargaVehiculo;
        /// <summary>
        /// When greater than zero, FormComplete loads this record instead of preselecting the
        /// combos. It is also sent with every folio lookup.
        /// </summary>
        int _idEntradaSalida;
        /// <summary>
        /// The optional arguments default to zero or empty, so a caller only has to pass the mode,
        /// company, branch and vehicle.
        /// </summary>
        public PopupCargaEntregaRegresoVehiculo(int tipo, int idEmpresa, int idSucursal, int idVehiculo, int idChofer = 0, int idAyudante = 0, decimal totalCarga = 0, long idCargaVehiculo = 0, int idEntradaSalida = 0, string odometro = "")
        {
            InitializeComponent();
            // Must run before the tipo branches, because the tipo 1 branch writes HoraSalida
            // through ComprobanteActual, which needs the DataContext that InicializarAP sets.
            InicializarAP();
            _tipo = tipo;
            _idCargaVehiculo = idCargaVehiculo;
            _odometro = odometro;
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            _idVehiculo = idVehiculo;
            _idChofer = idChofer;
            _idAyudante = idAyudante;
            _totalCarga = totalCarga;
            _idEntradaSalida = idEntradaSalida;

            // Shows the total with group separators and two decimals: 1234.5 becomes "1,234.50".
            // guardarEntradaSalida parses this text back into CargaTotal.
            lbltotalCarga.Text = totalCarga.ToString("#,##0.00");

            btnGuardar.Boton_Click += new EventHandler(btnGuardar_Boton_Click);
            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            // The Loaded handler starts the asynchronous load chain that fills the combos and the
            // folio.
            Loaded += new RoutedEventHandler(PopupDatosEntregaComprobante_Loaded);

            // The grid builds its rows as SalidaEntradaVehiculoCargaEntregaDetalle items inside
            // the matching list type, which is the type guardarEntradaSalida sends as Detalle.
            gridDetalle.TipoEntidadCaptura = typeof(SuperADMINISTRADOR.UI.Core.SalidaEntradaVehiculoCargaEntregaDetalle);
            gridDetalle.TipoEntidadCapturaLista = typeof(SuperADMINISTRADOR.UI.Core.ListaSalidaEntradaVehiculoCargaEntregaDetalle);
            // Key, edit and image-click events of the grid drive the article lookup and comment
            // editing below. Pressing forward in the folio and vehicle-key boxes starts a record
            // search.
            gridDetalle.EditorKeyDown += new KeyEventHandler(gridDetalle_EditorKeyDown);
            gridDetalle.InicioEdicion += new EventHandler(gridDetalle_InicioEdicion);
            gridDetalle.FinEdicionCelda += new EventHandler(gridDetalle_FinEdicionCelda);
            txtFolio.OnControlAdelante += new EventHandler(txtFolio_OnControlAdelante);
            txtClaveVehiculo.OnControlAdelante += new EventHandler(txtClaveVehiculo_OnControlAdelante);
            gridDetalle.ImagenCeldaClic += new EventHandler(gridDetalle_ImagenCeldaClic);

            // Departure mode: the entry fields, the exit date and time and the folio are locked.
            // The exit date is set to now, the odometer is prefilled and Cancel is hidden.
            if (tipo == 1)
            {
                btnCancelar.Visibility = Visibility.Collapsed;

                txtOdometroEntrada.IsEnabled = false;
                txtFechaEntrada.IsEnabled = false;
                txtHoraEntrada.IsEnabled = false;

                txtFechaSalida.IsEnabled = false;
                txtHoraSalida.IsEnabled = false;
                txtFolio.IsEnabled = false;
                txtFechaSalida.Fecha = DateTime.Now;

                gridDetalle.ProponerUltimoRenglon = false;

                // Works only because InicializarAP has already bound a blank record as the
                // DataContext.
                ComprobanteActual.HoraSalida = DateTime.Now;

                // The vehicle-key search box is hidden here, so only return mode can look a trip
                // up by vehicle key.
                txtClaveVehiculo.Visibility = Visibility.Collapsed;
                // The same value is written again in FormComplete after the 300 ms timer, when the
                // combos are preselected.
                txtOdometroSalida.Text = _odometro;
            }
            else if (tipo == 2)
            {
                // Return mode: only the folio (and the entry odometer, which is left enabled) can
                // be edited. The vehicle, driver, helper and exit data come from the loaded
                // record.
                txtFolio.IsEnabled = true;
                cboVehiculo.IsEnabled = false;
                cboChofer.IsEnabled = false;
                cboAyudante.IsEnabled = false;
                txtFechaEntrada.IsEnabled = false;
                txtHoraEntrada.IsEnabled = false;
                txtOdometroSalida.IsEnabled = false;
                txtFechaSalida.IsEnabled = false;
                txtHoraSalida.IsEnabled = false;

                gridDetalle.ProponerUltimoRenglon = false;
                // The grid is also told not to add rows automatically, so return mode edits only
                // the rows that were loaded.
                gridDetalle.AgregaRenglonAutomatico = false;
            }
        }

        /// <summary>
        /// Looks the trip up by vehicle key, with folio 0, within the selected company and branch.
        /// An empty box does nothing.
        /// </summary>
        void txtClaveVehiculo_OnControlAdelante(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtClaveVehiculo.Text))
                BuscarSalidaEntradaVehiculoPorFolio(cboEmpresas.SelectedId, cboSucursales.SelectedId, 0, int.Parse(txtClaveVehiculo.Text));
        }

        /// <summary>
        /// Binds a fresh, empty record and sets up ctrlAP with Folio as its key property and no
        /// previous id. ctrlAP.Entidad and LayoutRoot_Fuente.DataContext start out as the same
        /// object.
        /// </summary>
        private void InicializarAP()
        {
            ctrlAP.Entidad = new SuperADMINISTRADOR.UI.Core.SalidaEntradaVehiculoCargaEntrega();
            LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;

            ctrlAP.TipoEntidad = typeof(SuperADMINISTRADOR.UI.Core.SalidaEntradaVehiculoCargaEntrega);
            ctrlAP.TipoEntidadLista = typeof(SuperADMINISTRADOR.UI.Core.ListaSalidaEntradaVehiculoCargaEntrega);

            ctrlAP.ControlFoco = "txtProveedor";
            ctrlAP.PropiedadClave = "Folio";
            ctrlAP.IdAnterior = 0;
            ctrlAP.SubClaves = "cboEmpresa,true|cboSucursal,true|cboComprobante,false|cboSerie,false";
        }

        private void PopupDatosEntregaComprobante_Loaded(object sender, RoutedEventArgs e)
        {
            // The busy indicator stays on until FormComplete's chain ends, in either of its two
            // branches.
            busy_regreso_vehiculo.IsBusy = true;
            // The selection handler is attached on Loaded, not in the constructor, so later
            // choices of vehicle recompute the capacity difference.
            cboVehiculo.ElementoSeleccionado += new EventHandler(cboVehiculo_ElementoSeleccionado);

            // The callback's sender carries the mask text. Until it arrives, BuscarArticulo sends
            // keys unformatted.
            SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerMascaraCapturaClave(new EventHandler((mascara,aa) =>
            {
                _mascaraArticulo = mascara.ToString();
            }));

            // Everything that depends on server data starts from this event, in
            // RequestManager_FormComplete.
            PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
        }

        /// <summary>
        /// Extra holds the vehicle's capacity as text, as AgregarItemCombo stores it. The
        /// difference is capacity minus _totalCarga, shown in red when negative: capacity 1000 and
        /// load 1200 give "-200.00" in red.
        /// </summary>
        void cboVehiculo_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboVehiculo.SelectedItem != null)
            {
                var valor = ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboVehiculo.SelectedItem).Extra;

                if (!string.IsNullOrEmpty(valor))
                {
                    // "#,##0.##" drops trailing zeros, so 1500.50 shows as "1,500.5".
                    // guardarEntradaSalida parses this label back into Capacidad.
                    lblCapacidad.Text = decimal.Parse(valor).ToString("#,##0.##");
                    lbldiferencia.Text = (decimal.Parse(valor) - _totalCarga).ToString("#,##0.00");

                    

                    if (decimal.Parse(valor) - _totalCarga < 0)
                    {
                        lbldiferencia.Foreground = new SolidColorBrush(Colors.Red);
                    }
                    else
                    {
                        lbldiferencia.Foreground = new SolidColorBrush(Colors.Black);
                    }
                }
            }
        }

        /// <summary>
        /// Every step waits for the callback of the one before it, because each needs the company
        /// and branch selected earlier.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            cboEmpresas.SelectedId = _idEmpresa;
          
            // VerificarComparteCatalogos runs inside this callback, after the branch is selected,
            // because it reads the selected branch item's Extra text.
            cboSucursales.Recargar("entidad.Empresa.Id = " + _idEmpresa, new EventHandler((aa,ss) => 
            {
                cboSucursales.SelectedId = _idSucursal;
                VerificarComparteCatalogos();
                // Starts the detail grid with an empty list, so a new departure begins with no
                // article rows.
                gridDetalle.FuenteDatos = new SuperADMINISTRADOR.UI.Core.ListaSalidaEntradaVehiculoCargaEntregaDetalle();

                // Vehicles are fetched only after the folio, and the preselection below needs the
                // vehicle items to be in the combo already.
                ObtenerUltimoFolioSalidaEntradaVehiculo(new EventHandler((sas, asa) =>
                {
                    ObtenerVehiculos(new EventHandler((_s, _a) =>
                    {
                        // Loading by _idEntradaSalida passes zeros for company, branch, folio and
                        // key. The server lookup relies on the idEntradaSalida parameter that
                        // BuscarSalidaEntradaVehiculoPorFolio always adds.
                        if (_idEntradaSalida > 0)
                        {
                            BuscarSalidaEntradaVehiculoPorFolio(0, 0, 0, 0, new EventHandler((sss, aaa) =>
                            {
                                busy_regreso_vehiculo.IsBusy = false;
                                txtOdometroEntrada.Foco(0);
                            }));
                            // Skips the preselection, so the values read from the loaded record
                            // are not overwritten.
                            return;
                        }
                        // Waits 300 ms once, then assigns the ids that were passed to the
                        // constructor and shows capacity against load.
                        VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(300, new EventHandler((aaa,sss) =>
                            {
                                busy_regreso_vehiculo.IsBusy = false;
                                cboVehiculo.SelectedId = _idVehiculo;
                                cboChofer.SelectedId = _idChofer;
                                cboAyudante.SelectedId = _idAyudante;
                                txtOdometroSalida.Text = _odometro;

                                if (cboVehiculo.SelectedItem != null)
                                {
                                    // Only the first space-separated token of Extra is parsed.
                                    // With the capacity text that AgregarItemCombo stores, that is
                                    // the whole value: "850.5" against a load of 900 shows
                                    // "-49.50" in red.
                                    var valor = ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboVehiculo.SelectedItem).Extra.Split(' ')[0];

                                    lblCapacidad.Text = decimal.Parse(valor).ToString("#,##0.##");
                                    lbldiferencia.Text = (decimal.Parse(valor) - _totalCarga).ToString("#,##0.00");

                                    if (decimal.Parse(valor) - _totalCarga < 0)
                                    {
                                        lbldiferencia.Foreground = new SolidColorBrush(Colors.Red);
                                    }
                                    else
                                    {
                                        lbldiferencia.Foreground = new SolidColorBrush(Colors.Black);
                                    }
                                }

                                // Focus goes to the folio after the preselection.
                                txtFolio.Foco(100);
                            }));
                    }));
                }));
            }), null, "EmpresaVehiculo.Id,SucursalVehiculo.Id,CodigoCatalogoEmpresa.Id,CodigoCatalogoSucursal.Id");
        }

        /// <summary>
        /// Closes first, then notifies the owner with a null sender, which means no record was
        /// saved.
        /// </summary>
        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            Close();
            CerroVentana(null, null);
        }

        /// <summary>
        /// A vehicle and a driver must be chosen before validation goes on; the helper is optional.
        /// Each missing choice shows a warning, and its callback focuses the combo.
        /// </summary>
        private void btnGuardar_Boton_Click(object sender, EventArgs e)
        {
            if (cboVehiculo.SelectedId != 0)
            {
                if (cboChofer.SelectedId != 0)
                {
                    bool _continue = true;

                    if (_continue)
                    {
                        guardarSalidaEntrada(new EventHandler((aa, ss) =>
                            {
                                Close();
                                CerroVentana(ComprobanteActual, null);
                            }
                        ));
                    }
                }
                else
                {
                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de seleccionar un Chofer para poder guardar.", VelleLio.Silverlight.Controls.enumTipoAlerta.Precaucion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, new EventHandler((aa, ss) =>
                    {
                        cboChofer.Foco(1);
                    }));
                }
            }
            else
            {
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de seleccionar un vehiculo para poder guardar.", VelleLio.Silverlight.Controls.enumTipoAlerta.Precaucion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, new EventHandler((aa, ss) =>
                {
                    cboVehiculo.Foco(1);
                }));
            }

        }

        /// <summary>
        /// sender is an object array of row index then column index. Only column 7, the comment
        /// cell, reacts: it selects the row and opens the comment popup with the current text.
        /// </summary>
        private void gridDetalle_ImagenCeldaClic(object sender, EventArgs e)
        {
            int idColumna = int.Parse(((object[])sender)[1].ToString());
            int idRenglon = int.Parse(((object[])sender)[0].ToString());
            gridDetalle.ObtenerListaDatos();

            if (idColumna == 7)
            {
                gridDetalle.SeleccionarRenglon(idRenglon, false);
                SuperADMINISTRADOR.UI.Core.SalidaEntradaVehiculoCargaEntregaDetalle aaa = ((SuperADMINISTRADOR.UI.Core.SalidaEntradaVehiculoCargaEntregaDetalle)gridDetalle.ItemSeleccionado);
                PopupComentarioSalidaEntradaVehiculo popupComentario = new PopupComentarioSalidaEntradaVehiculo(aaa.Comentario);
                // The popup's sender is the new comment text, which is written both to the cell
                // label and to the selected detail item.
                popupComentario.CerrarComentarioTablero +=new EventHandler((s,a) =>
                    {
                        ((VelleLio.Silverlight.Controls.Etiqueta)gridDetalle.ObtenerControlColumna(7)).Text = s.ToString();
                        ((SuperADMINISTRADOR.UI.Core.SalidaEntradaVehiculoCargaEntregaDetalle)gridDetalle.ItemSeleccionado).Comentario = s.ToString();
                        // Setting the data source to the grid's current list again makes the grid
                        // show the changed comment.
                        gridDetalle.FuenteDatos = gridDetalle.ObtenerListaDatos();
                    });
                popupComentario.Show();
            }
        }

        /// <summary>
        /// Departure mode edits column 4 and return mode edits column 5. The other column is
        /// disabled each time a row edit starts.
        /// </summary>
        private void gridDetalle_InicioEdicion(object sender, EventArgs e)
        {
            if (_tipo == 1)
            {
                ((VelleLio.Silverlight.Controls.CajaTexto)gridDetalle.ObtenerControlColumna(4)).IsEnabled = true;
                ((VelleLio.Silverlight.Controls.CajaTexto)gridDetalle.ObtenerControlColumna(5)).IsEnabled = false;
            }
            else
            {
                ((VelleLio.Silverlight.Controls.CajaTexto)gridDetalle.ObtenerControlColumna(4)).IsEnabled = false;
                ((VelleLio.Silverlight.Controls.CajaTexto)gridDetalle.ObtenerControlColumna(5)).IsEnabled = true;
            }
        }

        /// <summary>
        /// sender is an object array of the editor then its column index as text. Column 1, the
        /// article key, starts the lookup; column 4 ends the row edit.
        /// </summary>
        private void gridDetalle_FinEdicionCelda(object sender, EventArgs e)
        {
            if (((object[])sender)[1].ToString() == "1")
            {
                VelleLio.Silverlight.Controls.CajaTexto editor = (VelleLio.Silverlight.Controls.CajaTexto)((object[])sender)[0];
                // Clearing the flag first means TerminoEditarCelda always runs its lookup here,
                // even if an F2 search left the flag set.
                _buscarArticuloLostFocus = false;

                TerminoEditarCelda(editor, int.Parse(((object[])sender)[1].ToString()));
            }

            if (((object[])sender)[1].ToString() == "4")
            {
                gridDetalle.FinalizarEdicionRenglon(false);
            }
        }

        /// <summary>
        /// sender is the boxed column index. F2 opens the article search only from column 1.
        /// </summary>
        private void gridDetalle_EditorKeyDown(object sender, KeyEventArgs e)
        {
            if (((int)sender).Equals(1) && ((Key)e.Key).Equals(Key.F2))
                ObtenerBusquedaArticulos((VelleLio.Silverlight.Controls.CajaTexto)gridDetalle.ObtenerControlColumna((int)sender));
        }

        /// <summary>
        /// Looks the trip up by folio within the selected company and branch, with vehicle key 0.
        /// An empty box does nothing.
        /// </summary>
        private void txtFolio_OnControlAdelante(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtFolio.Text))
                BuscarSalidaEntradaVehiculoPorFolio(cboEmpresas.SelectedId, cboSucursales.SelectedId, long.Parse(txtFolio.Text));
        }

        /// <summary>
        /// Only column 1 is handled. A key present starts BuscarArticulo. An empty key ends the
        /// edit without saving the row, but only when the selected row index is above 1.
        /// </summary>
        private void TerminoEditarCelda(VelleLio.Silverlight.Controls.CajaTexto editor, int indiceColumna)
        {
            int empresa = 0, sucursal = 0;

            switch (indiceColumna)
            {
                case 1://clave de articulo
                    if (!string.IsNullOrEmpty(editor.Text))
                    {

                        empresa = cboEmpresas.SelectedId;
                        sucursal = cboSucursales.SelectedId;
                        if (!_buscarArticuloLostFocus)
                        BuscarArticulo(empresa, sucursal, editor.Text);
                    }
                    else
                    {
                        if (gridDetalle.IndiceSeleccionado > 1)
                        {
                            if (!_buscarArticuloLostFocus)
                            gridDetalle.TerminarEdicion(false);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Opens the server-side article search. The filter uses the shared-catalog company and
        /// branch when either of them is nonzero: catalog ids 3 and 0 give " and (tblA.idEmpresa =
        /// 3 and tblA.idSucursal = 0)".
        /// </summary>
        private void ObtenerBusquedaArticulos(VelleLio.Silverlight.Controls.CajaTexto txtArticulo)
        {
            // Set for as long as the dialog is open. The pick and cancel callbacks clear it.
            _buscarArticuloLostFocus = true;

            string _where = "";
            // bandoo stays 0, so the sixth argument of the search call is false.
            int bandoo = 0;

            if (_idEmpresaObtieneCatalogo == 0 && _idSucursalObtieneCatalogo == 0)
            {
                _where = string.Format(" and (tblA.idEmpresa = {0} and tblA.idSucursal = {1})", cboEmpresas.SelectedId, cboSucursales.SelectedId);
            }
            else
            {
                _where = string.Format(" and (tblA.idEmpresa = {0} and tblA.idSucursal = {1})", _idEmpresaObtieneCatalogo, _idSucursalObtieneCatalogo);
            }
            
            // The sender is the chosen ArticuloServicio. A pick with an empty Clave changes
            // nothing in the row.
            EventHandler cbArticulo = new EventHandler((s, a) =>
            {
                _buscarArticuloLostFocus = false;

                var _art = ((SuperADMINISTRADOR.UI.Core.ArticuloServicio)s);

                if (!string.IsNullOrEmpty(_art.Clave))
                {
                    _buscarArticuloLostFocus = false;
                    // The first pick goes through BuscarArticulo, so the key mask and the retired
                    // check apply. Once the flag is true, later picks fill the row straight from
                    // the search result.
                    if (!_buscarArticulof2)
                    {
                        _buscarArticulof2 = true;
                        BuscarArticulo(cboEmpresas.SelectedId, cboSucursales.SelectedId, _art.Clave);
                        return;
                    }


                    ((VelleLio.Silverlight.Controls.CajaTexto)gridDetalle.ObtenerControlColumna(1)).Text = _art.Clave;
                    ((VelleLio.Silverlight.Controls.Etiqueta)gridDetalle.ObtenerControlColumna(2)).Text = _art.Nombre;
                    ((VelleLio.Silverlight.Controls.Etiqueta)gridDetalle.ObtenerControlColumna(3)).Text = _art.UnidadMedidaUno.Abreviacion;
                    // Creates the row's ArticuloDTO when it is missing, before Id, Clave and
                    // Nombre are set on it.
                    if (((SuperADMINISTRADOR.UI.Core.SalidaEntradaVehiculoCargaEntregaDetalle)gridDetalle.ItemSeleccionado).Articulo == null)
                        ((SuperADMINISTRADOR.UI.Core.SalidaEntradaVehiculoCargaEntregaDetalle)gridDetalle.ItemSeleccionado).Articulo = new SuperADMINISTRADOR.UI.Core.ArticuloDTO();
                    ((SuperADMINISTRADOR.UI.Core.SalidaEntradaVehiculoCargaEntregaDetalle)gridDetalle.ItemSeleccionado).Articulo.Id = _art.Id;
                    ((SuperADMINISTRADOR.UI.Core.SalidaEntradaVehiculoCargaEntregaDetalle)gridDetalle.ItemSeleccionado).Articulo.Clave = _art.Clave;
                    ((SuperADMINISTRADOR.UI.Core.SalidaEntradaVehiculoCargaEntregaDetalle)gridDetalle.ItemSeleccionado).Articulo.Nombre = _art.Nombre;
                }
            });

            // Cancelling clears the flag and returns focus to the key cell the search was opened
            // from.
            EventHandler BusquedaCancelada = new EventHandler((s, a) =>
            {
                _buscarArticuloLostFocus = false;
                txtArticulo.Foco(1);
            });

            // Pipe-separated search parameters: company 1 and branch 2 give "1|2|0|false| and
            // (tblA.idEmpresa = 1 and tblA.idSucursal = 2)".
            string searchParams = cboEmpresas.SelectedId + "|" + cboSucursales.SelectedId + "|0|false|" + _where;

            ServiciosArticulo.BusquedaGenericaSQL(cbArticulo, BusquedaCancelada,
                searchParams, false, txtArticulo.Valor, (bandoo == 0 ? false : true), cboEmpresas.SelectedId, cboSucursales.SelectedId);
        }

        /// <summary>
        /// Formats the key with the mask when one is loaded and writes the result back into column
        /// 1. It then asks the server for that article in the given company and branch.
        /// </summary>
        private void BuscarArticulo(int empresa, int sucursal, string articulo)
        {
            if (!string.IsNullOrEmpty(_mascaraArticulo))
            {
                articulo = SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ArmarClaveFromMascara(articulo, _mascaraArticulo);
                ((VelleLio.Silverlight.Controls.CajaTexto)gridDetalle.ObtenerControlColumna(1)).Text = articulo;
            }
            else
            {
                ((VelleLio.Silverlight.Controls.CajaTexto)gridDetalle.ObtenerControlColumna(1)).Text = articulo;
            }

            // An empty key sends no request.
            if (articulo != "")
            {
                AjaxRequest helper = new AjaxRequest();
                helper.Uri = "Inventarios/BuscarArticuloPorEmpresaSucursalSL";
                helper.Params = new Dictionary<string, object>();
                // "+" and "&" are replaced by text tokens before sending: "A+B&C" becomes
                // "A_mas_B_ampersam_C".
                helper.Params["clave"] = articulo.Replace("+", "_mas_").Replace("&", "_ampersam_");
                helper.Params["empresa"] = empresa;
                helper.Params["sucursal"] = sucursal;
                helper.Params["idCliente"] = 0;
                helper.Params["esTraspaso"] = false;
                helper.Params["tipo"] = 2;

                helper.AjaxResponse = new UploadStringCompletedEventHandler((s, a) =>
                {
                    // An empty response means the key was not found. The else branch then opens
                    // the search dialog on the key cell.
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        var articulos = (SuperADMINISTRADOR.UI.Core.ArticuloServicio)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ArticuloServicio), a.Result);
                        // A Baja value marks the article as retired. The row is filled only when
                        // Baja has no value, and the warning shows BajaRender.
                        if (!articulos.InformacionGenerica.Baja.HasValue)
                        {
                            ((VelleLio.Silverlight.Controls.CajaTexto)gridDetalle.ObtenerControlColumna(1)).Text = articulos.Clave;
                            ((VelleLio.Silverlight.Controls.Etiqueta)gridDetalle.ObtenerControlColumna(2)).Text = articulos.Nombre;
                            ((VelleLio.Silverlight.Controls.Etiqueta)gridDetalle.ObtenerControlColumna(3)).Text = articulos.UnidadMedidaUno.Abreviacion;
                            if (((SuperADMINISTRADOR.UI.Core.SalidaEntradaVehiculoCargaEntregaDetalle)gridDetalle.ItemSeleccionado).Articulo == null)
                                ((SuperADMINISTRADOR.UI.Core.SalidaEntradaVehiculoCargaEntregaDetalle)gridDetalle.ItemSeleccionado).Articulo = new SuperADMINISTRADOR.UI.Core.ArticuloDTO();
                            ((SuperADMINISTRADOR.UI.Core.SalidaEntradaVehiculoCargaEntregaDetalle)gridDetalle.ItemSeleccionado).Articulo.Id = articulos.Id;
                            ((SuperADMINISTRADOR.UI.Core.SalidaEntradaVehiculoCargaEntregaDetalle)gridDetalle.ItemSeleccionado).Articulo.Clave = articulos.Clave;
                            ((SuperADMINISTRADOR.UI.Core.SalidaEntradaVehiculoCargaEntregaDetalle)gridDetalle.ItemSeleccionado).Articulo.Nombre = articulos.Nombre;
                        }
                        else
                        {
                            // Reset so that the next search pick goes through BuscarArticulo
                            // again.
                            _buscarArticulof2 = false;
                            EventHandler falso = new EventHandler((sen, arg) =>
                            {
                                ((VelleLio.Silverlight.Controls.CajaTexto)gridDetalle.ObtenerControlColumna(1)).Foco(1);
                            });

                            VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("El Artículo no se puede usar, se dio de baja con fecha: " + articulos.InformacionGenerica.BajaRender, VelleLio.Silverlight.Controls.enumTipoAlerta.Precaucion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.AceptarCancelar, falso);
                        }
                    }
                    else
                    {
                        _buscarArticulof2 = false;
                        ObtenerBusquedaArticulos((VelleLio.Silverlight.Controls.CajaTexto)gridDetalle.ObtenerControlColumna(1));
                    }
                });

                helper.Request(null);
            }
        }

        /// <summary>
        /// Checks run in a fixed order: company, branch, folio, then the checks for the mode. Each
        /// failure shows a warning whose callback focuses the field at fault, then returns without
        /// saving.
        /// </summary>
        private void guardarSalidaEntrada(EventHandler cb)
        {
            bool _continue = true;
            if (cboEmpresas.SelectedId != 0)
            {
                if (cboSucursales.SelectedId != 0)
                {
                    if (!string.IsNullOrEmpty(txtFolio.Text))
                    {
                        if (_tipo == 1)
                        {
                            // IdCargaVehiculo is copied onto the record before the odometer
                            // checks, so it is set even if a check fails.
                            ComprobanteActual.IdCargaVehiculo = _idCargaVehiculo;
                            if (string.IsNullOrEmpty(txtOdometroSalida.Text))
                            {
                                EventHandler falso = new EventHandler((aa, ss) =>
                                {
                                    txtOdometroSalida.Foco(0);
                                });
                                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe capturar el Odometro del vehículo.", VelleLio.Silverlight.Controls.enumTipoAlerta.Precaucion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, falso, "", "_Aceptar", "_Si", "_No", "_Cancelar");
                                _continue = false;
                                return;
                            }
                            else
                            {
                                // A reading of zero or below is rejected: "0" and "-5" both fail.
                                if (decimal.Parse(txtOdometroSalida.Text) <= 0)
                                {
                                    EventHandler falso = new EventHandler((aa, ss) =>
                                    {
                                        txtOdometroSalida.Foco(0);
                                    });
                                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe capturar el Odometro del vehículo.", VelleLio.Silverlight.Controls.enumTipoAlerta.Precaucion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, falso, "", "_Aceptar", "_Si", "_No", "_Cancelar");
                                    _continue = false;
                                    return;
                                }
                            }
                        }
                        else if (_tipo == 2)
                        {
                            // Id is nonzero only after a successful folio lookup has rebound the
                            // record, so a return requires a found trip.
                            if (ComprobanteActual.Id == 0)
                            {
                                EventHandler falso = new EventHandler((aa, ss) =>
                                {
                                    txtFolio.Foco(0);
                                });
                                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Para regresar Vehículo debe de cargar un folio existente.", VelleLio.Silverlight.Controls.enumTipoAlerta.Precaucion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, falso, "", "_Aceptar", "_Si", "_No", "_Cancelar");
                                _continue = false;
                                return;
                            }

                            // When at least one reading is present, an exit reading above the
                            // entry reading is rejected: 12000 out and 11950 in fails, while equal
                            // readings pass. The "no odometer" warning shows only when both are
                            // empty.
                            if (!string.IsNullOrEmpty(txtOdometroSalida.Text) || !string.IsNullOrEmpty(txtOdometroEntrada.Text))
                            {
                                if (decimal.Parse(txtOdometroSalida.Text) > decimal.Parse(txtOdometroEntrada.Text))
                                {
                                    EventHandler falso = new EventHandler((aa, ss) =>
                                    {
                                        txtOdometroEntrada.Foco(0);
                                    });
                                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("El Odometro de Entrada no puede ser menor al de salida.", VelleLio.Silverlight.Controls.enumTipoAlerta.Precaucion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, falso, "", "_Aceptar", "_Si", "_No", "_Cancelar");
                                    _continue = false;
                                    return;
                                }
                            }
                            else
                            {
                                EventHandler falso = new EventHandler((aa, ss) =>
                                {
                                    txtOdometroEntrada.Foco(0);
                                });
                                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("No se asigno odometro.", VelleLio.Silverlight.Controls.enumTipoAlerta.Precaucion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, falso, "", "_Aceptar", "_Si", "_No", "_Cancelar");
                                _continue = false;
                                return;
                            }
                        }
            
                        if (_continue)
                        {
                            if (_tipo == 1)
                            {
                                // A departure with no article rows asks Yes/No. The callback's
                                // sender is the button pressed: Yes saves, any other button
                                // focuses the folio.
                                if (gridDetalle.ObtenerListaDatos().Count == 0)
                                {
                                    EventHandler sis = new EventHandler((ss, aa) =>
                                    {
                                        if ((VelleLio.Silverlight.Controls.enumTipoBotonAlerta)ss == VelleLio.Silverlight.Controls.enumTipoBotonAlerta.Si)
                                        {
                                            guardarEntradaSalida();
                                        }
                                        else
                                        {
                                            txtFolio.Foco(0);
                                        }
                                    });
                                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("No ha capturado Artículos Extras del viaje ¿Desea Continuar?", VelleLio.Silverlight.Controls.enumTipoAlerta.Precaucion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.SiNo, sis);
                                }
                                else
                                {
                                    guardarEntradaSalida();
                                }
                            }
                            else
                            {
                                guardarEntradaSalida();
                            }
                        }
                    }
                    else
                    {
                        EventHandler falso = new EventHandler((aa, ss) =>
                        {
                            txtFolio.Foco(0);
                        });
                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe asignar un folio", VelleLio.Silverlight.Controls.enumTipoAlerta.Precaucion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, falso, "", "_Aceptar", "_Si", "_No", "_Cancelar");
                    }
                }
                else
                {
                    EventHandler falso = new EventHandler((aa, ss) =>
                    {
                        cboSucursales.Foco(0);
                    });
                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe seleccionar La Sucursal", VelleLio.Silverlight.Controls.enumTipoAlerta.Precaucion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, falso, "", "_Aceptar", "_Si", "_No", "_Cancelar");
                }
            }
            else
            {
                EventHandler falso = new EventHandler((aa, ss) =>
                {
                    cboEmpresas.Foco(0);
                });
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe seleccionar La Empresa", VelleLio.Silverlight.Controls.enumTipoAlerta.Precaucion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, falso, "", "_Aceptar", "_Si", "_No", "_Cancelar");
            }
        }

        /// <summary>
        /// Copies the labels and grid onto the bound record, stamps the time, and posts the record
        /// as JSON passed through Base64Encode. The response text is handed to Imprimir as the
        /// saved id.
        /// </summary>
        private void guardarEntradaSalida()
        {
                if (!string.IsNullOrEmpty(lblCapacidad.Text))
                {
                    // Parses the formatted label back: "1,500.5" gives 1500.5 where the comma is
                    // the culture's group separator. An empty label gives 0.
                    ComprobanteActual.Capacidad = decimal.Parse(lblCapacidad.Text);
                }
                else
                {
                    ComprobanteActual.Capacidad = 0;
                }

                if (!string.IsNullOrEmpty(lbltotalCarga.Text))
                {
                    ComprobanteActual.CargaTotal = decimal.Parse(lbltotalCarga.Text);
                }
                else
                {
                    ComprobanteActual.CargaTotal = 0;
                }
                ComprobanteActual.Detalle = gridDetalle.ObtenerListaDatos();

                // An empty grid is sent as a null Detalle, not as an empty list.
                if(ComprobanteActual.Detalle.Count == 0)
                    ComprobanteActual.Detalle = null;

                // The time of the save replaces any exit or entry time already shown or loaded.
                // Departure sets the exit fields and return sets the entry fields.
                if (_tipo == 1)
                {
                    ComprobanteActual.FechaSalida = DateTime.Now;
                    ComprobanteActual.HoraSalida = DateTime.Now;
                }
                else
                {
                    ComprobanteActual.FechaEntrada = DateTime.Now;
                    ComprobanteActual.HoraEntrada = DateTime.Now;
                }

                AjaxRequest helper = new AjaxRequest();
                helper.Uri = "Ventas/GuardarSalidaEntradaVehiculoCargaEntrega";
                helper.Params = new Dictionary<string, object>();
                helper.Params["SalidaEntradaVehiculoCargaEntrega"] = VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(ComprobanteActual));
                helper.AjaxResponse = new UploadStringCompletedEventHandler((s, a) =>
                {
                    // Imprimir only starts its request. The popup closes and CerroVentana is
                    // raised with nulls without waiting for the report.
                    Imprimir(a.Result);
                    Close();
                    CerroVentana(null, null);
                });
                helper.Request(null);
        }

        /// <summary>
        /// Builds the pipe-separated report parameters: today's date in eight-digit yyyyMMdd form,
        /// the title, a filter on the saved id, the range from SIG and the mode. The server stores
        /// them, and only then is the report viewer opened.
        /// </summary>
        private void Imprimir(string id)
        {
            var titulo = "VERIFICADOR DE SALIDAS Y ENTRADAS DE VEHÍCULOS";
            var rm = SIG.ObtenerRangoFechas(DateTime.Now, DateTime.Now, 0, false);

            // The id is put into the filter as sent: a response of "57" gives " where sev.id in
            // (57)".
            var restriccion = string.Format(" where sev.id in ({0})", id);

            var   _parms = DateTime.Now.ToString("yyyyMMdd") + "|" + titulo + "|1|"  + restriccion + "|" + rm + "|" + DateTime.Now.ToString("yyyyMMdd") + "|1|1|" + _tipo;

            AjaxRequest helper = new AjaxRequest();
            helper.Uri = "Ventas/GuardarParametrosSalidasyEntradasVehiculoCargaEntrega";
            helper.Params = new Dictionary<string, object>();
            helper.Params["parametrosSL"] = _parms;
            helper.AjaxResponse = new UploadStringCompletedEventHandler((s, a) =>
            {
                
                // Opened only after the parameters are stored, so the viewer runs with this save's
                // filter.
                Tools.AbrirVisualizadorReporte(true);
            });
            helper.Request(null);
        }

        /// <summary>
        /// A found record (nonzero Id) replaces ctrlAP.Entidad and its bindings and fills the
        /// labels, grid and times. A zero Id clears the form, and in return mode it also warns that
        /// the folio is invalid.
        /// </summary>
        private void BuscarSalidaEntradaVehiculoPorFolio(int idEmpresa, int idSucursal, long folio, int claveVehiculo = 0, EventHandler cb = null)
        {
            AjaxRequest helper = new AjaxRequest();
            helper.Uri = "Ventas/BuscarSalidaEntradaVehiculoPorFolio";
            helper.Params = new Dictionary<string, object>();
            helper.Params["idEmpresa"] = idEmpresa;
            helper.Params["idSucursal"] = idSucursal;
            helper.Params["folio"] = folio;
            helper.Params["claveVehiculo"] = claveVehiculo;
            // Always included, which lets FormComplete load a record while passing zeros for
            // everything else.
            helper.Params["idEntradaSalida"] = _idEntradaSalida;




            helper.AjaxResponse = new UploadStringCompletedEventHandler((s, a) =>
            {
                var _sevce = (SuperADMINISTRADOR.UI.Core.SalidaEntradaVehiculoCargaEntrega)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.SalidaEntradaVehiculoCargaEntrega), a.Result);
                    if (_sevce.Id != 0)
                    {
                        ctrlAP.Entidad = _sevce;
                        ctrlAP.IdAnterior = _sevce.Id;
                        ctrlAP.OcultarNuevo();
                        // Rebinding is what makes ComprobanteActual, and so the save, refer to the
                        // loaded record.
                        LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                        lblCapacidad.Text = _sevce.Capacidad.ToString("#,##0.00");
                        lbltotalCarga.Text = _sevce.CargaTotal.ToString("#,##0.00");
                        lbldiferencia.Text = (_sevce.Capacidad - _sevce.CargaTotal).ToString("#,##0.00");

                        // Later vehicle changes then compare capacity with the loaded load, not
                        // with the one given to the constructor.
                        _totalCarga = _sevce.CargaTotal;
                        txtClaveVehiculo.Text = _sevce.Vehiculo.Clave.ToString();
                        txtFolio.Text = _sevce.Folio.ToString();

                        if (_sevce.Capacidad - _sevce.CargaTotal < 0)
                        {
                            lbldiferencia.Foreground = new SolidColorBrush(Colors.Red);
                        }
                        else
                        {
                            lbldiferencia.Foreground = new SolidColorBrush(Colors.Black);
                        }

                        // The grid is bound to the record's own Detail list.
                        gridDetalle.FuenteDatos = ((SuperADMINISTRADOR.UI.Core.SalidaEntradaVehiculoCargaEntrega)ctrlAP.Entidad).Detalle;

                        // The times are nullable and only filled in when present, shown in short
                        // time format.
                        if (((SuperADMINISTRADOR.UI.Core.SalidaEntradaVehiculoCargaEntrega)ctrlAP.Entidad).HoraSalida != null)
                        {
                            txtHoraSalida.Text = ((SuperADMINISTRADOR.UI.Core.SalidaEntradaVehiculoCargaEntrega)ctrlAP.Entidad).HoraSalida.Value.ToShortTimeString();
                        }
                        if (((SuperADMINISTRADOR.UI.Core.SalidaEntradaVehiculoCargaEntrega)ctrlAP.Entidad).HoraEntrada != null)
                        {
                            txtHoraEntrada.Text = ((SuperADMINISTRADOR.UI.Core.SalidaEntradaVehiculoCargaEntrega)ctrlAP.Entidad).HoraEntrada.Value.ToShortTimeString();
                        }
                    }
                    else
                    {
                        // Clears the form fields and the detail grid.
                        LimpiarEntidad();

                        if(_tipo == 2)
                        {
                            EventHandler falso = new EventHandler((aa, ss) =>
                            {
                                txtFolio.Foco(0);
                            });
                            VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Folio invalido Favor de capturar el correcto.", VelleLio.Silverlight.Controls.enumTipoAlerta.Precaucion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, falso, "", "_Aceptar", "_Si", "_No", "_Cancelar");
                        }
                        
                    }

                // The callback runs whether the folio was found or not, so FormComplete's chain
                // always clears the busy indicator.
                if (cb != null)
                    cb(s, new EventArgs());
            });

            helper.Request(null);
        }

        /// <summary>
        /// Returns the combos to the company and branch the popup was opened with, blanks the
        /// labels, selections, odometers, dates and observations, and gives the grid a new empty
        /// list.
        /// </summary>
        public void LimpiarEntidad()
        {
            cboEmpresas.SelectedId = _idEmpresa;
            cboSucursales.SelectedId = _idSucursal;
            lblCapacidad.Text = "";
            lbltotalCarga.Text = "";
            lbldiferencia.Text = "";
            cboVehiculo.SelectedId = 0;
            cboChofer.SelectedId = 0;
            cboAyudante.SelectedId = 0;
            txtOdometroSalida.Text = "";
            txtFechaSalida.Fecha = null;
            txtOdometroEntrada.Text = "";
            txtFechaEntrada.Fecha = null;
            txtObservaciones.Text = "";

            gridDetalle.FuenteDatos = new SuperADMINISTRADOR.UI.Core.ListaSalidaEntradaVehiculoCargaEntregaDetalle();
        }

        /// <summary>
        /// Writes the server's response into txtFolio. When the text is not empty it is parsed into
        /// _ultimofolio, and then the callback runs.
        /// </summary>
        private void ObtenerUltimoFolioSalidaEntradaVehiculo(EventHandler cb = null)
        {
            AjaxRequest helper = new AjaxRequest();
            helper.Uri = "Ventas/ObtenerUltimoFolioSalidaEntradaVehiculo";
            helper.Params = new Dictionary<string, object>();
            helper.Params["idEmpresa"] = cboEmpresas.SelectedId;
            helper.Params["idSucursal"] = cboSucursales.SelectedId;
            helper.AjaxResponse = new UploadStringCompletedEventHandler((s, a) =>
                {
                    txtFolio.Text = a.Result.ToString();

                    if (!string.IsNullOrEmpty(txtFolio.Text))
                        _ultimofolio = int.Parse(txtFolio.Text);
                    if(cb != null)
                        cb(s, new EventArgs());
                });

            helper.Request(null);
        }

        /// <summary>
        /// Rebuilds the vehicle combo from the server list, storing each vehicle's capacity as
        /// Extra. An empty list shows a notice, but the callback still runs, so the load chain goes
        /// on.
        /// </summary>
        private void ObtenerVehiculos(EventHandler cb = null)
        {
            AjaxRequest helper = new AjaxRequest();
            helper.Uri = "Ventas/ObtenerListaVehiculos";
            helper.Params = new Dictionary<string, object>();
            helper.Params["idEmpresa"] = cboEmpresas.SelectedId;
            helper.Params["idSucursal"] = cboSucursales.SelectedId;
            helper.AjaxResponse = new UploadStringCompletedEventHandler((s, a) =>
            {
                _vehiculos = (SuperADMINISTRADOR.UI.Core.ListaVehiculo)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ListaVehiculo), a.Result);
                // A fresh list per call keeps repeated loads from adding the same vehicles twice.
                cboVehiculo.ItemsSource = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
                    foreach (SuperADMINISTRADOR.UI.Core.Vehiculo _v in _vehiculos)
                    {
                        AgregarItemCombo(cboVehiculo, _v.Id, _v.Clave, _v.Nombre, _v.Capacidad);
                    }

                    if (_vehiculos.Count == 0)
                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe contrar con almenos un Vehículo para poder cargar", VelleLio.Silverlight.Controls.enumTipoAlerta.Informacion);

                    if (cb != null)
                        cb(null, new EventArgs());
            });

            helper.Request(null);
        }

        /// <summary>
        /// Reads the selected branch's Extra as space-separated text. When it has more than one
        /// part, the parts at index 2 and 3 become the shared-catalog company and branch: "5 8 3 4"
        /// gives 3 and 4. Otherwise the ids keep their previous values. The callback always runs.
        /// </summary>
        private void VerificarComparteCatalogos(EventHandler cb = null)
        {
            if (cboSucursales.SelectedId > 0)
            {
                if (((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboSucursales.SelectedItem).Extra != null)
                {
                    if (((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboSucursales.SelectedItem).Extra.Split(' ').Length > 1)
                    {
                        if (!string.IsNullOrEmpty(((object)((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboSucursales.SelectedItem).Extra.Split(' ')[2]).ToString()))
                        {
                            _idEmpresaObtieneCatalogo = int.Parse(((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboSucursales.SelectedItem).Extra.Split(' ')[2]);
                        }

                        if (!string.IsNullOrEmpty(((object)((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboSucursales.SelectedItem).Extra.Split(' ')[3]).ToString()))
                        {
                            _idSucursalObtieneCatalogo = int.Parse(((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboSucursales.SelectedItem).Extra.Split(' ')[3]);
                        }
                    }
                }
            }

            if (cb != null)
                cb(null, new EventArgs());
        }

        /// <summary>
        /// Creates the combo's list when it is missing, then adds the item with the key both as
        /// text and as a number, the name in both name fields, and the capacity as Extra text for
        /// the difference calculations.
        /// </summary>
        private void AgregarItemCombo(VelleLio.Silverlight.Controls.ComboText cbo, int id, int clave, string nombre, decimal capacidad)
        {
            if (cbo.ItemsSource == null)
                cbo.ItemsSource = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            (((VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica)cbo.ItemsSource)).Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica { Id = id, Clave = clave.ToString(), ClaveNumero = clave, ClaveNombre = nombre, Nombre = nombre, Extra = capacidad.ToString() });
        }

        private void lbltotalCarga_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}

/*
 * Popup that looks up an invoice's outstanding balance by voucher type, series and folio, and lets
 * the user enter a payment against it. Loaded fills the voucher-type combo.
 * RequestManager.FormComplete then restores the caller's last type and series, or presets a given
 * series and folio and searches right away. The folio key handler and the preset path both call
 * BuscarSaldoFactura, which validates the inputs, queries the server and fills Venta and the
 * amount boxes. Accept and Cancel close the popup, and the Closed handler sends Venta and the
 * current selections back through CerrarPopUpFaturas.
 */
using System;
using System.Collections.Generic;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using System.Windows.Controls;
using System.Net;
using System.Windows.Input;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class PopupSaldoPorFactura : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Company and branch ids used in every server filter and given to the level control.
        /// </summary>
        private int IdEmpresa, IdSucursal;

        /// <summary>
        /// Raised on close. Its sender is an object array whose element order is the contract with
        /// the subscriber.
        /// </summary>
        public event EventHandler CerrarPopUpFaturas;
        #region ===> Constructors & Destroyers
        /// <summary>
        /// Last selected voucher-type and series ids. They are received from the caller for
        /// preselection and updated with the current ids when the popup closes.
        /// </summary>
        int _ultimoTipoComprobanteSeleccionado, _ultimaSerieSeleccionada;
        /// <summary>
        /// Series key and folio to open with. An empty series together with folio 0 means "none",
        /// and the popup then only restores the previous selections.
        /// </summary>
        private String _serie = "";
        private long _folio = 0;
        /// <summary>
        /// Set only by the Accept path, so the subscriber can tell Accept apart from Cancel or any
        /// other close.
        /// </summary>
        private bool _esAceptar;
        /// <summary>
        /// Voucher types supplied by the caller. When this list is empty, Loaded reloads the types
        /// from the server instead.
        /// </summary>
        private VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica _listaTiposComprobantes = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
        /// <summary>
        /// Balance result that is returned on close. Cancel sets it to null.
        /// </summary>
        VentaSaldo Venta = new VentaSaldo();

        /// <summary>
        /// Constructor de la ventana de cobros.
        /// </summary>
        public PopupSaldoPorFactura(Int32 idEmpresa, Int32 idSucursal, int ultimoTipoComprobanteSeleccionado,int ultimaSerieSeleccionada,
            VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica listaTiposComprobantes, bool _afectaTesoreria, String serie = "", long folio = 0)
        {
            this.InitializeComponent();
            IdEmpresa = idEmpresa;
            IdSucursal = idSucursal;
            _serie = serie;
            _folio = folio;
            RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
            Loaded += new System.Windows.RoutedEventHandler(PopupComprobanteAutorizacion_Loaded);
            Closed += new EventHandler(PopupComprobanteAutorizacion_Closed);

            // The level control, application date and its label are shown and loaded only when the
            // payment affects treasury.
            if (_afectaTesoreria)
            {
                controlNivel.Visibility = System.Windows.Visibility.Visible;
                ctrlFechaAplicacion.Visibility = System.Windows.Visibility.Visible;
                etiqueta6.Visibility = System.Windows.Visibility.Visible;
                RecargarNivel();
            }             
            else
            {
                controlNivel.Visibility = System.Windows.Visibility.Collapsed;
                ctrlFechaAplicacion.Visibility = System.Windows.Visibility.Collapsed;
                etiqueta6.Visibility = System.Windows.Visibility.Collapsed;
            }

            txtAbono.LostFocus += new System.Windows.RoutedEventHandler(txtAbono_LostFocus);
            _listaTiposComprobantes = listaTiposComprobantes;
            _ultimoTipoComprobanteSeleccionado = ultimoTipoComprobanteSeleccionado;
            _ultimaSerieSeleccionada = ultimaSerieSeleccionada;

            btnCancelar.Boton_Click += delegate { Venta = null; Close(); };
            txtFolio.CajaTexto_KeyDown += new System.EventHandler<System.Windows.Input.KeyEventArgs>(txtFolio_CajaTexto_KeyDown);
            btnAceptar.Boton_Click += delegate { buscarFactura(); };

            cboComprobante.ElementoSeleccionado += new System.EventHandler(cboComprobante_ElementoSeleccionado);
        }

        /// <summary>
        /// Shows the gap between balance and payment only when the two differ by at most 10. For
        /// example, balance "1,050.00" and payment "1045" give "5.00". Commas are stripped before
        /// parsing because the balance box uses thousands separators. A larger gap leaves
        /// txtDiferencia as it was.
        /// </summary>
        void txtAbono_LostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            decimal saldo = 0, abono = 0;
            if (!String.IsNullOrEmpty(txtSaldo.Text) && !String.IsNullOrEmpty(txtAbono.Text))
            {
                saldo = decimal.Parse(txtSaldo.Text.Replace(",", ""));
                abono = decimal.Parse(txtAbono.Text.Replace(",",""));

                if ((saldo - abono) != 0)
                {
                    decimal max = Math.Max(saldo, abono);
                    decimal min = Math.Min(saldo, abono);
                   
                    if ((max - min) <= 10)
                        txtDiferencia.Text = (max - min).ToString();
                }
            }
        }

        /// <summary>
        /// A navigation key in the folio box marks the form busy and starts the lookup after a 500
        /// ms one-shot timer. BuscarSaldoFactura clears the busy flag on every path.
        /// </summary>
        void txtFolio_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (Tools.teclaNavegacionSiguiente(e))
            {
                busy_pagos_comprobante.IsBusy = true;
                Tools.TimerUnaSolaVez(500, delegate { BuscarSaldoFactura(); });
            }

        }

        void cboComprobante_ElementoSeleccionado(object sender, EventArgs e)
        {
            RecargarSeries();
        }

        /// <summary>
        /// Runs once the form's requests complete. With no preset series or folio, it restores the
        /// last type and series and moves focus to the first field still missing. With a preset, it
        /// selects the last type, reloads its series, picks the series by Clave, fills the folio
        /// and searches straight away.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(_serie) && _folio == 0)
            {
                if (_ultimoTipoComprobanteSeleccionado > 0)
                {
                    cboComprobante.SelectedId = _ultimoTipoComprobanteSeleccionado;

                    if (_ultimaSerieSeleccionada > 0)
                    {
                        RecargarSeries(delegate
                        {
                            cboSerie.SelectedId = _ultimaSerieSeleccionada;
                            txtFolio.Foco();
                        });
                    }
                    else
                        cboSerie.Foco(400);
                }
                else
                    cboComprobante.Foco(400);
            }
            else
            {
                cboComprobante.SelectedId = _ultimoTipoComprobanteSeleccionado;

                RecargarSeries(delegate
                {
                    cboSerie.SelectByProperty("Clave", _serie);
                    txtFolio.Text = _folio.ToString();
                    BuscarSaldoFactura();
                });
            }
        }

        private void PopupComprobanteAutorizacion_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // A type list from the caller is reused as the combo source. Otherwise the types are
            // loaded with the Tipo.Clave = 30 filter.
            if (_listaTiposComprobantes.Count == 0)
                cboComprobante.Recargar("entidad.Tipo.Clave = 30",delegate{cboComprobante.Foco();});
            else
            {
                cboComprobante.ItemsSource = _listaTiposComprobantes;
                cboComprobante.Foco();
            }
        }

        #endregion

        #region ===> Events & Delegates

        private void PopupComprobanteAutorizacion_Closed(object sender, EventArgs e)
        {
            if (CerrarPopUpFaturas != null)
            {
                // A Venta whose Cliente has Id 0 is sent back as null, the same as a cancelled
                // one.
                if (Venta != null && Venta.Cliente != null)
                    if (Venta.Cliente.Id == 0)
                        Venta = null;

                if (Venta != null)
                {
                    Venta.FormaPago = txtFormaPago.Text;
                    // The difference box is empty unless the payment-focus check filled it, and
                    // empty counts as 0.
                    Venta.Diferencia = String.IsNullOrEmpty(txtDiferencia.Text) ? 0 : decimal.Parse(txtDiferencia.Text);
                }


                _ultimoTipoComprobanteSeleccionado = cboComprobante.SelectedId;
                _ultimaSerieSeleccionada = cboSerie.SelectedId;
                int _idNivelSeleccionado = controlNivel.ObtenerIdSeleccionado(true);
                String _fechaAplicacion = "";
                if (!String.IsNullOrEmpty(ctrlFechaAplicacion.Text))
                    _fechaAplicacion = ctrlFechaAplicacion.Fecha.Value.ToShortDateString();

                // Element order: Venta, voucher type id, series id, method id, checkbook id,
                // method text, checkbook text, voucher-type list, accepted flag, level id,
                // application date as short-date text or "".
                CerrarPopUpFaturas(new object[]{Venta,
                                                _ultimoTipoComprobanteSeleccionado,
                                                _ultimaSerieSeleccionada, 
                                                cboMetodo.SelectedId, cboChequera.SelectedId, cboMetodo.Text, cboChequera.Text,
                                                cboComprobante.ItemsSource, _esAceptar, _idNivelSeleccionado, _fechaAplicacion}, new EventArgs());
            }
        }

        #endregion
        #region ===> Methods

        /// <summary>
        /// Limits the level control to the current company and branch, rebuilds it, and calls the
        /// optional callback once the rebuild finishes.
        /// </summary>
        public void RecargarNivel(EventHandler _callBack = null)
        {
            controlNivel.IdEmpresa = IdEmpresa;
            controlNivel.IdSucursal = IdSucursal;
            controlNivel.Filtro = String.Format("Empresa.Id={0} and Sucursal.Id={1}", IdEmpresa, IdSucursal);
            controlNivel.ReiniciarEstructura(delegate
            {
                if (_callBack != null)
                    _callBack(null, new EventArgs());
            });
        }

        /// <summary>
        /// Replaces Venta.Saldo with the payment typed by the user. The original balance is still
        /// available in TotalFactura, which was set when the invoice was found.
        /// </summary>
        private void buscarFactura()
        {
            if (txtAbono.Text != "")
                Venta.Saldo = decimal.Parse(txtAbono.Text);

            _esAceptar = true;
            this.Close();

        }

        /// <summary>
        /// Loads the series for the company, branch and selected voucher type. Without a callback,
        /// a single series is selected automatically and focus jumps to the folio; with several,
        /// focus goes to the series combo. With a callback, the caller handles selection and focus.
        /// </summary>
        private void RecargarSeries(EventHandler callback = null)
        {
            cboComprobante.CancelarNavegacion = true;
            cboSerie.Recargar(String.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1} and entidad.TipoComprobante.Id={2}",
                IdEmpresa, IdSucursal, cboComprobante.SelectedId),
            delegate(object sende, EventArgs args)
            {
                if (callback == null)
                {
                    VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica _series = (VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica)cboSerie.ItemsSource;
                    if (_series.Count == 1)
                    {
                        cboSerie.SelectedId = _series[0].Id;
                        txtFolio.Foco();
                    }
                    else
                        cboSerie.Foco(100);
                }
                else
                    callback(null, new EventArgs());
            });
        }

        private void BuscarSaldoFactura()
        {
            // Records which validation failed, so the alert's close action can focus the matching
            // field. Any other exception leaves it at 0, and focus is not moved.
            int numError = 0;
            try
            {
                if (String.IsNullOrEmpty(txtFolio.Text))
                {
                    numError = 1;
                    throw new ArgumentException("Debe de indicar un Número de Folio.");
                }

                if (cboComprobante.SelectedId == 0)
                {
                    numError = 2;
                    throw new ArgumentException("Debe de indicar un tipo de Comprobante.");
                }

                if (cboSerie.SelectedId == 0)
                {
                    numError = 3;
                    throw new ArgumentException("Debe de indicar una Serie.");
                }

                AjaxRequest _ajax = new AjaxRequest { Uri = "Ventas/ObtenerSaldoFactura" };
                _ajax.Params = new Dictionary<string, object>();
                _ajax.Params.Add("empresa", IdEmpresa);
                _ajax.Params.Add("sucursal", IdSucursal);
                _ajax.Params.Add("comprobante", cboComprobante.SelectedId);
                _ajax.Params.Add("serie", cboSerie.Text);
                _ajax.Params.Add("folio", txtFolio.Valor);
                _ajax.AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    busy_pagos_comprobante.IsBusy = false;
                    // The server answers "success|message". On success the message is the
                    // VentaSaldo JSON; otherwise it is the text to show the user.
                    String[] result = a.Result.Split('|');
                    bool success = bool.Parse(result[0]);
                    String message = result[1];

                    if (success)
                    {
                        Venta = (VentaSaldo)JsonManager.ConvertJsonToObject(typeof(VentaSaldo), message);
                        // Keeps the invoice's original balance, because Accept later overwrites
                        // Saldo with the payment.
                        Venta.TotalFactura = Venta.Saldo;
                        lblCliente.Text = Venta.Cliente.Nombre;
                        txtAbono.IsEnabled = true;
                        // The payment box is filled without thousands separators and the balance
                        // box with them. For example, 1234.5 appears as "1234.50" and "1,234.50"
                        // respectively.
                        txtAbono.Text = Venta.Saldo.ToString("0.00") ;
                        txtSaldo.Text = Venta.Saldo.ToString("#,##0.00");
                        txtAbono.Foco();
                    }
                    else
                    {
                        CajaAlerta.Mostrar(message, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Ninguno,
                            delegate
                            {
                                lblCliente.Text = "";
                                txtFolio.Foco();
                            });
                    }
                });
                _ajax.Request();
            }
            catch (Exception ex)
            {
                busy_pagos_comprobante.IsBusy = false;
                CajaAlerta.Mostrar(ex.Message, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Ninguno,
                    delegate
                    {
                        switch (numError)
                        {
                            case 1:
                                txtFolio.Foco();
                                break;
                            case 2:
                                cboComprobante.Foco();
                                break;
                            case 3:
                                cboSerie.Foco();
                                break;
                        }
                    });
            }
        }

        #endregion
    }
}

/*
 * Captures the bank deposit details for one sale payment in a popup and reports them back through
 * the CerroVentana event. The constructor snapshots the payment through a JSON round trip, ensures
 * it has a DatosDeposito, and defers binding until the request manager raises FormComplete.
 * Choosing a bank reloads the account list, and typing the folio of a replaced invoice fetches
 * that invoice's deposit data from the server to prefill the form. Accept validates the fields,
 * writes them into the bound DatosDeposito and raises CerroVentana with an object array as sender.
 * Cancel raises the event with the snapshot's deposit data.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupComprobanteDatosDeposito : global::VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Live payment whose DatosDeposito becomes the form's DataContext, so accepted edits land
        /// on this object in place.
        /// </summary>
        private SuperADMINISTRADOR.UI.Core.VentaPago _pago;
        /// <summary>
        /// Snapshot made by serializing to JSON and back, so edits made through binding do not
        /// reach it; cancel returns its deposit data, and the invoice lookup reads the sale's
        /// company, branch, document type, series and emission date from it.
        /// </summary>
        private SuperADMINISTRADOR.UI.Core.VentaPago _pagoOriginal;
        private int _idsucursal;
        private int _idEmpresa;
        /// <summary>
        /// Upper bound for the deposit amount; also the value the amount field starts with once the
        /// form completes.
        /// </summary>
        private decimal _importeMaximo;

        /// <summary>
        /// Listeners receive an object array as sender: element 0 is true for accept or false for
        /// cancel, element 1 is the deposit data; the EventArgs carry nothing.
        /// </summary>
        public event EventHandler CerroVentana;

        public PopupComprobanteDatosDeposito(SuperADMINISTRADOR.UI.Core.VentaPago pago, int idsucursal, int idEmpresa, decimal importeMaximo)
        {
            InitializeComponent();
            // Stays busy until RequestManager_FormComplete clears it.
            busy.IsBusy = true;
            _idsucursal = idsucursal;
            _idEmpresa = idEmpresa;
            _importeMaximo = importeMaximo;

            if (pago!=null)
            {
                _pagoOriginal = (SuperADMINISTRADOR.UI.Core.VentaPago)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.VentaPago), JsonManager.ConvertObjectToJSON(pago));
            }
            else 
            { 
                _pagoOriginal = null; 
            }
            _pago = pago;
            // Guarantees a DatosDeposito instance exists so the later binding and the accept step
            // have an object to fill.
            if (_pago.DatosDeposito == null)
            {
                _pago.DatosDeposito = new DatosDeposito();
            }
            PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

            // Switches between replace mode, where the amount is forced to 0.00 and locked and the
            // folio is editable, and normal mode, where the amount is editable and the folio is
            // cleared and locked.
            chkSustituye.Click += (s, a) =>
            {
                if (chkSustituye.IsChecked) 
                {
                    txtSustituye.IsEnabled = true;
                    txtImporte.Text = "0.00";
                    txtImporte.IsEnabled = false;
                }
                else
                {
                    txtImporte.IsEnabled = true;
                    txtSustituye.Text = "";
                    txtSustituye.IsEnabled = false;
                }
            };

            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            txtSustituye.LostFocus += new RoutedEventHandler(txtSustituye_LostFocus);
            // After the account list finishes reloading for the chosen bank, focus moves to the
            // account combo.
            cboBanco.ElementoSeleccionado += (s, a) => { RecargarCuentasBancarias(cboBanco.SelectedId, (ss, aa) => { cbocuenta.Foco(50); }); };
        }

        private void txtSustituye_LostFocus(object sender, RoutedEventArgs e)
        {
            // An empty folio triggers no lookup.
            if (!string.IsNullOrEmpty(txtSustituye.Text))
            {
                ObtenerDatosFactura();
            }
        }

        /// <summary>
        /// Looks up the deposit attached to another invoice identified by the sale's company,
        /// branch, document type and series plus the typed folio; an empty result shows an alert
        /// and clears the folio, otherwise the form is prefilled.
        /// </summary>
        private void ObtenerDatosFactura()
        {
            busy.IsBusy = true;
            AjaxRequest req = new AjaxRequest()
            {
                Uri = "Ventas/ObtenerDatosDepositoPorFactura",
                Params = new Dictionary<string,object>(){
                    {"idempresa",_pagoOriginal.Venta.Empresa.Id},
                    {"idsucursal",_pagoOriginal.Venta.Sucursal.Id},
                    {"idTipoDocto",_pagoOriginal.Venta.TipoComprobanteVenta.Id},
                    {"serie",_pagoOriginal.Venta.Serie},
                    {"folio",txtSustituye.Text}
                },
                AjaxResponse = (s,a)=>
                {
                busy.IsBusy = false;
                if (!string.IsNullOrEmpty(a.Result))
                {
                    DatosDeposito dd = (DatosDeposito)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.DatosDeposito), a.Result);
                    if (dd.Banco != null)
                    {
                        cboBanco.SelectedId = (int)dd.Banco.Id;
                    }
                    // With no bank the id passed is 0, so RecargarCuentasBancarias does nothing
                    // and this callback never runs, leaving account, reference, date and amount
                    // unchanged.
                    RecargarCuentasBancarias((int)(dd.Banco != null ? dd.Banco.Id: 0), (sss, aaa) =>
                        {
                            if (dd.CuentaBancaria != null) { cbocuenta.SelectedId = (int)dd.CuentaBancaria.Id; }
                            txtReferencia.Text = dd.Referencia;
                            txtFecha.Fecha = dd.Fecha;
                            // Prefilled data is left unconfirmed so the user must tick the
                            // confirmation before accepting.
                            chkConfirmado.IsChecked = false;
                            DateTime fechaemisionDeposito = dd.FechaEmision;
                            // Only day, month and year are compared; the deposit amount is carried
                            // over only when the deposit was issued on the same calendar day as
                            // this sale, otherwise the amount becomes 0.00.
                            if (fechaemisionDeposito.ToString("ddMMyyyy") == _pagoOriginal.Venta.FechaEmision.Value.ToString("ddMMyyyy"))
                            {
                                txtImporte.Text = dd.Importe.ToString();
                            }
                            else
                            {
                                txtImporte.Text = "0.00";
                            }
                        }
                    );
                }
                else
                {
                    CajaAlerta.Mostrar("No se encontró la factura indicada o no contiene pagos con Depósito, verifique.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (ss,aa)=>
                    {
                        txtSustituye.Text = "";
                        txtSustituye.Foco(50);
                    });
                }
                }
            };
            req.Request();
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, showing an alert and focusing
        /// the offending control.
        /// </summary>
        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            if (cboBanco.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar el Banco.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) => { cboBanco.Foco(50); });
                return;
            }
            if (cbocuenta.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Cuenta.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) => { cbocuenta.Foco(50); });
                return;
            }
            if (string.IsNullOrEmpty(txtReferencia.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar la Referencia.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) => { txtReferencia.Foco(50); });
                return;
            }
            if (string.IsNullOrEmpty(txtFecha.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar la Fecha.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) => { txtFecha.Foco(50); });
                return;
            }
            if (!chkConfirmado.IsChecked)
            {
                CajaAlerta.Mostrar("Debe de confirmar el depósito.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) => { chkConfirmado.Foco(50); });
                return;
            }
            if (string.IsNullOrEmpty(txtImporte.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar el importe.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) => { txtImporte.Foco(50); });
                return;
            }
            // A zero amount is accepted only when the deposit replaces another invoice, matching
            // the checkbox forcing 0.00.
            if (decimal.Parse(txtImporte.Text) == 0 && !chkSustituye.IsChecked)
            {
                CajaAlerta.Mostrar("Debe de indicar el importe.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) => { txtImporte.Foco(50); });
                return;
            }
            if (chkSustituye.IsChecked && string.IsNullOrEmpty(txtSustituye.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar la factura que sustituye.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) => { txtSustituye.Foco(50); });
                return;
            }
            // Amounts above the maximum are clamped to it rather than rejected; for example, a
            // maximum of 150 and an entry of 200 leaves 150.00 in the field.
            if (decimal.Parse(txtImporte.Text) > _importeMaximo)
            {
                txtImporte.Text = _importeMaximo.ToString("0.00");
            }

            if (string.IsNullOrEmpty(txtImporte.Text))
            {
                txtImporte.Text = "0.00";
            }
            if (decimal.Parse(txtImporte.Text) > _importeMaximo)
            {
                CajaAlerta.Mostrar("El importe indicado es mayor al restante de la factura.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) => { txtImporte.Foco(50); });
                return;
            }
            ((DatosDeposito)LayoutRoot_Fuente.DataContext).SustituyeOtraFactura = chkSustituye.IsChecked;
            ((DatosDeposito)LayoutRoot_Fuente.DataContext).FacturaSustituye = txtSustituye.Text;
            ((DatosDeposito)LayoutRoot_Fuente.DataContext).Importe = decimal.Parse(txtImporte.Text);
            ((DatosDeposito)LayoutRoot_Fuente.DataContext).Banco = new Banco() { Id = cboBanco.SelectedId };
            ((DatosDeposito)LayoutRoot_Fuente.DataContext).CuentaBancaria = new CuentaBancaria() { Id = cbocuenta.SelectedId };
            ((DatosDeposito)LayoutRoot_Fuente.DataContext).Referencia = txtReferencia.Text;
            ((DatosDeposito)LayoutRoot_Fuente.DataContext).Fecha = txtFecha.Fecha.Value;
            ((DatosDeposito)LayoutRoot_Fuente.DataContext).Importe = decimal.Parse(txtImporte.Text);
            ((DatosDeposito)LayoutRoot_Fuente.DataContext).Confirmado = chkConfirmado.IsChecked;
            // The bound object itself is sent as element 1, not a copy.
            CerroVentana(new object[] { true, LayoutRoot_Fuente.DataContext }, new EventArgs());
            this.Close();
        }


        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
            // Returns the snapshot's deposit data, which does not reflect any edits made in this
            // popup.
            CerroVentana(new object[] { false, _pagoOriginal.DatosDeposito }, new EventArgs());
        }

        /// <summary>
        /// Binds the payment's deposit data once the form's requests finish; when a bank is already
        /// set, the account list is reloaded first so the account combo can show the saved account
        /// when binding occurs.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            busy.IsBusy = false;
            if (_pago.DatosDeposito != null)
            {
                if (_pago.DatosDeposito.Banco != null)
                {
                    if (_pago.DatosDeposito.Banco.Id > 0)
                    {
                        RecargarCuentasBancarias((int)_pago.DatosDeposito.Banco.Id, (ss, aa) =>
                        {
                            LayoutRoot_Fuente.DataContext = _pago.DatosDeposito;
                        });
                    }
                    else
                    {
                        LayoutRoot_Fuente.DataContext = _pago.DatosDeposito;
                    }
                }
            }
            else
            {
                LayoutRoot_Fuente.DataContext = _pago.DatosDeposito;
            }

            // The amount field starts at the maximum remaining for the invoice.
            txtImporte.Text = _importeMaximo.ToString();
            cboBanco.Foco(50);
        }

        /// <summary>
        /// Reloads the account combo for a bank and then invokes cb; for an id of zero or less
        /// nothing is loaded and cb is not called.
        /// </summary>
        private void RecargarCuentasBancarias(int idBanco, EventHandler cb)
        {
            if (idBanco > 0)
            {
                // The current account selection is saved before reloading and restored afterwards,
                // so a reload does not lose an account that is still in the new list.
                int idCuenta = cbocuenta.SelectedId;
                // Filter limits accounts to the given bank, this popup's company, and accounts
                // whose Dadobaja is 0.
                cbocuenta.Recargar("entidad.Banco.Id=" + idBanco + " and entidad.Empresa.Id = " + _idEmpresa.ToString() + " and entidad.Dadobaja = 0 ", (s, a) =>
                {
                    cbocuenta.SelectedId = idCuenta;
                    if (cb != null)
                    {
                        cb(null, new EventArgs());
                    }
                }, null, "0");
            }
        }
    }
}

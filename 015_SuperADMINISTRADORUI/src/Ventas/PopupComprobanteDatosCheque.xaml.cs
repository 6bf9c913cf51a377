/*
 * Captures cheque data for a sale payment, edited through bindings on the payment's DatosCheque. A
 * separate copy of the original payment is kept so that Cancel can return the cheque data as it
 * was before editing. The form is only filled once RequestManager raises FormComplete: the
 * DataContext is bound, the bank is preselected, the date is set to today and the amount to the
 * maximum. A "substitutes" checkbox switches between typing an amount and entering an invoice
 * folio. Leaving the folio field looks up that invoice's cheque data. Accept runs ordered
 * validations, caps the amount, copies the control values into the bound DatosCheque and raises
 * CerroVentana with {true, data}. Cancel raises it with {false, original data}.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupComprobanteDatosCheque : Popup
    {
        #region Atributos

        /// <summary>
        /// The live payment, whose DatosCheque becomes the form's DataContext.
        /// </summary>
        private VentaPago _pago;
        /// <summary>
        /// A snapshot of the payment before editing, which also supplies the invoice keys for the
        /// folio lookup.
        /// </summary>
        private VentaPago _pagoOriginal;
        /// <summary>
        /// The upper limit for the cheque amount and the default shown in the amount field.
        /// </summary>
        private decimal _importeMaximo;

        #endregion

        #region Eventos
        public event EventHandler CerroVentana;

        #endregion

        #region Constructor
        public PopupComprobanteDatosCheque(VentaPago pago, decimal importeMaximo)
        {
            InitializeComponent();

            busy.IsBusy = true;

            _importeMaximo = importeMaximo;

            if (pago != null)
            {
                // Serializing pago to JSON and back yields a separate object, so edits made
                // through the bindings do not reach _pagoOriginal.
                _pagoOriginal = (VentaPago)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(VentaPago), VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(pago));
            }
            else
            {
                _pagoOriginal = null;
            }
            _pago = pago;

            if(_pago.DatosCheque==null)
            {
                // Guarantees that a DatosCheque exists, because FormComplete binds it as
                // DataContext and Accept casts DataContext to DatosCheque.
                _pago.DatosCheque=new DatosCheque();
            }

            PopupBase.RequestManager.FormComplete += RequestManager_FormComplete;

            chkSustituye.Click += ((s, a) =>
            {
                // When checked, the amount is forced to 0.00 and locked and the folio field is
                // enabled. When unchecked, the amount is unlocked and the folio is cleared and
                // disabled.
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
            });

            txtSustituye.LostFocus += txtSustituye_LostFocus;

            btnCancelar.Boton_Click += btnCancelar_Boton_Click;
            btnAceptar.Boton_Click += btnAceptar_Boton_Click;
        }

        void txtSustituye_LostFocus(object sender, RoutedEventArgs e)
        {
            // An empty folio is skipped, so clearing the field triggers no lookup.
            if (!string.IsNullOrEmpty(txtSustituye.Text))
            {
                ObtenerDatosFactura();
            }
        }

        private void ObtenerDatosFactura()
        {
            busy.IsBusy = true;
            Dictionary<string, object> parametros = new Dictionary<string, object>();
            // The company, branch, document type and series come from the original sale. Only the
            // folio comes from the user.
            parametros.Add("idempresa", _pagoOriginal.Venta.Empresa.Id);
            parametros.Add("idsucursal", _pagoOriginal.Venta.Sucursal.Id);
            parametros.Add("idTipoDocto", _pagoOriginal.Venta.TipoComprobanteVenta.Id);
            parametros.Add("serie", _pagoOriginal.Venta.Serie);
            parametros.Add("folio", txtSustituye.Text);

            new AjaxRequest()
            {
                Uri = "Ventas/ObtenerDatosChequePorFactura",
                Params = parametros,
                AjaxResponse = ((s, a) =>
                {
                    busy.IsBusy = false;
                    // An empty result means no matching invoice or no cheque payment on it. The
                    // alert's callback then clears the folio and refocuses it.
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        DatosCheque datos = (DatosCheque)JsonManager.ConvertJsonToObject(typeof(DatosCheque), a.Result);

                        if (datos.Banco != null)
                        {
                            cboBanco.SelectedId = datos.Banco.Id;
                        }

                        txtNumCheque.Text = datos.NumeroCheque;
                        txtAuto.Text = datos.NumeroAutorizacion;
                        txtNumProte.Text = datos.NumeroCuentaProteccion;
                        txtFecha.Fecha = datos.Fecha;
                        // Confirmation is reset after loading found data, so the user has to
                        // confirm it again.
                        chkConfirmado.IsChecked = false;

                        // The found invoice's amount is copied only when its issue date falls on
                        // the same day, month and year as this sale's issue date. Otherwise the
                        // amount is set to 0.00.
                        if (datos.FechaEmision.ToString("ddMMyyyy") == _pagoOriginal.Venta.FechaEmision.Value.ToString("ddMMyyyy"))
                        {
                            txtImporte.Text = datos.Importe.ToString();
                        }
                        else
                        {
                            txtImporte.Text = "0.00";
                        }
                    }
                    else
                    {
                        CajaAlerta.Mostrar("No se encontró la factura indicada o no contiene pagos con cheque, verifique.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.BotonAceptar, (s1, a1) =>
                        {
                            txtSustituye.Text = "";
                            txtSustituye.Foco(50);
                        });
                    }
                })
            }.Request();
        }

        #endregion

        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // The checks run in order. The first one that fails shows an alert and moves focus to
            // the related control. A SelectedId of 0 means no bank is chosen.
            if (cboBanco.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar el banco.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.BotonAceptar, (s, a) =>
                {
                    cboBanco.Foco(50);
                });
            }
            else if (string.IsNullOrEmpty(txtNumProte.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar el número de cuenta de protección.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.BotonAceptar, (s, a) =>
                {
                    txtNumProte.Foco(50);
                });
            }
            else if (string.IsNullOrEmpty(txtNumCheque.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar el número del cheque.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.BotonAceptar, (s, a) =>
                {
                    txtNumCheque.Foco(50);
                });
            }
            else if (string.IsNullOrEmpty(txtImporte.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar el importe.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.BotonAceptar, (s, a) =>
                {
                    txtImporte.Foco(50);
                });
            }
            else if (decimal.Parse(txtImporte.Text) == 0 && !chkSustituye.IsChecked)
            {
                CajaAlerta.Mostrar("Debe de indicar el importe.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.BotonAceptar, (s, a) =>
                {
                    txtImporte.Foco(50);
                });
            }
            else if (!chkConfirmado.IsChecked)
            {
                CajaAlerta.Mostrar("Debe de confirmar la operación.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.BotonAceptar, (s, a) =>
                {
                    chkConfirmado.Foco(50);
                });
            }
            else if (chkSustituye.IsChecked && string.IsNullOrEmpty(txtSustituye.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar la factura que sustituye.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.BotonAceptar, (s, a) =>
                {
                    chkConfirmado.Foco(50);
                });
            }
            else
            {
                // An amount above the maximum is replaced by the maximum. For example, with a
                // maximum of 500 and 650 typed, 500 is saved.
                if (decimal.Parse(txtImporte.Text) > _importeMaximo)
                {
                    txtImporte.Text = _importeMaximo.ToString();
                }

                if (decimal.Parse(txtImporte.Text) > _importeMaximo)
                {
                    CajaAlerta.Mostrar("El importe indicado es mayor al restante de la factura.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.BotonAceptar, (s, a) =>
                    {
                        txtImporte.Foco(50);
                    });
                }
                else
                {
                    ((DatosCheque)LayoutRoot_Fuente.DataContext).SustituyeOtraFactura = chkSustituye.IsChecked;
                    ((DatosCheque)LayoutRoot_Fuente.DataContext).FacturaSustituye = txtSustituye.Text;
                    ((DatosCheque)LayoutRoot_Fuente.DataContext).Confirmado = chkConfirmado.IsChecked;

                    ((DatosCheque)LayoutRoot_Fuente.DataContext).Banco = new Banco() { Id = cboBanco.SelectedId };
                    ((DatosCheque)LayoutRoot_Fuente.DataContext).Importe = decimal.Parse(txtImporte.Text);

                    // The sender array carries true plus the edited DatosCheque, which is the same
                    // object as the payment's DatosCheque bound in FormComplete.
                    CerroVentana(new object[] { true, LayoutRoot_Fuente.DataContext }, new EventArgs());
                    Close();
                }
            }
        }

        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            Close();
            // Sends false plus the DatosCheque from the snapshot taken in the constructor.
            CerroVentana(new object[] { false, _pagoOriginal.DatosCheque }, new EventArgs());
        }

        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            busy.IsBusy = false;

            // Binding happens here instead of in the constructor. The busy indicator set in the
            // constructor is cleared at this point.
            LayoutRoot_Fuente.DataContext = _pago.DatosCheque;

            if (_pago.DatosCheque != null && _pago.DatosCheque.Banco != null)
            {
                cboBanco.SelectedId = _pago.DatosCheque.Banco.Id;
            }

            txtFecha.Fecha = DateTime.Today;
            // The amount defaults to the maximum, so accepting without changes records the full
            // remaining amount.
            txtImporte.Text = _importeMaximo.ToString();

            cboBanco.Foco(50);
        }
    }
}

/*
 * Popup that captures card-payment terminal data (bank, account, method, terminal, batch number,
 * amount) for one VentaPago and reports the result through CerroVentana. The constructor takes a
 * snapshot of the payment with a JSON round trip, wires the handlers and turns on the busy
 * indicator. When the popup's RequestManager raises FormComplete, the bank's accounts and
 * terminals are reloaded, and only then is the payment's DatosTerminal bound to LayoutRoot_Fuente.
 * Choosing a bank, or looking up a replaced invoice by folio, chains RecargarCuentasBancarias and
 * RecargarTerminalesBancarias through callbacks. Accept checks the controls in a fixed order,
 * writes them into the bound DatosTerminal and raises CerroVentana before closing; Cancel returns
 * the snapshot's data instead.
 */
using System;
using System.Net;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupComprobanteDatosTarjeta : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// The caller's payment. Its DatosTerminal becomes the bound DataContext, so accepted edits
        /// land in this same object.
        /// </summary>
        private VentaPago _pago;
        /// <summary>
        /// Separate copy taken before any edit. Cancel reports its DatosTerminal, and the invoice
        /// lookup reads the sale's company, branch, document type, series and issue date from it.
        /// </summary>
        private VentaPago _pagoOriginal;
        private int _idsucursal;
        private int _idEmpresa;
        /// <summary>
        /// Upper bound for the amount. It is shown as the starting amount once the form completes,
        /// and on accept any larger amount is replaced by it.
        /// </summary>
        private decimal _importeMaximo;

        /// <summary>
        /// Raised on both accept and cancel with an object[] as sender: a bool telling whether the
        /// user accepted, then the DatosTerminal to use.
        /// </summary>
        public event EventHandler CerroVentana;
        /// <summary>
        /// Id of the replaced invoice found by ObtenerDatosFactura. It stays 0 until a lookup
        /// returns data and is copied to IdFacturasustituye on accept.
        /// </summary>
        private long idFacturaSustituye;

        public PopupComprobanteDatosTarjeta(VentaPago pago,int idsucursal,int  idEmpresa,decimal importeMaximo)
        {
            // Required to initialize variables
            InitializeComponent();
            // Busy stays on until RequestManager_FormComplete clears it.
            busy.IsBusy = true;
            _idsucursal = idsucursal;
            _idEmpresa = idEmpresa;
            _importeMaximo = importeMaximo;
            if (pago != null)
            {
                // Serializing to JSON and back builds a separate object graph, so later edits
                // through _pago or the bindings do not reach this snapshot.
                _pagoOriginal = (VentaPago)JsonManager.ConvertJsonToObject(typeof(VentaPago), JsonManager.ConvertObjectToJSON(pago));
            }
            else
            {
                _pagoOriginal = null;
            }
            _pago = pago;
            // Precondition: pago must not be null, since it is dereferenced here. A missing
            // DatosTerminal is created so the binding and accept code have an object to write to.
            if (_pago.DatosTerminal == null)
            {
                _pago.DatosTerminal = new DatosTerminal();
            }
            // Initial binding and the default amount happen in RequestManager_FormComplete, not in
            // the constructor.
            this.PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
            chkSustituye.Click += delegate(object s, EventArgs a)
            {
                // Substituting an invoice forces the amount to 0.00 and locks it. Unchecking
                // unlocks the amount, then clears and locks the folio box. Validation accepts a
                // zero amount only while this box is checked.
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
            // Leaving the folio box with text in it starts the invoice lookup.
            txtSustituye.LostFocus += new RoutedEventHandler(txtSustituye_LostFocus);
            this.btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            this.btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            cboBanco.ElementoSeleccionado += delegate(object s, EventArgs a)
            {
                // Accounts are reloaded with a callback that moves focus to the account combo.
                // Terminals are reloaded alongside with no callback, so the two reloads are not
                // ordered relative to each other.
                RecargarCuentasBancarias(cboBanco.SelectedId, delegate(object ss, EventArgs aa)
                {
                    cbocuenta.Foco(50);
                });
                RecargarTerminalesBancarias(cboBanco.SelectedId, null);
            
            };
        }

        void txtSustituye_LostFocus(object sender, RoutedEventArgs e)
        {
            // An empty folio skips the lookup, so clearing the box leaves values filled earlier
            // untouched.
            if ( !string.IsNullOrEmpty(txtSustituye.Text))
            {
                ObtenerDatosFactura();
            }
        }

        private void ObtenerDatosFactura()
        {
            busy.IsBusy = true;
            Dictionary<string, object> parametros = new Dictionary<string, object>();
            // The lookup key combines the typed folio with the company, branch, document type and
            // series of the original sale.
            parametros.Add("idempresa", _pagoOriginal.Venta.Empresa.Id);
            parametros.Add("idsucursal", _pagoOriginal.Venta.Sucursal.Id);
            parametros.Add("idTipoDocto", _pagoOriginal.Venta.TipoComprobanteVenta.Id);
            parametros.Add("serie", _pagoOriginal.Venta.Serie);
            parametros.Add("folio", txtSustituye.Text);

            AjaxRequest requester = new AjaxRequest
            {
                Uri = "Ventas/ObtenerDatosTerminalPorFactura",
                Params = parametros,

                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    busy.IsBusy = false;
                    // An empty response means no matching invoice with card payments. The alert
                    // callback clears the folio and focuses it again.
                    if (!string.IsNullOrEmpty(a.Result))
                    {

                        DatosTerminal datoTerminal = (DatosTerminal)
                            JsonManager.ConvertJsonToObject(typeof(DatosTerminal), a.Result);
                        // Stored now so that accept can send it even if the user edits the other
                        // fields afterwards.
                        idFacturaSustituye = datoTerminal.IdFacturaBuscada;
                        if (datoTerminal.Banco != null)
                        {
                            cboBanco.SelectedId = datoTerminal.Banco.Id;
                        }
                        // Accounts are reloaded first and terminals inside its callback, and the
                        // selections are applied only after both lists have loaded, so the ids can
                        // be found in them. If the invoice has no bank, 0 is passed; the reload
                        // methods then do nothing and never call back, so none of the fields below
                        // get filled.
                        RecargarCuentasBancarias(datoTerminal.Banco != null ? datoTerminal.Banco.Id : 0, delegate(object sss, EventArgs aaa)
                        {
                            RecargarTerminalesBancarias(datoTerminal.Banco != null ? datoTerminal.Banco.Id : 0, delegate(object _ss, EventArgs _aa)
                            {
                                if (datoTerminal.Terminal != null)
                                {
                                    cboTerminal.SelectedId = datoTerminal.Terminal.Id;
                                }
                                if (datoTerminal.CuentaBancaria != null)
                                {
                                    cbocuenta.SelectedId = datoTerminal.CuentaBancaria.Id;
                                }
                                if (datoTerminal.Metodo != null)
                                {
                                    cboMetodoPago.SelectedId = datoTerminal.Metodo.Id;
                                }
                                txtNumeroLote.Text = datoTerminal.NumeroLote;
                                // Confirmation is cleared so the user has to confirm again after
                                // data is copied from another invoice.
                                chkConfirmado.IsChecked = false;
                                // Dates are compared as ddMMyyyy strings, so only the calendar day
                                // matters. Two timestamps on the same day but at different hours
                                // match, and the amount is copied; any other day gives 0.00.
                                if (datoTerminal.FechaEmision.ToString("ddMMyyyy") == _pagoOriginal.Venta.FechaEmision.Value.ToString("ddMMyyyy"))
                                {
                                    txtImporte.Text = datoTerminal.Importe.ToString();
                                }
                                else 
                                {
                                    txtImporte.Text = "0.00";
                                }
                            });
                                    
                        });

                    }
                    else
                    {
                        CajaAlerta.Mostrar("No se encontró la factura indicada o no contiene pagos con Tarjeta, verifique.",
                                                   enumTipoAlerta._info,
                                                   enumTipoSecuenciaBotones.A,
                                                   delegate(object ss, EventArgs aa)
                                                   {
                                                       txtSustituye.Text = "";
                                                       txtSustituye.Foco(50);
                                                   });
                        
                        
                    }

                    }

            };
            requester.Request();
        }
        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // Checks run in this order, and only the first failing one shows an alert whose
            // callback focuses the offending control. Nothing is saved until every check passes. A
            // selected id of 0 means nothing has been chosen.
            if (cboBanco.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar el Banco.",
                                     enumTipoAlerta._info,
                                     enumTipoSecuenciaBotones.A,
                                     delegate(object s, EventArgs a)
                                     {
                                         cboBanco.Foco(50);
                                     });
            
            }
            else if (cbocuenta.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Cuenta.",
                                     enumTipoAlerta._info,
                                     enumTipoSecuenciaBotones.A,
                                     delegate(object s, EventArgs a)
                                     {
                                         cbocuenta.Foco(50);
                                     });
            }
            else if (cboMetodoPago.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar el Método.",
                                     enumTipoAlerta._info,
                                     enumTipoSecuenciaBotones.A,
                                     delegate(object s, EventArgs a)
                                     {
                                         cboMetodoPago.Foco(50);
                                     });
            }
            else if (cboTerminal.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Terminal.",
                                     enumTipoAlerta._info,
                                     enumTipoSecuenciaBotones.A,
                                     delegate(object s, EventArgs a)
                                     {
                                         cboTerminal.Foco(50);
                                     });
            }
            else if(string.IsNullOrEmpty(txtNumeroLote.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar el número de lote.",
                                     enumTipoAlerta._info,
                                     enumTipoSecuenciaBotones.A,
                                     delegate(object s, EventArgs a)
                                     {
                                         txtNumeroLote.Foco(50);
                                     });
                
            }
            else if (string.IsNullOrEmpty(txtImporte.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar el importe.",
                                     enumTipoAlerta._info,
                                     enumTipoSecuenciaBotones.A,
                                     delegate(object s, EventArgs a)
                                     {
                                         txtImporte.Foco(50);
                                     });
            }
            else if (decimal.Parse(txtImporte.Text) == 0 && !chkSustituye.IsChecked)
            {
                CajaAlerta.Mostrar("Debe de indicar el importe.",
                                     enumTipoAlerta._info,
                                     enumTipoSecuenciaBotones.A,
                                     delegate(object s, EventArgs a)
                                     {
                                         txtImporte.Foco(50);
                                     });
            }
            else if (!chkConfirmado.IsChecked)
            {
                CajaAlerta.Mostrar("Debe de confirmar la operación.",
                                     enumTipoAlerta._info,
                                     enumTipoSecuenciaBotones.A,
                                     delegate(object s, EventArgs a)
                                     {
                                         chkConfirmado.Foco(50);
                                     });
            }
            else if (chkSustituye.IsChecked && string.IsNullOrEmpty(txtSustituye.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar la factura que sustituye.",
                                     enumTipoAlerta._info,
                                     enumTipoSecuenciaBotones.A,
                                     delegate(object s, EventArgs a)
                                     {
                                         txtSustituye.Foco(50);
                                     });
            }
            else
            {
                // Clamping example: with _importeMaximo at 150 and 200 typed, the text becomes 150
                // and the save goes ahead with 150.
                if (decimal.Parse(txtImporte.Text) > _importeMaximo)
                {
                    txtImporte.Text =_importeMaximo.ToString();
                }
                if (decimal.Parse(txtImporte.Text) > _importeMaximo)
                {
                    CajaAlerta.Mostrar("El importe indicado es mayor al restante de la factura.",
                                         enumTipoAlerta._info,
                                         enumTipoSecuenciaBotones.A,
                                        delegate(object s, EventArgs a)
                                        {
                                            txtImporte.Foco(50);
                                        });
                }
                else
                {
                    ((DatosTerminal)LayoutRoot_Fuente.DataContext).SustituyeOtraFactura = chkSustituye.IsChecked;
                    ((DatosTerminal)LayoutRoot_Fuente.DataContext).FacturaSustituye = txtSustituye.Text;
                    ((DatosTerminal)LayoutRoot_Fuente.DataContext).Confirmado = chkConfirmado.IsChecked;
                    ((DatosTerminal)LayoutRoot_Fuente.DataContext).Banco = new Banco() { Id = cboBanco.SelectedId };
                    ((DatosTerminal)LayoutRoot_Fuente.DataContext).CuentaBancaria = new CuentaBancaria() { Id = cbocuenta.SelectedId };
                    ((DatosTerminal)LayoutRoot_Fuente.DataContext).Metodo = new MetodoPagoIngreso() { Id = cboMetodoPago.SelectedId };
                    ((DatosTerminal)LayoutRoot_Fuente.DataContext).Terminal = new TerminalBancaria() { Id = cboTerminal.SelectedId };
                    ((DatosTerminal)LayoutRoot_Fuente.DataContext).NumeroLote = txtNumeroLote.Text;
                    ((DatosTerminal)LayoutRoot_Fuente.DataContext).Importe = decimal.Parse(txtImporte.Text);
                    ((DatosTerminal)LayoutRoot_Fuente.DataContext).IdFacturasustituye = idFacturaSustituye;
                    // The fields above were written into the bound DataContext, which is
                    // _pago.DatosTerminal when FormComplete set it, so the caller's payment is
                    // already updated. The sender array carries true and that same object.
                    this.CerroVentana(
                        new object[] { true, ((DatosTerminal)LayoutRoot_Fuente.DataContext)},
                        new EventArgs());
                    this.Close();
                }
                
            }

        }

        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            // Unlike accept, the popup closes before the event is raised. The caller gets false
            // and the snapshot's terminal data, untouched by edits made here.
            this.Close();
            this.CerroVentana(
                       new object[] { false, _pagoOriginal.DatosTerminal },
                       new EventArgs());
        }

        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Clears the busy indicator that the constructor turned on.
            busy.IsBusy = false;
            if (_pago.DatosTerminal != null)
            {
                if (_pago.DatosTerminal.Banco != null)
                {
                    // With a saved bank, accounts and then terminals are reloaded before binding
                    // so the bound ids have matching list entries. A bank id of 0 or less is bound
                    // at once.
                    if (_pago.DatosTerminal.Banco.Id > 0)
                    {
                        //cargo las cuentas por banco
                        this.RecargarCuentasBancarias(_pago.DatosTerminal.Banco.Id, delegate(object ss, EventArgs aa)
                        {
                            RecargarTerminalesBancarias(_pago.DatosTerminal.Banco.Id,delegate(object _s, EventArgs _a)
                            {
                               LayoutRoot_Fuente.DataContext = _pago.DatosTerminal;
                            });
                        });
                    }
                    else
                    {
                        LayoutRoot_Fuente.DataContext = _pago.DatosTerminal;
                    }
                }
            }
            else
            {
                LayoutRoot_Fuente.DataContext = _pago.DatosTerminal;
            }
            // Runs right after the reload calls are started, without waiting for their callbacks.
            // The amount box is set to _importeMaximo and the bank combo gets focus.
            txtImporte.Text = _importeMaximo.ToString();
            cboBanco.Foco(50);
        }

        private void RecargarCuentasBancarias(int idBanco, EventHandler cb)
        {
            // An id of 0 or below does nothing and never invokes the callback, which ends any
            // chain that is waiting on it.
            if (idBanco > 0)
            {
                // The current selection is saved and set again after the reload, so an earlier
                // choice is reapplied to the new list.
                int idCuenta = cbocuenta.SelectedId;
                // The filter lists only accounts of this bank and the popup's company with
                // Dadobaja equal to 0.
                this.cbocuenta.Recargar("entidad.Banco.Id=" + idBanco + " and entidad.Empresa.Id = " + _idEmpresa +" and entidad.Dadobaja = 0",
                    delegate(object s, EventArgs a)
                    {
                        cbocuenta.SelectedId = idCuenta;
                        if (cb != null)
                            cb(null, new EventArgs());
                    }
                    , null, "0");
            }
        }
        private void RecargarTerminalesBancarias(int idBanco, EventHandler cb)
        {
            // Same pattern as RecargarCuentasBancarias, but filtered by bank and the popup's
            // branch instead of company. There is no callback when idBanco is 0 or less.
            if (idBanco > 0)
            {
                int idT = cboTerminal.SelectedId;
                this.cboTerminal.Recargar(string.Format("entidad.Banco.Id={0} and entidad.Sucursal.Id = {1}", idBanco,_idsucursal),
                    delegate(object s, EventArgs a)
                    {
                        cboTerminal.SelectedId = idT;
                        if (cb != null)
                            cb(null, new EventArgs());
                    }
                    , null, "0");
            }
        }
    }
}

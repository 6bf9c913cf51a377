/*
 * Finds a purchase by voucher type, series and folio within a fixed company and branch, and lets
 * the user enter a payment amount against it. Choosing a voucher type reloads the series list.
 * Pressing the next-navigation key in the folio field searches the server, computes the
 * outstanding balance from the purchase's payments and prefills the amount. Accept writes the
 * amount into the shared Compra and closes. Closing raises CerrarPopUpFaturas with Compra, which
 * is null after a cancel, a failed lookup or an empty purchase.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.CuentasPorPagar
{
    public partial class PopupSaldoPorFactura : VelleLio.Silverlight.Controls.Popup
    {

        #region "Variables Locales"
        /// <summary>
        ///  Variable local para instanciar el objeto Factura
        /// </summary>
        private Core.Compra Compra = new Core.Compra();
        /// <summary>
        /// Company and branch ids scope both the purchase search and the series filter.
        /// </summary>
        private int IdEmpresa;
        private int IdSucursal;
        #endregion

        #region "Constructores"
        public PopupSaldoPorFactura(int idEmpresa, int idSucursal)
        {
            InitializeComponent();
            IdEmpresa = idEmpresa;
            IdSucursal = idSucursal;
            // Once the form finishes loading, focus goes to the voucher type selector.
            RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
            this.Loaded += new RoutedEventHandler(PopupComprobanteAutorizacion_Loaded);
            this.Closed += new EventHandler(PopupComprobanteAutorizacion_Closed);
            btnCancelar.Boton_Click += (s, a) =>
            {
                // Nulling Compra before closing makes the close event hand null to subscribers.
                Compra = null;
                this.Close();
            };

            txtFolio.CajaTexto_KeyDown += new EventHandler<System.Windows.Input.KeyEventArgs>(txtFolio_CajaTexto_KeyDown);

            btnAceptar.Boton_Click += (s, a) =>
            {
                buscarFactura();
            };
            txtAbono.CajaTexto_KeyDown += new EventHandler<System.Windows.Input.KeyEventArgs>(txtAbono_CajaTexto_KeyDown);
            cboComprobante.ElementoSeleccionado += new EventHandler(cboComprobante_ElementoSeleccionado);
        }

        private void txtAbono_CajaTexto_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (Tools.teclaNavegacionSiguiente(e))
            {
                // The amount is checked against the purchase total, not the remaining balance. For
                // example, with total 1000 and 400 already paid, entering 700 passes. An excess
                // resets the field to the total.
                if (decimal.Parse(txtAbono.Valor) > Compra.Total)
                {
                    string mensaje = "El Importe debe de ser menor a " + Compra.Total;
                    CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.Aceptar, (ss, ee) =>
                    {
                        txtAbono.Text = Compra.Total.ToString();
                        txtAbono.Foco();
                    });
                }
            }
        }
        #endregion

        #region "Eventos"
        /// <summary>
        /// Busca la compra por comprobante, serie y folio y calcula su saldo
        /// </summary>
        private void txtFolio_CajaTexto_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (Tools.teclaNavegacionSiguiente(e))
            {
                // The busy indicator stays on until the response callback clears it.
                busy_pagos_comprobante.IsBusy = true;
                AjaxRequest _facade = new AjaxRequest();
                _facade.Uri = "Compras/BuscarCompraPorParametros";
                _facade.Params = new Dictionary<string, object>();
                _facade.Params.Add("empresa", IdEmpresa);
                _facade.Params.Add("sucursal", IdSucursal);
                _facade.Params.Add("comprobante", cboComprobante.SelectedId);
                _facade.Params.Add("serie", cboSerie.Text);
                _facade.Params.Add("folio", txtFolio.Valor);

                _facade.AjaxResponse = (s, a) =>
                {
                    busy_pagos_comprobante.IsBusy = false;
                    // The raw result is wrapped in a ServerResult and then deserialized from its
                    // message.
                    Core.ServerResult _serverResult = new Core.ServerResult() { message = a.Result };
                    Compra = (Core.Compra)JsonManager.ConvertJsonToObject(typeof(Core.Compra), _serverResult.message);

                    #region "Validaciones"
                    if (Compra != null)
                    {
                        // Balance example: total 1000 with payments 300 and 200 gives 500 paid and
                        // a balance of 500. If payments reach or exceed the total, the balance
                        // stays 0.
                        decimal _importeAbonado = 0, _saldo = 0;
                        for (int i = 0; i < Compra.Pagos.Count; i++)
                        {
                            _importeAbonado += Compra.Pagos[i].ImporteAbono;
                        }

                        if (_importeAbonado < Compra.Total)
                        {
                            _saldo = Compra.Total - _importeAbonado;
                        }

                        // Only a positive balance enables and prefills the amount field.
                        if (_saldo > 0)
                        {
                            txtAbono.Habilitar = true;
                            txtAbono.Text = _saldo.ToString();
                            txtAbono.Foco(80);
                        }
                        // CostoCompra carries the balance as the default payment. buscarFactura
                        // overwrites it when the amount field has text.
                        Compra.CostoCompra = _saldo;

                        // Cancellation is checked first, so a cancelled purchase that still has a
                        // balance gets this alert and a cleared, disabled amount field.
                        if (Compra.FechaCancelacion.HasValue)
                        {
                            string mensaje = "El Comprobante capturado esta cancelada.";
                            CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (aa, ss) =>
                            {
                                txtAbono.Text = "";
                                txtAbono.Habilitar = false;
                                txtFolio.Foco(80);
                            });

                        }
                        else if (Compra.Id != 0 && _saldo == 0)
                        {
                            // This alert requires a nonzero Id. A result with Id 0 and no balance
                            // shows no alert and leaves the amount field as it was.
                            string mensaje = "El Comprobante capturado no tiene adeudo.";
                            CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (aa, ss) =>
                            {
                                txtAbono.Text = "";
                                txtAbono.Habilitar = false;
                                txtFolio.Foco(80);
                            });

                        }
                    }
                    else
                    {
                        // A null deserialization result is treated as no matching voucher.
                        string mensaje = "El Comprobante capturado no existe, verificar los filtros.";
                        CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.Aceptar, (aa, ss) =>
                        {
                            txtAbono.Text = "";
                            txtAbono.Habilitar = false;
                            txtFolio.Foco(80);
                        });
                    }
                    #endregion



                };

                _facade.Request();
            }
        }

        //Bind a Serie segun el comprobante seleccionado.
        private void cboComprobante_ElementoSeleccionado(object sender, EventArgs e)
        {
            cboComprobante.CancelarNavegacion = true;
            // Series are filtered by company, branch and the selected voucher type id. Focus moves
            // to the series list once the reload completes.
            cboSerie.Recargar(string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1} and entidad.TipoComprobante.Id={2}", IdEmpresa, IdSucursal, cboComprobante.SelectedId), (sende, args) =>
            {
                cboSerie.Foco(100);
            } , null);
        }

        /// <summary>
        /// Método que se desencadena después de que el control de forma termina de cargar
        /// </summary>
        /// <param name="sender">Objeto que envia el evento</param>
        /// <param name="e">Argumentos del evento</param>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            cboComprobante.Foco(400);
        }

        #endregion

        #region "Métodos Privados"
        /// <summary>
        /// Asigna el importe del abono y cierra la ventana
        /// </summary>
        private void buscarFactura()
        {

            // An empty amount field keeps the balance computed during the search as CostoCompra.
            if (txtAbono.Text != "")
            {
                Compra.CostoCompra = decimal.Parse(txtAbono.Text);
            }
            // Closing raises Closed, which reports Compra to subscribers.
            this.Close();

        }
        #endregion
        private void PopupComprobanteAutorizacion_Loaded(object sender, RoutedEventArgs e)
        {
        }
        private void PopupComprobanteAutorizacion_Closed(object sender, EventArgs e)
        {
            // The event is raised only when someone has subscribed.
            if (this.CerrarPopUpFaturas != null)
            {
                if (Compra != null)
                {
                    // A purchase with no supplier id and a zero total counts as "nothing found"
                    // and is reported as null. An example is the initial empty Compra when the
                    // popup closes before any search.
                    if (Compra.Proveedor.Id == 0 && Compra.Total == 0)
                    {
                        Compra = null;
                    }
                }
                this.CerrarPopUpFaturas(Compra, new EventArgs());
            }
        }
        /// <summary>
        /// Raised on close with the selected purchase, or null, as the sender.
        /// </summary>
        public event EventHandler CerrarPopUpFaturas;
    }
}

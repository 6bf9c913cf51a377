/*
 * Popup that captures the supplier and invoice amounts for a treasury movement detail and returns
 * them as one pipe-delimited string. On load it copies the MovimientoTesoreriaDetalle amounts into
 * the text boxes; after that, each amount field's OnControlAdelante handler recomputes the row
 * total and then refreshes the general subtotal, IVA and total boxes. The supplier box resolves
 * its key by a server lookup when it loses focus, or by a generic search on F2, and keeps the
 * result in prov. Proceed sets SelAceptar only when supplier and invoice are filled, and the
 * Closed handler reads that flag to decide what CerroPopup receives.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using System.Windows.Browser;
using System.Collections.Generic;
using Divelements.SilverlightTools;

using System.Windows.Controls.Primitives;

namespace SuperADMINISTRADOR.UI.Tesoreria {
    public partial class PopupDatosDiot : VelleLio.Silverlight.Controls.Popup {
        /// <summary>
        /// Supplier chosen for the row; it is set on load from mdt.Proveedor or by BuscarProveedor,
        /// and its Id, Clave and Nombre end the string sent on close.
        /// </summary>
        ProveedorDTO prov;
        public event EventHandler CerroPopup;
        MovimientoTesoreriaDetalle mdt = new MovimientoTesoreriaDetalle();
        int _IdEmpresa;
        int _IdSucursal;
        /// <summary>
        /// Only btnProceder sets this, after validation passes; any other way of closing leaves it
        /// false, and CerroPopup then gets an empty string.
        /// </summary>
        bool SelAceptar = false;
        /// <summary>
        /// The detail passed in is only read, on Loaded; the popup never writes the edited values
        /// back into it.
        /// </summary>
        public PopupDatosDiot(int idEmpresa, int idSucursal,MovimientoTesoreriaDetalle _mdt) {
            _IdEmpresa = idEmpresa;
            _IdSucursal = idSucursal;
            InitializeComponent();
            mdt = _mdt;
            this.Loaded += new RoutedEventHandler(PopupDatosDiot_Loaded);

            btnProceder.Boton_Click += new EventHandler(btnProceder_Boton_Click);
            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            txtProveedor.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtProveedor_CajaTexto_KeyDown);

            txtSubtotal.OnControlAdelante += new EventHandler(txtSubtotal_OnControlAdelante);
            txtIva.OnControlAdelante += new EventHandler(txtIva_OnControlAdelante);
            txtIvaIsrRet.OnControlAdelante += new EventHandler(txtIvaIsrRet_OnControlAdelante);
            txtIvaRet.OnControlAdelante += new EventHandler(txtIvaRet_OnControlAdelante);
            txtSubtotalExento.OnControlAdelante += new EventHandler(txtSubtotalExento_OnControlAdelante);
            txtSubtotalTasa0.OnControlAdelante += new EventHandler(txtSubtotalTasa0_OnControlAdelante);
        }

        /// <summary>
        /// Total is subtotal plus IVA minus both withholdings, with blank boxes counted as zero; it
        /// must be written before SumaTotales, which reads txtTotal.
        /// </summary>
        void txtIvaRet_OnControlAdelante(object sender, EventArgs e) {
            txtTotal.Text = (
                         (txtSubtotal.Text != "" ? decimal.Parse(txtSubtotal.Text) : 0) +
                        (txtIva.Text != "" ? decimal.Parse(txtIva.Text) : 0) -
                        decimal.Parse(string.IsNullOrEmpty(txtIvaIsrRet.Text) ? "0" : txtIvaIsrRet.Text) -
                        decimal.Parse(string.IsNullOrEmpty(txtIvaRet.Text) ? "0" : txtIvaRet.Text)).ToString("#,##0.00");
            // Mirrors the withheld IVA into its general-column box, just as the ISR handler does
            // for txtIvaIsrRetGen.
            txtIvaRetGen.Text = txtIvaRet.Text;
            SumaSubtotales();
            SumaTotales();
        }

        void txtIvaIsrRet_OnControlAdelante(object sender, EventArgs e) {
            txtTotal.Text = (
               (txtSubtotal.Text != "" ? decimal.Parse(txtSubtotal.Text) : 0) +
              (txtIva.Text != "" ? decimal.Parse(txtIva.Text) : 0) -
              decimal.Parse(string.IsNullOrEmpty(txtIvaIsrRet.Text) ? "0" : txtIvaIsrRet.Text) -
              decimal.Parse(string.IsNullOrEmpty(txtIvaRet.Text) ? "0" : txtIvaRet.Text)).ToString("#,##0.00");
            txtIvaIsrRetGen.Text = txtIvaIsrRet.Text;
            SumaSubtotales();
            SumaTotales();
        }
        /// <summary>
        /// Adds the taxed, rate-zero and exempt subtotals, with blanks as zero; for example 100 +
        /// 50 + 20 gives "170".
        /// </summary>
        public void SumaSubtotales() {
            txtSubtotalGeneral.Text = (decimal.Parse(string.IsNullOrEmpty(txtSubtotal.Text) ? "0" : txtSubtotal.Text) +
                    decimal.Parse(string.IsNullOrEmpty(txtSubtotalTasa0.Text) ? "0" : txtSubtotalTasa0.Text) +
                    decimal.Parse(string.IsNullOrEmpty(txtSubtotalExento.Text) ? "0" : txtSubtotalExento.Text)).ToString();
        }
        /// <summary>
        /// The general IVA column shows only txtIva, because it is the single IVA amount captured.
        /// </summary>
        public void SumaIvas() {
            txtlvaGeneral.Text = decimal.Parse(string.IsNullOrEmpty(txtIva.Text) ? "0" : txtIva.Text).ToString();
        }
        /// <summary>
        /// Adds the taxed-row total to the rate-zero and exempt totals, so it is only current after
        /// txtTotal has been recomputed.
        /// </summary>
        public void SumaTotales() {
            txtTotalGeneral.Text = (decimal.Parse(string.IsNullOrEmpty(txtTotal.Text) ? "0" : txtTotal.Text) +
                    decimal.Parse(string.IsNullOrEmpty(txtTotalTasa0.Text) ? "0" : txtTotalTasa0.Text) +
                    decimal.Parse(string.IsNullOrEmpty(txtTotalExento.Text) ? "0" : txtTotalExento.Text)).ToString();
        }
        /// <summary>
        /// For rate-zero amounts the total equals the subtotal, since no IVA or withholding applies
        /// to that column.
        /// </summary>
        void txtSubtotalTasa0_OnControlAdelante(object sender, EventArgs e) {
            txtTotalTasa0.Text = txtSubtotalTasa0.Text;
            SumaSubtotales();
            SumaTotales();
        }

        void txtSubtotalExento_OnControlAdelante(object sender, EventArgs e) {
            txtTotalExento.Text = txtSubtotalExento.Text;
            SumaSubtotales();
            SumaTotales();
        }

        /// <summary>
        /// F2 opens the generic Proveedor search bound to txtProveedor, and a where-clause string
        /// limits it to this company and branch.
        /// </summary>
        void txtProveedor_CajaTexto_KeyDown(object sender, KeyEventArgs e) {
            if (e.Key.Equals(Key.F2)) {
                ServiciosBusquedaGenerica svb = new ServiciosBusquedaGenerica();
                svb.FiltrarBusqueda(e.Key, typeof(Proveedor), this.txtProveedor, 
                    false, null, "Clave", 0,"obj.Empresa.Id = " + _IdEmpresa + " and obj.Sucursal.Id = " + _IdSucursal);
            }
        }

        /// <summary>
        /// Fills IVA from the subtotal, then recomputes the total and all three general columns in
        /// that order.
        /// </summary>
        void txtSubtotal_OnControlAdelante(object sender, EventArgs e) {
            if (!string.IsNullOrEmpty(txtSubtotal.Text)) {
                // Zero is detected by literal text, so only "", "0", "0.00" and "0.0000" count as
                // blank; a user value such as "12.5" is never overwritten.
                if (string.IsNullOrEmpty(txtIva.Text) || txtIva.Text == "0" || txtIva.Text == "0.00" || txtIva.Text == "0.0000") {
                    // For example, a subtotal of 100 gives 100 × 0.16 = 16.00, written without the
                    // grouping format used for the total.
                    txtIva.Text = (decimal.Parse(txtSubtotal.Text) * decimal.Parse("0.16")).ToString();
                }
            }
            // Example: subtotal 100, IVA 16, IVA withheld 10, ISR withheld 5 gives "101.00";
            // values of 1000 or more gain thousands separators.
            txtTotal.Text = (
                (txtSubtotal.Text != "" ? decimal.Parse(txtSubtotal.Text) : 0) +
                (txtIva.Text != "" ? decimal.Parse(txtIva.Text) : 0) -
                (txtIvaRet.Text != "" ? decimal.Parse(txtIvaRet.Text) : 0) -
                (txtIvaIsrRet.Text != "" ? decimal.Parse(txtIvaIsrRet.Text) : 0)).ToString("#,##0.00");
            SumaSubtotales();
            SumaIvas();
            SumaTotales();
        }

        void btnCancelar_Boton_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Supplier is checked before invoice, so when both are empty only the supplier alert shows
        /// and focus returns to txtProveedor.
        /// </summary>
        void btnProceder_Boton_Click(object sender, EventArgs e) {
            if (!string.IsNullOrEmpty(txtProveedor.Text)) {
                if (!string.IsNullOrEmpty(txtFactura.Text)) {
                    // The flag has to be set before Close, because the Closed handler reads it
                    // synchronously to build the result.
                    SelAceptar = true;
                    this.Close();
                    return;
                } else {
                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("debe de capturar la Factura.",
                        VelleLio.Silverlight.Controls.enumTipoAlerta.Validacion,
                        VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, (s, a) => {
                            txtFactura.Foco(1);
                        });
                }
            } else {
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("debe de Seleccionar un proveedor.",
                  VelleLio.Silverlight.Controls.enumTipoAlerta.Validacion,
                  VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, (s, a) => {
                      txtProveedor.Foco(1);
                  });
            }
        }

        /// <summary>
        /// Handlers are wired here rather than in the constructor, so Closed and the LostFocus
        /// lookups are only attached once the popup has loaded.
        /// </summary>
        void PopupDatosDiot_Loaded(object sender, RoutedEventArgs e) {
            Closed += new EventHandler(PopupCostos_Closed);
            
            txtSubtotal.LostFocus += new RoutedEventHandler(txtSubtotal_LostFocus);
            txtIva.LostFocus += new RoutedEventHandler(txtIva_LostFocus);
            txtProveedor.LostFocus += new RoutedEventHandler(txtProveedor_LostFocus);
            // Without a stored supplier, prov stays null and lblNombreProveedor keeps its default
            // text until a lookup succeeds.
            if (mdt.Proveedor != null) {
                prov = mdt.Proveedor;
                txtProveedor.Text = mdt.Proveedor.Clave.ToString();
                lblNombreProveedor.Text = mdt.Proveedor.Nombre;
            }
            txtFactura.Text = mdt.Factura;
            txtSubtotal.Text = mdt.SubtotalGrabado.ToString();
            txtIva.Text = mdt.IvaGrabado.ToString();
            // The initial total is unformatted, unlike the "#,##0.00" text the handlers write
            // later.
            txtTotal.Text = (mdt.SubtotalGrabado + mdt.IvaGrabado - mdt.IvaRetenido - mdt.IsrRetenido).ToString();
            txtIvaIsrRet.Text = mdt.IsrRetenido.ToString();
            txtIvaRet.Text = mdt.IvaRetenido.ToString();
            txtTotalExento.Text = mdt.SubtotalExento.ToString();
            txtSubtotalTasa0.Text = mdt.SubtotalTasa0.ToString();
            txtTotalTasa0.Text = mdt.SubtotalTasa0.ToString();
            txtSubtotalExento.Text = mdt.SubtotalExento.ToString();
            txtTotalExento.Text = mdt.SubtotalExento.ToString();
            SumaSubtotales();
            SumaIvas();
            SumaTotales();
            // Focus starts on the supplier box, so leaving it with a changed key runs
            // BuscarProveedor at once.
            txtProveedor.Foco(1);
        }

        /// <summary>
        /// Works in the opposite direction to the subtotal handler: IVA fills the subtotal, but
        /// only while the subtotal is empty.
        /// </summary>
        void txtIva_OnControlAdelante(object sender, EventArgs e) {
            if (!string.IsNullOrEmpty(txtIva.Text) && string.IsNullOrEmpty(txtSubtotal.Text)) {
                // Example: an IVA of 16 with an empty subtotal gives 16 / 0.16 = 100, shown as
                // "100.00".
                txtSubtotal.Text = (decimal.Parse(txtIva.Text) / decimal.Parse("0.16")).ToString("#,##0.00");
            }
            txtTotal.Text = (
                         (txtSubtotal.Text != "" ? decimal.Parse(txtSubtotal.Text) : 0) +
                        (txtIva.Text != "" ? decimal.Parse(txtIva.Text) : 0) -
                        (txtIvaRet.Text != "" ? decimal.Parse(txtIvaRet.Text) : 0) -
                        (txtIvaIsrRet.Text != "" ? decimal.Parse(txtIvaIsrRet.Text) : 0)).ToString("#,##0.00");
            SumaSubtotales();
            SumaIvas();
            SumaTotales();
        }

        /// <summary>
        /// Recalculates only the row total on focus loss; the general columns wait for the
        /// OnControlAdelante handlers.
        /// </summary>
        void txtIva_LostFocus(object sender, RoutedEventArgs e)
        {
            txtTotal.Text = (
                          (txtSubtotal.Text != "" ? decimal.Parse(txtSubtotal.Text) : 0) +
                         (txtIva.Text != "" ? decimal.Parse(txtIva.Text) : 0) -
                         (txtIvaRet.Text != "" ? decimal.Parse(txtIvaRet.Text) : 0) -
                         (txtIvaIsrRet.Text != "" ? decimal.Parse(txtIvaIsrRet.Text) : 0)).ToString("#,##0.00");
        }

        /// <summary>
        /// Same row-total formula as txtIva_LostFocus, so leaving either box by mouse still keeps
        /// txtTotal in step.
        /// </summary>
        void txtSubtotal_LostFocus(object sender, RoutedEventArgs e) {
            txtTotal.Text = (
                         (txtSubtotal.Text != "" ? decimal.Parse(txtSubtotal.Text) : 0) +
                        (txtIva.Text != "" ? decimal.Parse(txtIva.Text) : 0) -
                        (txtIvaRet.Text != "" ? decimal.Parse(txtIvaRet.Text) : 0) -
                        (txtIvaIsrRet.Text != "" ? decimal.Parse(txtIvaIsrRet.Text) : 0)).ToString("#,##0.00");
        }

        /// <summary>
        /// Runs on every close, whether from Proceed, Cancel or any other route, and reports
        /// through CerroPopup with the data carried in the sender argument.
        /// </summary>
        void PopupCostos_Closed(object sender, EventArgs e)
        {
            if (SelAceptar)
            {
                if (CerroPopup != null)
                {
                    // Eleven fields in this fixed order: invoice, subtotal, IVA, IVA withheld, ISR
                    // withheld, rate-zero, exempt, total, supplier Id, Clave, Nombre; a listener
                    // that splits on '|' depends on this order.
                    CerroPopup(txtFactura.Text + "|" +
                           txtSubtotal.Text + "|" +
                           txtIva.Text + "|" +
                           txtIvaRet.Text + "|" +
                           txtIvaIsrRet.Text + "|" +
                        txtSubtotalTasa0.Text + "|" +
                        txtSubtotalExento.Text + "|" +
                         txtTotal.Text + "|" +
                         prov.Id + "|" +
                         prov.Clave + "|" +
                         prov.Nombre, new EventArgs());
                }
            }
            else if (CerroPopup != null)
            {
                // An empty string signals cancel, so listeners can tell it apart from an accepted
                // result.
                CerroPopup("", new EventArgs());
            }
        }

        /// <summary>
        /// Compares against ValorAnterior, so tabbing through an unchanged or empty key sends no
        /// server request.
        /// </summary>
        void txtProveedor_LostFocus(object sender, RoutedEventArgs e)
        {
            if (txtProveedor.Text != txtProveedor.ValorAnterior.ToString() && !string.IsNullOrEmpty(txtProveedor.Text))
            {
                BuscarProveedor();
            }
        }

        #region Metodos de Utilerias

        /// <summary>
        /// Posts the key, company and branch to the server, shows the supplier name, or clears the
        /// box with an alert when the supplier is missing or deactivated.
        /// </summary>
        private void BuscarProveedor(string claveProveedor = "", EventHandler callback = null) {
            new AjaxRequest {
                Uri = "CuentasPorPagar/ObtenerProveedorPorClaveEmpresaSucursalSL",
                Params = new Dictionary<string, object> {
                    { "claveProveedor", string.IsNullOrEmpty(claveProveedor) ? txtProveedor.Text : claveProveedor },
                    { "empresa", _IdEmpresa },
                    { "sucursal" , _IdSucursal }
                },
                AjaxResponse = (s, a) => {
                    // An empty response means no supplier matches this key in the company and
                    // branch.
                    if (!string.IsNullOrEmpty(a.Result)) {
                        var _proveedor = (Proveedor)JsonManager.ConvertJsonToObject(typeof(Proveedor), a.Result);
                        // prov is replaced before the deactivation check, so a deactivated
                        // supplier still becomes prov even though its box is cleared.
                        prov = new ProveedorDTO { Id = _proveedor.Id, Clave = _proveedor.Clave, Nombre = _proveedor.Nombre };
                        // Turns the server's placeholders "_ampersam_" and "ESTEESUNMAS" back into
                        // '&' and '+' for display.
                        _proveedor.Nombre = _proveedor.Nombre.Replace("_ampersam_", "&").Replace("ESTEESUNMAS", "+");
                        // A Baja date marks the supplier as deactivated; only active ones show a
                        // name and invoke the callback, which receives the Rfc as the sender.
                        if (!_proveedor.InformacionGenerica.Baja.HasValue) {
                            lblNombreProveedor.Text = _proveedor.Nombre;
                            if (callback != null)
                                callback(_proveedor.Rfc, new EventArgs());
                        } else {
                            lblNombreProveedor.Text = string.Empty;
                            VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("El Proveedor indicado esta dado de Baja.",
                                VelleLio.Silverlight.Controls.enumTipoAlerta.Validacion,
                                VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, (ss, aa) => {
                                    // Clearing ValorAnterior as well as the text means that
                                    // retyping the same key counts as a change and looks it up
                                    // again.
                                    txtProveedor.ValorAnterior = string.Empty;
                                    txtProveedor.Text = string.Empty;
                                    txtProveedor.Foco(0);
                                });
                        }
                    } else {
                        lblNombreProveedor.Text = string.Empty;
                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("No existe el Proveedor indicado.",
                            VelleLio.Silverlight.Controls.enumTipoAlerta.Validacion,
                            VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, (ss, aa) => {
                                txtProveedor.ValorAnterior = string.Empty;
                                txtProveedor.Text = string.Empty;
                                txtProveedor.Foco(0);
                            });
                    }
                }
            }.Request();
        }

        #endregion



    }
}

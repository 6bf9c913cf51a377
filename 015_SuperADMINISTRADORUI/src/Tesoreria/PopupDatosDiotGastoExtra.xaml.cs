/*
 * A popup that collects supplier invoice data for a CargoExtraCompra (extra purchase charge):
 * supplier, invoice folio and date, taxed subtotal and VAT, withheld IVA and ISR, and zero-rate
 * and exempt subtotals. The constructor wires the field-advance handlers, which keep the
 * per-column totals and the general sums in step as the user moves through the boxes. On Loaded
 * the boxes are filled from the charge, and its supplier is resolved on the server through
 * BuscarProveedor, which hands the result to AsignarProveedor to set prov and diasPago. Proceder
 * validates the entries and closes with SelAceptar set. The Closed handler then raises CerroPopup
 * with either a pipe-delimited string or an empty string as its sender.
 */
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using System;
using System.Windows.Input;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.UI.Tesoreria
{
    public partial class PopupDatosDiotGastoExtra : Popup
    {
        #region Propiedades
        /// <summary>
        /// Charge being edited. The constructor replaces it with the caller's object, Loaded copies
        /// its values into the boxes, and BuscarProveedor reads its supplier id.
        /// </summary>
        CargoExtraCompra cec = new CargoExtraCompra();
        /// <summary>
        /// Resolved supplier. It is set in Loaded from the charge and by AsignarProveedor, and its
        /// Id, Clave and Nombre go into the CerroPopup string.
        /// </summary>
        private ProveedorDTO prov;
        int _IdEmpresa, _IdSucursal;
        /// <summary>
        /// Set to true only when Proceder passes validation. The Closed handler uses it to choose
        /// between sending the data and sending an empty string.
        /// </summary>
        bool SelAceptar = false;
        /// <summary>
        /// Payment days taken from the resolved supplier's FormaPago. It stays 0 when the supplier
        /// has none, and it is the last field of the CerroPopup string.
        /// </summary>
        int diasPago = 0;
        #endregion
        #region Público
        /// <summary>
        /// Raised on close with a string as sender rather than the popup itself, so handlers must
        /// cast sender to string.
        /// </summary>
        public event EventHandler CerroPopup;
        #endregion
        #region Constructor
        /// <summary>
        /// idCompra is forwarded only to the duplicate-folio check. It defaults to 0 when no
        /// purchase is given.
        /// </summary>
        public PopupDatosDiotGastoExtra(int idEmpresa, int idSucursal, CargoExtraCompra _cec, long idCompra = 0)
        {
            this._IdEmpresa = idEmpresa;
            this._IdSucursal = idSucursal;
            InitializeComponent();
            txtProveedor.IdEmpresa = idEmpresa;
            txtProveedor.IdSucursal = idSucursal;
            txtProveedor.NombreEntidad = "tblProveedores";
            txtProveedor.CargarCatalogo();
            // Only stored here; the boxes are filled from it later, in PopupDatosDiot_Loaded.
            cec = _cec;
            this.Loaded += new RoutedEventHandler(PopupDatosDiot_Loaded);
            btnProceder.Boton_Click += new EventHandler(btnProceder_Boton_Click);
            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            txtSubtotal.OnControlAdelante += new EventHandler(txtSubtotal_OnControlAdelante);
            txtIva.OnControlAdelante += new EventHandler(txtIva_OnControlAdelante);
            txtIvaIsrRet.OnControlAdelante += new EventHandler(txtIvaIsrRet_OnControlAdelante);
            txtIvaRet.OnControlAdelante += new EventHandler(txtIvaRet_OnControlAdelante);
            txtSubtotalExento.OnControlAdelante += new EventHandler(txtSubtotalExento_OnControlAdelante);
            txtSubtotalTasa0.OnControlAdelante += new EventHandler(txtSubtotalTasa0_OnControlAdelante);
            // When the user leaves the folio box with both a folio and a supplier key present, the
            // server is asked whether that supplier's folio is already registered for another
            // charge.
            txtFactura.OnControlAdelante += new EventHandler((ss, aa) =>
            {
                if (!string.IsNullOrEmpty(txtFactura.Text) && !string.IsNullOrEmpty(txtProveedor.Text))
                {
                    new AjaxRequest
                    {
                        Uri = "Compras/BuscarFolioFacturaProveedorCargo",
                        Params = new Dictionary<string, object>()
                        {
                            {"claveProveedor", txtProveedor.Text},
                            {"idEmpresa", idEmpresa},
                            {"idSucursal", idSucursal},
                            {"FolioProveedor", txtFactura.Text},
                            {"idCompra", idCompra}
                        },
                        AjaxResponse = (s, a) =>
                        {
                            // A false success means the folio is a duplicate. Its message is
                            // comma-separated: part 0 is the company, part 1 the branch, part 2
                            // the folio and part 3 where it was entered.
                            ServerResult sr = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                            if (!sr.success)
                            {
                                // Company and branch are parsed as integers and padded to three
                                // digits, so "5" is shown as "005".
                                CajaAlerta.Mostrar("La Factura del proveedor " + txtFactura.Text + ", fue ingresada en la " + sr.message.Split(',')[3] + ",  Empresa: " + int.Parse(sr.message.Split(',')[0]).ToString("000") + ", Sucursal: " + int.Parse(sr.message.Split(',')[1]).ToString("000") + ", Folio: " + sr.message.Split(',')[2], enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.AceptarCancelar, (ssa, aas) =>
                                {
                                    // Accept keeps the duplicate folio and moves on to the invoice
                                    // date; any other button clears the folio and returns focus to
                                    // it.
                                    if ((enumTipoBotonAlerta)ssa == enumTipoBotonAlerta.Aceptar)
                                    {
                                        txtFechaFacturaProveedor.Foco(0);
                                    }
                                    else
                                    {
                                        txtFactura.Text = "";
                                        txtFactura.Foco(0);
                                    }
                                });
                            }
                        }
                    }.Request();
                }
            });
            // One search helper per popup, captured by the key handler below.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtProveedor.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) =>
            {
                // When the search callback returns a selected Proveedor, it is assigned directly,
                // without the server lookup that BuscarProveedor makes.
                sbg.FiltrarBusqueda(a.Key, typeof(Proveedor), txtProveedor, false, new EventHandler((ss, aa) =>
                {
                    if (ss != null)
                    {
                        Proveedor ctrl = (Proveedor)ss;
                        AsignarProveedor(ctrl, null);
                    }
                }));
            });
        }
        #endregion
        #region MetodosEventosGenerales
        void txtIvaRet_OnControlAdelante(object sender, EventArgs e)
        {
            // Total is subtotal plus VAT minus withheld ISR minus withheld IVA, with thousands
            // separators. For example, 1000 + 160 − 0 − 106.67 gives "1,053.33". Empty boxes count
            // as 0.
            txtTotal.Text = ((txtSubtotal.Text != "" ? decimal.Parse(txtSubtotal.Text) : 0) + (txtIva.Text != "" ? decimal.Parse(txtIva.Text) : 0) - decimal.Parse(string.IsNullOrEmpty(txtIvaIsrRet.Text) ? "0" : txtIvaIsrRet.Text) - decimal.Parse(string.IsNullOrEmpty(txtIvaRet.Text) ? "0" : txtIvaRet.Text)).ToString("#,##0.00");
            // Copies the withheld IVA into the general-column box.
            txtIvaRetGen.Text = txtIvaRet.Text;
            SumaSubtotales();
            SumaTotales();
        }

        void txtIvaIsrRet_OnControlAdelante(object sender, EventArgs e)
        {
            txtTotal.Text = ((txtSubtotal.Text != "" ? decimal.Parse(txtSubtotal.Text) : 0) + (txtIva.Text != "" ? decimal.Parse(txtIva.Text) : 0) - decimal.Parse(string.IsNullOrEmpty(txtIvaIsrRet.Text) ? "0" : txtIvaIsrRet.Text) - decimal.Parse(string.IsNullOrEmpty(txtIvaRet.Text) ? "0" : txtIvaRet.Text)).ToString("#,##0.00");
            txtIvaIsrRetGen.Text = txtIvaIsrRet.Text;
            SumaSubtotales();
            SumaTotales();
        }

        public void SumaSubtotales()
        {
            // General subtotal is the sum of the taxed, zero-rate and exempt subtotals, written
            // without formatting. For example, 1000 + 200 + 50 gives 1250.
            txtSubtotalGeneral.Text = (decimal.Parse(string.IsNullOrEmpty(txtSubtotal.Text) ? "0" : txtSubtotal.Text) + decimal.Parse(string.IsNullOrEmpty(txtSubtotalTasa0.Text) ? "0" : txtSubtotalTasa0.Text) + decimal.Parse(string.IsNullOrEmpty(txtSubtotalExento.Text) ? "0" : txtSubtotalExento.Text)).ToString();
        }

        public void SumaIvas()
        {
            // General VAT is the taxed VAT alone, since the zero-rate and exempt columns carry no
            // VAT here.
            txtlvaGeneral.Text = decimal.Parse(string.IsNullOrEmpty(txtIva.Text) ? "0" : txtIva.Text).ToString();
        }

        public void SumaTotales()
        {
            // General total adds the taxed total to the zero-rate and exempt totals. For example,
            // 1,053.33 + 200 + 50 gives 1303.33.
            txtTotalGeneral.Text = (decimal.Parse(string.IsNullOrEmpty(txtTotal.Text) ? "0" : txtTotal.Text) + decimal.Parse(string.IsNullOrEmpty(txtTotalTasa0.Text) ? "0" : txtTotalTasa0.Text) + decimal.Parse(string.IsNullOrEmpty(txtTotalExento.Text) ? "0" : txtTotalExento.Text)).ToString();
        }

        void txtSubtotalTasa0_OnControlAdelante(object sender, EventArgs e)
        {
            // The zero-rate total equals its subtotal because no VAT is added to that column.
            txtTotalTasa0.Text = txtSubtotalTasa0.Text;
            SumaSubtotales();
            SumaTotales();
        }

        void txtSubtotalExento_OnControlAdelante(object sender, EventArgs e)
        {
            // The exempt total likewise equals its subtotal.
            txtTotalExento.Text = txtSubtotalExento.Text;
            SumaSubtotales();
            SumaTotales();
        }
        void txtSubtotal_OnControlAdelante(object sender, EventArgs e)
        {
            // Fills VAT at 16% when a subtotal is entered and the VAT box is empty or holds "0",
            // "0.00" or "0.0000". For example, 1000 gives 160.00. Any other existing VAT value is
            // kept.
            if (!string.IsNullOrEmpty(txtSubtotal.Text))
                if (string.IsNullOrEmpty(txtIva.Text) || txtIva.Text == "0" || txtIva.Text == "0.00" || txtIva.Text == "0.0000")
                    txtIva.Text = (decimal.Parse(txtSubtotal.Text) * decimal.Parse("0.16")).ToString();
            // Same total formula as above; the order of the two subtractions does not change the
            // result.
            txtTotal.Text = ((txtSubtotal.Text != "" ? decimal.Parse(txtSubtotal.Text) : 0) + (txtIva.Text != "" ? decimal.Parse(txtIva.Text) : 0) - (txtIvaRet.Text != "" ? decimal.Parse(txtIvaRet.Text) : 0) - (txtIvaIsrRet.Text != "" ? decimal.Parse(txtIvaIsrRet.Text) : 0)).ToString("#,##0.00");
            SumaSubtotales();
            SumaIvas();
            SumaTotales();
        }

        /// <summary>
        /// Closing without setting SelAceptar makes the Closed handler send an empty string.
        /// </summary>
        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        void btnProceder_Boton_Click(object sender, EventArgs e)
        {
            // The first branch runs when the key box has text or no supplier is resolved. The
            // Closed handler separately stops when prov is still null.
            if ((!string.IsNullOrEmpty(txtProveedor.Text)) || this.prov == null)
            {
                if (!string.IsNullOrEmpty(txtFechaFacturaProveedor.Text))
                {
                    if (!string.IsNullOrEmpty(txtFactura.Text))
                    {
                        // Set before Close so the Closed handler, which runs during Close, sees
                        // the acceptance.
                        SelAceptar = true;
                        this.Close();
                    }
                    else
                        CajaAlerta.Mostrar("debe de capturar la Factura.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                        {
                            txtFactura.Foco(1);
                        });
                }
                else
                    CajaAlerta.Mostrar("debe de capturar la Fecha Factura.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                    {
                        txtFechaFacturaProveedor.Foco(1);
                    });
            }
            else
                CajaAlerta.Mostrar("debe de Seleccionar un proveedor.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                {
                    txtProveedor.Foco(1);
                });
        }

        #endregion
        #region MetodosEventos
        void PopupDatosDiot_Loaded(object sender, RoutedEventArgs e)
        {
            // Close and lost-focus handlers are attached here rather than in the constructor, so
            // they are active only once the popup is loaded.
            this.Closed += new EventHandler(PopupCostos_Closed);
            txtSubtotal.LostFocus += new RoutedEventHandler(txtSubtotal_LostFocus);
            txtIva.LostFocus += new RoutedEventHandler(txtIva_LostFocus);
            txtProveedor.LostFocus += new RoutedEventHandler(txtProveedor_LostFocus);
            // With a supplier on the charge, its key and name are shown, and BuscarProveedor
            // re-reads it by the charge's supplier id.
            if (cec.Proveedor != null)
            {
                prov = cec.Proveedor;
                txtProveedor.Text = cec.Proveedor.Clave.ToString();
                lblNombreProveedor.Text = cec.Proveedor.Nombre;
                BuscarProveedor();
            }
            txtFactura.Text = cec.Factura;
            txtSubtotal.Text = cec.SubtotalGrabado.ToString();
            txtIva.Text = cec.IvaGrabado.ToString();
            // Initial total from the charge's values: taxed subtotal plus VAT minus both
            // withholdings, unformatted.
            txtTotal.Text = (cec.SubtotalGrabado + cec.IvaGrabado - cec.IvaRetenido - cec.IsrRetenido).ToString();
            txtIvaIsrRet.Text = cec.IsrRetenido.ToString();
            txtIvaRet.Text = cec.IvaRetenido.ToString();
            txtTotalExento.Text = cec.SubtotalExento.ToString();
            txtSubtotalTasa0.Text = cec.SubtotalTasa0.ToString();
            txtTotalTasa0.Text = cec.SubtotalTasa0.ToString();
            txtSubtotalExento.Text = cec.SubtotalExento.ToString();
            txtTotalExento.Text = cec.SubtotalExento.ToString();
            // The Closed handler reads this date's Value when building the result.
            txtFechaFacturaProveedor.Fecha = cec.FechaFactura;
            // Recomputes the general column from the loaded values, since no field-advance handler
            // has run yet.
            SumaSubtotales();
            SumaIvas();
            SumaTotales();
            txtProveedor.Foco(1);
        }
        void txtIva_OnControlAdelante(object sender, EventArgs e)
        {
            // Reverse of the subtotal rule: when VAT is entered and the subtotal is empty, the
            // subtotal is VAT / 0.16. For example, 160 gives "1,000.00".
            if (!string.IsNullOrEmpty(txtIva.Text) && string.IsNullOrEmpty(txtSubtotal.Text))
                txtSubtotal.Text = (decimal.Parse(txtIva.Text) / decimal.Parse("0.16")).ToString("#,##0.00");
            txtTotal.Text = ((txtSubtotal.Text != "" ? decimal.Parse(txtSubtotal.Text) : 0) + (txtIva.Text != "" ? decimal.Parse(txtIva.Text) : 0) - (txtIvaRet.Text != "" ? decimal.Parse(txtIvaRet.Text) : 0) - (txtIvaIsrRet.Text != "" ? decimal.Parse(txtIvaIsrRet.Text) : 0)).ToString("#,##0.00");
            SumaSubtotales();
            SumaIvas();
            SumaTotales();
        }
        /// <summary>
        /// Losing focus refreshes only the column total, not the general sums.
        /// </summary>
        void txtIva_LostFocus(object sender, RoutedEventArgs e)
        {
            txtTotal.Text = ((txtSubtotal.Text != "" ? decimal.Parse(txtSubtotal.Text) : 0) + (txtIva.Text != "" ? decimal.Parse(txtIva.Text) : 0) - (txtIvaRet.Text != "" ? decimal.Parse(txtIvaRet.Text) : 0) - (txtIvaIsrRet.Text != "" ? decimal.Parse(txtIvaIsrRet.Text) : 0)).ToString("#,##0.00");
        }

        void txtSubtotal_LostFocus(object sender, RoutedEventArgs e)
        {
            txtTotal.Text = ((txtSubtotal.Text != "" ? decimal.Parse(txtSubtotal.Text) : 0) + (txtIva.Text != "" ? decimal.Parse(txtIva.Text) : 0) - (txtIvaRet.Text != "" ? decimal.Parse(txtIvaRet.Text) : 0) - (txtIvaIsrRet.Text != "" ? decimal.Parse(txtIvaIsrRet.Text) : 0)).ToString("#,##0.00");
        }

        void PopupCostos_Closed(object sender, EventArgs e)
        {
            // On accept without a resolved supplier, an alert is shown and CerroPopup is not
            // raised.
            if (SelAceptar)
            {
                if (this.prov == null)
                {
                    CajaAlerta.Mostrar("Debe indicar el Proveedor para la DIOT", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                    {
                        txtProveedor.Foco(0);
                    });
                    return;
                }
                // Field order is folio, subtotal, VAT, withheld IVA, withheld ISR, zero-rate
                // subtotal, exempt subtotal, total, supplier id, key, name, invoice date as
                // dd/MM/yyyy, and payment days. Box texts are sent as shown, including any
                // thousands separators.
                if (CerroPopup != null)
                    CerroPopup(txtFactura.Text + "|" + txtSubtotal.Text + "|" + txtIva.Text + "|" + txtIvaRet.Text + "|" + txtIvaIsrRet.Text +
                            "|" + txtSubtotalTasa0.Text + "|" + txtSubtotalExento.Text +
                            "|" + txtTotal.Text + "|" + this.prov.Id + "|" + prov.Clave + "|" + this.prov.Nombre + "|" + txtFechaFacturaProveedor.Fecha.Value.ToString("dd/MM/yyyy") + "|" + this.diasPago, new System.EventArgs());
            }
            else if (CerroPopup != null)
                CerroPopup("", new System.EventArgs());
        }
        /// <summary>
        /// Only a non-empty key triggers a lookup; clearing the box leaves prov unchanged.
        /// </summary>
        void txtProveedor_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtProveedor.Text))
                BuscarProveedor();
        }
        /// <summary>
        /// Looks up the supplier by key, or by the claveProveedor argument when given, together
        /// with the charge's supplier id. It returns early when there is neither a key nor an id.
        /// </summary>
        private void BuscarProveedor(string claveProveedor = "", EventHandler callback = null)
        {
            int IdProv = 0;
            if (cec.Proveedor != null)
                IdProv = cec.Proveedor.Id;
            if (string.IsNullOrEmpty(txtProveedor.Text) && IdProv == 0)
                return;
            // When the key box differs from its previous value, the user has typed a different
            // key, so the id is zeroed and the server matches by key instead of by the charge's
            // supplier.
            if (txtProveedor.ValorAnterior != null && txtProveedor.ValorAnterior.ToString() != txtProveedor.Text && txtProveedor.Text != "0" && !string.IsNullOrEmpty(txtProveedor.Text))
            {
                IdProv = 0;
            }
            new AjaxRequest()
            {
                Uri = "CuentasPorPagar/ObtenerProveedorPorClaveEmpresaSucursalSL",
                Params = new System.Collections.Generic.Dictionary<string, object>() 
					{
						{ "claveProveedor",(string.IsNullOrEmpty(claveProveedor)?txtProveedor.Text:claveProveedor)},
						{ "empresa",this._IdEmpresa},
						{ "sucursal",this._IdSucursal},
						{ "idProveedor",IdProv}
					},
                AjaxResponse = (s, a) =>
                {
                    Proveedor proveedorAsignar = null;
                    // An empty response leaves the supplier null, which AsignarProveedor reports
                    // as not found.
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        proveedorAsignar = (Proveedor)JsonManager.ConvertJsonToObject(typeof(Proveedor), a.Result);
                        // Replaces the typed key with the key the server returned.
                        txtProveedor.Text = proveedorAsignar.Clave.ToString();
                    }
                    AsignarProveedor(proveedorAsignar, callback);
                }
            }.Request();
        }

        /// <summary>
        /// Records the supplier and shows its name when it is active, or clears the key box after
        /// an alert when it is missing or deactivated.
        /// </summary>
        private void AsignarProveedor(Proveedor provedorAsignar, EventHandler callback = null)
        {
            if (provedorAsignar != null)
            {
                if (provedorAsignar.FormaPago != null)
                    diasPago = provedorAsignar.FormaPago.NumeroDias;
                // The DTO copies the name before the placeholder replacement below, so the name
                // sent through CerroPopup keeps the placeholder tokens while the label shows "&"
                // and "+".
                prov = new ProveedorDTO() { Id = provedorAsignar.Id, Clave = provedorAsignar.Clave, Nombre = provedorAsignar.Nombre };
                provedorAsignar.Nombre = provedorAsignar.Nombre.Replace("_ampersam_", "&").Replace("ESTEESUNMAS", "+");
                // A Baja without a value means the supplier is active; the callback receives its
                // RFC as sender.
                if (!provedorAsignar.InformacionGenerica.Baja.HasValue)
                {
                    lblNombreProveedor.Text = provedorAsignar.Nombre;
                    if(callback != null)
                        callback(provedorAsignar.Rfc, new EventArgs());
                }
                else
                {
                    lblNombreProveedor.Text = string.Empty;
                    CajaAlerta.Mostrar("El Proveedor indicado esta dado de Baja.", enumTipoAlerta.Aceptar, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                    {
                        // Clearing the previous value as well as the text means the next lookup
                        // does not read the key as changed from a stale value.
                        txtProveedor.ValorAnterior = string.Empty;
                        txtProveedor.Text = string.Empty;
                        txtProveedor.Foco(0);
                    });
                }
            }
            else
            {
                lblNombreProveedor.Text = string.Empty;
                CajaAlerta.Mostrar("No existe el Proveedor indicado.", enumTipoAlerta.Aceptar, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                {
                    txtProveedor.ValorAnterior = string.Empty;
                    txtProveedor.Text = string.Empty;
                    txtProveedor.Foco(0);
                });
            }
        }
        #endregion
    }
}

/*
 * Shows a receipt's tax totals, lets the user nudge each tax by a small step, previews a discount
 * given as a percentage or an amount, and reports the result to its owner when it closes. The
 * constructor stores its inputs, keeps a clone of the totals as a fixed baseline and wires the
 * controls. On Loaded, SetearTotales binds the live totals and fills the discount boxes after a
 * short timer. Each nudge goes through AgregarCentavo and adds to a running per-tax adjustment;
 * leaving a discount box runs VistaPreviaDescuento, which rebuilds from the baseline. The Closed
 * handler then raises CerrarTotales with the collected values, or with a null sender.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupComprobanteTotales : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Step used by every nudge. It is read again on each click, so editing the box changes
        /// later steps only. Empty text gives 0.01; any other text goes through decimal.Parse,
        /// which throws on non-numeric input.
        /// </summary>
        public decimal Aumentar
        {
            get
            {
                decimal ret = (decimal)0.01;
                if (!string.IsNullOrEmpty(txtAumentar.Text))
                {
                    ret = decimal.Parse(txtAumentar.Text);
                }
                return ret;
            }
        }

        /// <summary>
        /// Bound to LayoutRoot_Fuente on load and changed in place by nudges until a discount
        /// preview binds a clone instead.
        /// </summary>
        private TotalesComprobante _totales;

        /// <summary>
        /// Raised only from the Closed handler; the sender argument carries the result, not the
        /// popup.
        /// </summary>
        public event EventHandler CerrarTotales;
        /// <summary>
        /// When 1, percentages are kept to 6 decimals and the amount text comes from the totals;
        /// any other value uses 10 decimals and _subTotal. The value 2 also hides the amortization
        /// fields.
        /// </summary>
        int _tipo = 1;

        /// <summary>
        /// Read only by the discount preview, and only when _tipo is not 1.
        /// </summary>
        decimal _subTotal = decimal.Parse("0");
        decimal _importeDescuentoGen = decimal.Parse("0");
        /// <summary>
        /// True starts the popup in discount-by-amount mode.
        /// </summary>
        bool _tipoDescuento = false;
        /// <summary>
        /// True from construction until the first delayed fill in SetearTotales, so the first load
        /// shows the incoming amount instead of recomputing it.
        /// </summary>
        bool _entrando = false;

        /// <summary>
        /// InitializeComponent must run first, because every handler below is attached to a control
        /// it looks up.
        /// </summary>
        public PopupComprobanteTotales(TotalesComprobante totales, decimal porcentajeDescuento = 0, decimal totalAmortizado = 0, int tipo = 1, decimal subTotal = 0, bool tipoDescuento = false, decimal ImporteDescuentoGen = 0, bool es33 = false)
        {
            InitializeComponent();
            _entrando = true;
            _totales = totales;
            _tipoDescuento = tipoDescuento;
            _tipo = tipo;
            _importeDescuentoGen = ImporteDescuentoGen;
            _subTotal = subTotal;
            _porcentajeDescuento = porcentajeDescuento;
            _totalAmortizado = totalAmortizado;

            // Taken before any nudge can touch the totals, so every discount preview starts from
            // the values that were passed in.
            _totalesClon = Tools.Clonar<TotalesComprobante>(totales);

            this.Loaded += PopupComprobanteTotales_Loaded;
            this.Closed += PopupComprobanteTotales_Closed;
            

            // Closing without setting _esAceptar makes the Closed handler report a null sender.
            btnCancelar.Boton_Click += delegate
            {
                this.Close();
            };
            // Moves focus to the accept button when the step box signals a move forward.
            txtAumentar.OnControlAdelante += delegate
            {
                btnAceptar.Foco(0);
            };
            btnAceptar.Boton_Click += delegate
            {
                // Must be set before Close, because Close raises the Closed handler that reads it.
                _esAceptar = true;
                this.Close();
            };
            // Each pair of images raises or lowers one tax by Aumentar: Mas adds, Menos subtracts.
            this.IVAcentavoMas.MouseLeftButtonUp += delegate
            {
                AgregarCentavo(true, enumTipoImpuesto.IVATrasladado);
            };
            this.IVAcentavoMenos.MouseLeftButtonUp += delegate
            {
                AgregarCentavo(false, enumTipoImpuesto.IVATrasladado);
            };
            this.IEPScentavoMas.MouseLeftButtonUp += delegate
            {
                AgregarCentavo(true, enumTipoImpuesto.IEPS);
            };
            this.IEPScentavoMenos.MouseLeftButtonUp += delegate
            {
                AgregarCentavo(false, enumTipoImpuesto.IEPS);
            };
            this.ILTcentavoMas.MouseLeftButtonUp += delegate
            {
                AgregarCentavo(true, enumTipoImpuesto.ImpuestoLocalTrasladado);
            };
            this.ILTcentavoMenos.MouseLeftButtonUp += delegate
            {
                AgregarCentavo(false, enumTipoImpuesto.ImpuestoLocalTrasladado);
            };
            this.ISRcentavoMas.MouseLeftButtonUp += delegate
            {
                AgregarCentavo(true, enumTipoImpuesto.ISRRetenido);
            };
            this.ISRcentavoMenos.MouseLeftButtonUp += delegate
            {
                AgregarCentavo(false, enumTipoImpuesto.ISRRetenido);
            };
            this.IVARcentavoMas.MouseLeftButtonUp += delegate
            {
                AgregarCentavo(true, enumTipoImpuesto.IVARetenido);
            };
            this.IVARcentavoMenos.MouseLeftButtonUp += delegate
            {
                AgregarCentavo(false, enumTipoImpuesto.IVARetenido);
            };

            // The boolean passed on to the preview names the box that was just edited, and that
            // box drives the calculation.
            txtDescuentoPorcentaje.LostFocus += new System.Windows.RoutedEventHandler(txtDescuentoPorcentaje_LostFocus);
            txtImporteDescuento.LostFocus += new System.Windows.RoutedEventHandler(txtImporteDescuento_LostFocus);

            // Type 2 shows ten decimals in the percentage box and hides the amortization input and
            // its label.
            if (tipo == 2)
            {
                this.txtDescuentoPorcentaje.Formato = "00.0000000000";
                txtAmortizado.Visibility = Visibility.Collapsed;
                lblAmortizado.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Changes one tax total on whatever object is bound to LayoutRoot_Fuente, but only when
        /// that total is above zero. It adds the same signed step to the matching _cen accumulator
        /// and moves TotalComprobante with it. Example with Aumentar 0.01 and IVARetenido: retained
        /// tax 15.00 becomes 15.01, total 100.00 becomes 99.99, and _cenIVARetenido gains 0.01. A
        /// tax at zero is left alone and the total does not move.
        /// </summary>
        void AgregarCentavo(bool agregar, enumTipoImpuesto tipo)
        {

            // Set only when the chosen tax total was positive and got changed, so the receipt
            // total can never move on its own.
            bool valor = false;

            switch (tipo)
            {
                case enumTipoImpuesto.IVATrasladado:
                    if (((TotalesComprobante)this.LayoutRoot_Fuente.DataContext).TotalIvaGrabado > 0)
                    {
                        valor = true;
                        if (agregar)
                        {
                            ((TotalesComprobante)this.LayoutRoot_Fuente.DataContext).TotalIvaGrabado += this.Aumentar;
                            _cenIVA += this.Aumentar;
                        }
                        else
                        {
                            ((TotalesComprobante)this.LayoutRoot_Fuente.DataContext).TotalIvaGrabado -= this.Aumentar;
                            _cenIVA -= this.Aumentar;
                        }
                    }
                    break;
                case enumTipoImpuesto.IEPS:
                    if (((TotalesComprobante)this.LayoutRoot_Fuente.DataContext).TotalIEPSGrabado > 0)
                    {
                        valor = true;
                        if (agregar)
                        {
                            ((TotalesComprobante)this.LayoutRoot_Fuente.DataContext).TotalIEPSGrabado += this.Aumentar;
                            _cenIEPS += this.Aumentar;
                        }
                        else
                        {
                            ((TotalesComprobante)this.LayoutRoot_Fuente.DataContext).TotalIEPSGrabado -= this.Aumentar;
                            _cenIEPS -= this.Aumentar;
                        }
                    }
                    break;
                case enumTipoImpuesto.ImpuestoLocalTrasladado:
                    if (((TotalesComprobante)this.LayoutRoot_Fuente.DataContext).TotalImpuestoLocalTrasladado > 0)
                    {
                        valor = true;
                        if (agregar)
                        {
                            ((TotalesComprobante)this.LayoutRoot_Fuente.DataContext).TotalImpuestoLocalTrasladado += this.Aumentar;
                            _cenImpuestoLocalTrasladado += this.Aumentar;
                        }
                        else
                        {
                            ((TotalesComprobante)this.LayoutRoot_Fuente.DataContext).TotalImpuestoLocalTrasladado -= this.Aumentar;
                            _cenImpuestoLocalTrasladado -= this.Aumentar;
                        }
                    }
                    break;
                case enumTipoImpuesto.ISRRetenido:
                    if (((TotalesComprobante)this.LayoutRoot_Fuente.DataContext).TotalISRRetenido > 0)
                    {
                        valor = true;
                        if (agregar)
                        {
                            ((TotalesComprobante)this.LayoutRoot_Fuente.DataContext).TotalISRRetenido += this.Aumentar;
                            _cenISRRetenido += this.Aumentar;
                        }
                        else
                        {
                            ((TotalesComprobante)this.LayoutRoot_Fuente.DataContext).TotalISRRetenido -= this.Aumentar;
                            _cenISRRetenido -= this.Aumentar;
                        }
                    }
                    break;
                case enumTipoImpuesto.IVARetenido:
                    if (((TotalesComprobante)this.LayoutRoot_Fuente.DataContext).TotalIVARetenido > 0)
                    {
                        valor = true;
                        if (agregar)
                        {
                            ((TotalesComprobante)this.LayoutRoot_Fuente.DataContext).TotalIVARetenido += this.Aumentar;
                            _cenIVARetenido += this.Aumentar;
                        }
                        else
                        {
                            ((TotalesComprobante)this.LayoutRoot_Fuente.DataContext).TotalIVARetenido -= this.Aumentar;
                            _cenIVARetenido -= this.Aumentar;
                        }
                    }
                    break;
            }

            if (valor)
            {

                if (agregar)
                {
                    // Retained taxes move the receipt total in the opposite direction to the tax;
                    // transferred taxes move it the same way.
                    if (tipo == enumTipoImpuesto.ISRRetenido || tipo == enumTipoImpuesto.IVARetenido)
                    {
                        ((TotalesComprobante)this.LayoutRoot_Fuente.DataContext).TotalComprobante -= this.Aumentar;
                    }
                    else
                    {
                        ((TotalesComprobante)this.LayoutRoot_Fuente.DataContext).TotalComprobante += this.Aumentar;
                    }
                }
                else
                {
                    if (tipo == enumTipoImpuesto.ISRRetenido || tipo == enumTipoImpuesto.IVARetenido)
                    {
                        ((TotalesComprobante)this.LayoutRoot_Fuente.DataContext).TotalComprobante += this.Aumentar;
                    }
                    else
                    {
                        ((TotalesComprobante)this.LayoutRoot_Fuente.DataContext).TotalComprobante -= this.Aumentar;
                    }
                }
            }
        }

        /// <summary>
        /// Set only by the accept button; it decides what the Closed handler sends.
        /// </summary>
        bool _esAceptar = false;

        /// <summary>
        /// Net sum of all nudges per tax since the popup opened. A discount preview does not reset
        /// these, even though it redraws from the baseline.
        /// </summary>
        private decimal _cenIVA = decimal.Parse("0");
        private decimal _cenIEPS = decimal.Parse("0");
        private decimal _cenIVARetenido = decimal.Parse("0");
        private decimal _cenISRRetenido = decimal.Parse("0");
        private decimal _cenImpuestoLocalTrasladado = decimal.Parse("0");

        /// <summary>
        /// Constructor values that SetearTotales writes into the percentage and amortization boxes.
        /// </summary>
        decimal _porcentajeDescuento = 0;
        decimal _totalAmortizado = 0;

        /// <summary>
        /// Does nothing when no one subscribes. It builds five pairs of [tax type, net adjustment].
        /// On accept, the sender array holds, in order: the pairs, the percentage text, the
        /// amortized text, the zero-amortization check, the by-amount check, the discount amount
        /// text, and the retention text, or "0" when that box is empty.
        /// </summary>
        private void PopupComprobanteTotales_Closed(object sender, EventArgs e)
        {
            if (CerrarTotales != null)
            {
                object[] con = { 
                                 new object[]{enumTipoImpuesto.IVATrasladado,_cenIVA},
                                 new object[]{enumTipoImpuesto.IEPS,_cenIEPS},
                                 new object[]{enumTipoImpuesto.ISRRetenido,_cenISRRetenido},
                                 new object[]{enumTipoImpuesto.IVARetenido,_cenIVARetenido},
                                 new object[]{enumTipoImpuesto.ImpuestoLocalTrasladado,_cenImpuestoLocalTrasladado}        
                               };
                if (_esAceptar)
                {
                    CerrarTotales(new object[] { con, this.txtDescuentoPorcentaje.Text, this.txtAmortizado.Text, this.chkAgregarAmortizacionCero.IsChecked, this.chkPorImporte.IsChecked, this.txtImporteDescuento.Text, !string.IsNullOrEmpty(this.txtRetencion.Text) ? this.txtRetencion.Text : "0" }, new EventArgs());
                }
                else
                {
                    CerrarTotales(null, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Never bound or nudged. VistaPreviaDescuento clones it on every run so that discounts
        /// don't pile on top of each other.
        /// </summary>
        TotalesComprobante _totalesClon;

        /// <summary>
        /// Passes _entrando, so only the first load skips the preview; a later Loaded runs one.
        /// </summary>
        private void PopupComprobanteTotales_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            SetearTotales(_entrando);

            // Puts the check box and the two discount boxes in the mode the caller chose. Only the
            // box for that mode is enabled, and the last Foco call targets it.
            this.chkPorImporte.IsChecked = this._tipoDescuento;
            if (_tipoDescuento)
            {
                this.txtImporteDescuento.Foco(400);
                this.txtAumentar.Foco(600);

                this.txtDescuentoPorcentaje.IsEnabled = false;
                this.txtImporteDescuento.IsEnabled = true;

                
                this.txtImporteDescuento.Foco(800);
            }
            else
            {
                this.txtDescuentoPorcentaje.Foco(400);
                this.txtAumentar.Foco(600);

                this.txtDescuentoPorcentaje.IsEnabled = true;
                this.txtImporteDescuento.IsEnabled = false;
            

                this.txtDescuentoPorcentaje.Foco(800);
            }
        }

        /// <summary>
        /// Editing the amount box makes the amount drive the preview.
        /// </summary>
        void txtImporteDescuento_LostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            VistaPreviaDescuento(false);
        }

        /// <summary>
        /// Editing the percentage box makes the percentage drive the preview.
        /// </summary>
        void txtDescuentoPorcentaje_LostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            VistaPreviaDescuento(true);
        }

        /// <summary>
        /// Binds the passed-in totals right away. The text boxes are filled inside a one-shot
        /// timer, with 150 passed to Tools.TimerUnaSolaVez. On the entering pass, the incoming
        /// discount amount is shown with two decimals and no recalculation, so the totals stay as
        /// given. Otherwise a percentage-driven preview runs.
        /// </summary>
        void SetearTotales(bool entrando = false)
        {
            this.LayoutRoot_Fuente.DataContext = this._totales;
            Tools.TimerUnaSolaVez(150, delegate
            {
                this.txtDescuentoPorcentaje.Text = _porcentajeDescuento.ToString();
                txtAmortizado.Text = _totalAmortizado.ToString();
                if (!entrando)
                {
                    this.VistaPreviaDescuento();
                }
                else
                {
                    txtImporteDescuento.Text = _importeDescuentoGen.ToString("#,##0.00");
                    _entrando = false;
                }
            });

        }

        /// <summary>
        /// Rebuilds the preview from a fresh clone of the baseline. It first clears the box that
        /// was not edited, so only the edited box counts. When the percentage is empty or zero, or
        /// an amount is present, the percentage is derived from the amount. For type 1 that is
        /// amount*100/(TotalComprobante - TotalIvaGrabado): amount 10 with total 116 and tax 16
        /// gives 10.000000. Every positive base and tax is then cut by that percentage.
        /// </summary>
        void VistaPreviaDescuento(bool esPorcentaje = true)
        {
            TotalesComprobante totales = Tools.Clonar<TotalesComprobante>(_totalesClon);

            if (esPorcentaje)
            {
                this.txtImporteDescuento.Text = "";
            }
            else
            {
                this.txtDescuentoPorcentaje.Text = "";
            }

            // Empty boxes count as zero. Text that is not numeric makes decimal.Parse throw.
            decimal porcentaje = !string.IsNullOrEmpty(this.txtDescuentoPorcentaje.Text) ? decimal.Parse(this.txtDescuentoPorcentaje.Text) : 0;
            decimal importe = !string.IsNullOrEmpty(this.txtImporteDescuento.Text) ? decimal.Parse(this.txtImporteDescuento.Text) : 0;

            // When the percentage box was edited, the amount box was just cleared, so this branch
            // runs only for a zero percentage and yields zero.
            if (porcentaje == 0 || importe > 0)
            {

                // With a zero receipt total, no division happens and the parsed percentage is
                // kept.
                if (totales.TotalComprobante != 0)
                {
                    if (this._tipo == 1)
                    {
                        if (importe > 0)
                        {
                            // The divisor leaves out TotalIvaGrabado, so the percentage is
                            // measured against the total minus that tax.
                            porcentaje = Math.Round((importe * 100) / (totales.TotalComprobante - totales.TotalIvaGrabado), 6);
                        }
                        else
                        {
                            // Reached only when the amount is zero, so the result is always 0.
                            porcentaje = Math.Round((importe * 100) / totales.TotalComprobante, 6);
                        }
                    }
                    else
                    {
                        porcentaje = Math.Round((importe * 100) / (totales.TotalComprobante - totales.TotalIvaGrabado), 10);
                    }
                }
                // Written back in the same precision it was rounded to, so both the next parse and
                // the display match _tipo.
                if (this._tipo == 1)
                {
                    this.txtDescuentoPorcentaje.Text = porcentaje.ToString("0.000000");
                }
                else
                {
                    this.txtDescuentoPorcentaje.Text = porcentaje.ToString("0.0000000000");
                }
            }

            if (!string.IsNullOrEmpty(this.txtDescuentoPorcentaje.Text))
            {
                if (totales.BaseIEPS > 0)
                {
                    // Each base is reduced together with its tax total and each result is rounded
                    // to 2 decimals. Example: 10% turns base 100.00 into 90.00 and tax 16.00 into
                    // 14.40.
                    totales.BaseIEPS = Math.Round(totales.BaseIEPS - (totales.BaseIEPS * (porcentaje / 100)), 2);
                    totales.TotalIEPSGrabado = Math.Round(totales.TotalIEPSGrabado - (totales.TotalIEPSGrabado * (porcentaje / 100)), 2);
                }

                if (totales.BaseIvaGrabado > 0)
                {
                    totales.BaseIvaGrabado = Math.Round(totales.BaseIvaGrabado - (totales.BaseIvaGrabado * (porcentaje / 100)), 2);
                    totales.TotalIvaGrabado = Math.Round(totales.TotalIvaGrabado - (totales.TotalIvaGrabado * (porcentaje / 100)), 2);
                }

                if (totales.BaseImpuestoLocalTrasladado > 0)
                {
                    totales.BaseImpuestoLocalTrasladado = Math.Round(totales.BaseImpuestoLocalTrasladado - (totales.BaseImpuestoLocalTrasladado * (porcentaje / 100)), 2);
                    totales.TotalImpuestoLocalTrasladado = Math.Round(totales.TotalImpuestoLocalTrasladado - (totales.TotalImpuestoLocalTrasladado * (porcentaje / 100)), 2);
                }

                if (totales.BaseISRRetenido > 0)
                {
                    totales.BaseISRRetenido = Math.Round(totales.BaseISRRetenido - (totales.BaseISRRetenido * (porcentaje / 100)), 2);
                    totales.TotalISRRetenido = Math.Round(totales.TotalISRRetenido - (totales.TotalISRRetenido * (porcentaje / 100)), 2);
                }
                if (totales.BaseIVARetenido > 0)
                {
                    totales.BaseIVARetenido = Math.Round(totales.BaseIVARetenido - (totales.BaseIVARetenido * (porcentaje / 100)), 2);
                    totales.TotalIVARetenido = Math.Round(totales.TotalIVARetenido - (totales.TotalIVARetenido * (porcentaje / 100)), 2);
                }

                // Exempt and zero-rate amounts have only a base here, so only the base is reduced.
                if (totales.BaseIvaExento > 0)
                {

                    totales.BaseIvaExento = Math.Round(totales.BaseIvaExento - (totales.BaseIvaExento * (porcentaje / 100)), 2);
                }

                if (totales.BaseIvaTasaCero > 0)
                {
                    totales.BaseIvaTasaCero = Math.Round(totales.BaseIvaTasaCero - (totales.BaseIvaTasaCero * (porcentaje / 100)), 2);
                }


                // The receipt total is reduced by the same percentage and rounded on its own
                // rather than summed from the parts: 116.00 at 10% becomes 104.40.
                if (totales.TotalComprobante > 0)
                {
                    totales.TotalComprobante = Math.Round(totales.TotalComprobante - (totales.TotalComprobante * (porcentaje / 100)), 2);
                }

                // Binding the clone means later nudges change this clone; the next preview throws
                // away their effect on the display but not the _cen sums.
                this.LayoutRoot_Fuente.DataContext = totales;

                // Only a percentage edit fills the amount box. Type 1 shows the baseline total
                // minus the discounted total (116.00 - 104.40 = 11.6000). Other types show
                // _subTotal times the percentage, and only when it is nonzero.
                if (esPorcentaje)
                {
                    if (this._tipo != 1)
                    {
                        if (porcentaje != 0)
                        {
                            this.txtImporteDescuento.Text = (_subTotal * (porcentaje / 100)).ToString("#,##0.000000");
                        }
                    }
                    else
                    {
                        this.txtImporteDescuento.Text = (_totalesClon.TotalComprobante - totales.TotalComprobante).ToString("#,##0.0000");
                    }
                }
            }
        }

        /// <summary>
        /// Follows the by-amount check box: checked enables the amount box, unchecked enables the
        /// percentage box, the same pairing Loaded sets up.
        /// </summary>
        private void cajaCheck1_Click(object sender, EventArgs e)
        {
            if (((VelleLio.Silverlight.Controls.CajaCheck)sender).IsChecked)
            {
                this.txtImporteDescuento.IsEnabled = true;
                this.txtDescuentoPorcentaje.IsEnabled = false;
            }
            else
            {
                this.txtImporteDescuento.IsEnabled = false;
                this.txtDescuentoPorcentaje.IsEnabled = true;
            }
        }
    }
}

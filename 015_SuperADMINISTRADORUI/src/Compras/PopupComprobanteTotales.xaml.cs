/*
 * Lets the user adjust a voucher's totals in a popup: apply a general discount as a percentage or
 * as an amount, and move individual tax totals up or down by a cent or by a typed step. The object
 * bound to LayoutRoot_Fuente starts as the caller's totals. Each discount preview replaces it with
 * a discounted copy of a snapshot taken in the constructor, so previews never compound. Cent
 * buttons change the displayed totals and keep a running net adjustment per tax in the _cen
 * fields. Focus changes and short one-shot timers drive the flow, since leaving a discount box
 * runs its preview. On close, CerrarTotales subscribers receive the adjustments and discount
 * inputs as the sender when Aceptar was used, and null otherwise.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.SuperCALCULADORA;

namespace SuperADMINISTRADOR.UI.Compras
{
    /// <summary>
    /// Popup dedicado a alterar los totales del comprobante
    /// </summary>
    public partial class PopupComprobanteTotales : Popup
    {
        #region Propiedades
        /// <summary>
        /// The caller's totals object. It is the first DataContext, and cent adjustments copy IVA
        /// trasladado and the grand total back into it.
        /// </summary>
        private TotalesComprobante _totales;
        private decimal _subTotal;
        private decimal _importeDescuentoGen;
        /// <summary>
        /// True means the discount is entered as an amount rather than a percentage. On load it
        /// sets the checkbox and decides which discount box is enabled.
        /// </summary>
        private bool _tipoDescuento;
        /// <summary>
        /// Stays true until the first delayed SetearTotales callback runs. That first run fills the
        /// amount box from _importeDescuentoGen instead of running a preview.
        /// </summary>
        private bool _entrando = true;
        /// <summary>
        /// Set only by the Aceptar button, so the Closed handler can tell acceptance apart from
        /// cancelling or any other way of closing.
        /// </summary>
        private bool _esAceptar;

        /// <summary>
        /// Step used by the cent buttons: 0.01 when txtAumentar is empty, otherwise its text parsed
        /// as a decimal, so non-numeric text makes decimal.Parse throw.
        /// </summary>
        public decimal Aumentar
        {
            get
            {
                decimal aumentar = new decimal(.01);
                if (!String.IsNullOrEmpty(txtAumentar.Text))
                {
                    aumentar = decimal.Parse(this.txtAumentar.Text);
                }
                return aumentar;
            }
        }

        /// <summary>
        /// Net signed adjustment per tax made with the cent buttons while the popup is open. For
        /// example, two increases and one decrease of IVA at 0.01 leave _cenIVA at 0.01. These
        /// values are reported on close.
        /// </summary>
        private decimal _cenIVA = 0;
        private decimal _cenIEPS = 0;
        private decimal _cenIVARetenido = 0;
        private decimal _cenISRRetenido = 0;
        private decimal _cenImpuestoLocalTrasladado = 0;

        /// <summary>
        /// Initial discount percentage, written into txtDescuentoPorcentaje when the popup loads.
        /// </summary>
        private decimal _porcentajeDescuento;
        #endregion

        #region Eventos

        public event EventHandler CerrarTotales;
        /// <summary>
        /// Snapshot of the totals taken at construction. Each preview clones it, so a discount
        /// always applies to these figures and never to an already discounted view.
        /// </summary>
        private TotalesComprobante _totalesClon;

        #endregion

        #region Constructor
        public PopupComprobanteTotales(TotalesComprobante totales, decimal porcentajeDescuento = 0, decimal subTotal = 0, bool tipoDescuento = false, decimal ImporteDescuentoGen = 0)
        {
            this.InitializeComponent();
            _entrando = true;
            _totales = totales;
            _tipoDescuento = tipoDescuento;
            _importeDescuentoGen = ImporteDescuentoGen;
            {
                _subTotal = subTotal;
                _porcentajeDescuento = porcentajeDescuento;
            }

            // Cloned here, before any handler can run, so the snapshot holds the totals exactly as
            // received.
            _totalesClon = Tools.Clonar<TotalesComprobante>(totales);

            this.Loaded += new RoutedEventHandler(PopupComprobanteTotales_Loaded);
            this.Closed += PopupComprobanteTotales_Closed;

            // Cancel leaves _esAceptar false, so subscribers receive null as the sender.
            btnCancelar.Boton_Click += (s, a) =>
            {
                base.Close();
            };
            btnAceptar.Boton_Click += (s, a) =>
            {
                _esAceptar = true;
                base.Close();
            };

            txtAumentar.OnControlAdelante += (s, a) =>
            {
                this.btnAceptar.Foco(0);
            };

            // Keyboard order runs from either discount box to txtAumentar, and from there to
            // Aceptar.
            txtImporteDescuento.ControlSiguiente = txtAumentar;
            txtDescuentoPorcentaje.ControlSiguiente = txtAumentar;

            // Each cent button first calls Foco on Aceptar, which takes focus away from a discount
            // box being edited so its LostFocus preview can run. The 150 ms one-shot timer then
            // applies the step to whatever object is the DataContext at that moment.
            IVAcentavoMas.MouseLeftButtonUp += (s, a) =>
            {
                btnAceptar.Foco(1);
                Tools.TimerUnaSolaVez(150, delegate(object _s, EventArgs _a)
                {
                    AgregarCentavo(true, enumTipoImpuesto.IVATrasladado);
                });
            };
            IVAcentavoMenos.MouseLeftButtonUp += (s, a) =>
            {
                btnAceptar.Foco(1);
                Tools.TimerUnaSolaVez(150, delegate(object _s, EventArgs _a)
                {
                    AgregarCentavo(false, enumTipoImpuesto.IVATrasladado);
                });
            };

            IEPScentavoMas.MouseLeftButtonUp += (s, a) =>
            {
                btnAceptar.Foco(1);
                Tools.TimerUnaSolaVez(150, delegate(object _s, EventArgs _a)
                {
                    AgregarCentavo(true, enumTipoImpuesto.IEPS);
                });
            };
            IEPScentavoMenos.MouseLeftButtonUp += (s, a) =>
            {
                btnAceptar.Foco(1);
                Tools.TimerUnaSolaVez(150, delegate(object _s, EventArgs _a)
                {
                    AgregarCentavo(false, enumTipoImpuesto.IEPS);
                });
            };

            ILTcentavoMas.MouseLeftButtonUp += (s, a) =>
            {
                btnAceptar.Foco(1);
                Tools.TimerUnaSolaVez(150, delegate(object _s, EventArgs _a)
                {
                    AgregarCentavo(true, enumTipoImpuesto.ImpuestoLocalTrasladado);
                });
            };
            ILTcentavoMenos.MouseLeftButtonUp += (s, a) =>
            {
                btnAceptar.Foco(1);
                Tools.TimerUnaSolaVez(150, delegate(object _s, EventArgs _a)
                {
                    AgregarCentavo(false, enumTipoImpuesto.ImpuestoLocalTrasladado);
                });
            };

            ISRcentavoMas.MouseLeftButtonUp += (s, a) =>
            {
                btnAceptar.Foco(1);
                Tools.TimerUnaSolaVez(150, delegate(object _s, EventArgs _a)
                {
                    AgregarCentavo(true, enumTipoImpuesto.ISRRetenido);
                });
            };
            ISRcentavoMenos.MouseLeftButtonUp += (s, a) =>
            {
                btnAceptar.Foco(1);
                Tools.TimerUnaSolaVez(150, delegate(object _s, EventArgs _a)
                {
                    AgregarCentavo(false, enumTipoImpuesto.ISRRetenido);
                });
            };

            IVARcentavoMas.MouseLeftButtonUp += (s, a) =>
            {
                btnAceptar.Foco(1);
                Tools.TimerUnaSolaVez(150, delegate(object _s, EventArgs _a)
                {
                    AgregarCentavo(true, enumTipoImpuesto.IVARetenido);
                });
            };
            IVARcentavoMenos.MouseLeftButtonUp += (s, a) =>
            {
                btnAceptar.Foco(1);
                Tools.TimerUnaSolaVez(150, delegate(object _s, EventArgs _a)
                {
                    AgregarCentavo(false, enumTipoImpuesto.IVARetenido);
                });
            };

            txtDescuentoPorcentaje.LostFocus += new RoutedEventHandler(txtDescuentoPorcentaje_LostFocus);

            txtImporteDescuento.LostFocus += new RoutedEventHandler(txtImporteDescuento_LostFocus);

            // Ten decimal places, matching the "0.0000000000" format used when the percentage is
            // derived from an amount.
            txtDescuentoPorcentaje.Formato = "00.0000000000";
        }
        #endregion

        /// <summary>
        /// Adds or subtracts Aumentar on one tax total of the displayed object, but only when that
        /// total is above zero, so a tax that is 0 stays 0. When a tax changed, the grand total
        /// moves too. Transferred taxes (IVA, IEPS, local) move it in the same direction, and
        /// withheld ISR and IVA move it the opposite way: +0.01 on withheld ISR lowers
        /// TotalComprobante by 0.01.
        /// </summary>
        private void AgregarCentavo(bool agregar, enumTipoImpuesto tipo)
        {
            bool hubo = false;
            switch (tipo)
            {
                case enumTipoImpuesto.IVATrasladado:
                    if (((TotalesComprobante)this.LayoutRoot_Fuente.DataContext).TotalIvaGrabado > 0)
                    {
                        hubo = true;
                        if (agregar)
                        {
                            ((TotalesComprobante)this.LayoutRoot_Fuente.DataContext).TotalIvaGrabado += Aumentar;
                            _cenIVA += Aumentar;
                        }
                        else
                        {
                            ((TotalesComprobante)this.LayoutRoot_Fuente.DataContext).TotalIvaGrabado -= Aumentar;
                            _cenIVA -= Aumentar;
                        }
                    }
                    // Only IVA trasladado is copied to the snapshot and to the caller's totals,
                    // even when nothing changed. The other taxes change on the displayed object
                    // only.
                    _totalesClon.TotalIvaGrabado = ((TotalesComprobante)this.LayoutRoot_Fuente.DataContext).TotalIvaGrabado;
                    _totales.TotalIvaGrabado = ((TotalesComprobante)this.LayoutRoot_Fuente.DataContext).TotalIvaGrabado;
                    break;
                case enumTipoImpuesto.IEPS:
                    if (((TotalesComprobante)this.LayoutRoot_Fuente.DataContext).TotalIEPSGrabado > 0)
                    {
                        hubo = true;
                        if (agregar)
                        {
                            ((TotalesComprobante)this.LayoutRoot_Fuente.DataContext).TotalIEPSGrabado += Aumentar;
                            _cenIEPS += Aumentar;
                        }
                        else
                        {
                            ((TotalesComprobante)this.LayoutRoot_Fuente.DataContext).TotalIEPSGrabado -= Aumentar;
                            _cenIEPS -= Aumentar;
                        }
                    }
                    break;
                case enumTipoImpuesto.ImpuestoLocalTrasladado:
                    if (((TotalesComprobante)this.LayoutRoot_Fuente.DataContext).TotalImpuestoLocalTrasladado > 0)
                    {
                        hubo = true;
                        if (agregar)
                        {
                            ((TotalesComprobante)this.LayoutRoot_Fuente.DataContext).TotalImpuestoLocalTrasladado += Aumentar;
                            _cenImpuestoLocalTrasladado += Aumentar;
                        }
                        else
                        {
                            ((TotalesComprobante)this.LayoutRoot_Fuente.DataContext).TotalImpuestoLocalTrasladado -= Aumentar;
                            _cenImpuestoLocalTrasladado -= Aumentar;
                        }
                    }
                    break;
                case enumTipoImpuesto.ISRRetenido:
                    if (((TotalesComprobante)this.LayoutRoot_Fuente.DataContext).TotalISRRetenido > 0)
                    {
                        hubo = true;
                        if (agregar)
                        {
                            ((TotalesComprobante)this.LayoutRoot_Fuente.DataContext).TotalISRRetenido += Aumentar;
                            _cenISRRetenido += Aumentar;
                        }
                        else
                        {
                            ((TotalesComprobante)this.LayoutRoot_Fuente.DataContext).TotalISRRetenido -= Aumentar;
                            _cenISRRetenido -= Aumentar;
                        }
                    }
                    break;
                case enumTipoImpuesto.IVARetenido:
                    if (((TotalesComprobante)this.LayoutRoot_Fuente.DataContext).TotalIVARetenido > 0)
                    {
                        hubo = true;
                        if (agregar)
                        {
                            ((TotalesComprobante)this.LayoutRoot_Fuente.DataContext).TotalIVARetenido += Aumentar;
                            _cenIVARetenido += Aumentar;
                        }
                        else
                        {
                            ((TotalesComprobante)this.LayoutRoot_Fuente.DataContext).TotalIVARetenido -= Aumentar;
                            _cenIVARetenido -= Aumentar;
                        }
                    }
                    break;
            }
            if (hubo)
            {
                if (agregar)
                {
                    // Withheld taxes are subtracted from the voucher total, so raising one lowers
                    // the total.
                    if (tipo == enumTipoImpuesto.ISRRetenido || tipo == enumTipoImpuesto.IVARetenido)
                    {
                        ((TotalesComprobante)this.LayoutRoot_Fuente.DataContext).TotalComprobante -= Aumentar;
                    }
                    else
                    {
                        ((TotalesComprobante)this.LayoutRoot_Fuente.DataContext).TotalComprobante += Aumentar;
                    }
                }
                else
                {
                    if (tipo == enumTipoImpuesto.ISRRetenido || tipo == enumTipoImpuesto.IVARetenido)
                    {
                        ((TotalesComprobante)this.LayoutRoot_Fuente.DataContext).TotalComprobante += Aumentar;
                    }
                    else
                    {
                        ((TotalesComprobante)this.LayoutRoot_Fuente.DataContext).TotalComprobante -= Aumentar;
                    }
                }
                // Keeping the snapshot in step means a later discount preview starts from the
                // adjusted grand total.
                _totalesClon.TotalComprobante = ((TotalesComprobante)this.LayoutRoot_Fuente.DataContext).TotalComprobante;
                _totales.TotalComprobante = ((TotalesComprobante)this.LayoutRoot_Fuente.DataContext).TotalComprobante;
            }
        }

        /// <summary>
        /// Runs on every close. The per-tax array lists all five taxes as {tipo, net adjustment}
        /// pairs. It is sent only on accept, packed in an object[] with the percentage text, the
        /// checkbox state and the amount text, all passed as the sender argument. Subscribers must
        /// cast the sender, and null means the popup was not accepted.
        /// </summary>
        void PopupComprobanteTotales_Closed(object sender, EventArgs e)
        {
            if (CerrarTotales != null)
            {
                var arrImpuestos = new object[]
                {
                    new object[] { enumTipoImpuesto.IVATrasladado, _cenIVA}
                    , new object[] { enumTipoImpuesto.IEPS, _cenIEPS}
                    , new object[] { enumTipoImpuesto.ISRRetenido, _cenISRRetenido}
                    , new object[] { enumTipoImpuesto.IVARetenido, _cenIVARetenido}
                    , new object[] { enumTipoImpuesto.ImpuestoLocalTrasladado, _cenImpuestoLocalTrasladado }
                };
                if (_esAceptar)
                {
                    CerrarTotales(new object[] 
                    { 
                        arrImpuestos ,
                    this.txtDescuentoPorcentaje.Text,
                    this.chkPorImporte.IsChecked,
                    this.txtImporteDescuento.Text}, new EventArgs());
                }
                else
                {
                    CerrarTotales(null, new EventArgs());
                }
            }
        }

        void PopupComprobanteTotales_Loaded(object sender, RoutedEventArgs e)
        {
            SetearTotales(_entrando);
            
            // The checkbox follows the mode passed by the caller, and only the box for that mode
            // is enabled.
            this.chkPorImporte.IsChecked = _tipoDescuento;

            if (_tipoDescuento)
            {
                this.txtDescuentoPorcentaje.IsEnabled = false;
                this.txtImporteDescuento.IsEnabled = true;
                // Focus moves to the amount box, then txtAumentar, then back to the amount box, at
                // about 300, 600 and 800 ms. Leaving the amount box raises its LostFocus handler,
                // which runs the amount preview after the 150 ms SetearTotales callback has
                // already filled the boxes.
                int msPrimerFoco = 300;
                Tools.TimerUnaSolaVez(msPrimerFoco, delegate(object aa, EventArgs ss)
                {
                    this.txtImporteDescuento.Foco(1);
                    Tools.TimerUnaSolaVez(300, delegate(object aaa, EventArgs sss)
                    {
                        this.txtAumentar.Foco(1);
                        Tools.TimerUnaSolaVez(200, delegate(object aaaa, EventArgs ssss)
                        {
                            this.txtImporteDescuento.Foco(1);
                        });
                    });
                });
            }
            else
            {
                // Same pattern in percentage mode: the timers at 400, 600 and 800 ms pass through
                // txtAumentar, so the percentage box loses focus and its preview runs, then focus
                // returns to it.
                txtDescuentoPorcentaje.Foco(400);
                this.txtAumentar.Foco(600);
                this.txtDescuentoPorcentaje.IsEnabled = true;
                this.txtImporteDescuento.IsEnabled = false;
                this.txtDescuentoPorcentaje.Foco(800); //aqui entrando visualmente no se ve que está enfocado el descuento
            }
        }

        /// <summary>
        /// Amount-mode preview: clears the percentage box and derives the percentage from the
        /// amount.
        /// </summary>
        private void txtImporteDescuento_LostFocus(object sender, RoutedEventArgs e)
        {
            this.VistaPreviaDescuento(false);
        }

        /// <summary>
        /// Percentage-mode preview: clears the amount box and recomputes the amount from the
        /// percentage.
        /// </summary>
        private void txtDescuentoPorcentaje_LostFocus(object sender, RoutedEventArgs e)
        {
            this.VistaPreviaDescuento();
        }

        /// <summary>
        /// Binds the caller's totals, then fills the boxes after 150 ms. That delay ends before the
        /// 300 and 400 ms focus timers in the Loaded handler, so the boxes hold their values before
        /// any LostFocus preview reads them. With entrando false, the percentage is previewed
        /// instead of filling the amount.
        /// </summary>
        private void SetearTotales(bool entrando = false)
        {
            this.LayoutRoot_Fuente.DataContext = _totales;
            Tools.TimerUnaSolaVez(150, delegate(object s, EventArgs a)
            {
                this.txtDescuentoPorcentaje.Text = _porcentajeDescuento.ToString();
                if (!entrando)
                {
                    this.VistaPreviaDescuento();
                }
                else
                {
                    // The grouping separators in this format still parse later, because
                    // decimal.Parse accepts thousands separators by default.
                    this.txtImporteDescuento.Text = _importeDescuentoGen.ToString("#,##0.00");
                    _entrando = false;
                }
            });
        }

        /// <summary>
        /// Builds a discounted view from a fresh clone of the snapshot and binds it, leaving
        /// _totales untouched. The box not being edited is cleared first, so the other box is the
        /// only source.
        /// </summary>
        private void VistaPreviaDescuento(bool esPorcentaje = true)
        {
            var clon = Tools.Clonar<TotalesComprobante>(_totalesClon);
            if (esPorcentaje)
            {
                this.txtImporteDescuento.Text = "";
            }
            else
            {
                this.txtDescuentoPorcentaje.Text = "";
            }
            decimal PorcDescuento = !String.IsNullOrEmpty(this.txtDescuentoPorcentaje.Text) ? decimal.Parse(this.txtDescuentoPorcentaje.Text) : 0;
            decimal ImpDescuento = !String.IsNullOrEmpty(this.txtImporteDescuento.Text) ? decimal.Parse(this.txtImporteDescuento.Text) : 0;
            // The percentage is derived from the amount when there is no percentage or the amount
            // is positive, using TotalComprobante minus IVA trasladado as the base. For example,
            // amount 50 with total 1160 and IVA 160 gives 50*100/1000 = 5, shown as 5.0000000000.
            // In percentage mode the amount box was just cleared, so this runs only for an empty
            // or zero percentage and yields 0.
            if (PorcDescuento == 0 || ImpDescuento > 0)
            {
                if (clon.TotalComprobante != 0)
                {
                    PorcDescuento = Math.Round((ImpDescuento * 100) / (clon.TotalComprobante - clon.TotalIvaGrabado), 10);
                }
                this.txtDescuentoPorcentaje.Text = PorcDescuento.ToString("0.0000000000");

            }
            if (!String.IsNullOrEmpty(this.txtDescuentoPorcentaje.Text))
            {
                // Each base and its tax are scaled by (1 - p/100) and rounded to 2 decimals, but
                // only when the base is positive. For example, p = 5 turns base 1000 into 950 and
                // IVA 160 into 152.
                if (clon.BaseIEPS > 0)
                {
                    clon.BaseIEPS = Math.Round(clon.BaseIEPS - (clon.BaseIEPS * (PorcDescuento / 100)), 2);
                    clon.TotalIEPSGrabado = Math.Round(clon.TotalIEPSGrabado - (clon.TotalIEPSGrabado * (PorcDescuento / 100)), 2);
                }

                if (clon.BaseIvaGrabado > 0)
                {
                    clon.BaseIvaGrabado = Math.Round(clon.BaseIvaGrabado - (clon.BaseIvaGrabado * (PorcDescuento / 100)), 2);
                    clon.TotalIvaGrabado = Math.Round(clon.TotalIvaGrabado - (clon.TotalIvaGrabado * (PorcDescuento / 100)), 2);
                }
                if (clon.BaseImpuestoLocalTrasladado > 0)
                {
                    clon.BaseImpuestoLocalTrasladado = Math.Round(clon.BaseImpuestoLocalTrasladado - (clon.BaseImpuestoLocalTrasladado * (PorcDescuento / 100)), 2);
                    clon.TotalImpuestoLocalTrasladado = Math.Round(clon.TotalImpuestoLocalTrasladado - (clon.TotalImpuestoLocalTrasladado * (PorcDescuento / 100)), 2);
                }
                if (clon.BaseISRRetenido > 0)
                {
                    clon.BaseISRRetenido = Math.Round(clon.BaseISRRetenido - (clon.BaseISRRetenido * (PorcDescuento / 100)), 2);
                    clon.TotalISRRetenido = Math.Round(clon.TotalISRRetenido - (clon.TotalISRRetenido * (PorcDescuento / 100)), 2);
                }
                if (clon.BaseIVARetenido > 0)
                {
                    clon.BaseIVARetenido = Math.Round(clon.BaseIVARetenido - (clon.BaseIVARetenido * (PorcDescuento / 100)), 2);
                    clon.TotalIVARetenido = Math.Round(clon.TotalIVARetenido - (clon.TotalIVARetenido * (PorcDescuento / 100)), 2);
                }
                if (clon.BaseIvaExento > 0)
                {
                    clon.BaseIvaExento = Math.Round(clon.BaseIvaExento - (clon.BaseIvaExento * (PorcDescuento / 100)), 2);
                }
                if (clon.BaseIvaTasaCero > 0)
                {
                    clon.BaseIvaTasaCero = Math.Round(clon.BaseIvaTasaCero - (clon.BaseIvaTasaCero * (PorcDescuento / 100)), 2);
                }

                // The grand total is discounted by the same percentage directly rather than
                // rebuilt from the parts, so 1160 at 5% becomes 1102.
                if (clon.TotalComprobante > 0)
                {
                    clon.TotalComprobante = Math.Round(clon.TotalComprobante - (clon.TotalComprobante * (PorcDescuento / 100)), 2);
                }
                // Binding the clone makes the view show the preview, and later cent adjustments
                // act on this clone.
                this.LayoutRoot_Fuente.DataContext = clon;
                if (esPorcentaje && PorcDescuento != 0)
                {
                    // In percentage mode the amount is recomputed from _subTotal, not from the
                    // base used above: a subtotal of 1000 at 5% shows 50.000000.
                    this.txtImporteDescuento.Text = (_subTotal * (PorcDescuento / 100)).ToString("#,##0.000000");
                }
            }
        }

        /// <summary>
        /// Keeps exactly one discount box enabled, matching the checkbox: checked enables the
        /// amount box, unchecked enables the percentage box.
        /// </summary>
        private void cajaCheck1_Click(object sender, EventArgs e)
        {
            if (((CajaCheck)sender).IsChecked)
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

/*
 * Shows a popup where the cash of a register cut is counted by denomination. Each bill, coin and
 * cent field turns its count into an amount label, and the bill, coin and grand totals are read
 * back from the bound CorteCajaGeneral. The constructor keeps a JSON deep copy of the incoming cut
 * so that undo and cancel can return to it, and it binds the incoming object itself for editing.
 * Window events are wired once the popup has loaded. On close, CerroVentana reports whether the
 * count was accepted, together with either the edited cut or the untouched copy.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class CorteCajaConteoEfectivo : Popup
    {
        /// <summary>
        /// Reads the cut straight from the DataContext, so after an undo it returns the replacement
        /// copy rather than the object given to the constructor.
        /// </summary>
        public CorteCajaGeneral CorteActual
        {
            get { return (CorteCajaGeneral)LayoutRoot_Fuente.DataContext; }
        }

        /// <summary>
        /// Snapshot of the cut as it arrived, made by a JSON round-trip. It is never bound or
        /// edited, so both undo and a cancelled close start from it.
        /// </summary>
        CorteCajaGeneral _corteOriginal;
        /// <summary>
        /// Set to true only by the save button and the lblOtros link; it stays false when the popup
        /// closes any other way.
        /// </summary>
        bool _esAceptar;

        /// <summary>
        /// Raised from the Closed handler with an object array as sender. Element 0 is the accepted
        /// flag, and element 1 is the edited cut when accepted or the snapshot otherwise; the
        /// EventArgs carry nothing.
        /// </summary>
        public event EventHandler CerroVentana;

        public CorteCajaConteoEfectivo(CorteCajaGeneral corte, bool mostrarLeyenda)
        {
            InitializeComponent();

            // The copy is taken before binding, because edits made through the bound fields change
            // the object passed in.
            _corteOriginal = (CorteCajaGeneral)JsonManager.ConvertJsonToObject(typeof(CorteCajaGeneral), JsonManager.ConvertObjectToJSON(corte));

            LayoutRoot_Fuente.DataContext = corte;
            // Fills every amount label from the counts already stored in the cut, so a reopened
            // count shows its earlier amounts.
            ColocarTodasCantidades();

            lblOtros.Hipervinculo_onClick += new EventHandler(lblOtros_Hipervinculo_onClick);

            this.Loaded += new RoutedEventHandler(CorteCajaConteoEfectivo_Loaded);

            // When mostrarLeyenda is false the link is collapsed and cannot be clicked.
            lblOtros.Visibility = mostrarLeyenda ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Closes as accepted without ever setting CapturoEfectivo to true, unlike the save button,
        /// so the cut is returned as the edited object while that flag keeps whatever value it had.
        /// </summary>
        void lblOtros_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (!CorteActual.CapturoEfectivo)
            {
                CorteActual.CapturoEfectivo = false;
            }

            _esAceptar = true;
            this.Close();
        }

        #region Eventos de la ventana
        /// <summary>
        /// Wires the bar and field events after load. Closed is subscribed here, so CerroVentana is
        /// raised only for a popup that finished loading. Each count field also recomputes the
        /// three totals when it loses focus, since the totals come from the model's Total
        /// properties rather than from the labels.
        /// </summary>
        void CorteCajaConteoEfectivo_Loaded(object sender, RoutedEventArgs e)
        {
            txt20Peso.Foco(0);

            this.Closed += new EventHandler(CorteCajaConteoEfectivo_Closed);
            /* barra de opciones */
            barra.MostrarBoton(enumTipoBoton.GuardarCopia, false);
            barra.MostrarBoton(enumTipoBoton.Nuevo, true);
            barra.MostrarBoton(enumTipoBoton.Deshacer, true);
            barra.MostrarBoton(enumTipoBoton.Grabar, true);

            barra.btnNuevo_onClickNormal += new EventHandler(barra_btnNuevo_onClickNormal);
            barra.btnGrabar_onClick += new EventHandler(barra_btnGrabar_onClick);
            barra.btnDeshacer_onClick += new EventHandler(barra_btnDeshacer_onClick);


            /*20*/ txt20Peso.LostFocus += (s, a) => { ColocarTotales(); };
            /*50*/ txt50Peso.LostFocus += (s, a) => { ColocarTotales(); };
            /*100*/ txt100Peso.LostFocus += (s, a) => { ColocarTotales(); };
            /*200*/ txt200Peso.LostFocus += (s, a) => { ColocarTotales(); };
            /*500*/ txt500Peso.LostFocus += (s, a) => { ColocarTotales(); };
            /*1000*/ txt1000Peso.LostFocus += (s, a) => { ColocarTotales(); };
            /*1p*/txt1Peso.LostFocus += (s, a) => { ColocarTotales(); };
            /*2p*/txt2Peso.LostFocus += (s, a) => { ColocarTotales(); };
            /*5p*/txt5Peso.LostFocus += (s, a) => { ColocarTotales(); };
            /*10p*/txt10Peso.LostFocus += (s, a) => { ColocarTotales(); };
            /*20p*/txt20MPeso.LostFocus += (s, a) => { ColocarTotales(); };
            /*50p*/txt50MPeso.LostFocus += (s, a) => { ColocarTotales(); };
            /*100p*/txt100Mpeso.LostFocus += (s, a) => { ColocarTotales(); };


            // Each handler gets the field's text through the sender's ToString. Empty text counts
            // as zero, and any other text goes through int.Parse. For example, typing 3 in the 200
            // field gives 3 × 200 = 600, and the label reads 600.00.
            txt20Peso.CajaTexto_TextChanged += new EventHandler((s, a) => { ColocarCantidad(int.Parse(string.IsNullOrEmpty(s.ToString()) ? "0" : s.ToString()), 20, lbl20); });
            txt50Peso.CajaTexto_TextChanged += new EventHandler((s, a) => { ColocarCantidad(int.Parse(string.IsNullOrEmpty(s.ToString()) ? "0" : s.ToString()), 50, lbl50); });
            txt100Peso.CajaTexto_TextChanged += new EventHandler((s, a) => { ColocarCantidad(int.Parse(string.IsNullOrEmpty(s.ToString()) ? "0" : s.ToString()), 100, lbl100); });
            txt200Peso.CajaTexto_TextChanged += new EventHandler((s, a) => { ColocarCantidad(int.Parse(string.IsNullOrEmpty(s.ToString()) ? "0" : s.ToString()), 200, lbl200); });
            txt500Peso.CajaTexto_TextChanged += new EventHandler((s, a) => { ColocarCantidad(int.Parse(string.IsNullOrEmpty(s.ToString()) ? "0" : s.ToString()), 500, lbl500); });
            txt1000Peso.CajaTexto_TextChanged += new EventHandler((s, a) => { ColocarCantidad(int.Parse(string.IsNullOrEmpty(s.ToString()) ? "0" : s.ToString()), 1000, lbl1000); });
            
            
            
            // Cent fields use the decimal variant so fractional values stay exact, e.g. 7 ten-cent
            // coins give 7 × 0.10 = 0.70.
            txt10c.CajaTexto_TextChanged += new EventHandler((s, a) => { ColocarCantidadCentavos(int.Parse(string.IsNullOrEmpty(s.ToString()) ? "0" : s.ToString()), decimal.Parse(".10"), lbl10c); });
            txt20c.CajaTexto_TextChanged += new EventHandler((s, a) => { ColocarCantidadCentavos(int.Parse(string.IsNullOrEmpty(s.ToString()) ? "0" : s.ToString()), decimal.Parse(".20"), lbl20c); });
            txt50c.CajaTexto_TextChanged += new EventHandler((s, a) => { ColocarCantidadCentavos(int.Parse(string.IsNullOrEmpty(s.ToString()) ? "0" : s.ToString()), decimal.Parse(".50"), lbl50c); });
            
            
            /*1p*/txt1Peso.CajaTexto_TextChanged += new EventHandler((s, a) => { ColocarCantidad(int.Parse(string.IsNullOrEmpty(s.ToString()) ? "0" : s.ToString()), 1, lbl1); });
            /*2p*/txt2Peso.CajaTexto_TextChanged += new EventHandler((s, a) => { ColocarCantidad(int.Parse(string.IsNullOrEmpty(s.ToString()) ? "0" : s.ToString()), 2, lbl2); });
            /*5p*/txt5Peso.CajaTexto_TextChanged += new EventHandler((s, a) => { ColocarCantidad(int.Parse(string.IsNullOrEmpty(s.ToString()) ? "0" : s.ToString()), 5, lbl5); });
            /*10p*/txt10Peso.CajaTexto_TextChanged += new EventHandler((s, a) => { ColocarCantidad(int.Parse(string.IsNullOrEmpty(s.ToString()) ? "0" : s.ToString()), 10, lbl10); });
            /*20p*/txt20MPeso.CajaTexto_TextChanged += new EventHandler((s, a) => { ColocarCantidad(int.Parse(string.IsNullOrEmpty(s.ToString()) ? "0" : s.ToString()), 20, lblM20); });
            /*50p*/txt50MPeso.CajaTexto_TextChanged += new EventHandler((s, a) => { ColocarCantidad(int.Parse(string.IsNullOrEmpty(s.ToString()) ? "0" : s.ToString()), 50, lblM50); });
            /*100p*/txt100Mpeso.CajaTexto_TextChanged += new EventHandler((s, a) => { ColocarCantidad(int.Parse(string.IsNullOrEmpty(s.ToString()) ? "0" : s.ToString()), 100, lblM100); });
        }
        #endregion

        /// <summary>
        /// Binds a fresh copy of the snapshot instead of the snapshot itself, so _corteOriginal
        /// stays unedited for later undos and for a cancelled close. The amount labels are not
        /// refilled here.
        /// </summary>
        void barra_btnDeshacer_onClick(object sender, EventArgs e)
        {
            LayoutRoot_Fuente.DataContext = (CorteCajaGeneral)JsonManager.ConvertJsonToObject(typeof(CorteCajaGeneral), JsonManager.ConvertObjectToJSON(_corteOriginal));
        }

        /// <summary>
        /// Chooses which cut to hand back from the value of _esAceptar at the moment of closing.
        /// </summary>
        void CorteCajaConteoEfectivo_Closed(object sender, EventArgs e)
        {
            CerroVentana(new object[] { _esAceptar, (_esAceptar ? CorteActual : _corteOriginal) }, new EventArgs());
        }

        /// <summary>
        /// Marks the cash as counted before accepting, so the caller receives the edited cut with
        /// CapturoEfectivo true.
        /// </summary>
        void barra_btnGrabar_onClick(object sender, EventArgs e)
        {
            CorteActual.CapturoEfectivo = true;
            _esAceptar = true;
            this.Close();
        }

        /// <summary>
        /// Zeroes the six bill counts and the coin counts listed here on the bound cut; labels and
        /// totals are not refreshed by this method.
        /// </summary>
        void barra_btnNuevo_onClickNormal(object sender, EventArgs e)
        {
            CorteActual.CantidadBillete20 = CorteActual.CantidadBillete50 = CorteActual.CantidadBillete100 = CorteActual.CantidadBillete200 = CorteActual.CantidadBillete500 = CorteActual.CantidadBillete1000 = 0;
            CorteActual.CantidadMoneda1 = CorteActual.CantidadMoneda50c = CorteActual.CantidadMoneda2 = CorteActual.CantidadMoneda5 = CorteActual.CantidadMoneda10 = CorteActual.CantidadMoneda20 = CorteActual.CantidadMoneda50 = CorteActual.CantidadMoneda100 = 0;
        }

        /// <summary>
        /// Cent counts go through the decimal path and the rest through the integer path. Each call
        /// also recomputes the totals from the model, so after the last call every label and total
        /// matches the stored counts.
        /// </summary>
        public void ColocarTodasCantidades()
        {
            ColocarCantidadCentavos(CorteActual.CantidadMoneda10c, decimal.Parse(".10"), lbl10c);
            ColocarCantidadCentavos(CorteActual.CantidadMoneda20c, decimal.Parse(".20"), lbl20c);
            ColocarCantidadCentavos(CorteActual.CantidadMoneda50c, decimal.Parse(".50"), lbl50c);
            ColocarCantidad(CorteActual.CantidadBillete20, 20, lbl20);
            ColocarCantidad(CorteActual.CantidadBillete50, 50, lbl50);
            ColocarCantidad(CorteActual.CantidadBillete100, 100, lbl100);
            ColocarCantidad(CorteActual.CantidadBillete200, 200, lbl200);
            ColocarCantidad(CorteActual.CantidadBillete500, 500, lbl500);
            ColocarCantidad(CorteActual.CantidadBillete1000, 1000, lbl1000);
            ColocarCantidad(CorteActual.CantidadMoneda1, 1, lbl1);
            ColocarCantidad(CorteActual.CantidadMoneda2, 2, lbl2);
            ColocarCantidad(CorteActual.CantidadMoneda5, 5, lbl5);
            ColocarCantidad(CorteActual.CantidadMoneda10, 10, lbl10);
            ColocarCantidad(CorteActual.CantidadMoneda20, 20, lblM20);
            ColocarCantidad(CorteActual.CantidadMoneda50, 50, lblM50);
            ColocarCantidad(CorteActual.CantidadMoneda100, 100, lblM100);
        }

        /// <summary>
        /// Writes count times face value into the given label with two decimals and digit grouping;
        /// for example, 2 bills of 1000 show as 2,000.00 when the culture groups with commas.
        /// </summary>
        private void ColocarCantidad(int cantidadDenominacion, int valorDenominacion, Etiqueta etiqueta)
        {
            etiqueta.Text = (cantidadDenominacion * valorDenominacion).ToString("#,##0.00");

            ColocarTotales();
        }

        /// <summary>
        /// Same as ColocarCantidad, but it multiplies as decimal because cent values such as 0.50
        /// are not whole numbers.
        /// </summary>
        private void ColocarCantidadCentavos(int cantidadDenominacion, decimal valorDenominacion, Etiqueta etiqueta)
        {
            etiqueta.Text = (((decimal)cantidadDenominacion) * valorDenominacion).ToString("#,##0.00");
            ColocarTotales();
        }

        /// <summary>
        /// Shows the model's TotalBilletes, TotalMonedas and TotalConteoEfectivo as they stand.
        /// They match the amount labels only once the typed counts have reached the bound cut.
        /// </summary>
        void ColocarTotales()
        {
            lblTotalBilletes.Text = CorteActual.TotalBilletes.ToString("#,##0.00");
            lblTotalMonedas.Text = CorteActual.TotalMonedas.ToString("#,##0.00");
            lblTotalEfectivo.Text = CorteActual.TotalConteoEfectivo.ToString("#,##0.00");
        }
    }
}

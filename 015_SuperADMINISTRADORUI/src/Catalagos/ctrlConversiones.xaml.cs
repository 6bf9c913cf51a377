/*
 * Shows a panel of up to four unit-conversion text boxes for an article and turns what is typed in
 * them into one total quantity. ActivarConversiones stores the article, enables only the slots it
 * defines, pre-fills them and focuses the first. Focus leaving any box recomputes the total in the
 * title through ObtenerCantidadConversion. Accept reads that same result array before hiding and
 * clearing the panel, then raises aceptarConversion with the array as sender. Cancel only hides
 * and raises cancelarConversion.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class ctrlConversiones : UserControl
    {
        #region Eventos

        /// <summary>
        /// Raised with a boolean as sender, not this control, telling the handler whether focus
        /// should be sent back.
        /// </summary>
        public event EventHandler cancelarConversion;
        /// <summary>
        /// Raised with the object[] from ObtenerCantidadConversion as sender.
        /// </summary>
        public event EventHandler aceptarConversion;

        #endregion Eventos

        #region Variables

        /// <summary>
        /// Article passed to ActivarConversiones, read late-bound; while it is null,
        /// ObtenerCantidadConversion returns zeros.
        /// </summary>
        private dynamic _articulo;

        #endregion Variables

        #region Constructor

        public ctrlConversiones()
        {
            InitializeComponent();

            //Eventos
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            btnCancelar.Boton_Click += (s, a)
                => CancelarConversion();

            this.Loaded += new RoutedEventHandler(ctrlConversiones_Loaded);
        }

        #endregion Constructor

        #region Eventos

        /// <summary>
        /// Reading the values must come before CancelarConversion, because hiding clears every text
        /// box and the array would then hold only zeros. The cancel event fires with false first,
        /// then the accept event.
        /// </summary>
        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            object[] valores = ObtenerCantidadConversion();

            CancelarConversion(false);

            if (aceptarConversion != null)
                aceptarConversion(valores, new EventArgs());
        }

        private void ctrlConversiones_Loaded(object sender, RoutedEventArgs e)
        {
            // Links the boxes and buttons into a previous/next chain, so keyboard navigation runs
            // box 1 to 4, then Aceptar, then Cancelar.
            txtValorConversion1.ControlSiguiente = txtValorConversion2;

            txtValorConversion2.ControlAnterior = txtValorConversion1;
            txtValorConversion2.ControlSiguiente = txtValorConversion3;

            txtValorConversion3.ControlAnterior = txtValorConversion2;
            txtValorConversion3.ControlSiguiente = txtValorConversion4;

            txtValorConversion4.ControlAnterior = txtValorConversion3;
            txtValorConversion4.ControlSiguiente = btnAceptar;

            btnAceptar.ControlAnterior = txtValorConversion4;
            btnAceptar.ControlSiguiente = btnCancelar;

            btnCancelar.ControlAnterior = btnAceptar;

            //Atras
            txtValorConversion1.OnControlAtras += (s, a)
                => CancelarConversion();

            //Cambios en el total de la cantidad convertida
            txtValorConversion1.LostFocus += (s, a)
                => ColocarConversion();
            // Each box refreshes the title total when it loses focus, so edits show up without
            // pressing Aceptar.
            txtValorConversion2.LostFocus += (s, a)
                => ColocarConversion();
            txtValorConversion3.LostFocus += (s, a)
                => ColocarConversion();
            txtValorConversion4.LostFocus += (s, a)
                => ColocarConversion();
        }

        #endregion Eventos

        #region Metodos

        /// <summary>
        /// Index 0 of the result array is the decimal total.
        /// </summary>
        private void ColocarConversion()
        {
            object[] valores = ObtenerCantidadConversion();

            lblTitulo.Text = "Conversion: " + valores[0].ToString();
        }

        /// <summary>
        /// Defaults to true, so a cancel from the button or from moving back out of the first box
        /// asks the handler to take focus back. Accepting passes false.
        /// </summary>
        public void CancelarConversion(bool enviarFoco = true)
        {
            this.OcultarConversiones();

            if (cancelarConversion != null)
                cancelarConversion(enviarFoco, new EventArgs());
        }

        /// <summary>
        /// Every slot is first blanked and disabled. A slot is enabled only if the article has that
        /// conversion object and its factor is above zero. The valorN arguments are shown with at
        /// least two and at most six decimals, so 1234.5 appears as "1,234.50" in a culture that
        /// uses commas for thousands.
        /// </summary>
        public void ActivarConversiones(dynamic art, decimal valor1 = 0, decimal valor2 = 0, decimal valor3 = 0, decimal valor4 = 0)
        {
            _articulo = art;

            this.Visibility = System.Windows.Visibility.Visible;

            txtValorConversion1.Etiqueta = txtValorConversion2.Etiqueta = txtValorConversion3.Etiqueta = txtValorConversion4.Etiqueta = "";
            txtValorConversion1.IsEnabled = txtValorConversion2.IsEnabled = txtValorConversion3.IsEnabled = txtValorConversion4.IsEnabled = false;

            if (art.Conversion1 != null)
            {
                if (art.ValorConversion1 > 0)
                {
                    txtValorConversion1.Etiqueta = art.Conversion1.Abreviacion;
                    txtValorConversion1.Text = valor1.ToString("#,##0.00####");
                    txtValorConversion1.IsEnabled = true;
                }
            }

            if (art.Conversion2 != null)
            {
                if (art.ValorConversion2 > 0)
                {
                    txtValorConversion2.Etiqueta = art.Conversion2.Abreviacion;
                    txtValorConversion2.Text = valor2.ToString("#,##0.00####");
                    txtValorConversion2.IsEnabled = true;
                }
            }

            if (art.Conversion3 != null)
            {
                if (art.ValorConversion3 > 0)
                {
                    txtValorConversion3.Etiqueta = art.Conversion3.Abreviacion;
                    txtValorConversion3.Text = valor3.ToString("#,##0.00####");
                    txtValorConversion3.IsEnabled = true;
                }
            }

            if (art.Conversion4 != null)
            {
                if (art.ValorConversion4 > 0)
                {
                    txtValorConversion4.Etiqueta = art.Conversion4.Abreviacion;
                    txtValorConversion4.Text = valor4.ToString("#,##0.00####");
                    txtValorConversion4.IsEnabled = true;
                }
            }

            // Shows the total for the pre-filled values at once, before any box loses focus.
            this.ColocarConversion();
            txtValorConversion1.Foco(1);
        }

        /// <summary>
        /// Adds up one term per non-empty, non-zero box, each rounded to numDecimales before it is
        /// added. When the article's OpcionConversion1 is true, a term is the typed value divided
        /// by that slot's factor: 24 with a factor of 12 gives 2. Otherwise it is the factor times
        /// the value, giving 288.
        /// </summary>
        public object[] ObtenerCantidadConversion(int numDecimales = 5)
        {
            decimal cantidad = 0;

            decimal valor1 = 0;
            decimal valor2 = 0;
            decimal valor3 = 0;
            decimal valor4 = 0;

            string convert = "";

            if (_articulo != null)
            {
                //Conversiones
                #region Valor1
                if (!String.IsNullOrEmpty(txtValorConversion1.Text))
                {
                    // Convert.ToDecimal parses using the current culture, which matches the
                    // culture used to format the pre-filled text.
                    valor1 = Convert.ToDecimal(txtValorConversion1.Text);

                    if (valor1 != 0)
                    {
                        if (_articulo.OpcionConversion1)
                            cantidad += Math.Round((valor1 / _articulo.ValorConversion1), numDecimales);
                        else
                        {
                            cantidad += Math.Round((_articulo.ValorConversion1 * valor1), numDecimales);
                        }

                        // Appends entries such as "2 CJ, " using the raw decimal and the slot's
                        // label. Decimal ToString keeps the typed scale, so 2.50 stays "2.50".
                        convert += String.Format("{0} {1}, ", valor1.ToString(), txtValorConversion1.Etiqueta);
                    }
                }
                #endregion
                #region Valor2
                if (!String.IsNullOrEmpty(txtValorConversion2.Text))
                {
                    valor2 = Convert.ToDecimal(txtValorConversion2.Text);

                    if (valor2 != 0)
                    {
                        if (_articulo.OpcionConversion1)
                            cantidad += Math.Round((valor2 / _articulo.ValorConversion2), numDecimales);
                        else
                        {
                            cantidad += Math.Round((_articulo.ValorConversion2 * valor2), numDecimales);
                        }

                        convert += String.Format("{0} {1}, ", valor2.ToString(), txtValorConversion2.Etiqueta);
                    }
                }
                #endregion
                #region Valor3
                if (!String.IsNullOrEmpty(txtValorConversion3.Text))
                {
                    valor3 = Convert.ToDecimal(txtValorConversion3.Text);

                    if (valor3 != 0)
                    {
                        if (_articulo.OpcionConversion1)
                            cantidad += Math.Round((valor3 / _articulo.ValorConversion3), numDecimales);
                        else
                        {
                            cantidad += Math.Round((_articulo.ValorConversion3 * valor3), numDecimales);
                        }

                        convert += String.Format("{0} {1}, ", valor3.ToString(), txtValorConversion3.Etiqueta);
                    }
                }
                #endregion
                #region Valor4
                if (!String.IsNullOrEmpty(txtValorConversion4.Text))
                {
                    valor4 = Convert.ToDecimal(txtValorConversion4.Text);

                    if (valor4 != 0)
                    {
                        if (_articulo.OpcionConversion1)
                            cantidad += Math.Round((valor4 / _articulo.ValorConversion4), numDecimales);
                        else
                        {
                            cantidad += Math.Round((_articulo.ValorConversion4 * valor4), numDecimales);
                        }

                        convert += String.Format("{0} {1}, ", valor4.ToString(), txtValorConversion4.Etiqueta);
                    }
                }
                #endregion

                if (!String.IsNullOrEmpty(convert))
                {
                    // Removes the last ", ", so "2 CJ, 3 PZ, " becomes "2 CJ, 3 PZ".
                    convert = convert.Substring(0, convert.Length - 2);
                }
            }

            // Order matters to callers: total, description, then the four raw box values.
            return new object[] { cantidad, convert, valor1, valor2, valor3, valor4 };
        }

        /// <summary>
        /// Clearing the text here is what leaves slots empty for the next ActivarConversiones. Only
        /// the slots it enables get refilled.
        /// </summary>
        public void OcultarConversiones()
        {
            txtValorConversion1.Text = "";
            txtValorConversion2.Text = "";
            txtValorConversion3.Text = "";
            txtValorConversion4.Text = "";

            lblTitulo.Text = "Conversion: 0.00";

            this.Visibility = System.Windows.Visibility.Collapsed;
        }

        #endregion Metodos
    }
}

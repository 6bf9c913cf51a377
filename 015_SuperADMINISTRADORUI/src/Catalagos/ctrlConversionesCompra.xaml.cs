/*
 * Collects purchase quantities of an article in up to four unit conversions and turns them into a
 * converted total, a per-unit price and a text summary. ActivarConversiones stores the article and
 * shows a row for each conversion whose factor is above zero. Each field's LostFocus reruns
 * ObtenerCantidadConversion through ColocarConversion to refresh the title, and rows 1 and 2 lock
 * the other rows while they hold a value. Accepting hands the computed pair to aceptarConversion
 * subscribers, while cancelling clears every field, collapses the panel and raises
 * cancelarConversion. Both events carry their data in the sender argument, with empty EventArgs.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class ctrlConversionesCompra : UserControl
    {
        /// <summary>
        /// Article passed to ActivarConversiones and read late-bound for ConversionN.Abreviacion,
        /// ValorConversionN and OpcionConversion1; while it is null, ObtenerCantidadConversion
        /// returns a zero total and an empty summary.
        /// </summary>
        private dynamic _articulo;

        /// <summary>
        /// Raised by CancelarConversion with the enviarFoco flag boxed as the sender, so a handler
        /// can tell whether focus should go back; the accept path raises it with false.
        /// </summary>
        public event EventHandler cancelarConversion;

        /// <summary>
        /// Raised on accept with an object[2] as sender: the decimal converted total at index 0 and
        /// the summary string at index 1.
        /// </summary>
        public event EventHandler aceptarConversion;

        public ctrlConversionesCompra()
        {
           
            InitializeComponent();
            this.btnAceptar.Boton_Click += btnAceptar_Boton_Click;
            // Cancel asks for focus to be sent back (true), unlike the accept path, which cancels
            // with false.
            this.btnCancelar.Boton_Click += (s, a) => this.CancelarConversion(true); 



            // Field chaining and the LostFocus handlers are attached in the Loaded handler rather
            // than here.
            this.Loaded += ctrlConversiones_Loaded;
        }


        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // The result must be computed before CancelarConversion, because that call clears
            // every field and would leave nothing to read.
            object[] dtoConversiones = ObtenerCantidadConversion(5);
            CancelarConversion(false);
            // Set after CancelarConversion, whose OcultarConversiones resets the title to
            // "Conversion: 0.00", so the summary string is what stays visible.
            lblTitulo.Text = "Conversion: " + dtoConversiones[1];
            if (aceptarConversion != null)
                aceptarConversion(dtoConversiones, new EventArgs());
        }

        #region Metodos Privados

        

        private void ctrlConversiones_Loaded(object sender, RoutedEventArgs e)
        {
            // Builds the keyboard chain conv1, price1, conv2, price2 and on through price4, then
            // Aceptar and Cancelar, each forward link paired with its ControlAnterior back-link.
            this.txtValorConversion1.ControlSiguiente = this.txtValorPrecio1;
            this.txtValorPrecio1.ControlAnterior = this.txtValorConversion1;
            this.txtValorPrecio1.ControlSiguiente = this.txtValorConversion2;

            this.txtValorConversion2.ControlAnterior = this.txtValorPrecio1;
            this.txtValorConversion2.ControlSiguiente = this.txtValorPrecio2;
            this.txtValorPrecio2.ControlAnterior = this.txtValorConversion2;
            this.txtValorPrecio2.ControlSiguiente = this.txtValorConversion3;

            this.txtValorConversion3.ControlAnterior = this.txtValorPrecio2;
            this.txtValorConversion3.ControlSiguiente = this.txtValorPrecio3;
            this.txtValorPrecio3.ControlAnterior = this.txtValorConversion3;
            this.txtValorPrecio3.ControlSiguiente = this.txtValorConversion4;

            this.txtValorConversion4.ControlAnterior = this.txtValorPrecio3;
            this.txtValorConversion4.ControlSiguiente = this.txtValorPrecio4;
            this.txtValorPrecio4.ControlAnterior = this.txtValorConversion4;
            this.txtValorPrecio4.ControlSiguiente = this.btnAceptar;

            this.btnAceptar.ControlAnterior = this.txtValorPrecio4;
            this.btnAceptar.ControlSiguiente = this.btnCancelar;
            this.btnCancelar.ControlAnterior = this.btnAceptar;


            // Going back from the first field leaves the panel as a cancel would, with focus
            // returned.
            this.txtValorConversion1.OnControlAtras += (s, a) => CancelarConversion(true);




            // Rows 1 and 2 lock or free the other rows through BloqueoControles and refresh the
            // title. They enable their price field only when a quantity was typed, then move focus
            // to it.
            this.txtValorConversion1.LostFocus += (s, a) =>
            {
                BloqueoControles(this.txtValorConversion1.Name);
                ColocarConversion();

                if (this.txtValorConversion1.Text == "")
                    this.txtValorPrecio1.IsEnabled = false;
                else
                {
                    this.txtValorConversion1.CancelarNavegacion = false;
                    this.txtValorPrecio1.IsEnabled = true;
                    this.txtValorPrecio1.Foco(1);
                }
            };
            this.txtValorConversion2.LostFocus += (s, a) =>
            {
                BloqueoControles(this.txtValorConversion2.Name);
                ColocarConversion();

                if (this.txtValorConversion2.Text == "")
                    this.txtValorPrecio2.IsEnabled = false;
                else
                {
                    this.txtValorConversion2.CancelarNavegacion = false;
                    this.txtValorPrecio2.IsEnabled = true;
                    this.txtValorPrecio2.Foco(1);
                }
            };
            // Rows 3 and 4 only refresh the title and toggle their price field; they do not call
            // BloqueoControles.
            this.txtValorConversion3.LostFocus += (s, a) =>
            {
                ColocarConversion();

                if (this.txtValorConversion3.Text == "")
                    this.txtValorPrecio3.IsEnabled = false;
                else
                    this.txtValorPrecio3.IsEnabled = true;
            };
            this.txtValorConversion4.LostFocus += (s, a) =>
            {
                ColocarConversion();

                if (this.txtValorConversion4.Text == "")
                    this.txtValorPrecio4.IsEnabled = false;
                else
                    this.txtValorPrecio4.IsEnabled = true;
            };


            // Leaving a price field refreshes with costo true, which lets row 4 add its price to
            // the summary when row 3 also has a price.
            this.txtValorPrecio1.LostFocus += (s, a) =>
            {
                ColocarConversion(true);

            };

            this.txtValorPrecio2.LostFocus += (s, a) =>
            {
                ColocarConversion(true);
            };
            this.txtValorPrecio3.LostFocus += (s, a) =>
            {
                ColocarConversion(true);
            };
            this.txtValorPrecio4.LostFocus += (s, a) =>
            {
                ColocarConversion(true);
            };




        }

        /// <summary>
        /// Keeps rows 1 and 2 exclusive. When the named row has a quantity, every other quantity
        /// and price field is disabled. When it is empty, quantity fields that have a label are
        /// re-enabled, and each price field is re-enabled only if its label is set and its quantity
        /// has text. The row 3 and 4 cases only re-enable the other three quantity fields, without
        /// checking labels. Any other name does nothing.
        /// </summary>
        public void BloqueoControles(string nombreControl)
        {
            switch (nombreControl)
            {
                case "txtValorConversion1":
                case "txtValorPrecio1":

                    //bloqueo del resto de conversiones
                    if (this.txtValorConversion1.Text != "")
                    {
                        this.txtValorConversion2.IsEnabled = false;
                        this.txtValorConversion3.IsEnabled = false;
                        this.txtValorConversion4.IsEnabled = false;
                        this.txtValorPrecio2.IsEnabled = false;
                        this.txtValorPrecio3.IsEnabled = false;
                        this.txtValorPrecio4.IsEnabled = false;
                    }
                    else
                    {
                        // A non-empty Etiqueta marks a row that ActivarConversiones configured, so
                        // rows the article lacks stay disabled.
                        if (this.txtValorConversion2.Etiqueta != "")
                            this.txtValorConversion2.IsEnabled = true;

                        if (this.txtValorConversion3.Etiqueta != "")
                            this.txtValorConversion3.IsEnabled = true;

                        if (this.txtValorConversion4.Etiqueta != "")
                            this.txtValorConversion4.IsEnabled = true;


                        if (this.txtValorPrecio2.Etiqueta != "" && this.txtValorConversion2.Text != "")
                            this.txtValorPrecio2.IsEnabled = true;


                        if (this.txtValorPrecio3.Etiqueta != "" && this.txtValorConversion3.Text != "")
                            this.txtValorPrecio3.IsEnabled = true;

                        if (this.txtValorPrecio4.Etiqueta != "" && this.txtValorConversion4.Text != "")
                            this.txtValorPrecio4.IsEnabled = true;
                    }

                    break;
                case "txtValorConversion2":
                case "txtValorPrecio2":

                    //bloqueo del resto de conversiones
                    if (this.txtValorConversion2.Text != "")
                    {
                        this.txtValorConversion1.IsEnabled = false;
                        this.txtValorConversion3.IsEnabled = false;
                        this.txtValorConversion4.IsEnabled = false;
                        this.txtValorPrecio1.IsEnabled = false;
                        this.txtValorPrecio3.IsEnabled = false;
                        this.txtValorPrecio4.IsEnabled = false;
                    }
                    else
                    {
                        if (this.txtValorConversion1.Etiqueta != "")
                            this.txtValorConversion1.IsEnabled = true;

                        if (this.txtValorConversion3.Etiqueta != "")
                            this.txtValorConversion3.IsEnabled = true;

                        if (this.txtValorConversion4.Etiqueta != "")
                            this.txtValorConversion4.IsEnabled = true;


                        if (this.txtValorPrecio1.Etiqueta != "" && this.txtValorConversion1.Text != "")
                            this.txtValorPrecio1.IsEnabled = true;


                        if (this.txtValorPrecio3.Etiqueta != "" && this.txtValorConversion3.Text != "")
                            this.txtValorPrecio3.IsEnabled = true;

                        if (this.txtValorPrecio4.Etiqueta != "" && this.txtValorConversion4.Text != "")
                            this.txtValorPrecio4.IsEnabled = true;
                    }

                    break;
                case "txtValorConversion3":
                case "txtValorPrecio3":

                    this.txtValorConversion1.IsEnabled = true;
                    this.txtValorConversion2.IsEnabled = true;
                    this.txtValorConversion4.IsEnabled = true;

                    break;
                case "txtValorConversion4":
                case "txtValorPrecio4":
                    this.txtValorConversion1.IsEnabled = true;
                    this.txtValorConversion2.IsEnabled = true;
                    this.txtValorConversion3.IsEnabled = true;
                    break;
            

                default:
                    break;
            }
        }

        /// <summary>
        /// Writes the total, left blank when it prints as "0". It then adds the text after the
        /// comma only when the summary splits on commas into exactly two parts, which happens when
        /// a single row is filled. Example: 2 units labelled U at factor 12 with price 100 give the
        /// summary "2 U, 8.33333" and the title "Conversion: 24 8.33333". With two rows filled,
        /// only the total is shown.
        /// </summary>
        private void ColocarConversion(bool costo = false)
        {
            object[] dtoConversiones = ObtenerCantidadConversion(5, costo);
            lblTitulo.Text = "Conversion: " + (dtoConversiones[0].ToString() == "0"? "": dtoConversiones[0].ToString()) + (dtoConversiones[1].ToString().Split(',').Count() == 2 ? dtoConversiones[1].ToString().Split(',')[1] : "");
        }

        #endregion

        #region Metodos Publicos

        /// <summary>
        /// Clears and hides the panel first, then notifies subscribers, passing enviarFoco as the
        /// event's sender.
        /// </summary>
        public void CancelarConversion(bool enviarFoco = true)
        {
            OcultarConversiones();

            if (cancelarConversion != null)
                cancelarConversion(enviarFoco, new EventArgs());
        }

        /// <summary>
        /// Resets every quantity label to empty and disables the quantity fields. It then
        /// configures only the conversions whose object is non-null and whose factor is above zero.
        /// Price fields are not disabled here, so they keep whatever enabled state they had before.
        /// Rows 2 to 4 get the price label "Precio", and row 1's price label is left as it is.
        /// </summary>
        public void ActivarConversiones(dynamic art)
        {
            this._articulo = art;
            this.Visibility = Visibility.Visible;
            this.txtValorConversion1.Etiqueta = this.txtValorConversion2.Etiqueta = this.txtValorConversion3.Etiqueta = this.txtValorConversion4.Etiqueta = "";
            this.txtValorConversion1.IsEnabled = this.txtValorConversion2.IsEnabled = this.txtValorConversion3.IsEnabled = this.txtValorConversion4.IsEnabled = false;

            if (art.Conversion1 != null)
            {
                if (art.ValorConversion1 > 0)
                {
                    this.txtValorConversion1.Etiqueta = art.Conversion1.Abreviacion;
                    this.txtValorConversion1.IsEnabled = true;
                    this.txtValorPrecio1.IsEnabled = true;
                }
            }

            if (art.Conversion2 != null)
            {
                if (art.ValorConversion2 > 0)
                {
                    this.txtValorConversion2.Etiqueta = art.Conversion2.Abreviacion;
                    this.txtValorConversion2.IsEnabled = true;
                    this.txtValorPrecio2.IsEnabled = true;
                    this.txtValorPrecio2.Etiqueta = "Precio";
                }
            }

            if (art.Conversion3 != null)
            {
                if (art.ValorConversion3 > 0)
                {
                    this.txtValorConversion3.Etiqueta = art.Conversion3.Abreviacion;
                    this.txtValorConversion3.IsEnabled = true;
                    this.txtValorPrecio3.IsEnabled = true;
                    this.txtValorPrecio3.Etiqueta = "Precio";
                }
            }

            if (art.Conversion4 != null)
            {
                if (art.ValorConversion4 > 0)
                {
                    this.txtValorConversion4.Etiqueta = art.Conversion4.Abreviacion;
                    this.txtValorConversion4.IsEnabled = true;
                    this.txtValorPrecio4.IsEnabled = true;
                    this.txtValorPrecio4.Etiqueta = "Precio";
                }
            }



            // Input starts on the first quantity field.
            this.txtValorConversion1.Foco(1);
        }

        /// <summary>
        /// Sums every filled row into one converted total. When OpcionConversion1 is true a
        /// quantity is divided by the row's factor, otherwise it is multiplied, and each step is
        /// rounded to numDecimales; the row 1 flag governs all four rows. Each price becomes
        /// quantity × price ÷ running total, so a later row's price is divided by the sum of every
        /// row up to it. decimal.Parse throws on text it cannot read.
        /// </summary>
        public object[] ObtenerCantidadConversion(int numDecimales = 5, bool costo = false)
        {
            decimal ValorConvertido = 0, ValorPrecio = 0, cantidad = 0;
            string Conversiones = "";

            if (this._articulo != null)
            {

                if (!string.IsNullOrEmpty(this.txtValorConversion1.Text) || !string.IsNullOrEmpty(this.txtValorPrecio1.Text))
                {

                    if (!string.IsNullOrEmpty(this.txtValorConversion1.Text))
                    {
                        cantidad = decimal.Parse(this.txtValorConversion1.Text);

                        if (this._articulo.OpcionConversion1)
                            ValorConvertido += Math.Round(cantidad / this._articulo.ValorConversion1, numDecimales);
                        else
                            ValorConvertido += Math.Round(this._articulo.ValorConversion1 * cantidad, numDecimales);
                    }


                    if (!string.IsNullOrEmpty(this.txtValorPrecio1.Text)){
                        // Example: factor 12, flag false and quantity 2 give a total of 24; a
                        // price of 100 then yields 2 × 100 ÷ 24 = 8.33333 at five decimals.
                        ValorPrecio = Math.Round( cantidad * decimal.Parse(this.txtValorPrecio1.Text)/ValorConvertido, numDecimales);

                    }
                    // Each row appends "quantity label, " followed by "price, "; the final ", " is
                    // trimmed once all rows are done.
                    Conversiones += string.Format("{0} {1}, ", cantidad.ToString(), this.txtValorConversion1.Etiqueta);
                    Conversiones += string.Format("{0}, ", ValorPrecio.ToString());
                    
                }

                // Row 2 also counts on a price alone; cantidad then still holds row 1's quantity,
                // because it is not reset between rows.
                if (!string.IsNullOrEmpty(this.txtValorConversion2.Text) || !string.IsNullOrEmpty(this.txtValorPrecio2.Text))
                {

                    if (!string.IsNullOrEmpty(this.txtValorConversion2.Text))
                    {
                        cantidad = decimal.Parse(this.txtValorConversion2.Text);

                        if (this._articulo.OpcionConversion1)
                            ValorConvertido += Math.Round(cantidad / this._articulo.ValorConversion2, numDecimales);
                        else
                            ValorConvertido += Math.Round(this._articulo.ValorConversion2 * cantidad, numDecimales);
                    }


                    // Guarded against a zero running total; a price that comes out as 0 is written
                    // as an empty entry.
                    if (!string.IsNullOrEmpty(this.txtValorPrecio2.Text) && ValorConvertido != 0)
                    {
                        ValorPrecio = Math.Round(cantidad * decimal.Parse(this.txtValorPrecio2.Text)/ ValorConvertido, numDecimales);
                    }
                    Conversiones += string.Format("{0} {1}, ", cantidad.ToString(), this.txtValorConversion2.Etiqueta);
                    Conversiones += string.Format("{0}, ", ValorPrecio.ToString() == "0"? "": ValorPrecio.ToString());
                    
                }

                // Row 3 counts only when both its quantity and its price have text.
                if (!string.IsNullOrEmpty(this.txtValorConversion3.Text) && !string.IsNullOrEmpty(this.txtValorPrecio3.Text))
                {
                    cantidad = decimal.Parse(this.txtValorConversion3.Text);
                    if (this._articulo.OpcionConversion1)
                        ValorConvertido += Math.Round(cantidad / this._articulo.ValorConversion3, numDecimales);
                    else
                        ValorConvertido += Math.Round(this._articulo.ValorConversion3 * cantidad, numDecimales);

                    

                    ValorPrecio = Math.Round(cantidad * decimal.Parse(this.txtValorPrecio3.Text) / ValorConvertido, numDecimales);
                    Conversiones += string.Format("{0} {1}, ", cantidad.ToString(), this.txtValorConversion3.Etiqueta);
                    Conversiones += string.Format("{0}, ", ValorPrecio.ToString());
                    
                }

                // Row 4 counts on its quantity alone. Its price enters the summary only when costo
                // is true and row 3's price field has text.
                if (!string.IsNullOrEmpty(this.txtValorConversion4.Text))
                {
                    cantidad = decimal.Parse(this.txtValorConversion4.Text);
                    if (this._articulo.OpcionConversion1)
                        ValorConvertido += Math.Round(cantidad / this._articulo.ValorConversion4, numDecimales);
                    else
                        ValorConvertido += Math.Round(this._articulo.ValorConversion4 * cantidad, numDecimales);
                    

                    ValorPrecio = Math.Round(cantidad * decimal.Parse(this.txtValorPrecio4.Text) / ValorConvertido, numDecimales);
                    Conversiones += string.Format("{0} {1}, ", cantidad.ToString(), this.txtValorConversion4.Etiqueta);
                    if(costo && !string.IsNullOrEmpty(this.txtValorPrecio3.Text))
                        Conversiones += string.Format("{0}, ", ValorPrecio.ToString());
                    
                }

     

                // Drops the trailing ", " so the summary ends on a value.
                if (!string.IsNullOrEmpty(Conversiones))
                    Conversiones = Conversiones.Substring(0, Conversiones.Length-2);

            }

            return new object[2] { ValorConvertido, Conversiones };
        }

        /// <summary>
        /// Empties all eight fields and resets the title before collapsing, so the next
        /// ActivarConversiones starts from blank fields.
        /// </summary>
        public void OcultarConversiones()
        {
            this.txtValorConversion1.Text = "";
            this.txtValorConversion2.Text = "";
            this.txtValorConversion3.Text = "";
            this.txtValorConversion4.Text = "";

            this.txtValorPrecio1.Text = "";
            this.txtValorPrecio2.Text = "";
            this.txtValorPrecio3.Text = "";
            this.txtValorPrecio4.Text = "";
            this.lblTitulo.Text = "Conversion: 0.00";
            this.Visibility = Visibility.Collapsed;
        }
        #endregion
    }
}

/*
 * Collects board measurements (thickness, width, length, pieces) in an overlay and returns them to
 * the host through the AceptarConversion event. The host sets EsPieCubico and then calls Mostrar,
 * which clears the boxes, enables thickness only in that mode and can pre-fill them from an
 * "X"-separated string. Accepting raises the event with a Formula as sender. Cancelling, or
 * backing out of the first box, raises it with a null sender, so handlers treat null as "nothing
 * entered".
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class ctrlFormula : UserControl
    {
        private bool _esPieCubico;
        /// <summary>
        /// Controls whether thickness is used: when it is false, Mostrar disables txtGrosor and
        /// reads only width and length from the preset string, so it is set before calling Mostrar.
        /// </summary>
        public bool EsPieCubico
        {
            get { return _esPieCubico; }
            set { _esPieCubico = value; }
        }

        public event EventHandler AceptarConversion;

        public ctrlFormula()
        {
            InitializeComponent();            
            Loaded += new RoutedEventHandler(ctrlFormula_Loaded);
        }

        void ctrlFormula_Loaded(object sender, RoutedEventArgs e)
        {
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(Application.Current.RootVisual))
            {
                
                // Builds a circular focus chain Grosor, Ancho, Largo, Piezas, Aceptar, Cancelar
                // and back to Grosor, which the controls follow for next and previous navigation.
                txtGrosor.ControlSiguiente = txtAncho;

                txtAncho.ControlAnterior = txtGrosor;
                txtAncho.ControlSiguiente = txtLargo;

                txtLargo.ControlAnterior = txtAncho;
                txtLargo.ControlSiguiente = txtPiezas;

                txtPiezas.ControlAnterior = txtLargo;
                txtPiezas.ControlSiguiente = btnAceptar;

                btnAceptar.ControlAnterior = txtPiezas;
                btnAceptar.ControlSiguiente = btnCancelar;

                btnCancelar.ControlAnterior = btnAceptar;
                btnCancelar.ControlSiguiente = txtGrosor;


                txtGrosor.CajaTexto_KeyDown += new System.EventHandler<KeyEventArgs>(txtGrosor_CajaTexto_KeyDown);

                btnAceptar.Boton_Click += new System.EventHandler(btnAceptar_Boton_Click);

                btnCancelar.Boton_Click += (s, a) =>
                {
                    AceptarConversion(null, new EventArgs());
                };

            }
        }

        void btnAceptar_Boton_Click(object sender, System.EventArgs e)
        {
            // An empty box counts as 0, and non-numeric text makes decimal.Parse throw; for
            // example, Ancho "4" and Largo "8" with the rest blank give Grosor 0, Ancho 4, Largo
            // 8, Piezas 0.
            Formula f = new Formula()
            {
                Grosor = string.IsNullOrEmpty(txtGrosor.Text) ? 0 : decimal.Parse(txtGrosor.Text),
                Ancho = string.IsNullOrEmpty(txtAncho.Text) ? 0 : decimal.Parse(txtAncho.Text),
                Largo = string.IsNullOrEmpty(txtLargo.Text) ? 0 : decimal.Parse(txtLargo.Text),
                Piezas = string.IsNullOrEmpty(txtPiezas.Text) ? 0 : decimal.Parse(txtPiezas.Text),
            };

            
            // The Formula is dropped and null is sent only when all four boxes are empty, so a
            // single typed 0 still returns a Formula.
            if (string.IsNullOrEmpty(txtGrosor.Text) && string.IsNullOrEmpty(txtAncho.Text) &&
                       string.IsNullOrEmpty(txtLargo.Text) && string.IsNullOrEmpty(txtPiezas.Text))
            {
                AceptarConversion(null, new EventArgs());
            }
            else {                
                AceptarConversion(f, new EventArgs());                
            }

            this.Visibility = Visibility.Collapsed;
        }


        void txtGrosor_CajaTexto_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // When Tools.teclaNavegacionAnterior accepts the key in the first box, the overlay
            // closes the way cancel does instead of wrapping to btnCancelar.
            if (Tools.teclaNavegacionAnterior(e))
            {
                    AceptarConversion(null, new System.EventArgs());
                    Visibility = Visibility.Collapsed;
            }
        }

        public void Mostrar(string medidas="")
        {
            if (!EsPieCubico)
            {
                txtGrosor.IsEnabled = false;
                txtAncho.Foco(1);
            }
            else {
                txtGrosor.IsEnabled = true;
                txtGrosor.Foco(1);
            }

            txtGrosor.Text = txtAncho.Text = txtLargo.Text = txtPiezas.Text = "";


            this.Visibility = System.Windows.Visibility.Visible;

            if(!string.IsNullOrEmpty(medidas))
            {
                // The parts follow field order: "2X4X8" in cubic-foot mode gives Grosor 2, Ancho
                // 4, Largo 8, and otherwise "4X8" gives Ancho 4, Largo 8; the split is on
                // uppercase 'X' only, and the indexing expects three or two parts respectively.
                string[] medida = medidas.Split('X');
                if (EsPieCubico)
                {
                    txtGrosor.Text = medida[0];
                    txtAncho.Text = medida[1];
                    txtLargo.Text = medida[2];
                }
                else {
                    txtAncho.Text = medida[0];
                    txtLargo.Text = medida[1];
                }
            }
        }
    }
}

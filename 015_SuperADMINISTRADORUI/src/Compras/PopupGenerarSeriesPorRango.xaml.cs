/*
 * Builds a list of serial numbers from a start number, an end number and an optional prefix, shows
 * it in a grid, and hands the grid's data back when the popup closes. The constructor stores an
 * expected count, and the Loaded handler wires the events and the focus order from the end field
 * to the grid to the accept button. Clicking the range button, or pressing a key on it, schedules
 * ObtenerRangos through Tools.TimerUnaSolaVez with 1000, and ObtenerRangos fills the grid from
 * GenerarRangos. On close, CerroVentana receives the grid's list as sender after Accept, otherwise
 * null.
 */
using VelleLio.Silverlight.Controls;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class PopupGenerarSeriesPorRango : Popup
    {
        /// <summary>
        /// Set to true only by Accept; the Closed handler reads it to choose what to pass to
        /// subscribers.
        /// </summary>
        bool _esAceptar = false;
        /// <summary>
        /// Expected number of serials; zero or less turns off the automatic filling of the end
        /// field.
        /// </summary>
        int _cantidad;

        public event EventHandler CerroVentana;

        public PopupGenerarSeriesPorRango(int cantidad)
        {
            InitializeComponent();
            _cantidad = cantidad;
            this.Loaded += PopupGenerarSeriesPorRango_Loaded;
        }

        void btnSeriesRango_KeyDown(object sender, KeyEventArgs e)
        {            
            // Any key, not only Enter, schedules the generation.
            Tools.TimerUnaSolaVez(1000, (d, de) => ObtenerRangos());
        }

        void PopupGenerarSeriesPorRango_Loaded(object sender, RoutedEventArgs e)
        {
            txtInicio.LostFocus += txtInicio_LostFocus;

            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);

            btnSeriesRango.MouseLeftButtonDown += (s, a) => a.Handled = true;
            btnSeriesRango.MouseLeftButtonUp += (s, a) => Tools.TimerUnaSolaVez(1000, (d, de) => ObtenerRangos());

            this.Closed += PopupGenerarSeriesPorRango_Closed;
            
            this.gridSeries.TipoEntidadCaptura = typeof(ArticuloIdentificado);
            this.gridSeries.TipoEntidadCapturaLista = typeof(ListaArticuloIdentificado);

            this.txtFin.ControlSiguiente = this.gridSeries;
            this.gridSeries.ControlAnterior = txtFin;
            this.gridSeries.ControlSiguiente = this.btnAceptar;

            txtPrefijo.Foco(700);

            txtFin.OnControlAdelante += new EventHandler(txtFin_OnControlAdelante);

            btnSeriesRango.GotFocus += (s, a) => CambiarFondo((Boton)s, true);
            btnSeriesRango.LostFocus += (s, a) => CambiarFondo((Boton)s, false);
            btnSeriesRango.KeyDown += new KeyEventHandler(btnSeriesRango_KeyDown);
        }

        /// <summary>
        /// Moving forward from the end field goes to the range button, and the button is
        /// highlighted directly by calling CambiarFondo.
        /// </summary>
        void txtFin_OnControlAdelante(object sender, EventArgs e)
        {
            btnSeriesRango.Focus();
            CambiarFondo(btnSeriesRango, true);
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {            
            _esAceptar = true;
            this.Close();
        }

        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {            
            _esAceptar = false;
            this.Close();
        }

        void PopupGenerarSeriesPorRango_Closed(object sender, EventArgs e)
        {
            if (this.CerroVentana != null)
                if (_esAceptar)
                {
                    // The list travels as the sender and the event args are empty, so subscribers
                    // must cast sender and check it for null.
                    CerroVentana(this.gridSeries.ObtenerListaDatos(), new EventArgs());
                }
                else
                {
                    CerroVentana(null, new EventArgs());
                }
        }

        void txtInicio_LostFocus(object sender, RoutedEventArgs e)
        {
            // The end is start plus count minus one: start 100 with count 5 gives 104. Text that
            // is not an integer makes int.Parse throw here.
            if (_cantidad > 0 && !string.IsNullOrEmpty(txtInicio.Text))
                txtFin.Text = ((int.Parse(txtInicio.Text) + _cantidad) - 1).ToString();
        }

        /// <summary>
        /// Requires the button's content to be a StackPanel; swaps its background between the
        /// lgbBase_over and lgbBase brushes from this popup's resources.
        /// </summary>
        private void CambiarFondo(Boton btn, bool seleccionado)
        {
            StackPanel stackpanel = (StackPanel)btn.Content;
            string baseGradientResource = seleccionado ? "lgbBase_over" : "lgbBase";
            LinearGradientBrush gradientBrush = (LinearGradientBrush)base.Resources[baseGradientResource];
            stackpanel.Background = gradientBrush;
        }
        

        /// <summary>
        /// GenerarRangos reports its own validation errors and still returns a list, which may be
        /// empty, so the grid is replaced even after a failed range.
        /// </summary>
        private void ObtenerRangos()
        {
            try
            {
                var ret = GenerarRangos();
                
                gridSeries.FuenteDatos = ret;

                btnAceptar.Foco(0);
            }
            catch (Exception ex)
            {
                CajaAlerta.Mostrar(ex.Message, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar);
            }
        }

        public ListaCompraDetalleSeriePedimento GenerarRangos()
        {
            // Records which field was empty, so it can take focus again once the alert is closed;
            // 0 means no refocus.
            int numError = 0;
            ListaCompraDetalleSeriePedimento lstDetalleSerie = new ListaCompraDetalleSeriePedimento();

            busy_series_rango.IsBusy = true;
            try
            {
                if (String.IsNullOrEmpty(txtInicio.Text))
                {
                    numError = 1;
                    throw new Exception("Debe de indicar el Rango incial.");
                }
                if (String.IsNullOrEmpty(txtFin.Text))
                {
                    numError = 2;
                    throw new Exception("Debe de indicar el Rango final.");
                }

                int rangoInicial = int.Parse(txtInicio.Text);
                int rangoFinal = int.Parse(txtFin.Text);
                string prefijo = txtPrefijo.Text;

                // Equal bounds are allowed and give one serial.
                if (rangoFinal < rangoInicial)
                    throw new Exception("El rango final no debe ser menor que el rango inicial.");

                for (int i = rangoInicial; i <= rangoFinal; i++)
                {
                    // No padding is added: prefix "A" with range 8 to 10 gives A8, A9, A10.
                    lstDetalleSerie.Add(new CompraDetalleSeriePedimento { Serie = prefijo + i.ToString()});
                }
            }
            catch (Exception ex)
            {
                busy_series_rango.IsBusy = false;

                // Parse failures leave numError at 0, so only the empty-field cases move focus
                // after the alert.
                CajaAlerta.Mostrar(ex.Message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    switch (numError)
                    {
                        case 1:
                            txtInicio.Foco(0);
                            break;
                        case 2:
                            txtFin.Foco(0);
                            break;
                    }
                });
            }
            // Runs on both the success and the error path.
            busy_series_rango.IsBusy = false;
            return lstDetalleSerie;
        }
    }
}

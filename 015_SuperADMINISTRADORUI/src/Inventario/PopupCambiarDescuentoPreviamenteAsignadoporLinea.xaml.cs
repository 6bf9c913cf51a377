/*
 * Lets the user pick a line in the level control and enter a discount, then sends it to
 * "Inventarios/GrabarDescuentePreviamenteAsignadoporLinea" with the line id, the discount text and
 * tipo 1. Cancel raises CerroVentana with _margenActual as the sender and closes. Accept runs the
 * save, raises CerroVentana with the typed discount as a decimal, and closes only if _salir is
 * already set when it checks. The save switches the busy indicator on; the response or Accept
 * switches it off.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core.Globals;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.DataRequest;
using System.Windows.Browser;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopupCambiarDescuentoPreviamenteAsignadoporLinea : Popup
    {
        /// <summary>
        /// Raised by both buttons; the decimal value travels as the sender argument, not in the
        /// EventArgs.
        /// </summary>
        public event EventHandler CerroVentana;

        #region Variables
        
        /// <summary>
        /// Indica si el formulario aun no ha cargado la forma por primera vez
        /// </summary>
        private Boolean cargandoForma = true;
        /// <summary>
        /// Shown in the text box on first load and sent back by Cancel.
        /// </summary>
        private decimal _margenActual = 0;
        /// <summary>
        /// Set only by the save response; Accept reads it to decide whether to close.
        /// </summary>
        private bool _salir = false;

        #endregion

        #region Constructor
        public PopupCambiarDescuentoPreviamenteAsignadoporLinea()
        {
            this.InitializeComponent();

            this.Loaded += new RoutedEventHandler(PopupCalcularMargenUtilidad_Loaded);
            btnCancelar.Boton_Click += (s, a) =>
            {
                if (CerroVentana != null)
                    CerroVentana(_margenActual, new EventArgs());
                this.Close();
            };

            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);

        }

        /// <summary>
        /// Envento que carga la forma siempre que se inicie
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void PopupCalcularMargenUtilidad_Loaded(object sender, RoutedEventArgs e)
        {
            // The flag makes the FormComplete subscription and the initial text happen once, even
            // if Loaded fires again.
            if (cargandoForma)
            {

                base.PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

                cargandoForma = false;

                // Uses two decimals with group separators, so 0 shows as "0.00".
                txtDescuentoPreviamenteAsignado.Text = _margenActual.ToString("#,##0.00");

                controlNivel.Foco(150);
            }

        }

        /// <summary>
        /// Una vez que el formulario esta completamente cargado entonces hace foco en el foco predeterminado de esta forma
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            controlNivel.Foco(150);
        }

        #endregion


        private void GrabarCambiosenDescuentosPreviamenteAsignadosporLinea()
        {
            busy.IsBusy = true;

            int linea = 0;
            int _NivelActual = controlNivel.ObtenerNivelActual();
            int _TotalNiveles = controlNivel.TotalNiveles;

            // A control with several levels must not stay on its first level. With 3 levels and
            // level 1 selected, the alert shows; a single-level control at level 1 passes. This
            // return leaves busy on, and Accept then turns it off because _salir is false.
            if (_NivelActual == 1 && _TotalNiveles != 1)
            {
                string _mensaje = "Debe seleccionar hasta el ultimo nivel de Linea disponible, para poder aplicar cambio";

                CajaAlerta.Mostrar(_mensaje, enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                {
                    controlNivel.Foco(10);
                });

                return;
            }

            // Zero means no id is selected, so linea stays 0 and the alert branch runs.
            if (controlNivel.ObtenerIdSeleccionado(true) != 0)
                linea = controlNivel.ObtenerIdSeleccionado(true);

            if (linea != 0)
            {
                AjaxRequest req = new AjaxRequest();

                req.Uri = "Inventarios/GrabarDescuentePreviamenteAsignadoporLinea";

                req.Params = new System.Collections.Generic.Dictionary<string, object>() { 
                    { "idLinea", linea }, { "Descuento", txtDescuentoPreviamenteAsignado.Text }, { "tipo", 1 } };

                // The response content is not inspected; any response clears busy and marks the
                // popup to close.
                req.AjaxResponse = (s, a) =>
                {
                    busy.IsBusy = false;
                    _salir = true;
                };

                req.Request();
            }
            else
            {
                string _mensaje = "Debe indicar al menos un nivel de Linea";

                CajaAlerta.Mostrar(_mensaje, enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                {
                    controlNivel.Foco(10);
                });
            }
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            GrabarCambiosenDescuentosPreviamenteAsignadosporLinea();

            if (CerroVentana != null){
                // Empty text gives 0; any other text that is not a valid decimal makes
                // Decimal.Parse throw a FormatException.
                decimal _nuevoMarg = string.IsNullOrEmpty(txtDescuentoPreviamenteAsignado.Text) ? 0 : Decimal.Parse(txtDescuentoPreviamenteAsignado.Text);
                CerroVentana(_nuevoMarg, new EventArgs());
            }
            if (_salir)
                this.Close();
            else
                busy.IsBusy = false;
        }

    }
}

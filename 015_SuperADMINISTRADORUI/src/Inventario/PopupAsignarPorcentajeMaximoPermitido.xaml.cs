/*
 * Popup that saves a discount value for a product line chosen through a level selector, then
 * reports to its owner through the CerroVentana event. On load it shows the current margin and
 * puts focus in the level control. Accept runs the save and raises CerroVentana with null. Cancel
 * raises CerroVentana with the current margin and closes. The window closes on Accept only when
 * _salir, which the save response sets, is already true.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using System.Windows.Browser;


namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopupAsignarPorcentajeMaximoPermitido : Popup
    {
        /// <summary>
        /// Makes sure the FormComplete subscription and the initial field values happen only on the
        /// first Loaded event.
        /// </summary>
        bool cargandoForma = true;
        decimal _margenActual = 0;
        bool _salir = false;

        public event EventHandler CerroVentana;

        public PopupAsignarPorcentajeMaximoPermitido()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(PopupCalcularMargenUtilidad_Loaded);
            btnCancelar.Boton_Click += (s, a) =>
            {

                // Cancel passes the current margin as the event sender; Accept passes null.
                if (CerroVentana != null)
                    CerroVentana(_margenActual, new EventArgs());

                this.Close();
            };

            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);


           
        }

        private void PopupCalcularMargenUtilidad_Loaded(object sender, RoutedEventArgs e)
        {
            if (cargandoForma)
            {
                PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                cargandoForma = false;

                // The format gives thousands separators and two decimals; for example, 1234.5 is
                // shown as "1,234.50".
                txtDescuentoPreviamenteAsignado.Text = _margenActual.ToString("#,##0.00");
                controlNivel.Foco(150);
            }
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {

            controlNivel.Foco(150);
        }

        private void GrabarCambiosenDescuentosPreviamenteAsignadosporLinea()
        {
            busy.IsBusy = true;
            int idLinea = 0;
            int nivelActual = controlNivel.ObtenerNivelActual();
            int totalNiveles = controlNivel.TotalNiveles;

            // Blocks saving while the selector is still on its first level, unless there is only
            // one level. With 3 levels and the current level 1 the user is warned; with 1 level
            // and current level 1 the save goes ahead.
            if (nivelActual == 1 && totalNiveles != 1)
            {
                CajaAlerta.Mostrar("Debe seleccionar hasta el ultimo nivel de Linea disponible, para poder aplicar cambio", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    controlNivel.Foco(10);
                });
                return;
            }
            else
            {
                if (controlNivel.ObtenerIdSeleccionado(true) != 0)
                    idLinea = controlNivel.ObtenerIdSeleccionado(true);
            }

            // An id of 0 means no line was resolved, and the user is asked to pick one instead of
            // a request being sent.
            if (idLinea != 0)
            {
                new AjaxRequest
                {
                    Uri = "Inventarios/GrabarDescuentePreviamenteAsignadoporLinea",
                    Params = new Dictionary<string, object> { { "idLinea", idLinea }, { "Descuento", txtDescuentoPreviamenteAsignado.Text }, { "tipo", 2 } },
                    AjaxResponse = (s, a) =>
                    {
                        
                            busy.IsBusy = false;
                            // This is the only place _salir becomes true, so closing on Accept
                            // depends on this response having arrived.
                            _salir = true;
                    }
                }.Request();
            }
            else
            {
                CajaAlerta.Mostrar("Debe indicar al menos un nivel de Linea", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    controlNivel.Foco(10);
                });
            }
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {


            GrabarCambiosenDescuentosPreviamenteAsignadosporLinea();

            // The owner is notified before the close check, so CerroVentana fires even when the
            // window stays open.
            if (CerroVentana != null)
               CerroVentana(null, new EventArgs());
            if(_salir)
                this.Close();
            else
                busy.IsBusy = false;
        }
    }
}

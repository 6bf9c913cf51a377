/*
 * Edits and saves a ConciliacionFormatoAscii record through the ctrlAP persistence control, and
 * keeps a computed box in step with each of eleven pairs of numeric boxes. The constructor
 * configures ctrlAP once through InicializarAP, and the Loaded handler then wires the Closed
 * event, the LostFocus handlers of every pair and a delayed focus on cboClave. In each pair the
 * lower-numbered box acts as the start and the higher-numbered box as the end of an inclusive
 * range, and the third box receives its count. ctrlAP drives the record flow: a search result has
 * its separator converted and is bound to LayoutRoot_Fuente, and before a save the separator is
 * converted back and the save is run. Closing the popup raises CerroPopup.
 */
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Tesoreria.ConciliacionesBancarias
{
    public partial class PopupFormatoArchivoASCII : Popup
    {
        private IEnumerable Elementos;
        /// <summary>
        /// Guards InicializarAP so that ctrlAP is configured and its events are subscribed only
        /// once per instance; a repeat call would otherwise attach every handler a second time.
        /// </summary>
        private bool _cargar = true;

        #region Constructor
        public PopupFormatoArchivoASCII()
        {
            // Required to initialize variables
            InitializeComponent();
            // Runs in the constructor, before Loaded, so ctrlAP already has its entity types and
            // handlers when the popup first appears.
            InicializarAP();
            Loaded += new RoutedEventHandler(PopupResumenConcepto_Loaded);
        }
        #endregion
        #region Propiedades

        private PaginaBase PaginaBase
        {
            get
            {
                // Asks AdministradorPersistencia.ObtenerPadre for an element of type PaginaBase
                // related to this popup and casts the result; a null result stays null through the
                // cast.
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }
        #endregion
        #region Eventos
        /// <summary>
        /// Raised from the Closed handler, so subscribers hear about every close, whether it comes
        /// from btnProceder or from another path.
        /// </summary>
        public event EventHandler CerroPopup;
        #endregion
        #region Metodos

        private void btnProceder_Boton_Click(object sender, EventArgs e)
        {
            // Close fires Closed, which in turn raises CerroPopup through
            // PopupFormatoArchivoASCII_Closed.
            Close();
        }

        private void PopupResumenConcepto_Loaded(object sender, RoutedEventArgs e)
        {
            Closed += new EventHandler(PopupFormatoArchivoASCII_Closed);
            
            // Both boxes of a pair get a handler with the same formula, so the computed box is
            // refreshed whichever box the user leaves last, without requiring the start and end to
            // be typed in a set order.
            cajaTexto14.LostFocus += new RoutedEventHandler(cajaTexto14_LostFocus);
            cajaTexto2.LostFocus += new RoutedEventHandler(cajaTexto2_LostFocus);
            cajaTexto3.LostFocus += new RoutedEventHandler(cajaTexto3_LostFocus);
            cajaTexto15.LostFocus += new RoutedEventHandler(cajaTexto15_LostFocus);
            cajaTexto4.LostFocus += new RoutedEventHandler(cajaTexto4_LostFocus);
            cajaTexto16.LostFocus += new RoutedEventHandler(cajaTexto16_LostFocus);
            cajaTexto5.LostFocus += new RoutedEventHandler(cajaTexto5_LostFocus);
            cajaTexto17.LostFocus += new RoutedEventHandler(cajaTexto17_LostFocus);
            cajaTexto6.LostFocus += new RoutedEventHandler(cajaTexto6_LostFocus);
            cajaTexto18.LostFocus += new RoutedEventHandler(cajaTexto18_LostFocus);
            cajaTexto7.LostFocus += new RoutedEventHandler(cajaTexto7_LostFocus);
            cajaTexto19.LostFocus += new RoutedEventHandler(cajaTexto19_LostFocus);
            cajaTexto8.LostFocus += new RoutedEventHandler(cajaTexto8_LostFocus);
            cajaTexto20.LostFocus += new RoutedEventHandler(cajaTexto20_LostFocus);
            cajaTexto9.LostFocus += new RoutedEventHandler(cajaTexto9_LostFocus);
            cajaTexto21.LostFocus += new RoutedEventHandler(cajaTexto21_LostFocus);
            cajaTexto10.LostFocus += new RoutedEventHandler(cajaTexto10_LostFocus);
            cajaTexto22.LostFocus += new RoutedEventHandler(cajaTexto22_LostFocus);
            cajaTexto11.LostFocus += new RoutedEventHandler(cajaTexto11_LostFocus);
            cajaTexto23.LostFocus += new RoutedEventHandler(cajaTexto23_LostFocus);
            cajaTexto12.LostFocus += new RoutedEventHandler(cajaTexto12_LostFocus);
            cajaTexto24.LostFocus += new RoutedEventHandler(cajaTexto24_LostFocus);

            // Moves focus to cboClave only once, 500 ms after loading, rather than during the
            // Loaded handler itself.
            Tools.TimerUnaSolaVez(500, (aa, ss) =>
            {
                cboClave.Foco(1);
            });
        }        

        private void PopupFormatoArchivoASCII_Closed(object sender, EventArgs e)
        {
            // Passes an empty string instead of this popup as the sender, so subscribers cannot
            // rely on the sender to identify the popup.
            CerroPopup("", new EventArgs());
        }

        private void cajaTexto24_LostFocus(object sender, RoutedEventArgs e)
        {
            // Result is end + 1 - start, an inclusive count: cajaTexto12 = 5 and cajaTexto24 = 12
            // give 12 + 1 - 5 = 8. If either box is empty, cajaTexto36 keeps its previous value.
            if (!string.IsNullOrEmpty(cajaTexto24.Text) && !string.IsNullOrEmpty(cajaTexto12.Text))
            {
                cajaTexto36.Text = (int.Parse(cajaTexto24.Text) + 1 - int.Parse(cajaTexto12.Text)).ToString();
            }
        }

        private void cajaTexto12_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(cajaTexto24.Text) && !string.IsNullOrEmpty(cajaTexto12.Text))
            {
                cajaTexto36.Text = (int.Parse(cajaTexto24.Text) + 1 - int.Parse(cajaTexto12.Text)).ToString();
            }
        }

        private void cajaTexto23_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(cajaTexto23.Text) && !string.IsNullOrEmpty(cajaTexto11.Text))
            {
                int a= 0;
                // The out variable a is only scratch; both TryParse calls just confirm the text is
                // numeric, and the values are parsed again on the next line. Non-numeric text
                // clears cajaTexto35, while empty text leaves it untouched.
                if (int.TryParse(cajaTexto23.Text, out a) && int.TryParse(cajaTexto11.Text, out a))
                {
                    cajaTexto35.Text = (int.Parse(cajaTexto23.Text) + 1 - int.Parse(cajaTexto11.Text)).ToString();
                }
                else
                {
                    cajaTexto35.Text = "";
                }
            }
        }

        private void cajaTexto11_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(cajaTexto23.Text) && !string.IsNullOrEmpty(cajaTexto11.Text))
            {
                int a = 0;
                // Same check as the cajaTexto23 handler, so both boxes of this pair treat bad
                // input alike: cajaTexto23 = 40 and cajaTexto11 = 31 give 40 + 1 - 31 = 10.
                if (int.TryParse(cajaTexto23.Text, out a) && int.TryParse(cajaTexto11.Text, out a))
                {
                    cajaTexto35.Text = (int.Parse(cajaTexto23.Text) + 1 - int.Parse(cajaTexto11.Text)).ToString();
                }
                else
                {
                    cajaTexto35.Text = "";
                }
            }
        }

        private void cajaTexto22_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(cajaTexto22.Text) && !string.IsNullOrEmpty(cajaTexto10.Text))
            {
                cajaTexto34.Text = (int.Parse(cajaTexto22.Text) + 1 - int.Parse(cajaTexto10.Text)).ToString();
            }
        }

        private void cajaTexto10_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(cajaTexto22.Text) && !string.IsNullOrEmpty(cajaTexto10.Text))
            {
                cajaTexto34.Text = (int.Parse(cajaTexto22.Text) + 1 - int.Parse(cajaTexto10.Text)).ToString();
            }
        }

        private void cajaTexto21_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(cajaTexto21.Text) && !string.IsNullOrEmpty(cajaTexto9.Text))
            {
                int a = 0;
                if (int.TryParse(cajaTexto21.Text, out a) && int.TryParse(cajaTexto9.Text, out a))
                {
                    cajaTexto33.Text = (int.Parse(cajaTexto21.Text) + 1 - int.Parse(cajaTexto9.Text)).ToString();
                }
                else
                {
                    cajaTexto33.Text = "";
                }
            }
        }

        private void cajaTexto9_LostFocus(object sender, RoutedEventArgs e)
        {
            int a = 0;
            // Folds the emptiness and numeric checks into one condition; unlike the cajaTexto21
            // handler, non-numeric text here leaves cajaTexto33 unchanged instead of clearing it.
            if (!string.IsNullOrEmpty(cajaTexto21.Text) && !string.IsNullOrEmpty(cajaTexto9.Text) && int.TryParse(cajaTexto21.Text, out a) && int.TryParse(cajaTexto9.Text, out a))
            {
                cajaTexto33.Text = (int.Parse(cajaTexto21.Text) + 1 - int.Parse(cajaTexto9.Text)).ToString();
            }
        }

        private void cajaTexto20_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(cajaTexto20.Text) && !string.IsNullOrEmpty(cajaTexto8.Text))
            {
                cajaTexto32.Text = (int.Parse(cajaTexto20.Text) + 1 - int.Parse(cajaTexto8.Text)).ToString();
            }
        }

        private void cajaTexto8_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(cajaTexto20.Text) && !string.IsNullOrEmpty(cajaTexto8.Text))
            {
                cajaTexto32.Text = (int.Parse(cajaTexto20.Text) + 1 - int.Parse(cajaTexto8.Text)).ToString();
            }
        }

        private void cajaTexto19_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(cajaTexto19.Text) && !string.IsNullOrEmpty(cajaTexto7.Text))
            {
                cajaTexto31.Text = (int.Parse(cajaTexto19.Text) + 1 - int.Parse(cajaTexto7.Text)).ToString();
            }
        }

        private void cajaTexto7_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(cajaTexto19.Text) && !string.IsNullOrEmpty(cajaTexto7.Text))
            {
                cajaTexto31.Text = (int.Parse(cajaTexto19.Text) + 1 - int.Parse(cajaTexto7.Text)).ToString();
            }
        }

        private void cajaTexto18_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(cajaTexto18.Text) && !string.IsNullOrEmpty(cajaTexto6.Text))
            {
                cajaTexto30.Text = (int.Parse(cajaTexto18.Text) + 1 - int.Parse(cajaTexto6.Text)).ToString();
            }
        }

        private void cajaTexto6_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(cajaTexto18.Text) && !string.IsNullOrEmpty(cajaTexto6.Text))
            {
                cajaTexto30.Text = (int.Parse(cajaTexto18.Text) + 1 - int.Parse(cajaTexto6.Text)).ToString();
            }
        }

        private void cajaTexto17_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(cajaTexto17.Text) && !string.IsNullOrEmpty(cajaTexto5.Text))
            {
                cajaTexto29.Text = (int.Parse(cajaTexto17.Text) + 1 - int.Parse(cajaTexto5.Text)).ToString();
            }
        }

        private void cajaTexto5_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(cajaTexto17.Text) && !string.IsNullOrEmpty(cajaTexto5.Text))
            {
                cajaTexto29.Text = (int.Parse(cajaTexto17.Text) + 1 - int.Parse(cajaTexto5.Text)).ToString();
            }
        }

        private void cajaTexto16_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(cajaTexto16.Text) && !string.IsNullOrEmpty(cajaTexto4.Text))
            {
                cajaTexto28.Text = (int.Parse(cajaTexto16.Text) + 1 - int.Parse(cajaTexto4.Text)).ToString();
            }
        }

        private void cajaTexto4_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(cajaTexto16.Text) && !string.IsNullOrEmpty(cajaTexto4.Text))
            {
                cajaTexto28.Text = (int.Parse(cajaTexto16.Text) + 1 - int.Parse(cajaTexto4.Text)).ToString();
            }
        }

        private void cajaTexto15_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(cajaTexto15.Text) && !string.IsNullOrEmpty(cajaTexto3.Text))
            {
                cajaTexto27.Text = (int.Parse(cajaTexto15.Text) + 1 - int.Parse(cajaTexto3.Text)).ToString();
            }
        }

        private void cajaTexto3_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(cajaTexto15.Text) && !string.IsNullOrEmpty(cajaTexto3.Text))
            {
                cajaTexto27.Text = (int.Parse(cajaTexto15.Text) + 1 - int.Parse(cajaTexto3.Text)).ToString();
            }
        }

        private void cajaTexto2_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(cajaTexto14.Text) && !string.IsNullOrEmpty(cajaTexto2.Text))
            {
                // Here cajaTexto14 is the end and cajaTexto2 the start: cajaTexto2 = 1 and
                // cajaTexto14 = 20 give 20 + 1 - 1 = 20 in cajaTexto26.
                cajaTexto26.Text = (int.Parse(cajaTexto14.Text) + 1 - int.Parse(cajaTexto2.Text)).ToString();
            }
        }

        private void cajaTexto14_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(cajaTexto14.Text) && !string.IsNullOrEmpty(cajaTexto2.Text))
            {
                cajaTexto26.Text = (int.Parse(cajaTexto14.Text) + 1 - int.Parse(cajaTexto2.Text)).ToString();
            }
        }
        #endregion
        #region Funcionalidad Administrador de Persistencia

        private void InicializarAP()
        {
            if(_cargar)
            {
            // ctrlAP refers to controls by name strings (txtNombres, cboClave), so these strings
            // must match the element names declared in the markup or focus, duplicate checking and
            // key lookup will not find them.
            ctrlAP.Busy = busy_formato_archivo_ascci;
            ctrlAP.TipoEntidad = typeof(ConciliacionFormatoAscii);
            ctrlAP.TipoEntidadLista = typeof(ListaConciliacionFormatoAscii);
            ctrlAP.ControlFoco = "txtNombres";
            ctrlAP.ControlValidarDuplicado = "txtNombres";            
            ctrlAP.ControlClave = "cboClave";
            // The key shown in cboClave maps to the Clave property of ConciliacionFormatoAscii.
            ctrlAP.PropiedadClave = "Clave";
            ctrlAP.ResultadoObtenerBusquedaGenerica += delegate(object s, EventArgs a){    
                    // Opens the generic search with the title formatted as "Compras - Otros
                    // Cargos", an empty second text argument, null and false.
                    ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, string.Format("{0} - Otros Cargos", "Compras"), "", null, false);
                };
            ctrlAP.ResultadoClaveSiguiente += delegate(object s, EventArgs a)
            {
                // After ctrlAP supplies the next key, typing continues in txtNombres.
                this.txtNombres.Focus();
            };
            ctrlAP.ResultadoBusqueda += new System.EventHandler(ctrlAP_ResultadoBusqueda);

            ctrlAP.AntesGrabarEntidad += new System.EventHandler(ctrlAP_AntesGrabarEntidad);
            _cargar = false;
            }
        }

        void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            // The separator is stored as the word "pipe" but edited as the "|" character; this
            // conversion and the reverse one in ctrlAP_ResultadoBusqueda must stay symmetric or
            // the screen and the stored record drift apart.
            if ((ctrlAP.Entidad as ConciliacionFormatoAscii).Separador == "|")
            {
                (ctrlAP.Entidad as ConciliacionFormatoAscii).Separador = "pipe";
            }

            // The save runs only after the separator conversion above, so every saved record
            // carries "pipe" rather than "|".
            ctrlAP.EjecutarGrabar();
        }

        void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            // Turns the stored "pipe" back into "|" before binding, so the user sees and edits the
            // character itself; any other separator value passes through unchanged.
            if ((ctrlAP.Entidad as ConciliacionFormatoAscii).Separador == "pipe")
            {
                (ctrlAP.Entidad as ConciliacionFormatoAscii).Separador = "|";
            }

            // Binding after the conversion ensures the fields under LayoutRoot_Fuente show the
            // converted separator and the newly loaded entity.
            this.LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
            // ctrlMensajeFoco1 is shown only when the loaded entity's Id is zero and hidden for
            // any other Id.
            if ((ctrlAP.Entidad as ConciliacionFormatoAscii).Id == 0)
            {
                this.ctrlMensajeFoco1.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                this.ctrlMensajeFoco1.Visibility = System.Windows.Visibility.Collapsed;
            }
        }
        #endregion
    }
}

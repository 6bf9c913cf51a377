/*
 * Edits Destinatario records through the ctrlAP persistence controller, which loads entities that
 * this popup binds to LayoutRoot_Fuente's DataContext. The constructor configures ctrlAP and the
 * forward-navigation chain from name to RFC to the address window. The address window works on the
 * bound Destinatario's Direccion and writes the accepted address back. Once the form request
 * completes, an entity lookup by clave is started, and each search result rebinds the form and
 * refreshes cboClave.
 */
#region

using System;
using System.Windows;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

#endregion

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupDestinatario : Popup
    {
        public PopupDestinatario()
        {

            InitializeComponent();

            // Runs after InitializeComponent because it hands the generated busy_destinatarios
            // control to ctrlAP.
            InicializarAP();

            Loaded += new RoutedEventHandler(PopupDestinatario_Loaded);

            txtDomicilio.Aceptar_Click += txtDomicilio_Aceptar_Click;
            txtDomicilio.AntesAbrirCaptura += txtDomicilio_AntesAbrirCaptura;

            // Moving forward from the name puts focus on the RFC box in numeric mode.
            txtNombre.OnControlAdelante += delegate(object s, EventArgs a)
                { txtRFC.Foco(TipoTextBox.Numerico); };

            PopupBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Imprimir, true);
            PopupBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Nuevo, true);
            PopupBase.ObtenerBarraBotones().btnSalir_onClick += delegate { Close(); };
        }

        private void InicializarAP()
        {
            ctrlAP.Busy = busy_destinatarios;
            ctrlAP.TipoEntidad = typeof (Destinatario);
            ctrlAP.TipoEntidadLista = typeof (ListaDestinatario);
            // These are control and property names given as strings, so they must match the XAML
            // names and the Clave property.
            ctrlAP.ControlFoco = "txtNombre";
            ctrlAP.ControlClave = "cboClave";
            ctrlAP.PropiedadClave = "Clave";
            ctrlAP.ResultadoObtenerBusquedaGenerica += delegate(object s, EventArgs a)
                {
                    ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia) s, "Destinatario", "");

                };
            ctrlAP.ResultadoClaveSiguiente += delegate { txtNombre.Focus(); };
            ctrlAP.ResultadoBusqueda += ctrlAP_ResultadoBusqueda;
            ctrlAP.ControlValidarDuplicado = "txtNombre";
        }


        /// <summary>
        /// Creates a Direccion when the bound entity has none, so the capture control always edits
        /// the entity's own address object.
        /// </summary>
        private void txtDomicilio_AntesAbrirCaptura(object sender, EventArgs e)
        {
            if (((Destinatario) LayoutRoot_Fuente.DataContext).Direccion == null)
            {
                ((Destinatario) LayoutRoot_Fuente.DataContext).Direccion = new Direccion();
            }

            txtDomicilio.EntidadDireccion = ((Destinatario) LayoutRoot_Fuente.DataContext).Direccion;
            txtDomicilio.Barra = PopupBase.ObtenerBarraBotones();
        }

        /// <summary>
        /// The sender is the accepted Direccion; it replaces the entity's address, and focus then
        /// returns to the button bar.
        /// </summary>
        private void txtDomicilio_Aceptar_Click(object sender, EventArgs e)
        {
            ((Destinatario) LayoutRoot_Fuente.DataContext).Direccion = (Direccion) sender;

            PopupBase.ObtenerBarraBotones().EnviarFoco();
        }

        private void PopupDestinatario_Loaded(object sender, RoutedEventArgs e)
        {
            {
                txtRFC.OnControlAdelante += txtRFC_OnControlAdelante;
                PopupBase.ObtenerBarraBotones().btnImprimir_onClick += PopupDestinatario_btnImprimir_onClick;
                PopupBase.RequestManager.FormComplete += RequestManager_FormComplete;
                PopupBase.AyudaPagina = "Ayuda01-04Configuracion-Monedas.htm";
            }
        }

        private void txtRFC_OnControlAdelante(object sender, EventArgs e)
        {
            // Cancels the usual forward move so that leaving RFC opens the address window instead.
            txtRFC.CancelarNavegacion = true;
            txtDomicilio.MostrarVentanaDireccion();
        }

        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // The new-record message is created at a 200-pixel left offset and starts hidden.
            ctrlAP.MensajeNuevo = ctrlMensajeFoco.Mostrar("", LayoutRoot_Fuente, new Thickness(200, 0, 0, 0),
                                                          enumColorMensajeFoco.Nuevo);
            ctrlAP.MensajeNuevo.Visibility = Visibility.Collapsed;
            {
                // Requests the entity with clave 0; the callback focuses cboClave in numeric mode
                // once loading ends.
                ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.BusquedaPorClave, 0, "Clave", busy_destinatarios,
                                      delegate { cboClave.Foco(TipoTextBox.Numerico); });
            }
        }

        private void PopupDestinatario_btnImprimir_onClick(object sender, EventArgs e)
        {
            new PopupImpresionDestinatario().Show();
        }

        private void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            ctrlAP.TotalRegistros();
            // Rebinding the DataContext updates every bound field, but cboClave is set by hand
            // from the entity's Clave.
            LayoutRoot_Fuente.DataContext = (Destinatario) ctrlAP.Entidad;
            cboClave.Text = ((Destinatario) LayoutRoot_Fuente.DataContext).Clave.ToString();
        }
    }
}

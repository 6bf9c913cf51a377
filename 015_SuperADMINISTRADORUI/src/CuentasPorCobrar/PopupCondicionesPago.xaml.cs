/*
 * Shows a popup for maintaining payment conditions (FormaPago records). Loading, searching and
 * binding go through `AdmPers`, which is keyed on the "Clave" property and the `cboCondicion`
 * control. The Days and Payments fields are shown or hidden from two inputs, the selected clave
 * and the payment type, and whichever event runs last decides. Closing the popup raises `Cerro`
 * for the owner.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class PopupCondicionesPago : Popup
    {
        public event EventHandler Cerro;

        public PopupCondicionesPago(Principal p = null)
            : base((UserControlContainer)Application.Current.RootVisual)
        {
            InitializeComponent();

            // The persistence manager needs the entity and list types, the key property and the
            // key and focus control names before Loaded calls `ObtenerEntidad`.
            AdmPers.Busy = busy_articulo_Condicion_pago;
            AdmPers.TipoEntidad = typeof(FormaPago);
            AdmPers.TipoEntidadLista = typeof(ListaFormaPago);
            AdmPers.PropiedadClave = "Clave";
            // The manager raises this event when a generic search has results; they are shown in
            // the shared search dialog titled "Condiciones de Pago".
            AdmPers.ResultadoObtenerBusquedaGenerica += (s, a) => { SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Condiciones de Pago"); };
            AdmPers.ResultadoBusqueda += new EventHandler(AdmPers_ResultadoBusqueda);
            AdmPers.ControlClave = "cboCondicion";
            AdmPers.ControlFoco = "txtNombre";
            Loaded += new RoutedEventHandler(PopupCondicionPago_Loaded);
            Closed += new EventHandler(PopupCondicionesPago_Closed);
            bbCondicionPago.btnSalir_onClick += new EventHandler(bbCondicionPago_btnSalir_onClick);
            cboCondicion.ElementoSeleccionado += new EventHandler(cboCondicion_ElementoSeleccionado);
            cboTipoPago.ElementoSeleccionado += new EventHandler(cboTipoPago_ElementoSeleccionado);

        }


        private void PopupCondicionesPago_Closed(object sender, EventArgs e)
        {
            if (Cerro != null)
            {
                this.Cerro(this, new EventArgs());
            }
        }

        private void cboTipoPago_ElementoSeleccionado(object sender, EventArgs e)
        {
            TipoCondicionPago_Cambio();
        }

        private void cboCondicion_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboCondicion.Text != "")
            {
                // The clave text is parsed as an integer. Above 10 the Days and Payments fields
                // are shown and Days becomes the last control: "15" shows them, while "5" hides
                // them and leaves the type combo as the last control.
                Visibility visualiza = int.Parse(cboCondicion.Text) > 10 ? Visibility.Visible : Visibility.Collapsed;
                bool esUltimo = int.Parse(cboCondicion.Text) > 10 ? true : false;
                txtNumDias.Visibility = visualiza;
                txtNumPagos.Visibility = visualiza;
                cboTipoPago.EsUltimoControl = !esUltimo;
                txtNumDias.EsUltimoControl = esUltimo;
            }
            
        }
        void bbCondicionPago_btnSalir_onClick(object sender, EventArgs e)
        {
            this.Close();
        }

        void PopupCondicionPago_Loaded(object sender, RoutedEventArgs e)
        {
            // Asks the manager for the entity whose "Clave" is 0, then moves focus to the clave
            // combo after 700.
            AdmPers.ObtenerEntidad(enumTipoBusquedaEntidad.PorPropiedad, 0, "Clave", busy_articulo_Condicion_pago, (s, a) => { cboCondicion.Foco(700); }, 0);
            bbCondicionPago.MostrarBoton(enumTipoBoton.Imprimir, true);
            bbCondicionPago.MostrarBoton(enumTipoBoton.KITS, true);
            bbCondicionPago.btnImprimir_onClick += new EventHandler(bbCondicionPago_btnImprimir_onClick);
            
        }

        void bbCondicionPago_btnImprimir_onClick(object sender, EventArgs e)
        {
            PopupImpresionCondicionPago popup = new PopupImpresionCondicionPago(null, null);
            popup.Show();
        }

        void AdmPers_ResultadoBusqueda(object sender, EventArgs e)
        {
            LayoutRoot_Fuente.DataContext = AdmPers.Entidad;
            // The type combo is set from the loaded record before the visibility check, so
            // `TipoCondicionPago_Cambio` reads the new type.
            cboTipoPago.SelectedItem = ((FormaPago)AdmPers.Entidad).Tipo;
           if (cboCondicion.Text != "" || ((FormaPago)AdmPers.Entidad).Tipo != null)
            {
                TipoCondicionPago_Cambio();
            }
        }

        private void TipoCondicionPago_Cambio()
        {
            // Type id 3 is the only value that shows the Days and Payments fields; it also moves
            // the last-control mark from the type combo to the Days field.
            Visibility visualiza = cboTipoPago.SelectedId == 3 ? Visibility.Visible : Visibility.Collapsed;
            bool esUltimo = cboTipoPago.SelectedId == 3 ? true : false;
            txtNumDias.Visibility = visualiza;
            txtNumPagos.Visibility = visualiza;
            cboTipoPago.EsUltimoControl = !esUltimo;
            txtNumDias.EsUltimoControl = esUltimo;
        }
    }
}

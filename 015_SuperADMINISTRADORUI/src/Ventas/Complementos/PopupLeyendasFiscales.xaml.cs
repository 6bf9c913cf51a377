/*
 * Shows a popup that collects three texts for a fiscal-legend complement: a disposition, a norm
 * and a legend, prefilled from the constructor arguments. Accepting requires a non-empty legend,
 * then raises CerroVentana with the three texts as sender and closes. Cancelling raises
 * CerroVentana with a null sender and closes, so subscribers tell the two outcomes apart by the
 * sender. The help image opens a PDF guide in a new browser window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using System.Windows.Browser;

namespace SuperADMINISTRADOR.UI.Ventas.Complementos
{
    public partial class PopupLeyendasFiscales : Popup
    {
        #region # Constructores

        /// <summary>
        /// Constructor
        /// </summary>
        public PopupLeyendasFiscales(string disposicion, string norma, string leyenda)
        {
            InitializeComponent();

            // A null argument leaves that box with whatever text the markup gives it, so a caller
            // can pass null for any value it lacks.
            if (disposicion != null)
                txtDisposicion.Text = disposicion;

            if (norma != null)
                txtNorma.Text = norma;

            if (leyenda != null)
                txtLeyenda.Text = leyenda;

            this.Loaded += PopupLeyendasFiscales_Loaded;

            // The null sender is what marks cancellation, since acceptance sends the array of
            // texts.
            btnCancelar.Boton_Click += (s, a) =>
                {
                    if (CerroVentana != null)
                        CerroVentana(null, new EventArgs());

                    this.Close();
                };

            btnAceptar.Boton_Click += btnAceptar_Boton_Click;

            // Marking the press handled keeps it from bubbling to parent elements; the help action
            // itself runs on release.
            imgAyuda.MouseLeftButtonDown += (s, a) =>
            {
                a.Handled = true;
            };

            imgAyuda.MouseLeftButtonUp += imgAyuda_MouseLeftButtonUp;
        }

        /// <summary>
        /// Runs a window.open script in the hosting page through the HTML bridge, so this works
        /// only when the application can reach the browser page.
        /// </summary>
        void imgAyuda_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            string abrirUrl = "window.open('http://www.ayuda.example/web/ARCHIVOS/SA2019/AYUDAS/GuiasProceso/SA_ComplementoLeyendasFiscales.pdf')";

            HtmlPage.Window.Eval(abrirUrl);
        }

        #endregion

        #region # Eventos del control
        /// <summary>
        /// Evento del boton aceptar
        /// </summary>
        /// <param name="sender">Objeto</param>
        /// <param name="e">Argumentos</param>
        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // Only the legend is required; disposition and norm may be empty, and on failure the
            // alert's callback returns focus to the legend box.
            if (string.IsNullOrEmpty(txtLeyenda.Text))
            {
                CajaAlerta.Mostrar(
                    "Debe de indicar la leyenda fiscal.",
                    enumTipoAlerta.Alerta,
                    enumTipoSecuenciaBotones.HAC,
                    (s, a) =>
                    {
                        txtLeyenda.Foco(50);
                    });

                return;
            }

            // Subscribers must read the array by index: disposition first, then norm, then legend.
            if (CerroVentana != null)
                CerroVentana(new object[]{txtDisposicion.Text, txtNorma.Text, txtLeyenda.Text}, new EventArgs());

            this.Close();
        }

        /// <summary>
        /// Evento loaded
        /// </summary>
        /// <param name="sender">Objeto</param>
        /// <param name="e">Argumentos</param>
        private void PopupLeyendasFiscales_Loaded(object sender, RoutedEventArgs e)
        {
            // Focus starts on the disposition box once the visual tree is ready.
            txtDisposicion.Foco(100);
        }
        #endregion

        #region # Eventos
        /// <summary>
        /// Evento al cerrar
        /// </summary>
        public event EventHandler CerroVentana;
        #endregion
    }
}

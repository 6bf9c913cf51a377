/*
 * Gets the serial numbers and the customs details (pedimento, its date and the customs office) for
 * a document line in a popup. Two constructor flags decide which inputs are shown, and the visible
 * ones are filled from the optional starting values when the popup loads. The Aceptar and Cancelar
 * buttons record which way the popup was left and then close it. The Closed handler then raises
 * CerrarInformacion, which passes the entered values as the sender or null when the user
 * cancelled.
 */
namespace SuperADMINISTRADOR.UI.Ventas
{
    #region Using Directives

    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;

    using VelleLio.Silverlight.Controls;
    using VelleLio.Silverlight.ExceptionHandling;

    using SuperADMINISTRADOR.UI.Catalagos;
    using SuperADMINISTRADOR.UI.Core;
    using SuperADMINISTRADOR.UI.Servicios;

    #endregion Using Directives      

    public partial class PopupComprobanteInformacionAdicional : Popup
    {
        #region Atributos

        /// <summary>
        /// When false, the three customs inputs are hidden and are not filled with their starting
        /// values.
        /// </summary>
        private bool _manejaInfoAduanera;
        private bool _manejaSerie;
        /// <summary>
        /// Set by the buttons just before Close; it stays false if the popup closes any other way,
        /// and then the listeners get null.
        /// </summary>
        private bool _esAceptar;
        private string _series;
        private string _pedimento;
        private string _fechaPedimento;
        private string _aduana;

        #endregion Atributos

        #region Propiedades
        #endregion Propiedades

        #region Constructores
        public PopupComprobanteInformacionAdicional(bool manejaInfoAduanera, bool manejaSeries, string series = "", string pedimento = "", string fechaPedimento = "", string aduana = "")
        {
            InitializeComponent();

            _manejaInfoAduanera = manejaInfoAduanera;
            _manejaSerie = manejaSeries;
            _series = series;
            _pedimento = pedimento;
            _fechaPedimento = fechaPedimento;
            _aduana = aduana;
            this.Loaded += PopupComprobanteInformacionAdicional_Loaded;
            this.Closed += PopupComprobanteInformacionAdicional_Closed;
            this.btnAceptar.Boton_Click += delegate(object s, EventArgs a)
            {
                _esAceptar = true;
                this.Close();

            };

            this.btnCancelar.Boton_Click += delegate(object s, EventArgs a)
            {
                _esAceptar = false;
                this.Close();

            };           

        }
        #endregion Constructores

        #region Eventos
        /// <summary>
        /// Listeners cast the sender to object[] in the order series, pedimento, pedimento date,
        /// customs office; a null sender means the user cancelled.
        /// </summary>
        public event EventHandler CerrarInformacion;
        private void PopupComprobanteInformacionAdicional_Closed(object sender, EventArgs e)
        {
            if (_esAceptar)
            {
                // The text boxes are read even when they are hidden, so a hidden input still adds
                // an entry to the array.
                if (CerrarInformacion != null)        
                    CerrarInformacion(new object[]{txtNumerosSeries.Text, txtPedimento.Text, txtFechaPedimento.Fecha, txtAduana.Text}, new EventArgs());
            }
            else
            {
                if (CerrarInformacion != null)
                    CerrarInformacion(null, new EventArgs());
            }
        }      
        
        #endregion

        #region Metodos

        private void PopupComprobanteInformacionAdicional_Loaded(object sender, RoutedEventArgs e)
        {
            OcultarControles();
        }

        private void OcultarControles()
        {
            if (!_manejaInfoAduanera)
            {
                txtPedimento.Visibility = Visibility.Collapsed;
                txtFechaPedimento.Visibility = Visibility.Collapsed;
                txtAduana.Visibility = Visibility.Collapsed;
                // With the customs inputs hidden, focus goes to the series box after the given
                // delay.
                txtNumerosSeries.Foco(250);
            }
            else
            {
                txtPedimento.Text = _pedimento;
                txtFechaPedimento.Text = _fechaPedimento;
                txtAduana.Text = _aduana;
            }
            
            // This check runs after the customs one, so when series are not handled, the focus
            // request for the pedimento box is the last one made.
            if (!_manejaSerie)
            {
                txtNumerosSeries.Visibility = Visibility.Collapsed;
                txtPedimento.Foco(250);
            }
            else
            {
                txtNumerosSeries.Text = _series;
            }
        }
        #endregion
    }
}

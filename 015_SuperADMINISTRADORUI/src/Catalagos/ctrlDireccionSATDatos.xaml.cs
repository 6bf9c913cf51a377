/*
 * Shows a DireccionSAT as one line of text and, when that text's hyperlink is clicked, opens a
 * ctrlDireccionSAT capture window seeded with _direccion. The window reports back through
 * CerroVentana, and an accepted result is forwarded to AceptoDireccion subscribers.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class ctrlDireccionSATDatos : UserControl
    {
        #region Atributos
        public DireccionSAT _direccion;
        /// <summary>
        /// True from the moment a capture window is requested until that window raises
        /// CerroVentana; while true, MostrarVentanaDireccion returns without doing anything.
        /// </summary>
        bool _abiendo = false;
        #endregion

        #region Eventos
        public event EventHandler AceptoDireccion;
        public event EventHandler AntesAbrirCaptura;
        #endregion

        #region Constructor
		public ctrlDireccionSATDatos()
		{
			// Required to initialize variables
			this.InitializeComponent();
            this.Loaded += new RoutedEventHandler(ctrlDireccionSATDatos_Loaded);
            txtDatosDireccion.Hipervinculo_onClick += new EventHandler(txtDatosDireccion_Hipervinculo_onClick);
        }
        #endregion

        #region Eventos Internos
        void txtDatosDireccion_Hipervinculo_onClick(object sender, EventArgs e)
        {
            MostrarVentanaDireccion();
        }
        void ctrlDireccionSATDatos_Loaded(object sender, RoutedEventArgs e)
        {
            
        }
        #endregion

        #region Funciones Publicas
        public void AsignarTexto(DireccionSAT direccion)
        {
            // Cleared first, so a null address leaves the text empty rather than still showing the
            // previous one.
            txtDatosDireccion.Text = "";
            if (direccion == null)
                return;

            string consulta = string.Format("País: {0} Estado: {1} Ciudad: {2} Municipio: {3} CP: {4} Colonia: {5} Calle: {6}",
                                            direccion.ClavePais, direccion.ClaveEstado, direccion.ClaveCiudad, direccion.ClaveMunicipio,
                                            direccion.CodigoPostal, direccion.ClaveColonia, direccion.Calle);
            txtDatosDireccion.Text = consulta;
        }

        public void MostrarVentanaDireccion()
        {
            if (_abiendo)
                return;
            _abiendo = true;

            // Subscribers run before _direccion is read, so a change they make to it reaches the
            // new window.
            if (AntesAbrirCaptura != null)
                AntesAbrirCaptura(this, new EventArgs());
            ctrlDireccionSAT control = new ctrlDireccionSAT(_direccion);
            control.CerroVentana += (s, a) =>
            {
                _abiendo = false;
                // CerroVentana's sender is an object array: element 0 is the accept flag, element
                // 1 the result, which becomes AceptoDireccion's sender.
                object[] datos = (object[])s;
                if ((bool)datos[0])
                    AceptoDireccion(datos[1], new EventArgs());
            };
            control.Show();
        }
        #endregion
    }
}

/*
 * Popup that asks whether the quote with a given sale id was won or lost, requiring a comment when
 * it was lost. It closes at once when the id is 0.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupActualizarCotizacion : VelleLio.Silverlight.Controls.Popup
    {
        #region Declaaracion de Variables
        /// <summary>
        /// Sale id passed to the constructor; 0 makes the popup close as soon as it loads.
        /// </summary>
        long _idVenta;
        #endregion Declaaracion de Variables

        #region Metodos Constructores
        public PopupActualizarCotizacion(int idVenta)
        {
            InitializeComponent();
            _idVenta = idVenta;
            Loaded += PopupActualizarCotizacion_Loaded;
        }
        #endregion Metodos Constructores

        #region Metodos
        void PopupActualizarCotizacion_Loaded(object sender, RoutedEventArgs e)
        {
            // Handlers are attached only after this check, so a popup opened with id 0 never wires
            // its buttons.
            if (_idVenta == 0)
            {
                this.Close();
                return;
            }
            btnCancelar.Boton_Click += (s, a) =>
            {
                this.Close();
            };
            btnAceptar.Boton_Click += btnAceptar_Boton_Click;

            ListaConsultaGenerica estadoActual = new ListaConsultaGenerica();
            estadoActual.Add(new ConsultaGenerica() { Id = 1, Clave = "Ganada", Nombre = "Ganada", ClaveNombre = "Ganada" });
            estadoActual.Add(new ConsultaGenerica() { Id = 2, Clave = "Perdida", Nombre = "Perdida", ClaveNombre = "Perdida" });
            cboContenido.ItemsSource = estadoActual;
            // Preselects "Ganada" (Id 1) and focuses the combo after a delay.
            cboContenido.SelectedId = 1;
            cboContenido.Foco(500);
        }
        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // SelectedId 0 means no option is selected.
            if (cboContenido.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar el Tipo.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (s, a) => { cboContenido.Foco(150); });
                return;
            }
            // A loss (Id 2) needs a non-empty comment; an alert refocuses the comments box.
            if (cboContenido.SelectedId == 2 && string.IsNullOrEmpty(txtComentarios.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar el Motivo de la perdida.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (s, a) => { txtComentarios.Foco(150); });
                return;
            }
        }
        #endregion Metodos
    }
}

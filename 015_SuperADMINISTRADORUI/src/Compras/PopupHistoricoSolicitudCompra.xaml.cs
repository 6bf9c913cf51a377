/*
 * A popup where the user sets a status and a reason for the purchase detail passed to the
 * constructor, and gets the result back through CerroVentana when it closes. When Loaded fires,
 * the popup wires its button and close handlers, fills the status combo with three fixed options
 * and prefills both fields from the detail. Accept and Cancel each set _esAceptar and then close.
 * The Closed handler reads that flag and raises CerroVentana with either an "id|motivo" string or
 * null as the sender.
 */
#region Using

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using System.ServiceModel;
using System.ServiceModel.Channels;
using VelleLio.Silverlight.Controls.Core;
using System.Text;

using SuperADMINISTRADOR.UI.Core;

#endregion

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class PopupHistoricoSolicitudCompra : Popup
    {
        /// <summary>
        /// Set by the buttons just before Close and read in the Closed handler. It stays false when
        /// the popup is closed any other way, so that case is reported like Cancel.
        /// </summary>
        private Boolean _esAceptar;
        private CompraDetalle Detalle;
        /// <summary>
        /// The result travels in the sender argument, not in the EventArgs, so subscribers must
        /// cast sender to string or check it for null.
        /// </summary>
        public event EventHandler CerroVentana;

        public PopupHistoricoSolicitudCompra(CompraDetalle detalle)
        {
            this.InitializeComponent();
            this.Detalle = detalle;
            this.Loaded += new RoutedEventHandler(PopupGenerarSeriesPorRango_Loaded);
        }

        void btnSeriesRango_KeyDown(object sender, KeyEventArgs e)
        {
            // ObtenerRangos runs inside the callback handed to Tools.TimerUnaSolaVez with 1000,
            // not directly inside the key handler.
            Tools.TimerUnaSolaVez(1000, (d, de) =>
            {
                this.ObtenerRangos();
            });
        }

        private void PopupGenerarSeriesPorRango_Loaded(object sender, RoutedEventArgs e)
        {
            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            this.Closed += new EventHandler(PopupGenerarSeriesPorRango_Closed);
            var listaConsultaGenerica = new ListaConsultaGenerica();
            // These Ids are matched against Detalle.EstatusSolicitudCompra below and become the
            // status part of the result string.
            listaConsultaGenerica.Add(new ConsultaGenerica { Id = 1, Clave = "1", Nombre = "Ordenado", ClaveNombre ="Ordenado" });
            listaConsultaGenerica.Add(new ConsultaGenerica { Id = 2, Clave = "2", Nombre = "En Transito", ClaveNombre = "En Transito" });
            listaConsultaGenerica.Add(new ConsultaGenerica { Id = 3, Clave = "3", Nombre = "Recibido", ClaveNombre = "Recibido" });
            cboEstatus.ItemsSource = listaConsultaGenerica;
            // A null or empty reason on the detail leaves the text box unchanged.
            if (!string.IsNullOrEmpty(this.Detalle.MotivoEstatusSolicitudCompra))
            {
                txtMotivo.Text = this.Detalle.MotivoEstatusSolicitudCompra;
            }
            cboEstatus.SelectedId = this.Detalle.EstatusSolicitudCompra; 

            txtMotivo.Foco(100);
        }

        private void txtFin_OnControlAdelante(object sender, EventArgs e)
        {
        }

        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            this._esAceptar = true;
            this.Close();
        }

        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            this._esAceptar = false;
            this.Close();
        }

        private void PopupGenerarSeriesPorRango_Closed(object sender, EventArgs e)
        {
            if (this.CerroVentana != null)
            {
                 // Accepting with status 2 and reason "Falta" sends "2|Falta"; cancelling sends
                 // null.
                 if (this._esAceptar)
                {
                    this.CerroVentana(cboEstatus.SelectedId.ToString() + "|" +txtMotivo.Text, new EventArgs());
                }
                  else
                    this.CerroVentana(null, new EventArgs());
            }
            
        }

        private void CambiarFondo(Boton btn, bool seleccionado)
        {
            // The cast throws if the button's content is not a StackPanel, and the brush lookup
            // expects resources named lgbBase and lgbBase_over.
            StackPanel sp = (StackPanel)btn.Content;
            String nombre = seleccionado ? "lgbBase_over" : "lgbBase";
            LinearGradientBrush lgb = (LinearGradientBrush)this.Resources[nombre];
            sp.Background = lgb;
        }

        private void ObtenerRangos()
        {
            // An exception from GenerarRangos is shown in an alert, and focus moves to Accept only
            // when no exception occurs.
            try
            {
                this.GenerarRangos();
                btnAceptar.Foco(0);
            }
            catch (Exception ex)
            {
                CajaAlerta.Mostrar(ex.Message);
            }
        }

        public ListaCompraDetalleSeriePedimento GenerarRangos()
        {
            StringBuilder xmlDos = new StringBuilder();
            // Each call returns a new list instance.
            var Salida = new ListaCompraDetalleSeriePedimento();
            return Salida;
        }
    }
}

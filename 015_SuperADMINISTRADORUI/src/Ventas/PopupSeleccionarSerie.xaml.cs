/*
 * Popup where the user picks a series for a given company, branch and voucher type. On close it
 * reports through CerroVentana whether a series was accepted and its text. Loaded fills the combo
 * filtered by the three ids, Accept validates the choice and closes, and Closed raises the event
 * whichever way the popup shut.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupSeleccionarSerie : VelleLio.Silverlight.Controls.Popup
    {
        public event EventHandler CerroVentana;
        private int _idEmpresa = 0;
        private int _idSucursal = 0;
        private int _idTipoComp = 0;
        /// <summary>
        /// Stay false and empty unless Accept succeeds, so closing any other way reports no choice.
        /// </summary>
        private bool _esAceptar = false;
        private string _serie = "";

        public PopupSeleccionarSerie(int idEmpresa, int idSucursal, int idTipoComp)
        {
            InitializeComponent();
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            _idTipoComp = idTipoComp;
            this.Loaded += new RoutedEventHandler(PopupSeleccionarSerie_Loaded);
            this.Closed += new EventHandler(PopupSeleccionarSerie_Closed);
            btnAceptar.Boton_Click+=new EventHandler(btnAceptar_Boton_Click);
        }

      


        #region Aceptar/Cancelar

        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // SelectedId above zero means a real item is chosen; otherwise an alert asks for one,
            // focus returns to the combo and the popup stays open.
            if (cboSerie.SelectedId > 0)
            {
                _esAceptar = true;
                _serie = cboSerie.Text;
                this.Close();
            }
            else
            {
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de indicar una serie.", VelleLio.Silverlight.Controls.enumTipoAlerta.Informativa, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                {
                    cboSerie.Foco(200);
                }, "");                
            }            
        }

        private void PopupSeleccionarSerie_Closed(object sender, EventArgs e)
        {
            // The sender carries object[] { accepted flag, series text }, so handlers must cast
            // it. The event is invoked directly, so a handler must be attached before the popup
            // closes.
            CerroVentana(new object[] { _esAceptar, _serie }, new EventArgs());
        } 
        #endregion

        #region Metodos Generales
        private void PopupSeleccionarSerie_Loaded(object sender, RoutedEventArgs e)
        {
            // The filter joins the three ids, so only series of that company, branch and voucher
            // type are listed; the callback then focuses the combo.
            cboSerie.Recargar("entidad.Empresa.Id = " + _idEmpresa + " and entidad.Sucursal.Id = " + _idSucursal + " and entidad.TipoComprobante.Id = " + _idTipoComp,
              (s, a) =>
              {
                  cboSerie.Foco(500);
              });

        }
        #endregion
    }
}

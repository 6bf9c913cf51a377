/*
 * Popup for recording a change of a vehicle's battery value: it opens with the current value,
 * posts the previous value, the new value and a reason to the server, and closes once the server
 * answers. Any close raises CerroVentana with the new battery text as sender after a saved change,
 * or null otherwise, so the opener can tell a save from a cancel.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Ventas.ControlVehiculos
{
    public partial class PopupCambioBateria : Popup
    {
        #region Variables

        private string _bateriaAnt = "";
        private int _idVehiculo;
      
        public event EventHandler CerroVentana;
        #endregion
        /// <summary>
        /// Set only in the save response, just before Close, so the Closed handler sees true only
        /// for a change the server answered.
        /// </summary>
        private bool _esAceptar;
        #region Constructor
        public PopupCambioBateria(int idVehiculo, string bateriaAnt)
        {
            InitializeComponent();
            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            // Kept apart from the text box so the value sent as bateriaAnt is the one shown on
            // opening, even after the user edits the box.
            _bateriaAnt = bateriaAnt;
            _idVehiculo = idVehiculo;
            txtBateria.Text = bateriaAnt;
            this.txtBateria.Foco(1);
            this.Closed += new EventHandler(PopupCambioBateria_Closed);
        }

        private void PopupCambioBateria_Closed(object sender, EventArgs e)
        {
            if (this.CerroVentana != null)
            {
                if (_esAceptar)
                {
                    this.CerroVentana(txtBateria.Text, new EventArgs());
                }
                else
                {
                    this.CerroVentana(null, new EventArgs());
                }
            }
        }

        #endregion
        #region Eventos
        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            AjaxRequest _ajaxRequest = new AjaxRequest
            {
                Uri = "Vehiculos/GuardarHistoricoBateria",
                Params = new Dictionary<string, object>()
                {
                    {"idVehiculo", this._idVehiculo},
                    {"bateriaAnt", this._bateriaAnt},
                    {"bateriaAct",this.txtBateria.Text},
                    {"motivo",this.txtMotivo.Text}
                },
                AjaxResponse = ((s, a) =>
                {
                    _esAceptar = true;
                    this.Close();
                })
            };
            _ajaxRequest.Request(null, null);
        }

        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}

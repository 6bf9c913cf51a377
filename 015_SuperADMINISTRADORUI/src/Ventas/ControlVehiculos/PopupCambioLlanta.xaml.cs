/*
 * Shows a popup for putting a tire on a vehicle position, optionally replacing the tire already
 * there. The constructor stores the vehicle, previous tire, property text and odometer. It then
 * loads the unassigned tires into cboLlantas and, when they arrive, either preselects the previous
 * tire or focuses the combo. Aceptar requires a reason and asks the server whether the chosen tire
 * is already assigned. Only when the server returns no message does it save the tire history; that
 * success closes the popup as accepted. On closing, CerroVentana subscribers receive the chosen
 * tire id as sender after a save, or null otherwise.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Ventas.ControlVehiculos
{
    public partial class PopupCambioLlanta : Popup
    {
        #region Variables_Locales
        /// <summary>
        /// Raised when the popup closes; the sender carries the selected tire id after a saved
        /// change and null otherwise, and the EventArgs carry nothing.
        /// </summary>
        public event EventHandler CerroVentana;

        /// <summary>
        /// Set only in the save response just before Close, which lets PopupCambioLlanta_Closed
        /// tell a saved change from a cancel or any other close.
        /// </summary>
        private bool _esAceptar = false;
        /// <summary>
        /// 0 means the position had no tire. Then the combo gets focus instead of a preselection,
        /// and 0 is sent as idLlantaAnt when saving.
        /// </summary>
        private int _idLlantaAnt = 0;
        private int _idVehiculo = 0;
        private int _odometro = 0;
        /// <summary>
        /// _propiedad and _odometro are only forwarded as parameters of GuardarHistoricoLlanta.
        /// </summary>
        private string _propiedad = "";
        #endregion

        #region Constructor
        /// <summary>
        ///     idVehiculo - id el vehículo de la que se va a escoger la llanta para cambiar
        ///     posicion - posición de la llanta en el vehiculo
        ///     idLlantaAnt - el id de la llanta, la cual se va cambiar, si aplica (cuando la posición del vehículo ya estaba ocupada por una llanta)
        /// </summary>
        public PopupCambioLlanta(int idVehiculo, int posicion, int idLlantaAnt, string propiedad, int odometro)
        {
            InitializeComponent();

            btnCancelar.Boton_Click += new System.EventHandler(btnCancelar_Boton_Click);
            btnAceptar.Boton_Click += new System.EventHandler(btnAceptar_Boton_Click);

            _idLlantaAnt = idLlantaAnt;
            _idVehiculo = idVehiculo;
            _propiedad = propiedad;
            _odometro = odometro;


            //Obtener las llantas no asignadas
            var ajaxLlantas = new AjaxRequest
            {
                Uri = "Vehiculos/BuscarLLantasNoAsignadas",
                Params = new Dictionary<string, Object> {
                        { "idVehiculo", _idVehiculo },
                        { "idLlanta", cboLlantas.SelectedId }
                    }
            };

            ajaxLlantas.AjaxResponse += (s, a) =>
            {
                // The response is deserialized into the generic list used as the combo's items.
                ListaConsultaGenerica Llantas = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), a.Result);

                cboLlantas.ItemsSource = Llantas;

                // With no previous tire the user starts by picking one. With a previous tire it is
                // selected by id, and focus moves straight to the reason box.
                if (_idLlantaAnt == 0)
                    cboLlantas.Foco(0);
                else
                {
                    cboLlantas.SelectedId = _idLlantaAnt;
                    txtMotivo.Foco(0);
                }
            };

            // The request is asynchronous, so the constructor continues and hooks the events below
            // before the tire list arrives.
            ajaxLlantas.Request();

            // RequestManager_FormComplete has an empty body, so this subscription changes nothing
            // in the popup.
            base.PopupBase.RequestManager.FormComplete += new System.EventHandler(RequestManager_FormComplete); //indica que el request se ejecuto con exito
            this.Closed += new System.EventHandler(PopupCambioLlanta_Closed);
        }
        #endregion

        #region Metodos_Publicos
        #endregion

        #region Eventos
        private void RequestManager_FormComplete(object sender, System.EventArgs e)
        {
        }

        private void PopupCambioLlanta_Closed(object sender, System.EventArgs e)
        {
            if (CerroVentana != null)
            {
                // The selected id is passed as the sender object, so subscribers must read it from
                // there rather than from the EventArgs.
                if(_esAceptar)
                    CerroVentana(cboLlantas.SelectedId, new EventArgs());
                else
                    CerroVentana(null, new EventArgs());
            }
        }

        /// <summary>
        /// Runs three steps chained through callbacks: check locally that a reason was typed, ask
        /// BuscarLLantaAsignada about the selected tire, then call GuardarHistoricoLlanta. The save
        /// runs only when the check returns a null or empty message. Otherwise that message is
        /// shown in an information box and the popup stays open.
        /// </summary>
        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            //se validan los datos
            if (!string.IsNullOrEmpty(txtMotivo.Text))
            {
                //Verificar si la llanta seleccionada (no se encuentra instalada en un vehículo. si esta instalada en otro vehiculo  tendría que regresar el id del vehiculo y mostrar una advertencia
                var ajaxAlertaLlanta = new AjaxRequest
                {
                    Uri = "Vehiculos/BuscarLLantaAsignada",
                    Params = new Dictionary<string, Object> {
                      { "idVehiculo", _idVehiculo },
                      { "idLlanta", cboLlantas.SelectedId }
                    }
                };

                ajaxAlertaLlanta.AjaxResponse += (s, a) =>
                {
                    ServerResult Result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    // A non-empty message is shown to the user exactly as the server returned it.
                    string mensaje = Result.message;

                    if (string.IsNullOrEmpty(mensaje))
                    {
                        // Sends both the old and the new tire ids, together with the reason text,
                        // property and odometer captured by the constructor.
                        var ajaxLlantas = new AjaxRequest
                        {
                            Uri = "Vehiculos/GuardarHistoricoLlanta",
                            Params = new Dictionary<string, Object> {
                                { "idVehiculo", _idVehiculo },
                                { "idLlantaAnt", _idLlantaAnt },
                                { "idLlantaAct", cboLlantas.SelectedId },
                                { "motivo", txtMotivo.Text},
                                { "propiedad", _propiedad },
                                { "odometro", _odometro }
                            }
                        };

                        // The save response is not inspected: any response marks the change as
                        // accepted and closes the popup.
                        ajaxLlantas.AjaxResponse += (ss, aa) =>
                        {
                            _esAceptar = true;
                            this.Close();
                        };

                        ajaxLlantas.Request();
                    }
                    else
                        CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, null);
                };

                ajaxAlertaLlanta.Request();
            }
            else
                CajaAlerta.Mostrar("Debe capturar un motivo", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, ss) => txtMotivo.Foco(1));
        }

        /// <summary>
        /// Closes without setting _esAceptar, so CerroVentana subscribers receive a null sender.
        /// </summary>
        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}

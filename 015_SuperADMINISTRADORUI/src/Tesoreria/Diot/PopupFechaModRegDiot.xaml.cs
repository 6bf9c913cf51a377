/*
 * A popup that asks for an application date for a Diot record. On Aceptar it posts the record id
 * and the date to the server and closes once the response arrives. Closing reports to CerroVentana
 * an array whose first element says whether the date was accepted. The second element is either
 * the date text joined to the position with a pipe, or the text Cancelado.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Tesoreria.Diot
{
    public partial class PopupFechaModRegDiot : Popup
    {
        private bool _esAceptar = false;
        private SuperADMINISTRADOR.UI.Core.Diot diot;
        /// <summary>
        /// Not sent to the server; it is only echoed back in the accepted result.
        /// </summary>
        private int _posicion;

        #region Eventos

        public event EventHandler CerroVentana;
        #endregion

        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }

        public PopupFechaModRegDiot(SuperADMINISTRADOR.UI.Core.Diot Diot,int posicion)
        {
            InitializeComponent();
            this.diot = Diot;
            this._posicion = posicion;
            this.btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            this.btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            this.Closed += new EventHandler(PopupChequePendientesProgramados_Closed);
            this.Loaded += new RoutedEventHandler(PopupFechaModRegDiot_Loaded);
        }

        private void PopupFechaModRegDiot_Loaded(object sender, RoutedEventArgs e)
        {
            this.txtFecha.Fecha = DateTime.Now;
        }

        void PopupChequePendientesProgramados_Closed(object sender, EventArgs e)
        {
            if (_esAceptar)
            {
                // With position 4, the string ends in "|4". CerroVentana is called without a null
                // check, so a handler must be subscribed before the popup closes.
                CerroVentana(new object[] { true, txtFecha.Text+"|"+this._posicion }, new EventArgs());
            }
            else
            {
                CerroVentana(new object[] { false, "Cancelado" }, new EventArgs());
            }
        }

        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            _esAceptar = false;
            this.Close();
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // Set before the request so the Closed handler reports acceptance; the response
            // handler closes the popup without checking a.Error.
            _esAceptar = true;
            AjaxRequest R = new AjaxRequest();
            R.Uri = "Tesoreria/ActualizarFechaAplicacionDiot";
            R.Params.Add("idDiot", diot.Id);
            // A missing date is sent as an empty string instead of yyyyMMdd.
            R.Params.Add("fecha", (txtFecha.Fecha.HasValue ? txtFecha.Fecha.Value.ToString("yyyyMMdd") : ""));

            R.AjaxResponse = (s, a) =>
            {
                this.Close();
            };
            R.Request();
        }


        private void InicializarAP()
        {
            ctrlAP.Busy = busy_mantenimiento_Declaracion;
            ctrlAP.ControlValidarDuplicado = "txtRFC";
        }

    }
}

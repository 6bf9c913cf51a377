/*
 * Builds a dashboard report from the caller's TableroPanelInformacion, either to view it or to
 * send it by email. Both buttons end in ObtenerReporte, which copies the module checkboxes and
 * page-break choices into the shared _tablero, serializes it to JSON and posts it to
 * Crm/EnviarTableroCorreo. The print button calls it directly with esCorreo false. The accept
 * button first opens PopupEditarCorreoTablero with a greeting based on the time of day, and calls
 * ObtenerReporte with esCorreo true only when that popup returns a value.
 */
namespace SuperADMINISTRADOR.UI.CRM
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using VelleLio.Silverlight.Base;
    using VelleLio.Silverlight.Controls;
    using SuperADMINISTRADOR.UI.Core;
    using System.Windows.Controls;

    /// <summary>
    /// Clase de tipo Popup que muestra la pantalla de 
    /// enviar panel por correo.
    /// </summary>
    public partial class PopupEnviarPanelCorreo : Popup
    {
        /// <summary>
        /// Recipients given by the caller; they only prefill PopupEditarCorreoTablero, and the
        /// addresses actually sent are the ones that popup returns.
        /// </summary>
        string _correosEnviar="";
        /// <summary>
        /// ObtenerReporte rewrites this object's Ver and SaltoHoja flags on every request before
        /// serializing it.
        /// </summary>
        TableroPanelInformacion _tablero;
        /// <summary>
        /// Constructor de la clase. Inicializa los componentes visuales e 
        /// inicializa los controles de la pantalla para trabajar.
        /// </summary>
        /// <param name="tablero"></param>
        /// <param name="correos"></param>
        /// <param name="fecha"></param>
        public PopupEnviarPanelCorreo(TableroPanelInformacion tablero, string correos, string fecha)
        {
            InitializeComponent();
            this._tablero = tablero;
            // The date is appended to the title text already in the box, so the report name ends
            // with the given date.
            this.txtNombreReporte.Text += fecha;
            this.txtNombreReporte.Foco(150);
            this._correosEnviar = correos;
            //Evento del boton cancelar
            this.btnCancelar.Boton_Click += (s, a) =>
            {
                this.Close();
            };

            //Evento del boton aceptar
            this.btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            this.btnImpresion.Boton_Click +=new EventHandler(btnImpresion_Boton_Click);
        }

        void btnImpresion_Boton_Click(object sender, EventArgs e)
        {
            ObtenerReporte(false);
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // ObtenerReporte repeats this check, but here it stops the mail editor from opening
            // when no module is selected.
            if (this.chkVentas.IsChecked == false && this.chkCxc.IsChecked == false && this.chkGastos.IsChecked == false&& this.chkProduccion.IsChecked==false)
            {
                CajaAlerta.Mostrar("Debe de seleccionar por lo menos un módulo.", enumTipoAlerta.YesNo, enumTipoSecuenciaBotones.AceptarCancelar);
                return;
            }
            string cuerpo = "";

            //Saludo según la hora
            if (DateTime.Now.Hour < 12)
            {
                cuerpo = "Buenos días, adjunto " + this.txtNombreReporte.Text;
            }

            if (DateTime.Now.Hour >= 12 && DateTime.Now.Hour < 18)
            {
                cuerpo = "Buenos tardes, adjunto " + this.txtNombreReporte.Text;
            }
            if (DateTime.Now.Hour >= 18)
            {
                cuerpo = "Buenos noches, adjunto " + this.txtNombreReporte.Text;
            }
            PopupEditarCorreoTablero p = new PopupEditarCorreoTablero(this.txtNombreReporte.Text, cuerpo, this._correosEnviar);
            p.CerroVentana += new EventHandler((s, a) =>
            {
                // A null sender sends nothing; otherwise it is an object array holding subject,
                // body and recipients at indexes 0, 1 and 2.
                if (s != null)
                {
                    string asunto = ((object[])s)[0].ToString();
                    string cuerpo2 = ((object[])s)[1].ToString();
                    string correosTo = ((object[])s)[2].ToString();
                    ObtenerReporte(true, asunto, cuerpo2, correosTo);
                }
            });
            p.Show();
        }

        /// <summary>
        /// The correo parameter holds the message body and is sent as "cuerpo", while correos is
        /// the recipient list.
        /// </summary>
        void ObtenerReporte(bool esCorreo, string asunto = "", string correo = "", string correos = "")
        {
            if (this.chkVentas.IsChecked == false && this.chkCxc.IsChecked == false && this.chkGastos.IsChecked == false && this.chkProduccion.IsChecked == false)
            {
                CajaAlerta.Mostrar("Debe de seleccionar por lo menos un módulo.", enumTipoAlerta.YesNo, enumTipoSecuenciaBotones.AceptarCancelar);
                return;
            }

            busy.IsBusy = true;
            this._tablero.VerVentas = (bool)this.chkVentas.IsChecked;
            this._tablero.VerCXC = (bool)this.chkCxc.IsChecked;
            this._tablero.VerGastos = (bool)this.chkGastos.IsChecked;
            this._tablero.VerProduccion = (bool)this.chkProduccion.IsChecked;
            // All four breaks are cleared first, so leaving chkSaltoDeHoja unchecked sends none.
            this._tablero.SaltoHojaVentas = this._tablero.SaltoHojaCxc = this._tablero.SaltoHojaGastos = this._tablero.SaltoHojaProduccion = false;

            //Saltos de Hoja
            if ((bool)this.chkSaltoDeHoja.IsChecked)
            {
                // A section gets a break only when an earlier section, in the order Ventas, CxC,
                // Gastos, Producción, is also shown, so the first printed section never starts a
                // new page; with only CxC and Producción checked, SaltoHojaProduccion is true and
                // SaltoHojaCxc stays false.
                if (this._tablero.VerVentas || this._tablero.VerCXC || this._tablero.VerGastos)
                {
                    this._tablero.SaltoHojaProduccion = true;
                }
                if (this._tablero.VerVentas || this._tablero.VerCXC)
                {
                    this._tablero.SaltoHojaGastos = true;
                }
                if (this._tablero.VerVentas)
                {
                    this._tablero.SaltoHojaCxc = true;
                }
            }
            string json = JsonManager.ConvertObjectToJSON(this._tablero);
            // "&" and "+" become _amp_ and _mas_ before the JSON is sent, because these characters
            // have a special meaning in form-encoded data.
            json = json.Replace("&", "_amp_").Replace("+", "_mas_");
            new AjaxRequest
            {
                Uri = "Crm/EnviarTableroCorreo",
                Params = new System.Collections.Generic.Dictionary<string, object>{
                    { "json", json },
                    { "correos", correos},
                    {"titulo", this.txtNombreReporte.Text},
                    {"esCorreo",esCorreo},
                    {"asunto",asunto},
                    {"cuerpo", correo}
                },
                AjaxResponse = (s1, a1) =>
                {
                    // The indicator is cleared before the result is read, so it hides on success
                    // and on failure.
                    busy.IsBusy = false;
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a1.Result);
                    if (result.success)
                    {
                        if (esCorreo == false)
                        {
                            // Printing leaves this popup open; only a successful email closes it,
                            // and only after the confirmation is acknowledged.
                            Tools.AbrirVisualizadorReporte(true);
                        }
                        else
                        {
                            CajaAlerta.Mostrar("Se envió a los correos indicados.", enumTipoAlerta.YesNo, enumTipoSecuenciaBotones.AceptarCancelar, (ss, aa) =>
                            {
                                this.Close();
                            });
                        }
                    }
                    else
                    {
                        CajaAlerta.Mostrar(result.message);
                    }
                }
            }.Request();
        }
    }
}

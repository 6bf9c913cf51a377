/*
 * Shows and edits the agreement ("convenio") data for one invoice, then asks the server to
 * generate the agreement document and opens it in a new browser window. The constructor stores the
 * invoice context, fills the client and issuer boxes, and calls ObtenerInformacionConvenio, which
 * asks the server for any agreement already saved for that invoice and pre-fills the remaining
 * fields. The accept handler checks that every editable field has text, then posts all fields plus
 * the stored context to the print endpoint. The two requests share _idDatosConvenio: the load sets
 * it, and the print request sends it as "id".
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using System.Windows.Browser;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupDatosConvenioResguardo : VelleLio.Silverlight.Controls.Popup
    {
        #region Propiedades

        /// <summary>
        /// Invoice id sent to both endpoints; the constructor always overwrites the -1 start value.
        /// </summary>
        private Int64 _idFactura = -1;
        /// <summary>
        /// Id of the saved agreement record: the Id from the load response, or 0 when the load
        /// reports no success. It stays at the int default of 0 until the load response arrives, so
        /// an accept before then sends 0.
        /// </summary>
        private int _idDatosConvenio;
        private int _idEmpresa;
        /// <summary>
        /// These context values are not shown in the popup; they are only passed through unchanged
        /// to the print request.
        /// </summary>
        private string _nombreSucursal;
        private string _serie;
        private string _folio;
        private string _fechaEmision;
        #endregion

        #region Constructor
        /// <summary>
        /// Takes everything that is already known from the invoice. Only the client and issuer
        /// names are displayed; the other values are kept in fields for the print request.
        /// </summary>
        public PopupDatosConvenioResguardo(Int64 idFactura, string nombreCliente, string nombreUsuarioElabora, string nombreSucursal, string serie, string folio, string fechaEmision, int idEmpresa)
        {
            InitializeComponent();

            // Cancel closes without sending anything; only accept talks to the print endpoint.
            this.btnCancelar.Boton_Click += (s, a) => this.Close();
            this.btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);

            // The busy overlay covers the form until the load response clears it, so the user
            // cannot edit fields that are about to be overwritten.
            busy.IsBusy = true;

            _idEmpresa = idEmpresa;
            _idFactura = idFactura;
            _serie = serie;
            _folio = folio;
            _fechaEmision = fechaEmision;
            _nombreSucursal = nombreSucursal;

            this.txtCliente.Text = nombreCliente;
            this.txtElaboroFactura.Text = nombreUsuarioElabora;
            

            // Fires the asynchronous load last, after the fields it reads (_idFactura) are set.
            this.ObtenerInformacionConvenio();
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Validates, then requests the document. Each check stops at the first empty field, so
        /// only one alert appears per click, in the order the checks are written.
        /// </summary>
        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            #region Validacion

            // IsNullOrEmpty accepts text made only of spaces; such a field passes validation.
            if (string.IsNullOrEmpty(this.txtRepresentante.Text))
            {
                // Focus moves to the offending box in the alert's close callback, after the user
                // acknowledges the message, not while the alert is still open.
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de indicar todos los campos.", 
                    VelleLio.Silverlight.Controls.enumTipoAlerta.INFORMACION,
                    VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.ACEPTAR,
                    new EventHandler((a, s) =>
                        {
                            this.txtRepresentante.Foco(0);
                        }));

                return;
            }

            if (string.IsNullOrEmpty(this.txtPuestoRepresentante.Text))
            {
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de indicar todos los campos.",
                    VelleLio.Silverlight.Controls.enumTipoAlerta.INFORMACION,
                    VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.ACEPTAR,
                    new EventHandler((a, s) =>
                    {
                        this.txtPuestoRepresentante.Foco(0);
                    }));
                return;
            }

            if (string.IsNullOrEmpty(this.txtSolicitanteResponsable.Text))
            {
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de indicar todos los campos.",
                    VelleLio.Silverlight.Controls.enumTipoAlerta.INFORMACION,
                    VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.ACEPTAR,
                    new EventHandler((a, s) =>
                    {
                        this.txtSolicitanteResponsable.Foco(0);
                    }));
                return;
            }

            if (string.IsNullOrEmpty(this.txtTipoIdentifiacion.Text))
            {
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de indicar todos los campos.",
                    VelleLio.Silverlight.Controls.enumTipoAlerta.INFORMACION,
                    VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.ACEPTAR,
                    new EventHandler((a, s) =>
                    {
                        this.txtTipoIdentifiacion.Foco(0);
                    }));
                return;
            }

            if (string.IsNullOrEmpty(this.txtNumeroIdentificacion.Text))
            {
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de indicar todos los campos.",
                    VelleLio.Silverlight.Controls.enumTipoAlerta.INFORMACION,
                    VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.ACEPTAR, 
                    new EventHandler((a, s) =>
                    {
                        this.txtNumeroIdentificacion.Foco(0);
                    }));
                return;
            }

            if (string.IsNullOrEmpty(this.txtPuestoRealizaEntrega.Text))
            {
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de indicar todos los campos.",
                    VelleLio.Silverlight.Controls.enumTipoAlerta.INFORMACION,
                    VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.ACEPTAR,
                    new EventHandler((a, s) =>
                    {
                        this.txtPuestoRealizaEntrega.Foco(0);
                    }));
                return;
            }

            if (string.IsNullOrEmpty(this.txtPersonaRealizaEntrega.Text))
            {
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de indicar todos los campos.",
                    VelleLio.Silverlight.Controls.enumTipoAlerta.INFORMACION,
                    VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.ACEPTAR,
                    new EventHandler((a, s) =>
                    {
                        this.txtPersonaRealizaEntrega.Foco(0);
                    }));
                return;
            }
            if (string.IsNullOrEmpty(this.txtCelular.Text))
            {
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de indicar todos los campos.",
                    VelleLio.Silverlight.Controls.enumTipoAlerta.INFORMACION,
                    VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.ACEPTAR,
                    new EventHandler((a, s) =>
                    {
                        this.txtCelular.Foco(0);
                    }));
                return;
            }
            if (string.IsNullOrEmpty(this.txtEmail.Text))
            {
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de indicar todos los campos.",
                    VelleLio.Silverlight.Controls.enumTipoAlerta.INFORMACION,
                    VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.ACEPTAR,
                    new EventHandler((a, s) =>
                    {
                        this.txtEmail.Foco(0);
                    }));
                return;
            }
            #endregion

            // Blocks the form while the print request is in flight; the response handler clears it
            // on both success and failure.
            busy.IsBusy = true;
            // Mixes stored context (id, serie, folio, dates, idEmpresa) with the current text of
            // every box, so edits made after loading are what gets printed and saved.
            AjaxRequest ajax = new AjaxRequest()           
            {
                Uri = "Ventas/ImprimirConvenio",
                Params = new Dictionary<string, object>()
                {                 
                    {"id", this._idDatosConvenio},
                    {"serie",this._serie},
                    {"folio",this._folio},
                    {"fechaEmision",this._fechaEmision},
                    {"idFactura",this._idFactura},
                    {"nombreSucursal",this._nombreSucursal},
                    {"nombreCliente", this.txtCliente.Text},
                    {"nombreElaboroFactura", this.txtElaboroFactura.Text},
                    {"representante", this.txtRepresentante.Text},
                    {"puestoRepresentante",this.txtPuestoRepresentante.Text},
                    {"solicitanteResponsable",this.txtSolicitanteResponsable.Text},
                    {"identificacion", this.txtTipoIdentifiacion.Text},
                    {"numeroIdentificacion", this.txtNumeroIdentificacion.Text},
                    {"puestoRealizaEntrega", this.txtPuestoRealizaEntrega.Text},
                    {"nombreRealizaEntrega", this.txtPersonaRealizaEntrega.Text},       
                    {"idEmpresa",this._idEmpresa },  
                    {"celular",this.txtCelular.Text },       
                    {"email",this.txtEmail.Text }
                },
                AjaxResponse = (s, a) =>
                {
                    busy.IsBusy = false;
                    // The reply is a ServerResult whose message carries either a file name or an
                    // error text, depending on success.
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    if (result.success)
                    {
                        try
                        {
                            // On success, message is a relative name under the "Convenios/" path
                            // of the server root. For example, a message of "abc.pdf" opens
                            // ServerUri() + "Convenios/abc.pdf".
                            string url = Tools.ServerUri() + "Convenios/" + result.message;
                            // Reads the browser's available screen size through JavaScript so the
                            // new window can fill it; a value that does not parse as decimal
                            // throws into the catch below.
                            decimal anchoPantalla = decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
                            decimal altorPantalla = decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());

                            // The window name "Convenio" makes later prints reuse the same browser
                            // window instead of opening another one.
                            HtmlPage.Window.Eval("window.open(\"" + url + "\",\"Convenio\",\"left=0,top=0,resizable=1,scrollbars=1,height=" + altorPantalla + ",width=" + anchoPantalla + ",toolbar=0,status=no,fullscreen=0,location=0\")");
                        }
                        catch (Exception ex)
                        {
                            // Failures while opening the window are only reported. The server call
                            // has already succeeded, so the popup still closes below.
                            VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(ex.Message, VelleLio.Silverlight.Controls.enumTipoAlerta.ADVERTENCIA, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.ACEPTAR);
                        }

                        // Closes only on success. On failure the else branch leaves the form open
                        // with its data so the user can retry.
                        this.Close();
                    }
                    else
                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(result.message, VelleLio.Silverlight.Controls.enumTipoAlerta.ADVERTENCIA, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.ACEPTAR);
                }
            };
            ajax.Request();
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Loads the agreement saved for _idFactura. A non-success reply is treated as "no
        /// agreement yet", not as an error, so no alert is shown.
        /// </summary>
        private void ObtenerInformacionConvenio() 
        {
            busy.IsBusy = true;
            AjaxRequest ajax = new AjaxRequest 
            {
                Uri = "Ventas/ObtenerConvenioPorIdFactura",
                Params = new Dictionary<string, object>()
                {
                    {"idFactura",_idFactura}
                },
                AjaxResponse = (s, a) =>
                {
                    // Cleared before parsing, so the overlay is gone even if the reply cannot be
                    // read.
                    busy.IsBusy = false;
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (result.success)
                    {
                        // On success the message field holds the agreement itself as JSON, which
                        // is converted a second time into DatosConvenioResguardo.
                        DatosConvenioResguardo datos = (DatosConvenioResguardo)JsonManager.ConvertJsonToObject(typeof(DatosConvenioResguardo), result.message);
                        this.txtRepresentante.Text = datos.Representante;
                        this.txtPuestoRepresentante.Text = datos.PuestoRepresentante;
                        this.txtSolicitanteResponsable.Text = datos.SolicitanteResponsable;
                        this.txtTipoIdentifiacion.Text = datos.Identificacion;
                        this.txtNumeroIdentificacion.Text = datos.NumeroIdentificacion;
                        this.txtPuestoRealizaEntrega.Text = datos.PuestoRealizaEntrega;
                        this.txtPersonaRealizaEntrega.Text = datos.NombreRealizaEntrega;
                        this.txtCelular.Text = datos.Celular;
                        this.txtEmail.Text = datos.Email;
                        // Remembers which record was loaded so the print request refers to the
                        // same agreement.
                        this._idDatosConvenio = datos.Id;
                        // With data pre-filled, focus goes to accept so the user can confirm right
                        // away.
                        this.btnAceptar.Foco(0);
                    }
                    else
                    {
                        // Resets to 0, so the print request carries no existing record id.
                        this._idDatosConvenio = 0;
                        // With an empty form, focus starts at the first required field, which is
                        // also the first one the validation checks.
                        this.txtRepresentante.Foco(0);
                    }
                }
            };

            ajax.Request();
        }

        #endregion
    }
}

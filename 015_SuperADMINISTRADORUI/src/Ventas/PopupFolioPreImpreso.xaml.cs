/*
 * Asks the user for a pre-printed folio for a given company, branch, document type and series, and
 * reports the choice through CerroVentana. On creation it fetches the last pre-printed folio used
 * and proposes the next one. A hyperlink can replace that proposal with an authorized folio from
 * the server. Accept requires a folio and raises CerroVentana with it as a long in the sender
 * argument, while Cancel raises it with a null sender, so a subscriber tells the two apart by the
 * sender.
 */
namespace SuperADMINISTRADOR.UI.Ventas
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;
    using VelleLio.Silverlight.Controls;
    using VelleLio.Silverlight.Controls.Core;
    using VelleLio.Silverlight.Controls.Servicios;
    using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Servicios;

    public partial class PopupFolioPreImpreso : Popup
    {


        /// <summary>
        /// Request parameters kept from the constructor for the authorization lookup; _folio is
        /// sent only there and is not used to propose the next folio.
        /// </summary>
        private int _idEmp;

        private int _idSuc;

        private int _idTipo;

        private string _serie;

        private long _folio;

        #region Eventos
        /// <summary>
        /// The sender argument carries the result rather than the popup itself.
        /// </summary>
        public event EventHandler CerroVentana;
        #endregion

        #region ctor()
        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="PopupFolioPreImpreso"/>.
        /// </summary>
        public PopupFolioPreImpreso(int idEmp, int idSuc, int idTipo, string serie, long folio)
        {
            this.InitializeComponent();
            this.btnAceptar.Foco(50);

            this.btnAceptar.Boton_Click += new System.EventHandler(this.btnAceptar_Boton_Click);
            this.btnCancelar.Boton_Click += new System.EventHandler(this.btnCancelar_Boton_Click);
            this.lblAutoriza.Hipervinculo_onClick += new EventHandler(lblAutoriza_Hipervinculo_onClick);

            this._idEmp = idEmp;
            this._idSuc = idSuc;
            this._idTipo = idTipo;
            this._serie = serie;
            this._folio = folio;

            // The request runs asynchronously, so txtFolio stays empty until the response arrives.
            this.ObtenerUltimoFolio(idEmp, idSuc, idTipo, serie);
        }
#endregion

        #region Eventos

        /// <summary>
        /// Replaces txtFolio with the folio the server returns for these parameters; an empty
        /// result shows an alert and leaves the text unchanged.
        /// </summary>
        private void lblAutoriza_Hipervinculo_onClick(object sender, System.EventArgs e)
        {            
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Configuracion/ObtenerFolioAutorizado";
            request.Params = new Dictionary<string, object>();
            request.Params.Add("idEmp", this._idEmp);
            request.Params.Add("idSuc", this._idSuc);
            request.Params.Add("idTipoComp", this._idTipo);
            request.Params.Add("serie", this._serie);
            request.Params.Add("folio", this._folio);

            request.AjaxResponse = (s, a) =>
            {
                if (string.IsNullOrEmpty(a.Result))
                {
                    CajaAlerta.Mostrar("No se encontró ningún folio preimpreso autorizado.");
                    return;
                }

                this.txtFolio.Text = a.Result;
            };

            request.Request();
        }

        private void btnCancelar_Boton_Click(object sender, System.EventArgs e)
        {
            this.Close();
            if (this.CerroVentana != null) this.CerroVentana(null, new EventArgs());
        }

        /// <summary>
        /// An empty box is rejected with an alert and the popup stays open; otherwise the text is
        /// parsed as a long before the event is raised.
        /// </summary>
        private void btnAceptar_Boton_Click(object sender, System.EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtFolio.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar un folio pre impreso.");
                return;
            }

            this.Close();
            if (this.CerroVentana != null) this.CerroVentana(long.Parse(this.txtFolio.Text), new EventArgs());
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Proposes the folio after the last one used, so a result of "120" puts 121 in txtFolio;
        /// the result must parse as a long.
        /// </summary>
        private void ObtenerUltimoFolio(int idEmp, int idSuc, int idTipo, string serie)
        {
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Ventas/ObtenerUltimoFolioPreImpreso";
            request.Params = new Dictionary<string, object>();
            request.Params.Add("idEmp", idEmp);
            request.Params.Add("idSuc", idSuc);
            request.Params.Add("idTipo", idTipo);
            request.Params.Add("serie", serie);

            request.AjaxResponse = (s, a) =>
            {
                long value = long.Parse(a.Result);
                this.txtFolio.Text = (value + 1).ToString();
            };
            request.Request();
        }

        #endregion
    }
}

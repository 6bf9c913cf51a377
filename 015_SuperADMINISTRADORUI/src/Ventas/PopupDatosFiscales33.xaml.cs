/*
 * Asks the user to choose the CFDI usage for a receiver and returns the choice through
 * CerroVentana. The constructor shows the busy indicator and requests the usage list filtered by
 * whether the receiver is a natural person. When the list arrives, it fills the combo and selects
 * the suggested id if one was given. Accept hands the caller an object array as the sender, and
 * Cancel hands `{false, 0}`. CerroVentana must be assigned before either button is clicked, since
 * both handlers invoke it directly.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using C1.Silverlight.DataView;
using VelleLio.Silverlight.Controls.Grid;
using VelleLio.Silverlight.Base.AutorizacionGlobal;
using VelleLio.Common;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupDatosFiscales33: VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// A public delegate field rather than an event; callers read the result from the sender,
        /// which is an object array.
        /// </summary>
        public EventHandler CerroVentana;
        private int _idUsoPredefinido;
        private ListaConsultaGenerica _listaUsoCfdi;

        public PopupDatosFiscales33(int idUsoPredefinido, bool personaFisica)
        {
            InitializeComponent();
            this._idUsoPredefinido = idUsoPredefinido;

            this.busy.IsBusy = true;
            ObtenerUsoCFDI(personaFisica);

            this.btnAceptar.Boton_Click += btnAceptar_Boton_Click;
            this.btnCancelar.Boton_Click += btnCancelar_Boton_Click;
            base.PopupBase.RequestManager.FormComplete += new System.EventHandler(RequestManager_FormComplete);
        }

        private void ObtenerUsoCFDI(bool personaFisica)
        {
            AjaxRequest request = new AjaxRequest
            {
                Uri = "Ventas/ObtenerListaUsoCFDI",
                Params = new System.Collections.Generic.Dictionary<string, object>
                    {
                        {"personaFisica",personaFisica},

                    },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {

                    this.busy.IsBusy = false;

                    // The JSON response is deserialized into a ListaConsultaGenerica, which
                    // becomes the combo's item source.
                    ListaConsultaGenerica lstase = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), a.Result);
                    this.cboUsoCfdi.ItemsSource = lstase;
                    // Only a positive id preselects an entry; zero leaves the combo empty so the
                    // user must pick one.
                    if (_idUsoPredefinido > 0)
                    { this.cboUsoCfdi.SelectedId = _idUsoPredefinido; }
                    this.cboUsoCfdi.Foco(50);
                    
                }
            };
            request.Request(null, null);
        }

        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
        }

        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            // A false first element tells the caller no usage was chosen.
            this.CerroVentana(new object[] {false,0 }, new EventArgs());
            this.Close();
        }
        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // A SelectedId of zero or less means nothing was chosen; the popup stays open and the
            // alert's callback returns focus to the combo.
            if(cboUsoCfdi.SelectedId > 0)
            { 
            // The caller receives the acceptance flag, the chosen id and the full item list loaded
            // from the server.
            this.CerroVentana(new object[] {true,cboUsoCfdi.SelectedId,cboUsoCfdi.ItemsSource }, new EventArgs());
            this.Close();
            }
            else
            {
            VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de indicar el Uso que le dará el receptor al CFDI.",VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia,VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar,delegate { cboUsoCfdi.Foco(100); }, "");
            }
         }

        
    }
}

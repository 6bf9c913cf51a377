/*
 * A popup for entering a solution and a state for one support ticket, which it then posts to the
 * server. The ticket id and texts arrive through the constructor, and Cancelar closes without
 * sending. Aceptar posts the id, the state and the solution to Utilerias/ActualizarSoporte. The
 * popup closes only when the server reports success; otherwise it shows the server's message.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Utilerias
{
    public partial class PopupSolucionSoporteTecnico : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Sent back unchanged as idSoporte with the update.
        /// </summary>
        private long _idSoporte;

        public PopupSolucionSoporteTecnico(long idSoporte, string reporte, string solucion)
        {
            InitializeComponent();
            _idSoporte = idSoporte;
            txtSolicitud.Text = reporte;
            // A null solution shows as empty text.
            txtMensaje.Text = (string.IsNullOrEmpty(solucion) ? "" : solucion);

            Loaded += new RoutedEventHandler(PopupSolucionSoporteTecnico_Loaded);

            btnAceptar.Boton_Click += new EventHandler(delegate(object s, EventArgs a) { ActualizarSoporte(); });
            btnCancelar.Boton_Click += new EventHandler(delegate(object s, EventArgs a) { this.Close(); });
        }

        private void PopupSolucionSoporteTecnico_Loaded(object sender, RoutedEventArgs e)
        {
            // When the popup's form completes, the state combo is preset to id 2.
            this.PopupBase.RequestManager.FormComplete += new EventHandler((s, a) => { cboEstado.SelectedId = 2; });
            this.txtMensaje.Foco(1000);
        }

        private void ActualizarSoporte()
        {
            // Nothing is sent unless the controls inside the busy container validate.
            if (Tools.ValidarControles(this.busy_agregar_solucion))
            {
                this.busy_agregar_solucion.IsBusy = true;
                AjaxRequest ajax = new AjaxRequest();
                ajax.Uri = "Utilerias/ActualizarSoporte";
                ajax.Params = new Dictionary<string, object>
                {
                    { "idSoporte",_idSoporte },
                    { "idEstado",cboEstado.SelectedId },
                    { "solucion",txtMensaje.Text }
                };

                ajax.AjaxResponse = new System.Net.UploadStringCompletedEventHandler(delegate(object s, System.Net.UploadStringCompletedEventArgs a)
                {
                    // The busy indicator is cleared on every response, before success is checked.
                    busy_agregar_solucion.IsBusy = false;
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (result.success)
                    {
                        this.Close();
                    }
                    else
                        CajaAlerta.Mostrar(result.message);
                });

                ajax.Request();
            }
        }
    }
}

/*
 * Lets the user assign one policy (type, number and date) to a list of Comprobante items in a
 * single server call. The constructor stores the items and shows the busy indicator; on Loaded the
 * handlers are attached, and the host form's FormComplete clears the busy state and focuses the
 * type combo. Aceptar checks that the policy fields are either all filled or all empty. It then
 * posts them with a comma-joined list of ids, and closes the popup only when the server reports
 * success.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class PopupAsignarDatosPoliza : Popup
    {
        #region Variables Locales
        /// <summary>
        /// Items whose ids are sent with the policy; _comps must hold at least one item, because
        /// the id list is built by trimming a trailing comma.
        /// </summary>
        private IList<Comprobante> _comps;
        #endregion

        #region Constructor
        public PopupAsignarDatosPoliza(IList<Comprobante> comps)
        {
            InitializeComponent();
            _comps = comps;
	        	
            Loaded += new RoutedEventHandler(PopupAsignarDatosPoliza_Loaded);
            // Stays busy until RequestManager_FormComplete clears it, which blocks input while the
            // form loads.
            busy.IsBusy = true;
        }


        #endregion

        #region Eventos

        #region Loaded
        void PopupAsignarDatosPoliza_Loaded(object sender, RoutedEventArgs e)
        {
            PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            btnCancelar.Boton_Click += (s,a) => { Close(); };
        }
        #endregion

        #region btnAceptar_Boton_Click
        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // True when any field is filled; a policy number of "0" counts as not filled here.
            bool capTodo = cboTipoPolizaPagar.SelectedId > 0 ||
                    (!string.IsNullOrEmpty(txtNumPolizaPagar.Text) && txtNumPolizaPagar.Text != "0") ||
                    !string.IsNullOrEmpty(txtFechaPoliza.Text);
            // True when any field is missing. Together with capTodo this rejects partial input:
            // type set and number typed but no date gives true and true, so the alert shows. All
            // filled, or all empty, passes.
            bool capAlgunDato = cboTipoPolizaPagar.SelectedId == 0 ||
                string.IsNullOrEmpty(txtNumPolizaPagar.Text) ||
                string.IsNullOrEmpty(txtFechaPoliza.Text);

            if (capTodo &&capAlgunDato )
            {
               CajaAlerta.Mostrar("Debe de asignar todos los datos de la Póliza.", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar, 
               (s, a)=>{
                    // Focuses the first missing field in screen order: type, then number, then
                    // date.
                    if (cboTipoPolizaPagar.SelectedId==0)
                        cboTipoPolizaPagar.Foco(100);
                    else if (string.IsNullOrEmpty(txtNumPolizaPagar.Text))
                        txtNumPolizaPagar.Foco(100);
                    else
                        txtFechaPoliza.Foco(100);
                });                
            }
            else
            {
                busy.IsBusy = true;
                string ids = "";
                // Ids 5 and 9 give "5,9," and the trim below leaves "5,9".
                foreach (Comprobante item in _comps)
                {
                    ids += item.Id + ",";
                }
                ids = ids.Substring(0, ids.Length - 1);
                
                new AjaxRequest
                {
                    // An empty number is sent as "0" and the date as yyyyMMdd digits, or an empty
                    // string when no date is chosen.
                    Uri = "Fiscal/AsignarPolizaXmlEmitido",
                    Params = new Dictionary<string, object>
                    {
                        {"idTipo",cboTipoPolizaPagar.SelectedId},
                        {"numero",string.IsNullOrEmpty(txtNumPolizaPagar.Text) ? "0" : txtNumPolizaPagar.Text},
                        {"fecha",txtFechaPoliza.Fecha.HasValue ? txtFechaPoliza.Fecha.Value.ToString("yyyyMMdd") : ""},
                        {"ids",ids}
                    },
                    AjaxResponse = (s,a) =>{
                        busy.IsBusy = false;
                        // The reply is parsed as ServerResult; on failure the popup stays open
                        // with its values so the user can retry.
                        ServerResult guardo = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        if (guardo.success)                        
                            this.Close();                       
                        else
                            CajaAlerta.Mostrar("No se actualizaron los Comprobantes, verifique.");
                    }
                }.Request();
            }
        }
        #endregion

        #region RequestManager_FormComplete
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            busy.IsBusy = false;
            cboTipoPolizaPagar.Foco(150);
        }
        #endregion
        #endregion
    }
}

/*
 * Popup that loads the sales-commission generation settings from the server, lets the user edit
 * them and posts them back. After load, once the popup's request manager signals FormComplete, the
 * settings are fetched and bound. Dependent controls are then enabled from GenerarComisiones, and
 * status checkboxes are ticked from a comma-separated string. On accept, combo ids become
 * reference objects, the status string is rebuilt from the checkbox names, and the encoded JSON is
 * sent, closing the popup on response.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Windows;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Ventas.Comisiones
{
    public partial class ComisionesVentasConfiguracion : Popup
    {
        public ComisionesVentasConfiguracion()
        {
            InitializeComponent();
            Loaded += ComisionesVentasConfiguracion_Loaded;
            btn_aceptar.Boton_Click += (s, a) => MetodoGuardar();
            btn_cancelar.Boton_Click += (s, a) => Close();
            // Toggling the generate-commissions box enables or disables every setting that depends
            // on it.
            chkGenerarComisiones.Click += (s, a) => HabilitarConfiguracion(chkGenerarComisiones.IsChecked);
        }

        private void ComisionesVentasConfiguracion_Loaded(object sender, RoutedEventArgs e)
        {
            // Without a PopupBase nothing is fetched; with one, the fetch waits for FormComplete.
            if (PopupBase != null)
            {
                PopupBase.RequestManager.FormComplete += (s, a) =>
                {
                    ServiciosComisiones.ObtenerComisionVentaGeneradaConfiguracion(new EventHandler((ss, aa) =>
                    {
                        ComisionVentaGeneradaConfiguracion configuracion = (ComisionVentaGeneradaConfiguracion)ss;
                        LayoutRoot_Fuente.DataContext = configuracion;
                        HabilitarConfiguracion(configuracion.GenerarComisiones);
                        HabilitarEstatus(configuracion.Estatus);
                    }));
                };
            }
        }

        /// <summary>
        /// Nine controls, including the three status checkboxes, always share the same enabled
        /// state.
        /// </summary>
        private void HabilitarConfiguracion(bool habilitar)
        {
            chkMostrarComisionesNoPagadas.IsEnabled = habilitar;
            chkAgruparComprobante.IsEnabled = habilitar;
            chkStatus_1.IsEnabled = habilitar;
            chkStatus_2.IsEnabled = habilitar;
            chkStatus_99.IsEnabled = habilitar;
            cboTipoPoliza.IsEnabled = habilitar;
            cboCuentaCXP.IsEnabled = habilitar;
            cboConceptoCXP.IsEnabled = habilitar;
            cboConceptoCXPCancelada.IsEnabled = habilitar;
        }

        private void HabilitarEstatus(string strEstatus)
        {
            // Every child of spEstatus is treated as a CajaCheck and matched by name. For example,
            // "1,99" checks chkStatus_1 and chkStatus_99 and clears chkStatus_2.
            string[] estatus = strEstatus.Split(new char[] { ',' });
            foreach (CajaCheck chk in spEstatus.Children)
            {
                chk.IsChecked = false;
                foreach (string valor in estatus)
                {
                    if (chk.Name == string.Format("chkStatus_{0}", valor))
                    {
                        chk.IsChecked = true;
                    }
                }
            }
        }

        private void MetodoGuardar()
        {
            ComisionVentaGeneradaConfiguracion configuracion = (ComisionVentaGeneradaConfiguracion)LayoutRoot_Fuente.DataContext;
            // An id of 0 or less stores null instead of a reference object.
            configuracion.TipoPoliza = cboTipoPoliza.SelectedId > 0 ? new TipoPoliza { Id = cboTipoPoliza.SelectedId } : null;
            configuracion.CuentaCXP = cboCuentaCXP.SelectedId > 0 ? new CuentaDeCuentaPorPagar { Id = cboCuentaCXP.SelectedId } : null;
            configuracion.ConceptoCXP = cboConceptoCXP.SelectedId > 0 ? new ConceptoCargoAbonoCuentaPorPagar { Id = cboConceptoCXP.SelectedId } : null;
            configuracion.ConceptoCXPCancelada = cboConceptoCXPCancelada.SelectedId > 0 ? new ConceptoCargoAbonoCuentaPorPagar { Id = cboConceptoCXPCancelada.SelectedId } : null;

            StringBuilder estatus = new StringBuilder();
            foreach (CajaCheck chk in spEstatus.Children)
            {
                // Reverses HabilitarEstatus: checked 1 and 99 build "1,99,", and the trailing
                // comma is then removed to give "1,99". With nothing checked, the result is an
                // empty string.
                estatus.Append(chk.IsChecked ? chk.Name.Replace("chkStatus_", "") + "," : "");
            }
            if (estatus.Length > 0)
            {
                estatus.Remove(estatus.Length - 1, 1);
            }
            configuracion.Estatus = estatus.ToString();

            AjaxRequest request = new AjaxRequest();
            request.Uri = "Ventas/GuardarComisionVentaGeneradaConfiguracion";
            request.Params = new Dictionary<string, object>
            {
                { "obj", Security.Base64Encode(JsonManager.ConvertObjectToJSON(configuracion)) }
            };
            // Errors are ignored and leave the popup open; only a response closes it.
            request.AjaxResponseError += (s, a) => { };
            request.AjaxResponse += new UploadStringCompletedEventHandler((s, a) => Close());
            request.Request(null, null);
        }
    }
}

/*
 * Collects a title, a report type and a page-break option to print a list of document validation
 * results. On load it fills the type combo with Totales (1) and Detalle (2) and preselects
 * Totales. The print button requires a title and a type. It then sends the parameters, with the
 * whole list serialized to JSON and Base64-encoded. On a successful reply it opens the report
 * viewer and closes the popup.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Fiscal
{
    public partial class PopupImpresionResultadoValidacionCF : Popup
    {
        ListaCFDResultadoValidacion _lista;

        public PopupImpresionResultadoValidacionCF(ListaCFDResultadoValidacion lista)
        {
            InitializeComponent();
            _lista = lista;
            this.Loaded += PopupImpresionResultadoValidacionCF_Loaded;
            btnImprimirReporte.Boton_Click+=btnImprimir_Boton_Click;
            
        }

        void PopupImpresionResultadoValidacionCF_Loaded(object sender, RoutedEventArgs e)
        {
            CargarTipoReporte();
            // Id 1 selects Totales, which the combo has just been given.
            cboTipoReporte.SelectedId = 1;
            txtNombreReporte.Foco(250);
        }


       

        void btnImprimir_Boton_Click(object sender, EventArgs e)
        {
            // Only exactly empty text is rejected; the alert's callback returns focus to the
            // field.
            if (txtNombreReporte.Text == "")
            {
                CajaAlerta.Mostrar(txtNombreReporte.TextoObligatorio, enumTipoAlerta.Advertencia, callback: (s, a) => { txtNombreReporte.Foco(100); return; });
                return;
            }

            if (cboTipoReporte.SelectedId == 0)
            {
                CajaAlerta.Mostrar(cboTipoReporte.TextoObligatorio, enumTipoAlerta.Advertencia, callback: (s, a) => { cboTipoReporte.Foco(100); return; });
                return;
            }
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Fiscal/GrabarParametrosResultadoValidacionCFDSL";
            request.Params = new Dictionary<string, object>();
            // The list is converted to JSON and then to Base64 text, so it travels as a single
            // parameter.
            request.Params.Add("strcomp", Security.Base64Encode(JsonManager.ConvertObjectToJSON(_lista)));
            request.Params.Add("titulo", txtNombreReporte.Text);
            request.Params.Add("tipo", cboTipoReporte.SelectedId);
            // IsChecked is a nullable bool, so null is sent when the box is indeterminate.
            request.Params.Add("saltoHoja", chkSaltoComprobante.IsChecked);

                        request.AjaxResponse += (s, a) =>
                       {
                           ServerResult response = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                           // A failed reply shows no message and leaves the popup open.
                           if (response.success)
                           {
                               Tools.AbrirVisualizadorReporte(true);
                               this.Close();
                           }
                       };

                        request.Request();
        }

        private void CargarTipoReporte()
        {
            ListaConsultaGenerica listaTipoReporte = new ListaConsultaGenerica();
            listaTipoReporte.Add(obtenerConsultaGenerica(1, 1, "Totales"));
            listaTipoReporte.Add(obtenerConsultaGenerica(2, 2, "Detalle"));
            cboTipoReporte.ItemsSource = listaTipoReporte;
        }

        /// <summary>
        /// Builds one combo entry with Id and numeric key set separately; ClaveNombre joins key and
        /// name, e.g. (2, 2, "Detalle") gives "2 Detalle".
        /// </summary>
        private ConsultaGenerica obtenerConsultaGenerica(int id, int clave, string nombre)
        {
            return new ConsultaGenerica()
            {
                Clave = clave.ToString(),
                ClaveNumero = clave,
                ClaveNombre = string.Format("{0} {1}", clave, nombre),
                Id = id,
                Nombre = nombre
            };
        }

       
    }
}

/*
 * Popup listing the recipes to invoice for one branch: the constructor sets the caption, wires the
 * export button and requests the detail rows at once, and the response fills gridDetalle and a row
 * count.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class FacturarRecetasDetalle : Popup
    {
        public FacturarRecetasDetalle(string fechaInicio, string fechaFin, string sucursal, string serie)
        {
            InitializeComponent();

            this.fs.Etiqueta = "Recetas a facturar de la Sucursal " + sucursal;

            this.btnExportar.Boton_Click += new EventHandler(btnExportar_Boton_Click);
            
            // The arguments go in as serie, fechaFin, fechaInicio to match ObtenerDetalle's
            // parameter order, not the constructor's.
            ObtenerDetalle(serie, fechaFin, fechaInicio);
        }

        void btnExportar_Boton_Click(object sender, EventArgs e)
        {
            this.gridDetalle.Exportar("Recetas a Facturar");
        }

        private void ObtenerDetalle(string serie, string fechaFin, string fechaInicio)
        {
            this.busy.IsBusy = true;
      
            new AjaxRequest
            {
                Uri = "Ventas/ObtenerRecetasFacturarDetalle",
                Params = new Dictionary<string, object>
                {
                    { "fechaInicio", fechaInicio},
                    { "fechaFin", fechaFin},
                    { "filtro", " and doc.serie = '" + (serie ?? "").Replace("'", "''") + "'"}
                },
                AjaxResponse = delegate(object s, System.Net.UploadStringCompletedEventArgs a)
                {
                    this.busy.IsBusy = false;

                    var json = (ListaRecetaDetalle)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ListaRecetaDetalle), a.Result);

                    this.gridDetalle.FuenteDatos = json;

                    // Shown with thousand separators, e.g. 1234 rows display as 1,234.
                    this.lblTotalRecetas.Text = json.Count.ToString("#,##0");
                }
            }.Request();
        }
    }
}

/*
 * Searches mobile prospects for point crediting and shows them in a grid. On load, the grid is
 * given its entity and list types and the search button is wired up. A search builds where text
 * from three filter boxes, posts it with the optional date range, and replaces the grid's data
 * with the prospect list deserialized from the reply.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.CRM.SuperLEAD
{
    public partial class PopupAcreditacionDePuntos : Popup
    {
        public PopupAcreditacionDePuntos()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(PopupAcreditacionDePuntos_Loaded);
           
        }

        void PopupAcreditacionDePuntos_Loaded(object sender, RoutedEventArgs e)
        {
            // The grid gets its capture entity type and list type here, before any data is
            // assigned.
            gridDetalle.TipoEntidadCaptura = typeof(ProspectoMovil);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaProspectoMovil);
            btnBuscar.Boton_Click += (s, a) => ObtenerUsuariosAcreditarPuntos();
            txtCampana.Foco(0);
        }

        private void ObtenerUsuariosAcreditarPuntos()
        {
            string filtrosWhere;
            string filtrosFrom;
            IList<object> lista = new List<object>();

            lista.Add(txtCampana);
            lista.Add(txtUsuarioMovil);
            lista.Add(txtLead);

            ServiciosImpresionGenerica impresion = new ServiciosImpresionGenerica();
            // "p" is passed as the prefix for the generated conditions. Unlike the card report,
            // the where keyword is kept and the from part is appended as is.
            impresion.ObtenerFiltros(out filtrosWhere, out filtrosFrom, "ProspectoMovil", "", "", lista, false, "p", "", false, 0, "", false, false, false);
            filtrosWhere += filtrosFrom;

            new AjaxRequest
            {
                Uri = "Crm/ObtenerUsuariosAcreditarPuntos",
                Params = new Dictionary<string, object>() { 
                    { "fechaInicio", cfFechaDesde.Fecha.HasValue ? cfFechaDesde.Fecha.Value.ToString("yyyyMMdd") : "" }, 
                    { "fechaFin", cfFechaHasta.Fecha.HasValue ? cfFechaHasta.Fecha.Value.ToString("yyyyMMdd") : "" },
                    { "where", filtrosWhere }
                },
                AjaxResponse = (s, a) =>
                    {
                        busy.IsBusy = false;
                        // The JSON result is converted to ListaProspectoMovil and replaces the
                        // grid's data source.
                        ListaProspectoMovil prospectos = (ListaProspectoMovil)JsonManager.ConvertJsonToObject(typeof(ListaProspectoMovil), a.Result);
                        this.gridDetalle.FuenteDatos = prospectos;
                    }
            }.Request();
        }
    }
}

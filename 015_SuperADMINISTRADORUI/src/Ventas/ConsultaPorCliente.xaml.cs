/*
 * Lets the user request a report of a client's sales history. When the popup loads, the company,
 * branch, client and article boxes get key handlers that share one search service, and the print
 * button is hooked up. Printing checks for an end date and a client, builds a date-range title and
 * a filter clause from six controls through a print service, and posts these to the server. When
 * the server answers, the report viewer opens. A flag blocks further requests while one is in
 * progress.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Navigation;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;

using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Ventas
{
    /// <summary>
    /// Consulta el histórico de ventas por cliente
    /// </summary>
    public partial class ConsultaPorCliente : Popup
    {
        #region # Variables Globales
        /// <summary>
        /// Set when a request is sent and cleared in its response handler; while it is set,
        /// clicking print again builds the filters but sends nothing.
        /// </summary>
        bool _imprimiendo = false;
        #endregion

        #region # Constructores
        /// <summary>
        /// Constructor 
        /// </summary>
        public ConsultaPorCliente()
        {
            InitializeComponent();

            Loaded += ConsultaPorCliente_Loaded;
        }
        #endregion

        #region # Eventos
        /// <summary>
        /// Evento loaded
        /// </summary>
        /// <param name="sender">Objeto</param>
        /// <param name="e">Argumentos</param>
        private void ConsultaPorCliente_Loaded(object sender, RoutedEventArgs e)
        {
            // One service instance serves all four boxes; each handler passes the entity type so
            // the service knows which catalog to search for that box.
            SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica serviciosGenerica = new Servicios.ServiciosBusquedaGenerica();

            this.txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
            {
                serviciosGenerica.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa);
            };

            this.txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
            {
                serviciosGenerica.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal);
            };

            this.txtFiltroCliente.CajaTexto_KeyDown += (s, a) =>
            {
                serviciosGenerica.FiltrarBusqueda(a.Key, typeof(Cliente), txtFiltroCliente);
            };

            this.txtArticulo.CajaTexto_KeyDown += (s, a) =>
            {
                serviciosGenerica.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), txtArticulo);
            };
            
            btnImprimirReporte.Boton_Click += btnImprimirReporte_Boton_Click;

            // The start date gets focus first because the date range leads the form.
            txtFechaInicio.Foco(500);

            // The help page is set only when the popup is hosted in a base container.
            if (PopupBase != null)
                PopupBase.AyudaPagina = "Ayuda02-14Ventas-HistoricoporCliente.htm";
        }

        /// <summary>
        /// Evento Boton imprimir
        /// </summary>
        /// <param name="sender">Objeto</param>
        /// <param name="e">Argumentos</param>
        private void btnImprimirReporte_Boton_Click(object sender, EventArgs e)
        {
            // The end date is required, but the start date is optional and is sent as an empty
            // string when missing.
            if (txtFechaFin.Fecha == null)
            {
                CajaAlerta.Mostrar(
                    "Debe indicar la fecha fin.",
                    enumTipoAlerta.Alerta,
                    enumTipoSecuenciaBotones.HAC,
                    (s, a) =>
                    {
                        txtFechaFin.Foco();
                    });

                return;
            }

            // A client is required, because the report is per client.
            if (string.IsNullOrEmpty(txtFiltroCliente.Text))
            {
                CajaAlerta.Mostrar(
                    "Debe indicar un Cliente.",
                    enumTipoAlerta.Alerta,
                    enumTipoSecuenciaBotones.HAC,
                    (s, a) =>
                    {
                        txtFiltroCliente.Foco();
                    });

                return;
            }

            SuperADMINISTRADOR.UI.ViewModels.ServiciosImpresionGenerica serviciosGenerica = new ViewModels.ServiciosImpresionGenerica();

            // The title text comes from the print service, built from both dates, and is appended
            // to the fixed report name below.
            String titulo = serviciosGenerica.ObtenerRangoFechas(txtFechaInicio.Fecha, txtFechaFin.Fecha, 0);
            String strFiltroArticulos = "";
            String strFiltroArticulosIva = "";

            // These six controls are the filter sources the print service reads to build the
            // condition text.
            IList<Object> lstControles = new List<Object>();
            lstControles.Add(txtFiltroEmpresa);
            lstControles.Add(txtFiltroSucursal);
            lstControles.Add(txtFiltroCliente);
            lstControles.Add(txtSerie);
            lstControles.Add(txtFolio);
            lstControles.Add(txtArticulo);

            // Of the two clauses the service returns, only the first is sent; the second is
            // received and then ignored.
            serviciosGenerica.ObtenerFiltros(out strFiltroArticulos, out strFiltroArticulosIva, "HM", "", "", lstControles);

            // Every occurrence of "where" is removed, so the server receives the bare conditions.
            strFiltroArticulos = strFiltroArticulos.Replace("where", "");

            if (!_imprimiendo)
            {
                _imprimiendo = true;
                busy.IsBusy = true;

                AjaxRequest request = new AjaxRequest();
                request.Uri = "Ventas/GuardarParametrosHistoricoCliente";

                // Dates go as eight-digit year, month, day strings; the end date cast cannot fail
                // because it was checked above.
                request.Params = new System.Collections.Generic.Dictionary<string, object>
                                {
                                    {"fechaDesde",((txtFechaInicio.Fecha==null)?(""):(((DateTime)txtFechaInicio.Fecha).ToString("yyyyMMdd")))},
                                    {"fechaHasta",((DateTime)txtFechaFin.Fecha).ToString("yyyyMMdd")},
                                    {"where",strFiltroArticulos},
                                    {"titulo","Histórico por Cliente "+titulo}
                                };

                // The response body is not read: once the server has stored the parameters, the
                // report viewer opens and the flag is cleared for the next request.
                request.AjaxResponse += (s, a) =>
                {
                    busy.IsBusy = false;

                    Tools.AbrirVisualizadorReporte(true);

                    _imprimiendo = false;
                };

                request.Request();
            }
        }
        #endregion
    }
}

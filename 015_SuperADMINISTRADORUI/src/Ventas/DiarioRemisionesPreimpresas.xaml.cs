/*
 * Report page that collects a date range, four lookup filters, a serie, a folio and a detail
 * option, then asks the server for the diary of preprinted remisiones and opens the report viewer.
 * On its first Loaded event it sets up the host page's button bar, title and help page, and wires
 * lookup searches to the filter boxes. Both print events lead to ImprimirReporte, which checks the
 * dates, builds a filter clause through ServiciosImpresionGenerica and sends an AjaxRequest. The
 * _imprimiendo flag blocks a new print request until the response callback clears it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using System.Net;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class DiarioRemisionesPreimpresas : PaginaBase
    {
        /// <summary>
        /// Set on the first Loaded event so the setup runs only once, because Loaded can fire again
        /// when the page is re-added to the visual tree, and each run would attach the handlers
        /// again.
        /// </summary>
        private bool _cargo = false;
        /// <summary>
        /// True from the start of a print request until its response arrives, so a second click in
        /// between is ignored.
        /// </summary>
        private bool _imprimiendo = false;

        /// <summary>
        /// Looked up again on every access through AdministradorPersistencia.ObtenerPadre rather
        /// than stored.
        /// </summary>
        private PaginaBase Pbase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }

        private Home.Principal Principal
        {
            get
            {
                return (Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this, "");
            }
        }

        public DiarioRemisionesPreimpresas()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(DiarioVentasSinInternet_Loaded);
        }

        void DiarioVentasSinInternet_Loaded(object sender, RoutedEventArgs e)
        {
            if (_cargo)
                return;
            _cargo = true;

            // Hides every button on the host bar and then shows only the generic print button.
            Pbase.ObtenerBarraBotones().OcultarTodosLosBotones();
            Pbase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.btnGenericoImprimir, true);

            // Print is wired on both the host page and its button bar, and each handler calls
            // ImprimirReporte, so the _imprimiendo guard keeps a click that raises both events
            // from sending two requests.
            Pbase.btnImprimir_onClick += Pbase_btnImprimir_onClick;
            Pbase.ObtenerBarraBotones().btnImprimir_onClick += DiarioVentasSinInternet_btnImprimir_onClick;
            Pbase.OcultarNuevo();
            Pbase.CajaTotalRegistros.Visibility = Visibility.Collapsed;

            Pbase.Titulo = "Diario de Remisiones Preimpresas";

            txtNombreReporte.Foco(50);
            txtNombreReporte.Text = "DIARIO DE REMISIONES PREIMPRESAS";

            txtFechaInicio.Fecha = txtFechaFin.Fecha = DateTime.Today;

            // One ServiciosBusquedaGenerica instance is shared by all four key-down handlers, and
            // each handler passes the entity type its box searches.
            Servicios.ServiciosBusquedaGenerica sbg = new Servicios.ServiciosBusquedaGenerica();
            txtFiltroEmpresa.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa);
            };
            txtFiltroSucursal.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal);
            };
            txtFiltroTipoComprobante.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(TipoComprobanteVenta), txtFiltroTipoComprobante);
            };
            txtFiltroTrabajador.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroTrabajador);
            };

            Pbase.AyudaPagina = "Ayuda02-13-1Ventas-DiarioRemisionesPreimpresas.htm";
        }

        void Pbase_btnImprimir_onClick(object sender, EventArgs e)
        {
            ImprimirReporte();
        }

        void DiarioVentasSinInternet_btnImprimir_onClick(object sender, EventArgs e)
        {
            ImprimirReporte();
        }

        /// <summary>
        /// Validation failures clear _imprimiendo before returning so that printing can be tried
        /// again.
        /// </summary>
        void ImprimirReporte()
        {
            if (_imprimiendo)
                return;
            _imprimiendo = true;

            // The end date is only checked after the start date, so at most one alert is shown per
            // click.
            if (string.IsNullOrEmpty(txtFechaInicio.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar una fecha de inicio.", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.AceptarSiCancelar, delegate(object s, EventArgs a)
                {
                    txtFechaInicio.Foco(50);
                });
                _imprimiendo = false;
                return;
            }
            if (string.IsNullOrEmpty(txtFechaFin.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar una fecha fin.", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.AceptarSiCancelar, delegate(object s, EventArgs a)
                {
                    txtFechaFin.Foco(50);
                });
                _imprimiendo = false;
                return;
            }
            this.busy.IsBusy = true;
            var serv = new ServiciosImpresionGenerica();
            // The text of this range is appended to the report title sent to the server.
            var rangoFechas = serv.ObtenerRangoFechas(txtFechaInicio.Fecha, txtFechaFin.Fecha);
            var filtros = new List<object> { this.txtFiltroEmpresa, this.txtFiltroSucursal, this.txtFiltroTipoComprobante, this.txtFiltroTrabajador };

            string select = string.Empty, where = string.Empty;
            // ObtenerFiltros fills both out strings from the four filter boxes, but only the where
            // part is sent.
            serv.ObtenerFiltros(out where, out select, filtros: filtros);

            where = where.Replace("from  ", "").Replace(" where ", "");

            // Both dates are sent as eight-digit year-month-day strings, and Fecha.Value assumes
            // each date box holds a value once its text passed the checks above.
            new AjaxRequest
            {
                Uri = "Ventas/ImprimirDiarioRemisionesPreimpresas",
                Params = new Dictionary<string, object>()
                {
                    {"where", where},
                    {"fechaInicio", txtFechaInicio.Fecha.Value.ToString("yyyyMMdd")  },
                    {"fechaFin", txtFechaFin.Fecha.Value.ToString("yyyyMMdd") },
                    {"titulo", txtNombreReporte.Text + " " + rangoFechas},
                    {"serie", txtSerie.Text},
                    {"folio", txtFolio.Text},
                    {"esDetalle",chkDetalle.IsChecked}
                },
                AjaxResponse =
                    delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        // The busy indicator and the reentry flag are reset only here, after the
                        // request completes, and then the report viewer is opened.
                        busy.IsBusy = false;
                        _imprimiendo = false;
                        Tools.AbrirVisualizadorReporte();
                    }
            }.Request();
        }
    }
}

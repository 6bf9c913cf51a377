/*
 * Prints a report of canceled and paid purchases from a date range, a report name and several
 * filter boxes. On first load the page wires keyboard search on three filter boxes and leaves only
 * Print visible on the host page's action bar. It also sets both dates to today and subscribes two
 * print handlers. Both handlers call FuncionImprimir, which checks the dates, builds a condition
 * from the filter controls and sends an AjaxRequest. When the request answers, the busy indicator
 * is cleared and the report viewer opens.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Collections.Generic;

using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;

using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;


namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class ComprasCanceladasPagadas : PaginaBase
    {
        /// <summary>
        /// Set on the first Loaded so that later Loaded events do not register the key and print
        /// handlers again.
        /// </summary>
        private Boolean _cargo = false;

        /// <summary>
        /// Resolved on each access by searching for an enclosing PaginaBase, so it is read from
        /// Loaded rather than from the constructor.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }

        public ComprasCanceladasPagadas()
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(ComprasCanceladasPagadas_Loaded);
        }
       

        void ComprasCanceladasPagadas_Loaded(object sender, RoutedEventArgs e)
        {
            if (_cargo) return;
            _cargo = true;

            // One instance is shared by the three key handlers below.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            //Registrar eventos de teclado de las cajas de texto de busqueda
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true);
            };

            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true);
            };

            txtFiltroProveedor.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Proveedor), txtFiltroProveedor, true);
            };

            //Ocultar todos los botones de la barra de acciones
            this.PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();

            // Mostrar el botón imprimir
            this.PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Imprimir, true);

            this.PaginaBase.Titulo = "COMPRAS canceladas y pagadas";
            this.PaginaBase.CajaTotalRegistros.Visibility = Visibility.Collapsed;

            //Carga predeterminada de las fechas
            txtFechaFin.Fecha = txtFechaInicio.Fecha = DateTime.Today;

            this.txtNombreReporte.Foco(100);

            //Registrar evento imprimir
            this.PaginaBase.ObtenerBarraBotones().btnImprimir_onClick += new EventHandler(ComprasCanceladasPagadas_btnImprimir_onClick);
            // Print can be raised both by the button bar and by the host page. If both fire for
            // one click, _imprimiendo drops the second call while the first request is still
            // pending.
            this.PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);

            //Ayuda
            this.PaginaBase.AyudaPagina = "Ayuda05-19Compras-ComprasCanceladasPagadas.htm";
        }

        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            FuncionImprimir();
        }
        
        void ComprasCanceladasPagadas_btnImprimir_onClick(object sender, EventArgs e)
        {
            FuncionImprimir();
        }

        /// <summary>
        /// Set when a print starts. It is cleared when validation fails or when the server answers,
        /// so repeated clicks during a request are ignored.
        /// </summary>
        private Boolean _imprimiendo;
        private void FuncionImprimir()
        {
            //Validaciones
            if (_imprimiendo) return;
            _imprimiendo = true;

            if (String.IsNullOrEmpty(txtFechaInicio.Text))
            {
                // Reset before returning so the user can correct the date and print again.
                _imprimiendo = false;
                CajaAlerta.Mostrar("Debe de indicar la fecha de inicio", enumTipoAlerta.Warning, enumTipoSecuenciaBotones.Aceptar,
                    (s, a) => txtFechaInicio.Foco(50));
                return;
            }

            if (String.IsNullOrEmpty(txtFechaFin.Text))
            {
                _imprimiendo = false;
                CajaAlerta.Mostrar("Debe de indicar la fecha de fin", enumTipoAlerta.Warning, enumTipoSecuenciaBotones.Aceptar,
                    (s, a) => txtFechaFin.Foco(50));
                return;
            }

            //Cargar reporte

            String where = "";
            String serie = "";

            var sg = new ServiciosImpresionGenerica();
            // The range text is appended to the typed report name, so a name of "Compras" becomes
            // "Compras " followed by the range.
            String rangoF = sg.ObtenerRangoFechas(txtFechaInicio.Fecha, txtFechaFin.Fecha, 0, false);
            String nombreReporte = txtNombreReporte.Text + " " + rangoF;

            var listaControlesFiltrables = new List<Object>();
            listaControlesFiltrables.Add(txtFiltroEmpresa);
            listaControlesFiltrables.Add(txtFiltroSucursal);
            listaControlesFiltrables.Add(txtFiltroFolio);
            listaControlesFiltrables.Add(txtFiltroFacturaProveedor);
            listaControlesFiltrables.Add(txtFiltroFolioOtroCargo);
            listaControlesFiltrables.Add(txtFiltroProveedor);

            // Stays busy until the AjaxResponse callback runs.
            busy.IsBusy = true;
            // The six controls above supply the filter. The returned where text then has its
            // "where" and "from" words replaced by spaces and is trimmed, so only the bare
            // condition is sent.
            sg.ObtenerFiltros(out where, out serie, "", "", "", listaControlesFiltrables, false, "", "", false,
                0, "", false, false, false);

            where = where.Replace("where", " ").Replace("from", " ").TrimEnd().TrimStart();

            //Imprimir
            new AjaxRequest()
            {
                // Dates go as eight-digit yyyyMMdd strings. Fecha.Value assumes the Text checks
                // above mean both dates are set. The series is taken straight from txtFiltroSerie.
                Uri = "Compras/ImprimirComprasCanceladasPagadas",
                Params = new Dictionary<String, Object>
                {
                    {"nombreReporte", nombreReporte},
                    {"fechaI", txtFechaInicio.Fecha.Value.ToString("yyyyMMdd")},
                    {"fechaF", txtFechaFin.Fecha.Value.ToString("yyyyMMdd")},
                    {"where", where},
                    {"serie", txtFiltroSerie.Text}
                },
                AjaxResponse = (s, a) =>
                {
                    // The flag and busy indicator are cleared before the viewer opens, so a new
                    // print can start afterwards.
                    this._imprimiendo = false;
                    this.busy.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);
                }
            }.Request();
        }
    }
}

/*
 * Collects year and month filters for the seller budget assignment report and passes them to
 * ServiciosImpresionGenerica when Print is clicked. The constructor wires the button bar, the
 * month search keys, and a Closed handler that returns focus to the calling page. Setup in Loaded
 * runs only once because _loaded guards it. That setup configures the buttons, fills the single
 * "Completo" content option, binds default parameters, and locks the content combo. Printing
 * builds a filter string and a description from the year and month boxes, then records them
 * together with the report name and content.
 */
#region

using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;

#endregion

namespace SuperADMINISTRADOR.UI.Ventas.AnalisisVentas
{
    public partial class PopupImpresionAsignacionPresupuestoVendedor : Popup
    {
        #region Definiciones

        /// <summary>
        /// Set true at the end of the first Loaded pass, so a later Loaded event repeats none of
        /// the setup.
        /// </summary>
        private bool _loaded;
        /// <summary>
        /// Optional calling page; when it is given, it gets focus back after the popup closes.
        /// </summary>
        private PaginaBase _paginaBase;
        private readonly string _nombreArchivoUltimosTecleados = "Ventas_rptAsignacionPresupuestoVendedor.txt";

        #endregion Definiciones

        public PopupImpresionAsignacionPresupuestoVendedor(Principal p = null, PaginaBase paginaBase = null)
        {
            InitializeComponent();
            _loaded = false;
            _paginaBase = paginaBase;
            Loaded += PopupImpresionAsignacionPresupuestoVendedor_Loaded;
            bbAsignacionPresupuestoVendedor.btnImprimir_onClick += (s, a) => Imprimir();
            bbAsignacionPresupuestoVendedor.btnSalir_onClick += (s, a) => Close();
            Closed += (s, a) =>
            {
                if (_paginaBase != null) _paginaBase.Focus();
            };

            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            // Keystrokes in the month box go to the generic search, filtered against the Mes type.
            txtMes.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Mes), txtMes);
        }

        private void PopupImpresionAsignacionPresupuestoVendedor_Loaded(object sender, RoutedEventArgs e)
        {
            if (_loaded) return;

            // Hides the EjecutarSP button and shows the Reportic and ImprimirTicket buttons on the
            // bar.
            bbAsignacionPresupuestoVendedor.MostrarBoton(enumTipoBoton.EjecutarSP, false);
            bbAsignacionPresupuestoVendedor.MostrarBoton(enumTipoBoton.Reportic, true);
            bbAsignacionPresupuestoVendedor.MostrarBoton(enumTipoBoton.ImprimirTicket, true);

            #region Load

            txtNombreReporte.Text = "Asignación de Presupuesto a Vendedores";
            txtNombreReporte.Foco(1000);
            cargarCombos();
            CargarUltimoTeclado();
            // Content is fixed to "Completo", the only option cargarCombos adds, so the combo is
            // selected and disabled.
            cboContenido.SelectedId = 1;
            cboContenido.Habilitar = false;

            #endregion Load

            _loaded = true;
        }

        #region Opciones de Impresión

        private void Imprimir()
        {
            string sfiltro, sfiltroDescripcion;
            IList<object> ctlsFiltros = new List<object>();

            // ObtenerFiltros receives the controls in this order: year, then month.
            ctlsFiltros.Add(txtAnio);
            ctlsFiltros.Add(txtMes);

            ServiciosImpresionGenerica cls = new ServiciosImpresionGenerica();

            // Fills sfiltro and sfiltroDescripcion, which the next call records as the catalog
            // print parameters.
            cls.ObtenerFiltros(out sfiltro, out sfiltroDescripcion, "AsignacionPresupuestoVendedor", cboContenido.Text, "Numérico", ctlsFiltros);

            cls.GrabarParametrosCatalago(sfiltro, sfiltroDescripcion, txtNombreReporte.Text, cboContenido.Text, "AsignacionPresupuestoVendedor", "Asignación de Presupuesto Vendedor",
                "Asignación de Presupuesto Vendedores");
        }

        #endregion Opciones de Impresión

        #region Métodos Útiles

        private void CargarUltimoTeclado()
        {
            string s = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            // Binds the default IdFuente 1, IdContenido 1 and report title. Properties of an
            // anonymous type are read-only, so bound controls cannot write edits back to this
            // object.
            var parametros = new {IdFuente = 1, IdContenido = 1, NombreReporte = "Asignación de Presupuesto a Vendedores"};
            LayoutRoot_Fuente.DataContext = parametros;
        }

        private void cargarCombos()
        {
            var listFuentes = new ListaConsultaGenerica();
            // The only content option, with Id 1, which the Loaded handler selects.
            listFuentes.Add(new ConsultaGenerica { Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo" });

            cboContenido.ItemsSource = listFuentes;
            cboContenido.SelectedId = 1;
        }

        #endregion Métodos Útiles
    }
}

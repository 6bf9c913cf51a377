/*
 * Print popup for a branch budget assignment report: the user gives a year, a month and a report
 * name, and Imprimir turns them into a filter and records the report parameters through
 * ServiciosImpresionGenerica. The constructor wires the button bar and the month search. Loaded
 * sets the visible buttons, fills the single content option and binds default values. Closing
 * returns focus to _paginaBase when it is set.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;

using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupImpresionAsignacionPresupuestoSucursal : VelleLio.Silverlight.Controls.Popup
    {
        #region Propiedades

        VelleLio.Silverlight.Controls.PaginaBase _paginaBase = null; // Sólo si se manda llamar desde una pagina diferente al Principal.
        string _nombreArchivoUltimosTecleados = "Ventas_rptAsignacionPresupuestoSucursal.txt";
        #endregion

        #region Constructor

        public PopupImpresionAsignacionPresupuestoSucursal(Principal p = null, PaginaBase paginaBase = null)
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(PopupImpresionAsignacionPresupuestoSucursal_Loaded);
            bbAsignacionPresupuestoSucursal.btnImprimir_onClick += (s, a) => { Imprimir(); };
            bbAsignacionPresupuestoSucursal.btnSalir_onClick += (s, a) => { this.Close(); };
            // Nothing is refocused while _paginaBase is null.
            this.Closed += (s, a) => { if (_paginaBase != null) { ((Control)_paginaBase).Focus(); } };
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            txtMes.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Mes), txtMes, true);
            };
        }
        #endregion

        #region Eventos BarraBotones
        private void PopupImpresionAsignacionPresupuestoSucursal_Loaded(object sender, RoutedEventArgs e)
        {
            bbAsignacionPresupuestoSucursal.MostrarBoton(enumTipoBoton.InventarioInicialExcel, false);
            bbAsignacionPresupuestoSucursal.MostrarBoton(enumTipoBoton.Imprimir, true);
            bbAsignacionPresupuestoSucursal.MostrarBoton(enumTipoBoton.Purchase_Control, true);
            txtNombreReporte.Text = "Asignación de Presupuesto a Sucursales";            
            txtNombreReporte.Foco(1000);
            // cargarCombos must run before SelectedId is set so that id 1 exists in the list; the
            // combo is then disabled, leaving Completo as the only content choice.
            cargarCombos();
            CargarUltimoTeclado();
            cboContenido.SelectedId = 1;
            cboContenido.Habilitar = false;
        }

        private void Imprimir()
        {
            string s_where = string.Empty;
            string rangoFechas=string.Empty;

            IList<object> objCtrlFiltro = new List<object>();
            objCtrlFiltro.Add(txtAnio);
            objCtrlFiltro.Add(txtMes);
            ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();
            // Order matters: ObtenerFiltros fills s_where and rangoFechas from the year and month
            // boxes, and the next call passes both on with the report name and the content text.
            sig.ObtenerFiltros(out s_where, out rangoFechas, "AsignacionPresupuestoSucursal", cboContenido.Text, "Numérico", objCtrlFiltro, false, "ent");
            sig.GrabarParametrosCatalago(s_where, rangoFechas, txtNombreReporte.Text, cboContenido.Text, "AsignacionPresupuestoSucursal", "Asignación de Presupuesto Sucursal", "Asignación de Presupuesto Sucursales", 1, 3, "", 0, 0, 0);
        }
        #endregion
        #region Eventos Botones

        #region Métodos


        /// <summary>
        /// Binds a fixed anonymous object as DataContext, so each opening starts from the same
        /// option values and report name.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            string strTeclado = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            var objParametros = new
            {
                Opciones = 1,
                TipoReporte = 1,
                NombreReporte = "Asignación de Presupuesto a Sucursales"
            };
            LayoutRoot_Fuente.DataContext = objParametros;
        }
        #endregion
        #endregion

        /// <summary>
        /// Builds a one-item list whose only entry, id 1, is Completo, and selects it.
        /// </summary>
        private void cargarCombos()
        {
            ListaConsultaGenerica lstaOpciones = new ListaConsultaGenerica();
            lstaOpciones.Add(new ConsultaGenerica { Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo" });

            cboContenido.ItemsSource = lstaOpciones;
            cboContenido.SelectedId = 1;
        }
    }
}

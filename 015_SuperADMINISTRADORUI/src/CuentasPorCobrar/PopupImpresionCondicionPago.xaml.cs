/*
 * Lets the user choose the contents, ordering, filters and title of the payment-condition catalog
 * report, records those parameters for printing and remembers the last choices between sessions.
 * On load the combos are filled, and the previous CatalagoSeleccion is read back from isolated
 * storage, or defaults are built, and set as the DataContext of LayoutRoot_Fuente. Printing turns
 * the two filter boxes into filter strings through ServiciosImpresionGenerica and records the
 * catalog parameters. It then serializes that same DataContext to JSON in the storage file that
 * the next load reads.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.ServiceModel;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Reportes;
using SuperADMINISTRADOR.UI.Reportes.ReportingServices;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class PopupImpresionCondicionPago : Popup
    {
        /// <summary>
        /// Isolated-storage file shared by Imprimir, which writes the last selection, and
        /// CargarUltimoTeclado, which reads it back.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "CuentaPorPagar_rptCondicionPago.txt";
        /// <summary>
        /// Optional page that gets the focus back when this popup closes; null skips that step.
        /// </summary>
        private PaginaBase _paginaBase;

        public PopupImpresionCondicionPago(Principal p = null, PaginaBase paginaBase = null)
            : base(Application.Current.RootVisual as UserControlContainer)
        {
            InitializeComponent();
            _paginaBase = paginaBase;
            this.Loaded += new RoutedEventHandler(PopupImpresionCuentaCXC_Loaded);

            bbCuentaCXC.btnImprimir_onClick += new EventHandler(bbCuentaCXC_btnImprimir_onClick);
            bbCuentaCXC.btnSalir_onClick += new EventHandler(bbCuentaCXC_btnSalir_onClick);

            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            // Each key press in a filter box goes to the generic search with the entity type that
            // box filters on: FormaPago for the condition box and TipoCondicionPago for the type
            // box.
            txtFiltroCondicionPago.CajaTexto_KeyDown += (s, a) => {
                sbg.FiltrarBusqueda(a.Key, typeof(FormaPago), txtFiltroCondicionPago);
            };
            txtFiltroTipo.CajaTexto_KeyDown += (s, a) => {
                sbg.FiltrarBusqueda(a.Key, typeof(TipoCondicionPago), txtFiltroTipo);
            };

            
            this.Closed += new EventHandler(PopupImpresionCuentaCXC_Closed);
        }

        private void PopupImpresionCuentaCXC_Closed(object sender, EventArgs e)
        {
            if (_paginaBase != null)
            {
                _paginaBase.Focus();
            }
        }

        void bbCuentaCXC_btnSalir_onClick(object sender, EventArgs e)
        {
            this.Close();
        }

        void bbCuentaCXC_btnImprimir_onClick(object sender, EventArgs e)
        {
            Imprimir();
        }

        private void Imprimir()
        {
            string filtros, filtrosFecha;

            IList<object> _filtros = new List<object>();
            _filtros.Add(txtFiltroCondicionPago);
            _filtros.Add(txtFiltroTipo);
            ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();
            sig.ObtenerFiltros(out filtros, out filtrosFecha, "FormaPago", this.cboContenido.Text, this.cboOrdenPor.Text, _filtros, false, "ent", "");

            sig.GrabarParametrosCatalago(filtros, filtrosFecha,
                this.txtNombreReporte.Text,
                this.cboContenido.Text,
                "FormaPago",
                "Condición de Pago",
                "Condición de Pago", 1, 3);

            // The cast relies on CargarUltimoTeclado having set the DataContext during Loaded; a
            // DataContext of any other type would throw InvalidCastException.
            CatalagoSeleccion cs = (CatalagoSeleccion)LayoutRoot_Fuente.DataContext;

            VelleLio.Silverlight.Base.IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(cs), _nombreArchivoUltimosTecleados);
        }

        private void PopupImpresionCuentaCXC_Loaded(object sender, RoutedEventArgs e)
        {
            bbCuentaCXC.MostrarBoton(enumTipoBoton.Eliminar, false);
            bbCuentaCXC.MostrarBoton(enumTipoBoton.Imprimir, true);
            bbCuentaCXC.MostrarBoton(enumTipoBoton.Ayuda, true);
           
            txtNombreReporte.Foco(1000);
            // The combos get their items before the saved selection becomes the DataContext.
            cargarCombos();
            CargarUltimoTeclado();
        }

        private void cargarCombos()
        {
            ListaConsultaGenerica _lcg = new ListaConsultaGenerica()
            {
                new ConsultaGenerica() { Clave = "Completo", Id = 1, Nombre = "Completo", ClaveNombre = "Completo" },
                new ConsultaGenerica() { Clave = "Clave y Nombre", Id = 2, Nombre = "Clave y Nombre", ClaveNombre = "Clave y Nombre" }
            };

            this.cboContenido.ItemsSource = _lcg;
            // Id 1 preselects "Completo" here and "Numérico" below, matching the value 1 that
            // CargarUltimoTeclado uses for both when nothing is stored.
            this.cboContenido.SelectedId = 1;

            _lcg = new ListaConsultaGenerica()
            {
                new ConsultaGenerica() { Clave = "Numérico", Id = 1, Nombre = "Numérico", ClaveNombre = "Numérico" },
                new ConsultaGenerica() { Clave = "Alfabético", Id = 2, Nombre = "Alfabético", ClaveNombre = "Alfabético" }
            };

            this.cboOrdenPor.ItemsSource = _lcg;
            this.cboOrdenPor.SelectedId = 1;
        }

        private void CargarUltimoTeclado()
        {
            string ultimoTecleado = VelleLio.Silverlight.Base.IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            SuperADMINISTRADOR.UI.Core.CatalagoSeleccion cs = new CatalagoSeleccion();

            // Only an empty string counts as nothing stored; otherwise the file is read a second
            // time for deserialization.
            if (ultimoTecleado != "")
            {
                cs = (SuperADMINISTRADOR.UI.Core.CatalagoSeleccion)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.CatalagoSeleccion), VelleLio.Silverlight.Base.IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            }
            else
            {
                // Defaults for the first use: contents and order both 1, plus a fixed report
                // title.
                cs.Contenido = 1;
                cs.OrdenadoPor = 1;
                cs.NombreReporte = "CONDICIÓNES DE PAGO";
            }


            LayoutRoot_Fuente.DataContext = cs;
        }


    }
}

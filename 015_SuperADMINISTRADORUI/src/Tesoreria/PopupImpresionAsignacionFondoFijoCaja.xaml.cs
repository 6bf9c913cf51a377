/*
 * Shows a popup that collects filters for the fixed petty cash fund assignment report, prints it
 * and remembers the last values entered. On load it sets up the button bar, fills the content
 * combo and binds saved or default values as the DataContext of LayoutRoot_Fuente. Printing builds
 * the filters from the year and month boxes through ServiciosImpresionGenerica, saves the print
 * parameters, then writes the DataContext back to isolated storage. Closing returns focus to the
 * owning page when one was given.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Tesoreria
{
    public partial class PopupImpresionAsignacionFondoFijoCaja : Popup
    {
        #region Variables
        /// <summary>
        /// Page that gets focus back when the popup closes; it stays null when the caller passes
        /// none.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase _paginaBase;
        /// <summary>
        /// Isolated storage file that CargarUltimoTeclado reads and Imprimir writes, so the two
        /// must share this name for the saved values to round-trip.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "Tesoreria_rptAsignacionFondoFijoCajaChica.txt";
        #endregion

        #region Constructores
        /// <summary>
        /// The base constructor casts the application's root visual to UserControlContainer, so the
        /// root visual must be of that type or construction throws.
        /// </summary>
        public PopupImpresionAsignacionFondoFijoCaja(SuperADMINISTRADOR.UI.Home.Principal p = null, VelleLio.Silverlight.Controls.PaginaBase paginaBase = null)
            : base((UserControlContainer)System.Windows.Application.Current.RootVisual)
        {
            this.InitializeComponent();

            _paginaBase = paginaBase;

            Loaded += new RoutedEventHandler(PopupImpresionCuentaCXC_Loaded);

            bbAsignacionPoliza.btnImprimir_onClick += new EventHandler(bbCuentaCXC_btnImprimir_onClick);
            bbAsignacionPoliza.btnSalir_onClick += new EventHandler(bbCuentaCXC_btnSalir_onClick);

            SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica c = new SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica();

            Closed += new EventHandler(PopupImpresionCuentaCXC_Closed);
        }

        /// <summary>
        /// Handles Closed: focus moves back to the page only when one was supplied.
        /// </summary>
        void PopupImpresionCuentaCXC_Closed(object sender, EventArgs e)
        {
            if (_paginaBase != null)
            {
                _paginaBase.Focus();
            }
        }
        #endregion
        #region #region Eventos

        void bbCuentaCXC_btnSalir_onClick(object sender, EventArgs e)
        {
            this.Close();
        }

        void bbCuentaCXC_btnImprimir_onClick(object sender, EventArgs e)
        {
            Imprimir();
        }
        #endregion

        #region Metodos
        private void Imprimir()
        {
            string _Filtros;
            string _IndicadorFiltrados;

            //Creación de lista de controles que se utilizaran como filtro
            IList<object> miLista = new List<object>();
            miLista.Add(txtFiltroAnio);
            miLista.Add(txtFiltroMes);

            //Se envia los controles que se utilizaran como filtro
            SuperADMINISTRADOR.UI.ViewModels.ServiciosImpresionGenerica _ImprimirInforme = new SuperADMINISTRADOR.UI.ViewModels.ServiciosImpresionGenerica();
            // Fills _Filtros and _IndicadorFiltrados from the year and month controls, and both
            // are then passed to GrabarParametrosCatalago, so this call must come first.
            _ImprimirInforme.ObtenerFiltros(out _Filtros, out _IndicadorFiltrados, "AsignacionFondoFijoCajaChica", cboContenido.Text,
                "Numérico", miLista, false, "ent", "", false,
                0, "", false, false, false);

            //Se guarda el di de la impresion
            _ImprimirInforme.GrabarParametrosCatalago(_Filtros, _IndicadorFiltrados, txtNombreReporte.Text,
                cboContenido.Text, "AsignacionFondoFijoCajaChica", "Asignación de Fondo de Caja Chica",
                "Asignación de Fondo de Caja Chica", 1, 3, "", 0, 0, 0, null);

            // The cast relies on Loaded having run CargarUltimoTeclado, which sets this
            // DataContext to a CatalagoSeleccion.
            CatalagoSeleccion _Datos = (CatalagoSeleccion)LayoutRoot_Fuente.DataContext;
            // Writing after the print calls keeps the values just used, so the next opening
            // restores them.
            VelleLio.Silverlight.Base.IsolatedStorage.GrabarArchivo(VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(_Datos), _nombreArchivoUltimosTecleados);
        }

        void PopupImpresionCuentaCXC_Loaded(object sender, RoutedEventArgs e)
        {
            bbAsignacionPoliza.MostrarBoton(enumTipoBoton.btnRefrescar, false);
            bbAsignacionPoliza.MostrarBoton(enumTipoBoton.btnImprimir, true);
            bbAsignacionPoliza.MostrarBoton(enumTipoBoton.btnSalir, true);                                    
            
            txtNombreReporte.Foco(1000);

            // The combo gets its items before the saved values are bound to the layout.
            cargarCombos();

            CargarUltimoTeclado();

            // Selects id 1 after the saved values are restored, so content is always reset to
            // "Completo", the only item cargarCombos adds.
            cboContenido.SelectedId = 1;
        }

        private void cargarCombos()
        {
            VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica miLista = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();                 
            miLista.Add( new VelleLio.Silverlight.Controls.Core.ConsultaGenerica { Id=1, Clave="Completo", Nombre="Completo", ClaveNombre="Completo"});

            cboContenido.ItemsSource = miLista;
            cboContenido.SelectedId = 1;
        }

        private void CargarUltimoTeclado()
        {
            string _Archivo = VelleLio.Silverlight.Base.IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);

            CatalagoSeleccion _Valores = new CatalagoSeleccion();

            // An empty string read back is taken to mean nothing was saved yet, and the defaults
            // are used instead.
            if (_Archivo != "")
            {
                _Valores = (CatalagoSeleccion)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(CatalagoSeleccion), VelleLio.Silverlight.Base.IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            }
            else
            {
                // Defaults for a first run: content and ordering set to 1, plus the uppercase
                // report title.
                _Valores.Contenido = 1;
                _Valores.OrdenadoPor = 1;
                _Valores.NombreReporte = "ASIGNACIÓN FONDO FIJO DE CAJA CHICA";
            }

            // Binding here is what Imprimir later reads back and serializes.
            LayoutRoot_Fuente.DataContext = _Valores;
        }
        #endregion
    }
}

/*
 * Collects the filters for a report of delivery vehicle departures and returns, restores the last
 * values entered, and posts the parameters to the server before opening the report viewer. On
 * Loaded it hides the parent page's record counter and button bar, routes the parent's print
 * button to Imprimir, wires lookup keys on five filter boxes, fills both combos and restores saved
 * values. Imprimir joins filters, sort choice, dates and state into one pipe-separated string. A
 * flag blocks reentry until the server replies. The reply handler then saves the bound data
 * context as JSON under a fixed file name, which the next load reads back.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Ventas.EntregasFlotilla
{
    public partial class VerificadordeSalidasyEntradasdeVehiculosdeReparto : PaginaBase
    {
        /// <summary>
        /// Isolated-storage file name used for reading in CargarUltimoTeclado and for writing in
        /// the print reply; changing it leaves earlier saved values unread.
        /// </summary>
        private const string _nombreArchivoUltimosTecleados = "ARCHIVO_VERIFICADOR DE DOCTOS SALIDAS Y ENTRADAS";

        /// <summary>
        /// Looked up again on each access through AdministradorPersistencia.ObtenerPadre; the
        /// Loaded handler uses the result directly, so it relies on the page having such an
        /// ancestor.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this) as PaginaBase; }
        }

        /// <summary>
        /// Supplies the connection data whose idUsuario is passed to filter building in Imprimir.
        /// </summary>
        private Principal PaginaPrincipal
        {
            get { return AdministradorPersistencia.ObtenerPadre(typeof(Principal), this) as Principal; }
        }

        public VerificadordeSalidasyEntradasdeVehiculosdeReparto()
        {
            InitializeComponent();
            // The rest of the setup, including the parent lookups, runs on Loaded.
            this.Loaded += new RoutedEventHandler(VerificadordeSalidasyEntradasdeVehiculosdeReparto_Loaded);
        }

        void VerificadordeSalidasyEntradasdeVehiculosdeReparto_Loaded(object sender, RoutedEventArgs e)
        {
            PaginaBase.CajaTotalRegistros.Visibility = Visibility.Collapsed;

            PaginaBase.btnImprimir_onClick += (s, a) => Imprimir();
            PaginaBase.Titulo = "Impresión";
            PaginaBase.ObtenerBarraBotones().Visibility = Visibility.Collapsed;

            // One search service instance is shared by the five lookup boxes; each call passes the
            // pressed key, the entity type to search and the box to fill.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true, null);
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true, null);
            txtCliente.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtCliente, true, null);
            txtVehiculo.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Vehiculo), txtVehiculo, true, null);
            txtUsuario.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtUsuario, true, null);
            
            // Moving forward from the folio box, the last entry in the filter list, starts
            // printing directly.
            txtFiltroFolio.OnControlAdelante += (s, a) => Imprimir();


            CargarCombos();
            CargarUltimoTeclado();

            PaginaBase.AyudaPagina = "Ayuda02-10-5Ventas-VerificadordeSalidas.htm";
            txtNombreReporte.Foco(1);
        }

        private void CargarUltimoTeclado()
        {
            string datosTeclado = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptDiarioEntregas rdp = new rptDiarioEntregas();
            // An empty read means nothing was saved yet, so both dates default to now, with a
            // default title and Contenido 1.
            if (datosTeclado != "")
            {
                // The saved JSON becomes the form's data object; the cast with as gives null if
                // the result is not an rptDiarioEntregas.
                rdp = JsonManager.ConvertJsonToObject(typeof(rptDiarioEntregas), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados)) as rptDiarioEntregas;

            }
            else
            {
                rdp.FechaInicio = DateTime.Now;
                rdp.FechaFin = DateTime.Now;
                rdp.NombreReporte = "VERIFICADOR DE DOCUMENTOS  SALIDAS  Y ENTRADAS";
                rdp.Contenido = 1;
            }


            // The form fields bind to this object, and the same object is serialized after
            // printing.
            LayoutRoot_Fuente.DataContext = rdp;
        }

        private void CargarCombos()
        {
            ListaConsultaGenerica lstOrdenar = new ListaConsultaGenerica();
            lstOrdenar = new ListaConsultaGenerica();
            // These Ids become the sort field that Imprimir sends; Id 1 means no ordering and is
            // preselected.
            lstOrdenar.Add(new ConsultaGenerica() { Id = 1, Clave = "Ningúno", Nombre = "Ningúno", ClaveNombre = "Ningúno" });
            lstOrdenar.Add(new ConsultaGenerica() { Id = 2, Clave = "Usuario", Nombre = "Usuario", ClaveNombre = "Usuario" });
            lstOrdenar.Add(new ConsultaGenerica() { Id = 3, Clave = "Cliente", Nombre = "Cliente", ClaveNombre = "Cliente" });
            lstOrdenar.Add(new ConsultaGenerica() { Id = 4, Clave = "Vehículo", Nombre = "Vehículo", ClaveNombre = "Vehículo" });
            lstOrdenar.Add(new ConsultaGenerica() { Id = 5, Clave = "Estado de Entrega", Nombre = "Estado de Entrega", ClaveNombre = "Estado de Entrega" });
            lstOrdenar.Add(new ConsultaGenerica() { Id = 6, Clave = "Folio de Salida", Nombre = "Folio de Salida", ClaveNombre = "Folio de Salida" });

            cboOrdenadoPrimeroPor.ItemsSource = lstOrdenar;
            cboOrdenadoPrimeroPor.SelectedId = 1;


            ListaConsultaGenerica lstEstado = new ListaConsultaGenerica();
            lstEstado = new ListaConsultaGenerica();
            // The selected Id (1, 2 or 3) is appended as the last field of the parameter string.
            lstEstado.Add(new ConsultaGenerica() { Id = 1, Clave = "Sin Entrada", Nombre = "Sin Entrada", ClaveNombre = "Sin Entrada" });
            lstEstado.Add(new ConsultaGenerica() { Id = 2, Clave = "Entregada", Nombre = "Entregada", ClaveNombre = "Entregada" });
            lstEstado.Add(new ConsultaGenerica() { Id = 3, Clave = "Todos", Nombre = "Todos", ClaveNombre = "Todos" });
            cboEstado.ItemsSource = lstEstado;
            cboEstado.SelectedId = 1;
        }

        /// <summary>
        /// Reentry guard: set when printing starts and cleared only in the server reply, so a
        /// second trigger while a request is pending does nothing.
        /// </summary>
        private bool _imprimiendo = false;
        private void Imprimir()
        {
            if (_imprimiendo)
                return;
            _imprimiendo = true;

            #region Variables

            string param = string.Empty;
            string paramNombres = string.Empty;

            ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();

            IList<object> lstParametros = new List<object>();
            lstParametros.Add(txtFiltroEmpresa);
            lstParametros.Add(txtFiltroSucursal);
            lstParametros.Add(txtCliente);
            lstParametros.Add(txtVehiculo);
            lstParametros.Add(txtUsuario);
            lstParametros.Add(txtFiltroSerie);
            lstParametros.Add(txtFiltroFolio);
            
            // Fills param from the seven filter controls under the key DoctosSalidasyEntradas for
            // the current user; paramNombres is not used afterward.
            sig.ObtenerFiltros(out param, out paramNombres, "DoctosSalidasyEntradas", "", "", lstParametros, true, "", "", false, PaginaPrincipal._datosConexion.idUsuario, "", false, false, false);

            string nombrereporte = txtNombreReporte.Text.ToUpper();
            string ordenadoPor, rangoFechas, SPParams;

            // The cast assumes an item is selected.
            ordenadoPor = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id.ToString();
            rangoFechas = sig.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0, false);


            // Field order is end date, title, sort Id, filters, range text, start date, state Id;
            // dates use yyyyMMdd and both must have a value because Value is read.
            SPParams = cfFechaHasta.Fecha.Value.ToString("yyyyMMdd") + "|" + nombrereporte + "|" +
                       ordenadoPor + "|" + param + "|" + rangoFechas + "|" +
                       cfFechaDesde.Fecha.Value.ToString("yyyyMMdd") + "|"  + cboEstado.SelectedId;

#endregion
            #region Llamada POST

            busy_entregas.IsBusy = true;

            new AjaxRequest()
            {
                // Only the parameter string is posted; the report is opened afterward by
                // Tools.AbrirVisualizadorReporte.
                Uri = "Ventas/GuardarParametrosDocumentosSalidasyEntradas",
                Params = new Dictionary<string, object>() 
                {    
                    {"parametros",SPParams},
               },

                AjaxResponse = (s, a) =>
                {
                    busy_entregas.IsBusy = false;

                    Tools.AbrirVisualizadorReporte(true);

                    object objImprimir = LayoutRoot_Fuente.DataContext;
                    // Stores the current form values so CargarUltimoTeclado restores them next
                    // time.
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(objImprimir), _nombreArchivoUltimosTecleados);
                    // Clearing the guard here allows printing again.
                    _imprimiendo = false;
                }
            }.Request();
#endregion
        }
    }
}

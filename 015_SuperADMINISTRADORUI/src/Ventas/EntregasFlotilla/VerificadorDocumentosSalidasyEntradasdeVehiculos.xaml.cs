/*
 * Collects filters for a report on vehicle exit and entry documents and sends them to the server
 * so that the report viewer can show it. When the page loads, the fields are filled from the last
 * values saved in isolated storage as JSON, or from defaults if nothing is saved. Imprimir builds
 * a pipe-separated parameter string from the criteria fields and the date range, and posts it. The
 * response handler opens the report viewer and saves the current form state for the next visit.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using Divelements.SilverlightTools;
using System.Windows.Browser;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Referencias;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ChequeoPlan;

namespace SuperADMINISTRADOR.UI.Ventas.EntregasFlotilla
{
    public partial class VerificadorDocumentosSalidasyEntradasdeVehiculos : PaginaBase
    {
        #region ATRIBUTOS PRIVADOS
        /// <summary>
        /// Name of the isolated storage file that holds the last-entered form values. It is read on
        /// load and written again in each print response.
        /// </summary>
        private const string _nombreArchivoUltimosTecleados = "ARCHIVO_DOCTOS_SALIDA_ENTRADA";
        private PaginaBase PaginaBase
        {

            // Looked up through AdministradorPersistencia on every access. It gives access to the
            // host page's print button, title, toolbar and help page.
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }

        }
        private Principal PaginaPrincipal
        {

            // Used only to read _datosConexion.idUsuario for the filter service.
            get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this); }

        }
        /// <summary>
        /// Re-entry guard. Imprimir sets it and only the AJAX response clears it, so print requests
        /// made while one is pending are ignored.
        /// </summary>
        private bool _imprimiendo = false;
        #endregion

        #region CONSTRUCTOR
        public VerificadorDocumentosSalidasyEntradasdeVehiculos()
        {
            InitializeComponent();
            this.Loaded += VerificadorDocumentosSalidasyEntradasdeVehiculos_Loaded;
        }
        #endregion

        #region EVENTOS DE LOS CONTROLES DEL ENCABEZADO O FICHA
        #endregion


        #region EVENTOS GENERALES
        private void VerificadorDocumentosSalidasyEntradasdeVehiculos_Loaded(object sender, RoutedEventArgs e)
        {

            PaginaBase.CajaTotalRegistros.Visibility = Visibility.Collapsed;
            // Both the host's print button and the forward action of txtUnidad lead to Imprimir,
            // so the guard stops a double submission.
            PaginaBase.btnImprimir_onClick += (s, a) => Imprimir();
            PaginaBase.Titulo = "Impresión";
            txtUnidad.OnControlAdelante += (s, a) => Imprimir();

            this.PaginaBase.ObtenerBarraBotones().Visibility = Visibility.Collapsed;

            // One search service instance is shared by every key handler below. Each handler
            // passes the key, the entity type to search and the box to fill.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa); };
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal); };
            // The two series fields use the longer overload with extra arguments, among them
            // "Clave".
            txtSeriePedido.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(SerieFolioDocumento), txtSeriePedido, true, null, "Clave", 0, "", false, "", "", null, ""); };
            txtSerie.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(SerieFolioDocumento), txtSerie, true, null, "Clave", 0, "", false, "", "", null, ""); };
            txtCliente.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtCliente); };
            txtChofer.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Chofer), txtChofer); };
            txtUnidad.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Vehiculo), txtUnidad); };

            // Restores the saved values before focus is set, so the first field already shows
            // them.
            CargarUltimoTeclado();

            PaginaBase.AyudaPagina = "Ayuda02-10-16Ventas-VerificadorEntradasSalidasVehiculos.htm";
            txtNombreReporte.Foco(1);
        }

        #endregion
      

        #region METODOS
        private void CargarUltimoTeclado()
        {
            // An empty string is treated as no saved state. Any other content is parsed as JSON of
            // the report type.
            string ultimosTecleados = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptRelaciondeDocumentosSalidasyEntradasdeVehiculos documentosSalidasyEntradasdeVehiculos = new rptRelaciondeDocumentosSalidasyEntradasdeVehiculos();

            if (ultimosTecleados != "")
            {
                documentosSalidasyEntradasdeVehiculos = (rptRelaciondeDocumentosSalidasyEntradasdeVehiculos)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(rptRelaciondeDocumentosSalidasyEntradasdeVehiculos), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            }
            else
            {
                // Defaults for a first visit: both dates are the current moment, with a fixed
                // report name and Contenido set to 1.
                documentosSalidasyEntradasdeVehiculos.FechaInicio = DateTime.Now;
                documentosSalidasyEntradasdeVehiculos.FechaFin = DateTime.Now;
                documentosSalidasyEntradasdeVehiculos.NombreReporte = "VERIFICADOR DE DOCUMENTOS SALIDAS Y ENTRADAS DE VEHICULOS";
                documentosSalidasyEntradasdeVehiculos.Contenido= 1 ;
            }
            // The bound object is the one Imprimir later serializes, so edits to bound fields are
            // what gets saved.
            LayoutRoot_Fuente.DataContext = documentosSalidasyEntradasdeVehiculos;
        }
        private void Imprimir()
        {



           

            if (_imprimiendo)
            {
                return;
            }

            _imprimiendo = true;

            string filtro1 = string.Empty;
            string filtro2 = string.Empty;
            // Criteria controls handed to ObtenerFiltros, which turns them into the filter text.
            IList<object> Criterios = new List<object>();
            Criterios.Add(txtFiltroEmpresa);
            Criterios.Add(txtFiltroSucursal);
            Criterios.Add(txtCliente);
            Criterios.Add(txtNumeroGuia);
            Criterios.Add(txtSeriePedido);
            Criterios.Add(txtSerie);
            Criterios.Add(txtFolio);
            Criterios.Add(txtChofer);
            Criterios.Add(txtUnidad);
           
            ServiciosImpresionGenerica serviciosImpresionGenerica = new ServiciosImpresionGenerica();
            // Both filters come back through out parameters, but only filtro1 goes into the
            // request.
            serviciosImpresionGenerica.ObtenerFiltros(out filtro1, out filtro2, "DoctosSalidasEntradas" ,  "",  "",  Criterios,  true, "" ,  "",
            false , PaginaPrincipal._datosConexion.idUsuario , "",  false,  false,  false);

            string nombreReporte = txtNombreReporte.Text.ToUpper();
            string rangoFechas = serviciosImpresionGenerica.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha);
            // Five fields joined by '|': the upper-cased report name, filtro1, the readable date
            // range, then the start and end dates formatted as yyyyMMdd.
            string parametros = nombreReporte + "|" + filtro1 + "|" + rangoFechas + "|" + cfFechaDesde.Fecha.Value.ToString("yyyyMMdd") + "|" + cfFechaHasta.Fecha.Value.ToString("yyyyMMdd");

            // The busy indicator stays on until the response handler turns it off.
            busy_guias.IsBusy = true;
            AjaxRequest peticionListados = new AjaxRequest
            {
                Uri = "Ventas/GuardarParametrosDocumentosSalidasyEntradas",
                Params = new Dictionary<string, object> { { "parametros", parametros } },
                AjaxResponse = (s, a) =>
                {
                    busy_guias.IsBusy = false;
                    // Opens the viewer, then saves the form's DataContext as JSON, then clears the
                    // guard so that printing is allowed again.
                    Tools.AbrirVisualizadorReporte(true);

                    object objeto = LayoutRoot_Fuente.DataContext;
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(objeto), _nombreArchivoUltimosTecleados);
                    _imprimiendo = false;
                }
            };

            // Sends the request and returns at once. The rest of the print flow runs in
            // AjaxResponse.
            peticionListados.Request();

        }

        #endregion
    }
}

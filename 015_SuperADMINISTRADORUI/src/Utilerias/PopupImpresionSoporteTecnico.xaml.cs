/*
 * Runs a print dialog for technical support records, where the user sets company, branch,
 * attending and requesting user, state and a date range. Filter text boxes search their entity
 * type as keys are pressed. On print, the filter controls are turned into a condition string and
 * sent to the server with the dates and the title. Only once the server answers are the form
 * values saved to isolated storage and the report viewer opened. Those saved values refill the
 * form the next time the popup loads.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VelleLio.Silverlight.Base;

using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Utilerias
{
    public partial class PopupImpresionSoporteTecnico : Popup
    {
        #region Variables
        /// <summary>
        /// Isolated storage file name under which the form's DataContext is saved as JSON and later
        /// read back.
        /// </summary>
        private const string _nombreArchivoUltimosTecleados = "ImpresionSoporteTecnico";

        private ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
        #endregion

        public PopupImpresionSoporteTecnico()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(PopupImpresionSoporteTecnico_Loaded);

            // Each filter box searches the entity type it is paired with; both user filters search
            // Usuario.
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Core.Empresa), txtFiltroEmpresa); };
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Core.Sucursal), txtFiltroSucursal); };
            txtFiltroAtendio.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Core.Usuario), txtFiltroAtendio); };
            txtFiltroSolicito.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Core.Usuario), txtFiltroSolicito); };
        }

        private void PopupImpresionSoporteTecnico_Loaded(object sender, RoutedEventArgs e)
        {
            this.PopupBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Exportar, false);
            this.PopupBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Imprimir, true);

            this.PopupBase.ObtenerBarraBotones().btnImprimir_onClick += (s, a) => { Imprimir(); };
            CargarUltimoTeclado();

            txtNombreReporte.Foco(1000);

        }

        /// <summary>
        /// Set on entry to Imprimir and cleared only inside the response handler, so repeated
        /// clicks while a request is pending are ignored.
        /// </summary>
        private bool _imprimiendo;
        private void Imprimir()
        {
            if (!_imprimiendo)
            {
                _imprimiendo = true;

                string productionSQL = string.Empty;
                string Filtros = string.Empty;

                List<object> _filtros = new List<object>();
                _filtros.Add(txtFiltroEmpresa);
                _filtros.Add(txtFiltroSucursal);
                _filtros.Add(txtFiltroAtendio);
                _filtros.Add(txtFiltroSolicito);
                _filtros.Add(cboEstado);

                ViewModels.ServiciosImpresionGenerica impGen = new ViewModels.ServiciosImpresionGenerica();

                impGen.ObtenerFiltros(out productionSQL, out Filtros,"SoporteTecnico", "", "", _filtros);

                string _rangoFecha = impGen.ObtenerRangoFechas(txtFechaInicio.Fecha, txtFechaFin.Fecha);

                // The longer phrase is removed first, because stripping "from SoporteTecnico"
                // first would leave a dangling "where". For example, "from SoporteTecnico where
                // Estado = 1" becomes " Estado = 1".
                productionSQL = productionSQL.Replace("from SoporteTecnico where", "");
                productionSQL = productionSQL.Replace("from SoporteTecnico", "");

                // Server parameters in fixed order: the condition, the start and end dates as
                // yyyyMMdd, and the typed report name followed by the date range text.
                string[] parametros = new string[] 
                    { productionSQL,
                        txtFechaInicio.Fecha.Value.ToString("yyyyMMdd"),
                        txtFechaFin.Fecha.Value.ToString("yyyyMMdd"),
                        txtNombreReporte.Text + " " + _rangoFecha
                    };

                busy_soporte.IsBusy = true;

                AjaxRequest _metodo = new AjaxRequest();
                _metodo.Uri = "Utilerias/GuardarParametrosSoporteTecnico";
                _metodo.Params = new Dictionary<string, object>() { { "parametros", parametros } };
                
                _metodo.AjaxResponse = delegate
                {
                    busy_soporte.IsBusy = false;

                    // Saving happens only inside the response handler, so values from a print that
                    // never got an answer are not remembered.
                    object _temporal = LayoutRoot_Fuente.DataContext;
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_temporal), _nombreArchivoUltimosTecleados);

                    Tools.AbrirVisualizadorReporte(true);

                    _imprimiendo = false;
                };

                _metodo.Request();
            }
        }

        private void CargarUltimoTeclado()
        {
            string _ultimosDatosTecleados = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);

            object _temporal = null;
            // When stored text is present, it is deserialized into rptSoporteTecnico. Otherwise a
            // fresh report is bound, with the default title and today's date at both ends of the
            // range.
            if (_ultimosDatosTecleados != "")
            {
                _temporal = (rptSoporteTecnico)JsonManager.ConvertJsonToObject(typeof(rptSoporteTecnico), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));

                LayoutRoot_Fuente.DataContext = _temporal;
            }
            else
            {
                LayoutRoot_Fuente.DataContext = new rptSoporteTecnico
                {
                    Titulo = "RELACIÓN DE SOPORTES A USUARIOS",
                    FechaInicio = DateTime.Today,
                    FechaFin = DateTime.Today
                };
            }


        }
    }
}

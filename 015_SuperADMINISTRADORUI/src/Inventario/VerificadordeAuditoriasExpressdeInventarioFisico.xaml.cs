/*
 * Builds the print page for the express inventory-audit verifier report. Optional pipe-separated
 * constructor parameters preset the company, branch, inventory account and date. On load the page
 * wires the print triggers and the key-driven lookups on the filter boxes, restores the last
 * settings used from isolated storage, and fills the filters. Printing gathers the filter texts
 * into a positional string array, sends it to the server and opens the report viewer. The current
 * settings are then saved back for next time. The _imprimiendo flag blocks a second print until
 * the server answers.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class VerificadordeAuditoriasExpressdeInventarioFisico : PaginaBase
    {
        #region Constructor

        private BarraBotones _br = new BarraBotones();
        DateTime? pFecha = null;
        /// <summary>
        /// This is the isolated-storage file name that both CargarUltimoTeclado and the print
        /// response use, so they share the saved settings.
        /// </summary>
        private const string _nombreArchivoUltimosTecleados = "VERIFICADORDEAUDITORIASEXPRESS";
        
        /// <summary>
        /// The parent page is looked up through AdministradorPersistencia on every access rather
        /// than cached.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }
        private Principal PaginaPrincipal
        {
            get
            {
                return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, "");
            }
        }

        #endregion Constructor
        string _mascaraCapturaClave = string.Empty;
        bool _imprimiendo = false;
        public VerificadordeAuditoriasExpressdeInventarioFisico(string pParametros = "")
        {
            this.InitializeComponent();

            this.Loaded += VerificadordeAuditoriasExpressdeInventarioFisico_Loaded;
            // The parameters must hold four fields in order: company, branch, inventory account
            // and a date text. A field that is missing or not a number throws.
            if (pParametros.Length > 0)
            {
                string[] parametros = pParametros.Split('|');
                pEmpresa = int.Parse(parametros.GetValue(0).ToString());
                pSucursal = int.Parse(parametros.GetValue(1).ToString());
                pCuentaInventario = int.Parse(parametros.GetValue(2).ToString());
                pFecha = Convert.ToDateTime(parametros.GetValue(3).ToString());
            }
        }
        int pEmpresa;
        int pSucursal;
        int pCuentaInventario;

        void VerificadordeAuditoriasExpressdeInventarioFisico_Loaded(object sender, RoutedEventArgs e)
        {
            this.PaginaBase.CajaTotalRegistros.Visibility = System.Windows.Visibility.Visible;
            // Printing can be started two ways: from the parent's print button, or by moving
            // forward out of the article filter.
            this.PaginaBase.btnImprimir_onClick += delegate(object s, EventArgs a)
            {
                Imprimir();
            };
            this.PaginaBase.Titulo = "Impresión";
            txtFiltroArticulo.OnControlAdelante += delegate(object s, EventArgs a)
            {
                Imprimir();
            };

            this.PaginaBase.ObtenerBarraBotones().Visibility = System.Windows.Visibility.Visible;

            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            // Each key press in a filter box is handed to the generic search together with the
            // entity type it looks up; the user box searches Cliente.
            txtFiltroEmpresa.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true);
            };

            txtFiltroSucursal.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true);
            };


            txtFiltroUsuario.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtFiltroUsuario, true);
            };


            // The saved settings are bound first and the page parameters are written after them.
            // Without parameters, the dates become null and the filters become "0".
            CargarUltimoTeclado();


            cfFechaDesde.Fecha = pFecha;
            cfFechaHasta.Fecha = pFecha;

            txtFiltroEmpresa.Text = pEmpresa.ToString();
            txtFiltroSucursal.Text = pSucursal.ToString();
            txtFiltroCuentadeInventario.Text = pCuentaInventario.ToString();

            this.PaginaBase.AyudaPagina = "Ayuda04-07-6Inventarios-VerificadorAuditoriaExpress.htm";
            txtNombreReporte.Foco(1);
        }

        /// <summary>
        /// Cargar los últimos datos tecleados en el reporte
        /// </summary>
        private void CargarUltimoTeclado()
        {
            string _json = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptRelaciondeDocumentosSalidasyEntradasdeVehiculos imp = new rptRelaciondeDocumentosSalidasyEntradasdeVehiculos();
            // An empty read means nothing has been saved yet, so the defaults below are used.
            if (_json != "")
            {
                imp = (rptRelaciondeDocumentosSalidasyEntradasdeVehiculos)JsonManager.ConvertJsonToObject(typeof(rptRelaciondeDocumentosSalidasyEntradasdeVehiculos), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            }
            else
            {
                imp.FechaInicio = System.DateTime.Now;
                imp.FechaFin = System.DateTime.Now;
                imp.NombreReporte = "VERIFICADOR DE AUDITORIAS EXPRESS DE INVENTARIO FISICO";
                // These defaults cover today's date range and the fixed report title.
                imp.Contenido = 1;
            }

            LayoutRoot_Fuente.DataContext = imp;
        }

        private void Imprimir()
        {
            // The flag is cleared only in the response handler, so repeated triggers while a
            // request is pending are ignored.
            if (_imprimiendo)
                return;

            _imprimiendo = true;

            string filtroDestinos = string.Empty, filtroProveedores = string.Empty;
            IList<object> filtrosObjetos = new List<object>();
            filtrosObjetos.Add(txtFiltroEmpresa);
            filtrosObjetos.Add(txtFiltroSucursal);
            filtrosObjetos.Add(txtFiltroUsuario);
            filtrosObjetos.Add(txtFiltroCategoria);
            filtrosObjetos.Add(txtFiltroCuentadeInventario);
            filtrosObjetos.Add(txtFiltroArticulo);

            ServiciosImpresionGenerica _pimpg = new ServiciosImpresionGenerica();
            // ObtenerFiltros turns the listed filter boxes into filter strings for the
            // "DoctosSalidasEntradas" context for the current user.
            _pimpg.ObtenerFiltros(out filtroDestinos, out filtroProveedores, "DoctosSalidasEntradas", "", "", filtrosObjetos, true, "", "", false, PaginaPrincipal._datosConexion.idUsuario);

            string _nombreReporte = txtNombreReporte.Text.ToUpper();
            string _fechaYRango = "";
            _fechaYRango = _pimpg.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha);
            // The server reads this array by position: the upper-cased report name, the from and
            // to dates as yyyyMMdd, then the filter texts, then filtroDestinos twice, the
            // date-range text, an empty string and "false". Both dates must be set, because .Value
            // throws on null.
            string[] _json = new string[] { _nombreReporte, cfFechaDesde.Fecha.Value.ToString("yyyyMMdd"), cfFechaHasta.Fecha.Value.ToString("yyyyMMdd") , txtFiltroEmpresa.Text, txtFiltroSucursal.Text, txtFiltroCategoria.Text, txtFiltroUsuario.Text, txtFiltroCuentadeInventario.Text, txtFiltroArticulo.Text, filtroDestinos, filtroDestinos, _fechaYRango,"","false"};
            busy_guias.IsBusy = true;
            AjaxRequest _peticion = new AjaxRequest();
            _peticion.Uri = "Inventarios/GenerarImpresiondeVerificadordeAuditoriasExpress";

            Dictionary<string, object> _parametros = new Dictionary<string, object>();

            _parametros.Add("parametrosSL", _json);
            _peticion.Params = _parametros;


            _peticion.AjaxResponse = delegate(object s, System.Net.UploadStringCompletedEventArgs a)
            {
                busy_guias.IsBusy = false;
                // The response content is not read; the viewer is simply opened once the server
                // replies.
                Tools.AbrirVisualizadorReporte(true);
                // Grabar últimos tecleados
                var filtro = this.LayoutRoot_Fuente.DataContext;
                // Whatever is bound to LayoutRoot_Fuente at this point is saved as JSON, so the
                // next load restores it.
                IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(filtro), _nombreArchivoUltimosTecleados);
                _imprimiendo = false;
            };

            _peticion.Request();
        }
    }
}

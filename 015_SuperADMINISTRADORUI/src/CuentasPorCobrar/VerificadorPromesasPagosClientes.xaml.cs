/*
 * Runs the print page for the customer payment-promise verifier. The Loaded handler collapses the
 * parent toolbar, sets the title and help page, wires the company, branch and customer lookups,
 * and subscribes to RequestManager.FormComplete. When that event fires, the three combos are
 * filled, the last values entered are restored from isolated storage into the DataContext, and the
 * report name gets focus. Imprimir, guarded by _imprimiendo, fills defaults for unset combos and
 * collects the filters and dates into one pipe-separated string. It posts that string to the
 * server, and the response callback opens the report viewer and saves the DataContext as JSON.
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
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class VerificadorPromesasPagosClientes : VelleLio.Silverlight.Controls.PaginaBase
    {

        /// <summary>
        /// Isolated-storage key for the JSON of the form's bound object; CargarUltimoTeclado reads
        /// it and every completed print writes it.
        /// </summary>
        private const string _nombreArchivoUltimosTecleados = "ARCHIVO_VERIFICADOR_PAGOSPROGRAMADOR";

        /// <summary>
        /// Set when Imprimir starts and cleared in the response callback, so repeated clicks during
        /// a request are ignored.
        /// </summary>
        private bool _imprimiendo;

        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get { return (VelleLio.Silverlight.Controls.PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this); }
        }

        /// <summary>
        /// Used by Imprimir to pass the connected user's id to ObtenerFiltros.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal PaginaPrincipal
        {
            get { return (SuperADMINISTRADOR.UI.Home.Principal)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this); }
        }

        public VerificadorPromesasPagosClientes()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(VerificadorChequesPosfechados_Loaded);
        }

        void VerificadorChequesPosfechados_Loaded(object sender, RoutedEventArgs e)
        {

            PaginaBase.CajaTotalRegistros.Visibility = Visibility.Collapsed;
            // Printing is reached through the page's own btnImprimir_onClick, because the toolbar
            // below is collapsed.
            PaginaBase.btnImprimir_onClick += (s, a) => Imprimir();
            PaginaBase.Titulo = "Impresión";
            PaginaBase.ObtenerBarraBotones().Visibility = System.Windows.Visibility.Collapsed;

            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            this.txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), this.txtFiltroEmpresa, true, null, "Clave");
            };

            this.txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), this.txtFiltroSucursal, true, null, "Clave");
            };

            this.txtCliente.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Cliente), this.txtCliente, true, null, "Clave");
            };


            // Combos and restored values wait for this event instead of being set here.
            PaginaBase.RequestManager.FormComplete += RequestManager_FormComplete;

            PaginaBase.AyudaPagina = "Ayuda03-22-2CuentasPorCobrar-VerificadorPromesasPago.htm";

        }

        //Una vez que se cargó la forma (pagina)
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Combos are filled before the DataContext is replaced by the default or restored
            // object.
            cargarCombos();
            CargarUltimoTeclado();
            this.txtNombreReporte.Foco(1);
        }

        /// <summary>
        /// Any non-empty stored text replaces the new object with the deserialized one. Defaults
        /// are set only when nothing is stored.
        /// </summary>
        private void CargarUltimoTeclado()
        {

            string texto = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);

            rptDiarioEntregas reporte = new rptDiarioEntregas();

            if (texto != "")
            {
                reporte = (rptDiarioEntregas)JsonManager.ConvertJsonToObject(typeof(rptDiarioEntregas), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados)); ;

            }
            else
            {
                // Both dates default to the current moment; these defaults apply only on a first
                // visit or after the stored file is empty.
                reporte.FechaInicio = DateTime.Now;
                reporte.FechaFin = DateTime.Now;
                reporte.NombreReporte = "VERIFICADOR DE PROMESAS DE PAGOS";
                reporte.Contenido = 1;
                reporte.OrdenadoUno = 1;
                reporte.OrdenadoDos = 1;

            }

            this.LayoutRoot_Fuente.DataContext = reporte;

        }

        private void cargarCombos()
        {

            //Se cargan los combos

            VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica respuestaOrdenadoPrimeroPor = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();

            // cboOrdenadoPrimeroPor gets a single entry, and its selection is not part of the
            // parameters Imprimir sends.
            respuestaOrdenadoPrimeroPor.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 1, Clave = "Folio - Fecha aplicación", Nombre = "Folio - Fecha aplicación", ClaveNombre = "Folio - Fecha aplicación" });

            cboOrdenadoPrimeroPor.ItemsSource = respuestaOrdenadoPrimeroPor;

            VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica respuestaOrdenadoDespuesPor = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();

            // Id 1, "Ninguno", is also the fallback Imprimir applies when nothing is selected
            // here.
            respuestaOrdenadoDespuesPor.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 1, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            respuestaOrdenadoDespuesPor.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 2, Clave = "Cliente", Nombre = "Cliente", ClaveNombre = "Cliente" });

            this.cboOrdenadoDespuesPor.ItemsSource = respuestaOrdenadoDespuesPor;

            VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica respuestaContenido = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();

            // Id 2, "A totales", is the fallback Imprimir applies when nothing is selected, while
            // the stored defaults set Contenido to 1, "A detalle".
            respuestaContenido.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 1, Clave = "A detalle", Nombre = "A detalle", ClaveNombre = "A detalle" });
            respuestaContenido.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 2, Clave = "A totales", Nombre = "A totales", ClaveNombre = "A totales" });

            this.cboContenido.ItemsSource = respuestaContenido;

        }

        private void Imprimir()
        {
            if (_imprimiendo)
            {
                return;
            }

            _imprimiendo = true;

            // An Id of 0 means no selection, so both combos get a default before their Ids are
            // read into the parameters.
            if (this.cboContenido.SelectedId == 0)
            {
                this.cboContenido.SelectedId = 2;
            }

            if (this.cboOrdenadoDespuesPor.SelectedId == 0)
            {
                this.cboOrdenadoDespuesPor.SelectedId = 1;
            }

            string filtrosHuman = String.Empty;
            string filtrosMachine = String.Empty;

            //Cambia variable a tipo lista
            IList<object> obj = new List<object>();
            // These five lookup boxes feed ObtenerFiltros; their order is the order in which they
            // are handed over.
            obj.Add(txtFiltroEmpresa);
            obj.Add(txtFiltroSucursal);
            obj.Add(txtCliente);
            obj.Add(txtFolio);
            obj.Add(txtVendedor);

            SuperADMINISTRADOR.UI.ViewModels.ServiciosImpresionGenerica imp = new SuperADMINISTRADOR.UI.ViewModels.ServiciosImpresionGenerica();

            // The first out argument receives what is later sent as filtrosHuman. The user id from
            // PaginaPrincipal is passed along with the boxes.
            imp.ObtenerFiltros(out filtrosHuman, out filtrosMachine, "PagosProgramadosCliente", "",
                                               "", obj, true,
                                               "","",false, PaginaPrincipal._datosConexion.idUsuario,
                                               "",false,false,false);

            //Orden de aplicación
            string ordenAplicacion;
            ordenAplicacion = this.cboOrdenadoDespuesPor.SelectedId.ToString();

            //Rango de fecha
            string rango = imp.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0, false);

            // Eight pipe-separated fields in fixed order: name, start date, end date, order Id,
            // filters, tipo Id, range text, contenido Id. For example, a name "X" with order Id 1
            // and contenido Id 2 starts "X|", then has two yyyyMMdd dates, then "|1|", and ends in
            // "|2". Fecha.Value throws if a date is empty.
            string parametros = string.Format("{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}", this.txtNombreReporte.Text,
                                                        this.cfFechaDesde.Fecha.Value.ToString("yyyyMMdd"),
                                                        this.cfFechaHasta.Fecha.Value.ToString("yyyyMMdd"), ordenAplicacion, filtrosHuman,
                                                        cboTipo.SelectedId, rango, cboContenido.SelectedId);

            busy_cheques_ver.IsBusy = true;

            new AjaxRequest()
            {
                Uri = "CuentasPorCobrar/GuardarParametrosPromesasPagoCliente",
                Params = new Dictionary<string, object>() 
                {                    
                    {"parametros",parametros}
                },
                AjaxResponse = (s, a) =>
                {
                    busy_cheques_ver.IsBusy = false;

                    VelleLio.Silverlight.Base.Tools.AbrirVisualizadorReporte(true);

                    // The guard is released only here, in the response callback.
                    _imprimiendo = false;

                    // The whole bound object is saved, so CargarUltimoTeclado can restore every
                    // bound field on the next visit.
                    object obj1 = this.LayoutRoot_Fuente.DataContext;

                    VelleLio.Silverlight.Base.IsolatedStorage.GrabarArchivo(VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(obj1), _nombreArchivoUltimosTecleados);
                }
            }.Request();
        }
    }
}

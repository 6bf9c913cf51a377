/*
 * Report page that sends the filter object bound to LayoutRoot_Fuente, as Base64-encoded JSON, to
 * Contabilidad/ObtenerControlGlobal and opens the report viewer on success. Setup waits for the
 * accounting-years call. Only when it returns is Print wired, the toolbar reduced to that button,
 * and the last-used filters restored. Printing starts from the toolbar or from moving forward past
 * the year field. _imprimiendo keeps one request in flight, and filters are saved back after each
 * success.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Contabilidad.Reportes
{
    /*REPORTE*/
    public partial class ControlGlobal : VelleLio.Silverlight.Controls.PaginaBase
    {
        #region Campos
        /*NECESARIOS POUR EL JUEGO DE REPORTE*/
        string _nombreArchivoUltimosTecleados = "contabilidad_control_global.txt";
        /// <summary>
        /// _imprimiendo is true from request start until its response or error; _loaded stops the
        /// Loaded setup from running twice.
        /// </summary>
        bool _imprimiendo, _loaded;
        ListaConsultaGenerica _listAnios;
        /// <summary>
        /// Passed to ServiciosCapturaPoliza to read the last-used filter record.
        /// </summary>
        SuperADMINISTRADOR.UI.Home.Principal _principal;
        #endregion

        #region Constructores
        public ControlGlobal(SuperADMINISTRADOR.UI.Home.Principal principal)
        {
            InitializeComponent();
            base.Loaded += new RoutedEventHandler(ControlGlobal_Loaded);
            _imprimiendo = false;
            _principal = principal;

            // One instance serves every key press, since the lambda captures it.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true);
            };

            txtFiltroAnio.ControlSiguiente = txtNombreReporte;
            // Moving forward from the year field launches the report, the same as the Print
            // button.
            txtFiltroAnio.OnControlAdelante += (s, a) => MetodoImprimir();
        }
        #endregion

        #region Eventos de pantalla base
        void ControlGlobal_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                // All setup runs inside this callback, so Print is not hooked up until the years
                // arrive, and _loaded is only set here, so a second Loaded before then issues the
                // call again.
                ServiciosCapturaPoliza.ObtenerAniosContabilidad((rs, ra) =>
                {
                    _listAnios = (ListaConsultaGenerica)rs;
                    PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                    PaginaBase.EsCatalogo = false;
                    PaginaBase.Titulo = "CONTROL GLOBAL";
                    PaginaBase.AyudaPagina = "Ayuda08-23Contabilidad-ControlGlobal.htm";
                    PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();
                    PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Imprimir, true);

                    ctrlPredefinidoImp.NombrePantalla = "ControlGlobal";
                    ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                    ctrlPredefinidoImp.TipoUI = typeof(rptControlGloablUI);

                    CargarUltimosTecleados();

                    txtNombreReporte.Text = "CONTROL GLOBAL";
                    txtNombreReporte.Foco(150);
                    _loaded = true;
                });
            }
        }
        #endregion

        #region Propiedades
        public SuperADMINISTRADOR.UI.Home.Principal Principal
        {
            get { return _principal; }
            set { _principal = value; }
        }

        VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            // Looked up on every access by passing this control to
            // AdministradorPersistencia.ObtenerPadre; nothing is cached.
            get { return (VelleLio.Silverlight.Controls.PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }
        #endregion

        #region Eventos recuperar y grabar tecleados
        void GuardarUltimaFechaTecleada()
        {
            // Skipped when the company filter is empty, so a blank filter never overwrites the
            // saved one; otherwise the stored record is read, only Empresa is replaced, and the
            // rest is saved unchanged.
            if (!String.IsNullOrEmpty(txtFiltroEmpresa.Text))
            {
                rptContabilidadUltimaFechaUI recupera = ServiciosCapturaPoliza.ObtenerUltimaFechaTecleada(_principal);

                recupera.Empresa = txtFiltroEmpresa.Text;
                ServiciosCapturaPoliza.GuardarUltimaFechaTecleada(recupera);
            }
        }

        void CargarUltimosTecleados()
        {
            string cadena = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            // A default report object is bound first, so the form keeps a DataContext when the
            // file is blank or the conversion returns null.
            rptControlGloablUI rpt = new rptControlGloablUI { NombreReportes = "ControlGlobal" };
            LayoutRoot_Fuente.DataContext = rpt;
            if (cadena.Trim() != "")
            {
                rpt = (rptControlGloablUI)JsonManager.ConvertJsonToObject(typeof(rptControlGloablUI), cadena);
                if (rpt != null)
                {
                    LayoutRoot_Fuente.DataContext = rpt;
                }
            }
            rptContabilidadUltimaFechaUI fechas = ServiciosCapturaPoliza.ObtenerUltimaFechaTecleada(_principal);
            txtFiltroEmpresa.Text = fechas.Empresa;
        }
        #endregion

        #region Eventos Pagina

        #region Metodos
        void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {
            if (cbo.ItemsSource == null)
            {
                // The items list is created on first use and later calls append to it; Clave and
                // ClaveNombre both get the name.
                cbo.ItemsSource = new ListaConsultaGenerica();
            }
            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica { Id = Convert.ToInt32(id), Clave = nombre, ClaveNombre = nombre });
        }

        #endregion

        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            MetodoImprimir();
        }

        void MetodoImprimir()
        {
            // Both the flag and Tools.ValidarControles must pass, so a second call while a request
            // runs, such as Enter in the year field just after clicking Print, is ignored.
            if (_imprimiendo == false && Tools.ValidarControles(busy_balance))
            {
                _imprimiendo = true;

                // Parameters come from the form's DataContext, converted to JSON and then
                // Base64-encoded into objParametros.
                rptControlGloablUI _rpt = (rptControlGloablUI)LayoutRoot_Fuente.DataContext;
                string archivo = JsonManager.ConvertObjectToJSON(_rpt);
                archivo = Security.Base64Encode(archivo);
                busy_balance.IsBusy = true;
                var r = new AjaxRequest
                {
                    Uri = "Contabilidad/ObtenerControlGlobal",
                    Params = new Dictionary<string, object>
                                {
                                    { "objParametros", archivo }
                                }  
                };
                // On error only the flag is cleared, allowing another attempt.
                r.AjaxResponseError += (s, a) =>                                                        {
                                    _imprimiendo = false;
                                };
                r.AjaxResponse += new UploadStringCompletedEventHandler((s, a) =>
                {
                    _imprimiendo = false;
                    busy_balance.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);
                    // Filters persist only after success: the JSON goes to the isolated-storage
                    // file that CargarUltimosTecleados reads, and the company goes to the
                    // last-date record.
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_rpt), _nombreArchivoUltimosTecleados);
                    GuardarUltimaFechaTecleada();
                });
                r.Request();
            }
        }
        #endregion
    }
}

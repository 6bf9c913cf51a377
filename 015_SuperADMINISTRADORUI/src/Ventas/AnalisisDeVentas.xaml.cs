/*
 * Collects a cutoff date, report name, company and client filters, excluded articles and one
 * optional grouping choice, then sends them as JSON to the server and opens the report viewer. The
 * Loaded handler runs once. It wires the print button and the key-driven searches, and it restores
 * the last saved form values from isolated storage into LayoutRoot_Fuente's DataContext. The print
 * handler reads the controls and posts the parameters. When the server answers, it saves that same
 * DataContext back to the file, so the next visit starts from those values.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;

using SuperADMINISTRADOR.UI.Core;
using System.Collections.Generic;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Servicios;
using System.Windows.Input;
using VelleLio.Silverlight.Base;


namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class AnalisisDeVentas : VelleLio.Silverlight.Controls.PaginaBase
    {
        #region Propiedades

        /// <summary>
        /// Guards AnalisisVentas_Loaded, because Loaded can fire again when the page re-enters the
        /// visual tree; without it the print and search handlers would be attached twice and one
        /// click would print twice.
        /// </summary>
        bool _loaded = false;
        private int _idEmpresa = 0;
        private int _idSucursal = 0;

        /// <summary>
        /// Resolved on every access through ObtenerPadre starting from this control, with nothing
        /// cached; it is first used in the Loaded handler.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get { return (VelleLio.Silverlight.Controls.PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this); }
        }
        /// <summary>
        /// Isolated-storage file that CargarUltimosTecleados reads and the print response rewrites;
        /// both sides must use this same name for values to carry over between visits.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "analisisventas1.txt";
        #endregion

        #region Constructor
        public AnalisisDeVentas(int idEmpresa, int idSucursal)
        {
            InitializeComponent();
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;

            this.Loaded += new System.Windows.RoutedEventHandler(AnalisisVentas_Loaded);
            // All three grouping boxes share checkTipoReporte, which clears the other two so a
            // click leaves at most one of them checked.
            chkGrupo.Click += (s, a) => { checkTipoReporte(s as VelleLio.Silverlight.Controls.CajaCheck); };
            chkLinea.Click += (s, a) => { checkTipoReporte(s as VelleLio.Silverlight.Controls.CajaCheck); };
            chkVendedor.Click += (s, a) => { checkTipoReporte(s as VelleLio.Silverlight.Controls.CajaCheck); };
        }

        #endregion

        #region Eventos PaginaBase_BarraBotones

        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            // An empty date stops here with nothing sent, and focus returns to the date box once
            // the alert is accepted.
            if (string.IsNullOrEmpty(txtFecha.Text))
            {
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de indicar una fecha.", enumTipoAlerta.Informativa, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    txtFecha.Foco(0);
                }, "");
                return;
            }

            string s_where = string.Empty;
            string str_rangoFechas = string.Empty;

            IList<object> objCtrlFiltro = new List<object>();
            objCtrlFiltro.Add(txtFiltroEmpresa);
            ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();
            // Fills s_where from the company filter box; the date-range output is not passed on,
            // since RangoFechas is sent empty below.
            sig.ObtenerFiltros(out s_where, out str_rangoFechas, "HM", "", "", objCtrlFiltro, true);

            rptAnalisisVentaDiaUI objParametros = new rptAnalisisVentaDiaUI();
            // Ids go as zero; the company restriction travels in StrWhere, built from
            // txtFiltroEmpresa above.
            objParametros.IdEmpresa = 0;
            objParametros.IdSucursal = 0;
            // The range runs from day 1 of the picked month to the picked day itself: picking day
            // 17 sends day 1 through day 17 of that same month and year.
            objParametros.FechaInicio = new DateTime(txtFecha.Fecha.Value.Year, txtFecha.Fecha.Value.Month, 1);
            objParametros.FechaFin = new DateTime(txtFecha.Fecha.Value.Year, txtFecha.Fecha.Value.Month, txtFecha.Fecha.Value.Day);
            objParametros.StrWhere = s_where;
            objParametros.NombreReporte = txtNombreReporte.Text;
            objParametros.RangoFechas = "";
            objParametros.ExcluirClientes = txtFiltroCliente.Text;
            objParametros.TipoReporte = enumTipoReporteAnalisisVentaDia.DESGLOSADO;
            objParametros.EsSubtotales = chkSubtotales.IsChecked;
            objParametros.ImprimirMN = chkImprimirMN.IsChecked;
            objParametros.ExcluirArticulos = txtArticulos.Text;

            // Same object, not a copy: the string dates and report type set through objParametros2
            // also land on objParametros.
            rptAnalisisVentaDiaUI objParametros2 = objParametros;
            // With yyyyMMdd, day 5 of month 3 becomes the four year digits followed by 0305.
            objParametros2.FechaInicioString = objParametros2.FechaInicio.ToString("yyyyMMdd");
            objParametros2.FechaFinString = objParametros2.FechaFin.ToString("yyyyMMdd");

            // DESGLOSADO stays unless a grouping box is checked; the checks run in this order, so
            // if more than one were checked the last one, VENDEDOR, would win.
            if (chkGrupo.IsChecked)            {
                objParametros2.TipoReporte = enumTipoReporteAnalisisVentaDia.GRUPO;
            }
            if (chkLinea.IsChecked)            {
                objParametros2.TipoReporte = enumTipoReporteAnalisisVentaDia.LINEA;            
            }
             if (chkVendedor.IsChecked)
            {
                objParametros2.TipoReporte = enumTipoReporteAnalisisVentaDia.VENDEDOR;
            }

            // The busy indicator stays on until the response handler clears it.
            busy.IsBusy = true;
            AjaxRequest ajaxRequest = new AjaxRequest();
            ajaxRequest.Uri = "ventas/GuardarParametrosAnalisisVentaDia";
            ajaxRequest.Params = new Dictionary<string, object>();
            ajaxRequest.Params.Add("objParametros", JsonManager.ConvertObjectToJSON( objParametros2));

            // The form's DataContext is saved here, not objParametros2, so the next Loaded
            // restores exactly what the user had on screen.
            ajaxRequest.AjaxResponse += (ss, aa) =>
            {
                Tools.AbrirVisualizadorReporte(true);
                
                rptAnalisisVentas o = (rptAnalisisVentas)LayoutRoot_Fuente.DataContext;
                IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(o), _nombreArchivoUltimosTecleados);

                busy.IsBusy = false;
            };
            ajaxRequest.Request(null);
        }

        #endregion

        #region Eventos Generales

        /// <summary>
        /// Unchecks every grouping box whose Name differs from the clicked one; the clicked box
        /// keeps whatever state the click gave it, so clicking an already checked box leaves none
        /// checked.
        /// </summary>
        private void checkTipoReporte(VelleLio.Silverlight.Controls.CajaCheck chk)
        {
            List<VelleLio.Silverlight.Controls.CajaCheck> lstOpciones = new List<VelleLio.Silverlight.Controls.CajaCheck> 
            {
                chkGrupo,
                chkLinea,
                chkVendedor                      
            };

            foreach (VelleLio.Silverlight.Controls.CajaCheck chkTipo in lstOpciones)
            {
                if (chkTipo.Name != chk.Name)
                {
                    chkTipo.IsChecked = false;
                }
            }           
        }

        /// <summary>
        /// One-time setup. It hooks print on both the page and its button bar, shows only the
        /// Imprimir button and hides the record counter. It also wires the company and client
        /// searches, then restores saved values and focuses the date.
        /// </summary>
        private void AnalisisVentas_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {            
            if (!_loaded)
            {
                _loaded = true;
                ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
                PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                PaginaBase.ObtenerBarraBotones().btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                PaginaBase.AyudaPagina = "Ayuda02-12Ventas-AnalisisVentas.htm";
                PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();
                PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Imprimir, true);
                PaginaBase.Titulo = "Análisis de Ventas al Día";
                PaginaBase.CajaTotalRegistros.Visibility = System.Windows.Visibility.Collapsed;

                txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Empresa), txtFiltroEmpresa, true);
                };

                txtFiltroCliente.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Cliente), txtFiltroCliente, true);
                };
                CargarUltimosTecleados();
                txtFecha.Foco(1000);
            }


        }
        /// <summary>
        /// Binds defaults first, today and the standard report name, so the form has values when
        /// the file is blank or its JSON yields null; a successful parse replaces them.
        /// </summary>
        private void CargarUltimosTecleados()
        {
            string strTeclado = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);

            rptAnalisisVentas objParametros = new rptAnalisisVentas()
            {
                NombreReporte = "ANÁLISIS DE VENTAS",
                Fecha = DateTime.Today
            };
            LayoutRoot_Fuente.DataContext = objParametros;
            if (strTeclado.Trim() != "")
            {
                objParametros = (rptAnalisisVentas)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(rptAnalisisVentas),strTeclado);
                if (objParametros != null)
                {
                    LayoutRoot_Fuente.DataContext = objParametros;
                }
            }
        }
        #endregion
    }
}

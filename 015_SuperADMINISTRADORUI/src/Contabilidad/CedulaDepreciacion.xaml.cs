/*
 * Drives the report page for the fixed-asset depreciation schedule. The user picks a content type,
 * a date, company and branch filters and an asset filter, and the page sends them to the server as
 * one parameter object. On its first load it fills the combos, requests the INPC list, restores
 * the last submitted parameters from isolated storage and the shared last-typed date and company,
 * and then derives the report title. Printing starts from the toolbar button or from moving
 * forward past the asset filter. It collects the filters, asks for confirmation when INPC update
 * is checked, and posts the object. On reply it opens the viewer or shows errors, exposes an Excel
 * link and saves the parameters.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;

using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Servicios;

using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Contabilidad
{
    public partial class CedulaDepreciacion : PaginaBase
    {
        /// <summary>
        /// Set while a report request is pending. MetodoImprimir does nothing while it is true, and
        /// both the response handler and the error handler clear it.
        /// </summary>
        private bool _imprimiendo;
        /// <summary>
        /// Makes the Loaded handler run its setup once, so a later Loaded event does not subscribe
        /// the print button a second time or add duplicate combo items.
        /// </summary>
        private bool _loaded;
        private string _nombreReporteBase;
        private string _nombreReporteBaseAnual;
        private string _nombreReporteBaseSaldo;
        private ListaINPC _listINPC;
        private Home.Principal _principal;

        /// <summary>
        /// Isolated-storage file that holds the last submitted parameters as JSON. It is written
        /// after each response and read in CargarUltimosTecleados.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "contabilidad_cedula_depreciacion.txt";
        /// <summary>
        /// Server-relative path of the last generated Excel file. While it is empty, the Excel
        /// button has nothing to open.
        /// </summary>
        private string _rutaExcel = "";

        public CedulaDepreciacion(Home.Principal principal)
        {
            InitializeComponent();
            _imprimiendo = false;
            _principal = principal;

            _nombreReporteBase = "CÉDULA DE DEPRECIACIÓN ";
            // {0} takes a month name and {1} the year, both filled in ValidarFechas.
            _nombreReporteBaseAnual = "CÉDULA DE DEPRECIACIÓN ANUAL (VIGENTES Y BAJAS) DE ENERO-{0}/{1}";
            _nombreReporteBaseSaldo = "CÉDULA DE SALDO POR DEDUCIR ANUAL (BAJAS) DE ENERO-{0}/{1}";

            // One search helper is shared by the company and branch filter boxes.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            this.Loaded += new RoutedEventHandler(CedulaDepreciacion_Loaded);
          
            this.txtFiltroEmpresa.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Core.Empresa), txtFiltroEmpresa);
            });

            this.txtFiltroSucursal.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Core.Sucursal), txtFiltroSucursal);
            });

            // Both events call the same handler, so the enabled state of the checkboxes follows
            // the order combo however it changes.
            this.cboOrdenadoPrimeroPor.ElementoSeleccionado += new EventHandler((s, a) => { cboOrdenadoPrimeroPor_Cambio(); });
            this.cboOrdenadoPrimeroPor.CambioSelccion += new System.Windows.Controls.SelectionChangedEventHandler((s, a) => { cboOrdenadoPrimeroPor_Cambio(); });

            this.chkEmpresa.ControlSiguiente = this.chkSucursal;
            // Unchecking company also unchecks branch, and checking branch (below) checks company,
            // so branch grouping is never on without company grouping.
            this.chkEmpresa.Click += new EventHandler((s, a) => 
            {
                if(this.chkEmpresa.IsChecked == false)
                    this.chkSucursal.IsChecked = false;
            });
           
            this.chkSucursal.ControlSiguiente = this.txtFiltroEmpresa;
            this.chkSucursal.Click += new EventHandler((s, a) => 
            { 
                if (this.chkSucursal.IsChecked == true)
                    this.chkEmpresa.IsChecked = true;
            });
          
            this.cboContenido.ElementoSeleccionado += new EventHandler((s, a) => { cboContenido_Cambio(); });

            this.txtFecha.FechaSeleccionada += new EventHandler((s, a) => { ValidarFechas(); });

            this.txtFiltroActivoFijo.TipoNivel = enumTipoNivel.Nivel3y4;
            // The asset filter is scoped to the connected company and branch, not to the text in
            // the filter boxes.
            this.txtFiltroActivoFijo.IdEmpresa = this._principal.DatosConexion.idEmpresa;
            this.txtFiltroActivoFijo.IdSucursal = this._principal.DatosConexion.idSucursal;
            this.txtFiltroActivoFijo.ControlSiguiente = this.txtNombreReporte;
            // Moving forward from the asset filter prints, just like the toolbar button.
            this.txtFiltroActivoFijo.AntesControlAdelante += new EventHandler((s, a) => { MetodoImprimir(); });

            // Stays hidden until a response carries an Excel path.
            this.btnExcel.Visibility = System.Windows.Visibility.Collapsed;
            // The press is marked handled so it does not bubble to parent elements; the file opens
            // on release.
            this.btnExcel.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) => { a.Handled = true; });
            this.btnExcel.MouseLeftButtonUp += new MouseButtonEventHandler((s, a) =>
            {
                // Opens the file in a new browser window by evaluating JavaScript with the server
                // root followed by the stored path.
                if (!string.IsNullOrEmpty(_rutaExcel))
                    System.Windows.Browser.HtmlPage.Window.Eval("window.open('" + Tools.ServerUri() + _rutaExcel + "');");
            });

            _rutaExcel="";
        }

        void CedulaDepreciacion_Loaded(object sender, RoutedEventArgs e)
        {
            if (_loaded == false)
            {
                // PaginaBase is resolved as an ancestor of this control, so the print subscription
                // is done here rather than in the constructor.
                this.PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);

                this.PaginaBase.EsCatalogo = false;
                this.PaginaBase.Titulo = _nombreReporteBase;
                this.PaginaBase.AyudaPagina = "Ayuda08-03-3Contabilidad-CedulaDepreciacion.htm";
                // Combos are filled before the saved parameters are bound and the title is
                // computed.
                CargarCombos();
                CargarUltimosTecleados();

                this.txtNombreReporte.Foco(150);

                _loaded = true;
            }
        }

        #region Miembros

        public Home.Principal Principal
        {
            get { return _principal; }
            set { _principal = value; }
        }

        private PaginaBase PaginaBase
        {
            // Looked up again on every access, not cached.
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }

        private void cboContenido_Cambio()
        {
            ValidarFechas();
        }

        /// <summary>
        /// Rebuilds the report title from the content type and the date, then stores the date. It
        /// runs when a date is picked and when the content changes.
        /// </summary>
        private void ValidarFechas()
        {
            // Kept as the title when SelectedId is none of 1–4.
            string nombre = _nombreReporteBase + ObtenerRangoFechas();
            switch (this.cboContenido.SelectedId)
            {
                case 1:
                    nombre = _nombreReporteBase + ObtenerRangoFechas();
                    break;

                case 2:
                    nombre = string.Format(_nombreReporteBaseAnual, Tools.ObtenerMesNombre(txtFecha.Mes, true), this.txtFecha.Anio);
                    break;
                case 3:
                    nombre = "DEDUCCIÓN POR DEPRECIACIÓN FISCAL";
                    break;
                case 4:
                    nombre = string.Format(_nombreReporteBaseSaldo, Tools.ObtenerMesNombre(txtFecha.Mes, true), this.txtFecha.Anio);
                    break;
            }
            txtNombreReporte.Text = nombre;
            // Collapses the repeated month for January. For example, content 4 with month name
            // ENERO gives "…DE ENERO-ENERO/year", which becomes "…DE ENERO/year".
            txtNombreReporte.Text = txtNombreReporte.Text.Replace("ENERO-ENERO", "ENERO");

            GuardarUltimaFechaTecleada();
        }

        private void GuardarUltimaFechaTecleada()
        {
            // Keeps the stored start date and replaces only the end date and the company text. It
            // reads txtFecha.Fecha.Value, so a date must be set.
            rptContabilidadUltimaFechaUI ultimaFecha = ServiciosCapturaPoliza.ObtenerUltimaFechaTecleada(this._principal);
            
            ServiciosCapturaPoliza.GuardarUltimaFechaTecleada(ultimaFecha.FechaInicio, txtFecha.Fecha.Value,this.txtFiltroEmpresa.Text);
          
        }

        private void CargarUltimosTecleados()
        {
            string ult = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            // Defaults are bound first: the current month and year, content 1, order 1, movement
            // type 3 and state 1. They are replaced below only if the saved JSON deserializes to
            // an object.
            rptCedulaDepreciacionUI ultimoTecleado = new rptCedulaDepreciacionUI { NombreReporte = (_nombreReporteBase + ObtenerRangoFechas()), FechaInicio = DateTime.Now.Month, Contenido = 1, Orden = 1, TipoMovimiento = 3, Estado = 1, Anio = DateTime.Now.Year };
            this.LayoutRoot_Fuente.DataContext = ultimoTecleado;

            if (ult.Trim() != "")
            {
                ultimoTecleado = (rptCedulaDepreciacionUI)JsonManager.ConvertJsonToObject(typeof(rptCedulaDepreciacionUI), ult);
                if (ultimoTecleado != null)
                {
                    this.LayoutRoot_Fuente.DataContext = ultimoTecleado;
                }
            }

            // The date and company are then taken from the shared last-typed record, not from the
            // saved file.
            rptContabilidadUltimaFechaUI ultimaFecha = ServiciosCapturaPoliza.ObtenerUltimaFechaTecleada(Principal);
            this.txtFecha.Fecha = ultimaFecha.FechaFin;
            this.txtFiltroEmpresa.Text = ultimaFecha.Empresa;

            // Recomputes the title from the restored date and content.
            cboContenido_Cambio();
        }

        private void CargarCombos()
        {
            // Ids 1–4 are the cases that ValidarFechas switches on; id 1 also opens the
            // CedulaDepreciacionPoliza window after a successful print.
            AgregarItemCombo(this.cboContenido, 1, "Mensual");
            AgregarItemCombo(this.cboContenido, 2, "Anual");
            AgregarItemCombo(this.cboContenido, 3, "Deducción por Depreciación Fiscal");
            AgregarItemCombo(this.cboContenido, 4, "Cédula de saldo por deducir anual (Bajas)");

            // Only id 1 enables the company and branch checkboxes.
            AgregarItemCombo(this.cboOrdenadoPrimeroPor, 1, "Empresa - Sucursal");
            AgregarItemCombo(this.cboOrdenadoPrimeroPor, 2, "Ninguno");

            // The call is asynchronous, so _listINPC stays null until the callback runs.
            ServiciosActivoFijo.ObtenerListaINPC(new EventHandler((s, a) => { this._listINPC = ((ListaINPC)s); }));
        }

        private void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {
            // The list is created on first use, and items keep the order of the calls.
            if (cbo.ItemsSource == null)
                cbo.ItemsSource = new ListaConsultaGenerica();

            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica()
            {
                Id = id,
                Clave = nombre,
                ClaveNombre = nombre
            });
        }

        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            MetodoImprimir();
        }

        private void MetodoImprimir()
        {
            // Proceeds only when no request is pending and the controls inside the busy container
            // pass validation.
            if (_imprimiendo == false && Tools.ValidarControles(this.busy_cedula_depreciacion))
            {
                string strWhere = string.Empty;
                string strWherePlazos = string.Empty;
                string orderBy = string.Empty;
                string orderByPlazos = string.Empty;

                List<object> controles = new List<object>();
                controles.Add(this.txtFiltroEmpresa);
                controles.Add(this.txtFiltroSucursal);
                controles.Add(this.txtFiltroActivoFijo);

                ServiciosImpresionGenerica impresion = new ServiciosImpresionGenerica();
                impresion.ObtenerFiltros(out strWhere, out orderBy, "rptCedulaDepreciacion", "", "", controles, true,
                    "af", "", false, 0, "", false, false, false);

                // Strips the nested prefix so columns use the alias directly, e.g.
                // "af.ActivoFijo.X" becomes "af.X".
                strWhere = strWhere.Replace("af.ActivoFijo.", "af.");
                // The bound parameter object is changed in place, so the values set here also end
                // up in the JSON saved after the response.
                rptCedulaDepreciacionUI _rpt = ((rptCedulaDepreciacionUI)this.LayoutRoot_Fuente.DataContext);

                _rpt.IdEmpresa = this._principal.DatosConexion.idEmpresa;
                _rpt.IdSucursal = this._principal.DatosConexion.idSucursal;
                _rpt.StrWhere = strWhere;
                _rpt.RangoFechas = ObtenerRangoFechas();
                // FechaInicio holds a month number (1–12), not a date.
                _rpt.FechaInicio = txtFecha.Fecha.Value.Month;
                _rpt.Anio = txtFecha.Fecha.Value.Year;
                _rpt.ActualizarINPC = this.chkActualizarINPC.IsChecked;

                // The request is built and sent only inside this callback, which Validaciones
                // invokes either at once or after the user accepts the INPC prompt.
                Validaciones(_rpt, new EventHandler(delegate(object vs, EventArgs va)
                {
                    _imprimiendo = true;
                    this.busy_cedula_depreciacion.IsBusy = true;

                    AjaxRequest ajaxRequest = new AjaxRequest();
                    ajaxRequest.Uri = "Contabilidad/ObtenerCedulaDepreciacion";
                    // The parameters travel under one key as the Base64 of the JSON-serialized
                    // object.
                    ajaxRequest.Params = new Dictionary<string, object> { { "objParametros", Security.Base64Encode(JsonManager.ConvertObjectToJSON(_rpt)) } };

                    ajaxRequest.AjaxResponseError += new EventHandler((s, a) => { _imprimiendo = false; });
                    ajaxRequest.AjaxResponse += (s, a) =>
                    {
                        _imprimiendo = false;
                        this.busy_cedula_depreciacion.IsBusy = false;
                        ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        // An empty ErrorMessage means success.
                        if (string.IsNullOrEmpty(result.ErrorMessage))
                        {
                            Tools.AbrirVisualizadorReporte(true);

                            // Only the monthly schedule opens the CedulaDepreciacionPoliza window,
                            // which receives the same parameters.
                            if (cboContenido.SelectedId == 1) //Mensual
                            {
                                new Contabilidad.CedulaDepreciacionPoliza(_rpt, this._principal).Show();
                            }
                        }
                        else
                        {
                            // The error text is Base64 with parts separated by '|'. At most five
                            // parts are shown, one per line. For example, seven parts show the
                            // first five followed by "...".
                            string[] msg = Security.Base64Decode(result.ErrorMessage).Split('|');
                            string mensaje = "";
                            if (msg.Length > 5)
                            {
                                for (int i = 0; i < 5; i++)
                                {
                                    mensaje += msg[i] + "\r\n";
                                }
                                mensaje += "...";
                            }
                            else
                            {
                                for (int i = 0; i < msg.Length; i++)
                                {
                                    mensaje += msg[i] + "\r\n";
                                }
                            }
                            CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Informacion);
                        }

                        //EXCEL
                        if (!string.IsNullOrEmpty(result.message))
                        {
                            // A non-empty message is the Excel path; storing it lets the button's
                            // release handler open the file.
                            this.btnExcel.Visibility = System.Windows.Visibility.Collapsed;
                            if (!string.IsNullOrEmpty(result.message))
                            {
                                _rutaExcel = result.message;
                                this.btnExcel.Visibility = System.Windows.Visibility.Visible;
                            }
                        }

                        // Runs after both success and error, so the last parameters are kept for
                        // the next visit.
                        VelleLio.Silverlight.Base.IsolatedStorage.GrabarArchivo(VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(_rpt), _nombreArchivoUltimosTecleados);
                        GuardarUltimaFechaTecleada();
                    };
                    ajaxRequest.Request();
                }));
            }
        }

        /// <summary>
        /// Calls back at once unless INPC update is checked. In that case it calls back only when
        /// the user picks Aceptar; on any other answer nothing is sent and _imprimiendo stays
        /// false.
        /// </summary>
        public void Validaciones(rptCedulaDepreciacionUI rpt, EventHandler callback)
        {
            if (chkActualizarINPC.IsChecked)
            {
                CajaAlerta.Mostrar("Selecciono Actualizar listado de INPC, con esta opción reemplazará su listado de INPC por el de VELLELIO, ¿Desea Continuar?", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.AceptarCancelar, new EventHandler((s, a) =>
                {
                    if ((enumTipoBotonAlerta)s == enumTipoBotonAlerta.Aceptar)
                    {
                        callback.Invoke(null, new EventArgs());
                    }
                }));
            }
            else callback.Invoke(null, new EventArgs());
        }

        private string ObtenerRangoFechas()
        {
            // Produces "DE <month name> DEL <year>" from the date control.
            string rangoFechas = string.Format("DE {0} DEL {1}", Tools.ObtenerMesNombre(txtFecha.Mes, true), txtFecha.Anio);
            return rangoFechas;
        }

        private void cboOrdenadoPrimeroPor_Cambio()
        {
            // Both checkboxes are enabled only while id 1 ("Empresa - Sucursal") is selected.
            this.chkEmpresa.IsEnabled = cboOrdenadoPrimeroPor.SelectedId == 1;
            this.chkSucursal.IsEnabled = cboOrdenadoPrimeroPor.SelectedId == 1;
        }
       #endregion
    }
}

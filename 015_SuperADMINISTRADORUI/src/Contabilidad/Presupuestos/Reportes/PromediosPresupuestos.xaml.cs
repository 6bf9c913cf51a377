/*
 * Collects filters for the budget averages report (company, branch and account filters, month and
 * year, report name), sends them to the server and opens the report viewer when the request
 * succeeds. The constructor only wires handlers and focus order. The Loaded handler runs once to
 * configure the parent page, fill the combos and restore the last-used parameters from isolated
 * storage into LayoutRoot_Fuente.DataContext. MetodoImprimir reads that DataContext object, adds
 * the filter string and month/year, and posts it as Base64-encoded JSON. On success it saves that
 * object and the selected date so the next load can restore them.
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
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Contabilidad.Presupuestos.Reportes
{
    public partial class PromediosPresupuestos : PaginaBase
    {

        #region (+) Atributos

        /// <summary>
        /// Isolated-storage file holding the last report parameters as JSON; CargarUltimosTecleados
        /// reads it and a successful request rewrites it.
        /// </summary>
        string _nombreArchivoUltimosTecleados  = "contabilidad_promedios_presupuestos.txt";
        /// <summary>
        /// Isolated-storage file holding an rptContabilidadUltimaFechaUI as JSON; only its
        /// FechaInicio is read back, into ctrlMes.
        /// </summary>
        string _nombreArchivoUltimosTecleadosContabilidad  = "contabilidad_ultima_fecha.txt";
        /// <summary>
        /// Set when a request is sent and cleared by either the error or the success handler, so a
        /// second print cannot start while one is pending.
        /// </summary>
        bool _imprimiendo;
        /// <summary>
        /// Loaded can fire more than once, so this flag keeps setup and the print-button
        /// subscription from repeating.
        /// </summary>
        bool _loaded;
        Principal _principal;

        #endregion

        #region (-) Constructores

        public PromediosPresupuestos( Principal principal, bool esBalance = true)
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(this.PromediosPresupuestos_Loaded);
           
            _imprimiendo = false;
            _principal = principal;

            // One search helper serves both filter boxes; each key press is filtered against the
            // entity type of its own box.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true);
            };
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true);
            };

            cboOrdenadoPrimeroPor.ElementoSeleccionado += (s, a) =>
            {
                cboOrdenadoPrimeroPor_Cambio();
            };

            cboOrdenadoPrimeroPor.CambioSelccion +=  (s, a) =>
            {
                cboOrdenadoPrimeroPor_Cambio();
            };

            chkEmpresa.ControlSiguiente = chkSucursal;
            chkSucursal.ControlSiguiente = txtFiltroEmpresa;

            // These two handlers keep the rule that the branch box is checked only if the company
            // box is: unchecking company clears branch, and checking branch checks company.
            chkEmpresa.Click += (s, a) =>
            {
                if (!chkEmpresa.IsChecked)
                    chkSucursal.IsChecked = false;
            };

            chkSucursal.Click += (s, a) =>
            {
                if (chkSucursal.IsChecked)
                    chkEmpresa.IsChecked = true;
            };

            cboContenido.ElementoSeleccionado += (s,a ) =>
            {
                cboContenido_Cambio();
            };

            // Account lookups are limited to the connection's current company and branch.
            txtFiltroCuentas.TipoNivel = enumTipoNivel.Setimo;
            txtFiltroCuentas.IdEmpresa = _principal.DatosConexion.idEmpresa;
            txtFiltroCuentas.IdSucursal = _principal.DatosConexion.idSucursal;

            txtFiltroCuentas.ControlSiguiente = txtNombreReporte;

            // Moving forward out of the account filter starts printing, so the keyboard path ends
            // by running the report.
            txtFiltroCuentas.AntesControlAdelante += (s, a) =>
            {
                MetodoImprimir();
            };

            txtNombreReporte.ControlSiguiente = ctrlMes;
            txtNombreReporte.OnControlAdelante += (s, a) =>
            {
                ctrlMes.Focus();
            };

            ctrlMes.ControlAnterior = txtNombreReporte;
            ctrlMes.OnControlAtras += (s, a) =>
            {
                txtNombreReporte.Focus();
            };

            ctrlMes.ControlSiguiente = cboContenido;
            ctrlMes.OnControlAdelante += (s, a) =>
            {
                cboContenido.Focus();
            };
        }

        #endregion
        #region (+) Propiedades

        public Principal Principal
        {
            get { return _principal; }
            set { _principal = value; }
        }

        /// <summary>
        /// Looks up the enclosing PaginaBase through AdministradorPersistencia.ObtenerPadre on each
        /// access, so it is only usable once the control is in the page tree.
        /// </summary>
        PaginaBase PaginaBase
        {
            get 
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }
        }

        #endregion

        #region (+) Eventos

        private void PromediosPresupuestos_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                // Subscribed inside the _loaded guard; without it, each extra Loaded event would
                // add another handler and print the report several times.
                this.PaginaBase.btnImprimir_onClick += (s, a) =>
                {
                    this.MetodoImprimir();
                };

                PaginaBase.EsCatalogo = false;
                PaginaBase.Titulo = "PROMEDIOS DEL EJERCICIO PARA PRESUPUESTOS";
                PaginaBase.AyudaPagina = "";
                // All toolbar buttons are hidden, and printing is reached through
                // btnImprimir_onClick or the keyboard path instead.
                PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();

                ctrlPredefinidoImp.NombrePantalla = "PromediosPresupuestos";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(rptPromediosPresupuestosUI);

                // CargarUltimosTecleados sets LayoutRoot_Fuente.DataContext, which MetodoImprimir
                // later casts to rptPromediosPresupuestosUI. This call must therefore run before
                // any print.
                CargarCombos();
                CargarUltimosTecleados();

                this.txtNombreReporte.Text = "PROMEDIOS DEL EJERCICIO PARA PRESUPUESTOS";
                this.txtNombreReporte.Foco(150);
                
                _loaded = true;

                PaginaBase.AyudaPagina = "Ayuda08-21-2Contabilidad-PromedioEjercicioPresupuestos.htm";
            }
        }

        private void MetodoImprimir()
        {
            // Both checks must pass: no request may be pending and the controls inside the busy
            // indicator must validate.
            if (!_imprimiendo && VelleLio.Silverlight.Base.Tools.ValidarControles(busy_promedios_presupuestos))
            {
                _imprimiendo = true;
                string filtro = string.Empty;
                string nombreReporte = string.Empty;
                string filtroExcel = string.Empty;
                string nombreCampos = string.Empty;

                List<object> objDataContexts = new List<object>();
                objDataContexts.Add(txtFiltroEmpresa);
                objDataContexts.Add(txtFiltroSucursal);
                objDataContexts.Add(txtFiltroCuentas);

                ServiciosImpresionGenerica service = new ServiciosImpresionGenerica();
                // Builds a filter string from the three filter controls held in objDataContexts.
                service.ObtenerFiltros(out filtro, out nombreReporte, "rptPromediosPresupuestos", "", "", objDataContexts, true, "smcp");

                // Apart from the three values set below, the parameters come from whatever the UI
                // has bound into this object.
                rptPromediosPresupuestosUI _rpt = (rptPromediosPresupuestosUI)LayoutRoot_Fuente.DataContext;
                _rpt.StrWhere = filtro;
                _rpt.Mes = ctrlMes.Mes;
                _rpt.Anio = ctrlMes.Anio;

                busy_promedios_presupuestos.IsBusy = true;

                //execute service
                AjaxRequest _aReq = new AjaxRequest();
                _aReq.Uri = "Contabilidad/ObtenerPromediosPresupuestos";
                // The parameter object is serialized to JSON and then Base64-encoded into a single
                // request parameter.
                _aReq.Params = new Dictionary<string, object>
                {
                    { "objParametros", Security.Base64Encode(JsonManager.ConvertObjectToJSON(_rpt)) }
                };
                _aReq.AjaxResponseError += (s, a) =>
                {
                    _imprimiendo = false;
                    busy_promedios_presupuestos.IsBusy = false;
                };
                // On success the viewer opens and the whole parameter object is stored, including
                // StrWhere and Mes/Anio. The date is then stored as well.
                _aReq.AjaxResponse += (s, a) =>
                {
                    _imprimiendo = false;
                    busy_promedios_presupuestos.IsBusy = false;
                    VelleLio.Silverlight.Base.Tools.AbrirVisualizadorReporte(true);
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_rpt), _nombreArchivoUltimosTecleados);
                    GuardarUltimaFechaTecleada();
                };
                _aReq.Request();

            }
        }

        private void cboOrdenadoPrimeroPor_Cambio()
        {
            // Both checkboxes are enabled only for "Empresa - Sucursal" (id 1). Choosing "Ninguno"
            // (id 2) disables them but leaves their checked state as it was.
            chkEmpresa.IsEnabled = cboOrdenadoPrimeroPor.SelectedId == 1;
            chkSucursal.IsEnabled = cboOrdenadoPrimeroPor.SelectedId == 1;
        }

        void cboContenido_Cambio()
        {

        }

        void ValidarFechas()
        {

        }

        #endregion

        #region (-) Metodos

        void CargarCombos()
        {
            AgregarItemCombo(cboContenido, 1, "Completo");
            
            AgregarItemCombo(cboOrdenadoPrimeroPor, 1, "Empresa - Sucursal");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 2, "Ninguno");
        }

        void CargarUltimosTecleados()
        {
            string queryString = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);

            // Defaults are assigned first, so the DataContext is set even when the file is empty
            // or deserialization returns null. With no saved file, the values are the current
            // month and year, Contenido 1 and Orden 1.
            rptPromediosPresupuestosUI rptUI = new rptPromediosPresupuestosUI
            {
                NombreReporte = "PROMEDIOS DEL EJERCICIO PARA PRESUPUESTOS",
                Mes = DateTime.Now.Month,
                Anio = DateTime.Now.Year,
                Contenido = 1,
                Orden = 1
            };
            LayoutRoot_Fuente.DataContext = rptUI;

            if (queryString.Trim() != "")
            {
                rptUI = (rptPromediosPresupuestosUI)JsonManager.ConvertJsonToObject(typeof(rptPromediosPresupuestosUI), queryString);
                if (rptUI != null)
                {
                    LayoutRoot_Fuente.DataContext = rptUI;
                }
            }

            rptContabilidadUltimaFechaUI rptFechaUI = new rptContabilidadUltimaFechaUI
            {
                FechaInicio = DateTime.Now,
                FechaFin = DateTime.Now
            };
            
            // The saved date is applied after the report parameters, so ctrlMes ends up with the
            // stored FechaInicio whenever that file can be read.
            string queryStringFecha = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleadosContabilidad);
            if (queryStringFecha.Trim() != "")
            {
                rptFechaUI = (rptContabilidadUltimaFechaUI)JsonManager.ConvertJsonToObject(typeof(rptContabilidadUltimaFechaUI), queryStringFecha);
                if (rptFechaUI != null)
                {
                    ctrlMes.Fecha = rptFechaUI.FechaInicio;
                }

            }

            cboContenido_Cambio();
        }

        /// <summary>
        /// The list is created on first use and items are appended without a duplicate check, so
        /// calling CargarCombos twice would repeat entries.
        /// </summary>
        void AgregarItemCombo(VelleLio.Silverlight.Controls.ComboText cbo, int id, string nombre)
        {
            if (cbo.ItemsSource == null)
                cbo.ItemsSource = new ListaConsultaGenerica();
            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica
            {
                Id = id,
                Clave = nombre,
                ClaveNombre = nombre
            });
        }

        void GuardarUltimaFechaTecleada()
        {
            // Id 1 is "Completo", the only item CargarCombos adds to cboContenido. Both dates are
            // stored as the month control's single date.
            if (cboContenido.SelectedId == 1) //Completo
            {
                rptContabilidadUltimaFechaUI rptFechaUI = new rptContabilidadUltimaFechaUI
                {
                    FechaInicio = ctrlMes.Fecha.Value,
                    FechaFin = ctrlMes.Fecha.Value
                };

                IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(rptFechaUI), _nombreArchivoUltimosTecleadosContabilidad);
            }
        }

        #endregion

    }
}

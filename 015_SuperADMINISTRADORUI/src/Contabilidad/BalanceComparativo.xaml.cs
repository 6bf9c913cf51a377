/*
 * Drives a page that gathers options for a comparative financial-position report and sends them to
 * the server. The constructor wires control events. The Loaded handler runs its setup once: it
 * fills the month and option combos, then restores saved report options and last-typed dates from
 * isolated storage into a report object bound to LayoutRoot_Fuente. Picking a month writes a date
 * record and rebuilds the report name. Printing can start from the page's print button or from
 * moving forward out of the account or center filters; it builds a filter string, posts the bound
 * object as JSON, and saves it again once the request succeeds.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Net;

using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Base.Helpers;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Contabilidad
{
    public partial class BalanceComparativo : VelleLio.Silverlight.Controls.PaginaBase
    {
        #region Atributos

        /// <summary>
        /// True while a report request is pending; MetodoImprimir checks it so repeated triggers
        /// don't send a second request, and both the success and error callbacks reset it.
        /// </summary>
        bool _imprimiendo = false;
        /// <summary>
        /// Guards the Loaded setup so it runs once, since Loaded can fire again when the page
        /// re-enters the visual tree.
        /// </summary>
        bool _loaded = false;
        Home.Principal _principal;
        /// <summary>
        /// Isolated-storage file holding the full JSON-serialized report options from the last
        /// successful print.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "contabilidad_balance_comparativo.txt";

        /// <summary>
        /// Separate file holding only a start/end date record; it is written when a month is picked
        /// and after each print, and read at load to restore the month pickers and year boxes.
        /// </summary>
        string _nombreArchivoUltimosTecleadosContabilidad = "contabilidad_ultima_fecha.txt";
        /// <summary>
        /// The report name is this text followed by the result of ObtenerRangoFechas.
        /// </summary>
        string _tituloBase = "ESTADO DE POSICIÓN FINANCIERA COMPARATIVO ";

        #endregion Atributos

        #region Constructores

        public BalanceComparativo(Home.Principal principal)
        {
            InitializeComponent();
            // Setup that needs the hosting PaginaBase waits for Loaded, because that page is found
            // by searching the control's ancestors.
            this.Loaded += new RoutedEventHandler(BalanceComparativo_Loaded);
            _imprimiendo = false;

            _principal = principal;

            // One search helper serves both filter boxes; each key press passes the key, the
            // entity type to search and the box itself.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtFiltroEmpresa.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true);
            };
            txtFiltroSucursal.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true);
            };

            // Both selection events go to the same handler, so the checkbox enabling stays in step
            // however the option is chosen.
            cboOrdenadoPrimeroPor.ElementoSeleccionado += delegate(object s, EventArgs a)
            {
                cboOrdenadoPrimeroPor_Cambio();
            };

            cboOrdenadoPrimeroPor.CambioSelccion += delegate(object s, SelectionChangedEventArgs a)
            {
                cboOrdenadoPrimeroPor_Cambio();
            };

            // Sets the order in which focus moves on: company checkbox, branch checkbox, company
            // filter.
            chkEmpresa.ControlSiguiente = chkSucursal;
            chkSucursal.ControlSiguiente = txtFiltroEmpresa;

            // These two handlers keep the rule that the branch box is never checked without the
            // company box: unchecking company clears branch, and checking branch checks company.
            chkEmpresa.Click += delegate(object s, EventArgs a)
            {
                if (!chkEmpresa.IsChecked)
                    chkSucursal.IsChecked = false;
            };
            chkSucursal.Click += delegate(object s, EventArgs a)
            {
                if (chkSucursal.IsChecked)
                    chkEmpresa.IsChecked = true;
            };

            cboContenido.ElementoSeleccionado += delegate(object s, EventArgs a)
            {
                cboContenido_Cambio();
            };

            // The account filter is limited to the Meso level and scoped to the company and branch
            // of the current connection.
            txtFiltroCuentas.TipoNivel = enumTipoNivel.Meso;
            txtFiltroCuentas.IdEmpresa = _principal.DatosConexion.idEmpresa;
            txtFiltroCuentas.IdSucursal = _principal.DatosConexion.idSucursal;
            txtFiltroCuentas.ControlSiguiente = txtNombreReporte;
            // Moving forward out of this filter prints before focus moves on to the report name.
            txtFiltroCuentas.AntesControlAdelante += delegate(object s, EventArgs a)
            {
                MetodoImprimir();
            };

            txtFiltroCentros.TipoNivel = enumTipoNivel.Centro;
            txtFiltroCentros.IdEmpresa = _principal.DatosConexion.idEmpresa;
            txtFiltroCentros.IdSucursal = _principal.DatosConexion.idSucursal;
            txtFiltroCentros.ControlSiguiente = txtNombreReporte;
            txtFiltroCentros.AntesControlAdelante += delegate(object s, EventArgs a)
            {
                MetodoImprimir();
            };

            // A new month choice saves the date record and refreshes the report name.
            cfFechaDesde.ElementoSeleccionado += delegate(object s, EventArgs a)
            {
                ValidarFechas();
            };

            cfFechaHasta.ElementoSeleccionado += delegate(object s, EventArgs a)
            {
                ValidarFechas();
            };
        }
        #endregion Constructores

        #region Eventos

        private void BalanceComparativo_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                // Subscribed inside the _loaded guard, so the print handler is attached only once.
                PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);  

                PaginaBase.EsCatalogo = false;
                PaginaBase.Titulo = _tituloBase;
                PaginaBase.AyudaPagina = "Ayuda08-14Contabilidad-BalanceComparativo.htm";

                // Both years default to the current year; CargarUltimosTecleados may overwrite
                // them.
                txtAnioBalance1.Text = DateTime.Now.Year.ToString();
                txtAnioBalance2.Text = DateTime.Now.Year.ToString();

                ctrlPredefinidoImp.NombrePantalla = "BalanceComparativo";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(Core.rptBalanceComparativoUI);

                // Must run before CargarUltimosTecleados, which sets month-picker SelectedId
                // values that refer to the items added here.
                CargarCombos();
                CargarUltimosTecleados();

                // The name is rebuilt after restoring, so it replaces whatever NombreReporte a
                // restored object carried.
                txtNombreReporte.Text = _tituloBase + ObtenerRangoFechas();
                txtNombreReporte.Foco();
                _loaded = true;
            }
        }
        #endregion Eventos

        public Home.Principal Principal { get { return _principal; } set { _principal = value; } }
        VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            // Resolved on each access by walking up from this control, so it only finds the page
            // once the control is in the tree.
            get { return (VelleLio.Silverlight.Controls.PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this); }
        }
        private void cboContenido_Cambio()
        {
        }
        private void ValidarFechas()
        {
            GuardarUltimaFechaTecleada();

            txtNombreReporte.Text = _tituloBase + ObtenerRangoFechas();
        }
        private void GuardarUltimaFechaTecleada()
        {
            // Dates are built from the year text, the month id and day 1; year text that is empty
            // or not numeric makes Convert.ToInt32 throw.
            IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(new rptContabilidadUltimaFechaUI
            {
                FechaInicio = new DateTime(Convert.ToInt32(txtAnioBalance1.Text), cfFechaDesde.SelectedId, 1),
                FechaFin = new DateTime(Convert.ToInt32(txtAnioBalance1.Text), cfFechaDesde.SelectedId, 1)
            }), _nombreArchivoUltimosTecleadosContabilidad);
        }
        private void CargarUltimosTecleados()
        {
            // The defaults below compare the previous month with the current one, for example
            // month 7 gives Balance1 6 and Balance2 7, while in month 1 both are 1.
            string datosBitacora = "";
            datosBitacora = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);

            rptBalanceComparativoUI _rpt = new rptBalanceComparativoUI
            {
                NombreReporte = _tituloBase + ObtenerRangoFechas(),
                Balance1 = DateTime.Now.Month > 1 ? DateTime.Now.Month - 1 : DateTime.Now.Month,
                Balance2 = DateTime.Now.Month,
                Contenido = 1,
                Orden = 1,
                TipoMovimiento = 3,
                Estado = 1,
                Balance1Anio = DateTime.Now.Year,
                Balance2Anio = DateTime.Now.Year
            };

            // The defaults are bound first so the form is filled even when no file exists or
            // deserializing returns null.
            LayoutRoot_Fuente.DataContext = _rpt;
            if (datosBitacora.Trim() != "")
            {
                // A saved object replaces the defaults entirely; none of its fields are merged
                // with them.
                _rpt = (SuperADMINISTRADOR.UI.Core.rptBalanceComparativoUI)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.rptBalanceComparativoUI), datosBitacora);
                if (_rpt != null)
                {
                    LayoutRoot_Fuente.DataContext = _rpt;
                }
            }

            rptContabilidadUltimaFechaUI _rptCtaFecha = new rptContabilidadUltimaFechaUI
            {
                FechaInicio = DateTime.Now,
                FechaFin = DateTime.Now
            };
            // Restores the month pickers and both year boxes from the separately stored date
            // record.
            string ultimaFechaTecleada = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleadosContabilidad);
            if (ultimaFechaTecleada.Trim() != "")
            {
                _rptCtaFecha = (rptContabilidadUltimaFechaUI)JsonManager.ConvertJsonToObject(typeof(rptContabilidadUltimaFechaUI), ultimaFechaTecleada);
                if (_rptCtaFecha != null)
                {
                    cfFechaDesde.SelectedId = _rptCtaFecha.FechaInicio.Month;
                    cfFechaHasta.SelectedId = _rptCtaFecha.FechaFin.Month;
                    txtAnioBalance1.Text = _rptCtaFecha.FechaInicio.Year.ToString();
                    txtAnioBalance2.Text = _rptCtaFecha.FechaInicio.Year.ToString();
                }
            }

            cboContenido_Cambio();

        }
        private void CargarCombos()
        {
            // Id 0 "Apertura" comes first so ids 1 to 12 match calendar month numbers, which the
            // date record's Month values are assigned to.
            AgregarItemCombo(cfFechaDesde, 0, "Apertura");
        AgregarItemCombo(cfFechaDesde, 1, "Enero");
        AgregarItemCombo(cfFechaDesde, 2, "Febrero");
        AgregarItemCombo(cfFechaDesde, 3, "Marzo");
        AgregarItemCombo(cfFechaDesde, 4, "Abril");
        AgregarItemCombo(cfFechaDesde, 5, "Mayo");
        AgregarItemCombo(cfFechaDesde, 6, "Junio");
        AgregarItemCombo(cfFechaDesde, 7, "Julio");
        AgregarItemCombo(cfFechaDesde, 8, "Agosto");
        AgregarItemCombo(cfFechaDesde, 9, "Septiembre");
        AgregarItemCombo(cfFechaDesde, 10, "Octubre");
        AgregarItemCombo(cfFechaDesde, 11, "Noviembre");
        AgregarItemCombo(cfFechaDesde, 12, "Diciembre");

            AgregarItemCombo(cfFechaHasta, 0, "Apertura");
        AgregarItemCombo(cfFechaHasta, 1, "Enero");
        AgregarItemCombo(cfFechaHasta, 2, "Febrero");
        AgregarItemCombo(cfFechaHasta, 3, "Marzo");
        AgregarItemCombo(cfFechaHasta, 4, "Abril");
        AgregarItemCombo(cfFechaHasta, 5, "Mayo");
        AgregarItemCombo(cfFechaHasta, 6, "Junio");
        AgregarItemCombo(cfFechaHasta, 7, "Julio");
        AgregarItemCombo(cfFechaHasta, 8, "Agosto");
        AgregarItemCombo(cfFechaHasta, 9, "Septiembre");
        AgregarItemCombo(cfFechaHasta, 10, "Octubre");
        AgregarItemCombo(cfFechaHasta, 11, "Noviembre");
        AgregarItemCombo(cfFechaHasta, 12, "Diciembre");

        // Ids 1 to 4 are the values for Contenido, whose default is 1.
        AgregarItemCombo(cboContenido, 1, "Sin Diferencias");
        AgregarItemCombo(cboContenido, 2, "Con Diferencias");
        AgregarItemCombo(cboContenido, 3, "Con Origen y Aplicación de Recursos");
        AgregarItemCombo(cboContenido, 4, "Con Origen y Aplicación de Recursos Solamente");

        // Only id 1 enables the company and branch checkboxes; see cboOrdenadoPrimeroPor_Cambio.
        AgregarItemCombo(cboOrdenadoPrimeroPor, 1, "Empresa - Sucursal");
        AgregarItemCombo(cboOrdenadoPrimeroPor, 2, "Ninguno");

        }
        /// <summary>
        /// Creates the list on first use, then appends without checking for duplicates; the _loaded
        /// guard keeps CargarCombos from filling the lists twice.
        /// </summary>
        void AgregarItemCombo(VelleLio.Silverlight.Controls.ComboText cbo, int id, string nombre)
        {
            if (cbo.ItemsSource == null)
            {
                cbo.ItemsSource = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            }

            ((VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica)cbo.ItemsSource).Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica
            {
                Id = id,
                Clave = nombre,
                ClaveNombre = nombre
            });
        }

        #region PaginaBase eventos
        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            MetodoImprimir();
        }
        #endregion PaginaBase eventos

        private void MetodoImprimir()
        {
            // Drops the call while a request is still pending.
            if (!_imprimiendo)
            {
                // Runs the input check over the controls inside the busy container and stops here
                // if it fails.
                if (Tools.ValidarControles(busy_balance_comparativo))
                {
                    _imprimiendo = true;

                    string strWhere = String.Empty;
                    string strWhere_2 = String.Empty;
                    string strOrder = String.Empty;
                    string strNegrita = String.Empty;
                    List<object> lstObject = new List<object>();
                    // The four filter controls go to ObtenerFiltros in this order.
                    lstObject.Add(txtFiltroEmpresa);
                    lstObject.Add(txtFiltroSucursal);
                    lstObject.Add(txtFiltroCuentas);
                    lstObject.Add(txtFiltroCentros);

                    ViewModels.ServiciosImpresionGenerica _serv = new ViewModels.ServiciosImpresionGenerica();
                    _serv.ObtenerFiltros(
                        out strWhere, out strWhere_2,"rptBalanceComparativo", "", "", lstObject,
                        true, "smcp", "", false, 0, "", false, false, false
                        );

                    // The bound object is changed in place, so StrWhere and RangoFechas set here
                    // are also what the success callback saves.
                    rptBalanceComparativoUI _rpt = (rptBalanceComparativoUI)LayoutRoot_Fuente.DataContext;
                    _rpt.StrWhere = strWhere;
                    _rpt.RangoFechas = ObtenerRangoFechas();

                    busy_balance_comparativo.IsBusy = true;
                    AjaxRequest ajax = new AjaxRequest();
                    ajax.Uri = "Contabilidad/ObtenerBalanceComparativo";
                    // The options go as one parameter: JSON first, then Base64-encoded.
                    ajax.Params = new Dictionary<string, object>
                    {
                        { "objParametros", Security.Base64Encode(JsonManager.ConvertObjectToJSON(_rpt)) }
                    };
                    ajax.AjaxResponseError += delegate(object s, EventArgs a)
                    {
                        _imprimiendo = false;
                    };
                    // On success: clear the pending flag, hide the busy indicator, open the report
                    // viewer, then save the options and the date record.
                    ajax.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        _imprimiendo = false;
                        busy_balance_comparativo.IsBusy = false;
                        Tools.AbrirVisualizadorReporte();

                        // Saving only after success means a failed request leaves the last good
                        // options in storage.
                        IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_rpt), _nombreArchivoUltimosTecleados);
                        GuardarUltimaFechaTecleada();
                    };
                    ajax.Request();
                }
            }
        }
        private string ObtenerRangoFechas()
        {
            string s = "";
            return s;
        }

        private void cboOrdenadoPrimeroPor_Cambio()
        {
            // Both checkboxes are enabled only while id 1 ("Empresa - Sucursal") is chosen;
            // disabling them leaves their checked state unchanged.
            chkEmpresa.IsEnabled = (cboOrdenadoPrimeroPor.SelectedId == 1);
            chkSucursal.IsEnabled = (cboOrdenadoPrimeroPor.SelectedId == 1);
        }
    }
}

/*
 * Runs a Silverlight report page that checks the integrity of the kardex. On its first load it
 * hooks the host page's print button, fills the sort combos and dates, and restores the last-used
 * filter values from an isolated-storage JSON file into LayoutRoot_Fuente's data context. Printing
 * packs the filters into a positional string array and posts it to an Inventarios endpoint. It
 * then opens the report viewer and writes the data context back to the same file. The hyperlink
 * path needs all four filters, builds a shorter array and shows a popup instead. The article mask
 * and decimal count arrive asynchronously and stay empty and 2 until then.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Browser;
using System.Collections.Generic;
using System.Windows.Controls.Data;
using System.Linq.Expressions;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Catalagos;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class VerificadordeIntegridaddelKardex : PaginaBase
    {
        /// <summary>
        /// The getter calls ObtenerPadre again on every read, so the Loaded handler repeats the
        /// lookup each time it uses this property. When it yields null, the print-button and title
        /// wiring is skipped but the form still loads.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }

        #region Encabezado

        private BarraBotones _br = new BarraBotones();

        

        /// <summary>
        /// Set at the end of the first Loaded run so the setup never repeats, on top of the handler
        /// unsubscribing itself.
        /// </summary>
        private bool _cargoForma = false;

        /// <summary>
        /// Holds the data context as JSON. It is written after a print response and before the
        /// popup opens, and read back by CargarUltimoTeclado on load.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "VIRK_rpt.txt";

        /// <summary>
        /// Filled by an asynchronous callback on load; until it arrives,
        /// txtFiltroArticulo_LostFocus formats the key with an empty mask.
        /// </summary>
        string _mascaraCapturaClave = string.Empty;
        /// <summary>
        /// Stays 2 when the stored setting comes back empty; sent as entry 14 of both filter
        /// arrays.
        /// </summary>
        int _numeroDecimalesUsar = 2;
        /// <summary>
        /// Sent as entry 18 of the print filter array.
        /// </summary>
        int _lineasPorEmpresa = 0;

        public VerificadordeIntegridaddelKardex()
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(VerificadordeIntegridaddelKardex_Loaded);

            #region BUSQUEDAS TEXTO

            // One search helper is shared by all four key-down closures; the last argument is true
            // for empresa, sucursal and cuenta and false for artículo.
            ServiciosBusquedaGenerica _sbg = new ServiciosBusquedaGenerica();

            txtFiltroEmpresa.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                _sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true);
            };

            txtFiltroSucursal.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                _sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true);
            };

            txtFiltroCuenta.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                _sbg.FiltrarBusqueda(a.Key, typeof(CuentaInventario), txtFiltroCuenta, true);
            };

            txtFiltroArticulo.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                _sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), txtFiltroArticulo, false);
            };

            #endregion
        }



        void VerificadordeIntegridaddelKardex_Loaded(object sender, RoutedEventArgs e)
        {
            if (_cargoForma == false)
            {
                if (PaginaBase != null)
                {
                    _br = PaginaBase.ObtenerBarraBotones();
                    PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);
                    PaginaBase.EsCatalogo = false;
                    PaginaBase.Titulo = "Kardex";
                    PaginaBase.AyudaPagina = "Ayuda04-21Inventarios-VerificadorIntegridadKardex.htm";
                }

                // Controls get direct values first; CargarUltimoTeclado then installs the saved or
                // default model as data context, so it is applied after these defaults.
                CargarDatosIniciales();
                CargarUltimoTeclado();
                txtNombreReporte.Foco(400);
                _cargoForma = true;

                #region máscara Artículo

                // The callback may fire after the user has already typed an article key, so early
                // LostFocus calls can run with the empty mask.
                ServiciosArticulo.ObtenerMascaraCapturaClave(delegate(object send, EventArgs args)
                {
                    _mascaraCapturaClave = send.ToString();
                });

                #endregion

                #region Número de Decimales

                string claveFiltro = "DiversosInventarioDecimales";
                ServiciosArticulo.ObtenerValorXCampo(claveFiltro, delegate(object send, EventArgs args)
                {
                    // An empty setting keeps the default of 2 decimals.
                    if (!string.IsNullOrEmpty(send.ToString()))
                    {
                        _numeroDecimalesUsar = int.Parse(send.ToString());
                    }
                });

                #endregion

                ctrlPredefinidoImp.NombrePantalla = "VerificadordeIntegridaddelKardex";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                // Matches the model type that CargarUltimoTeclado puts into LayoutRoot_Fuente's
                // data context.
                ctrlPredefinidoImp.TipoUI = typeof(rptHistoricoMovimientosCostosExistencias);

                ctrlPredefinidoImp.AntesGuardarPredefinido += delegate(object s, EventArgs a)
                {
                };

                // Focus moves from the predefined-report control to the start-date picker.
                ctrlPredefinidoImp.ControlSiguiente = cfFechaDesde;

                // Removing the handler here means later Loaded events, such as the page being
                // re-added to the tree, do not rerun setup.
                this.Loaded -= new RoutedEventHandler(VerificadordeIntegridaddelKardex_Loaded);
            }
        }



        void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            Imprimir();
        }

        #endregion



        #region Métodos

        private void Imprimir()
        {
            string columnasGrid = string.Empty;
            string columnasImprimir = string.Empty;
            IList<object> Ids = new List<object>();
            ServiciosImpresionGenerica _serv = new ServiciosImpresionGenerica();
            _serv.ObtenerFiltros(out columnasGrid, out columnasImprimir, "VerificadordeIntegridadDelKardex", "", "", Ids, true);
            string _tituloReporte = txtNombreReporte.Text.ToUpper();

            #region Ordenamientos

            // The casts turn the checkbox state into lower-case "true" or "false" text for the
            // server.
            string ssj = ((bool)chkSaltoCuenta.IsChecked).ToString().ToLower();
            string sse = ((bool)chkSaltoEmpresaSucursal.IsChecked).ToString().ToLower();
            #endregion

            #region RangoFechas
            string dateRange = _serv.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0);
            string fechaDesde = _serv.ObtenerRangoFechas(DateTime.Now, DateTime.Now, 0);
            #endregion

            // The server reads these entries by position: 0 is the title plus date range, 1–2 the
            // dates, 3–6 the four filters, 8–10 the break flags with sse sent twice, 14 the
            // decimals, 15–17 the sort combo ids, 18 the line count and 19 the stock-only flag.
            // Reordering or inserting entries shifts every later one.
            string[] strDatosFiltros = new string[]{_tituloReporte+dateRange,
                                                    cfFechaDesde.Fecha.Value.ToShortDateString(),
                                                    cfFechaHasta.Fecha.Value.ToShortDateString(),
                                                    txtFiltroEmpresa.Text,
                                                    txtFiltroSucursal.Text,
                                                    txtFiltroCuenta.Text,
                                                    txtFiltroArticulo.Text,
                                                    "false", ssj, sse, sse, "", "false", "false", _numeroDecimalesUsar.ToString(),
                                                    cboOrdenadoPrimeroPor.SelectedId.ToString(),
                                                    cboOrdenadoDespuesPor1.SelectedId.ToString(),
                                                    cboOrdenadoDespuesPor2.SelectedId.ToString(),_lineasPorEmpresa.ToString(),chkSoloExistencias.IsChecked.ToString()};

            // The busy indicator is cleared only inside the response handler below.
            busy_VerificadordeIntegridaddelKardex.IsBusy = true;

            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Inventarios/GenerarImpresiondeVerificadordeIntegridadDeKardex";
            ajax.Params = new Dictionary<string, object>() { { "parametrosSL", strDatosFiltros } };

            ajax.AjaxResponse += new System.Net.UploadStringCompletedEventHandler((object s, System.Net.UploadStringCompletedEventArgs a) =>
            {
                busy_VerificadordeIntegridaddelKardex.IsBusy = false;
                Tools.AbrirVisualizadorReporte(true);
                // The data context is saved only after the server responds, so a request that
                // never completes leaves the previous file in place.
                rptHistoricoMovimientosCostosExistencias _movimiento = (rptHistoricoMovimientosCostosExistencias)LayoutRoot_Fuente.DataContext;
                VelleLio.Silverlight.Base.IsolatedStorage.GrabarArchivo(VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(_movimiento), _nombreArchivoUltimosTecleados);
            });
            ajax.Request();
        }

        private void CargarDatosIniciales()
        {
            cargarCombos();
            cfFechaDesde.Fecha = DateTime.Now;
            cfFechaHasta.Fecha = DateTime.Now;
            txtNombreReporte.Text = "Verifcador de Inegridad del Kardex";
            // Id 1 selects the first entry of each list, so the default order is Línea -
            // SubLínea... - Artículo, then Cuenta, then Empresa - Sucursal.
            cboOrdenadoPrimeroPor.SelectedId = 1;
            cboOrdenadoDespuesPor1.SelectedId = 1;
            cboOrdenadoDespuesPor2.SelectedId = 1;
        }

        private void cargarCombos()
        {
            ListaConsultaGenerica items = new ListaConsultaGenerica();

            // Each list uses Ids 1 and 2; those Ids, not the text, are what Imprimir sends as
            // entries 15 to 17.
            items = new ListaConsultaGenerica()
            {
                new ConsultaGenerica() {Id = (int)1, Clave = "Línea - SubLínea... - Artículo",Nombre =  "Línea - SubLínea... - Artículo",ClaveNombre =  "Línea - SubLínea... - Artículo"},
                new ConsultaGenerica() {Id = (int)2, Clave = "Categoria - Artículo",Nombre = "Categoria - Artículo",ClaveNombre = "Categoria - Artículo"}
            };

            this.cboOrdenadoPrimeroPor.ItemsSource = items;

            items = new ListaConsultaGenerica()
            {
               new ConsultaGenerica() {Id = (int)1, Clave = "Cuenta",Nombre =  "Cuenta",ClaveNombre =  "Cuenta"},
                new ConsultaGenerica() {Id = (int)2, Clave = "Ninguno",Nombre =  "Ninguno",ClaveNombre =  "Ninguno"}
            };

            this.cboOrdenadoDespuesPor1.ItemsSource = items;

            items = new ListaConsultaGenerica()
            {
                new ConsultaGenerica() { Id = (int)1, Clave = "Empresa - Sucursal",Nombre = "Empresa - Sucursal",ClaveNombre = "Empresa - Sucursal"},
                new ConsultaGenerica() { Id = (int)2, Clave = "Ninguno",Nombre = "Ninguno",ClaveNombre = "Ninguno"}
            };
            this.cboOrdenadoDespuesPor2.ItemsSource = items;
        }

        private void CargarUltimoTeclado()
        {
            var _isolado = VelleLio.Silverlight.Base.IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptHistoricoMovimientosCostosExistencias _movimiento = new rptHistoricoMovimientosCostosExistencias();
            // An empty string means nothing was saved yet, and the defaults below are used.
            if (_isolado != "")
            {
                // The file is read a second time here rather than reusing _isolado.
                _movimiento = (rptHistoricoMovimientosCostosExistencias)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(rptHistoricoMovimientosCostosExistencias), VelleLio.Silverlight.Base.IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            
            }
            else
            {
                // The default range covers the current month, from day 1 to the last day given by
                // DiasXMes; in a 30-day month, FechaFin is day 30.
                _movimiento.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                _movimiento.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, VelleLio.Silverlight.Base.Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
                _movimiento.Contenido = 1;
                _movimiento.OrdenadoPor1 = 1;
                _movimiento.OrdenadoPor2 = 1;
                _movimiento.Orden = 1;
                _movimiento.NombreReporte = "Verificador de Integridad del Kardex";
                _movimiento.SaltoEmpresa = false;
                _movimiento.SaltoSucursal = false;

                // The combos and date pickers are reset again so they line up with these defaults.
                CargarDatosIniciales();
            }
            // Imprimir and the hyperlink handler cast this data context back to
            // rptHistoricoMovimientosCostosExistencias to save it, so it must keep that type.
            LayoutRoot_Fuente.DataContext = _movimiento;
        }
        #endregion

        private void lnkHistoricoDetalledeCostosyExistencias_Hipervinculo_onClick(object sender, EventArgs e)
        {
            bool _presentar = true;
            // The filters are checked in order: empresa, sucursal, cuenta, artículo. The first
            // empty one shows an alert and returns at once; its callback only moves focus to that
            // box.
            if (string.IsNullOrEmpty(txtFiltroEmpresa.Text))
            {
                CajaAlerta.Mostrar("Para consultas por pantalla debe indicar una Empresa.", VelleLio.Silverlight.Controls.enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.Aceptar, delegate(object a, EventArgs b)
                {
                    _presentar = false;
                    txtFiltroEmpresa.Foco();
                });
                return;
            }
            else if (string.IsNullOrEmpty(txtFiltroSucursal.Text))
            {
                CajaAlerta.Mostrar("Para consultas por pantalla debe indicar una Sucursal.", VelleLio.Silverlight.Controls.enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.Aceptar, delegate(object a, EventArgs b)
                {
                    _presentar = false;
                    txtFiltroSucursal.Foco();
                });
                return;
            }
            else if (string.IsNullOrEmpty(txtFiltroCuenta.Text))
            {
                CajaAlerta.Mostrar("Para consultas por pantalla debe indicar una Cuenta de Inventario.", VelleLio.Silverlight.Controls.enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.Aceptar, delegate(object a, EventArgs b)
                {
                    _presentar = false;
                    txtFiltroCuenta.Foco();
                });
                return;
            }
            else if (string.IsNullOrEmpty(txtFiltroArticulo.Text))
            {
                CajaAlerta.Mostrar("Para consultas por pantalla debe indicar un Artículo.", VelleLio.Silverlight.Controls.enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.Aceptar, delegate(object a, EventArgs b)
                {
                    _presentar = false;
                    txtFiltroArticulo.Foco();
                });
                return;
            }

            // Control reaches this point only when all four filters are non-empty, since each
            // empty case has already returned.
            if (_presentar)
            {
                ServiciosImpresionGenerica _serv = new ServiciosImpresionGenerica();
                string sej = ((bool)chkSaltoCuenta.IsChecked).ToString().ToLower();
                string sse = ((bool)chkSaltoEmpresaSucursal.IsChecked).ToString().ToLower();
                string dateRange = _serv.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0);
                string fechaDesde = _serv.ObtenerRangoFechas(DateTime.Now, DateTime.Now, 0);
                string _tituloReporte = "Verificador de Integridad del Kardex";
                // This array holds only entries 0 to 14 of the print layout and uses a fixed title
                // instead of txtNombreReporte.
                string[] strDatosFiltros = new string[]{_tituloReporte+dateRange,
                                                    cfFechaDesde.Fecha.Value.ToShortDateString(),
                                                    cfFechaHasta.Fecha.Value.ToShortDateString(),
                                                    txtFiltroEmpresa.Text,
                                                    txtFiltroSucursal.Text,
                                                    txtFiltroCuenta.Text,
                                                    txtFiltroArticulo.Text,
                                                    "false", sej, sse, sse, "", "false", "false", _numeroDecimalesUsar.ToString()};
               
                PopupArticulosHistoricoCostoExistencia popup = new PopupArticulosHistoricoCostoExistencia(strDatosFiltros);
                rptHistoricoMovimientosCostosExistencias _movimiento = (rptHistoricoMovimientosCostosExistencias)LayoutRoot_Fuente.DataContext;
                // The current data context is saved before the popup appears, so the last-used
                // values persist even without printing.
                VelleLio.Silverlight.Base.IsolatedStorage.GrabarArchivo(VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(_movimiento), _nombreArchivoUltimosTecleados);
                popup.Show(); 

            }
        }

        private void txtFiltroArticulo_LostFocus(object sender, RoutedEventArgs e)
        {
            // Reformats the typed article key with the mask fetched on load; before that callback
            // has run, the mask is empty.
            txtFiltroArticulo.Text = ServiciosArticulo.ArmarClaveFromMascara(txtFiltroArticulo.Valor.ToString(), _mascaraCapturaClave);
        }
    }
}

/*
 * Drives a report-filter page for production balances per invoice, hosted inside a parent
 * PaginaBase. On the first Loaded event it attaches to the parent's print button and sets the
 * title and help page. It also starts asynchronous reads of the key mask and the decimal setting,
 * fills the combos, and restores the last-used filter object from isolated storage as the
 * DataContext. It then applies any values passed to the constructor. Printing sends every filter
 * as a positional string array to the server, opens the report viewer, and saves the current
 * DataContext as JSON for the next visit.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Catalagos;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;


namespace SuperADMINISTRADOR.UI.Produccion
{
    public partial class VerificadordeSaldosPendientesdeProduccionesPorFactura : PaginaBase
    {
        /// <summary>
        /// Set once the first Loaded pass finishes, so the setup runs only once even if Loaded
        /// fires again.
        /// </summary>
        private bool _cargoForma = false;
        private BarraBotones _br = new BarraBotones();
        string _nombreOriginalReporte = string.Empty;
        /// <summary>
        /// Isolated-storage file that holds the last DataContext as JSON; it is written after each
        /// print and read by CargarUltimoTeclado.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "rptVerificaProdUnit.txt";
        string _mascaraCapturaClave = string.Empty;
        /// <summary>
        /// Stays 2 unless the configuration value arrives with text, so a print sent before that
        /// reply uses 2 decimals.
        /// </summary>
        int _numeroDecimalesUsar = 2;
        /// <summary>
        /// Re-entry guard for Imprimir; it stays true from the request until its response, so print
        /// clicks in between are ignored.
        /// </summary>
        bool _Imprimiendo = false;
        /// <summary>
        /// pEmpresa through pNumero come from the constructor parameter and are consumed once by
        /// DesdeCapturaManual.
        /// </summary>
        int pEmpresa = 0;
        int pSucursal = 0;
        DateTime pFecha;
        long pNumero = 0;
    
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }
        }
    

        /// <summary>
        /// pParametros is pipe-separated as empresa|sucursal|fecha|numero, e.g.
        /// "3|5|&lt;date&gt;|120". If there are fewer than four fields, or a field does not parse,
        /// the constructor throws.
        /// </summary>
        public VerificadordeSaldosPendientesdeProduccionesPorFactura(string pParametros = "")
        {
            InitializeComponent();
            if (pParametros.Length > 0)
            {
                string[] parametros = pParametros.Split('|');
                pEmpresa = int.Parse(parametros.GetValue(0).ToString());
                pSucursal = int.Parse(parametros.GetValue(1).ToString());
                pFecha = Convert.ToDateTime(parametros.GetValue(2).ToString());
                pNumero = long.Parse(parametros.GetValue(3).ToString());
            }
            this.Loaded += new RoutedEventHandler(VerificadordeSaldosPendientesdeProduccionesPorFactura_Loaded);


            // A single search-service instance is shared by all five filter boxes; each key press
            // starts a lookup against the entity type bound to that box.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            this.txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa);
            };
            this.txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal);
            };

            this.txtFiltroTipo.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(CostoDirectoIndirecto), txtFiltroTipo);
            };
            this.txtFiltroArticulo.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Proveedor), txtFiltroArticulo);
            };
            this.txtFiltroNombreArticulo.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Banco), txtFiltroNombreArticulo);
            };


        }

        void VerificadordeSaldosPendientesdeProduccionesPorFactura_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargoForma)
            {
                if (this.PaginaBase != null)
                {
                    // Uses the parent's button bar and print event, so printing only works when a
                    // PaginaBase ancestor exists at load time.
                    _br = this.PaginaBase.ObtenerBarraBotones();
                    this.PaginaBase.btnImprimir_onClick += new System.EventHandler(br_btnImprimir_onClick);
                    this.PaginaBase.EsCatalogo = false;
                    this.PaginaBase.Titulo = "Saldos de Produccion en Facturas";
                    this.PaginaBase.AyudaPagina = "Ayuda12-14Produccion-VerificadorSaldosFacturas.htm";
                }
                // Asynchronous: the mask is stored whenever the reply comes, which may be after
                // the rest of this method has run.
                ServiciosArticulo.ObtenerMascaraCapturaClave((send, args) =>
                {
                    _mascaraCapturaClave = send.ToString();
                });
                CargarDatosIniciales();
                CargarUltimoTeclado();
                this.txtNombreReporte.Foco(400);
                _cargoForma = true;
                // se coloca aqui los valores de configuracion
                string llaveDecimales = "DiversosInventarioDecimales";
                ServiciosArticulo.ObtenerValorXCampo(llaveDecimales, (send, args) =>
                {
                    if (!string.IsNullOrEmpty(send.ToString()))
                    {
                        _numeroDecimalesUsar = int.Parse(send.ToString());
                    }
                });

                // Unhooks the handler as a second guard besides _cargoForma.
                this.Loaded -= new RoutedEventHandler(VerificadordeSaldosPendientesdeProduccionesPorFactura_Loaded);

                this.ctrlPredefinidoImp.NombrePantalla = "VERIFICADOR DE MOVIMIENTOS DE PRODUCCION UNITARIA";
                this.ctrlPredefinidoImp.LayoutRoot_Fuente = this.LayoutRoot_Fuente;
                this.ctrlPredefinidoImp.TipoUI = typeof(rptVerificadorMovimeintosCostosIndirectos);

                this.ctrlPredefinidoImp.AntesGuardarPredefinido += (s, a) =>
                {
                };
                // Runs last so that values passed to the constructor are written after the
                // defaults and the restored filters.
                DesdeCapturaManual();
            }
        }

        private void CargarDatosIniciales()
        {
            cargarCombos();
            this.cfFechaHasta.Fecha = DateTime.Now;

            txtNombreReporte.Text = "VERIFICADOR DE MOVIMIENTOS DE PRODUCCION UNITARIA";
            // Selects 2 and then 1, so the final selection is Id 1.
            this.cboContenido.SelectedId = 2;
            this.cboContenido.SelectedId = 1;
            this.cboOrdenadoPrimeroPor.SelectedId = 1;
            this.cboOrdenadoDespuesPor2.SelectedId = 2;
        }

        private void cargarCombos()
        {
            ListaConsultaGenerica ls = new ListaConsultaGenerica();
            ls.Add(new ConsultaGenerica() { Id = 1, Clave = "A Totales", Nombre = "A Totales", ClaveNombre = "A Totales" });
            this.cboContenido.ItemsSource = ls;

            ls = new ListaConsultaGenerica();
            ls.Add(new ConsultaGenerica() { Id = 1, Clave = "Fecha - Serie - Folio", Nombre = "Fecha - Serie - Folio", ClaveNombre = "Fecha - Serie - Folio" });
            ls.Add(new ConsultaGenerica() { Id = 2, Clave = "Serie - Folio", Nombre = "Serie - Folio", ClaveNombre = "Serie - Folio" });
            this.cboOrdenadoPrimeroPor.ItemsSource = ls;

            ls = new ListaConsultaGenerica();
            ls.Add(new ConsultaGenerica() { Id = 1, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" });
            ls.Add(new ConsultaGenerica() { Id = 2, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            this.cboOrdenadoDespuesPor2.ItemsSource = ls;
        }

        /// <summary>
        /// Reads the saved filters. If the file text is empty, it builds defaults instead: the
        /// current month from day 1 to the day count Tools.DiasXMes gives, content and ordering 1,
        /// and no page breaks.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            string UltimosTecleados = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptVerificadorMovimeintosCostosIndirectos pTodo = new rptVerificadorMovimeintosCostosIndirectos();

            if (UltimosTecleados != "")
            {
                pTodo = (rptVerificadorMovimeintosCostosIndirectos)JsonManager.ConvertJsonToObject(typeof(rptVerificadorMovimeintosCostosIndirectos), UltimosTecleados);
            }
            else
            {
                pTodo.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                pTodo.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
                pTodo.Contenido = 1;
                pTodo.OrdenadoPor1 = 1;
                pTodo.OrdenadoPor2 = 1;
                pTodo.Orden = 1;
                pTodo.NombreReporte = "SALDOS DE FACTURAS DE PRODUCCION A PRECIO DE VENTA";
                pTodo.SaltoEmpresa = false;
                pTodo.SaltoSucursal = false;
                // In this branch the combos and default control values are reset a second time.
                CargarDatosIniciales();
            }
            // A restored object with Contenido 0 has no valid choice, so it is moved to 1, the
            // only content option.
            if (pTodo.Contenido == 0)
            {
                pTodo.Contenido = 1;
            }
            ((FrameworkElement)this.LayoutRoot_Fuente).DataContext = pTodo;
        }

        private void Imprimir()
        {
            if (!_Imprimiendo)
            {
                _Imprimiendo = true;
                string filtro1 = string.Empty;
                string filtro2 = string.Empty;
                IList<object> filtro3 = new List<object>();
                ViewModels.ServiciosImpresionGenerica svc = new ViewModels.ServiciosImpresionGenerica();
                svc.ObtenerFiltros(out filtro1, out filtro2, "VerificadordeExistencias", "", "", filtro3, true);
                string strOrdenadoPor1 = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id.ToString();
                string strOrdenadoPor2 = ((ConsultaGenerica)cboOrdenadoDespuesPor2.SelectedItem).Id.ToString();
                switch (strOrdenadoPor2)
                {
                    case "1":
                        strOrdenadoPor2 = "ninguno"; break;
                    case "2":
                        strOrdenadoPor2 = "Emp.Clave,Suc.Clave";
                        break;
                }
                string strSaltoEmpresaSucursal = this.chkSaltoEmpresaSucursal.IsChecked.ToString().ToLower();

                string rangoFechas = string.Empty;
                // Both ends of the range are the single cut-off date, so the heading shows a
                // one-day range.
                rangoFechas = svc.ObtenerRangoFechas(cfFechaHasta.Fecha, cfFechaHasta.Fecha);
                if (cboContenido.SelectedId == 1)
                {
                    txtNombreReporte.Text = "SALDOS DE FACTURAS DE PRODUCCION A PRECIO DE VENTA";
                }
                else
                {
                    txtNombreReporte.Text = "SALDOS DE FACTURAS DE PRODUCCION A PRECIO DE VENTA";
                }
                string nombreRep = (txtNombreReporte.Text).ToUpper();
                // The server identifies each entry only by its index, so adding or removing one
                // shifts every later position. Index 0 is title plus range, 2 is the date text,
                // 3–8 are the filter boxes, 11 the decimals, 12–14 the combo Ids, 15 the checkbox
                // text, and 21–24 the production and invoice series/folio.
                string[] parametrosSL = { nombreRep + rangoFechas, "", 
                    cfFechaHasta.Text, 
                    txtFiltroEmpresa.Text,
                    txtFiltroSucursal.Text,
                    txtFiltroTipo.Text,
                    txtFiltroFolio.Text,
                    txtFiltroArticulo.Text,
                    txtFiltroNombreArticulo.Text,
                    "",
                    "",
                    _numeroDecimalesUsar.ToString(),
                    cboContenido.SelectedId.ToString(),
                    cboOrdenadoPrimeroPor.SelectedId.ToString(),
                    cboOrdenadoDespuesPor2.SelectedId.ToString(),
                    chkSaltoEmpresaSucursal.IsChecked.ToString(),
                    "", "", "", "", "",txtSerieOP.Text,txtFolioOP.Text,txtSerieFact.Text,txtFolioFact.Text
                            
                };
                // The busy indicator is cleared only in the response handler below.
                busy_VerificadordeSaldosPendientesdeProduccionesPorFactura.IsBusy = true;
                new AjaxRequest()
                {
                    Uri = "Produccion/GenerarImpresiondeSaldodeProduccionesPorFactura",
                    Params = new Dictionary<string, object>()
                    {
                        {"parametrosSL", parametrosSL}
                    },
                    AjaxResponse = (s, a) =>
                    {
                        busy_VerificadordeSaldosPendientesdeProduccionesPorFactura.IsBusy = false;
                        Tools.AbrirVisualizadorReporte();
                        _Imprimiendo = false;
                        // Saves the bound filter object after a print so the next page load
                        // restores the same choices.
                        Core.rptVerificadorMovimeintosCostosIndirectos pTodo = (Core.rptVerificadorMovimeintosCostosIndirectos)((FrameworkElement)this.LayoutRoot_Fuente).DataContext;
                        IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(pTodo), _nombreArchivoUltimosTecleados);
                    }
                }.Request();
            }
        }

        private void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            Imprimir();
        }
        /// <summary>
        /// Applies constructor values only when both company and branch are non-zero. It clears the
        /// other filters, then zeroes the two keys so it cannot apply them again.
        /// </summary>
        private void DesdeCapturaManual()
        {
            if ((pEmpresa != 0) && (pSucursal != 0))
            {
                txtFiltroEmpresa.Text = pEmpresa.ToString();
                txtFiltroSucursal.Text = pSucursal.ToString();
                cfFechaHasta.Fecha = pFecha;
                txtFiltroFolio.Text = pNumero.ToString();
                txtFiltroNombreArticulo.Text = "";
                txtFiltroArticulo.Text = "";
                txtFiltroTipo.Text = "";
                pEmpresa = 0;
                pSucursal = 0;
            }
        }
    }
}

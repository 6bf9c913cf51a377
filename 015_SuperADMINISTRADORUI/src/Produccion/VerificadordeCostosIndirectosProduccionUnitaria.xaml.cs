/*
 * Drives the screen that requests a printed verification report of indirect cost movements. The
 * constructor can take a pipe-separated string with company, branch, date and number, and it wires
 * the selection checkboxes and the lookup keys of the filter boxes. On the first Loaded event the
 * page hooks the host page's print button, fills the combos, and restores the last-used settings
 * from isolated storage as a JSON object bound to LayoutRoot_Fuente. Parameters from the
 * constructor are applied last. Printing sends the filter texts and options as a string array to a
 * server endpoint, and on the response it opens the report viewer and saves the bound settings
 * back to storage.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Threading;

using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Produccion
{
    public partial class VerificadordeCostosIndirectosProduccionUnitaria : PaginaBase
    {
        /// <summary>
        /// An empty pParametros leaves pEmpresa and pSucursal at zero, so DesdeCapturaManual later
        /// does nothing. A string with fewer than four parts makes GetValue throw, and a part that
        /// does not parse makes Parse or ToDateTime throw, so the page fails to build.
        /// </summary>
        public VerificadordeCostosIndirectosProduccionUnitaria(string pParametros="")
        {
            InitializeComponent();
            if (pParametros.Length > 0)
            {
                // For example "3|7|<date>|125" gives pEmpresa 3, pSucursal 7, pFecha from the
                // third part and pNumero 125.
                string[] vPara = pParametros.Split('|');
                pEmpresa = Int32.Parse(vPara.GetValue(0).ToString());
                pSucursal = Int32.Parse(vPara.GetValue(1).ToString());
                pFecha = Convert.ToDateTime(vPara.GetValue(2).ToString());
                pNumero = long.Parse(vPara.GetValue(3).ToString());
            }
            this.Loaded += new RoutedEventHandler(VerificadordeCostosIndirectosProduccionUnitaria_Loaded);

            chkSoloConSaldo.Click += new EventHandler(chkAplicados_Click);
            chkSoloSinSaldo.Click += new EventHandler(chkNoAplicados_Click);
            chkTodos.Click += new EventHandler(chkTodos_Click);
            // All seven lambdas share this one search service; each passes its key, its own entity
            // type and its own box.
            ServiciosBusquedaGenerica sb = new ServiciosBusquedaGenerica();
            #region Time Box keydown
            txtFiltroEmpresa.CajaTexto_KeyDown += ((s, a) =>
            {
                sb.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true);
            });
            txtFiltroSucursal.CajaTexto_KeyDown += ((s, a) =>
            {
                sb.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true);
            });
            txtFiltroCostoIndirecto.CajaTexto_KeyDown += ((s, a) =>
            {
                sb.FiltrarBusqueda(a.Key, typeof(CostoDirectoIndirecto), txtFiltroCostoIndirecto, true);
            });
            txtFiltroProveedor.CajaTexto_KeyDown += ((s, a) =>
            {
                sb.FiltrarBusqueda(a.Key, typeof(Proveedor), txtFiltroProveedor, true);
            });
            txtFiltroBanco.CajaTexto_KeyDown += ((s, a) =>
            {
                sb.FiltrarBusqueda(a.Key, typeof(Banco), txtFiltroBanco, true);
            });
            txtFiltroTipoProducto.CajaTexto_KeyDown += ((s, a) =>
            {
                sb.FiltrarBusqueda(a.Key, typeof(TipoProductoTerminado), txtFiltroTipoProducto, true);
            });
            txtFiltroUbicacion.CajaTexto_KeyDown += ((s, a) =>
            {
                sb.FiltrarBusqueda(a.Key, typeof(UbicacionProductoTerminado), txtFiltroUbicacion, true);
            });
            #endregion
        }

        /// <summary>
        /// Each read walks up to the ancestor PaginaBase again. It can be null when the page is not
        /// hosted in one, which is why Loaded checks it.
        /// </summary>
        private PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); } }
        /// <summary>
        /// This placeholder is replaced by the host's bar in Loaded when a host page exists.
        /// </summary>
        BarraBotones _br = new BarraBotones();
        string _nombreOriginalReporte = "";
        /// <summary>
        /// Isolated-storage file that holds the JSON of the last settings used to print.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "rptVerificaCDI.txt";
        string _mascaraCapturaClave = "";
        /// <summary>
        /// Stays 2 until the asynchronous server value in Loaded arrives, and stays 2 if that value
        /// is empty.
        /// </summary>
        int _numeroDecimalesUsar = 2;

        private void VerificadordeCostosIndirectosProduccionUnitaria_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire more than once; the flag plus the unsubscribe below keep this setup
            // to a single run.
            if (!_cargoForma)
            {
                chkSaldoAlDia.IsChecked = true;
                #region Eventos de Barra de Botones
                if (PaginaBase != null)
                {
                    _br = PaginaBase.ObtenerBarraBotones();
                    PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);
                    PaginaBase.EsCatalogo = false;
                    PaginaBase.Titulo = "Existencias";
                    PaginaBase.AyudaPagina = "Ayuda12-09Produccion-VerificadorCostosIndirectosBatch.htm";

                }
                #endregion
                // The mask is set in a callback, so it may arrive after the lines below have run.
                ServiciosArticulo.ObtenerMascaraCapturaClave(new EventHandler((send, args) => { _mascaraCapturaClave = send.ToString(); }));
                // Defaults must be set before CargarUltimoTeclado so that restored settings can
                // replace them through the DataContext.
                CargarDatosIniciales();
                CargarUltimoTeclado();
                txtNombreReporte.Foco();
                _cargoForma = true;
                // Fetches the inventory decimals setting asynchronously. A non-numeric reply would
                // make Int32.Parse throw inside the callback.
                ServiciosArticulo.ObtenerValorXCampo(
                    "DiversosInventarioDecimales",
                    new EventHandler((send, args) =>
                        {
                            if (!string.IsNullOrEmpty(send.ToString()))
                            {
                                _numeroDecimalesUsar = Int32.Parse(send.ToString());
                            }
                        }
                    )
                );
                // Removing a new delegate works because delegate equality compares target and
                // method, so this detaches the handler added in the constructor.
                this.Loaded -= new RoutedEventHandler(VerificadordeCostosIndirectosProduccionUnitaria_Loaded);
                ctrlPredefinidoImp.NombrePantalla = "VERIFICADOR DE MOVIMIENTOS DE COSTOS INDIRECTOS";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                // Ties the predefined-print control to the same settings type that is bound to
                // LayoutRoot_Fuente.
                ctrlPredefinidoImp.TipoUI = typeof(rptVerificadorMovimeintosCostosIndirectos);
                ctrlPredefinidoImp.AntesGuardarPredefinido += new EventHandler((s, a) => { });
                // Runs after the restore so that values passed to the constructor override the
                // saved settings.
                DesdeCapturaManual();
            }
        }
        /// <summary>
        /// Needs cargarCombos first, because the SelectedId values below refer to the Ids of those
        /// lists.
        /// </summary>
        private void CargarDatosIniciales()
        {
            cargarCombos();
            cfFechaHasta.Fecha = DateTime.Now; ;
            txtNombreReporte.Text = "VERIFICADOR DE MOVIMIENTOS DE COSTOS INDIRECTOS";
            cboContenido.SelectedId = 2;
            cboContenido.SelectedId = 1;
            cboOrdenadoPrimeroPor.SelectedId = 1;
            cboOrdenadoDespuesPor2.SelectedId = 2;
            chkSaldoAlDia.IsChecked = true;
        }

        /// <summary>
        /// Builds the fixed option lists for content and the two sort combos; the Ids stored here
        /// are the values sent to the server when printing.
        /// </summary>
        private void cargarCombos()
        {
            ListaConsultaGenerica Lista = new ListaConsultaGenerica();

            Lista.Add(new ConsultaGenerica() { Id = 1, Clave = "A Totales", Nombre = "A Totales", ClaveNombre = "A Totales" });
            Lista.Add(new ConsultaGenerica() { Id = 2, Clave = "A Detalle", Nombre = "A Detalle", ClaveNombre = "A Detalle" });            

            cboContenido.ItemsSource = Lista;

            #region combo Ordenado Por 1°
            Lista = new ListaConsultaGenerica();
            Lista.Add(new ConsultaGenerica() { Id = 1, Clave = "Costo Indirecto - Fecha", Nombre = "Costo Indirecto - Fecha", ClaveNombre = "Costo Indirecto - Fecha" });
            Lista.Add(new ConsultaGenerica() { Id = 2, Clave = "Costo Indirecto - Numero de Movimiento", Nombre = "Costo Indirecto - Numero de Movimiento", ClaveNombre = "Costo Indirecto - Numero de Movimiento" });
            Lista.Add(new ConsultaGenerica() { Id = 3, Clave = "Costo Indirecto - Proveedor", Nombre = "Costo Indirecto - Proveedor", ClaveNombre = "Costo Indirecto - Proveedor" });
            Lista.Add(new ConsultaGenerica() { Id = 3, Clave = "Costo Indirecto - Banco", Nombre = "Costo Indirecto - Banco", ClaveNombre = "Costo Indirecto - Banco" });
            cboOrdenadoPrimeroPor.ItemsSource = Lista;
            #endregion

            #region combo Ordenado Por 2°
            Lista = new ListaConsultaGenerica();
            Lista.Add(new ConsultaGenerica() { Id = 1, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" });
            Lista.Add(new ConsultaGenerica() { Id = 2, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            cboOrdenadoDespuesPor2.ItemsSource = Lista;
            #endregion
        }

        /// <summary>
        /// With no saved file, defaults span the whole current month: the first day through day
        /// Tools.DiasXMes(year, month). CargarDatosIniciales is also rerun in that case.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            string pDatosultimoacontabilizado = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptVerificadorMovimeintosCostosIndirectos vSerial = new rptVerificadorMovimeintosCostosIndirectos();
            if (pDatosultimoacontabilizado != "")
            {
                // Saved JSON is turned back into the settings object, so every bound control shows
                // the last values printed.
                vSerial = (rptVerificadorMovimeintosCostosIndirectos)JsonManager.ConvertJsonToObject(typeof(rptVerificadorMovimeintosCostosIndirectos), pDatosultimoacontabilizado);
                chkSaldoAlDia.IsChecked = true;

            }
            else
            {
                vSerial.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                vSerial.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
                vSerial.Contenido = 1;
                vSerial.OrdenadoPor1 = 1;
                vSerial.OrdenadoPor2 = 1;
                vSerial.Orden = 1;
                vSerial.NombreReporte = "VERIFICADOR DE MOVIMIENTOS DE COSTOS INDIRECTOS";
                vSerial.SaltoEmpresa = false;
                vSerial.SaltoSucursal = false;
                chkSaldoAlDia.IsChecked = true;
                CargarDatosIniciales();

            }
            // Content Ids start at 1, so a stored 0 is mapped to the first option, A Totales.
            if (vSerial.Contenido == 0) { vSerial.Contenido = 1; }
            LayoutRoot_Fuente.DataContext = vSerial;

            // When none of the three selection checkboxes ends up checked, chkSoloConSaldo becomes
            // the default choice.
            if (!chkSoloConSaldo.IsChecked && !chkSoloSinSaldo.IsChecked
                && !chkTodos.IsChecked && !chkSoloConSaldo.IsChecked)
            {
                this.groupCheck1("chkSoloConSaldo");
            }
        }

        /// <summary>
        /// _Imprimiendo drops clicks while a request is pending; only the response handler clears
        /// it.
        /// </summary>
        void Imprimir()
        {
            if (!_Imprimiendo)
            {
                _Imprimiendo = true;
                string vNombreFiltro = "";
                string vFiltros = "";
                #region Filtros
                IList<object> itemsSource = new List<object>();
                SuperADMINISTRADOR.UI.ViewModels.ServiciosImpresionGenerica vFuncImpress = new ServiciosImpresionGenerica();

                vFuncImpress.ObtenerFiltros(out vFiltros, out vNombreFiltro, "VerificadordeExistencias", "", "", itemsSource);
                #endregion

                #region agregar ordenado por
                // Both order combos must have a selected item, or the cast result is null and
                // reading Id throws.
                int vOrdenado1 = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id;
                string vOrdenadoPor1 = vOrdenado1.ToString();
                int vOrdenado2 = ((ConsultaGenerica)cboOrdenadoDespuesPor2.SelectedItem).Id;
                vOrdenadoPor1 = vOrdenado2.ToString();
                #endregion

                bool vSaltoHoja = chkSaltoEmpresaSucursal.IsChecked;

                // The string form is lower case, for example "true".
                string vSaltoHojastr = vSaltoHoja.ToString().ToLower();

                
                string vFechaDelReporte = string.Empty;

                // When the balance-to-date box is checked, the range uses cfFechaHasta for both
                // ends, matching the hidden cfFechaDesde.
                if (chkSaldoAlDia.IsChecked)
                {
                    vFechaDelReporte = vFuncImpress.ObtenerRangoFechas(cfFechaHasta.Fecha, cfFechaHasta.Fecha, 1, false);
                }
                else
                {
                    vFechaDelReporte = vFuncImpress.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 1, false);
                }


                	if (cboContenido.SelectedId == 1) {
                        txtNombreReporte.Text = "VERIFICADOR DE MOVIMIENTOS DE COSTOS INDIRECTOS";
                    } else {
                        txtNombreReporte.Text = "VERIFICADOR DE MOVIMIENTOS DE COSTOS INDIRECTOS";
				    }
                

                // The uppercase title is joined with the date-range text to form the first
                // parameter.
                string vTitulo = (txtNombreReporte.Text).ToUpper();
                
                // The server reads these 20 values by position: title with dates, two dates, eight
                // filter texts, decimals, content, two sort Ids, page break and four checkbox
                // states. Reordering them changes their meaning.
                string[] parametrosSL = {vTitulo+ vFechaDelReporte, cfFechaDesde.Text, cfFechaHasta.Text
				,txtFiltroEmpresa.Text,txtFiltroSucursal.Text,txtFiltroCostoIndirecto.Text,txtFiltroNumero.Text,txtFiltroProveedor.Text,txtFiltroBanco.Text,txtFiltroTipoProducto.Text,txtFiltroUbicacion.Text
				,_numeroDecimalesUsar.ToString(), cboContenido.SelectedId.ToString(), cboOrdenadoPrimeroPor.SelectedId.ToString()
                    ,cboOrdenadoDespuesPor2.SelectedId.ToString()
                , chkSaltoEmpresaSucursal.IsChecked.ToString(), chkSoloConSaldo.IsChecked.ToString(), chkSoloSinSaldo.IsChecked.ToString()
                , chkTodos.IsChecked.ToString(), chkSaldoAlDia.IsChecked.ToString()
                };

                busy_VerificadordeCostosIndirectosProduccionUnitaria.IsBusy = true;

                AjaxRequest ajax = new AjaxRequest();
                ajax.Uri = "Produccion/GenerarImpresiondeVerificadordeCostosIndirectos";
                ajax.Params = new Dictionary<string, object>() { { "parametrosSL", parametrosSL } };
                // On a response the page clears the busy state and the print guard, opens the
                // viewer and saves the current bound settings so the next visit restores them.
                ajax.AjaxResponse += ((s, a) =>
                {
                    busy_VerificadordeCostosIndirectosProduccionUnitaria.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);
                    _Imprimiendo = false;
                    rptVerificadorMovimeintosCostosIndirectos vSerial = (rptVerificadorMovimeintosCostosIndirectos)LayoutRoot_Fuente.DataContext;
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(vSerial), _nombreArchivoUltimosTecleados);
                });
                ajax.Request();
            }
        }

        /// <summary>
        /// Bound to the host page's print button in Loaded.
        /// </summary>
        void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            Imprimir();
        }


        /// <summary>
        /// Each selection checkbox passes its own Name so groupCheck1 can leave it as the only one
        /// checked.
        /// </summary>
        void chkAplicados_Click(object sender, EventArgs e)
        {
            this.groupCheck1("chkSoloConSaldo");
        }

        void chkNoAplicados_Click(object sender, EventArgs e)
        {
            this.groupCheck1("chkSoloSinSaldo");
        }

        void chkTodos_Click(object sender, EventArgs e)
        {
            this.groupCheck1("chkTodos");
        }

        /// <summary>
        /// Makes the three checkboxes act as a single choice. For example "chkTodos" leaves only
        /// chkTodos checked, and a name matching none clears all three.
        /// </summary>
        private void groupCheck1(string chkName)
        {
            chkSoloConSaldo.IsChecked = chkSoloConSaldo.Name==chkName?true:false;
            chkSoloSinSaldo.IsChecked = chkSoloSinSaldo.Name == chkName ? true : false;
            chkTodos.IsChecked = chkTodos.Name == chkName ? true : false;
        }

        /// <summary>
        /// Set once the Loaded setup has run.
        /// </summary>
        private bool _cargoForma = false;
        /// <summary>
        /// True from sending a print request until its response arrives.
        /// </summary>
        private bool _Imprimiendo = false;
        /// <summary>
        /// Values from the constructor string; zero company or branch means none were passed.
        /// </summary>
        int pEmpresa = 0;
        int pSucursal = 0;
        DateTime pFecha;
        long pNumero=0;

        /// <summary>
        /// Hides the start-date picker while reporting balance to date, since printing then uses
        /// only cfFechaHasta.
        /// </summary>
        private void chkSaldoAlDia_Click(object sender, EventArgs e)
        {
            if (chkSaldoAlDia.IsChecked == true)
            {
                cfFechaDesde.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                cfFechaDesde.Visibility = System.Windows.Visibility.Visible;
            }
        }

        /// <summary>
        /// Applies only when both company and branch came in. It narrows the filters to that single
        /// movement: both dates set to pFecha and the number filter set to pNumero. The other
        /// filters are cleared.
        /// </summary>
        private void DesdeCapturaManual()
        {
            if (pEmpresa!=0 && pSucursal!=0)
            {
                txtFiltroEmpresa.Text = pEmpresa.ToString();
                txtFiltroSucursal.Text = pSucursal.ToString();
                cfFechaDesde.Fecha = pFecha;
                cfFechaHasta.Fecha = pFecha;
                txtFiltroNumero.Text = pNumero.ToString();
                txtFiltroBanco.Text = "";
                txtFiltroNoCheque.Text = "";
                txtFiltroProveedor.Text = "";
                txtFiltroTipoProducto.Text = "";
                txtFiltroUbicacion.Text = "";
                txtFiltroCostoIndirecto.Text = "";
                // Zeroing these keeps a later call from reapplying the values.
                pEmpresa = 0;
                pSucursal = 0;
            }
        } 
    }
}

/*
 * Lets the user query the items with their weighted average cost for a company, branch, inventory
 * account and date range, browse them in a grid, export them, search them and print one item's
 * kardex. After a confirmation, the same request can be sent again with aplicar set. The
 * constructor wires the control events. On Loaded the popup turns on its busy indicator and waits
 * for the request manager's FormComplete before selecting the company and branch passed in.
 * Querying and applying share one server call that differs only in the aplicar flag, which also
 * picks the banner text, and the sorted result replaces the grid source. Export, text search and
 * kardex printing all read what the last query put in the grid, so until a query returns they see
 * the empty list set on Loaded.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Inventario;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using System.Linq;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopupCalculoyAplicaciondeCostoPromedioPonderado : Popup
    {
        /// <summary>
        /// Company and branch ids from the constructor are applied to the combos only in
        /// RequestManager_FormComplete. Every later call reads the combos' SelectedId instead.
        /// </summary>
        private int _idEmpresa;
        private int _idSucursal;
        string _clave = string.Empty;
        string _nombre = string.Empty;
        bool _popUpAbierto;

        /// <summary>
        /// Resolved anew on every access by ObtenerPadre with this popup; the as cast gives null
        /// when the result is not a Principal.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal Principal
        {
            get
            {
                return AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this) as SuperADMINISTRADOR.UI.Home.Principal;
            }
        }
        /// <summary>
        /// Checked for null in the Loaded handler before the help page is set.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this) as PaginaBase;
            }
        }
        private SuperADMINISTRADOR.UI.Home.Principal PaginaPrincipal
        {
            get
            {
                return AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this) as SuperADMINISTRADOR.UI.Home.Principal;
            }
        }
        public PopupCalculoyAplicaciondeCostoPromedioPonderado(int idEmpresa, int idSucursal)
        {

            // Required to initialize variables
            InitializeComponent();
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            // One search service instance is captured by the lambda and reused for every key press
            // in the search box.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            // This lambda and the named handler attached below both run on each key press. The
            // lambda passes the key to FiltrarBusqueda, and the named handler also searches the
            // grid rows on Enter.
            txtBuscarArticulo.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), txtBuscarArticulo, false, null, "Clave", 0, "", false, "", "", null, "");
            this.Loaded += new RoutedEventHandler(PopupCalculoyAplicaciondeCostoPromedioPonderado_Loaded);
            gridResumen.TipoEntidadCaptura = typeof(SuperADMINISTRADOR.UI.Core.ArticuloPromedioPonderado);
            gridResumen.TipoEntidadCapturaLista = typeof(SuperADMINISTRADOR.UI.Core.ListaArticuloPromedioPonderado);
            this.gridResumen.ImagenCeldaClic += new System.EventHandler(this.gridResumen_ImagenCeldaClic);
            this.txtBuscarArticulo.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(this.txtBuscarArticulo_CajaTexto_KeyDown);
            // Links the end-date field and the query button to each other as next and previous
            // controls.
            this.dfFechaFinal.ControlSiguiente = this.btnConsultar;
            this.btnConsultar.ControlAnterior = this.dfFechaFinal;
            // Consult runs the query without applying costs, since aplicar keeps its default of
            // false.
            this.btnConsultar.MouseLeftButtonUp += (s, a) => ObtenerListadeArticulosConCostoProemdioPonderado();
            this.btnAplicar.MouseLeftButtonDown += new MouseButtonEventHandler(this.btnAplicar_Boton_Click);
            this.btnExportarXls.MouseLeftButtonDown += new MouseButtonEventHandler(this.btnExportarXls_Boton_Click);
            // Export runs on button down, and the matching button up is marked handled so it goes
            // no further.
            this.btnExportarXls.MouseLeftButtonUp += (s, a) =>
                {
                    a.Handled = true;
                };
            this.btnTerminar.MouseLeftButtonUp += (s, a) =>
                {
                    this.Close();
                };
            this.btnConfigurarParametros.MouseLeftButtonUp += (s, a) =>
                {
                    this.ConfigurarParametros();
                };
        }
        /// <summary>
        /// Runs when PopupBase.RequestManager raises FormComplete, which Loaded subscribes to. It
        /// selects the constructor's company and branch, clears the busy state Loaded turned on,
        /// and moves focus to the inventory account combo.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            this.cboEmpresa.SelectedId = this._idEmpresa;
            this.cboSucursal.SelectedId = this._idSucursal;
            this.busy_costo.IsBusy = false;
            cboCuentaInventario.Foco(100);
        }

        private void txtBuscarArticulo_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {//Se realiza la busqueda segun el texto dado
                BuscarArticuloSegunTexto();
            }
        }
        /// <summary>
        /// The cast assumes FuenteDatos holds a ListaArticuloPromedioPonderado, which Loaded and
        /// every successful query set. Before the first query Count is 0, so the alert is shown.
        /// </summary>
        private void btnExportarXls_Boton_Click(object sender, MouseButtonEventArgs e)
        {
            if (((ListaArticuloPromedioPonderado)this.gridResumen.FuenteDatos).Count > 0)
            {
                // The name carries the account text, the day as ddMMyyyy and the time with hh on
                // the 12-hour clock, so at 14:05:09 the time part is 020509.
                var nombre = "Listado de Articulo que se consulto_aplico costo Promedio Ponderado  "+
                    "Cuenta de Inventarios "
                    + this.cboCuentaInventario.Text +
                    " Al "
                    + (DateTime.Now).ToString("ddMMyyyy")
                    + "-"
                    + (DateTime.Now).ToString("hhmmss"); //Que la Fecha y Hora al final asegure que no se repite
                this.gridResumen.Exportar(@nombre);
            }
            else
            {
                CajaAlerta.Mostrar("No hay movimientos que exportar"
                , enumTipoAlerta.Informacion
                , enumTipoSecuenciaBotones.UnboundOk
                , (se, ar) => btnExportarXls.Foco());
            }
        }
        /// <summary>
        /// Shows the kardex of the selected row, and each ObtenerItemSeleccionado call reads the
        /// grid selection again. A selected row with a null ClaveArticulo or an IdArticulo of 0
        /// does nothing; only having no selection shows the alert.
        /// </summary>
        void gridResumen_ImagenCeldaClic(object sender, EventArgs e)
        {
            _popUpAbierto = true;
            var nuevaListaAdicionalConAnomalia = new ListaCalificaPostProduccionDetalle();
            if (ObtenerItemSeleccionado() != null)
            {
                if (ObtenerItemSeleccionado().ClaveArticulo != null && ObtenerItemSeleccionado().IdArticulo != 0)
                {
                    this.ImprimirKardex(ObtenerItemSeleccionado().ClaveArticulo);
                }

            }
            else
            {
                CajaAlerta.Mostrar("Debe seleccionar un articulo para ver su kardex"
                , enumTipoAlerta.Informacion
                , enumTipoSecuenciaBotones.UnboundOk
                , (aa, ss) => { });
            }
        }

        private void btnConsultar_Boton_Click(object sender, EventArgs e)
        {
            this.ObtenerListadeArticulosConCostoProemdioPonderado();
        }

        private void btnAplicar_Boton_Click(object sender, EventArgs e)
        {
            // The callback compares the chosen button's text with "Si". Only that answer runs the
            // query with aplicar true; any other answer returns focus to the Apply button.
            CajaAlerta.Mostrar("Este proceso modificará los costos de las salidas del peridodo indicado, asignandoles el costo promedio ponderado, esta acción no es reversible, desea continuar ?"
                    , enumTipoAlerta.Pregunta
                     , enumTipoSecuenciaBotones.YesNo
                     , (sst, oi) => { if (sst.ToString() == "Si") { ObtenerListadeArticulosConCostoProemdioPonderado(true); } else { btnAplicar.Foco(); } });
        }

        private void btnProceder_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Sets the starting state: busy stays on until RequestManager_FormComplete turns it off,
        /// and the dates run from the first of the current month to now. It also stops the banner
        /// animation and puts an empty list in the grid, so export and search see Count 0.
        /// </summary>
        private void PopupCalculoyAplicaciondeCostoPromedioPonderado_Loaded(object sender, RoutedEventArgs e)
        {

            this.busy_costo.IsBusy = true;
            this.PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
            this.dfFechaInicial.Fecha = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dfFechaFinal.Fecha = DateTime.Now;
            this.txtProcesado.FinalizarAnimacion();

            gridResumen.FuenteDatos = new ListaArticuloPromedioPonderado();
            if (PaginaBase != null)
            {
                this.PaginaBase.AyudaPagina = "Ayuda04-11Inventarios-GeneracionAplicacionCtoProm-Ponderado.htm";
            }
        }

        
        /// <summary>
        /// Queries the weighted average cost over the selected company, branch, account and date
        /// range in one server call, also applying it when aplicar is true. The result replaces the
        /// grid source and the count field.
        /// </summary>
        private void ObtenerListadeArticulosConCostoProemdioPonderado(bool aplicar=false)
        {
            busy_costo.IsBusy = true;
            this.txtProcesado.FinalizarAnimacion();

            AjaxRequest ajax = new AjaxRequest();//Clase que me permite ejecutar los metodos del controlador y enviarle y recibir parámetros
            // Both dates are sent as yyyyMMdd strings and aplicar as a bool. The company and
            // branch come from the combos, not from the constructor fields.
            ajax.Uri = "Inventarios/ObtenerListadeArticulosConCostoPromedioPonderado";
            //Se pasan los parámetros al ajax
            ajax.Params = new Dictionary<string, object>
            {
                { "idEmpresa", cboEmpresa.SelectedId },
                { "idSucursal", cboSucursal.SelectedId },
                { "idCuentaInventario", this.cboCuentaInventario.SelectedId },
                { "idArticulo", 0 },
                { "fechaInicial", dfFechaInicial.Fecha.Value.ToString("yyyyMMdd") },
                { "fechaFinal", dfFechaFinal.Fecha.Value.ToString("yyyyMMdd") },
                { "aplicar", aplicar }
            };
            ajax.AjaxResponse += (s, a) =>
            {//Funcion que se ejecuta una  vez que se termina de llamar el método del ajax
                // On an error the handler does nothing, so busy_costo stays on and the grid keeps
                // its previous list.
                if (a.Error == null)
                {//No hubo error
                    this.busy_costo.IsBusy = false;
                    //Convertimos el resultado de json a la lista de articulos con costo promedio ponderado
                    var resultadoPPP = (ListaArticuloPromedioPonderado)JsonManager.ConvertJsonToObject(typeof(ListaArticuloPromedioPonderado), a.Result);
                    // Sorts by ClaveArticulo ascending with the default string comparer. The count
                    // shown below comes from the unsorted result, which has the same number of
                    // items.
                    IList<ArticuloPromedioPonderado> listaFinal = (from P in resultadoPPP select P).OrderBy(P => P.ClaveArticulo).Cast<ArticuloPromedioPonderado>().ToList();

                    // The banner text tells whether this run applied the costs or only queried
                    // them.
                    if(aplicar)
                    {
                        this.txtProcesado.Text = "CONSULTA/APLICADO";
                        this.txtProcesado.IniciarAnimacion();
                    }
                    else
                    { 
                        this.txtProcesado.Text = "SOLO CONSULTA" ;
                        this.txtProcesado.IniciarAnimacion();
                    }
                    //Se muestra la información en el control grid
                     gridResumen.FuenteDatos = ObtenerListaConvertida(listaFinal);
                    // The count is shown as a decimal with two places, so 1234 items display as
                    // 1,234.00 under an en-US culture.
                    this.txtTotalRegistros.Text = ((decimal)resultadoPPP.Count).ToString("#,##0.00");
                }


            };
            ajax.Request();//llama la funcion de ejecucion del ajax
        }

        /// <summary>
        /// Selects the first grid row whose upper-cased "Clave Nombre" text contains the trimmed,
        /// upper-cased search text. For the search " abc " and a row with clave X1 and name Abc
        /// tornillo, "X1 ABC TORNILLO" contains "ABC", so that row is selected. An empty search
        /// text matches the first row, since IndexOf of an empty string returns 0. With no match,
        /// the selection is left as it was.
        /// </summary>
        private void BuscarArticuloSegunTexto()
        {
            int opcion = -1;
            ListaArticuloPromedioPonderado listaCopia;

            listaCopia = gridResumen.ObtenerListaDatos();
            if (listaCopia.Count > 0)
            {
                for (int i = 0; i < listaCopia.Count; i++)
                {
                    string valor = (listaCopia[i].ClaveArticulo + " " + listaCopia[i].NombreArticulo).ToString();
                    valor = valor.ToUpper();

                    if (valor.IndexOf(this.txtBuscarArticulo.Valor.Trim().ToUpper()) >= 0)
                    {
                        opcion = i;
                        break;
                    }
                }
                if (opcion >= 0)
                {
                    gridResumen.SeleccionarRenglon(opcion, false, false, false, false, true);
                }
            }
        }
        //Copia la lista de articulos a una nueva lista de articulos con costo promedio ponderado
        public ListaArticuloPromedioPonderado ObtenerListaConvertida(IList<ArticuloPromedioPonderado> listaFinal)
        {
            ListaArticuloPromedioPonderado lista = new ListaArticuloPromedioPonderado();

            foreach (ArticuloPromedioPonderado articulo in listaFinal)
            {
                lista.Add(articulo);
                
            }



            return lista;
        }

        private void CargarTipoCosteo(long idArticulo)
        { 
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Inventarios/ObtenerTipoCostoArticulo";
            //Se pasan los parámetros al ajax
            ajax.Params = new Dictionary<string, object>
            {
                { "idArticulo", idArticulo }
            };
            ajax.AjaxResponse += (s, a) =>
            {//Funcion que se ejecuta una  vez que se termina de llamar el método del ajax
            };
            ajax.Request();//llama la funcion de ejecucion del ajax
        }

        /// <summary>
        /// A direct cast: null passes through as null, while a selected item of any other type
        /// throws InvalidCastException.
        /// </summary>
        private SuperADMINISTRADOR.UI.Core.ArticuloPromedioPonderado ObtenerItemSeleccionado()
        {
            return (SuperADMINISTRADOR.UI.Core.ArticuloPromedioPonderado)this.gridResumen.ItemSeleccionado;
        }
        /// <summary>
        /// Asks the server to generate one item's kardex report over the popup's date range,
        /// company, branch and account, then opens the report viewer.
        /// </summary>
        private void ImprimirKardex(string claveArticulo)
        {
            string strReporte = string.Empty;
            string _Titulo = string.Empty;
            _Titulo = "KARDEX ";
   
            string CampoMultBase = "false";
            string CampoMultImpresa = "false";
            string _Detallado = "false";

            ServiciosImpresionGenerica s = new ServiciosImpresionGenerica();
            string fechaMuestra = s.ObtenerRangoFechas(dfFechaInicial.Fecha, dfFechaFinal.Fecha);
            string fechaBusqueda = s.ObtenerRangoFechas(DateTime.Now, DateTime.Now);

            // The entries carry no names, so each value's meaning rests on its position, and
            // inserting or removing one shifts every later entry. The first entry is the title
            // followed by the date range text from ObtenerRangoFechas.
            string[] _ParametrosRDLC = { _Titulo + fechaMuestra,
                                       dfFechaInicial.Fecha.Value.ToShortDateString(),
                                       dfFechaFinal.Fecha.Value.ToShortDateString(),
                                       cboEmpresa.Text, 
                                       cboSucursal.Text,
                                       this.cboCuentaInventario.Text,
                                       "",
                                       "",
                                       claveArticulo,
                                       "",
                                       "",
                                       "",
                                       "false",
                                       CampoMultBase,
                                       CampoMultImpresa,
                                       CampoMultImpresa,
                                       "",//Minutos
                                       _Detallado,
                                       "false",
                                       "false",
                                       "4",//v_Version
                                       "False",
                                      ""
            };
            busy_costo.IsBusy = true;
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Inventarios/GenerarImpresiondeMovimientosdeInventarioconCosteos";
            ajax.Params = new Dictionary<string, object>
            {
                { "parametrosSL", _ParametrosRDLC }
            };
            // The handler does not read a.Error; every response clears busy_costo and calls
            // Tools.AbrirVisualizadorReporte(true).
            ajax.AjaxResponse += (s1, a) =>
            {
                this.busy_costo.IsBusy = false;
                Tools.AbrirVisualizadorReporte(true);
            };
            ajax.Request();//llama la funcion de ejecucion del ajax
            
        }

        /// <summary>
        /// Passes the combos' current company and branch, which differ from the constructor's ids
        /// if the user changed them.
        /// </summary>
        void ConfigurarParametros()
        {
            PopupConfiguracionCostoPromedioPonderado popUpConfiCosto = new PopupConfiguracionCostoPromedioPonderado(this.cboEmpresa.SelectedId, this.cboSucursal.SelectedId);
            popUpConfiCosto.Show();
        }
    }
}

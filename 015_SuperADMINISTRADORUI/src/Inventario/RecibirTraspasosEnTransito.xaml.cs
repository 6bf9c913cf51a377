/*
 * Lists the transfers in transit that are pending for a company, branch and inventory account, and
 * lets the user mark and receive them, then opens a printable report of those received. The
 * constructor shows the busy indicator. Loaded sets up the button bar and event handlers and
 * requests the user's permissions, which can limit the inventory account combo. The grid is first
 * filled when RequestManager fires FormComplete, which picks the company and branch from the
 * connection data. Receiving walks the grid list one row at a time, sending one server request per
 * marked row and chaining the next step from each response. The _recibiendoTraspaso and
 * _procesando flags are set while this runs and cleared in the response callbacks.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;
using System.Windows.Browser;
using SuperADMINISTRADOR.UI.EntradaProducto;
using SuperADMINISTRADOR.UI.Inventario;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class RecibirTraspasoTransito : PaginaBase
    {
        /// <summary>
        /// Walks up the visual tree to the enclosing PaginaBase. The result can be null, which
        /// Loaded checks before setting the help page and toolbar options.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }
        }

        /// <summary>
        /// Resolves the enclosing Home.Principal, whose connection data supplies the default
        /// company, branch and user.
        /// </summary>
        private Home.Principal PaginaPrincipal
        {
            get { return (Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this); }
        }

        /// <summary>
        /// Does the same ancestor lookup as PaginaPrincipal; both are used for connection data.
        /// </summary>
        private Home.Principal PPrincipal
        {
            get { return (Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this); }
        }

        private string _contrasenaUsuarioAutoriza = string.Empty;
        private string _contrasenaUsuarioElabora = string.Empty;
        /// <summary>
        /// Shared page state follows; the async callbacks below read and write these fields.
        /// </summary>
        private ArticuloServicio _cambioArticulo = new ArticuloServicio();
        private ListaArticuloServicio _ListaArticuloServicio = new ListaArticuloServicio();
        private ListaTraspasoTransito _listaTraspasos = new ListaTraspasoTransito();
        /// <summary>
        /// Set by GuardarFaltanteySurtido on its first run and never cleared in the code shown.
        /// </summary>
        private bool _saving = false;
        /// <summary>
        /// Blocks repeated Proceder clicks while a receipt run is in progress. It is set when a run
        /// starts and cleared in the alert and response callbacks and by CargarTraspasoTransito.
        /// </summary>
        private bool _recibiendoTraspaso = false;
        private int idUsuario;
        /// <summary>
        /// Set for the whole receipt loop and cleared when the final print response arrives or when
        /// a receipt request fails.
        /// </summary>
        private bool _procesando = false;
        /// <summary>
        /// Filled from the first field of the permissions response; when true, Loaded shows the
        /// Gestion_General button.
        /// </summary>
        private bool _otrasOpciones = false;
        /// <summary>
        /// Comma-separated sale ids of received transfers, each followed by a comma (for example
        /// "15,27,"), passed to ImprimirTraspasosRecibidos.
        /// </summary>
        private string idsVentas = "";
        /// <summary>
        /// Comma-separated account keys inserted into an "entidad.Clave in (...)" filter; when
        /// empty, the account combo is not filtered.
        /// </summary>
        private string _cuentasInventarioPermitidas = "";
        #region "Metodos"
        public RecibirTraspasoTransito()
        {
            InitializeComponent();
            // Stays busy until RequestManager_FormComplete or CargarTraspasoTransito clears it.
            this.busy_TraspasoTransito.IsBusy = true;
            Loaded += CapturadeTraspasoTransitos_Loaded;
            this.Unloaded += new RoutedEventHandler(CapturadeTraspasoTransito_Unloaded);
        }

        void CapturadeTraspasoTransito_Unloaded(object sender, RoutedEventArgs e)
        {
            
        }

        void CapturadeTraspasoTransitos_Loaded(object sender, RoutedEventArgs e)
        {
            // Sets the grid's entity types before any handler can bind data to it.
            InicializarAP();
            PaginaBase paginabase = (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this.gridTraspasosPendientes);
            BarraBotones barra = paginabase.ObtenerBarraBotones();
            
            // The permission request is asynchronous, so only the Gestion_General button waits for
            // the response; the button changes below apply at once.
            this.ObtenerPermisoUsuario((aa, rr) => 
            {
                if (_otrasOpciones)
                    barra.MostrarBoton(enumTipoBoton.Gestion_General, _otrasOpciones);
            }); 
            barra.MostrarBoton(enumTipoBoton.Agregar, false);
            barra.MostrarBoton(enumTipoBoton.Guardar, true);
            barra.MostrarBoton(enumTipoBoton.Eliminar, true);

            // FormComplete starts the first data load; see RequestManager_FormComplete.
            PaginaBase.RequestManager.FormComplete += RequestManager_FormComplete;
            gridTraspasosPendientes.HipervinculoColumnaClic += gridTraspasosPendientes_HipervinculoColumnaClic;
            cboEmpresa.ElementoSeleccionado += cboEmpresa_ElementoSeleccionado;
            cboSucursal.ElementoSeleccionado += cboSucursal_ElementoSeleccionado;
            cboCuentaInventario.ElementoSeleccionado += cboCuentaInventario_ElementoSeleccionado;                        
            gridTraspasosPendientes.RenglonClic += gridTraspasosPendientes_RenglonClic;
                        
            EsCatalogo = false;

            chkNinguno.Click += new EventHandler(chkNinguno_Click);
            chkTodos.Click += new EventHandler(chkTodos_Click);
            
            this.idUsuario = PPrincipal.DatosConexion.idUsuario;
            //Inicializando Ayuda y botones para PaginaBase, de acuerdo a la pantalla
            if (PaginaBase != null)
            {                
                PaginaBase.AyudaPagina = "Ayuda04-13Inventarios-Recibir-Traspasos-Transito.htm";                
                PaginaBase.MostrarBotonImprimir = false;
                //Ocultando Boton Registros
                PaginaBase.MostrarRegistros = false;
                PaginaBase.EsCatalogo = false;
            }

            btnProceder.Boton_Click += btnProceder_Boton_Click;
            btnExportar.Boton_Click += new EventHandler(btnExportar_Boton_Click);
        }

        /// <summary>
        /// Exports the grid only when it has rows. The file name combines the combo texts and the
        /// current time; "hhmmss" uses a 12-hour clock, so a morning time and an afternoon time can
        /// give the same digits.
        /// </summary>
        void btnExportar_Boton_Click(object sender, EventArgs e)
        {
            if (((ListaTraspasoTransito)gridTraspasosPendientes.FuenteDatos).Count > 0)
            {
                string _nombreArchivo = "Listado de Trapasos Pendientes de Recibir  Emp  " + cboEmpresa.Text + " Suc  " + cboSucursal.Text + " Cuenta  " + cboCuentaInventario.Text + " Al " + DateTime.Now.ToString("ddMMyyyy") + "-" + DateTime.Now.ToString("hhmmss");
                gridTraspasosPendientes.Exportar(_nombreArchivo);
            }
            else
                CajaAlerta.Mostrar("No hay Registros que exportar", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.UnBoton, (se, ar) =>
                {
                    gridTraspasosPendientes.Foco(150);
                });
        }

        /// <summary>
        /// chkTodos and chkNinguno act as a pair where one always stays checked: clicking the
        /// checked box again re-checks it, and checking one unchecks the other and applies the
        /// selection to every row.
        /// </summary>
        void chkTodos_Click(object sender, EventArgs e)
        {
            if (chkTodos.IsChecked)
            {
                chkNinguno.IsChecked = false;
                Seleccionar(true);
            }
            else
                chkTodos.IsChecked = true;
        }

        void chkNinguno_Click(object sender, EventArgs e)
        {
            if(chkNinguno.IsChecked)
            {
                chkTodos.IsChecked = false;
                Seleccionar(false);
            }
            else
                chkNinguno.IsChecked = true;
        }

        /// <summary>
        /// The sender carries an action code; only Click_Boton prints. IndiceSeleccionado is
        /// 1-based, so row 3 reads list element 2. An IdVenta of zero or less shows an alert
        /// instead of printing.
        /// </summary>
        void gridTraspasosPendientes_RenglonClic(object sender, EventArgs e)
        {
            int T = (int)sender;
            if (T == (int)ctrlGrid.enumAcciones.Click_Boton)
            {
                int selectedIndex = gridTraspasosPendientes.IndiceSeleccionado;
                long idMovVentaDetalle = ((ListaTraspasoTransito)gridTraspasosPendientes.ObtenerListaDatos())[selectedIndex - 1].IdVenta;
                if (idMovVentaDetalle > 0)
                    BuscarIdComprobante(idMovVentaDetalle);
                else
                    CajaAlerta.Mostrar("No se puede imprimir el Comprobante.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.UnBoton);
            }
        }

        /// <summary>
        /// A real branch resets the selection to "none" and reloads the grid. When accounts are
        /// restricted, the account combo is reloaded first and its first item selected, so the grid
        /// loads with a valid account. A SelectedId of 0 just clears the grid.
        /// </summary>
        void cboSucursal_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboSucursal.SelectedId != 0)
            {
                chkNinguno.IsChecked = true;
                chkTodos.IsChecked = false;
                
                if (!string.IsNullOrEmpty(_cuentasInventarioPermitidas))
                {
                    string criterio = string.Format("entidad.Clave in ({0})",_cuentasInventarioPermitidas);

                    cboCuentaInventario.Recargar(criterio, (sss, aaa) =>
                    {
                        cboCuentaInventario.SeleccionarPrimerItem();
                        CargarTraspasoTransito(false);
                    },
                    null, "0");
                }
                else
                    CargarTraspasoTransito(false);
            }
            else
                gridTraspasosPendientes.FuenteDatos = new ListaTraspasoTransito();
        }

        /// <summary>
        /// Same as the branch handler: a new account resets the selection to "none" and reloads the
        /// grid, and an id of 0 clears it.
        /// </summary>
        void cboCuentaInventario_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboCuentaInventario.SelectedId != 0)
            {
                chkNinguno.IsChecked = true;
                chkTodos.IsChecked = false;             
                
                CargarTraspasoTransito(false);
            }
            else
                gridTraspasosPendientes.FuenteDatos = new ListaTraspasoTransito();
        }

        /// <summary>
        /// Compares the selected company's name with two fixed names; the result is sent as the
        /// Reimprimir flag in ImprimirComprobante.
        /// </summary>
        private bool EsEmpresaReimpresion()
        {
            if (cboEmpresa.SelectedItem.Nombre == "EMPRESA EJEMPLO UNO" || cboEmpresa.SelectedItem.Nombre == "PERSONA EJEMPLO DOS")
                return true;
            else
                return false;
        }
        #region Metodos
        /// <summary>
        /// Starts receipt only when no run is in progress. An empty grid shows an alert, and the
        /// flag is reset only after the user closes it. Otherwise the flag stays set until the loop
        /// in GenerarMovimientosdeRecepciondeTraspasoTransito ends.
        /// </summary>
        private void btnProceder_Boton_Click(object sender, EventArgs e)
        {
            if (!_recibiendoTraspaso)
            {
                _recibiendoTraspaso = true;
                ListaTraspasoTransito listaTraspasoTransito = gridTraspasosPendientes.ObtenerListaDatos();
                if (listaTraspasoTransito.Count > 0)
                    GenerarMovimientosdeRecepciondeTraspasoTransito(0);
                else
                    CajaAlerta.Mostrar("No hay Traspasos en Transisto pendientes de Recibir, para la Empresa/Sucursal Seleccionadas", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.UnBoton, (se, ar) =>
                    {
                        cboEmpresa.Foco(0);
                        _recibiendoTraspaso = false;
                    });
            }
        }

        /// <summary>
        /// The sender is the clicked column index; only column 1 opens the articles and services
        /// screen.
        /// </summary>
        void gridTraspasosPendientes_HipervinculoColumnaClic(object sender, EventArgs e)
        {
            int indiceColumna = (int)sender;
            if (indiceColumna == 1)
            {
                PaginaPrincipal.AbrirPantalla("Artículos/Servicios", null, null, "", false, true);
            }
        }

        /// <summary>
        /// Runs the initial load in order. It clears busy, selects the connection company, and
        /// reloads branches filtered by that company. In that callback it selects the connection
        /// branch, reloads the allowed accounts if any, and then loads the grid with cargandoForma
        /// true.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            busy_TraspasoTransito.IsBusy = false;
            int idEmpresa = PPrincipal.DatosConexion.idEmpresa;
            int idSucursal = PPrincipal.DatosConexion.idSucursal;
            cboEmpresa.SelectedId = idEmpresa;
            DateTime fecha = DateTime.Today;
            this.LayoutRoot_Fuente.DataContext = new TraspasoTransito();            
            cboSucursal.Recargar("entidad.Empresa.Id = " + idEmpresa, (s, a) =>
            {
                cboSucursal.SelectedId = idSucursal;

                if (!string.IsNullOrEmpty(_cuentasInventarioPermitidas))
                {
                    string criterio = string.Format("entidad.Clave in ({0})", _cuentasInventarioPermitidas);

                    cboCuentaInventario.Recargar(criterio, (sss, aaa) =>
                    {
                        cboCuentaInventario.SeleccionarPrimerItem();
                        CargarTraspasoTransito(true);
                    },
                    null, "0");
                }
                else
                    CargarTraspasoTransito(true);

            }, null, "0");
            
            
        }

        /// <summary>
        /// A new company only reloads its branches and focuses the branch combo; the grid is not
        /// reloaded here.
        /// </summary>
        void cboEmpresa_ElementoSeleccionado(object sender, EventArgs e)
        {
            cboSucursal.Recargar("entidad.Empresa.Id=" + cboEmpresa.SelectedId.ToString(), (ss, aa) =>
            {
                cboSucursal.Foco(0);
            }, null, "0");
        }

        /// <summary>
        /// Marks or unmarks every row. Row i's checkbox is found by the name chk_{i}_{Check column
        /// number}, and the matching entity is list element i-1, so row 1 maps to element 0. Rows
        /// with no checkbox control are skipped, which leaves their Recibir value unchanged.
        /// </summary>
        private void Seleccionar(bool todos)
        {
            int registros = gridTraspasosPendientes.ObtenerTotalRegistros();
            for (int i = 1; i <= registros; i++)
            {
                var check = ((CajaCheck)gridTraspasosPendientes.FindName(string.Format("chk_{0}_{1}", i, (int)enumTipoColumna.Check)));
                if (check != null)
                {
                    TraspasoTransito traspasoTransito = ((List<Object>)gridTraspasosPendientes.FuenteDatos.Cast<object>().ToList())[i - 1] as TraspasoTransito;
                    traspasoTransito.Recibir = todos;
                    check.IsChecked = todos;
                }
            }
        }
        
        /// <summary>
        /// Tells the grid which entity and list types to create and bind, and that it is not the
        /// page's first control.
        /// </summary>
        private void InicializarAP()
        {
            this.gridTraspasosPendientes.TipoEntidadCaptura = typeof(TraspasoTransito);
            this.gridTraspasosPendientes.TipoEntidadCapturaLista = typeof(ListaTraspasoTransito);
            this.gridTraspasosPendientes.EsPrimerControl = false;
        }

        /// <summary>
        /// Este método se utiliza para consultar la existencia de un artículo
        /// </summary>
        /// <param name="idEmpresa">Identificador de la empresa</param>
        /// <param name="idSucursal">Identificador de la sucursal</param>
        /// <param name="idCuentaInventario">Identificador de la cuenta de inventarios</param>
        /// <param name="idArticulo">Identificador del artículo</param>
        private void CargarExistencia(int idEmpresa, int idSucursal,
            int idCuentaInventario, long idArticulo)
        {
            AjaxRequest peticion = new AjaxRequest();
            peticion.Uri = "Inventarios/ObtenerExistenciaArticulo";
            peticion.Params = new Dictionary<string, object>()
            {
                { "idEmpresa", idEmpresa },
                { "idSucursal", idSucursal },
                { "idCuentaInventario", idCuentaInventario },
                { "idArticulo", idArticulo },
                { "consultarCantidadProceso", false }
            };
            // The response handler is empty, so the requested stock figure is not used on this
            // page.
            peticion.AjaxResponse += (s, a) =>
            {
            };
            peticion.Request();
        }

        /// <summary>
        /// Expects sender to be an object array holding the edited element at index 0 and a column
        /// marker at index 1; it acts only when the marker is "0" and the element is a ComboText.
        /// </summary>
        private void TerminaEdicionCelda(object sender)
        {
            if (((object[])sender)[1].ToString() == "0")
            {
                UIElement element = ((UIElement)((object[])sender)[0]);
                if (element.GetType().Equals(typeof(ComboText)))
                {
                    ComboText entidadTransporte = (ComboText)element;
                    var entidadSel = entidadTransporte.SelectedItem;
                }
            }
        }

        /// <summary>
        /// Returns the grid's selected item cast to TraspasoTransito.
        /// </summary>
        private TraspasoTransito ObtenerItemSeleccionado()
        {
            return (TraspasoTransito)gridTraspasosPendientes.ItemSeleccionado;
        }
        #endregion

        #region Ventas
        private void GuardarFaltanteySurtido()
        {
            // Disables the button bar and the grid, then re-enables only the grid.
            PaginaBase.ObtenerBarraBotones().IsEnabled = false;
            this.gridTraspasosPendientes.IsEnabled = false;

            if (!_saving)
            {
                _saving = true;
            }

            this.gridTraspasosPendientes.IsEnabled = true;

        }

        /// <summary>
        /// Searches anywhere in the string for a 24-hour HH:MM. "12:30" and "x23:59" match, while
        /// "24:00" does not, because 2 must be followed by 0 to 3.
        /// </summary>
        public static bool esHoraValida(string hora)
        {

            Regex rx = new Regex(@"([0-1][0-9]|2[0-3]):[0-5][0-9]");
            Match m = rx.Match(hora);
            return m.Success;
        }
        #endregion Ventas

        /// <summary>
        /// Requests a report for the comma-separated sale ids. It always clears the run flags and
        /// the busy indicator when the response arrives, whether or not a report was produced.
        /// </summary>
        private void ImprimirTraspasosRecibidos(string idsVentas)
        {
            AjaxRequest Peticion = new AjaxRequest();
            
            Peticion.Uri = "Ventas/ImprimirTraspasosRecibidos";
            Peticion.Params = new Dictionary<string, object>()
            {
                { "idsVentas", idsVentas }
            };

            Peticion.AjaxResponse += (s, a) =>
            {
                // Backslashes in the raw response are turned into forward slashes before the JSON
                // is parsed, so the returned path is usable as part of a URL.
                ServerResult resultados = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result.Replace("\\", "/"));
                if (resultados.success)
                {
                    // The message is a relative path appended to the server URI. The window is
                    // opened at the top left, sized to the screen's available width and height.
                    string comando = Tools.ServerUri() + resultados.message;
                    decimal screenWidth = decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
                    decimal screenHeight = decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());
                    HtmlPage.Window.Eval("window.open(\"" + comando + "\",\"ImpresionComprobante\",\"left=0," +
                        "top=0,resizable=1,scrollbars=1,height=" + screenHeight + ",width=" + screenWidth +
                        ",toolbar=0,status=no,fullscreen=0,location=0\")");
                }
                _recibiendoTraspaso = false;
                _procesando = false;
                busy_TraspasoTransito.IsBusy = false;
            };
            Peticion.Request();
        }

        /// <summary>
        /// Loads pending transfers into the grid. With cargandoForma true, the company and branch
        /// come from the connection data instead of the combos; the account always comes from the
        /// combo. It also clears _recibiendoTraspaso so Proceder works again after a reload.
        /// </summary>
        private void CargarTraspasoTransito(bool cargandoForma)
        {
            busy_TraspasoTransito.IsBusy = true;
            int idEmpresa = cboEmpresa.SelectedId;
            int idSucursal = cboSucursal.SelectedId;
            int idcuentaInv = cboCuentaInventario.SelectedId;
            if (cargandoForma)
            {
                idEmpresa = PaginaPrincipal._datosConexion.idEmpresa;
                idSucursal = PaginaPrincipal._datosConexion.idSucursal;
            }
            _recibiendoTraspaso = false;
            ServiciosVenta.ObtenerTraspasosEnTransito(0, 0, idEmpresa, idSucursal, null, null,
            (send, arrg) =>
            {
                ListaTraspasoTransito listaTraspasoTransito = (ListaTraspasoTransito)send;
                gridTraspasosPendientes.FuenteDatos = listaTraspasoTransito;
                busy_TraspasoTransito.IsBusy = false;
                // The label shows the count of the list that was just bound.
                lblTotalRegistros.Text = "Total registros: " + listaTraspasoTransito.Count.ToString();
            },idcuentaInv);
        }

        
        /// <summary>
        /// Processes the row at pos, then chains to pos+1 from the response, so requests run one at
        /// a time in list order. Unmarked rows are skipped at once. When pos passes the end, the
        /// grid is reloaded and the collected ids are printed. Example with 3 rows where only index
        /// 1 is marked: pos 0 is skipped, pos 1 sends a request, its response calls pos 2, pos 2 is
        /// skipped, and pos 3 equals the count, so it reloads and prints "id,".
        /// </summary>
        private void GenerarMovimientosdeRecepciondeTraspasoTransito(int pos)
        {
            _procesando = true;
            busy_TraspasoTransito.IsBusy = true;
            ListaTraspasoTransito listaTraspasoTransito = new ListaTraspasoTransito();            
            
            // The list is read again from the grid at each step, not kept from the first call.
            listaTraspasoTransito = gridTraspasosPendientes.ObtenerListaDatos();
            int idEmpresaEnvia = 0;
            int idSucursalEnvia = 0;
            long idTraspasoEnvia = 0;

            if (listaTraspasoTransito.Count > 0)
            {
                // This branch also ends the loop when no row is marked, which still reloads the
                // grid and calls the print request.
                if (pos < listaTraspasoTransito.Count)
                {
                    if (listaTraspasoTransito[pos].Recibir == true)
                    {
                        idEmpresaEnvia = listaTraspasoTransito[pos].EmpresaEnvia.Id;
                        idSucursalEnvia = listaTraspasoTransito[pos].SucursalEnvia.Id;
                        idTraspasoEnvia = listaTraspasoTransito[pos].IdVenta;
                        // The id is added before the server answers; an id stays in the list even
                        // if its request later fails.
                        idsVentas += listaTraspasoTransito[pos].IdVenta.ToString() + ",";
                    }
                    else
                    {
                        GenerarMovimientosdeRecepciondeTraspasoTransito(pos + 1);
                        return;
                    }
                }
                else
                {
                    CargarTraspasoTransito(false);
                    ImprimirTraspasosRecibidos(idsVentas);
                    return;
                }
                // One request per marked transfer: the sending side comes from the row, and the
                // receiving company, branch and account come from the combos.
                AjaxRequest Peticion = new AjaxRequest();
                Peticion.Uri = "Inventarios/RecibirTraspasosenTransito";
                Peticion.Params = new Dictionary<string, object>()
                {
                    { "idEmpresaEnvia", idEmpresaEnvia },
                    { "idSucursalEnvia", idSucursalEnvia },
                    { "idTraspasoEnvia", idTraspasoEnvia },
                    { "idEmpresaRecibe", cboEmpresa.SelectedId },
                    { "idSucursalRecibe", cboSucursal.SelectedId },
                    { "idCuentaInventariosTransito", cboCuentaInventario.SelectedId },
                    { "idCuentaInventariosDestino", cboCuentaInventario.SelectedId }
                };
                Peticion.AjaxResponse += (s, a) =>
                {
                    // Any non-empty response is treated as success and moves on to the next row.
                    // An empty response shows an error and stops the loop at that row.
                    if (!string.IsNullOrEmpty(a.Result.ToString()))
                    {
                        GenerarMovimientosdeRecepciondeTraspasoTransito(pos + 1);
                        return;
                    }
                    else
                    {
                        CajaAlerta.Mostrar("Error al procesar la recepción de Traspasos en Transito, favor de comunicarse con el Area correspondiente", enumTipoAlerta.Error, enumTipoSecuenciaBotones.UnBoton, (rr, yy) =>
                        {
                            gridTraspasosPendientes.Foco(150);
                        });
                    }

                    // Reached only on the error path, because the success path returns after
                    // chaining; it clears the flags so the user can try again.
                    _recibiendoTraspaso = false;
                    _procesando = false;
                    busy_TraspasoTransito.IsBusy = false;
                };
                Peticion.Request();
            }
            else
                CajaAlerta.Mostrar("Debe Seleccionar un Traspaso en Transito de la lista", enumTipoAlerta.Error, enumTipoSecuenciaBotones.UnBoton, (rr, yy) =>
                {
                    gridTraspasosPendientes.Foco(150);
                    busy_TraspasoTransito.IsBusy = false;
                    _recibiendoTraspaso = false;
                });
        }

        /// <summary>
        /// Passes the id straight to ImprimirComprobante.
        /// </summary>
        private void BuscarIdComprobante(long idMovVentaDetalle)
        {
            ImprimirComprobante(idMovVentaDetalle);
        }

        /// <summary>
        /// Prints a purchase voucher; only esquema 10 sends a request, and any other value does
        /// nothing. On success, ".pdf" is appended to the returned path before the window opens.
        /// </summary>
        private void ImprimirComprobanteCompra(long idCompra, int esquema)
        {
            string compraCadena = "";
            switch (esquema)
            {
                case 10:
                    AjaxRequest peticion = new AjaxRequest();
                    peticion.Uri = "Compras/ImprimirCompra";
                    peticion.Params = new Dictionary<string, object>()
                    {
                        { "idCompra", idCompra },
                        { "tipo", 0 },
                        { "esEnviarCorreo", false },
                        { "compraCadena", compraCadena },
                        { "cargosExtrasSubtotales", false }
                    };
                    peticion.AjaxResponse = (s, a) =>
                    {
                        busy_TraspasoTransito.IsBusy = false;
                        ServerResult resultados = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result.Replace("\\", "/"));
                        if (resultados.success)
                        {
                            string comando = Tools.ServerUri() + resultados.message;
                            decimal screenWidth = decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
                            decimal screenHeight = decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());
                            HtmlPage.Window.Eval("window.open(\"" + comando + ".pdf\",\"ImpresionComprobante\",\"left=0," +
                                "top=0,resizable=1,scrollbars=1,height=" + screenHeight + ",width=" + screenWidth +
                                ",toolbar=0,status=no,fullscreen=0,location=0\")");
                        }
                        else
                            CajaAlerta.Mostrar(resultados.message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.UnBoton);
                    };
                    peticion.Request();
                    break;
            }
        }

        /// <summary>
        /// Prints the sale voucher for one transfer row and clears busy when the response arrives.
        /// Unlike ImprimirTraspasosRecibidos, the response is parsed without replacing backslashes.
        /// On success ".pdf" is appended to the returned path; otherwise the server message is
        /// shown as an error.
        /// </summary>
        private void ImprimirComprobante(long idComp)
        {

            busy_TraspasoTransito.IsBusy = true;
            AjaxRequest peticion = new AjaxRequest();
            peticion.Uri = "Ventas/ImprimirVentaSL";
            peticion.Params = new Dictionary<string, object>()
            {
                { "idVenta", idComp },
                { "tipo", 0 },
                { "formato", "" },
                { "Reimprimir", EsEmpresaReimpresion() }
            };
            peticion.AjaxResponse = (s, a) =>
            {
                busy_TraspasoTransito.IsBusy = false;
                ServerResult resultados = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                if (resultados.success)
                {
                    string comando = Tools.ServerUri() + resultados.message;
                    decimal screenWidth = decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
                    decimal screenHeight = decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());
                    HtmlPage.Window.Eval("window.open(\"" + comando + ".pdf\",\"ImpresionComprobante\",\"left=0," +
                        "top=0,resizable=1,scrollbars=1,height=" + screenHeight + ",width=" + screenWidth +
                        ",toolbar=0,status=no,fullscreen=0,location=0\")");
                }
                else
                    CajaAlerta.Mostrar(resultados.message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.UnBoton);
            };
            peticion.Request();
        }

        /// <summary>
        /// Este método se utiliza para consultar el permiso de otras opciones del usuario
        /// y las cuentas de inventario que tiene permitidas
        /// </summary>
        private void ObtenerPermisoUsuario(EventHandler callback)
        {
            AjaxRequest peticion = new AjaxRequest();
            peticion.Uri = "Configuracion/VerificarPermisoOtrasOpcionesUsuario";
            peticion.Params = new Dictionary<string, object>()
            {
                { "idUsuario", PaginaPrincipal.DatosConexion.idUsuario }
            };
            peticion.AjaxResponse = (s, a) =>
            {
                // The response is a pipe-separated string. Field 0 must parse as a boolean, since
                // bool.Parse throws on anything other than true or false; the field at index 76
                // holds the allowed account keys.
                string[] resultado = a.Result.Split('|');
                
                _otrasOpciones = bool.Parse(resultado[0]);                
                _cuentasInventarioPermitidas = resultado[76];
                
                if (!string.IsNullOrEmpty(_cuentasInventarioPermitidas))
                {
                    string criterio = string.Format("entidad.Clave in ({0})", _cuentasInventarioPermitidas);

                    // The account combo reload is started with no completion callback, so the
                    // callback below can run before it finishes.
                    cboCuentaInventario.Recargar(criterio, null, null, "0");

                }
               
                // Always invoked once the response is read, whether or not accounts are
                // restricted; Loaded uses it to show the Gestion_General button.
                callback(null, new EventArgs());
            };
            peticion.Request();
        }

        #endregion

    }
}

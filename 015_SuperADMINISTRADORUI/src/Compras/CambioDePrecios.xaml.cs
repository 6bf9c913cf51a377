/*
 * Drives a price-change screen: the user ticks price lists, loads articles into gridDetalle, edits
 * a Costo, Divisor and Candado value for each ticked list, and then saves or copies the rows. Most
 * actions first call mostrarColumnas. It rebuilds the grid columns from the checkboxes made by
 * CargarListasDePrecios and recomputes listasSeleccionadas, the comma-separated list ids that
 * later requests carry. Filter boxes become SQL WHERE fragments posted through AjaxRequest, and
 * JSON replies are bound to the grid as ListaCambioDePrecio. Row and column names set while rows
 * load let the key handlers map a cell back to its row and bound property.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Base.Security;
using SuperADMINISTRADOR.UI.Core;
using Microsoft.Maps.MapControl;
using System.Windows.Browser;
using System.Windows.Controls.Primitives;
using System.ServiceModel;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Media.Effects;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class CambioDePrecios
    {
        /// <summary>
        /// Guards the one-time setup block in ListaDePrecio_Loaded, so a later Loaded event does
        /// not wire buttons, uploaders and toolbar handlers a second time.
        /// </summary>
        bool _loaded = false;
        /// <summary>
        /// Filled from token 0 of the configuration reply parsed in BuscarOpcionesEspeciales.
        /// </summary>
        private bool _modifOtrasListas = false;
        /// <summary>
        /// Filled from token 2 of the configuration reply parsed in BuscarOpcionesEspeciales.
        /// </summary>
        private bool _modifOtrasListasDifPrecio = false;     
        /// <summary>
        /// Filled from token 1 of the configuration reply parsed in BuscarOpcionesEspeciales.
        /// </summary>
        private bool _modifCosto = false;     
        /// <summary>
        /// True while a GuardarCambioDePrecio request is pending. GrabarMantenimientoListaPrecio
        /// starts no new request until the response handler sets it back to false.
        /// </summary>
        private bool _grabando = false;        
        
        /// <summary>
        /// Guards BuscarArticuloEnListaPrecio so only one lookup runs at a time. It is cleared by
        /// that lookup's success path or by the response of BuscarArticulo.
        /// </summary>
        private bool _buscandoArticulo = false;

        /// <summary>
        /// Set from token 5 of the configuration reply. Together with the account below, it decides
        /// whether ObtenerBusquedaArticulos asks the article search for stock figures.
        /// </summary>
        private bool _mostrarExistenciaConsultaporArticulos = false;
        /// <summary>
        /// Set from token 4 of the configuration reply. A value of zero means no inventory account
        /// is passed to the article search.
        /// </summary>
        private int _cuentaInventarioExistenciaConsultaporArticulos = 0;

        /// <summary>
        /// Walks up the element tree to the enclosing PaginaBase on every read. The result can be
        /// null before the control sits inside such a page, which is why the Loaded handler checks
        /// it before the page setup.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get { return (VelleLio.Silverlight.Controls.PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this); }
        }
        /// <summary>
        /// Walks up the element tree to the main page on every read. It supplies the user's
        /// category permissions and opens other screens by title.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal PaginaPrincipal
        {
            get { return (SuperADMINISTRADOR.UI.Home.Principal)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this); }
        }

        /// <summary>
        /// Filled asynchronously during the first load from ObtenerMascaraCapturaClave. It stays
        /// empty until that reply arrives.
        /// </summary>
        string _mascaraArticulo = "";


        /// <summary>
        /// Number of price lists loaded by CargarListasDePrecios. The checkbox loops use it as
        /// their bound, so it must match the count of _listadeLista and of the CHK_ checkboxes.
        /// </summary>
        private int CantListas = 0;
        /// <summary>
        /// Counter that gridDetalle_LoadingRow uses to name rows "row_0", "row_1" and so on. It is
        /// reset to 0 before every column rebuild or rebind, so that the number txt_KeyUp parses
        /// from a row name equals that row's position in the bound list.
        /// </summary>
        private int row = 0;
        /// <summary>
        /// Ids of the ticked lists joined by commas, for example "3,7", rebuilt by mostrarColumnas.
        /// An empty string means no list is ticked, and most actions refuse to run in that case.
        /// </summary>
        private string listasSeleccionadas = "";
        
        /// <summary>
        /// Set while ObtenerDatos waits for its reply, so a second call returns at once instead of
        /// sending another query.
        /// </summary>
        private bool _consultando = false;
        
        /// <summary>
        /// Every price list returned by the server. An item's index is the x in its checkbox name
        /// "CHK_{Id}_{x}", and x + 1 is the number in the Costo/Divisor/Candado properties its grid
        /// columns bind to.
        /// </summary>
        ListaListaDePrecio _listadeLista = new ListaListaDePrecio();
        /// <summary>
        /// Row built by the last successful BuscarArticulo reply. It is replaced on each lookup,
        /// and only appended to the grid when agregarGrid is true.
        /// </summary>
        SuperADMINISTRADOR.UI.Core.CambioDePrecio cpa = new SuperADMINISTRADOR.UI.Core.CambioDePrecio();

        /// <summary>
        /// Wires the filter boxes and buttons that need no enclosing page. Toolbar, uploader and
        /// list-loading setup wait for the Loaded event, when PaginaBase can be resolved.
        /// </summary>
        public CambioDePrecios()
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(ListaDePrecio_Loaded);

            // One search helper shared by the category filter's key handler for the life of the
            // control.
            SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica sbg = new SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica();
            // Keystrokes in the category box go to the generic search on CategoriaArticulo,
            // matched by its Clave field.
            this.txtFiltroCategoria.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => {
                sbg.FiltrarBusqueda(a.Key, typeof(CategoriaArticulo), this.txtFiltroCategoria, true, null, "Clave");
            });

            //No aplicamos la busqueda genérica, porque los queremos parametrizar
            this.txtArticulo.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(
                (s, a) =>
                {
                    // F2 opens the article search for branch 1. Other keys are left to the text
                    // box.
                    if (a.Key.Equals(Key.F2))
                    {
                        int idSucursal = 1;
                        this.VerificarComparteCatalogo(idSucursal, this.txtArticulo, false, false);
                    }
                });

            // Moving forward out of the article box triggers a lookup that only shows the
            // article's name.
            this.txtArticulo.OnControlAdelante += new EventHandler(txtArticulo_OnControlAdelante);
            // F2 in the numeric "from" box opens the same article search, and the chosen clave
            // replaces the box text.
            this.txtFiltroArticulode.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(
                (s, a) =>
                {
                    if (a.Key.Equals(Key.F2))
                    {
                        int idSucursal = 1;
                        this.VerificarComparteCatalogo(idSucursal, this.txtFiltroArticulode, false, false);
                    }
                });

            // Mass change first rebuilds the columns so listasSeleccionadas reflects the current
            // checkboxes. It then builds the same WHERE clause that CargarArticulos uses for a
            // full query and hands it to PopupCambioMasivo.
            this.btnCambioMasivo.Boton_Click += new EventHandler((s,a)=>{
                // Restarts the row-name counter because mostrarColumnas clears and re-adds the
                // grid columns.
                row = 0;
                if (mostrarColumnas() == true)
                {
                    if (!string.IsNullOrEmpty(listasSeleccionadas))
                    {
                        string strWhere = string.Empty;
                        bool aplicar = true;
                        string strWhereAbierto = string.Empty;
                        IList<object> ctrlEmpieza = new List<object>();

                        ctrlEmpieza.Add(this.txtFiltroCategoria);
                        ctrlEmpieza.Add(this.txtFiltroLineas);

                        SuperADMINISTRADOR.UI.ViewModels.ServiciosImpresionGenerica sig = new SuperADMINISTRADOR.UI.ViewModels.ServiciosImpresionGenerica();
                        // Fills strWhere from the category and line controls. The result is either
                        // empty or already begins with "where", which the next line relies on.
                        sig.ObtenerFiltros(out strWhere, out strWhereAbierto, "rptDiarioVentas", "", "", ctrlEmpieza, true);

                        // Adds the list filter with "where" or "and" depending on whether earlier
                        // filters exist. With no other filters and lists "3,7" this gives " where
                        // (lp.id in(3,7)) ".
                        strWhere += string.IsNullOrEmpty(strWhere) ? " where (lp.id in(" + listasSeleccionadas + ")) " : " and (lp.id in(" + listasSeleccionadas + ")) ";

                        // The numeric range applies only when both bounds are filled and both
                        // parse as long. For example, "100" and "250" give "between 100 and 250",
                        // while a non-numeric bound drops the whole range without a message.
                        if (!string.IsNullOrEmpty(this.txtFiltroArticulode.Text) && !string.IsNullOrEmpty(this.txtFiltroArticuloHasta.Text))
                        {
                            long claveDesde, claveHasta;
                            // The parsed long values are concatenated back into the SQL, so only
                            // digits reach this fragment.
                            if (long.TryParse(this.txtFiltroArticulode.Text, out claveDesde) && long.TryParse(this.txtFiltroArticuloHasta.Text, out claveHasta))
                            {
                                strWhere += " and cast(dbo.ConvertNumero(a.clave) as bigint) between " + claveDesde + " and " + claveHasta + " ";
                            }
                        }
                        // The text range compares clave as a string. Each bound passes through
                        // EscaparSql, which doubles single quotes, before it is placed between
                        // quotes.
                        if (!string.IsNullOrEmpty(this.txtFiltroArticuloAlfade.Text) && !string.IsNullOrEmpty(this.txtFiltroArticuloAlfaHasta.Text))
                        {
                            strWhere += " and a.clave between '" + EscaparSql(this.txtFiltroArticuloAlfade.Text) + "' and '" + EscaparSql(this.txtFiltroArticuloAlfaHasta.Text) + "' ";
                        }
                        if (!string.IsNullOrEmpty(this.txtExluirArticulos.Text))
                        {
                            string strClavesExcluir = "";

                            // The exclusion box is split on commas without trimming. "A1,B2"
                            // becomes "and a.clave not in ('A1','B2')".
                            string[] listaParam2 = this.txtExluirArticulos.Text.Split(',');
                            for (int i = 0; i < listaParam2.Count(); i++)
                            {
                                // The first quoted clave is written without a leading comma and
                                // every later one with one.
                                strClavesExcluir += strClavesExcluir == "" ? "'" + EscaparSql(listaParam2[i].ToString()) + "'" : ",'" + EscaparSql(listaParam2[i].ToString()) + "'";
                            }
                            // The appended fragment starts with "and" directly. It relies on the
                            // list filter above ending in a space.
                            strWhere = strWhere + "and a.clave not in (" + strClavesExcluir  + ")";
                        }
                        if (!string.IsNullOrEmpty(this.txtCodigos.Text))
                        {
                            string strClavesIncluir = "";

                            //Filtrar el codigo
                            string strCodigo = this.txtCodigos.Text;
                            // The next five replacements turn tabs and line breaks into spaces and
                            // shrink runs of spaces, so a pasted column of codes splits on single
                            // spaces. For example, "A\r\nB" becomes "A  B" and then "A B".
                            strCodigo = strCodigo.Replace("\t", " ");//reemplazo las tabulaciones por espacios
                            strCodigo = strCodigo.Replace("\r", " ");//reemplazo saltos de carro por espacios
                            strCodigo = strCodigo.Replace("\n", " ");//reemplazo saltos de linea por espacios
                            strCodigo = strCodigo.Replace("   ", " ");//reemplazo tres espacios por espacios
                            strCodigo = strCodigo.Replace("  ", " ");//reemplazo dos espacios por espacios
                            // Each space-separated token becomes one quoted value in the "in" list
                            // below.
                            string[] listaParam = strCodigo.Split(' ');
                            
                            for ( int i = 0; i < listaParam.Count(); i++)
                            {
                                // Builds a quoted list such as 'A1','B2' with the same first-item
                                // rule as the exclusion list.
                                strClavesIncluir += strClavesIncluir == "" ? "'" + EscaparSql(listaParam[i].ToString()) + "'" : ",'" + EscaparSql(listaParam[i].ToString()) + "'";
                            }
                            strWhere = strWhere + "and a.clave in (" + strClavesIncluir  + ")";
                        } 

                        if (aplicar)
                        {
                            // The popup receives the finished WHERE string and handles the mass
                            // change itself.
                            PopupCambioMasivo PopupCambioMasivoo = new PopupCambioMasivo(strWhere);
                            PopupCambioMasivoo.Show();
                        }
                    }
                    else
                    {
                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("No hay Listas seleccionadas", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                                            (aa, bb) => { return; });
                    }
                }
            });

            this.txtFiltroArticuloAlfade.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(
                (s, a) =>
                {
                    if (a.Key.Equals(Key.F2))
                    {
                        int idSucursal = 1;
                        this.VerificarComparteCatalogo(idSucursal, this.txtFiltroArticuloAlfade, false, false);
                    }
                });
            this.txtFiltroArticuloAlfaHasta.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(
                (s, a) =>
                {
                    if (a.Key.Equals(Key.F2))
                    {
                        int idSucursal = 1;
                        this.VerificarComparteCatalogo(idSucursal, this.txtFiltroArticuloAlfaHasta, false, false);
                    }
                });
            this.txtExluirArticulos.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(
                (s, a) =>
                {
                    if (a.Key.Equals(Key.F2))
                    {
                        int idSucursal = 1;
                        // The exclusion box passes concatenar as true, so each picked clave is
                        // appended after a comma. This matches the comma split used when the "not
                        // in" list is built.
                        this.VerificarComparteCatalogo(idSucursal, this.txtExluirArticulos, false, true);
                    }
                });
            this.txtFiltroArticuloHasta.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(
                (s, a) =>
                {
                    if (a.Key.Equals(Key.F2))
                    {
                        int idSucursal = 1;
                        this.VerificarComparteCatalogo(idSucursal, this.txtFiltroArticuloHasta, false, false);
                    }
                });

            // Adding a single article rebuilds the columns first and then looks up the clave typed
            // in txtArticulo.
            this.btnAgregar.Boton_Click += new EventHandler(btnAgregar_Boton_Click);

            //Copiar Lista
            this.btnCopiarLista.Boton_Click += new EventHandler(btnCopiarLista_Boton_Click);
            // Choosing a target list moves focus straight to the copy button.
            this.cboListaPrecioCopia.ElementoSeleccionado += new EventHandler(cboListaPrecioCopia_ElementoSeleccionado);

            // Controles para los Filtros
            this.txtFiltroLineas.TipoNivel = SuperADMINISTRADOR.UI.Core.enumTipoNivel.articulo;

            // The line filter always works on company 1.
            this.txtFiltroLineas.IdEmpresa = 1;

            // Forward navigation from the line filter goes to the numeric "from" box, which in
            // turn points back to the line filter as its previous control.
            this.txtFiltroLineas.ControlSiguiente = this.txtFiltroArticulode;
            // Sets focus on the "from" box explicitly before the line control moves forward.
            this.txtFiltroLineas.AntesControlAdelante += new EventHandler((s, a) =>
            {
                this.txtFiltroArticulode.Foco(10);
            });
            this.txtFiltroArticulode.ControlAnterior = this.txtFiltroLineas;
        }

        

        /// <summary>
        /// Only moves focus. The copy itself starts from the button.
        /// </summary>
        private void cboListaPrecioCopia_ElementoSeleccionado(object sender, EventArgs e)
        {
            this.btnCopiarLista.Foco(1);
        }

        /// <summary>
        /// Copies the grid rows into another list. It requires exactly one ticked source list, at
        /// least one row in the grid and a target chosen in cboListaPrecioCopia. It then calls
        /// Guardar with the target id, which is sent as idListaCopia.
        /// </summary>
        private void btnCopiarLista_Boton_Click(object sender, EventArgs e)
        {
            bool mostrarColumnasPorcent = mostrarColumnas();
            if (mostrarColumnasPorcent == true)
            {

                if (!string.IsNullOrEmpty(listasSeleccionadas))
                {
                    // Counts the ids in listasSeleccionadas. "5" passes, while "5,8" is rejected
                    // with a message.
                    if (listasSeleccionadas.Split(',').Count() == 1)
                    {
                        //obtengo la lista seleccionada
                        ListaCambioDePrecio det = new ListaCambioDePrecio();
                        // obtenerDetalle returns a JSON-cloned copy of the bound rows. Here it is
                        // used only to check that the grid is not empty.
                        det = obtenerDetalle(this.gridDetalle.ItemsSource, false);
                        if (det.Count != 0)
                        {
                            // SelectedId 0 means no target list is chosen.
                            if (this.cboListaPrecioCopia.SelectedId != 0)
                            {
                                this.Guardar(this.cboListaPrecioCopia.SelectedId);
                            }
                            else
                            {
                                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe Seleccionar la lista de precios, donde seran copiados los artículos", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                                                    (sss, eee) => { this.cboListaPrecioCopia.Foco(1); });
                            }
                        }
                        else
                        {
                            VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de mostrar el listado de los Artículos a copiar", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                                                (sss, eee) => { this.cboListaPrecioCopia.Foco(1); });
                        }
                    }
                    else
                    {
                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe seleccionar solo una lista de precios de origen.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                                                        (sss, eee) => { this.cboListaPrecioCopia.Foco(1); });
                    }
                }
                else
                {
                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe seleccionar la lista de precios de origen.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                                                        (sss, eee) => { this.cboListaPrecioCopia.Foco(1); });
                }
            }

        }

        /// <summary>
        /// Rebuilds the columns before adding, so the appended row gets editors for the lists
        /// ticked right now.
        /// </summary>
        private void btnAgregar_Boton_Click(object sender, EventArgs e)
        {
            if (mostrarColumnas() == true)
            {
                AgregarArticuloGrid();
            }
        }

        /// <summary>
        /// Looks up the typed article for company 1, branch 1 without adding it to the grid. The
        /// reply only fills lblArticuloNombre and cpa.
        /// </summary>
        private void txtArticulo_OnControlAdelante(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(this.txtArticulo.Text))
            {
                this.BuscarArticulo(1, 1, this.txtArticulo.Text, false);
            }
        }
        #region PaginaBase
        /// <summary>
        /// The page's print button opens the price-list verifier screen instead of printing.
        /// </summary>
        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            this.PaginaPrincipal.AbrirPantalla("Verificador de Listas de Precios");
        }

        #endregion
        /// <summary>
        /// Runs on every Loaded event. Only the block guarded by _loaded is one-time.
        /// </summary>
        private void ListaDePrecio_Loaded(object sender, RoutedEventArgs e)
        {
            // These two grid handlers are attached each time Loaded fires, because they sit
            // outside the _loaded guard.
            this.gridDetalle.LoadingRow += new EventHandler<DataGridRowEventArgs>(gridDetalle_LoadingRow);
            this.gridDetalle.KeyDown += new KeyEventHandler(gridDetalle_KeyDown);

            // Keeps the header grid's horizontal scrollbar visible even when its columns fit.
            this.gridEnca.HorizontalScrollBarVisibility = ScrollBarVisibility.Visible;

            //Configuración de la página
            if (!_loaded)
            {
                // The toolbar, title, export and list loading need the enclosing PaginaBase, so
                // they are skipped when none is found.
                if (PaginaBase != null)
                {
                    // Marks the mouse-down as handled so it does not bubble to parent elements.
                    // The export itself runs on mouse-up.
                    this.btnExportarXls.MouseLeftButtonDown += new MouseButtonEventHandler(
                        (s, a) => { 
                            a.Handled = true;
                    });

                    // SaveFileDialog.ShowDialog must be called from a user-initiated event in
                    // Silverlight, which is why the export runs inside this mouse handler.
                    btnExportarXls.MouseLeftButtonUp += (s, a) =>
                    {
                        // Builds the CSV from gridDetalle before asking for a file, so cancelling
                        // the dialog discards the text.
                        string csvContent = ExportDataGrid(true, this.gridDetalle);

                        var sfd = new SaveFileDialog() { DefaultExt = "csv", Filter = "CSV Files (*.csv)|*.csv|All files (*.*)|*.*", FilterIndex = 1 };
                        if (sfd.ShowDialog() == true)
                        {
                            // Writes the whole CSV text to the chosen file. The using blocks
                            // dispose the writer and the stream even if the write fails.
                            using (Stream stream = sfd.OpenFile())
                            {
                                using (StreamWriter sw = new System.IO.StreamWriter(stream))
                                {
                                    sw.Write(csvContent);
                                    sw.Close();
                                }
                                stream.Close();
                            }
                        }
                    };

                    // Once the page's form requests finish, focus goes to the category filter.
                    this.PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

                    // Help file, title, hidden print button and hidden record counter are set on
                    // the host page.
                    PaginaBase.AyudaPagina = "Ayuda02-17-1Ventas-Mmto-ListaPrecio.htm";
                    PaginaBase.Titulo = "Cambio de Precios";
                    PaginaBase.OcultarImprimir();
                    PaginaBase.CajaTotalRegistros.Visibility = System.Windows.Visibility.Collapsed;
                    PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);

                    // List loading is asynchronous. Until its reply arrives, CantListas is 0, so
                    // mostrarColumnas finds nothing ticked and reports that no list is selected.
                    this.CargarListasDePrecios();
                }
                // The article code mask arrives asynchronously and is stored as a string.
                SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerMascaraCapturaClave(
                    (mascara, aa) => {
                        this._mascaraArticulo = mascara.ToString();
                });

                this.btnConsultar.Boton_Click += new EventHandler(btnConsultar_Boton_Click);
                this.txtArticuloNoEncontrados.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(this.txtArticuloNoEncontrados_CajaTexto_KeyDown);

                // Each uploader calls a different server import once its upload completes: prices
                // (fileUploader), article rows (fileUploaderArt) and prices from a spreadsheet
                // (fileUploaderExcel).
                this.fileUploader.TerminoSubirArchivos += new EventHandler(fileUploader_TerminoSubirArchivos);
                this.fileUploaderArt.TerminoSubirArchivos += new EventHandler(fileUploaderArt_TerminoSubirArchivos);
                this.fileUploaderExcel.TerminoSubirArchivos += new EventHandler(fileUploaderExcel_TerminoSubirArchivos);

                // InicializarAP reads PaginaBase's button bar, so it runs after the page lookup
                // above.
                this.InicializarAP();

                // CargarCombos builds a local two-entry list, and BuscarOpcionesEspeciales starts
                // the configuration request that sets the flag fields.
                this.CargarCombos();
                this.BuscarOpcionesEspeciales();

                // Set last, so every one-time step above has run before later Loaded events skip
                // the block.
                _loaded = true;
            }
        }

       
        /// <summary>
        /// Enter or Escape hides the not-found message box that the import handlers show.
        /// </summary>
        void txtArticuloNoEncontrados_CajaTexto_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Enter ||
                e.Key == Key.Escape)
            {
                this.txtArticuloNoEncontrados.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Delete removes the selected row from the bound list and then selects the same index, so
        /// the row that moved up takes the selection.
        /// </summary>
        private void gridDetalle_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                int rowIndex = ((DataGrid)sender).SelectedIndex;

                ListaCambioDePrecio detalle = (ListaCambioDePrecio)this.gridDetalle.ItemsSource;
                // The ItemsSource is the ListaCambioDePrecio bound by the load handlers, so the
                // cast and RemoveAt act on the grid's own list.
                detalle.RemoveAt(rowIndex);

                // Assigning the same list back makes the grid show the removal.
                this.gridDetalle.ItemsSource = detalle;
                this.gridDetalle.SelectedItem = rowIndex;
                this.gridDetalle.SelectedIndex = rowIndex;
            }
        }

        /// <summary>
        /// Asks the server to load prices from the uploaded spreadsheet into the selected lists.
        /// Any message other than "No selecciono Archivo" is shown in the not-found box. On success
        /// with a message, focus goes to that box. On success without a message, a success alert
        /// appears. On failure, the message is shown as an error. Unlike the plain price import,
        /// this handler does not reload the grid.
        /// </summary>
        private void fileUploaderExcel_TerminoSubirArchivos(object sender, EventArgs e)
        {
            this.busy_MantenimientoListaPrecio.IsBusy = true;

            // Only the selected list ids are sent. The uploaded file reaches the server through
            // the uploader control.
            AjaxRequest rPrincipal = new AjaxRequest()
            {
                Uri = "Compras/CargarPrecioDeCambioDePrecioExcel",
                Params = new Dictionary<string, object>{
                    {"listasSeleccionadas",listasSeleccionadas}
                },
                AjaxResponse = (s, a) =>
                {
                    this.busy_MantenimientoListaPrecio.IsBusy = false;
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    // The server returns "No selecciono Archivo" when no file was chosen. That
                    // text is kept out of the not-found box.
                    if (!string.IsNullOrEmpty(result.message) && result.message != "No selecciono Archivo")
                    {
                        this.txtArticuloNoEncontrados.Visibility = System.Windows.Visibility.Visible;
                        this.txtArticuloNoEncontrados.Text = result.message;
                    }
                    // success and message are read separately, so a successful import can still
                    // report articles that were not found.
                    if (result.success)
                    {
                        if (!string.IsNullOrEmpty(result.message))
                        {
                            this.txtArticuloNoEncontrados.Foco();
                        }
                        else
                        {
                        
                            CajaAlerta.Mostrar("La Lista de Artículos se Actualizo correctamente.", enumTipoAlerta.Exito, enumTipoSecuenciaBotones.Aceptar,
                                                (ss, aa) => { this.txtFiltroLineas.Focus(); ; });
                        }
                    }
                    else
                    {
                        var strMsg = result.message;
                        CajaAlerta.Mostrar(strMsg, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar,
                                            (ss, aa) => { this.txtFiltroLineas.Focus(); ; });
                    }
                }
            };

            rPrincipal.Request();
        }

        /// <summary>
        /// Same flow as the spreadsheet import but against CargarPrecioDeCambioDePrecio. It also
        /// reloads the grid afterwards through ClickConsultar, whatever the outcome.
        /// </summary>
        void fileUploader_TerminoSubirArchivos(object sender, EventArgs e)
        {
            this.busy_MantenimientoListaPrecio.IsBusy = true;

            AjaxRequest rPrincipal = new AjaxRequest()
            {
                Uri = "Compras/CargarPrecioDeCambioDePrecio",
                Params = new Dictionary<string, object>{
                    {"listasSeleccionadas",listasSeleccionadas}
                },
                AjaxResponse = (s, a) =>
                {
                    this.busy_MantenimientoListaPrecio.IsBusy = false;
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (!string.IsNullOrEmpty(result.message) && result.message != "No selecciono Archivo")
                    {
                        this.txtArticuloNoEncontrados.Visibility = System.Windows.Visibility.Visible;
                        this.txtArticuloNoEncontrados.Text = result.message;
                    }
                    if (result.success)
                    {
                        if (!string.IsNullOrEmpty(result.message))
                        {
                            this.txtArticuloNoEncontrados.Foco();
                        }
                        else
                        {

                            CajaAlerta.Mostrar("La Lista de Artículos se Actualizo correctamente.", enumTipoAlerta.Exito, enumTipoSecuenciaBotones.Aceptar,
                                                (ss, aa) => { this.txtFiltroLineas.Focus(); ; });
                        }
                    }
                    else
                    {
                        var strMsg = result.message;
                        CajaAlerta.Mostrar(strMsg, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar,
                                            (ss, aa) => { this.txtFiltroLineas.Focus(); ; });
                    }
                    
                    // Runs after either alert is shown, so the grid is queried again with the
                    // current filters and ticked lists.
                    this.ClickConsultar();
                }
            };

            rPrincipal.Request();
        }

        /// <summary>
        /// Loads article rows from the uploaded file. The reply is Base64-encoded JSON that
        /// replaces the grid contents and sets the record count.
        /// </summary>
        void fileUploaderArt_TerminoSubirArchivos(object sender, EventArgs e)
        {
            this.busy_MantenimientoListaPrecio.IsBusy = true;

            AjaxRequest rPrincipal = new AjaxRequest()
            {
                Uri = "Compras/CargarArticulosEnCambioPrecio",
                Params = new Dictionary<string, object>{
                    {"listasSeleccionadas",listasSeleccionadas}
                },
                AjaxResponse = (s, a) =>
                {
                    this.busy_MantenimientoListaPrecio.IsBusy = false;
                    // EncryptionHelper.Base64Decode turns the reply into JSON before it is
                    // deserialized, so a plain JSON reply would not parse here.
                    ListaCambioDePrecio detalles = (ListaCambioDePrecio)JsonManager.ConvertJsonToObject(
                        typeof(ListaCambioDePrecio),
                        EncryptionHelper.Base64Decode(a.Result));
                    this.gridDetalle.ItemsSource = detalles;
                    // The "#,##0" format groups thousands, so 1234 rows display as "1,234".
                    lblNoRegistrosValor.Text = detalles.Count().ToString("#,##0");
                }
            };

            rPrincipal.Request();
        }

        /// <summary>
        /// Handles clicks on an image cell. sender is an object array holding the 1-based row
        /// number and an action code, and only code "0" (delete) is handled. After two
        /// confirmations, the server removes the article's prices from the ticked lists and the row
        /// is removed locally. Cancelling either dialog clears the busy indicator.
        /// </summary>
        void gridDetalle_ImagenCeldaClic(object sender, EventArgs e)
        {
            this.busy_MantenimientoListaPrecio.IsBusy = true;

            // The grid reports rows from 1, so {"3","0"} gives renglon 2.
            int renglon = int.Parse(((object[])sender)[0].ToString()) - 1;

            // Only action code "0" leads to the delete dialogs.
            if (((object[])sender)[1].ToString() == "0")
            {
                string Mensaje = "Desea eliminar el registro de las listas seleccionadas";
                // The first dialog asks for consent to delete the row, and the second warns that
                // the prices in the ticked lists will be lost.
                CajaAlerta.Mostrar(Mensaje, enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.AceptarCancelar,
                    (ss, ee) =>
                    {
                        if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Aceptar))
                        {
                            string MensajeDetalle = "Se Perderan los precios del artículo, que estan en las listas Seleccionadas ¿Desea Continuar?";
                            CajaAlerta.Mostrar(MensajeDetalle, enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.AceptarCancelar,
                                (sss, eee) =>
                                {
                                    if (((enumTipoBotonAlerta)sss).Equals(enumTipoBotonAlerta.Aceptar))
                                    {
                                        // The article id is read from the bound list at renglon
                                        // when the request is built, after both confirmations.
                                        AjaxRequest rPrincipal = new AjaxRequest()
                                        {
                                            Uri = "Compras/EliminarDetalleCambioDePrecioSL",
                                            Params = new Dictionary<string, object>{
                                                {"idArticulo",  ((ListaCambioDePrecio)this.gridDetalle.ItemsSource)[renglon].Articulo.Id},
                                                {"listasSeleccionadas",listasSeleccionadas}
                                            },
                                            AjaxResponse = (s, a) =>
                                            {
                                                // The response content is not checked, and the row
                                                // at renglon is removed from the bound list.
                                                ListaCambioDePrecio retorno = (ListaCambioDePrecio)this.gridDetalle.ItemsSource;
                                                retorno.Remove(((ListaCambioDePrecio)this.gridDetalle.ItemsSource)[renglon]);

                                                this.gridDetalle.ItemsSource = retorno;

                                                this.busy_MantenimientoListaPrecio.IsBusy = false;
                                            }
                                        };

                                        rPrincipal.Request();
                                    }
                                    else
                                    {
                                        this.busy_MantenimientoListaPrecio.IsBusy = false;
                                    }
                                });
                        }
                        else
                        {
                            this.busy_MantenimientoListaPrecio.IsBusy = false;
                        }
                    });
            }
        }

        #region InicializarAP
        /// <summary>
        /// Configures the ctrlAP controller and the page toolbar. It sets the entity types and busy
        /// indicator, hides the record buttons, and hooks the configuration, save and new handlers
        /// plus the three import links.
        /// </summary>
        private void InicializarAP()
        {
            // ctrlAP shares this page's busy indicator, so its searches show the same overlay as
            // the screen's own requests.
            this.ctrlAP.Busy = this.busy_MantenimientoListaPrecio;

            // The single-row and list entity types tell ctrlAP which classes to deserialize search
            // results into.
            this.ctrlAP.TipoEntidad = typeof(CambioDePrecio);
            this.ctrlAP.TipoEntidadLista = typeof(ListaCambioDePrecio);
            this.ctrlAP.ControlFoco = "txtNombre";

            // A generic-search request from ctrlAP opens the search window titled "Cambio de
            // Precio".
            this.ctrlAP.ResultadoObtenerBusquedaGenerica += new EventHandler((s, a) =>
            {
                SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica.MostrarBusquedaGenerica(
                    (AdministradorPersistencia)s, "Cambio de Precio", "");
            });

            this.ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);
            this.ctrlAP.ControlValidarDuplicado = "txtNombre";

            //Botones
            this.PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Buscar, false);
            // After these calls, with Buscar also hidden, Configuracion is the only toolbar button
            // this method shows.
            this.PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Refrescar, false);
            this.PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Anexar, false);
            this.PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Eliminar, false);
            this.PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Cancelar, false);
            this.PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Nuevo, false);
            this.PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Grabar, false);
            this.PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Configuracion, true);
            // The configuration button opens the list-price configuration popup.
            this.PaginaBase.ObtenerBarraBotones().btnConfiguracion_onClick += new EventHandler(MantenimientoListaDePrecio_btnConfiguracion_onClick);

            #region Configuracion ventana
            // The three import links open file dialogs on mouse-down, each after the same one-list
            // check.
            this.btlImportar.MouseLeftButtonDown += new MouseButtonEventHandler(btlImportar_MouseLeftButtonDown);
            this.btlAgregarArt.MouseLeftButtonDown += new MouseButtonEventHandler(btlAgregarArt_MouseLeftButtonDown);
            this.btnImportarExcel.MouseLeftButtonDown += new MouseButtonEventHandler(btnImportarExcel_MouseLeftButtonDown);
            #endregion

            // Grabar and Nuevo handlers are attached here even though this method hides both
            // buttons.
            this.PaginaBase.ObtenerBarraBotones().btnGrabar_onClick += new EventHandler(CambioDePrecio_btnGrabar_onClick);
            this.PaginaBase.ObtenerBarraBotones().btnNuevo_onClickNormal += new EventHandler(MantenimientoListaDePrecio_btnNuevo_onClickNormal);
        }

        /// <summary>
        /// Opens the spreadsheet upload dialog only when the columns rebuild succeeds and exactly
        /// one list is ticked. A failure to open the dialog is shown as an alert with the exception
        /// text.
        /// </summary>
        void btnImportarExcel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (mostrarColumnas() == true)
            {

                if (!string.IsNullOrEmpty(listasSeleccionadas))
                {
                    // Exactly one list id must be present, for example "5" but not "5,8".
                    if (listasSeleccionadas.Split(',').Count() == 1)
                    {

                        // Exceptions from AbrirDialogoArchivo are shown to the user instead of
                        // escaping the mouse handler.
                        try
                        {
                            this.fileUploaderExcel.AbrirDialogoArchivo();
                        }
                        catch (Exception ex)
                        {
                            VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(ex.Message);
                        }
                    }
                    else
                    {
                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe seleccionar solo una lista de precios Actualizar los registros.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                                      (aa, ss) => { this.cboListaPrecioCopia.Foco(1); });
                    }
                }
                else
                {
                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe seleccionar la lista de precios donde se actualizaran los registros.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                                      (aa, ss) => { this.cboListaPrecioCopia.Foco(1); });
                }
            }
        }

        /// <summary>
        /// Same one-list check as the spreadsheet import, but opens fileUploaderArt, whose
        /// completion replaces the grid rows.
        /// </summary>
        void btlAgregarArt_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (mostrarColumnas() == true)
            {

                if (!string.IsNullOrEmpty(listasSeleccionadas))
                {
                    if (listasSeleccionadas.Split(',').Count() == 1)
                    {
                        try
                        {
                            this.fileUploaderArt.AbrirDialogoArchivo();
                        }
                        catch (Exception ex)
                        {
                            VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(ex.Message);
                        }
                    }
                    else
                    {
                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe seleccionar solo una lista de precios donde se agregaran los artículos.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                                      (aa, ss) => { this.cboListaPrecioCopia.Foco(1); });
                    }
                }
                else
                {
                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe seleccionar la lista de precios donde se agregaran los artículos.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                                      (aa, ss) => { this.cboListaPrecioCopia.Foco(1); });
                }
            }
        }

        /// <summary>
        /// Same one-list check, but opens fileUploader, whose completion imports prices and then
        /// reloads the grid.
        /// </summary>
        void btlImportar_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (mostrarColumnas() == true)
            {
                if (!string.IsNullOrEmpty(listasSeleccionadas))
                {
                    if (listasSeleccionadas.Split(',').Count() == 1)
                    {
                        try
                        {
                            this.fileUploader.AbrirDialogoArchivo();
                        }
                        catch (Exception ex)
                        {
                            VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(ex.Message);
                        }
                    }
                    else
                    {
                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe seleccionar solo una lista de precios Actualizar los registros.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                                      (aa, ss) => { this.cboListaPrecioCopia.Foco(1); });
                    }
                }
                else
                {
                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe seleccionar la lista de precios donde se actualizaran los registros.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                                      (aa, ss) => { this.cboListaPrecioCopia.Foco(1); });
                }
            }
        }
        #endregion

        /// <summary>
        /// Focus returns to the category filter whenever the page's request manager reports the
        /// form complete.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            this.txtFiltroCategoria.Foco(1);
        }

        #region Controles dentro del Grid
        private void gridDetalle_CajaTexto_SeleccionListaCatalogo(object sender, EventArgs e)
        {
        }
        void gridDetalle_ElementoSeleccionadoCombo(object sender, EventArgs e)
        {
                
        }

        /// <summary>
        /// sender is an object array holding the editor and a column code. Codes 1 and 2 are cast
        /// to ComboText, 9 and 10 to ctrlFecha, and any other code to CajaTexto.
        /// </summary>
        void gridDetalle_FinEdicionCelda(object sender, EventArgs e)
        {
            CajaTexto editorT = new CajaTexto();
            ComboText editorC = new ComboText();
            ctrlFecha editorFecha = new ctrlFecha();
            // The code is parsed from its string form, so it must be an integer value.
            if (int.Parse(((object[])sender)[1].ToString()) == 2 || int.Parse(((object[])sender)[1].ToString()) == 1)
            {
                editorC = (ComboText)(((object[])sender)[0]);
            }
            else if (int.Parse(((object[])sender)[1].ToString()) == 10 || int.Parse(((object[])sender)[1].ToString()) == 9)
            {
                editorFecha = (ctrlFecha)(((object[])sender)[0]);
            }
            else
            {
                editorT = (CajaTexto)(((object[])sender)[0]);
            }
        }

        void gridDetalle_FinEdicionRenglon(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Passes the clicked column's code on, and ClicColumnaGridDetalle opens the matching
        /// catalog screen.
        /// </summary>
        private void gridDetalle_HipervinculoColumnaClic(object sender, EventArgs e)
        {
            ClicColumnaGridDetalle(sender);
        }
        private void txtPrecioCostoPorc_OnControlAdelante(object sender, EventArgs e)
        {
        }

        private void txtPrecioCostoPesos_OnControlAdelante(object sender, EventArgs e)
        {
        }

        #endregion

        #region Programación del AP
        #region ctrlAP_ResultadoBusqueda
        /// <summary>
        /// The toolbar save moves focus and then waits 500 ms before calling Guardar.
        /// </summary>
        void CambioDePrecio_btnGrabar_onClick(object sender, EventArgs e)
        {
            this.busy_MantenimientoListaPrecio.IsBusy = true;
            // Moving focus out of the grid makes the TwoWay TextBox binding, which updates on lost
            // focus by default, write the value being edited back to its row.
            this.txtArticulo.Foco(1);
            // The one-shot 500 ms delay gives that binding update time to happen before Guardar
            // serializes the rows.
            Tools.TimerUnaSolaVez(500, (aa, ss) => { this.Guardar(); });
        }

        /// <summary>
        /// idListaCopia 0 saves the edited rows to the ticked lists. A non-zero id, passed by the
        /// copy button, names the list that receives the copy.
        /// </summary>
        private void Guardar(int idListaCopia = 0)
        {
            this.busy_MantenimientoListaPrecio.IsBusy = true;

            ListaCambioDePrecio detalle = new ListaCambioDePrecio();
            // The cloned list is used only to test for an empty grid. The rows that are sent come
            // from ItemsSource through ObtenerCadenaDetalle.
            detalle = obtenerDetalle(this.gridDetalle.ItemsSource, false);
            if (detalle.Count != 0)
            {
                string strDetalle = "";
                string strListas = "";

                // Both strings are JSON with "&" and "%" replaced by tokens, built from the
                // current grid and all loaded lists.
                strDetalle = this.ObtenerCadenaDetalle();
                strListas = this.ObtenerCadenaListas();

                // An empty grid never reaches the server and gets the message below instead.
                this.GrabarMantenimientoListaPrecio(strDetalle, strListas, idListaCopia);
            }
            else
            {
                this.busy_MantenimientoListaPrecio.IsBusy = false;
                CajaAlerta.Mostrar("Debe Capturar por lo menos un artículo a modificar.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                                   (ss, ee) => { return; });
            }
        }

        private void MantenimientoListaDePrecio_btnNuevo_onClick(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// "New" clears the grid by binding an empty list.
        /// </summary>
        private void MantenimientoListaDePrecio_btnNuevo_onClickNormal(object sender, EventArgs e)
        {
            ListaMantenimientoDetalleDeListaDePrecio detalle = new ListaMantenimientoDetalleDeListaDePrecio();
            this.gridDetalle.ItemsSource = new ListaCambioDePrecio();
        }

        /// <summary>
        /// Serializes the grid's bound list to JSON and replaces "&amp;" with "_Ampersam" and "%"
        /// with "_Porcent_". For example, a name "A&amp;B 5%" is sent as "A_AmpersamB 5_Porcent_".
        /// </summary>
        public string ObtenerCadenaDetalle()
        {
            //Obtengo los datos capturados en el detalle
            StringBuilder strResult = new StringBuilder();
            string stringJSON = string.Empty;
            ListaCambioDePrecio detalle = (ListaCambioDePrecio)this.gridDetalle.ItemsSource;
            stringJSON = JsonManager.ConvertObjectToJSON(detalle);
            // Each "&" and "%" in the JSON reaches the request as its token text rather than the
            // original character.
            stringJSON = stringJSON.Replace("&", "_Ampersam").Replace("%", "_Porcent_");
            
            return stringJSON;
        }

        /// <summary>
        /// Serializes every loaded price list, not only the ticked ones, using the same character
        /// replacements as ObtenerCadenaDetalle.
        /// </summary>
        public string ObtenerCadenaListas()
        {
            //Obtengo las listas capturados en el control
            StringBuilder strResult = new StringBuilder();
            string stringJSON = string.Empty;
            
            // _listadeLista holds all lists from CargarListasDePrecios, and the ticked subset
            // travels separately as listasSeleccionadas.
            stringJSON = JsonManager.ConvertObjectToJSON(_listadeLista);
            stringJSON = stringJSON.Replace("&", "_Ampersam").Replace("%", "_Porcent_");
           
            return stringJSON;
        }

       

        #endregion
        #endregion
        #region Generar Columna Template
        /// <summary>
        /// Builds XAML text for a cell template holding a TextBox bound TwoWay to the given
        /// property. For "Costo1" the body is &lt;TextBox Text='{Binding Costo1,
        /// Mode=TwoWay}'/&gt;.
        /// </summary>
        private string CreateColumnEditTemplate(string propertyName)
        {
            StringBuilder xaml = new StringBuilder();
            xaml.Append("<DataTemplate ");
            xaml.Append("xmlns='http://schemas.microsoft.com/winfx/");
            xaml.Append("2006/xaml/presentation' ");
            xaml.Append("xmlns:x='http://schemas.microsoft.com/winfx/2006/xaml'>");
            // The doubled braces are string.Format escapes that produce single braces in the XAML
            // binding.
            xaml.Append(string.Format("<TextBox Text='{{Binding {0}, Mode=TwoWay}}'/>",
                    propertyName));
            xaml.Append("</DataTemplate>");
            return xaml.ToString();
        }
        /// <summary>
        /// Runs as each grid row is loaded. It names the row "row_N" from the counter and names
        /// each editable TextBox "col_i" after its column index. It then attaches the numeric key
        /// filter and the Ctrl+J fill handler, which read those names back.
        /// </summary>
        void gridDetalle_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Columns 0 to 5 are the fixed read-only ones, and the last column is MO. With two
            // ticked lists, columns 6 to 11 are editable and the loop stops before 12.
            for (int i = 6; i < this.gridDetalle.Columns.Count - 1; i++)
            {
                

                // A row that already has a name keeps it, so a loaded row container keeps its
                // first index.
                if (string.IsNullOrEmpty(e.Row.Name))
                    e.Row.Name = "row_" + row.ToString();
                
                // The editable columns come from CreateColumnEditTemplate, so their content is the
                // template's TextBox.
                TextBox txt = this.gridDetalle.Columns[i].GetCellContent(e.Row) as TextBox;

                if (string.IsNullOrEmpty(txt.Name))
                    txt.Name = "col_" + i.ToString();

                e.Row.DataContextChanged += (s, a) =>
                    { 
                        txt.Name = txt.Name; 
                    };

                // Every editable cell gets the numeric filter and arrow navigation of txt_KeyDown.
                txt.KeyDown += new KeyEventHandler(txt_KeyDown);
                txt.KeyUp -= (s, a) => { txt_KeyUp(s, a, e.Row); };
                txt.KeyUp += (s, a) => { txt_KeyUp(s, a, e.Row); };
            }
           
            // Advances the counter once per loaded row, so the next row gets the next index.
            if (this.gridDetalle.Columns.Count > 0)
            {
                row++;
            }
        }

        void txt_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox box = (TextBox)sender;
            string word = box.Text;
        }
        
        void txt_TextInput(object sender, TextCompositionEventArgs e)
        {
            TextBox box = (TextBox)sender;
            string word = box.Text;
        }

        /// <summary>
        /// Filters typing in the editable cells. A key passes only when the current text is empty
        /// or a plain decimal number, and the key is a digit, Tab, or a decimal point while the
        /// text has none. An accepted key marks the toolbar as modified. Up and Down then move the
        /// selection and focus to the same column in the neighbouring row.
        /// </summary>
        void txt_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox box = (TextBox)sender;
            string word = box.Text;
            // index stays -1 while the text has no decimal point, which is what allows a point to
            // be typed.
            int index = word.IndexOf('.');
            // The check sees the text before the key is applied. "12.5" matches, while "12." does
            // not, because the pattern needs digits after the point.
            bool isNumber = Regex.IsMatch(word, @"^[0-9]+([.])?([0-9]+)?$");

            // An empty cell counts as numeric so the first digit can be typed.
            if (word == "")
                isNumber = true;

            // Suppressed keys include the arrow keys, but the navigation below still runs because
            // it tests e.Key rather than Handled.
            if (!isNumber || !validarTeclaNumericaPunto(e, index))
            {
                // suppress the key
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }

            // Only keystrokes that pass the filter flag the toolbar as having unsaved changes.
            if (e.Handled == false)
                this.PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
            

            // Recovers the column index from the "col_N" name given in gridDetalle_LoadingRow.
            int col = int.Parse(box.Name.Replace("col_", ""));
            // Up moves the selection one row up, stopping at row 0, and focuses the TextBox in the
            // same column.
            if (e.Key == Key.Up)
            {
                
                int up = this.gridDetalle.SelectedIndex - 1;

                // Clamps at the first row so pressing Up on row 0 keeps row 0 selected.
                if (up < 0)
                    up = 0;

                this.gridDetalle.SelectedIndex = up;
                TextBox tb = this.gridDetalle.Columns[col].GetCellContent(this.gridDetalle.SelectedItem) as TextBox;

                if (tb != null)
                {
                    tb.Focus();
                }
            }

            // Down selects the next row and focuses the TextBox in the same column.
            if (e.Key == Key.Down)
            {
                int down = this.gridDetalle.SelectedIndex + 1;
                
                this.gridDetalle.SelectedIndex = down;
                
                
                // GetCellContent returns null for a row the grid has not generated, hence the null
                // check before focusing.
                TextBox tb = this.gridDetalle.Columns[col].GetCellContent(this.gridDetalle.SelectedItem) as TextBox;
                
                if (tb != null)
                {
                    tb.Focus();
                }
                
            }
        }

        /// <summary>
        /// Accepts Tab, the top-row digits and the numeric-pad digits. The decimal key, or the
        /// platform key code tested alongside it, is accepted only while index is -1, meaning the
        /// text has no point yet.
        /// </summary>
        private bool validarTeclaNumericaPunto(KeyEventArgs e, int index)
        {
            bool valido = false;

            // The decimal-point case and the digit list are joined by OR, so digits are accepted
            // whether or not a point exists.
            if ((((e.PlatformKeyCode == 190 || e.Key == Key.Decimal) && index == -1)) || 
                (e.Key == Key.Tab
                || e.Key == Key.NumPad0 || e.Key == Key.NumPad1 || e.Key == Key.NumPad2 || e.Key == Key.NumPad3 || e.Key == Key.NumPad4
                || e.Key == Key.NumPad5 || e.Key == Key.NumPad6 || e.Key == Key.NumPad7 || e.Key == Key.NumPad8 || e.Key == Key.NumPad9
                || e.Key == Key.D0 || e.Key == Key.D1 || e.Key == Key.D2 || e.Key == Key.D3 || e.Key == Key.D4
                || e.Key == Key.D5 || e.Key == Key.D6 || e.Key == Key.D7 || e.Key == Key.D8 || e.Key == Key.D9))
            {
                valido = true;
            }

            return valido;
        }

        /// <summary>
        /// Ctrl+J copies the value of the edited cell into the same property of this row and every
        /// row below it. The property comes from the cell's binding path, and the starting row
        /// comes from the row name. For example, row 2 in a Divisor1 column holding "1.5" sets
        /// Divisor1 to 1.5 for rows 2 to the end.
        /// </summary>
        void txt_KeyUp(object sender, KeyEventArgs e, DataGridRow roww)
        {
           
            TextBox box = (TextBox)sender;
            // The binding path, such as "Costo3", chooses which property the switch below writes.
            string bindpath = box.GetBindingExpression(TextBox.TextProperty).ParentBinding.Path.Path.ToString();
            string word = box.Text;
            // Parses the number out of "row_N". It equals the row's list position only while the
            // counter started at 0 for the current binding.
            int row = int.Parse(roww.Name.Replace("row_", ""));
            int col = int.Parse(box.Name.Replace("col_", ""));

            // Requires Control held together with J. Other key releases do nothing here.
            if (e.Key == Key.J && Keyboard.Modifiers == ModifierKeys.Control)
            {
                ListaCambioDePrecio lcp = (ListaCambioDePrecio)this.gridDetalle.ItemsSource;

                // Starts at the edited row and walks to the end of the bound list.
                for (int i = row; i < lcp.Count(); i++)
                {
                    // Only the thirty paths Costo1 to Candado10 have cases, so a column for a list
                    // numbered above 10 changes nothing. decimal.Parse throws when the cell text
                    // is empty or not a number.
                    switch (bindpath)
                    {
                        case "Costo1": if (i < lcp.Count()){lcp[i].Costo1 = decimal.Parse(word); } break;
                        case "Divisor1": if (i < lcp.Count()) { lcp[i].Divisor1 = decimal.Parse(word); } break;
                        case "Candado1": if (i < lcp.Count()) { lcp[i].Candado1 = decimal.Parse(word); } break;

                        case "Costo2": if (i < lcp.Count()) { lcp[i].Costo2 = decimal.Parse(word); } break;
                        case "Divisor2": if (i < lcp.Count()) { lcp[i].Divisor2 = decimal.Parse(word); } break;
                        case "Candado2": if (i < lcp.Count()) { lcp[i].Candado2 = decimal.Parse(word); } break;

                        case "Costo3": if (i < lcp.Count()){lcp[i].Costo3 = decimal.Parse(word);} break;
                        case "Divisor3": if (i < lcp.Count()){lcp[i].Divisor3 = decimal.Parse(word);} break;
                        case "Candado3": if (i < lcp.Count()) { lcp[i].Candado3 = decimal.Parse(word); } break;

                        case "Costo4": if (i < lcp.Count()) { lcp[i].Costo4 = decimal.Parse(word); } break;
                        case "Divisor4": if (i < lcp.Count()) { lcp[i].Divisor4 = decimal.Parse(word); } break;
                        case "Candado4": if (i < lcp.Count()) { lcp[i].Candado4 = decimal.Parse(word); } break;

                        case "Costo5": if (i < lcp.Count()) { lcp[i].Costo5 = decimal.Parse(word); } break;
                        case "Divisor5": if (i < lcp.Count()) { lcp[i].Divisor5 = decimal.Parse(word); } break;
                        case "Candado5": if (i < lcp.Count()) { lcp[i].Candado5 = decimal.Parse(word); } break;

                        case "Costo6": if (i < lcp.Count()) { lcp[i].Costo6 = decimal.Parse(word); } break;
                        case "Divisor6": if (i < lcp.Count()) { lcp[i].Divisor6 = decimal.Parse(word); } break;
                        case "Candado6": if (i < lcp.Count()) { lcp[i].Candado6 = decimal.Parse(word); } break;

                        case "Costo7": if (i < lcp.Count()) { lcp[i].Costo7 = decimal.Parse(word); } break;
                        case "Divisor7": if (i < lcp.Count()) { lcp[i].Divisor7 = decimal.Parse(word); } break;
                        case "Candado7": if (i < lcp.Count()) { lcp[i].Candado7 = decimal.Parse(word); } break;

                        case "Costo8": if (i < lcp.Count()) { lcp[i].Costo8 = decimal.Parse(word); } break;
                        case "Divisor8": if (i < lcp.Count()) { lcp[i].Divisor8 = decimal.Parse(word); } break;
                        case "Candado8": if (i < lcp.Count()) { lcp[i].Candado8 = decimal.Parse(word); } break;

                        case "Costo9": if (i < lcp.Count()) { lcp[i].Costo9 = decimal.Parse(word); } break;
                        case "Divisor9": if (i < lcp.Count()) { lcp[i].Divisor9 = decimal.Parse(word); } break;
                        case "Candado9": if (i < lcp.Count()) { lcp[i].Candado9 = decimal.Parse(word); } break;

                        case "Costo10": if (i < lcp.Count()) { lcp[i].Costo10 = decimal.Parse(word); } break;
                        case "Divisor10": if (i < lcp.Count()) { lcp[i].Divisor10 = decimal.Parse(word); } break;
                        case "Candado10": if (i < lcp.Count()) { lcp[i].Candado10 = decimal.Parse(word); } break;
                    }
                }
                // Clearing and rebinding makes the grid reload every row and show the new values.
                // Resetting row first lets the reloaded rows be named from row_0 again.
                this.gridDetalle.ItemsSource = null;
                this.row = 0;
                this.gridDetalle.ItemsSource = lcp;
            }
        }
        #endregion
        #region GRID

        /// <summary>
        /// Creates an editable column whose cell template is parsed from the XAML string by
        /// XamlReader.Load.
        /// </summary>
        private DataGridTemplateColumn CreateTemplateColumn(string propName, string title)
        {
            DataGridTemplateColumn templateCol = new DataGridTemplateColumn();

            templateCol.Header = title;
            templateCol.CellTemplate =
                (DataTemplate)System.Windows.Markup.XamlReader.Load(
                                    CreateColumnEditTemplate(propName));
            return templateCol;
        }
        /// <summary>
        /// Creates a read-only column bound to fieldName.
        /// </summary>
        private static DataGridTextColumn CreateTextColumn(string fieldName, string title, double width = 0)
        {
            DataGridTextColumn textColumn = new DataGridTextColumn();
            textColumn.Header = title;
            // A width of 0 or less leaves the column width at its default.
            if (width > 0)
                textColumn.Width = new DataGridLength(width);

            // Every column made here is read-only. Editing happens only in the template columns.
            textColumn.IsReadOnly = true;

            textColumn.Binding = new System.Windows.Data.Binding(fieldName);
            return textColumn;
        }

        /// <summary>
        /// Rebuilds the header grid: fixed Artículo and Características columns plus one 217-wide
        /// column per ticked list, titled with the list name. Every list column binds to
        /// ClaveArticuloRender.
        /// </summary>
        private void agregarColumnasTitulo()
        {
            // Freezes six columns of the header grid, matching the freeze count set on the detail
            // grid.
            gridEnca.FrozenColumnCount = 6;

            ObservableCollection<DataGridColumn> Columns = new ObservableCollection<DataGridColumn>();
            Columns.Add(CreateTextColumn("ArticuloRender", "Artículo", 310));
            Columns.Add(CreateTextColumn("CaracteristicasRender", "Características", 170));

            this.gridEnca.Columns.Clear();
            // Walks every loaded list and finds its checkbox by the name CargarListasDePrecios
            // gave it.
            for (int i = 0; i < CantListas; i++)
            {
                // FindName depends on the exact "CHK_{Id}_{index}" pattern, so renaming the
                // checkboxes would break this lookup.
                if (((CajaCheck)this.spListas.FindName("CHK_" + _listadeLista[i].Id + "_" + i.ToString())).IsChecked == true)
                {
                    Columns.Add(CreateTextColumn("ClaveArticuloRender",
                                                         _listadeLista[i].Nombre, 217));
                }
            }
            foreach (var column in Columns)
            {
                this.gridEnca.Columns.Add(column);
            }
        }

        /// <summary>
        /// Clears the detail grid and adds its six fixed read-only columns: company, branch,
        /// article, description, weight and unit.
        /// </summary>
        private void agregarColumnas()
        {
            // Freezing six columns keeps the fixed article columns in view while the per-list
            // columns scroll.
            gridDetalle.FrozenColumnCount = 6;
            ObservableCollection<DataGridColumn> Columns = new ObservableCollection<DataGridColumn>();
            Columns.Add(CreateTextColumn("EmpresaRender", "Emp.", 60));
            Columns.Add(CreateTextColumn("SucursalRender", "Suc.", 60));
            Columns.Add(CreateTextColumn("ClaveArticuloRender", "Artículo", 70));
            Columns.Add(CreateTextColumn("NombreArticuloRender", "Descripción", 120));
            Columns.Add(CreateTextColumn("PesoEnKilos", "Peso en Kilos", 100));
            Columns.Add(CreateTextColumn("UnidadMedida", "UM",70));
            this.gridDetalle.Columns.Clear();
            foreach (var column in Columns)
            {
                this.gridDetalle.Columns.Add(column);
            }
        }

        /// <summary>
        /// Rebuilds both grids and the list filter from the checkboxes. Each ticked list at
        /// position x adds Costo, Divisor and Candado template columns bound to properties numbered
        /// x + 1 and titled with x. The MO column always goes last, which is why
        /// gridDetalle_LoadingRow stops before it. Returns false, after an alert, when nothing is
        /// ticked.
        /// </summary>
        private bool mostrarColumnas()
        {
            this.row = 0;
            agregarColumnasTitulo();
            agregarColumnas();
            int i = 6;

            bool BanderaConsultar = false;

            // Recomputed from scratch on every call, so it always matches the checkboxes at this
            // moment.
            listasSeleccionadas = "";
            int cont = 1;
            // cont tracks x + 1 for every list, ticked or not, so the property number follows the
            // list's position in _listadeLista.
            for (int x = 0; x < CantListas; x++)
            {
                i++;
                // Example: lists with ids 4, 9 and 12 with only the second ticked give
                // listasSeleccionadas "9,". The columns bind Costo2, Divisor2 and Candado2, with
                // headers "Costo Rep.1", "Divisor 1" and "Candado 1".
                if (((CajaCheck)this.spListas.FindName("CHK_" + _listadeLista[x].Id + "_" + x.ToString())).IsChecked == true)
                {
                    listasSeleccionadas += _listadeLista[x].Id + ",";

                    double ancho = 240;

                    if ((x + 1) == CantListas)
                    {
                        ancho = ancho + 80;
                    }

                    // The three template columns must stay in this order, because txt_KeyUp reads
                    // the bound property names such as Costo2.
                    this.gridDetalle.Columns.Add(CreateTemplateColumn("Costo" + cont.ToString(),
                                                            "Costo Rep." + x.ToString()));
                    this.gridDetalle.Columns.Add(CreateTemplateColumn("Divisor" + cont.ToString(),
                                                             "Divisor " + x.ToString()));
                    this.gridDetalle.Columns.Add(CreateTemplateColumn("Candado" + cont.ToString(),
                                                             "Candado " + x.ToString()));
                }
                cont++;
            }

            // A non-empty string means at least one list was ticked.
            if (!string.IsNullOrEmpty(listasSeleccionadas))
            {
                // Drops the trailing comma, so "9,12," becomes "9,12".
                listasSeleccionadas = listasSeleccionadas.Substring(0, listasSeleccionadas.Count() - 1);
                BanderaConsultar = true;
            }
            else
            {
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de seleccionar las listas a consultar.",
                    enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar);
            }

            // The MO column is added whether or not any list was ticked.
            this.gridDetalle.Columns.Add(CreateTextColumn("Oferta", "MO", 0));
            
            return BanderaConsultar;
        }

        #endregion

        private void btnConsultar_Boton_Click(object sender, EventArgs e)
        {
            ClickConsultar();
        }

        /// <summary>
        /// Resets the row counter, rebuilds the columns and, when at least one list is ticked, runs
        /// the full filtered article query.
        /// </summary>
        private void ClickConsultar()
        {
            row = 0;

            if (mostrarColumnas() == true)
            {

                CargarArticulos();
            }
        }

        /// <summary>
        /// Builds a WHERE fragment from the category filter and the user's permitted categories,
        /// then posts it. For tipo 1 the reply's Base64 JSON message replaces the grid rows. For
        /// any other tipo the message is a file name opened in a new browser window under
        /// ListasPreciosExcel/. A failed reply clears the grid and the count.
        /// </summary>
        private void ObtenerDatos(int tipo =1)
        {
            // Returns at once while an earlier query is pending.
            if(_consultando)return;

            string where = string.Empty;
            string whereAbierto = string.Empty;

            IList<object> ctrlEmpieza = new List<object>();
            ctrlEmpieza.Add(this.txtFiltroCategoria);

            SuperADMINISTRADOR.UI.ViewModels.ServiciosImpresionGenerica sig = new SuperADMINISTRADOR.UI.ViewModels.ServiciosImpresionGenerica();
            // Every "where" in the filter text becomes " and ", so the fragment can follow an
            // existing condition. The permitted categories are added when the user has any.
            sig.ObtenerFiltros(out where, out whereAbierto, "rptDiarioVentas", "", "", ctrlEmpieza, true);
            where = where.Replace("where", " and ");

            //Clausula para restringir unicamente las categorias asignadas en el permiso
            where += string.IsNullOrEmpty(this.PaginaPrincipal.PermisosUsuario.CategoriasPermiso) ? "" : " and ca.clave in(" + this.PaginaPrincipal.PermisosUsuario.CategoriasPermiso + ") ";
            


            // The flag and busy indicator are set just before the request, and the response
            // handler clears both.
            this.busy_MantenimientoListaPrecio.IsBusy = true;
            _consultando = true;
            AjaxRequest ajax = new AjaxRequest()
            {
                Uri = "Compras/BuscarDetalleListaDePrecio",
                Params = new Dictionary<string, object>{
                    {"where", where }
                },

                AjaxResponse = (se, ar) =>
                {
                    _consultando = false;
                    this.busy_MantenimientoListaPrecio.IsBusy = false;
                    ServerResult curServerResult = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), ar.Result);
                    // On failure the grid is reset to an empty list instead of keeping stale rows.
                    if (curServerResult.success)
                    {
                        // tipo 1 decodes the message as Base64 JSON rows.
                        if (tipo == 1)
                        {
                            ListaCambioDePrecio detalles = (ListaCambioDePrecio)JsonManager.
                            ConvertJsonToObject(typeof(ListaCambioDePrecio), EncryptionHelper.Base64Decode(curServerResult.message));
                            this.gridDetalle.ItemsSource = detalles;
                            lblNoRegistrosValor.Text = detalles.Count().ToString("#,##0");
                        }
                        else
                        {
                            // Any other tipo treats the message as a file name and opens it from
                            // the server through JavaScript eval.
                            HtmlPage.Window.Eval("window.open(\"" + VelleLio.Silverlight.Base.Tools.ServerUri() + "ListasPreciosExcel/" + curServerResult.message + "\")");
                        }
                    }
                    else
                    {
                        // Binds an empty list rather than null, so later casts of ItemsSource get
                        // a list.
                        this.gridDetalle.ItemsSource = new ListaCambioDePrecio();
                        this.lblNoRegistrosValor.Text = "";
                    }
                }
            };

            ajax.Request();
        }

        /// <summary>
        /// Fetches all price lists, replaces _listadeLista and CantListas, and adds one CajaCheck
        /// per list to spListas. Each checkbox is named "CHK_{Id}_{x}", the name that
        /// mostrarColumnas and agregarColumnasTitulo use to read its state. It then shows the fixed
        /// grid columns.
        /// </summary>
        public void CargarListasDePrecios()
        {
            AjaxRequest rPrincipal = new AjaxRequest()
            {
                Uri = "Compras/ObtenerListaDePrecio",
                AjaxResponse = (s, a) =>
                {

                    // Replaces the whole list collection. Indexes into it from before this reply
                    // no longer apply.
                    _listadeLista = (ListaListaDePrecio)JsonManager.ConvertJsonToObject(typeof(ListaListaDePrecio), a.Result);
                    // CantListas must be updated together with the list, because the checkbox
                    // loops use it as their bound.
                    CantListas = _listadeLista.Count();

                    for (int x = 0; x < _listadeLista.Count(); x++)
                    {
                        CajaCheck check = new CajaCheck();
                        // The index suffix keeps names distinct and lets the column loops rebuild
                        // a name from the list's position.
                        check.Name = "CHK_" + _listadeLista[x].Id + "_" + x.ToString();
                        check.Width = 400;
                        check.WidthEtiqueta = 380;
                        check.Separador = "";
                        check.Posicion = enumEtiquetaCheck.Derecha;
                        check.Etiqueta = _listadeLista[x].Nombre;
                        this.spListas.Children.Add(check);

                        // The scrollbar settings are applied to spListas on every pass of the
                        // loop.
                        System.Windows.Controls.ScrollViewer.SetHorizontalScrollBarVisibility(this.spListas, System.Windows.Controls.ScrollBarVisibility.Auto);
                        System.Windows.Controls.ScrollViewer.SetVerticalScrollBarVisibility(this.spListas, System.Windows.Controls.ScrollBarVisibility.Visible);
                    }

                    // Shows the six fixed columns so the grid has headers before any list is
                    // ticked.
                    this.agregarColumnas();
                }
            };

            rPrincipal.Request();
        }


        /// <summary>
        /// With a clave, queries that one article, unless its clave is already in the grid, and
        /// appends the first match. If none matches, it falls back to BuscarArticulo, which adds a
        /// bare row. Without a clave, it builds the full filter WHERE, the same as mass change, and
        /// replaces the grid rows. tabActivo is sent as 0 for a single clave and 1 for the full
        /// query.
        /// </summary>
        public void CargarArticulos(string clave = "")
        {
            string where = string.Empty;
            int tipo = 0;
            string whereAbierto = string.Empty;
            bool BanderaConsultar = true;
            bool YaExisteArticulo = false;

            // With no ticked list, the request is not sent and only the message below is shown.
            if (!string.IsNullOrEmpty(listasSeleccionadas))
            {
                // A non-empty clave selects the single-article path.
                if (clave != "")
                {
                    where = where + " where a.clave = '" + EscaparSql(clave) + "' ";

                    ListaCambioDePrecio detalles = (ListaCambioDePrecio)this.gridDetalle.ItemsSource;

                    if (detalles != null)
                    {
                        for (int i = 0; i < detalles.Count; i++)
                        {
                            // Compares claves with exact, case-sensitive string equality, so "a1"
                            // and "A1" count as different articles.
                            if (detalles[i].Articulo.Clave == clave)
                            {
                                YaExisteArticulo = true;
                            }
                        }
                    }
                }
                else
                {
                    // tipo 1 marks the full filtered query to the server.
                    tipo = 1;
                    IList<object> ctrlEmpieza = new List<object>();
                    ctrlEmpieza.Add(this.txtFiltroCategoria);
                    ctrlEmpieza.Add(this.txtFiltroLineas);

                    SuperADMINISTRADOR.UI.ViewModels.ServiciosImpresionGenerica sig = new SuperADMINISTRADOR.UI.ViewModels.ServiciosImpresionGenerica();
                    sig.ObtenerFiltros(out where, out whereAbierto, "rptDiarioVentas", "", "", ctrlEmpieza, true);

                    where += string.IsNullOrEmpty(where) ? " where (lp.id in(" + listasSeleccionadas + ")) " : " and (lp.id in(" + listasSeleccionadas + ")) ";

                    // Same numeric range rule as the mass change: both bounds must parse as long
                    // or the range is skipped.
                    if (!string.IsNullOrEmpty(this.txtFiltroArticulode.Text) && !string.IsNullOrEmpty(this.txtFiltroArticuloHasta.Text))
                    {
                        long claveDesde, claveHasta;
                        if (long.TryParse(this.txtFiltroArticulode.Text, out claveDesde) && long.TryParse(this.txtFiltroArticuloHasta.Text, out claveHasta))
                        {
                            where += " and cast(dbo.ConvertNumero(a.clave) as bigint) between " + claveDesde + " and " + claveHasta + " ";
                        }
                    }
                    if (!string.IsNullOrEmpty(this.txtFiltroArticuloAlfade.Text) && !string.IsNullOrEmpty(this.txtFiltroArticuloAlfaHasta.Text))
                    {
                        where += " and a.clave between '" + EscaparSql(this.txtFiltroArticuloAlfade.Text) + "' and '" + EscaparSql(this.txtFiltroArticuloAlfaHasta.Text) + "' ";
                    }

                    // Exclusions are split on commas and quoted exactly as in the mass change, for
                    // example "and a.clave not in ('A1','B2')".
                    if (!string.IsNullOrEmpty(this.txtExluirArticulos.Text))
                    {
                        string strClavesExcluir = "";

                        string[] listaParam2 = this.txtExluirArticulos.Text.Split(',');
                        for (int i = 0; i < listaParam2.Count(); i++)
                        {
                            strClavesExcluir += strClavesExcluir == "" ? "'" + EscaparSql(listaParam2[i].ToString()) + "'" : ",'" + EscaparSql(listaParam2[i].ToString()) + "'";
                        }
                        where = where + "and a.clave not in (" + strClavesExcluir + ")";
                    }
                    // Pasted codes are normalised and quoted exactly as in the mass change into an
                    // "and a.clave in (...)" fragment.
                    if (!string.IsNullOrEmpty(this.txtCodigos.Text))
                    {
                        string strClavesIncluir = "";

                        //Filtrar el codigo
                        string strCodigo = this.txtCodigos.Text;
                        strCodigo = strCodigo.Replace("\t", " ");//reemplazo las tabulaciones por espacios
                        strCodigo = strCodigo.Replace("\r", " ");//reemplazo saltos de carro por espacios
                        strCodigo = strCodigo.Replace("\n", " ");//reemplazo saltos de linea por espacios
                        strCodigo = strCodigo.Replace("   ", " ");//reemplazo tres espacios por espacios
                        strCodigo = strCodigo.Replace("  ", " ");//reemplazo dos espacios por espacios
                        string[] listaParam = strCodigo.Split(' ');

                        for (int i = 0; i < listaParam.Count(); i++)
                        {
                            strClavesIncluir += strClavesIncluir == "" ? "'" + EscaparSql(listaParam[i].ToString()) + "'" : ",'" + EscaparSql(listaParam[i].ToString()) + "'";
                        }
                        where = where + "and a.clave in (" + strClavesIncluir + ")";
                    }
                }
            }
            else
            {
                BanderaConsultar = false;
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("No hay Listas seleccionadas", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                                    (aa, bb) => { return; });
            }

            // The busy indicator is set before the branch below. The duplicate path clears it, and
            // the request path clears it in the response.
            this.busy_MantenimientoListaPrecio.IsBusy = true;

            // An article already in the grid skips the request entirely.
            if (YaExisteArticulo == false)
            {
                string strListas = "";
                // All loaded lists are sent along with the ids of the ticked ones.
                strListas = this.ObtenerCadenaListas();

                if (BanderaConsultar == true)
                {
                    AjaxRequest rPrincipal = new AjaxRequest()
                    {
                        Uri = "Compras/ObtenerListaArticulosPrecios",
                        Params = new Dictionary<string, object>{
                            {"where", where },
                            {"descripcionLike",this.txtFiltroDescripcionLike.Text},
                            {"tabActivo",tipo},
                            {"listasSeleccionadas",listasSeleccionadas},
                            {"Listas",strListas},
                            {"descripcionNotLike", this.txtFiltroDescripcionNotLike.Text}
                        },
                        AjaxResponse = (se, ar) =>
                        {
                            this.busy_MantenimientoListaPrecio.IsBusy = false;
                            ListaCambioDePrecio detalles = (ListaCambioDePrecio)JsonManager.
                                                            ConvertJsonToObject(typeof(ListaCambioDePrecio), ar.Result);
                            // An empty clave means the full query, so the reply replaces the grid
                            // and its count.
                            if (clave == "")
                            {
                                this.lblNoRegistrosValor.Text = detalles.Count().ToString();
                                this.gridDetalle.ItemsSource = detalles;
                            }
                            else
                            {
                                // For a single clave, only the first returned row is appended.
                                if (detalles.Count > 0)
                                {

                                    ListaCambioDePrecio det = (ListaCambioDePrecio)this.gridDetalle.ItemsSource;
                                    if (det == null)
                                        det = new ListaCambioDePrecio();

                                    // The columns are rebuilt before the row is appended, so they
                                    // follow the checkboxes as they are when the reply arrives.
                                    if (mostrarColumnas() == true)
                                    {
                                        det.Add(detalles[0]);
                                        this.gridDetalle.ItemsSource = det;
                                    }
                                }
                                else
                                {
                                    // No rows came back, so a catalog lookup adds the article with
                                    // empty price values.
                                    if (!string.IsNullOrEmpty(clave))
                                    {
                                        this.BuscarArticulo(1, 1, clave, true);
                                    }
                                }
                            }
                        }
                    };

                    rPrincipal.Request();
                }
            }
            else
            {
                this.busy_MantenimientoListaPrecio.IsBusy = false;
            }
        }

        /// <summary>
        /// Returns a deep copy of the bound rows made by a JSON round trip of each row. A null
        /// source gives an empty list, so callers can always test Count.
        /// </summary>
        public ListaCambioDePrecio obtenerDetalle(object detalle, bool esCopia = false)
        {
            ListaCambioDePrecio aux = new ListaCambioDePrecio();
            ListaCambioDePrecio detalleRetorno = new ListaCambioDePrecio();

            if (detalle != null)
                aux = (ListaCambioDePrecio)detalle;


            // Each row is serialized and deserialized on its own, so changes to the copy do not
            // touch the grid's rows.
            for (int i = 0; i < aux.Count(); i++)
            {
                string sValorObjeto = "";
                // The round trip keeps only what JsonManager serializes for CambioDePrecio.
                sValorObjeto = JsonManager.ConvertObjectToJSON(aux[i]);
                CambioDePrecio renglonInformacion = new CambioDePrecio();
                renglonInformacion = (CambioDePrecio)JsonManager.ConvertJsonToObject(typeof(CambioDePrecio), sValorObjeto);
                detalleRetorno.Add(renglonInformacion);
            }

            return detalleRetorno;
        }

        /// <summary>
        /// Posts the serialized rows, all loaded lists, the ticked ids and the copy target in one
        /// request. While a save is pending the method returns without sending. The response clears
        /// the toolbar's modified state and the _grabando flag, then shows a success alert or the
        /// server's message.
        /// </summary>
        private void GrabarMantenimientoListaPrecio(string strDetalle, string strListas, int idListaCopia)
        {
            busy_MantenimientoListaPrecio.IsBusy = false;
            // _grabando is set before the request is built, so another call made while this one is
            // in flight sends nothing.
            if(!_grabando){
                _grabando = true;
            busy_MantenimientoListaPrecio.IsBusy = true;
            AjaxRequest rPrincipal = new AjaxRequest()
            {
                Uri = "Compras/GuardarCambioDePrecio",
                Params = new Dictionary<string, object>{
                    {"Detalles",strDetalle},
                    {"Listas",strListas},
                    {"ListasSeleccionadas",listasSeleccionadas},
                    {"idListaCopia",idListaCopia}
                },
                AjaxResponse = (se, ar) =>
                {
                    busy_MantenimientoListaPrecio.IsBusy = false;
                    ServerResult curServerResult = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), ar.Result);
                    // The toolbar leaves its modified state once the server answers, whether or
                    // not the save succeeded.
                    this.PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                    this._grabando = false;
                    if (curServerResult.success)
                    {
                        CajaAlerta.Mostrar("¡Se Guardo Correctamente!", enumTipoAlerta.Exito, enumTipoSecuenciaBotones.Aceptar, (ss, ee) => { return; });
                        
                    }
                    else
                    {
                        CajaAlerta.Mostrar(curServerResult.message, enumTipoAlerta.Exito, enumTipoSecuenciaBotones.Aceptar, (ss, ee) => { return; });
                       
                    }
                }
            };

            rPrincipal.Request();
            }
        }

        /// <summary>
        /// Adds the article typed in txtArticulo as a single-clave query. Nothing happens when the
        /// box is empty.
        /// </summary>
        private void AgregarArticuloGrid()
        {
            if (!string.IsNullOrEmpty(listasSeleccionadas))
            {
                if (!string.IsNullOrEmpty(this.txtArticulo.Text))
                {
                    this.CargarArticulos(this.txtArticulo.Text);
                }
            }
            else
            {
                CajaAlerta.Mostrar("Debe seleccionar por lo menos una lista de precios");
            }
        }

        /// <summary>
        /// Looks up an article by clave in the given company and branch with fixed extra
        /// parameters. It fills lblArticuloNombre and a new cpa row holding only company, branch
        /// and article data, leaving the price fields at their defaults. That row is appended to
        /// the grid when agregarGrid is true. An empty reply means the article does not exist.
        /// </summary>
        private void BuscarArticulo(int empresa, int sucursal, string articulo, bool agregarGrid=false)
        {
            if (articulo != "")
            {
                ListaCambioDePrecio lcp = (ListaCambioDePrecio)this.gridDetalle.ItemsSource;
                if (lcp == null)
                    lcp = new ListaCambioDePrecio();

                AjaxRequest rPrincipal = new AjaxRequest()
                {
                    Uri = "Inventarios/BuscarArticuloPorEmpresaSucursalSL",
                    Params = new Dictionary<string, object>{
                                        {"clave",articulo },
                                        {"empresa",empresa},
                                        {"sucursal",sucursal},
                                        {"idCliente",0},
                                        {"esTraspaso",true},
                                        {"tipo",2},
                                        {"costoEntreSucursales",true}
                                    },
                    AjaxResponse = (s, a) =>
                    {
                        this._buscandoArticulo = false;
                        // An empty reply string is the not-found case that shows the alert below.
                        if (!string.IsNullOrEmpty(a.Result))
                        {
                            // The columns are rebuilt first, so a ticked-list change since the
                            // last query is reflected before the row is shown.
                            if (mostrarColumnas() == true)
                            {
                                
                                ArticuloServicio resultado = (ArticuloServicio)JsonManager.ConvertJsonToObject(typeof(ArticuloServicio), a.Result);
                                this.lblArticuloNombre.Text = resultado.Nombre;
                                
                                // A fresh object on each lookup, so an earlier appended row is not
                                // changed by a later lookup.
                                this.cpa = new SuperADMINISTRADOR.UI.Core.CambioDePrecio();
                                cpa.Empresa = new EmpresaDTO() { Id = empresa };
                                cpa.Sucursal = resultado.Sucursal;
                                cpa.Articulo = new ArticuloDTO()
                                {
                                    Id = resultado.Id,
                                    Clave = resultado.Clave,
                                    Nombre = resultado.Nombre,
                                    PesoEnKilos = resultado.PesoEnKilos
                                };

                                // The list lcp was taken from ItemsSource before the request. A
                                // new list is created and bound when the grid had none.
                                if (agregarGrid == true)
                                {
                                    lcp.Add(this.cpa);

                                    this.gridDetalle.ItemsSource = lcp;
                                }
                            }
                        }
                        else
                        {
                            CajaAlerta.Mostrar("El Artículo/Servicio indicado no existe.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (sen, arg) => { return; });
                        }
                    }
                };

                rPrincipal.Request();
            }

            return;
        }

        /// <summary>
        /// Builds a local two-entry list with Id 1 "Precio" and Id 2 "Costo".
        /// </summary>
        public void CargarCombos()
        {
            VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica Lista = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            Lista.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica
            {
                Id = 1,
                Clave = "Precio",
                Nombre = "Precio",
                ClaveNombre = "Precio"
            });
            Lista.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica
            {
                Id = 2,
                Clave = "Costo",
                Nombre = "Costo",
                ClaveNombre = "Costo"
            });
        }

        /// <summary>
        /// Opens the list-price configuration popup. Its Closed handler does nothing, so nothing on
        /// this screen refreshes after it closes.
        /// </summary>
        private void MantenimientoListaDePrecio_btnConfiguracion_onClick(object sender, EventArgs e)
        {
            PopupMantListaPrecioConfiguracion datosClientePopup = new PopupMantListaPrecioConfiguracion();
            datosClientePopup.Closed += new EventHandler((s, a) =>
            { 
                
            });
            datosClientePopup.Show();

            return;
        }

        #region AP
        /// <summary>
        /// After a ctrlAP search, refreshes its record total and binds the found entity to
        /// LayoutRoot_Fuente.
        /// </summary>
        private void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            ctrlAP.TotalRegistros();
            LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
        }
        #endregion
        
        /// <summary>
        /// Requests six global settings named in one comma-separated field list. The reply is a
        /// single string split on spaces and read by position: token 0 to _modifOtrasListas, 1 to
        /// _modifCosto, 2 to _modifOtrasListasDifPrecio, 4 to the inventory account and 5 to the
        /// stock-display flag. Token 3 is not read.
        /// </summary>
        private void BuscarOpcionesEspeciales()
        {
            AjaxRequest ps = new AjaxRequest()
            {
                Uri = "Control/BuscarConfiguracionGlobalEspecifica",
                Params = new Dictionary<string, object>
                    {
                        {"campo","DiversosListaPrecioModificarListas,DiversosListaPrecioModificarCosto,DiversosListaPrecioModificarListasDifPrec,DiversosListaPrecioPuedenEliminar,DiversosCuentaInventarioExistenciaConsultaporArticulos,DiversosMostrarExistenciaConsultaporArticulos"}
                    },
                AjaxResponse = (s, a) =>
                {
                    // The reply must hold at least six space-separated tokens, otherwise the index
                    // reads throw.
                    string respuesta = (string)JsonManager.ConvertJsonToObject(typeof(string), a.Result);
                    // bool.Parse accepts "True" or "False" in any letter case and throws on other
                    // text.
                    _modifOtrasListas =                         bool.Parse(respuesta.Split(' ')[0].ToString());
                    _modifCosto =                               bool.Parse(respuesta.Split(' ')[1].ToString());
                    _modifOtrasListasDifPrecio =                bool.Parse(respuesta.Split(' ')[2].ToString());

                    // An empty token leaves the inventory account at its previous value, and a
                    // non-empty one must be an integer.
                    if (!string.IsNullOrEmpty(respuesta.Split(' ')[4].ToString()))
                        _cuentaInventarioExistenciaConsultaporArticulos =   int.Parse(respuesta.Split(' ')[4].ToString());

                    // An empty token leaves the stock-display flag unchanged.
                    if (!string.IsNullOrEmpty(respuesta.Split(' ')[5].ToString()))
                        _mostrarExistenciaConsultaporArticulos =            bool.Parse(respuesta.Split(' ')[5].ToString());
                }
            };
            ps.Request();
        }

        /// <summary>
        /// Opens the price-list maintenance screen by its title.
        /// </summary>
        private void cboListadePrecio_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PaginaPrincipal.AbrirPantalla("Lista de Precio");
        }

        private void TerminoEditarCelda(VelleLio.Silverlight.Controls.CajaTexto editorT, VelleLio.Silverlight.Controls.ComboText editorC, int indiceColumna)
        {
        }

        /// <summary>
        /// Opens the SQL-backed article search for company 1, branch 1. The picked clave replaces
        /// the box text or, when concatenar is true, is appended after a comma. In grid mode it
        /// warns when the clave already appears in another row. Stock is requested only when the
        /// stock-display setting is on with a non-zero account.
        /// </summary>
        private void ObtenerBusquedaArticulos(VelleLio.Silverlight.Controls.CajaTexto txtArticulo, bool comparte = false, bool esGrid = false,bool concatenar = false)
        {
            string filtroSucursal = "";

            int cuentaInventario = 0;


            // cuentaInventario starts at 0, so the account from the configuration is used whenever
            // the setting is on and the account is non-zero.
            if (this._mostrarExistenciaConsultaporArticulos && this._cuentaInventarioExistenciaConsultaporArticulos != 0 && cuentaInventario == 0)
            {
                cuentaInventario = this._cuentaInventarioExistenciaConsultaporArticulos;
            }

            int idEmpresa = 1;
            int idSucursal = 1;
            // Gives " and (tblA.idEmpresa = 1 and tblA.idSucursal = 1)" for the fixed ids.
            filtroSucursal = string.Format(" and (tblA.idEmpresa = {0} and tblA.idSucursal = {1})", idEmpresa, idSucursal);
                        

            // Runs when the user picks an article. s is the chosen ArticuloServicio.
            EventHandler ssendt = new EventHandler((s, a) =>
            {
                ArticuloServicio ara = (ArticuloServicio)s;
                // Without concatenar the box holds one clave. With it, "A1" plus pick "B2" gives
                // "A1,B2".
                if (!concatenar)
                txtArticulo.Text = ara.Clave;
                else
                if (string.IsNullOrEmpty(txtArticulo.Text))
                    txtArticulo.Text = ara.Clave;
                else
                    txtArticulo.Text += "," + ara.Clave;

                bool existe = false;

                // The duplicate check runs only when the search was opened from a grid cell.
                if (esGrid)
                {
                    for (int i = 0; i < ((ListaCambioDePrecio)this.gridDetalle.ItemsSource).Count; i++)
                    {
                        if (((ListaCambioDePrecio)this.gridDetalle.ItemsSource)[i].ClaveArticuloRender == ara.Clave
                            && this.gridDetalle.SelectedIndex - 1 != i)
                        {
                            existe = true;
                            break;
                        }
                    }

                    if (existe)
                    {
                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("El artículo ya fue capturado.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => { return; });
                    }
                }
            });

            // The second handler passed to the search returns focus to the same box.
            EventHandler sendf = new EventHandler((s, a) => { txtArticulo.Foco(); });

            // Pipe-delimited parameters: company, branch, sub-account 0, the boolean false as
            // "False" and the branch filter, giving "1|1|0|False| and (tblA...)".
            string whereEstruct =  idEmpresa.ToString() + "|" +
                                    idSucursal.ToString() + "|" +
                                    (0).ToString() + "|" +//idSubCuenta
                                    false + "|" +
                                    filtroSucursal;
            
            
                    // The existing box value seeds the search, and the flag cuentaInventario != 0
                    // asks for stock figures.
                    SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.BusquedaGenericaSQL(ssendt, sendf, whereEstruct, false, txtArticulo.Valor, cuentaInventario != 0,
                                                                        idEmpresa, idSucursal, cuentaInventario);
                
        }

        /// <summary>
        /// Fills the selected grid row with the article, conversion data and Costo1 found in the
        /// price lists. When the reply has no article, it falls back to BuscarArticulo, which
        /// appends a new row. The _buscandoArticulo flag drops a call made while another lookup is
        /// pending.
        /// </summary>
        private void BuscarArticuloEnListaPrecio(string clave, int empresa, int sucursal)
        {
            // The flag is cleared by the success path below or by the BuscarArticulo response, so
            // a later lookup can run.
            if (!this._buscandoArticulo)
            {
                this._buscandoArticulo = true;
                AjaxRequest rPrincipal = new AjaxRequest()
                {
                    Uri = "Compras/BuscarArticuloEnListaPrecio",
                    Params = new Dictionary<string, object>{
                        {"idLista",  0},
                        {"clave",  clave},
                        {"empresa",  empresa},
                        {"sucursal", sucursal},
                        {"categoriaPermiso",  this.PaginaPrincipal.PermisosUsuario.CategoriasPermiso}
                    },
                    AjaxResponse = (s, a) =>
                    {

                        if (!string.IsNullOrEmpty(a.Result))
                        {
                            CambioDePrecio art = (CambioDePrecio)JsonManager.ConvertJsonToObject(typeof(CambioDePrecio), a.Result);
                            // A reply without Articulo means the clave is not in any price list.
                            if (art.Articulo != null)
                            {
                                // Creates the Articulo object when the selected row has none, so
                                // the property copies below have a target.
                                if (((CambioDePrecio)this.gridDetalle.SelectedItem).Articulo == null)
                                    ((CambioDePrecio)this.gridDetalle.SelectedItem).Articulo = new ArticuloDTO();

                                ((CambioDePrecio)this.gridDetalle.SelectedItem).Articulo.Id = art.Articulo.Id;
                                ((CambioDePrecio)this.gridDetalle.SelectedItem).Id = art.Id;
                                ((CambioDePrecio)this.gridDetalle.SelectedItem).Articulo.Nombre = art.Articulo.Nombre;
                                ((CambioDePrecio)this.gridDetalle.SelectedItem).Articulo.Clave = art.Articulo.Clave;
                                ((CambioDePrecio)this.gridDetalle.SelectedItem).Articulo.PorcentajeUtilidad = art.Articulo.PorcentajeUtilidad;
                                ((CambioDePrecio)this.gridDetalle.SelectedItem).Articulo.Conversion1 = art.Articulo.Conversion1;
                                ((CambioDePrecio)this.gridDetalle.SelectedItem).Articulo.Conversion2 = art.Articulo.Conversion2;
                                ((CambioDePrecio)this.gridDetalle.SelectedItem).Articulo.Conversion3 = art.Articulo.Conversion3;
                                ((CambioDePrecio)this.gridDetalle.SelectedItem).Articulo.Conversion4 = art.Articulo.Conversion4;

                                ((CambioDePrecio)this.gridDetalle.SelectedItem).Articulo.ValorConversion1 = art.Articulo.ValorConversion1;
                                ((CambioDePrecio)this.gridDetalle.SelectedItem).Articulo.ValorConversion2 = art.Articulo.ValorConversion2;
                                ((CambioDePrecio)this.gridDetalle.SelectedItem).Articulo.ValorConversion3 = art.Articulo.ValorConversion3;
                                ((CambioDePrecio)this.gridDetalle.SelectedItem).Articulo.ValorConversion4 = art.Articulo.ValorConversion4;

                                ((CambioDePrecio)this.gridDetalle.SelectedItem).Costo1 = art.Costo1;

                                this._buscandoArticulo = false;
                            }
                            else
                            {
                                // Falls back to the catalog lookup, which adds the article as a
                                // new row.
                                this.BuscarArticulo(empresa,sucursal,clave,true);
                            }
                        }
                    }
                };

                rPrincipal.Request();
            }
        }
        /// <summary>
        /// sender is a boxed int column code: 1 opens Empresas, 2 Sucursales and 3
        /// Artículos/Servicios. Any other code does nothing.
        /// </summary>
        private void ClicColumnaGridDetalle(object sender)
        {
            // An unboxing cast, so sender must be an int and not a string or another numeric type.
            int columnAction = (int)sender;
            switch (columnAction)
            {
                case 1:
                    this.PaginaPrincipal.AbrirPantalla("Empresas");
                    break;
                case 2:
                    this.PaginaPrincipal.AbrirPantalla("Sucursales");
                    break;
                case 3:
                    this.PaginaPrincipal.AbrirPantalla("Artículos/Servicios");
                    break;
                default:
            break;
            }
        }

        /// <summary>
        /// Asks the server whether the branch shares its catalog, then opens the article search for
        /// cajaTexto with that answer and the grid and concatenation flags.
        /// </summary>
        private void VerificarComparteCatalogo(int idSucursal, VelleLio.Silverlight.Controls.CajaTexto cajaTexto, bool esGrid, bool concatenar)
        {
            //Verificar si el catalogo se comparte
            new AjaxRequest
            {
                Uri = "Configuracion/VerificarComparteCatalogo",
                Params = new Dictionary<string, object>{
                    {"idSucursal" , idSucursal }
                },
                AjaxResponse = (s, a) =>
                {
                    // The reply must be "True" or "False" in any letter case, otherwise bool.Parse
                    // throws before the search opens.
                    bool copmartirCatalogo = bool.Parse(a.Result);

                    this.ObtenerBusquedaArticulos(cajaTexto, copmartirCatalogo, esGrid,concatenar);
                }
            }.Request();
        }

        private void PaginaBase_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {

        }

        private void Fieldset_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal: "O'Neil"
        /// becomes "O''Neil". Null becomes an empty string.
        /// </summary>
        private static string EscaparSql(string valor)
        {
            return valor == null ? "" : valor.Replace("'", "''");
        }

        /// <summary>
        /// Wraps the value in double quotes, doubles inner quotes and removes line breaks. For
        /// example, He said "hi" becomes "He said ""hi""".
        /// </summary>
        private string FormatCSVField(string data)
        {
            // Any string can be represented as CSV field, just
            // replace quotation marks with double-quotes
            return String.Format("\"{0}\"", data.Replace("\"", "\"\"").Replace("\n","").Replace("\r",""));
        }
        /// <summary>
        /// Writes a header line with every column header, then one line per bound item holding the
        /// values of the bound columns. Every line ends with \r\n. Returns "" when ItemsSource is
        /// not an IList.
        /// </summary>
        public string ExportDataGrid(bool withHeaders, System.Windows.Controls.DataGrid grid)
        {
            StringBuilder csvContent = new StringBuilder();

            //if any error, return empty
            var collection = grid.ItemsSource as IList;
            // The grid's ItemsSource must be a list for the export to produce output.
            if (collection == null)
                return "";

            //add headers
            var headers = new List<string>();
            // Every column contributes a header, including the template columns.
            grid.Columns.ToList().ForEach((DataGridColumn col) =>
            {
                headers.Add(FormatCSVField(col.Header.ToString()));
            });
            csvContent.Append(String.Join(",", headers.ToArray())).Append("\r\n");

            //add the data
            foreach (var item in collection)
            {
                var row = new List<string>();

                foreach (var col in grid.Columns)
                {
                    // Template columns such as Costo, Divisor and Candado are not
                    // DataGridBoundColumn, so they add a header but no value to the data lines.
                    if (col is DataGridBoundColumn)
                    {
                        var binding = (col as DataGridBoundColumn).Binding;
                        var path = binding.Path.Path;
                        // Reads the bound path as a direct property name of the item, so a column
                        // whose path has no matching property contributes no value.
                        var propertyInfo = item.GetType().GetProperty(path);
                        if (propertyInfo != null)
                        {
                            // The property value is converted with ToString and then quoted by
                            // FormatCSVField.
                            row.Add(FormatCSVField(propertyInfo.GetValue(item, null).ToString()));
                        }
                    }
                }
                // The fields are joined with commas, and the line ends with \r\n like the header
                // line.
                csvContent.Append(String.Join(",", row.ToArray())).Append("\r\n");
            }
            return csvContent.ToString();
        }
    }
}

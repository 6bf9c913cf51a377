/*
 * Presents a popup search: the user types text, a paginator fetches matching rows into an embedded
 * grid, and choosing a row looks up that entity by its Id through the persistence manager and
 * closes the popup. Grid columns and search field descriptors come from the comma-separated Campos
 * strings or, when Campos is empty, from the Columnas collection. On load the columns are built,
 * sort fields are handed to the paginator, and a first search runs when BuscarAlCargar is set or
 * an initial text was given. Loading, searching and selecting all do nothing while no
 * AdministradorPersistencia was supplied.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Data;
using System.Collections.ObjectModel;
using System.Windows.Markup;
using Lite.ExcelLibrary.CompoundDocumentFormat;

namespace VelleLio.Silverlight.Controls
{
    public partial class BusquedaGenerica : Popup
    {
        /// <summary>
        /// Raised for every key the inner grid reports, before this control handles Enter; the key
        /// arrives as the sender.
        /// </summary>
        public event EventHandler GridKeyDown;

        /// <summary>
        /// Single sort field sent with each search; empty unless set.
        /// </summary>
        private string campoOrdenar = "";
        public string CampoOrdenar
        {
            get { return campoOrdenar; }
            set { campoOrdenar = value; }
        }

        /// <summary>
        /// Stays null when the constructor receives none, and then Loaded, searching and selection
        /// all skip their work.
        /// </summary>
        private AdministradorPersistencia _ap;
        /// <summary>
        /// Upper bound in pixels for widths parsed from Campos, also used when an entry gives no
        /// width.
        /// </summary>
        private int _maxWidthColumn;

        /// <summary>
        /// Retorna el control ctrlGrid que se encuentra dentro de BusquedaGenericaControl
        /// </summary>
        public ctrlGrid Grid { get { return gridBusqueda; } }

        /// <summary>
        /// Text searched on load; a non-empty value triggers that search even when BuscarAlCargar
        /// is false.
        /// </summary>
        private string _busquedaInicial;
        private bool _buscarAlCargar;

        /// <summary>
        /// Iniciará la búsqueda al cargar el control si es true.
        /// </summary>
        public bool BuscarAlCargar
        {
            get { return _buscarAlCargar; }
            set { _buscarAlCargar = value; }
        }

        /// <summary>
        /// Passed unchanged to the paginator with every search.
        /// </summary>
        private string _filtroTipo = string.Empty;

        public string FiltroTipo
        {
            get { return _filtroTipo; }
            set { _filtroTipo = value; }
        }

        /// <summary>
        /// Lista de valores que contiene el campo a mostrar y la descripción de la columna que se generará
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public string[] Campos
        {
            // Never returns null, so callers can test Length to choose between Campos and
            // Columnas.
            get { if (_campos == null) { return new string[0]; } return _campos; }
            set
            {
                _campos = value;
            }
        }

        /// <summary>
        /// Archivo Excel que usa para exportar los datos.
        /// </summary>
        public string NombreArchivoExcel
        {
            get { return _nombreArchivoExcel; }
            set { _nombreArchivoExcel = value; }
        }

        /// <summary>
        /// Obtiene o establece el id de la empresa que se enviará al servidor.
        /// </summary>
        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }

        /// <summary>
        /// Obtiene o establece el id de la sucursal que se enviará al servidor.
        /// </summary>
        public int IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }

        /// <summary>
        /// Colección de columnas a mostrar en la busqueda
        /// </summary>
        public ListaColumnaBusqueda Columnas
        {
            get { return _columnas; }
            set { _columnas = value; }
        }

        private string[] _campos;
        private string _nombreArchivoExcel;
        private int _idEmpresa;
        private int _idSucursal;
        private ListaColumnaBusqueda _columnas;

        /// <summary>
        /// Inicializa la búsqueda genérica.
        /// </summary>
        /// <param name="ap">Administrador de intercambio para ejecutar la Busqueda</param>
        /// <param name="busquedaInicial">Busqueda a ejecutar al Cargar, sin importar buscarAlCargar</param>
        public BusquedaGenerica(AdministradorPersistencia ap = null, string busquedaInicial = "")
        {
            InitializeComponent();
            if (ap != null) { _ap = ap; }
            // The paginator gets the same manager, the text box to return focus to and the grid to
            // fill; these links must exist before Loaded can start a search.
            paginadorGrid.Ap = _ap;
            paginadorGrid.ControlFoco = cajaTexto1;
            _maxWidthColumn = 400;
            _nombreArchivoExcel = "";
            paginadorGrid.GridDatos = gridBusqueda;
            _busquedaInicial = busquedaInicial;
            // Column building and the first search wait for Loaded, so Campos, Columnas and
            // BuscarAlCargar set after construction are still honoured.
            this.Loaded += new RoutedEventHandler(BusquedaGenerica_Loaded);
            gridBusqueda.RenglonClic += new EventHandler(gridBusqueda_RenglonClic);
            this.btnExcel.Click += new RoutedEventHandler(btnExcel_Click);
            gridBusqueda.GridKeydown += new EventHandler(gridBusqueda_GridKeydown);
        }

        /// <summary>
        /// The grid passes the pressed Key as sender rather than a source object.
        /// </summary>
        void gridBusqueda_GridKeydown(object sender, EventArgs e)
        {
            if (this.GridKeyDown != null)
            {
                this.GridKeyDown(sender, e);
            }
            // Enter with a selected row selects it like SeleccionarElementoGrid: the public Id
            // property is read by reflection, so every row type shown here must expose one.
            if (((Key)sender).Equals(Key.Enter) &&
                gridBusqueda.ItemSeleccionado != null && _ap != null)
            {
                object id;
                id = gridBusqueda.ItemSeleccionado.GetType().GetProperty("Id").GetValue(gridBusqueda.ItemSeleccionado, null);
                _ap.BuscarEntidadPorId(id, true, null);
                Close();
            }
        }

        void gridBusqueda_RenglonClic(object sender, EventArgs e)
        {
            // The grid passes an int as sender; only the value 2 selects the row, and any other
            // value is ignored.
            if (((int)sender).Equals(2))
            {
                SeleccionarElementoGrid();
            }
        }

        private void btnExcel_Click(object sender, RoutedEventArgs e)
        {
            // Exports the grid contents under NombreArchivoExcel, which is an empty string unless
            // set.
            gridBusqueda.Exportar(NombreArchivoExcel);
        }

        private void gridBusqueda_CajaGrid_KeyDown(object sender, EventArgs e)
        {
            // The sender is a Key here as well; Enter selects the current row.
            if (((Key)sender).Equals(Key.Enter))
            {
                SeleccionarElementoGrid();
            }
        }

        private void BusquedaGenerica_Loaded(object sender, RoutedEventArgs e)
        {
            if (_ap != null)
            {
                // Columns must exist before IniciarGrid prepares the grid.
                GenerarColumnas();
                gridBusqueda.IniciarGrid(true, false, null, false);

                // Both arrays are sized by whichever source defines the columns, keeping slot i
                // aligned with entry i of Campos or Columnas.
                string[] campoBusqueda = new string[Campos.Length > 0 ? Campos.Length : Columnas.Count];
                string[] campoOrden = new string[Campos.Length > 0 ? Campos.Length : Columnas.Count];
                ObtenerCamposyOrden(campoBusqueda, campoOrden);
                // Only the sort names are kept here; search descriptors are rebuilt on every
                // search.
                paginadorGrid.Orden = campoOrden;

                if (BuscarAlCargar || !string.IsNullOrEmpty(_busquedaInicial))
                {
                    cajaTexto1.Text = _busquedaInicial;
                    cajaTexto1.Valor = _busquedaInicial;
                    // Passing the text itself as sender makes btnBuscar_Click search that string
                    // instead of reading the text box, even when the string is empty.
                    btnBuscar_Click(_busquedaInicial, new RoutedEventArgs());
                }
                else
                { cajaTexto1.Foco(1); }
            }
        }

        /// <summary>
        /// Receives the result list as sender; the work is posted through the Dispatcher so the
        /// grid, busy indicator and focus are touched on the UI thread.
        /// </summary>
        private void _ap_ResultadoBusquedaGenerica(object sender, EventArgs e)
        {
            this.Dispatcher.BeginInvoke(() =>
            {
                gridBusqueda.FuenteDatos = (System.Collections.IList)sender;
                busy_busqueda_generica.IsBusy = false;
                cajaTexto1.Foco(1);
            });
        }

        /// <summary>
        /// Realiza una búsqueda
        /// </summary>
        /// <param name="sender">Texto de búsqueda si se envía como string</param>
        private void btnBuscar_Click(object sender, RoutedEventArgs e)
        {
            if (_ap != null)
            {
                // The busy indicator stays on until whoever handles the results clears it.
                busy_busqueda_generica.IsBusy = true;

                string[] campoBusqueda = new string[Campos.Length > 0 ? Campos.Length : Columnas.Count];
                string[] orden = new string[Campos.Length > 0 ? Campos.Length : Columnas.Count];
                ObtenerCamposyOrden(campoBusqueda, orden);
                // Builds the grid columns only if none exist yet.
                GenerarColumnas();

                // A string sender is the search text itself, as passed from Loaded; any other
                // sender, such as the text box on Enter, means the current text box contents are
                // searched.
                if (sender.GetType().Equals(typeof(string)))
                {
                    paginadorGrid.ObtenerDatos(sender.ToString(), campoBusqueda, busy_busqueda_generica,
                        true,
                        new string[] { this.campoOrdenar },
                        this.FiltroTipo,
                        this.IdEmpresa,
                        this.IdSucursal);
                }
                else
                {
                    paginadorGrid.ObtenerDatos(cajaTexto1.Text, campoBusqueda, busy_busqueda_generica,
                          true,
                          new string[] { this.campoOrdenar },
                          this.FiltroTipo,
                          this.IdEmpresa,
                          this.IdSucursal);
                }

                cajaTexto1.Foco(1);
            }
        }

        /// <summary>
        /// Fills the caller's arrays in place with descriptors of the form "field,type,". From
        /// Campos, a sixth part sets the type (default "string") and the field becomes an order
        /// name only when there are at least six parts: "Total,,3,Total,120,decimal" gives
        /// "Total,decimal," with order "Total", while "Clave,,1,Clave" gives "Clave,string," and a
        /// null order slot.
        /// </summary>
        private void ObtenerCamposyOrden(string[] campo, string[] orden)
        {
            if (Campos.Length > 0)
            {
                for (int i = 0; i < Campos.Length; i++)
                {
                    string[] valores = Campos.GetValue(i).ToString().Split(',');
                    string tipo = "string";
                    if (valores.Length == 6)
                    { tipo = valores[5]; }
                    campo.SetValue(string.Format("{0},{1},{2}", valores[0], tipo, ""), i);
                    if (valores.Length >= 6)
                    { orden.SetValue(valores[0], i); }
                }
            }
            else
            {
                // From Columnas the type is the lowercased TipoDato name and no order names are
                // set; a mapping containing "render" in any case leaves a null slot, and i
                // advances regardless so slots stay aligned with Columnas.
                int i = 0;
                foreach (ColumnaBusqueda columna in Columnas)
                {
                    if (columna.PropiedadMapeo.ToLower().IndexOf("render") == -1)
                    {
                        string tipo = columna.TipoDato.ToString().ToLower();
                        campo.SetValue(string.Format("{0},{1},{2}", columna.PropiedadMapeo, tipo, ""), i);
                    }
                    i++;
                }
            }
        }

        /// <summary>
        /// Builds grid columns only while the grid has no column list, so later changes to Campos
        /// or Columnas are not picked up. Columns mapped to "Id" are never shown, though selection
        /// still reads Id from the row.
        /// </summary>
        private void GenerarColumnas()
        {
            string[] columns = Campos;

            if (gridBusqueda.Columnas == null)
            {
                gridBusqueda.Columnas = new ListaColumnaGrid();

                if (columns.Length > 0)
                {
                    for (int i = 0; i < columns.Length; i++)
                    {
                        TextAlignment textAling = TextAlignment.Left;
                        // Campos entries are "field,render,alignment,header[,width[,type]]"; at
                        // least four parts are needed here.
                        string[] pedazoCampo = columns.GetValue(i).ToString().Split(',');
                        string campo = pedazoCampo[0];
                        string render = pedazoCampo[1];
                        string alineacion = pedazoCampo[2];
                        string encabezado = pedazoCampo[3];
                        int ancho = 0;

                        // Alignment codes 1, 2 and 3 mean left, center and right; an empty or
                        // other number leaves left.
                        if (!string.IsNullOrEmpty(alineacion))
                        {
                            switch (int.Parse(alineacion))
                            {
                                case 1:
                                    textAling = TextAlignment.Left;
                                    break;
                                case 2:
                                    textAling = TextAlignment.Center;
                                    break;
                                case 3:
                                    textAling = TextAlignment.Right;
                                    break;
                                default:
                                    break;
                            }
                        }

                        // Widths are capped at _maxWidthColumn and a missing or zero width becomes
                        // that cap: 150 stays 150, while 500 and 0 both become 400.
                        if (pedazoCampo.Length >= 5)
                        { ancho = int.Parse(pedazoCampo[4]); }

                        if (ancho > _maxWidthColumn)
                        { ancho = _maxWidthColumn; }

                        if (ancho.Equals(0))
                        { ancho = _maxWidthColumn; }

                        if (!campo.Equals("Id"))
                        {
                            ColumnaGrid cIcono = new ColumnaGrid();
                            cIcono.Encabezado = encabezado;
                            cIcono.ColocarToolTipAutomatico = true;
                            cIcono.Alineacion = textAling;
                            cIcono.PropiedadMapeo = campo;
                            if (!string.IsNullOrEmpty(render))
                            { cIcono.Render = render; }
                            cIcono.Width = ancho;

                            gridBusqueda.Columnas.Add(cIcono);
                        }
                    }
                }
                else
                {
                    // Columns from Columnas keep their own Alineacion and Ancho, with no cap
                    // applied.
                    foreach (ColumnaBusqueda column in Columnas)
                    {
                        if (!column.PropiedadMapeo.Equals("Id"))
                        {
                            ColumnaGrid cIcono = new ColumnaGrid();
                            cIcono.Encabezado = column.Encabezado;
                            cIcono.ColocarToolTipAutomatico = true;
                            cIcono.Alineacion = column.Alineacion;
                            cIcono.PropiedadMapeo = column.PropiedadMapeo;
                            if (!string.IsNullOrEmpty(column.Render))
                            { cIcono.Render = column.Render; }
                            cIcono.Width = column.Ancho;

                            gridBusqueda.Columnas.Add(cIcono);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a cell template whose TextBlock binds to the given path; render is inserted into
        /// the XAML as is, so it must form a valid binding expression.
        /// </summary>
        private DataTemplate CrearRender(string render)
        {
            StringBuilder xaml = new StringBuilder();
            xaml.Append("<DataTemplate ");
            xaml.Append("   xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\"");
            xaml.Append("   xmlns:x=\"http://schemas.microsoft.com/winfx/2006/xaml\"");
            xaml.Append("   xmlns:data=\"clr-namespace:System.Windows.Controls;assembly=System.Windows.Controls.Data\">");
            xaml.Append("<TextBlock Margin = \"7 2 2 2\" Text=\"{Binding " + render + "}\"/>");
            xaml.Append("</DataTemplate>");

            return System.Windows.Markup.XamlReader.Load(xaml.ToString()) as DataTemplate;
        }

        private void cajaTexto1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key.Equals(Key.Down))
            {
                // Down moves focus into the grid only once results have been loaded.
                if (gridBusqueda.FuenteDatos != null)
                {
                    gridBusqueda.Foco(150);
                }
            }
            else if (e.Key.Equals(Key.Enter))
            {
                // The text box is the sender here, so btnBuscar_Click searches the current text.
                btnBuscar_Click(sender, new RoutedEventArgs());
            }
        }

        /// <summary>
        /// Método que busca la entidad del elemento seleccionado en el grid y cierra la búsqueda.
        /// </summary>
        private void SeleccionarElementoGrid()
        {
            if (gridBusqueda.ItemSeleccionado != null && _ap != null)
            {
                var id = gridBusqueda.ItemSeleccionado.GetType().GetProperty("Id").GetValue(gridBusqueda.ItemSeleccionado, null);
                _ap.BuscarEntidadPorId(id, true, null);
                this.Close();
            }
        }
    }

    /// <summary>
    /// Clase para definir una columna del grid de busquedas personalizadas.
    /// </summary>
    public class ColumnaBusqueda
    {
        private string _encabezado;

        /// <summary>
        /// Nombre de la columna
        /// </summary>
        public string Encabezado
        {
            get { return _encabezado; }
            set { _encabezado = value; }
        }

        private TextAlignment _alineacion;

        /// <summary>
        /// Alineación de la columna
        /// </summary>
        public TextAlignment Alineacion
        {
            get { return _alineacion; }
            set { _alineacion = value; }
        }

        /// <summary>
        /// A mapping named "Id" is left out of the grid, and one containing "render" is left out of
        /// the search fields.
        /// </summary>
        private string _propiedadMapeo;

        /// <summary>
        /// Campo a mapear de la entidad
        /// </summary>
        public string PropiedadMapeo
        {
            get { return _propiedadMapeo; }
            set { _propiedadMapeo = value; }
        }

        private string _render;

        /// <summary>
        /// Render que se aplica a la columna
        /// </summary>
        public string Render
        {
            get { return _render; }
            set { _render = value; }
        }

        /// <summary>
        /// Used as the grid width exactly as given, without the cap applied to widths from Campos.
        /// </summary>
        private int _ancho;

        /// <summary>
        /// Ancho de la columna
        /// </summary>
        public int Ancho
        {
            get { return _ancho; }
            set { _ancho = value; }
        }

        /// <summary>
        /// Its lowercased name becomes the type part of the search descriptor.
        /// </summary>
        private enumTipoDatoColumna _tipoDato;
        /// <summary>
        /// Debe coincidir con el tipo de dato original de la Propiedad.
        /// </summary>
        public enumTipoDatoColumna TipoDato
        {
            get { return _tipoDato; }
            set { _tipoDato = value; }
        }
    }

    /// <summary>
    /// Lista de columnas de busqueda
    /// </summary>
    public class ListaColumnaBusqueda : ObservableCollection<ColumnaBusqueda>
    {
    }
}

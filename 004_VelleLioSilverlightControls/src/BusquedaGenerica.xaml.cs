/*
 * Shows a popup search over entities: the user types text, the paginator `paginadorGrid` fetches
 * matching rows into `gridBusqueda`, and picking a row hands that row's `Id` to the
 * `AdministradorPersistencia` and closes the popup. Columns come from one of two sources. `Campos`
 * holds comma-separated descriptors and takes priority when non-empty; otherwise the
 * `ColumnaBusqueda` items in `Columnas` are used. On load, the grid columns are built once and the
 * sort fields are passed to the paginator. A search then runs at once if `BuscarAlCargar` or an
 * initial text is set. Nothing is loaded or searched when no `AdministradorPersistencia` was
 * supplied.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Text;
using System.Windows.Markup;
using VelleLio.Silverlight.Controls.Core;
using System.Reflection;
using System.ComponentModel;
using System.Windows.Threading;

namespace VelleLio.Silverlight.Controls
{
    public partial class BusquedaGenerica : Popup
    {
        /// <summary>
        /// Single sort field; each search sends it to the paginator wrapped in a one-element array.
        /// </summary>
        string campoOrdenar = "";
        /// <summary>
        /// Stays null unless the constructor receives a manager, and every load, search and
        /// selection path checks it first.
        /// </summary>
        private AdministradorPersistencia _ap;
        /// <summary>
        /// Upper bound, and the default for unset widths, applied to columns built from `Campos`;
        /// the constructor sets it to 400.
        /// </summary>
        private int _maxWidthColumn;
        /// <summary>
        /// Search text from the constructor; when non-empty, it is placed in the text box on load
        /// and searched immediately.
        /// </summary>
        private string _busquedaInicial;
        private string _nombreArchivoExcel;
        private ListaColumnaBusqueda _columnas;
        private bool _buscarAlCargar = false;
        private string _filtroTipo = string.Empty;
        /// <summary>
        /// Each entry is "property,render,alignment,header[,width[,type]]"; the getter turns null
        /// into an empty array so callers can test `Length` safely.
        /// </summary>
        private string[] _campos = null;
        private int _idEmpresa = 0;
        private int _idSucursal = 0;

        /// <summary>
        /// Re-raised with the grid's own sender, which carries the pressed `Key`, before this popup
        /// reacts to Enter.
        /// </summary>
        public event System.EventHandler GridKeyDown;

        public string CampoOrdenar
        {
            get { return campoOrdenar; }
            set { campoOrdenar = value; }
        }
        
        public ctrlGrid Grid
        {
            get { return gridBusqueda; }
        }

        public bool BuscarAlCargar
        {
            get { return _buscarAlCargar; }
            set { _buscarAlCargar = value; }
        }

        public string FiltroTipo
        {
            get { return _filtroTipo; }
            set { _filtroTipo = value; }
        }
        [Category("Propiedades VELLELIO")]
        public string[] Campos
        {
            get
            {
                if (_campos == null)
                    return new string[] { };
                else
                    return _campos;
            }
            set { _campos = value; }
        }

        public string NombreArchivoExcel
        {
            get { return _nombreArchivoExcel; }
            set { _nombreArchivoExcel = value; }
        }

        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }

        public int IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }

        public ListaColumnaBusqueda Columnas
        {
            get { return _columnas; }
            set { _columnas = value; }
        }

        /// <summary>
        /// Wiring order matters: the paginator must know the manager, focus target and grid before
        /// `Loaded` fires and triggers the first search.
        /// </summary>
        public BusquedaGenerica(AdministradorPersistencia ap = null, string busquedaInicial = "")
        {
            InitializeComponent();
            if (ap != null)
            {
                _ap = ap;
            }
            // May assign null when no manager is given; the paginator then receives no manager.
            paginadorGrid.Ap = _ap;
            paginadorGrid.ControlFoco = cajaTexto1;
            _maxWidthColumn = 400;
            _nombreArchivoExcel = "";
            this.Loaded += new RoutedEventHandler(BusquedaGenerica_Loaded);
            paginadorGrid.GridDatos = gridBusqueda;
            gridBusqueda.RenglonClic += new EventHandler(gridBusqueda_RenglonClic);
            btnExcel.Click += new RoutedEventHandler(btnExcel_Click);
            _busquedaInicial = busquedaInicial;
            gridBusqueda.GridKeydown += new System.EventHandler(gridBusqueda_GridKeydown);
        }

        /// <summary>
        /// The grid reports the pressed key as `sender`, so it is cast to `Key` rather than read
        /// from event args.
        /// </summary>
        void gridBusqueda_GridKeydown(object sender, EventArgs e)
        {
            if (GridKeyDown != null)
                GridKeyDown(sender, e);
            if (((Key)sender).Equals(Key.Enter))
            {
                if (gridBusqueda.ItemSeleccionado!=null)
                {
                    if (_ap != null)
                    {
                        // Reads a public `Id` property by reflection, so every row type shown must
                        // expose one; this mirrors `SeleccionarElementoGrid`.
                        _ap.BuscarEntidadPorId(gridBusqueda.ItemSeleccionado.GetType().GetProperty("Id").GetValue(gridBusqueda.ItemSeleccionado, null), true);
                        this.Close();
                    }
                }
            }
        }

        /// <summary>
        /// The grid passes an int as `sender`; only the value 2 triggers selection, and other
        /// values are ignored.
        /// </summary>
        void gridBusqueda_RenglonClic(object sender, EventArgs e)
        {
            if (((int)sender).Equals(2))
            {
                SeleccionarElementoGrid();
            }
        }

        /// <summary>
        /// Exports the grid's contents using `NombreArchivoExcel`, which the constructor
        /// initialises to an empty string.
        /// </summary>
        void btnExcel_Click(object sender, RoutedEventArgs e)
        {
            gridBusqueda.Exportar(NombreArchivoExcel);
        }

        /// <summary>
        /// Like the grid key handler, `sender` is the pressed key; Enter selects the current row.
        /// </summary>
        void gridBusqueda_CajaGrid_KeyDown(object sender, EventArgs e)
        {
            if (((Key)sender).Equals(Key.Enter))
            {
                SeleccionarElementoGrid();
            }
        }
        /// <summary>
        /// Builds columns before `IniciarGrid` so the grid starts with its column set, then gives
        /// the paginator the sort list derived from `Campos`.
        /// </summary>
        void BusquedaGenerica_Loaded(object sender, RoutedEventArgs e)
        {
            if (_ap != null)
            {
                GenerarColumnas();
                gridBusqueda.IniciarGrid(true,false);

                string[] dataGridColumnasMapeo = null;
                string[] dataGridColumnasMapeoOrden = null;

                // Arrays are sized from `Campos` when it has entries, else from `Columnas`, so
                // `Columnas` must be set whenever `Campos` is empty.
                dataGridColumnasMapeo = new string[Campos.Length > 0 ? Campos.Length : Columnas.Count];
                dataGridColumnasMapeoOrden = new string[Campos.Length > 0 ? Campos.Length : Columnas.Count];
                ObtenerCamposyOrden(dataGridColumnasMapeo, dataGridColumnasMapeoOrden);
                paginadorGrid.Orden = dataGridColumnasMapeoOrden;

                // Passing the text as `sender` makes `btnBuscar_Click` search that string instead
                // of reading the text box.
                if (BuscarAlCargar || !string.IsNullOrEmpty(_busquedaInicial))
                {
                    cajaTexto1.Text = _busquedaInicial;
                    cajaTexto1.Valor = _busquedaInicial;
                    btnBuscar_Click(_busquedaInicial, new RoutedEventArgs());
                }
                else
                {
                    cajaTexto1.Foco(1);
                }
            }
        }

        void _ap_ResultadoBusquedaGenerica(object sender, EventArgs e)
        {
            this.Dispatcher.BeginInvoke(() =>
            {
                gridBusqueda.FuenteDatos = (IList)sender;
                busy_busqueda_generica.IsBusy = false;
                cajaTexto1.Foco(1);
            });
        }

        /// <summary>
        /// Marks the busy indicator, rebuilds the field list, and asks the paginator for data
        /// filtered by text, type, company and branch.
        /// </summary>
        void btnBuscar_Click(object sender, RoutedEventArgs e)
        {
            if (_ap != null)
            {
                busy_busqueda_generica.IsBusy = true;

                string[] dataGridColumnasMapeo = null;
                string[] dataGridColumnasMapeoOrden = null;

                dataGridColumnasMapeo = new string[Campos.Length > 0 ? Campos.Length : Columnas.Count];
                dataGridColumnasMapeoOrden = new string[Campos.Length > 0 ? Campos.Length : Columnas.Count];
                ObtenerCamposyOrden(dataGridColumnasMapeo, dataGridColumnasMapeoOrden);
                // Only builds when the grid has no columns yet, so repeated searches keep the
                // first column set.
                GenerarColumnas();

                // A string `sender` (from the load path) is itself the search text; any other
                // sender, such as the button or the text box, uses `cajaTexto1.Text`.
                if (sender.GetType().Equals(typeof(string)))
                    paginadorGrid.ObtenerDatos(sender.ToString(), dataGridColumnasMapeo, busy_busqueda_generica, true, new string[] { campoOrdenar }, FiltroTipo, IdEmpresa, IdSucursal);
                else
                    paginadorGrid.ObtenerDatos(cajaTexto1.Text, dataGridColumnasMapeo, busy_busqueda_generica, true, new string[] { campoOrdenar }, FiltroTipo, IdEmpresa, IdSucursal);

                cajaTexto1.Foco(1);
            }
        }

        /// <summary>
        /// Fills `campo` with "property,type," strings and `orden` with sortable properties,
        /// position by position; both arrays must be at least as long as the chosen source.
        /// </summary>
        private void ObtenerCamposyOrden(string[] campo, string[] orden)
        {
            if (Campos.Length > 0)
            {
                for (int i = 0; i < Campos.Length; i++)
                {
                    string[] celda = Campos.GetValue(i).ToString().Split(new char[] { ',' });
                    string tipo = "string";
                    // The type is read only when there are exactly six parts;
                    // "Precio,,3,Precio,80,decimal" gives "Precio,decimal,", while a five-part
                    // entry defaults to "string".
                    if (celda.Length == 6)
                    {
                        tipo = celda[5];
                    }
                    campo.SetValue(string.Format("{0},{1},{2}", celda[0], tipo, ""), i);
                    // Only six-or-more-part descriptors become sort fields; other slots in `orden`
                    // stay null.
                    if (celda.Length >= 6)
                    {
                        orden.SetValue(celda[0], i);
                    }
                }
            }
            else
            {
                int cont = 0;
                foreach (ColumnaBusqueda columna in Columnas)
                {
                    // Columns whose mapping contains "render" in any case are not requested,
                    // leaving a null slot in `campo`.
                    if (columna.PropiedadMapeo.ToLower().IndexOf("render") == -1)
                    {
                        string tipo = columna.TipoDato.ToString().ToLower();
                        campo.SetValue(string.Format("{0},{1},{2}", columna.PropiedadMapeo, tipo, ""), cont);
                    }
                    // Incremented for every column, including skipped ones, so slot positions
                    // always match the order in `Columnas`; `orden` is never filled in this
                    // branch.
                    cont++;
                }
            }
        }

        /// <summary>
        /// Builds grid columns from `Campos` descriptors, or from `Columnas` when `Campos` is
        /// empty, skipping any column mapped to `Id`.
        /// </summary>
        private void GenerarColumnas()
        {
            string[] dataGridColumnasMapeo = Campos;

            if (gridBusqueda.Columnas == null)
            {
                gridBusqueda.Columnas = new Core.ListaColumnaGrid();

                System.Windows.TextAlignment alineacion;

                if (dataGridColumnasMapeo.Length > 0)
                {
                    for (int i = 0; i < dataGridColumnasMapeo.Length; i++)
                    {
                        alineacion = System.Windows.TextAlignment.Left;
                        // A descriptor needs at least four parts, since indices 0 to 3 are read
                        // unconditionally.
                        string[] celda = dataGridColumnasMapeo.GetValue(i).ToString().Split(new char[] { ',' });
                        string propiedadMapeo = celda[0];
                        string render = celda[1];
                        string alineacionCadena = celda[2];
                        string encabezado = celda[3];
                        int ancho = 0;
                        if (!string.IsNullOrEmpty(alineacionCadena))
                        {
                            // Code 1 means Left, 2 Center and 3 Right; any other number keeps
                            // Left, and a non-numeric value makes `int.Parse` throw.
                            switch (int.Parse(alineacionCadena))
                            {
                                case 1:
                                    alineacion = System.Windows.TextAlignment.Left;
                                    break;
                                case 2:
                                    alineacion = System.Windows.TextAlignment.Center;
                                    break;
                                case 3:
                                    alineacion = System.Windows.TextAlignment.Right;
                                    break;
                            }
                        }
                        if (celda.Length >= 5)
                        {
                            ancho = int.Parse(celda[4]);
                        }
                        // Widths above the cap are clamped and zero means "use the cap":
                        // "Nombre,,1,Nombre,600" gives 400, and "Clave,,3,Clave" gives 400 aligned
                        // Right.
                        if (ancho > _maxWidthColumn)
                        {
                            ancho = _maxWidthColumn;
                        }
                        if (ancho.Equals(0))
                        {
                            ancho = _maxWidthColumn;
                        }
                        // `Id` is still fetched through `ObtenerCamposyOrden` for selection, but
                        // is never shown as a column.
                        if (!propiedadMapeo.Equals("Id"))
                        {
                            ColumnaGrid col = new Core.ColumnaGrid();
                            col.Encabezado = encabezado;
                            col.ColocarToolTipAutomatico = true;
                            col.Alineacion = alineacion;
                            col.PropiedadMapeo = propiedadMapeo;
                            if (!string.IsNullOrEmpty(render))
                            {
                                col.Render = render;
                            }
                            col.Width = ancho;
                            gridBusqueda.Columnas.Add(col);
                        }
                    }
                }
                else
                {
                    // In this branch, widths from `Columnas` are used as given, with no cap
                    // applied.
                    foreach (ColumnaBusqueda columna in Columnas)
                    {
                        if (!columna.PropiedadMapeo.Equals("Id"))
                        {
                            ColumnaGrid col = new Core.ColumnaGrid();
                            col.Encabezado = columna.Encabezado;
                            col.ColocarToolTipAutomatico = true;
                            col.Alineacion = columna.Alineacion;
                            col.PropiedadMapeo = columna.PropiedadMapeo;
                            
                            if (!string.IsNullOrEmpty(columna.Render))
                            {
                                col.Render = columna.Render;
                            }
                            col.Width = columna.Ancho;
                            gridBusqueda.Columnas.Add(col);
                        }
                    }

                }
            }
        }

        private DataTemplate CrearRender(string render)
        {
            var sb = new StringBuilder();
            sb.Append("<DataTemplate ");
            sb.Append("   xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\"");
            sb.Append("   xmlns:x=\"http://schemas.microsoft.com/winfx/2006/xaml\"");
            sb.Append("   xmlns:data=\"clr-namespace:System.Windows.Controls;assembly=System.Windows.Controls.Data\">");
            sb.Append("<TextBlock Margin = \"7 2 2 2\" Text=\"{Binding " + render + "}\"/>");
            sb.Append("</DataTemplate>");
            return XamlReader.Load(sb.ToString()) as DataTemplate;
        }

        /// <summary>
        /// Down moves focus into the grid only once results exist; Enter starts a search with the
        /// text box as sender, so its current text is used.
        /// </summary>
        private void cajaTexto1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key.Equals(Key.Down))
            {
                if (gridBusqueda.FuenteDatos != null)
                    gridBusqueda.Foco(150);
            }
            else if (e.Key.Equals(Key.Enter))
            {
                btnBuscar_Click(sender, new RoutedEventArgs());
            }
        }

        /// <summary>
        /// Ignores the request when no row is selected or no manager is present; otherwise it
        /// passes the row's `Id` to the manager and closes the popup.
        /// </summary>
        private void SeleccionarElementoGrid()
        {
            if (gridBusqueda.ItemSeleccionado != null)
            {
                if (_ap != null)
                {
                    _ap.BuscarEntidadPorId(gridBusqueda.ItemSeleccionado.GetType().GetProperty("Id").GetValue(gridBusqueda.ItemSeleccionado, null), true);
                    this.Close();
                }
            }
        }
    }
}

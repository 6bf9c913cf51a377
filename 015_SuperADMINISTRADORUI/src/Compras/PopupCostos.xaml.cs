using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;

namespace SuperADMINISTRADOR.UI.Compras
{
    /// <summary>
    /// Pantalla emergente para proporcionar los valores de importes de inventarios para entradas por compras.
    /// </summary>
    public partial class PopupCostos : Popup
    {
        #region Variables
        /// <summary>
        /// Colección local de detalles de la entrada por compra.
        /// </summary>
        ListaCompraDetalle _detalle;
        /// <summary>
        /// Colección local de detalles de la entrada por compra cuando aún no ese ha aceptado.
        /// </summary>
        ListaCompraDetalle _detalleOriginal;
        /// <summary>
        /// Almacena los artículos traídos desde la ventana que lo manda llamar.
        /// </summary>
        ListaVentaDetalle _detalleVenta;
        /// <summary>
        /// Determina si ha decidido guardar los datos en la entrada por compra.
        /// </summary>
        bool _esAceptar;
        #endregion

        public PopupCostos(ListaCompraDetalle detalle, ListaVentaDetalle detalleVenta = null)
        {
            InitializeComponent();

            _detalle = detalle;
            _detalleVenta = detalleVenta;

            // Deep copy by serializing to JSON and back, so edits made in the grid to _detalle do
            // not reach the lines handed back on close.
            if (_detalle != null)
                _detalleOriginal = (ListaCompraDetalle)JsonManager.ConvertJsonToObject(typeof(ListaCompraDetalle), JsonManager.ConvertObjectToJSON(detalle));

            Loaded += new RoutedEventHandler(PopupCostos_Loaded);
        }

        void PopupCostos_Loaded(object sender, RoutedEventArgs e)
        {
            /* Eventos */
            btnAceptar.Boton_Click += delegate { CerrarVentana(true); };
            // Marking the press handled lets the release event carry out the export.
            btnExportar.MouseLeftButtonDown += delegate(object s, MouseButtonEventArgs a) { a.Handled = true; };
            btnExportar.MouseLeftButtonUp += delegate(object s, MouseButtonEventArgs a) { ExportarDatos(); };

            /* propiedades de comportamiento*/
            gridCostos.TipoEntidadCaptura = _detalle != null ? typeof(CompraDetalle) : typeof(VentaDetalle);
            gridCostos.TipoEntidadCapturaLista = _detalle != null ? typeof(ListaCompraDetalle) : typeof(ListaVentaDetalle);
            // Sets focus order in both directions between the grid and the accept button.
            gridCostos.ControlSiguiente = btnAceptar;
            btnAceptar.ControlAnterior = gridCostos;

            // A non-null purchase list selects purchase mode; otherwise the sales list is used and
            // must not be null, since it is summed below.
            if (_detalle != null)
            {
                gridCostos.FuenteDatos = EliminarArticulosProrrateables();
                lblTotalInventario.Text = string.Format("Total de Importe de Inventario: {0}", EliminarArticulosProrrateables().Sum(p => p.ImporteInventario).ToString("#,##0.00") );
            }
            else
            {
                Titulo = "Costos de Venta e importes a Movimientos de Inventarios";
                // Sales mode remaps columns 1, 3 and 4 by position, so the grid's column order in
                // the XAML must keep these indexes.
                gridCostos.Columnas[1].PropiedadMapeo = "Cantidad1";
                gridCostos.Columnas[1].Render = "Cantidad1Render";
                gridCostos.Columnas[3].PropiedadMapeo = "CostoMostrar";
                gridCostos.Columnas[3].Render = "CostoMostrarRender";
                gridCostos.Columnas[4].PropiedadMapeo = "ImporteInventario";
                gridCostos.Columnas[4].Render = "ImporteInventarioRender";
                gridCostos.FuenteDatos = _detalleVenta;
                // The sales total multiplies cost by quantity per line, e.g. 3 units at 12.50
                // gives 37.50.
                lblTotalInventario.Text = string.Format("Total de Importe de Inventario: {0}", _detalleVenta.Sum(p => p.CostoMostrar * p.Cantidad1).ToString("#,##0.00"));
            }

            // Subscribed on load, so closing before Loaded fires raises no CerroPopup.
            Closed += new EventHandler(PopupCostos_Closed);
        }

        /// <summary>
        /// The handler always receives the deep copy taken before editing, never the grid-edited
        /// _detalle; in sales mode that copy is null.
        /// </summary>
        void PopupCostos_Closed(object sender, EventArgs e)
        {
            if (CerroPopup != null)
                CerroPopup(_detalleOriginal, new EventArgs());
        }

        #region Eventos
        /// <summary>
        /// El evento se desencadena debido a que ya no se va a trabajar con la ventana.
        /// </summary>
        public event EventHandler CerroPopup;
        #endregion

        #region Metodos
        /// <summary>
        /// Builds a new list each call, so the grid source and the total come from separate
        /// filtered lists over the same items.
        /// </summary>
        private ListaCompraDetalle EliminarArticulosProrrateables()
        {
            ListaCompraDetalle resultado = new ListaCompraDetalle();
            // Iterated as dynamic so Articulo and EsProrrateable are resolved at run time; lines
            // without an Articulo are dropped as well as prorated ones.
            foreach (dynamic item in _detalle)
            {
                if (item.Articulo != null)
                {
                    if (!item.Articulo.EsProrrateable)
                        resultado.Add(item);
                }
            }
            return resultado;
        }

        private void ExportarDatos()
        {
            // Export needs rows in whichever list drives the mode; otherwise an alert shows and
            // focus returns to the accept button.
            if ((_detalle != null && _detalle.Count > 0) || (_detalle == null && _detalleVenta != null && _detalleVenta.Count > 0))
            {
                gridCostos.Exportar(_detalle != null ? "Cotos-Entrada por Compra" : "Ventas - Costo de Venta");
            }
            else
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("No hay datos para exportar.", enumTipoAlerta.Info, enumTipoSecuenciaBotones.BotonIzqDerSegundo, delegate(object s, EventArgs a) { btnAceptar.Foco(); });
        }

        /// <summary>
        /// Permite cerrar la ventana de costos.
        /// </summary>
        /// <param name="esAceptar">Determina si se va a guardar la información.</param>
        void CerrarVentana(bool esAceptar)
        {
            _esAceptar = esAceptar;
            Close();                                    
        }
        #endregion
    }

}

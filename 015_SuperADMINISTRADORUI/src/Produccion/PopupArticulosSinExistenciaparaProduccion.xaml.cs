/*
 * Lists, in an editable grid, the articles that lack enough stock for one production folio, and
 * lets the user export that list. The constructor stores the list and the folio number. Loaded
 * then sets the grid's entity types and edit handlers, binds the list, wires the Guardar button
 * and appends the folio to the title. Guardar exports the grid's rows to a name built from the
 * folio and the current time, or shows an alert when the grid is empty, and closes the dialog in
 * both cases.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;


namespace SuperADMINISTRADOR.UI.Produccion
{
    public partial class PopupArticulosSinExistenciaparaProduccion : Popup
    {

        #region Propiedades


        /// <summary>
        /// Cleared when a cell edit ends in column 0.
        /// </summary>
        bool _EsBuscarArticuloLostFocus = true;
        string _nombreEmpresa = string.Empty;
        string _nombreSucursal = string.Empty;
        string _nombreCostoDI = string.Empty;
        string _folioNumero = string.Empty;
        string _turnoFolio = string.Empty;
        /// <summary>
        /// This default is replaced by the constructor argument. Both grid-binding methods read it.
        /// </summary>
        ListaArticulosExistenciaParaProduccion _listaMovimientos = new ListaArticulosExistenciaParaProduccion();

        #endregion

        public PopupArticulosSinExistenciaparaProduccion(ListaArticulosExistenciaParaProduccion listaMovimientos, string folioProduccion)
        {
            _listaMovimientos = listaMovimientos;
            _folioNumero = folioProduccion;
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(PopupArticulosSinExistenciaparaProduccion_Loaded);
            this.Closed += new EventHandler(PopupArticulosSinExistenciaparaProduccion_Closed);
        }
        void PopupArticulosSinExistenciaparaProduccion_Closed(object sender, EventArgs e)
        {
        }

        void PopupArticulosSinExistenciaparaProduccion_Loaded(object sender, RoutedEventArgs e)
        {
            // The grid's entity types and handlers are set up before any data is bound to it.
            InicializarAP();
            AsignarDatosaGridDetalle();
            btnGuardar.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(btnGuardar_MouseLeftButtonDown);
            ObtenerListadeMovimientosdeCostosIndirectos();
            // The folio is appended to the title each time Loaded fires.
            this.Titulo += " Folio : " + _folioNumero;
        }
        void InicializarAP()
        {
            // Tells the grid which item type and which list type it holds.
            GridCalificadores.TipoEntidadCaptura = typeof(SuperADMINISTRADOR.UI.Core.ArticulosExistenciaParaProduccion);
            GridCalificadores.TipoEntidadCapturaLista = typeof(SuperADMINISTRADOR.UI.Core.ListaArticulosExistenciaParaProduccion);
            GridCalificadores.FinEdicionCelda += new EventHandler(GridCalificadores_FinEdicionCelda);
            GridCalificadores.TerminoEdicionRenglon += new EventHandler(GridCalificadores_TerminoEdicionRenglon);
            GridCalificadores.InicioEdicion += new EventHandler(GridCalificadores_InicioEdicion);
        }
        
        void GridCalificadores_InicioEdicion(object sender, EventArgs e)//INICIO DE EDICION
        {
            // When the grid's sender text is "1", the article combo in column 0 is reloaded with
            // an empty text, two nulls and "0".
            if (sender.ToString() == "1")
            {
                //Articulo
                ((ComboText)GridCalificadores.ObtenerControlColumna(0)).Recargar("", null, null, "0");
            }

            // The date in column 2 defaults to the current time when it has no value or its text
            // equals that literal.
            if (((ctrlFecha)GridCalificadores.ObtenerControlColumna(2)).Text == "01/01/1" || !((ctrlFecha)GridCalificadores.ObtenerControlColumna(2)).Fecha.HasValue)
            {
                ((ctrlFecha)GridCalificadores.ObtenerControlColumna(2)).Fecha = DateTime.Now;
            }
        }

        void btnGuardar_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            string mensajeTabla = "";
            // The grid's data source is cast to the list type. An empty list leads to the alert
            // branch instead of an export.
            if (((ListaArticulosExistenciaParaProduccion)GridCalificadores.FuenteDatos).Count > 0)
            {
                // "hh" is the 12-hour hour, so 14:05:09 becomes "020509".
                mensajeTabla = "Relacion de Articulos sin existencia suficiente en la prodcuccion No. " + _folioNumero + "  al " + System.DateTime.Now.ToString("ddMMyyyy") + "-" + DateTime.Now.ToString("hhmmss");
                GridCalificadores.Exportar(mensajeTabla);
            }
            else
            {
                CajaAlerta.Mostrar("No hay ARticulos que exportar", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarCancelar, new EventHandler(delegate(object se, EventArgs ar)
                {
                    btnGuardar.Foco();
                }));

            }
            // Runs in both branches, after the export or after the alert is shown.
            this.Close();
        }

        void GridCalificadores_FinEdicionCelda(object sender, EventArgs e)
        {
            // The sender is an object[] whose element 1 is the column index. It is parsed from
            // text, so a non-numeric value throws FormatException.
            int indiceColumnaEncabezado = int.Parse(((object[])sender)[1].ToString());
            if (indiceColumnaEncabezado == 0)
            {
                _EsBuscarArticuloLostFocus = false;
            }
            TerminaEdicionCeldaCalificadores(sender);
        }
        void TerminaEdicionCeldaCalificadores(object sender)
        {
        }
        ArticulosExistenciaParaProduccion ObtenerItemSeleccionadoCalificadores() 
        {
            // A direct cast of the grid's selected item.
            return (ArticulosExistenciaParaProduccion)GridCalificadores.ItemSeleccionado;
        }
        void GridCalificadores_TerminoEdicionRenglon(object sender, EventArgs e)
        {
            ArticulosExistenciaParaProduccion articulo;
            articulo = ObtenerItemSeleccionadoCalificadores();
        }
        void AsignarDatosaGridDetalle() {
            // An empty constructor list is swapped for a new empty one. A null one would throw on
            // Count.
            ListaArticulosExistenciaParaProduccion lista = new ListaArticulosExistenciaParaProduccion();
            if (_listaMovimientos.Count > 0)
            {
                lista = _listaMovimientos;
            }
            GridCalificadores.FuenteDatos = lista;
        }
        void ObtenerListadeMovimientosdeCostosIndirectos() {
            // This rebinds the grid to the constructor list itself, replacing the source set by
            // AsignarDatosaGridDetalle, then enables the grid.
            GridCalificadores.FuenteDatos = _listaMovimientos;
            GridCalificadores.IsEnabled = true;
        }
    }
}

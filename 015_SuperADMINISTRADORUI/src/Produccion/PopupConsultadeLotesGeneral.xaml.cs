/*
 * Shows the inventory lots of one company and branch for a chosen balance type in a grid, with the
 * sum of their balances, and loads a second grid of article stock from another request. On load
 * the balance-type combo is filled from the enum, then two independent asynchronous requests run,
 * and each response fills its own grid. Picking a different balance type reloads only the lots. On
 * close, any CerrarListaLotes subscriber receives the lots with a positive current movement if
 * Aceptar closed the popup, or null for any other close.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections.Generic;
using System.Windows.Media;
using System.Linq;

using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;

using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using VelleLio.Silverlight.Controls.MonthPicker;

namespace SuperADMINISTRADOR.UI.Produccion
{
    public partial class PopupConsultadeLotesGeneral : VelleLio.Silverlight.Controls.Popup
    {
        private const int _gridColumnaCantidad = 4;

        private int IdEmpresa;
        private int IdSucursal;
        /// <summary>
        /// Not assigned anywhere in this class, so CargarListadeExistencias sends its default value
        /// of 0.
        /// </summary>
        private int ClaveCuentaInventario;
        private string ClaveArticulo = string.Empty;
        /// <summary>
        /// Set by the constructor and then by the combo handler, and read by CargarListadeLotes as
        /// the request filter and heading text.
        /// </summary>
        private enumTipoSaldo TipoSaldo = enumTipoSaldo.Todos;
        private string _otrosArticulos = string.Empty;

        /// <summary>
        /// Declaracion del evento CerrarListaLotes, que pasa la lista de lotes seleccionados
        /// </summary>
        public event EventHandler CerrarListaLotes;

        /// <summary>
        /// Set only by the Aceptar button; every other way of closing leaves it false, so the
        /// Closed handler sends null.
        /// </summary>
        private bool _fueAceptar;
        public PopupConsultadeLotesGeneral(int idEmpresa, int idSucursal, enumTipoSaldo tipoSaldo)
        {
            InitializeComponent();

            IdEmpresa = idEmpresa;
            IdSucursal = idSucursal;
            TipoSaldo = tipoSaldo;

            this.Loaded += new RoutedEventHandler(PopupConsultadeLotesGeneral_Loaded);
            
            gridLotesInventario.AntesDibujarCelda += new EventHandler(gridLotesInventario_AntesDibujarCelda);
            cboTipoSaldo.ElementoSeleccionado += new EventHandler(cboTipoSaldo_ElementoSeleccionado);
            // The flag is set before Close so that the Closed handler, which reads it, sees the
            // Aceptar choice.
            btnAceptar.Boton_Click += (s, a) => { _fueAceptar = true; this.Close(); };
            btnExportarXls.Boton_Click += new EventHandler(btnExportarXls_Boton_Click);
            btnExportarXls.MouseLeftButtonDown += new MouseButtonEventHandler(btnExportarXls_MouseLeftButtonDown);

            this.Closed += new EventHandler(PopupConsultadeLotesGeneral_Closed);
        }

        void cboTipoSaldo_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Id 0 is skipped. Other ids come from cargarCombos' 1-based positions, so the cast
            // matches enum members only when the enum values follow declaration order from 1.
            if (cboTipoSaldo.SelectedId != 0)
            {
                TipoSaldo = (enumTipoSaldo)cboTipoSaldo.SelectedId;
                CargarListadeLotes();
            }
        }

        void gridLotesInventario_AntesDibujarCelda(object sender, EventArgs e)
        {
            // The grid passes an object array: [0] is the 1-based row number, [1] the column, [2]
            // the cell value and [3] the TextBlock to draw. For example, row number 3 becomes list
            // index 2.
            int _filaActual = ((int)((object[])sender)[0]) - 1;
            int _columnaActual = ((int)((object[])sender)[1]);
            string _valorCelda = (((object[])sender)[2] == null) ? "" : ((object[])sender)[2].ToString();
            TextBlock _contenedorTexto = (TextBlock)((object[])sender)[3];

            // The weight is reset first so that only matching cells stay bold.
            _contenedorTexto.FontWeight = FontWeights.Normal;

            if (_columnaActual == 0)
            {
                if (gridLotesInventario.ObtenerListaDatos().Count > 0)
                {

                    // A row whose Id is 0 has its first cell merged across 3 columns and drawn
                    // bold and green; any other column turns merging off.
                    if (gridLotesInventario.ObtenerListaDatos()[_filaActual].Id == 0)
                    {
                        gridLotesInventario.NumeroColumnasCombinar = 3;
                        gridLotesInventario.CumpleCondicionCombinarCelda = true;
                        _contenedorTexto.FontWeight = FontWeights.Bold;
                        _contenedorTexto.Foreground = new SolidColorBrush(Colors.Green);
                    }
                }
            }
            else
                gridLotesInventario.CumpleCondicionCombinarCelda = false;
        }

        private void PopupConsultadeLotesGeneral_Closed(object sender, EventArgs e)
        {
            // The result list is built only when someone has subscribed.
            if (CerrarListaLotes != null)
            {
                ListaLotesdeInventario _listaLotesPara_Filtro = new ListaLotesdeInventario();
                ListaLotesdeInventario _ListaLotes = new ListaLotesdeInventario();

                if (_fueAceptar)
                {
                    _ListaLotes = gridLotesInventario.ObtenerListaDatos();
                    foreach (LotesdeInventario _LotedeInventario in _ListaLotes)
                    {
                        // Only lots with a positive current movement are returned, and each gets
                        // that amount copied into CantidadUltimoMovimiento. Lots with 5, 0 and 2
                        // give two lots, with 5 and 2.
                        if (_LotedeInventario.CantidadMovimientoActual > 0)
                        {
                            _LotedeInventario.CantidadUltimoMovimiento = _LotedeInventario.CantidadMovimientoActual;
                            _listaLotesPara_Filtro.Add(_LotedeInventario);
                        }
                    }

                    // The chosen lots travel as the sender argument, not inside the EventArgs.
                    CerrarListaLotes(_listaLotesPara_Filtro, new EventArgs());
                }
                else
                    CerrarListaLotes(null, new EventArgs()); 
            }
        }

        void PopupConsultadeLotesGeneral_Loaded(object sender, RoutedEventArgs e)
        {
            // The combo is filled first so its selection matches TipoSaldo. The two requests that
            // follow can answer in either order.
            cargarCombos();
            CargarListadeLotes();

            CargarListadeExistencias();
        }

        private void CargarListadeLotes()
        {
                new AjaxRequest
                {
                    Uri = "Inventarios/ObtenerLotesListaPorConfiguracion",
                    Params = new Dictionary<string, object> 
                     { 
                         { "idEmpresa", IdEmpresa },
                         { "idSucursal", IdSucursal },
                         { "tipoSaldo", (int)TipoSaldo }
                     },
                    AjaxResponse = (s, a) =>
                    {
                        // An empty response leaves the grid and total unchanged, but focus still
                        // moves to Aceptar.
                        if (!String.IsNullOrEmpty(a.Result))
                        {
                            // The heading shows the enum name of the current balance type.
                            FieldSetArticulo.Etiqueta = "Lotes por Producto y Cuenta de Inventario [ " + TipoSaldo + " ]";
                            
                            ListaLotesdeInventario _ListaLotes = new ListaLotesdeInventario();
                            _ListaLotes = (ListaLotesdeInventario)JsonManager.ConvertJsonToObject(typeof(ListaLotesdeInventario), a.Result);

                            decimal _sumadetotales = new decimal(0);

                            gridLotesInventario.TipoEntidadCaptura = typeof(LotesdeInventario);
                            gridLotesInventario.TipoEntidadCapturaLista = typeof(ListaLotesdeInventario);

                            // The second grid's entity types are also set here, so they are
                            // configured whichever response arrives first.
                            gridOtrosProductos.TipoEntidadCaptura = typeof(ArticuloExistencia);
                            gridOtrosProductos.TipoEntidadCapturaLista = typeof(ListaArticuloExistencia);

                            gridLotesInventario.FuenteDatos = _ListaLotes;

                           // The total is the sum of Saldo over all returned lots, formatted with
                           // grouping and two decimals; 1234.5 shows as 1,234.50.
                           _sumadetotales = _ListaLotes.Sum(p => p.Saldo);
                           txtExistenciaTotal.Text = _sumadetotales.ToString("#,##0.00");
                        }

                        btnAceptar.Foco(0);
                    }
                }.Request();
        }

        private void CargarListadeExistencias()
        {
            ServiciosImpresionGenerica _servicioGenerico = new ServiciosImpresionGenerica();
            string _RangoFechas = _servicioGenerico.ObtenerRangoFechas(DateTime.Now, DateTime.Now, 1, false);

            // The service reads these parameters by position: company, branch, inventory account
            // and today's short date go into fixed slots, and the rest are constants. Changing the
            // order changes what the service receives.
            string[] _ParametrosWS = { "", IdEmpresa.ToString(), IdSucursal.ToString(), ClaveCuentaInventario.ToString(), "", "", "", DateTime.Now.ToShortDateString(), "2", _RangoFechas, "3" };

            new AjaxRequest
            {
                Uri = "Inventarios/GenerarImpresiondeExistenciasParaconsultaProduccion",
                Params = new Dictionary<string, object> 
                     { 
                          {"parametrosSL", _ParametrosWS},
                     },
                AjaxResponse = (s, a) =>
                {
                    // When the response is empty, the stock grid keeps its previous rows.
                    if (!String.IsNullOrEmpty(a.Result))
                    {
                        List<ArticuloExistencia> _ListaArticulosExistencias = new List<ArticuloExistencia>();
                        _ListaArticulosExistencias = (List<ArticuloExistencia>)JsonManager.ConvertJsonToObject(typeof(List<ArticuloExistencia>), a.Result);

                        gridOtrosProductos.TipoEntidadCaptura = typeof(ArticuloExistencia);
                        gridOtrosProductos.TipoEntidadCapturaLista = typeof(ListaArticuloExistencia);
                        gridOtrosProductos.FuenteDatos = _ListaArticulosExistencias;

                        decimal _existenciacalculadaSumada = _ListaArticulosExistencias.Sum(p => p.Existencia);
                    }
                    btnAceptar.Foco(0);
                }
            }.Request();
        }

        private void CalcularTotales()
        {
            if (gridLotesInventario.FuenteDatos != null)
            {
                // The total is recomputed from the rows the grid holds now. When there is no
                // source or no rows, the earlier text is left as it was.
                ListaLotesdeInventario _ListaLotes = (ListaLotesdeInventario)gridLotesInventario.ObtenerListaDatos();
                if (_ListaLotes.Count > 0)
                {
                    txtExistenciaTotal.Text = _ListaLotes.Sum(p => p.Saldo).ToString("#,###,##0.00");
                }
            }
        }


        #region Metodos Generales
        private void cargarCombos()
        {
            ListaConsultaGenerica _listaConsulta = new ListaConsultaGenerica();
            // Combo items follow the enum's declaration order and get ids 1, 2, 3 and so on; with
            // names A, B and C the ids are 1, 2 and 3.
            List<string> _valoresenum = Enum.GetNames(typeof(enumTipoSaldo)).ToList();
            int _contador = 1;
            foreach (string _nombre in _valoresenum)
            {
                _listaConsulta.Add(new ConsultaGenerica
                    {
                        Id = _contador,
                        Clave = _nombre,
                        Nombre = _nombre,
                        ClaveNombre = _nombre
                    });
                _contador++;
            }

            cboTipoSaldo.ItemsSource = _listaConsulta;
            // The selection is made by the enum's numeric value, which has to match the 1-based
            // ids built above.
            cboTipoSaldo.SelectedId = (int)TipoSaldo;
        }
        #endregion

        private void btnExportarXls_Boton_Click(object sender, EventArgs e)
        {
            string _nombre;
            // The export name joins the combo text with the current date as ddMMyyyy and the time
            // as 12-hour hhmmss, separated by a hyphen.
            if (((List<LotesdeInventario>)gridLotesInventario.FuenteDatos).Count > 0)
            {
                _nombre = "Lotes de Inventario por Producto " + cboTipoSaldo.Text + "  Al " + DateTime.Now.ToString("ddMMyyyy") + "-" + DateTime.Now.ToString("hhmmss");
                gridLotesInventario.Exportar(_nombre);
            }
            else
            {
                // With no rows, a validation alert is shown instead, and focus returns to the
                // export button once it is accepted.
                CajaAlerta.Mostrar("No hay movimientos que exportar", enumTipoAlerta.ALERTA_VALIDACION, enumTipoSecuenciaBotones.ACEPTAR,
                    (se, ar) => { btnExportarXls.Foco(0); });
            }
        }

        private void btnExportarXls_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            string _nombre;
            // Same export as the click handler, reached by a left mouse press, with its own
            // empty-grid message.
            if (((ListaLotesdeInventario)gridLotesInventario.FuenteDatos).Count > 0)
            {
                _nombre = "Lotes de Inventario por Producto " + cboTipoSaldo.Text + "  Al " + DateTime.Now.ToString("ddMMyyyy") + "-" + DateTime.Now.ToString("hhmmss");
                gridLotesInventario.Exportar(_nombre);
            }
            else
            {
                CajaAlerta.Mostrar("No hay Lotes que exportar", enumTipoAlerta.ALERTA_VALIDACION, enumTipoSecuenciaBotones.ACEPTAR,
                    (se, ar) => { btnExportarXls.Foco(0); });
            }
        }
    }
}

/*
 * Lets the user edit, in a grid, a list of other payment-method entries for one policy detail
 * line, keeps record-count and amount totals on screen, and returns the grid's rows through
 * Aceptar_Click when accepted. The constructor stores the list and the ids, date and amount that
 * seed new rows. The Loaded handler wires the grid events once and binds the data. Starting a row
 * edit fills default amount and date and hooks a supplier search on the beneficiary column. Ending
 * a cell edit copies combo selections into the row, and ending a row edit stamps the capture ids
 * on it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Servicios;
using System.Collections;

namespace SuperADMINISTRADOR.UI.Contabilidad
{
    public partial class PopupCapturaOtrosMetodosPago : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Guards the Loaded handler so a repeated Loaded event does not attach the grid handlers
        /// or rebind the data a second time.
        /// </summary>
        private bool _loaded;
        /// <summary>
        /// Set after the beneficiary KeyDown handler is attached on the first row edit, so later
        /// edits do not stack more handlers.
        /// </summary>
        private bool _loadedGrid;
        /// <summary>
        /// Grid column positions of the beneficiary and RFC text boxes, read by grid_InicioEdicion
        /// and AbrirBusquedaProveedor.
        /// </summary>
        private int _indexBeneficiario = 2;
        private int _indexRFC = 3;
        private ListaCapturaPolizaDetalleOtroMetodoPago _listaDetalle;
        private DateTime _fechaPoliza;
        private long _idCapturaSAT;
        private long _idCapturaPolizaDetalle;
        private decimal _importe;

        public PopupCapturaOtrosMetodosPago(ListaCapturaPolizaDetalleOtroMetodoPago listaDetalle, long idCapturaSAT, long idCapturaPolizaDetalle, DateTime fechaPoliza, decimal importe)
        {
            InitializeComponent();

            _loaded = false;
            // The list is serialized to JSON and deserialized again, and the grid is bound to that
            // result rather than to the argument.
            _listaDetalle = (ListaCapturaPolizaDetalleOtroMetodoPago)JsonManager.ConvertJsonToObject(typeof(ListaCapturaPolizaDetalleOtroMetodoPago), JsonManager.ConvertObjectToJSON(listaDetalle));
            _fechaPoliza = fechaPoliza;
            _idCapturaSAT = idCapturaSAT;
            _idCapturaPolizaDetalle = idCapturaPolizaDetalle;
            _importe = importe;

            this.Loaded += new RoutedEventHandler(PopupCapturaOtrosMetodosPago_Loaded);

            // The current grid rows are read and sent as the sender of Aceptar_Click, so
            // subscribers must cast sender to the list type.
            btnAceptar.Boton_Click += (s, a) =>
            {
                ListaCapturaPolizaDetalleOtroMetodoPago lista = gridOtrosMetodosPago.ObtenerListaDatos();

                if(Aceptar_Click != null)
                {
                    Aceptar_Click(lista, new EventArgs());
                }
                this.Close();
            };

            // Closes without raising Aceptar_Click, so the caller receives no rows.
            btnCancelar.Boton_Click += (s, a) =>
            {
                this.Close();
            };
        }

        void PopupCapturaOtrosMetodosPago_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                gridOtrosMetodosPago.InicioEdicion += new EventHandler(grid_InicioEdicion);
                gridOtrosMetodosPago.DespuesEliminarRegistro += new EventHandler(grid_DespuesEliminarRegistro);
                gridOtrosMetodosPago.FinEdicionCelda += new EventHandler(grid_FinEdicionCelda);

                // Entity types the grid uses for a single row and for the list it returns.
                gridOtrosMetodosPago.TipoEntidadCaptura = typeof(CapturaPolizaDetalleOtroMetodoPago);
                gridOtrosMetodosPago.TipoEntidadCapturaLista = typeof(ListaCapturaPolizaDetalleOtroMetodoPago);

                // When a row edit ends, the selected row gets CapturasSAT and CapturaPolizaDetalle
                // objects that carry only the ids given to the constructor.
                gridOtrosMetodosPago.FinEdicionRenglon += (s, a) =>
                {
                    ((CapturaPolizaDetalleOtroMetodoPago)gridOtrosMetodosPago.ItemSeleccionado).IdCapturaSAT = new CapturasSAT
                                                                                                                {
                                                                                                                    Id = _idCapturaSAT
                                                                                                                };
                    ((CapturaPolizaDetalleOtroMetodoPago)gridOtrosMetodosPago.ItemSeleccionado).IdCapturaPolizaDetalle = new CapturaPolizaDetalle
                    {
                        Id = _idCapturaPolizaDetalle
                    };
                    SumarTotalCapturado();
                };

                // Bound after the handlers and entity types are set; the totals are then computed
                // for the initial rows.
                gridOtrosMetodosPago.FuenteDatos = _listaDetalle;
                SumarTotalCapturado();

                _loaded = true;
            }
        }

        void grid_FinEdicionCelda(object sender, EventArgs e)
        {
            // The sender is an object array whose second element holds the column index of the
            // edited cell.
            int indexColumn = Convert.ToInt32(((object[])sender)[1]);

            // Column 0 is the payment-method combo; only a SelectedId above 0 replaces the row's
            // MetodoPago, otherwise the previous value stays.
            if (indexColumn == 0)
            {
                if (((ComboText)gridOtrosMetodosPago.ObtenerControlColumna(indexColumn)).SelectedId > 0)
                {
                    CapturaPolizaDetalleOtroMetodoPago capturaPolizaDetalleOtroMetodoPago = (CapturaPolizaDetalleOtroMetodoPago)gridOtrosMetodosPago.ItemSeleccionado;
                    MetodoPagoSAT metodoPagoSAT = new MetodoPagoSAT();

                    metodoPagoSAT.Id = ((ComboText)gridOtrosMetodosPago.ObtenerControlColumna(indexColumn)).SelectedId;
                    metodoPagoSAT.Nombre = ((ComboText)gridOtrosMetodosPago.ObtenerControlColumna(indexColumn)).SelectedItem.Nombre;
                    capturaPolizaDetalleOtroMetodoPago.MetodoPago = metodoPagoSAT;
                }
            }

            // Column 5 is the currency combo, handled the same way for Moneda.
            if (indexColumn == 5)
            {
                if (((ComboText)gridOtrosMetodosPago.ObtenerControlColumna(indexColumn)).SelectedId > 0)
                {
                    CapturaPolizaDetalleOtroMetodoPago capturaPolizaDetalleOtroMetodoPago = (CapturaPolizaDetalleOtroMetodoPago)gridOtrosMetodosPago.ItemSeleccionado;
                    MonedaSAT monedaSAT = new MonedaSAT();

                    monedaSAT.Id = ((ComboText)gridOtrosMetodosPago.ObtenerControlColumna(indexColumn)).SelectedId;
                    monedaSAT.Nombre = ((ComboText)gridOtrosMetodosPago.ObtenerControlColumna(indexColumn)).SelectedItem.Nombre;
                    capturaPolizaDetalleOtroMetodoPago.Moneda = monedaSAT;
                }
            }

            SumarTotalCapturado();
        }

        /// <summary>
        /// Raised only by the accept button, with the grid's row list as sender and empty
        /// EventArgs.
        /// </summary>
        public event EventHandler Aceptar_Click;      

        void grid_DespuesEliminarRegistro(object sender, EventArgs e)
        {
            SumarTotalCapturado();
        }

        void grid_InicioEdicion(object sender, EventArgs e)
        {
            if (!_loadedGrid)
            {
                CajaTexto _txtBeneficiario = (CajaTexto)gridOtrosMetodosPago.ObtenerControlColumna(_indexBeneficiario);

                _txtBeneficiario.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) =>
                {
                    AbrirBusquedaProveedor(a, _txtBeneficiario);
                });

                _loadedGrid = true;
            }

            CapturaPolizaDetalleOtroMetodoPago capturaPolizaDetalleOtroMetodoPago = (CapturaPolizaDetalleOtroMetodoPago)gridOtrosMetodosPago.ItemSeleccionado;

            // A Monto that formats to "0.00" counts as empty, so 0.004 also qualifies; the amount
            // box then shows _importe, e.g. 1500 becomes "1500.00". Only the text box is set here,
            // not the entity.
            if (capturaPolizaDetalleOtroMetodoPago.Monto.ToString("0.00") == "0.00")
            {
                CajaTexto _txtMonto = (CajaTexto)gridOtrosMetodosPago.ObtenerControlColumna(4);

                _txtMonto.Text = _importe.ToString("0.00");
            }

            ctrlFecha _fechaBancario = (ctrlFecha)gridOtrosMetodosPago.ObtenerControlColumna(1);

            // A date control still holding DateTime.MinValue takes the policy date; any other date
            // is kept.
            _fechaBancario.Fecha = ((ctrlFecha)gridOtrosMetodosPago.ObtenerControlColumna(1)).Fecha == DateTime.MinValue ? _fechaPoliza : ((ctrlFecha)gridOtrosMetodosPago.ObtenerControlColumna(1)).Fecha;
            SumarTotalCapturado();

            ((ComboText)gridOtrosMetodosPago.ObtenerControlColumna(0)).Foco(0);
        }

        private void SumarTotalCapturado()
        {
            ListaCapturaPolizaDetalleOtroMetodoPago lista = gridOtrosMetodosPago.ObtenerListaDatos();

            // The count is shown with the current culture's group separators, e.g. 1234 as
            // "1,234"; an empty list shows "0".
            lblTotalRegistros.Text = ((ICollection<CapturaPolizaDetalleOtroMetodoPago>)lista).Count.ToString("#,###,##0");
            // Sums Monto over all rows, e.g. 1500 and 250.5 display as "1,750.50".
            lblTotalMonto.Text = lista.Sum(f => f.Monto).ToString("#,###,##0.00");
        }

        /// <summary>
        /// Each key pressed in the beneficiary box is passed to a supplier search filtered by
        /// "Clave". When the callback receives a supplier, its name and RFC fill the beneficiary
        /// and RFC boxes. A null result leaves both boxes unchanged.
        /// </summary>
        private void AbrirBusquedaProveedor(KeyEventArgs a, CajaTexto txtFocus)
        {
            ServiciosBusquedaGenerica _busquedaGenerica = new ServiciosBusquedaGenerica();

            CajaTexto _txtBeneficiario = (CajaTexto)gridOtrosMetodosPago.ObtenerControlColumna(_indexBeneficiario);
            CajaTexto _txtRFC = (CajaTexto)gridOtrosMetodosPago.ObtenerControlColumna(_indexRFC);

            _busquedaGenerica.FiltrarBusqueda(a.Key, typeof(Proveedor), _txtBeneficiario, false, (ss, aa) =>
            {
                if (ss != null)
                {
                    Proveedor proveedor = (Proveedor)ss;

                    _txtBeneficiario.Text = proveedor.Nombre;
                    _txtRFC.Text = proveedor.Rfc;
                }
            }, "Clave");
        }
    }
}

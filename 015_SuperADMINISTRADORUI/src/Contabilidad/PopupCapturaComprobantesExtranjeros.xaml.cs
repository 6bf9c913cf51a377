/*
 * Shows a ListaCapturaPolizaDetalleComprobanteExtranjero in an editable grid and, on Accept,
 * passes the grid's current list to Aceptar_Click subscribers before closing. The constructor
 * keeps the list, two ids and an amount. The Loaded handler wires the grid's events and binds the
 * list once. Every grid event handled here ends in SumarTotalCapturado, so the count and amount
 * labels follow each edit and deletion. Finished rows are stamped with the constructor's ids.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Contabilidad
{
    public partial class PopupCapturaComprobantesExtranjeros : VelleLio.Silverlight.Controls.Popup
    {
        #region Campos
        /// <summary>
        /// Set after the first Loaded pass, because Loaded can fire again when the popup re-enters
        /// the visual tree and every grid handler would then be subscribed twice.
        /// </summary>
        bool _loaded;
        ListaCapturaPolizaDetalleComprobanteExtranjero _listaDetalle;
        long _idCapturaSAT;
        long _idCapturaPolizaDetalle;
        /// <summary>
        /// Amount proposed for a row whose Monto is zero when its editing starts.
        /// </summary>
        decimal _importe;
        #endregion

        #region Eventos
        public event EventHandler Aceptar_Click;
        #endregion

        #region Constructores

        public PopupCapturaComprobantesExtranjeros(ListaCapturaPolizaDetalleComprobanteExtranjero listaDetalle, long idCapturaSAT, long idCapturaPolizaDetalle, decimal importe)
        {
            InitializeComponent();
            //inicializar variables
            _loaded = false;
            // Serialized to JSON and read back, and the popup binds the result instead of the
            // argument object itself.
            _listaDetalle = (ListaCapturaPolizaDetalleComprobanteExtranjero)JsonManager.ConvertJsonToObject(typeof(ListaCapturaPolizaDetalleComprobanteExtranjero), JsonManager.ConvertObjectToJSON(listaDetalle));
            _idCapturaSAT = idCapturaSAT;
            _idCapturaPolizaDetalle = idCapturaPolizaDetalle;
            _importe = importe;

            base.Loaded += new RoutedEventHandler(PopupCapturaComprobantesExtranjeros_Loaded);

            btnAceptar.Boton_Click += (s, a) =>
                                            {
                                                // Taken from the grid rather than _listaDetalle, and
                                                // handed to subscribers as the event's sender; the
                                                // event args carry nothing.
                                                ListaCapturaPolizaDetalleComprobanteExtranjero listaDatos = gridComprobantesExtranjeros.ObtenerListaDatos();
                                                if (Aceptar_Click != null)
                                                    Aceptar_Click(listaDatos, new EventArgs());

                                                Close();
                                            };
            btnCancelar.Boton_Click += (s, a) => Close();
        }


        #endregion

        #region Eventos Pagina

        void PopupCapturaComprobantesExtranjeros_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                gridComprobantesExtranjeros.InicioEdicion += new EventHandler(grid_InicioEdicion);
                gridComprobantesExtranjeros.DespuesEliminarRegistro += new EventHandler(grid_DespuesEliminarRegistro);
                gridComprobantesExtranjeros.FinEdicionCelda += new EventHandler(grid_FinEdicionCelda);
                gridComprobantesExtranjeros.TipoEntidadCaptura = typeof(CapturaPolizaDetalleComprobanteExtranjero);
                gridComprobantesExtranjeros.TipoEntidadCapturaLista = typeof(ListaCapturaPolizaDetalleComprobanteExtranjero);
                // When a row is finished, the selected item is tied to the SAT capture and detail
                // ids given to the constructor, overwriting what it held.
                gridComprobantesExtranjeros.FinEdicionRenglon += (s, a) =>
                {
                    ((CapturaPolizaDetalleComprobanteExtranjero)gridComprobantesExtranjeros.ItemSeleccionado).IdCapturaSAT = new CapturasSAT { Id = _idCapturaSAT };
                    ((CapturaPolizaDetalleComprobanteExtranjero)gridComprobantesExtranjeros.ItemSeleccionado).IdCapturaPolizaDetalle = new CapturaPolizaDetalle { Id = _idCapturaPolizaDetalle };

                    SumarTotalCapturado();
                    

                };
                gridComprobantesExtranjeros.FuenteDatos = _listaDetalle;
                
                SumarTotalCapturado();

                _loaded = true;
            }
        }


        void grid_FinEdicionCelda(object sender, EventArgs e)
        {
            // The sender is an object array whose second element is the index of the column whose
            // edit ended; columns 3 and 5 are read as ComboText controls.
            int campo = Convert.ToInt32(((object[])sender)[1]);

            // Only a positive SelectedId copies the choice, as a fresh MonedaSAT built from the
            // combo's Id and Nombre; otherwise the row's Moneda is left untouched.
            if (campo == 3 && ((ComboText)gridComprobantesExtranjeros.ObtenerControlColumna(campo)).SelectedId > 0)
            {
                CapturaPolizaDetalleComprobanteExtranjero captura = (CapturaPolizaDetalleComprobanteExtranjero)gridComprobantesExtranjeros.ItemSeleccionado;
                MonedaSAT moneda = new MonedaSAT { Id = ((ComboText)gridComprobantesExtranjeros.ObtenerControlColumna(campo)).SelectedId, Nombre = (string)((ComboText)gridComprobantesExtranjeros.ObtenerControlColumna(campo)).SelectedItem.Nombre };
                captura.Moneda = moneda;
            }

            // Same pattern for column 5, stored as the row's MetodoPago.
            if (campo == 5 && ((ComboText)gridComprobantesExtranjeros.ObtenerControlColumna(campo)).SelectedId > 0)
            {
                CapturaPolizaDetalleComprobanteExtranjero captura = (CapturaPolizaDetalleComprobanteExtranjero)gridComprobantesExtranjeros.ItemSeleccionado;
                MetodoPagoSAT metodoPago = new MetodoPagoSAT { Id = ((ComboText)gridComprobantesExtranjeros.ObtenerControlColumna(campo)).SelectedId, Nombre = (string)((ComboText)gridComprobantesExtranjeros.ObtenerControlColumna(campo)).SelectedItem.Nombre };
                captura.MetodoPago = metodoPago;
            }

            SumarTotalCapturado();
        }

        void grid_DespuesEliminarRegistro(object sender, EventArgs e)
        {
            SumarTotalCapturado();
        }

        void grid_InicioEdicion(object sender, EventArgs e)
        {
            CapturaPolizaDetalleComprobanteExtranjero captura = (CapturaPolizaDetalleComprobanteExtranjero)gridComprobantesExtranjeros.ItemSeleccionado;
            // Comparing two-decimal text treats amounts that round to zero as empty: 0.004 formats
            // as 0.00, so column 2 gets _importe, while a row with Monto 12.5 keeps its value.
            if (captura.Monto.ToString("0.00") == "0.00")
            {
                CajaTexto txt = (CajaTexto)gridComprobantesExtranjeros.ObtenerControlColumna(2);
                txt.Text = _importe.ToString("0.00");
            }
            SumarTotalCapturado();
            ((CajaTexto)gridComprobantesExtranjeros.ObtenerControlColumna(0)).Foco(0);
        }

        #endregion

        #region Metodos

        private void SumarTotalCapturado()
        {
            // Recomputed from the grid's data on each call, not kept as a running total, so
            // deletions never leave stale figures; rows of 1500.50 and 250 give 2 and 1,750.50,
            // and an empty list gives 0 and 0.00.
            ListaCapturaPolizaDetalleComprobanteExtranjero _lista = gridComprobantesExtranjeros.ObtenerListaDatos();
            lblTotalRegistros.Text = _lista.Count.ToString("#,###,##0");
            lblTotalMonto.Text = _lista.Sum(f => f.Monto).ToString("#,###,##0.00");
        }

        #endregion
    }
}

/*
 * Edits the list of other national vouchers that belong to one SAT capture and one policy detail
 * line. The incoming list is serialized to JSON and rebuilt from it, and the grid is bound to the
 * rebuilt list. On the first Loaded event, the grid's events are wired and its entity types are
 * set. Editing a cell, finishing a row, deleting a row or starting an edit recalculates the count
 * and amount totals. Aceptar raises Aceptar_Click with the grid's current list, then closes;
 * Cancelar closes without raising anything.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using System.Linq;

namespace SuperADMINISTRADOR.UI.Contabilidad
{
    public partial class PopupCapturaOtrosComprobantesNacionales : Popup
    {
        #region Variables
        bool _loaded;
        ListaCapturaPolizaDetalleComprobanteNacionalOtro _listaDetalle;
        long _idCapturaSAT;
        long _idCapturaPolizaDetalle;
        /// <summary>
        /// Used as the default amount placed in column 3 when an edit starts on a row whose amount
        /// is zero.
        /// </summary>
        decimal _importe;
        #endregion Variables
        #region Eventos
        public event EventHandler Aceptar_Click;
        #endregion Eventos
        public PopupCapturaOtrosComprobantesNacionales(ListaCapturaPolizaDetalleComprobanteNacionalOtro listaDetalle, long idCapturaSAT, long idCapturaPolizaDetalle, decimal importe)
        {
            InitializeComponent();
            _loaded = false;
            _listaDetalle = (ListaCapturaPolizaDetalleComprobanteNacionalOtro)JsonManager.ConvertJsonToObject(typeof(ListaCapturaPolizaDetalleComprobanteNacionalOtro), JsonManager.ConvertObjectToJSON(listaDetalle));
            _idCapturaSAT = idCapturaSAT;
            _idCapturaPolizaDetalle = idCapturaPolizaDetalle;
            _importe = importe;

            this.Loaded += PopupCapturaOtrosComprobantesNacionales_Loaded;
            this.btnAceptar.Boton_Click += (s, a) =>
            {
                ListaCapturaPolizaDetalleComprobanteNacionalOtro listaDatos = gridOtrosComprobantesNacionales.ObtenerListaDatos();
                if (Aceptar_Click != null)
                {
                    // The sender is the list itself, not this popup, so subscribers must cast
                    // sender to ListaCapturaPolizaDetalleComprobanteNacionalOtro.
                    Aceptar_Click(listaDatos, new EventArgs());
                }
                this.Close();
            };
            this.btnCancelar.Boton_Click += (s, a) => { this.Close(); };
        }

        #region Metodos
        private void PopupCapturaOtrosComprobantesNacionales_Loaded(object sender, RoutedEventArgs e)
        {
            // This guard keeps the grid handlers from being attached twice if Loaded fires again.
            if (!_loaded)
            {
                this.gridOtrosComprobantesNacionales.InicioEdicion += new System.EventHandler(this.gridOtrosComprobantesNacionales_InicioEdicion);
                this.gridOtrosComprobantesNacionales.DespuesEliminarRegistro += new System.EventHandler(this.gridOtrosComprobantesNacionales_DespuesEliminarRegistro);
                this.gridOtrosComprobantesNacionales.FinEdicionCelda += new System.EventHandler(this.gridOtrosComprobantesNacionales_FinEdicionCelda);
                this.gridOtrosComprobantesNacionales.TipoEntidadCaptura = typeof(CapturaPolizaDetalleComprobanteNacionalOtro);
                this.gridOtrosComprobantesNacionales.TipoEntidadCapturaLista = typeof(ListaCapturaPolizaDetalleComprobanteNacionalOtro);
                // At the end of each row, the selected item is stamped with the parent SAT capture
                // and policy detail line, both filled with Id only.
                this.gridOtrosComprobantesNacionales.FinEdicionRenglon += (s, a) =>
                {
                    ((CapturaPolizaDetalleComprobanteNacionalOtro)gridOtrosComprobantesNacionales.ItemSeleccionado).IdCapturaSAT = new CapturasSAT { Id = _idCapturaSAT };
                    ((CapturaPolizaDetalleComprobanteNacionalOtro)gridOtrosComprobantesNacionales.ItemSeleccionado).IdCapturaPolizaDetalle = new CapturaPolizaDetalle { Id = _idCapturaPolizaDetalle };

                    SumarTotalCapturado();
                };

                this.gridOtrosComprobantesNacionales.FuenteDatos = _listaDetalle;
                // The totals are computed right after binding, so the labels show the incoming
                // rows before any edit.
                SumarTotalCapturado();

                _loaded = true;
            }
        }
        private void gridOtrosComprobantesNacionales_FinEdicionCelda(object sender, EventArgs e)
        {
            // For this event, the sender is an object array whose second element is the edited
            // column index.
            var columnaEditada = Convert.ToInt32(((System.Object[])(sender))[1]);

            // A currency selection with an Id of 0 or less leaves Moneda unchanged. The name is
            // read from the selected item through dynamic.
            if (columnaEditada == 4)//Tipo Moneda
            {
                if (((ComboText)gridOtrosComprobantesNacionales.ObtenerControlColumna(columnaEditada)).SelectedId > 0)
                {
                    ((CapturaPolizaDetalleComprobanteNacionalOtro)gridOtrosComprobantesNacionales.ItemSeleccionado).Moneda = new MonedaSAT() { Id = ((ComboText)gridOtrosComprobantesNacionales.ObtenerControlColumna(columnaEditada)).SelectedId, Nombre = ((dynamic)((ComboText)gridOtrosComprobantesNacionales.ObtenerControlColumna(columnaEditada)).SelectedItem).Nombre };
                }
            }

            // Column 6 follows the same rule as column 4, but writes MetodoPago.
            if (columnaEditada == 6)//Metodo Pago
            {
                if (((ComboText)gridOtrosComprobantesNacionales.ObtenerControlColumna(columnaEditada)).SelectedId > 0)
                {
                    ((CapturaPolizaDetalleComprobanteNacionalOtro)gridOtrosComprobantesNacionales.ItemSeleccionado).MetodoPago = new MetodoPagoSAT() { Id = ((ComboText)gridOtrosComprobantesNacionales.ObtenerControlColumna(columnaEditada)).SelectedId, Nombre = ((dynamic)((ComboText)gridOtrosComprobantesNacionales.ObtenerControlColumna(columnaEditada)).SelectedItem).Nombre };
                }
            }
            SumarTotalCapturado();
        }
        private void gridOtrosComprobantesNacionales_DespuesEliminarRegistro(object sender, EventArgs e)
        {
            SumarTotalCapturado();
        }
        private void gridOtrosComprobantesNacionales_InicioEdicion(object sender, EventArgs e)
        {
            var objSeleccionado = ((CapturaPolizaDetalleComprobanteNacionalOtro)gridOtrosComprobantesNacionales.ItemSeleccionado);
            // The amount is compared after formatting to two decimals, so a value such as 0.004
            // also counts as empty. An _importe of 1500 is then written as "1500.00" into column
            // 3.
            if (objSeleccionado.Monto.ToString("0.00") == "0.00")
            {
                var controlPrecio = (CajaTexto)gridOtrosComprobantesNacionales.ObtenerControlColumna(3);
                controlPrecio.Text = _importe.ToString("0.00");
            }
            SumarTotalCapturado();
            ((CajaTexto)gridOtrosComprobantesNacionales.ObtenerControlColumna(0)).Foco(0);
        }
        private void SumarTotalCapturado()
        {
            // With an empty list, the labels show "0" and "0.00", because both formats end in 0
            // placeholders. A sum of 1234.5 shows as "1,234.50" with the invariant separators.
            var objSeleccionados = (ListaCapturaPolizaDetalleComprobanteNacionalOtro)gridOtrosComprobantesNacionales.ObtenerListaDatos();
            lblTotalRegistros.Text = objSeleccionados.Count.ToString("#,###,##0");
            lblTotalMonto.Text = objSeleccionados.Sum(f => f.Monto).ToString("#,###,##0.00");
        }
        #endregion Metodos
    }
}

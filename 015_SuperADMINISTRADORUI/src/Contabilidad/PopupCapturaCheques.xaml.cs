/*
 * Lets the user capture cheque detail rows for one policy entry in an editable grid, filling in
 * defaults from that entry. The constructor stores the context values and the incoming list, after
 * passing the list through a JSON serialize and deserialize round trip. The Loaded handler then
 * wires the grid events once and binds the list. Starting to edit a row fills in an empty amount,
 * bank, origin account, currency and date. Cell, row and delete events refresh the count and total
 * labels. Accept raises Aceptar_Click with the grid's list as sender and then closes; Cancel only
 * closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Linq;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;


namespace SuperADMINISTRADOR.UI.Contabilidad
{
    public partial class PopupCapturaCheques : Popup
    {
        #region "ATRIBUTOS"

        /// <summary>
        /// Makes sure the Loaded handler wires grid events and binds data only once, even if Loaded
        /// fires again.
        /// </summary>
        bool _loaded = false;
        /// <summary>
        /// Makes the beneficiary and RFC key handlers get attached only on the first edit start, so
        /// later edits don't add them again.
        /// </summary>
        bool _loadedGrid = false;
        ListaCapturaPolizaDetalleCheque _listaDetalle = null;
        DateTime _fechaPoliza;
        long _idCapturaSAT;
        long _idCapturaPolizaDetalle;
        CuentaContable _cuenta = null;
        /// <summary>
        /// Amount given to a row whose Monto is still zero; it is 0 when the caller omits it.
        /// </summary>
        decimal _importe = 0;
        /// <summary>
        /// Grid column indexes of the beneficiary and RFC text boxes, used both for wiring and for
        /// provider search results.
        /// </summary>
        int _indexBeneficiario = 6;
        int _indexRFC = 7;
        #endregion

        #region "EVENTOS"

        /// <summary>
        /// Subscribers receive the captured ListaCapturaPolizaDetalleCheque as the sender argument,
        /// not the popup.
        /// </summary>
        public event EventHandler Aceptar_Click;

        #endregion

        #region "INICIO"

        public PopupCapturaCheques(ListaCapturaPolizaDetalleCheque listaDetalle, long idCapturaSAT, long idCapturaPolizaDetalle, DateTime fechaPoliza, CuentaContable cuenta= null, decimal importe = 0)
        {
            InitializeComponent();

            // The list is serialized and deserialized here, and the grid is bound to the result
            // rather than to the caller's argument.
            _listaDetalle = (ListaCapturaPolizaDetalleCheque)JsonManager.ConvertJsonToObject(typeof(ListaCapturaPolizaDetalleCheque), JsonManager.ConvertObjectToJSON(listaDetalle));
            _fechaPoliza = fechaPoliza;
            _idCapturaSAT = idCapturaSAT;
            _idCapturaPolizaDetalle = idCapturaPolizaDetalle;
            _cuenta = cuenta;
            _importe = importe;


            this.Loaded += new RoutedEventHandler(PopupCapturaOtrosMetodosPago_Loaded);
            btnAceptar.Boton_Click += (s, a) =>
            {

                // The grid's current list is read at click time, so it includes every row edited
                // so far.
                ListaCapturaPolizaDetalleCheque listaResultado = gridCheques.ObtenerListaDatos();
       
                if (Aceptar_Click != null)
                {
                    Aceptar_Click(listaResultado, new EventArgs());
                }

                this.Close();
            };

            btnCancelar.Boton_Click += (s, a) =>
            {
                this.Close();
            };
        }
        #endregion

        #region "EVENTOS CONTROLES"
        private void PopupCapturaOtrosMetodosPago_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                gridCheques.InicioEdicion += new EventHandler(grid_InicioEdicion);
                gridCheques.DespuesEliminarRegistro += new EventHandler(grid_DespuesEliminarRegistro);
                gridCheques.FinEdicionCelda += new EventHandler(grid_FinEdicionCelda);

                gridCheques.TipoEntidadCaptura = typeof(CapturaPolizaDetalleCheque);
                gridCheques.TipoEntidadCapturaLista = typeof(ListaCapturaPolizaDetalleCheque);

                // When a row is finished, it gets the SAT capture and policy detail references as
                // new objects that carry only their Id.
                gridCheques.FinEdicionRenglon += (s, a) =>
                {
                    ((CapturaPolizaDetalleCheque)gridCheques.ItemSeleccionado).IdCapturaSAT = new CapturasSAT() { Id = _idCapturaSAT };
                    ((CapturaPolizaDetalleCheque)gridCheques.ItemSeleccionado).IdCapturaPolizaDetalle = new CapturaPolizaDetalle() { Id = _idCapturaPolizaDetalle };

                    SumarTotalCapturado();
                };

                // The data source is bound before the first sum, so the labels show the initial
                // rows as soon as the popup opens.
                gridCheques.FuenteDatos = _listaDetalle;

                SumarTotalCapturado();

                _loaded = true;
            }
        }

        private void grid_FinEdicionCelda(object sender, EventArgs e)
        {
            // The sender is expected to be an object array whose element 1 holds the index of the
            // edited column.
            object[] parametros = (object[])sender;
            int _indexCampo = Convert.ToInt32(parametros[1]);
            // Column 1 is the bank combo. A selection with Id above 0 (for example 3) is copied
            // into the row as a Banco with Id 3 and the selected name; an Id of 0 leaves Banco
            // unchanged.
            if (_indexCampo == 1 && ((ComboText)gridCheques.ObtenerControlColumna(_indexCampo)).SelectedId > 0)
            {
                CapturaPolizaDetalleCheque obj = (CapturaPolizaDetalleCheque)gridCheques.ItemSeleccionado;
                obj.Banco = new Banco() { Id = ((ComboText)gridCheques.ObtenerControlColumna(_indexCampo)).SelectedId, Nombre = ((ComboText)gridCheques.ObtenerControlColumna(_indexCampo)).SelectedItem.Nombre };
            }

            // Column 8 is the currency combo and follows the same rule, setting Moneda.
            if (_indexCampo == 8 && ((ComboText)gridCheques.ObtenerControlColumna(_indexCampo)).SelectedId > 0)
            {
                CapturaPolizaDetalleCheque obj = (CapturaPolizaDetalleCheque)gridCheques.ItemSeleccionado;
                obj.Moneda = new MonedaSAT() { Id = ((ComboText)gridCheques.ObtenerControlColumna(_indexCampo)).SelectedId, Nombre = ((ComboText)gridCheques.ObtenerControlColumna(_indexCampo)).SelectedItem.Nombre };
            }
            SumarTotalCapturado();
        }

        private void grid_DespuesEliminarRegistro(object sender, EventArgs e)
        {
            SumarTotalCapturado();
        }



        void grid_InicioEdicion(object sender, EventArgs e)
        {
            if (!_loadedGrid)
            {
                CajaTexto _txtBeneficiario = (CajaTexto)gridCheques.ObtenerControlColumna(_indexBeneficiario);
                _txtBeneficiario.CajaTexto_KeyDown += (s, a) =>
                {
                    AbrirBusquedaProveedor(a, _txtBeneficiario);
                };

                CajaTexto _txtRFC = (CajaTexto)gridCheques.ObtenerControlColumna(_indexRFC);
                _txtRFC.CajaTexto_KeyDown += (s, a) =>
                {
                    AbrirBusquedaProveedor(a, _txtRFC);
                };


                _loadedGrid = true;
            }


            //Asignar Importe Si es nuevo
            CapturaPolizaDetalleCheque _obj = (CapturaPolizaDetalleCheque)gridCheques.ItemSeleccionado;
            // A row counts as new when its amount formats as 0.00. For example, 0.004 rounds to
            // 0.00, so column 5 gets _importe.
            if (_obj.Monto.ToString("0.00") == "0.00")
            {
                CajaTexto _txtImporte = (CajaTexto)gridCheques.ObtenerControlColumna(5);
                _txtImporte.Text = _importe.ToString("0.00");
            }

            //Pasar Banco y Cuenta Origen
            if (_cuenta != null)
            {
                // Bank (column 1), origin account (column 3) and currency (column 8) are filled
                // from _cuenta only while each is still empty, so values the user already entered
                // are kept.
                if (((ComboText)gridCheques.ObtenerControlColumna(1)).SelectedId == 0 && _cuenta.Banco != null)
                {
                    ((ComboText)gridCheques.ObtenerControlColumna(1)).SelectedId = _cuenta.Banco.Id;
                }

                if (string.IsNullOrEmpty(((CajaTexto)gridCheques.ObtenerControlColumna(3)).Text) && !string.IsNullOrEmpty(_cuenta.CuentaOrigen))
                {
                    ((CajaTexto)gridCheques.ObtenerControlColumna(3)).Text = _cuenta.CuentaOrigen;
                }

                if (((ComboText)gridCheques.ObtenerControlColumna(8)).SelectedId == 0 && _cuenta.Moneda != null)
                {
                    ((ComboText)gridCheques.ObtenerControlColumna(8)).SelectedId = _cuenta.Moneda.Id;
                }
            }

            //Validar Fecha
            int _indexFecha = 4;
            ((ctrlFecha)gridCheques.ObtenerControlColumna(_indexFecha)).Fecha = ((ctrlFecha)gridCheques.ObtenerControlColumna(_indexFecha)).Fecha == System.DateTime.MinValue ? _fechaPoliza : ((ctrlFecha)gridCheques.ObtenerControlColumna(_indexFecha)).Fecha;

            SumarTotalCapturado();

            ((CajaTexto)gridCheques.ObtenerControlColumna(0)).Foco(0);
        }

        private void SumarTotalCapturado()
        {
            // An empty list shows 0 records and 0.00, because the formats keep the last integer
            // digit and Sum returns 0 when there are no rows. For example, 1234 records show as
            // 1,234 under a comma-grouping culture.
            var lista = (ListaCapturaPolizaDetalleCheque)gridCheques.ObtenerListaDatos();
            this.lblTotalRegistros.Text = lista.Count.ToString("#,###,##0");
            this.lblTotalMonto.Text = lista.Sum(f => f.Monto).ToString("#,###,##0.00");
        }


        /// <summary>
        /// Both the beneficiary and RFC boxes start the same provider search, passing the pressed
        /// key and using the beneficiary box as the search box. A non-null result fills both boxes
        /// with the provider's name and RFC and returns focus to whichever box triggered the
        /// search.
        /// </summary>
        private void AbrirBusquedaProveedor(KeyEventArgs a, CajaTexto txtFocus)
        {
            ServiciosBusquedaGenerica _servicio = new ServiciosBusquedaGenerica();
            CajaTexto _txtBeneficiario = (CajaTexto)gridCheques.ObtenerControlColumna(_indexBeneficiario);
            CajaTexto _txtRFC = (CajaTexto)gridCheques.ObtenerControlColumna(_indexRFC);
            _servicio.FiltrarBusqueda(a.Key, typeof(Proveedor), _txtBeneficiario, false, (ss, aa) =>
            {
                if (ss != null)
                {
                    Proveedor _resp = (Proveedor)ss;
                    _txtBeneficiario.Text = _resp.Nombre;
                    _txtRFC.Text = _resp.Rfc;
                    txtFocus.Foco(0);
                }
            }, "Clave", 0, "", false, "", "", null, "");
        }

        #endregion
    }
}

/*
 * Edits the bank transfer rows for one policy detail line in a grid, working on a JSON copy of the
 * list it receives. When a row starts editing, blank fields are filled with defaults from the
 * amount, the account and the policy date given to the constructor. Every edit, deletion or
 * completed row updates the count and amount totals. A keystroke in the account, beneficiary or
 * RFC boxes opens a provider search whose picked bank account fills those cells. Accept raises
 * Aceptar_Click with the grid's rows as sender and closes the popup; Cancel only closes it.
 */
using System;
using System.Linq;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;


namespace SuperADMINISTRADOR.UI.Contabilidad
{
    public partial class PopupCapturaTransferencias : Popup
    {
        /// <summary>
        /// Set after the first Loaded run so the grid handlers are wired only once if Loaded fires
        /// again.
        /// </summary>
        private bool _loaded;
        /// <summary>
        /// Set on the first row edit so the key handlers on the search columns are attached only
        /// once and don't stack up on later edits.
        /// </summary>
        private bool _loadedGrid;
        /// <summary>
        /// Private copy of the caller's rows, and the data source the grid is bound to.
        /// </summary>
        private ListaCapturaPolizaDetalleTransferencia _listaDetalle;
        private DateTime _fechaPoliza;
        private long _idCapturaSAT;
        private long _idCapturaPolizaDetalle;
        private CuentaContable _cuenta;
        private decimal _importe;

        /// <summary>
        /// Grid column positions used by the provider search; the other columns in this file are
        /// addressed by literal indexes (0, 1, 3, 7, 10).
        /// </summary>
        private int _indexCuentaOrigen = 4;
        private int _indexBancoDestino = 5;
        private int _indexBeneficiario = 8;
        private int _indexRFC = 9;

        /// <summary>
        /// Raised on accept with the grid's current row list as sender, not the popup.
        /// </summary>
        public event EventHandler Aceptar_Click;

        public PopupCapturaTransferencias(ListaCapturaPolizaDetalleTransferencia listaDetalle, long idCapturaSAT, long idCapturaPolizaDetalle, DateTime fechaPoliza, CuentaContable cuenta = null, decimal importe = 0)
        {
            InitializeComponent();

            _loaded = false;
            // Serializing to JSON and reading it back builds new objects, so the grid edits a
            // separate object graph from the list the caller passed in.
            _listaDetalle = (ListaCapturaPolizaDetalleTransferencia)JsonManager.ConvertJsonToObject(typeof(ListaCapturaPolizaDetalleTransferencia), JsonManager.ConvertObjectToJSON(listaDetalle));
            _idCapturaSAT = idCapturaSAT;
            _idCapturaPolizaDetalle = idCapturaPolizaDetalle;
            _fechaPoliza = fechaPoliza;
            _cuenta = cuenta;
            _importe = importe;

            //Eventos
            Loaded += PopupCapturaOtrosMetodosPago_Loaded;
            // The rows are read from the grid at click time, so they include unsaved edits the
            // grid exposes; the popup closes whether or not anyone handles the event.
            btnAceptar.Boton_Click += (s, a) =>
            {
                ListaCapturaPolizaDetalleTransferencia _listaDatos = gridTransferencias.ObtenerListaDatos();

                if (Aceptar_Click != null)
                    Aceptar_Click(_listaDatos, new EventArgs());
                Close();
            };

            btnCancelar.Boton_Click += (s, a) =>
            {
                Close();
            };
        }

        /// <summary>
        /// All wiring runs inside the _loaded guard, so repeated Loaded events neither add handlers
        /// again nor rebind the grid.
        /// </summary>
        private void PopupCapturaOtrosMetodosPago_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            if (!_loaded)
            {
                ServiciosBusquedaGenerica _servicioBusqueda = new ServiciosBusquedaGenerica();
                //Eventos
                gridTransferencias.InicioEdicion += grid_InicioEdicion;
                gridTransferencias.DespuesEliminarRegistro += grid_DespuesEliminarRegistro;
                gridTransferencias.FinEdicionCelda += grid_FinEdicionCelda;
                //Propiedades
                gridTransferencias.TipoEntidadCaptura = typeof(CapturaPolizaDetalleTransferencia);
                gridTransferencias.TipoEntidadCapturaLista = typeof(ListaCapturaPolizaDetalleTransferencia);

                // Each finished row is stamped with the capture and detail keys from the
                // constructor, as new objects that carry only an Id.
                gridTransferencias.FinEdicionRenglon += (s, a) =>
                {
                    ((CapturaPolizaDetalleTransferencia)gridTransferencias.ItemSeleccionado).IdCapturaSAT = new CapturasSAT() { Id = _idCapturaSAT };
                    ((CapturaPolizaDetalleTransferencia)gridTransferencias.ItemSeleccionado).IdCapturaPolizaDetalle = new CapturaPolizaDetalle() { Id = _idCapturaPolizaDetalle };

                    SumarTotalCapturado();
                };

                // Each time the request manager reports a completed form, the grid is rebound to
                // the local copy and the totals are recomputed.
                PopupBase.RequestManager.FormComplete += (s, a) =>
                {
                    gridTransferencias.FuenteDatos = _listaDetalle;
                    SumarTotalCapturado();
                };

                // Initial binding; the totals labels are filled right away so they match the rows
                // already present.
                gridTransferencias.FuenteDatos = _listaDetalle;
                SumarTotalCapturado();

                _loaded = true;
            }
        }

        private void grid_FinEdicionCelda(object sender, EventArgs e)
        {
            // The sender is an object array whose second element is the edited column index.
            // Columns 1, 5 and 10 are combo boxes whose choice is copied onto the selected row
            // only when SelectedId is above 0, so clearing a combo leaves the earlier value on the
            // row.
            int _colindex = Convert.ToInt32(((object[])sender)[1]);

            //Banco Origen
            if (_colindex == 1 && ((ComboText)gridTransferencias.ObtenerControlColumna(_colindex)).SelectedId > 0)
            {
                CapturaPolizaDetalleTransferencia _capturaSeleccionada = (CapturaPolizaDetalleTransferencia)gridTransferencias.ItemSeleccionado;
                // Nombre is read through dynamic from the selected item, so that item must expose
                // a Nombre member at run time or the binder throws.
                Banco _bancoOrigen = new Banco() { Id = ((ComboText)gridTransferencias.ObtenerControlColumna(_colindex)).SelectedId, Nombre = ((dynamic)((ComboText)gridTransferencias.ObtenerControlColumna(_colindex)).SelectedItem).Nombre }; 
                _capturaSeleccionada.BancoOrigen = _bancoOrigen;
            }

            //Banco Destino
            if (_colindex == 5 && ((ComboText)gridTransferencias.ObtenerControlColumna(_colindex)).SelectedId > 0)
            {
                CapturaPolizaDetalleTransferencia _capturaSeleccionada = (CapturaPolizaDetalleTransferencia)gridTransferencias.ItemSeleccionado;
                Banco _bancoDestino = new Banco() { Id = ((ComboText)gridTransferencias.ObtenerControlColumna(_colindex)).SelectedId, Nombre = ((dynamic)((ComboText)gridTransferencias.ObtenerControlColumna(_colindex)).SelectedItem).Nombre };
                _capturaSeleccionada.BancoDestino = _bancoDestino;
            }

            //Moneda
            if (_colindex == 10 && ((ComboText)gridTransferencias.ObtenerControlColumna(_colindex)).SelectedId > 0)
            {
                CapturaPolizaDetalleTransferencia _capturaSeleccionada = (CapturaPolizaDetalleTransferencia)gridTransferencias.ItemSeleccionado;
                MonedaSAT _moneda = new MonedaSAT() { Id = ((ComboText)gridTransferencias.ObtenerControlColumna(_colindex)).SelectedId, Nombre = ((dynamic)((ComboText)gridTransferencias.ObtenerControlColumna(_colindex)).SelectedItem).Nombre };
                _capturaSeleccionada.Moneda = _moneda;
            }

            // Totals are recomputed after any cell, so a change in the amount column updates the
            // sum at once.
            SumarTotalCapturado();
        }

        private void grid_DespuesEliminarRegistro(object sender, EventArgs e)
        {
            SumarTotalCapturado();
        }

        private void grid_InicioEdicion(object sender, EventArgs e)
        {
            if (!_loadedGrid)
            {
                // The three controls are captured once here, and the handlers below keep using
                // these instances.
                CajaTexto _txtCuentaOrigen = (CajaTexto)gridTransferencias.ObtenerControlColumna(_indexCuentaOrigen);
                CajaTexto _txtBeneficiario = (CajaTexto)gridTransferencias.ObtenerControlColumna(_indexBeneficiario);
                CajaTexto _txtRFC = (CajaTexto)gridTransferencias.ObtenerControlColumna(_indexRFC);

                //Búsquedas
                _txtCuentaOrigen.CajaTexto_KeyDown += (s, a) =>
                {
                    // Each box passes itself as the control to refocus after the search; the
                    // search text itself always comes from the beneficiary box.
                    AbrirBusquedaProveedor(a, _txtCuentaOrigen);
                };

                _txtBeneficiario.CajaTexto_KeyDown += (s, a) =>
                {
                    AbrirBusquedaProveedor(a, _txtBeneficiario);
                };

                _txtRFC.CajaTexto_KeyDown += (s, a) =>
                {
                    AbrirBusquedaProveedor(a, _txtRFC);
                };

                _loadedGrid = true;
            }

            // The steps below fill only cells that are still blank. An amount that shows as 0.00
            // gets _importe in column 3 (1500 becomes "1500.00"). When an account was given, its
            // bank, source account and currency go to columns 1, 0 and 10 only if unset. A date of
            // DateTime.MinValue in column 7 becomes the policy date.
            CapturaPolizaDetalleTransferencia _capturaDetalle = (CapturaPolizaDetalleTransferencia)gridTransferencias.ItemSeleccionado;

            //MONTO
            if (_capturaDetalle.Monto.ToString("0.00") == "0.00")
            {
                CajaTexto _txtMonto = (CajaTexto)gridTransferencias.ObtenerControlColumna(3);
                _txtMonto.Text = _importe.ToString("0.00");
            }

            //Buscar cuenta bancaria
            if (_cuenta != null)
            {
                //BANCO ORIGEN
                if (((ComboText)gridTransferencias.ObtenerControlColumna(1)).SelectedId == 0 && _cuenta.Banco != null)
                {
                    ((ComboText)gridTransferencias.ObtenerControlColumna(1)).SelectedId = _cuenta.Banco.Id;
                }
                //CUENTA ORIGEN
                if (string.IsNullOrEmpty(((CajaTexto)gridTransferencias.ObtenerControlColumna(0)).Text) && !string.IsNullOrEmpty(_cuenta.CuentaOrigen))
                {
                    ((CajaTexto)gridTransferencias.ObtenerControlColumna(0)).Text = _cuenta.CuentaOrigen;
                }

                //MONEDA
                if (((ComboText)gridTransferencias.ObtenerControlColumna(10)).SelectedId == 0 && _cuenta.Moneda != null)
                {
                    ((ComboText)gridTransferencias.ObtenerControlColumna(10)).SelectedId = _cuenta.Moneda.Id;
                }
            }

            //FECHA FACTURA
            int _indexFecha = 7;
            ((ctrlFecha)gridTransferencias.ObtenerControlColumna(_indexFecha)).Fecha = (((ctrlFecha)gridTransferencias.ObtenerControlColumna(_indexFecha)).Fecha == DateTime.MinValue ? _fechaPoliza : ((ctrlFecha)gridTransferencias.ObtenerControlColumna(_indexFecha)).Fecha);

            // Totals are refreshed after the defaults are written, and focus then moves to column
            // 0 so typing starts at the first column.
            SumarTotalCapturado();

            ((CajaTexto)gridTransferencias.ObtenerControlColumna(0)).Foco(0);
        }

        /// <summary>
        /// Reads the rows from the grid, not the _listaDetalle field that the local variable hides,
        /// so the labels show what is on screen. For 1234 rows totalling 1234.5 the labels read
        /// "1,234" and "1,234.50"; an empty grid gives "0" and "0.00".
        /// </summary>
        private void SumarTotalCapturado()
        {
            ListaCapturaPolizaDetalleTransferencia _listaDetalle = gridTransferencias.ObtenerListaDatos();

            //Totales
            lblTotalRegistros.Text = _listaDetalle.Count.ToString("#,###,##0");
            lblTotalMonto.Text = _listaDetalle.Sum(f => f.Monto).ToString("#,###,##0.00");
        }

        /// <summary>
        /// Takes the key event from one of the three boxes; the chosen provider's name, RFC,
        /// account and bank overwrite their cells, whatever they held before.
        /// </summary>
        private void AbrirBusquedaProveedor(System.Windows.Input.KeyEventArgs a, CajaTexto txtFocus)
        {
            ServiciosBusquedaGenerica _servicioBusqueda = new ServiciosBusquedaGenerica();
            CajaTexto _txtCuentaOrigen = (CajaTexto)gridTransferencias.ObtenerControlColumna(_indexCuentaOrigen);
            CajaTexto _txtBeneficiario = (CajaTexto)gridTransferencias.ObtenerControlColumna(_indexBeneficiario);
            CajaTexto _txtRFC = (CajaTexto)gridTransferencias.ObtenerControlColumna(_indexRFC);
            ComboText _cboBancoDestino = (ComboText)gridTransferencias.ObtenerControlColumna(_indexBancoDestino);

            // The search runs on the pressed key, looks up Proveedor records and calls back with
            // the picked record, or with null when nothing is picked.
            _servicioBusqueda.FiltrarBusqueda(a.Key, typeof(Proveedor), _txtBeneficiario, false, (ss, aa) =>
            {
                if (ss != null)
                {
                    Proveedor _p = (Proveedor)ss;
                    // Lists the provider's three accounts as bank name, account and bank key; a
                    // missing bank shows as blank.
                    string _mensajeAlerta = "Seleccione la Cuenta Deseada:\r\n";
                    _mensajeAlerta += string.Format("Cuenta #1: {0} {1} {2}\r\n", (_p.Banco1 != null ? _p.Banco1.Nombre : ""), _p.Cuenta1, _p.ClaveBancaria1);
                    _mensajeAlerta += string.Format("Cuenta #2: {0} {1} {2}\r\n", (_p.Banco2 != null ? _p.Banco2.Nombre : ""), _p.Cuenta2, _p.ClaveBancaria2);
                    _mensajeAlerta += string.Format("Cuenta #3: {0} {1} {2}\r\n", (_p.Banco3 != null ? _p.Banco3.Nombre : ""), _p.Cuenta3, _p.ClaveBancaria3);

                    string _btnUno = "Cuenta #1";
                    string _btnDos = "Cuenta #2";
                    string _btnTres = "Cuenta #3";
                    // The first dialog's three buttons are named for accounts 1 to 3, and the
                    // switch below maps Izquierdo, Centro and Derecho to them in that order.
                    CajaAlerta.Mostrar(_mensajeAlerta, enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.TresBotones, (rs, ra) =>
                    {
                        string _btnCuenta = "Cuenta";
                        string _btnClabe = "Clabe";
                        // The second dialog picks the number type: Aceptar means the plain account
                        // number, any other button means the ClaveBancaria value.
                        CajaAlerta.Mostrar("¿Cuenta o Clabe?", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.DosBotones, (rs2, ra2) =>
                        {
                            // This local _cuenta hides the popup's account field within the
                            // callback.
                            bool _cuenta = (enumTipoBotonAlerta)rs2 == enumTipoBotonAlerta.Aceptar;
                            enumTipoBotonAlerta _boton = (enumTipoBotonAlerta)rs;

                            _txtBeneficiario.Text = _p.Nombre;
                            _txtRFC.Text = _p.Rfc;

                            string _cuentaBancaria = "";
                            // Stays 0 when the chosen slot has no bank or no BancoSAT, and is then
                            // written to the destination bank combo.
                            int _idbancoSAT = 0;
                            // A button outside the three account buttons matches no case, so the
                            // account stays empty and the bank id stays 0, while name and RFC are
                            // still written.
                            switch (_boton)
                            {
                                case enumTipoBotonAlerta.Izquierdo:
                                    _cuentaBancaria = _cuenta ? _p.Cuenta1 : _p.ClaveBancaria1;
                                    if(_p.Banco1 != null && _p.Banco1.BancoSAT != null)
                                        _idbancoSAT = _p.Banco1.BancoSAT.Id;
                                    break;
                                case enumTipoBotonAlerta.Centro:
                                    _cuentaBancaria = _cuenta ? _p.Cuenta2 : _p.ClaveBancaria2;
                                    if (_p.Banco2 != null && _p.Banco2.BancoSAT != null)
                                        _idbancoSAT = _p.Banco2.BancoSAT.Id;
                                    break;
                                case enumTipoBotonAlerta.Derecho:
                                    _cuentaBancaria = _cuenta ? _p.Cuenta3 : _p.ClaveBancaria3;
                                    if (_p.Banco3 != null && _p.Banco3.BancoSAT != null)
                                        _idbancoSAT = _p.Banco3.BancoSAT.Id;
                                    break;
                            }

                            // The picked number goes into column 4 and the bank into the column 5
                            // combo, then focus returns to the box where the key was pressed.
                            _txtCuentaOrigen.Text = _cuentaBancaria;
                            _cboBancoDestino.SelectedId = _idbancoSAT;
                            txtFocus.Foco(0);
                        }, "", _btnCuenta, "_Si", "_No", _btnClabe);

                    }, "", "_Aceptar", _btnUno, _btnDos, _btnTres);
                }
            });
        }
    }
}

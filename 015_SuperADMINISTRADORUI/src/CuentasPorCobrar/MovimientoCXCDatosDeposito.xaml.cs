/*
 * Shows a popup for editing the deposit details of a receivables movement, working on one
 * CapturaDepositoCXC object that the caller passes in. The constructor wires up the buttons and
 * the level control and turns on the busy indicator. Once the form is loaded and its requests
 * finish, the controls are filled from the object. The treasury-account structure is then rebuilt
 * for the object's company and branch, and the saved account is selected. On accept, the control
 * values are written back into the same object, AceptoCambios is raised with that object as
 * sender, and the popup closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using System.Windows.Resources;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperAdmin;
using SuperAdmin.Archivos;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Extension;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class MovimientoCXCDatosDeposito : Popup
    {
        #region Variables
        /// <summary>
        /// Set to true while ReiniciarNivel is rebuilding the level structure and back to false in
        /// its completion callback, so a second rebuild cannot start while one is running.
        /// </summary>
        private bool _cargandoCuentas;
        /// <summary>
        /// Read when the form is filled and overwritten on accept, so the caller sees the edits in
        /// its own instance.
        /// </summary>
        private CapturaDepositoCXC _datosDeposito;
        #endregion

        #region Constructor
        public MovimientoCXCDatosDeposito(CapturaDepositoCXC datosDeposito)
        {
            InitializeComponent();
            _cargandoCuentas = false;

            _datosDeposito = datosDeposito;

            this.Loaded += MovimientoCXCDatosDeposito_Loaded;

            btnAceptar.Boton_Click += (s, a) =>
            {
                _datosDeposito.FormaPago = txtFormaPago.Text;
                _datosDeposito.Chequera = cboChequera.SelectedId;
                // The dynamic casts mean the selected items must expose Nombre (or ClaveNumero for
                // currency) at runtime. Any id of 0 or less gives an empty string or 0 instead.
                _datosDeposito.ChequeraNombre = cboChequera.SelectedId > 0 ? ((dynamic)cboChequera.SelectedItem).Nombre : "";

                _datosDeposito.Metodo = cboMetodo.SelectedId;
                _datosDeposito.MetodoNombre = cboMetodo.SelectedId > 0 ? ((dynamic)cboMetodo.SelectedItem).Nombre : "";
                _datosDeposito.Moneda = cboMoneda.SelectedId;
                _datosDeposito.MonedaClave = cboMoneda.SelectedId > 0 ? ((dynamic)cboMoneda.SelectedItem).ClaveNumero : 0;
                _datosDeposito.MonedaNombre = cboMoneda.SelectedId > 0 ? ((dynamic)cboMoneda.SelectedItem).Nombre : "";
                // Empty text gives 0. Any other text goes to Convert.ToDecimal, which throws if it
                // is not numeric.
                _datosDeposito.TipoCambio = string.IsNullOrEmpty(txtTipoCambio.Text) ? 0 : Convert.ToDecimal(txtTipoCambio.Text);

                // The account id is read first, and the name and print line are read only when
                // that id is positive.
                _datosDeposito.CuentaTesoreria = controlNivel.ObtenerIdSeleccionado(true);
                _datosDeposito.CuentaTesoreriaNombre = (_datosDeposito.CuentaTesoreria > 0) ? controlNivel.ObtenerNombreSeleccionado() : "";
                _datosDeposito.CuentaTesoreriaLineaImpresion = (_datosDeposito.CuentaTesoreria > 0) ? controlNivel.ObtenerLineaImpresion() : "";

                _datosDeposito.FechaAplicacion = txtFechaAplicacion.Fecha.Value;

                // Without a subscriber the object has already been changed, but the popup stays
                // open.
                if (AceptoCambios != null)
                {
                    AceptoCambios(_datosDeposito, new EventArgs());
                    this.Close();
                }
            };

            btnCancelar.Boton_Click += (s, a) =>
            {
                this.Close();
            };

            #region Configuracion de Controles de Niveles
            controlNivel.ControlAnterior = txtTipoCambio;
            controlNivel.ControlSiguiente = txtFechaAplicacion;
            // Turned off so the structure loads only through ReiniciarNivel, after the company and
            // branch are known.
            controlNivel.AutoCargar = false;

            controlNivel.NombreNivelSeleccionado += (s, a) =>
            {
                if (s != null)
                {
                    lblCuentaTesoreriaNombre.Text = s.ToString();
                }
            };
            #endregion

            // Stays on until FormComplete fires; if PopupBase is null at load, no handler is
            // attached and the form is never filled.
            busy_datos_depositos_captura_cxc.IsBusy = true;
        }
        #endregion

        #region Eventos
        void MovimientoCXCDatosDeposito_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.PopupBase != null)
                this.PopupBase.RequestManager.FormComplete += (s, a) =>
                {
                    busy_datos_depositos_captura_cxc.IsBusy = false;
                    // Cargar Datos en Pantalla
                    txtFormaPago.Text = _datosDeposito.FormaPago;
                    cboChequera.SelectedId = _datosDeposito.Chequera;
                    cboMetodo.SelectedId = _datosDeposito.Metodo;
                    cboMoneda.SelectedId = _datosDeposito.Moneda;
                    txtTipoCambio.Text = _datosDeposito.TipoCambio.ToString();

                    // The account is looked up inside the callback because it can only be found
                    // after the structure has been rebuilt.
                    ReiniciarNivel(_datosDeposito.EmpresaId, _datosDeposito.SucursalId, (ss, aa) =>
                        {
                            controlNivel.ObtenerLineaPorId(_datosDeposito.CuentaTesoreria, false);
                        });

                    txtFechaAplicacion.Fecha = _datosDeposito.FechaAplicacion;

                    txtFormaPago.Foco(100);
                };
        }

        public event EventHandler AceptoCambios;
        #endregion

        #region Metodos
        /// <summary>
        /// Does nothing, and never calls the callback, when either id is 0 or a rebuild is already
        /// running. For example, company 3 with branch 0 leaves the account unselected.
        /// </summary>
        private void ReiniciarNivel(int idEmpresa, int idSucursal, EventHandler callback = null)
        {
            if (idEmpresa != 0 && idSucursal != 0 && !_cargandoCuentas)
            {
                _cargandoCuentas = true;
                controlNivel.IdEmpresa = idEmpresa;
                controlNivel.IdSucursal = idSucursal;
                // For company 3 and branch 7 this gives "Empresa.Id=3 and Sucursal.Id=7".
                controlNivel.Filtro = string.Format("Empresa.Id={0} and Sucursal.Id={1}", idEmpresa, idSucursal);
                controlNivel.ReiniciarEstructura((ss, aa) =>
                    {
                        _cargandoCuentas = false;

                        if (callback != null)
                        {
                            callback(null, new EventArgs());
                        }
                    });
            }
        }
        #endregion
    }
}

/*
 * Lets the user look up a credit note by company, branch, voucher type, series and folio, correct
 * its sales account, receivables account, originating invoice and the invoices it affects, and
 * post that correction to the server. The constructor only wires events; combos are filled when
 * RequestManager raises FormComplete, and series combos are filled by RecargarSeries, which picks
 * a lone series and runs a callback. A successful folio search stores the note in _notaCredito,
 * which later seeds the grid row and the request. Accepting runs ordered validations, sends the
 * data, and clears the form on success; the busy indicator spans each asynchronous load.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class PopupCorreccionNotaCredito : VelleLio.Silverlight.Controls.Popup {

        /// <summary>
        /// Session company and branch ids: the defaults for both company and branch combos, and the
        /// ids used to filter the series loaded by RecargarSucursal and RecargarSucursalAplica,
        /// whatever the user later selects.
        /// </summary>
        private int _idEmp = 0, _idSuc = 0;

        /// <summary>
        /// The uncancelled credit note returned by the last search; null before any search and
        /// after Limpiar. Its Total feeds the grid row and its Id is sent on accept.
        /// </summary>
        private Venta _notaCredito;

        public PopupCorreccionNotaCredito( int idEmpresaSesion, int idSucursalSesion ) {
            InitializeComponent();
            _idEmp = idEmpresaSesion; _idSuc = idSucursalSesion;

            // Combos are not loaded here; loading waits for the form-complete event.
            RequestManager.FormComplete += new EventHandler( RequestManager_FormComplete );

            // Tells the grid which entity and list types to create for captured rows.
            gridDetalle.TipoEntidadCaptura = typeof( VentaAfecta );
            gridDetalle.TipoEntidadCapturaLista = typeof( ListaVentaAfecta );
            gridDetalle.InicioEdicion += new EventHandler( gridDetalle_InicioEdicion );
            gridDetalle.FinEdicionCelda += new EventHandler( gridDetalle_FinEdicionCelda );

            txtFolio.OnControlAdelante += new EventHandler( txtFolio_OnControlAdelante );

            // Picking a voucher type reloads series for the selected company, branch and type;
            // focus moves to the series combo only when exactly one series was auto-selected,
            // because only then does RecargarSeries call back.
            cboComprobante.ElementoSeleccionado += ( s, a ) => {
                RecargarSeries( cboSerie, this.cboEmpresa.SelectedId, this.cboSucursal.SelectedId, this.cboComprobante.SelectedId, ( ss, aa ) => {
                    this.cboSerie.Foco( 0 );
                } );
            };

            btnCancelar.Boton_Click += ( s, a ) => { this.Close(); };
            btnAceptar.Boton_Click += new EventHandler( btnAceptar_Boton_Click );

            cboComprobanteOrigina.ElementoSeleccionado += new EventHandler( cboComprobanteOrigina_ElementoSeleccionado );
            txtFolioOrigina.OnControlAdelante += new EventHandler( txtFolioOrigina_OnControlAdelante );

        } //PopupCorreccionNotaCredito

        /// <summary>
        /// After a cell edit, copies the branch chosen in the column 0 combo into the selected row;
        /// an id of 0 or less leaves the row unchanged.
        /// </summary>
        private void gridDetalle_FinEdicionCelda( object sender, EventArgs e ) {

            ComboText cbo = ( ComboText ) this.gridDetalle.ObtenerControlColumna( 0 );

            if ( cbo.SelectedId > 0 ) {

                VentaAfecta VA = ( VentaAfecta ) this.gridDetalle.ItemSeleccionado;
                VA.Sucursal = new SucursalDTO() { Id = cbo.SelectedId, Nombre = cbo.SelectedItem.Nombre };

            }
            
        }

        private void gridDetalle_InicioEdicion( object sender, EventArgs e ) {

            // Remembers the row's current branch (0 when it has none) so it can be reselected
            // after the combo reloads.
            Int32 idSucursal = 0;
            

            if ( gridDetalle.ItemSeleccionado.Sucursal != null )
                idSucursal = gridDetalle.ItemSeleccionado.Sucursal.Id;


            ComboText cbo = ( ComboText ) this.gridDetalle.ObtenerControlColumna( 0 );
            // The combo stays disabled until branches of the company in cboEmpAplica have loaded,
            // then the remembered branch is restored and the combo re-enabled.
            cbo.Habilitar = false;

            cbo.Recargar( "entidad.Empresa.Id=" + cboEmpAplica.SelectedId, ( s, a ) => {

                cbo.Habilitar = true;
                cbo.SelectedId = idSucursal;
                cbo.Foco( 50 );

            }, null, "0" );

        }

        private void txtFolioOrigina_OnControlAdelante( object sender, EventArgs e ) {

            // Replaces any grid rows with a single row: the apply-side branch, the originating
            // series and folio, and an importe equal to the found note's total. long.Parse throws
            // on an empty or non-numeric folio, and _notaCredito must already be set.
            gridDetalle.FuenteDatos = new ListaVentaAfecta() {

                new VentaAfecta() {
                    Sucursal =  new SucursalDTO() {
                        Nombre = this.cboSucAplica.SelectedItem.Nombre,
                        Id = this.cboSucAplica.SelectedId
                    },
                    Serie = cboSerieOrigina.Text,
                    Folio = long.Parse(txtFolioOrigina.Text),
                    Importe = _notaCredito.Total
                }

            };
        }

        private void cboComprobanteOrigina_ElementoSeleccionado( object sender, EventArgs e ) {

            // Same reload as the main voucher combo, but for the originating invoice's series; a
            // lone series sends focus to the originating folio.
            this.RecargarSeries( this.cboSerieOrigina, this.cboEmpAplica.SelectedId, this.cboSucAplica.SelectedId, this.cboComprobanteOrigina.SelectedId, ( s, a ) => {
                txtFolioOrigina.Foco( 0 );
            } );
        }

        private void txtFolio_OnControlAdelante( object sender, EventArgs e ) {
            busy.IsBusy = true;

            // long.Parse throws if the folio text is not a whole number, before any request is
            // made.
            Servicios.ServiciosVenta.BuscarVenta( this.cboEmpresa.SelectedId, this.cboSucursal.SelectedId, this.cboComprobante.SelectedId,
                this.cboSerie.Text, long.Parse( this.txtFolio.Text ), ( s, a ) => {

                    busy.IsBusy = false;

                    // A null result means no matching note; the form is cleared and focus returns
                    // to the folio.
                    if ( s == null ) {
                        this.Limpiar();

                        CajaAlerta.Mostrar( "No se encontro la Nota de Crédito indicada.", VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.SoloAceptar, ( x, y ) => { this.txtFolio.Foco( 0 ); } );
                        return;

                    }

                    Venta v = ( SuperADMINISTRADOR.UI.Core.Venta ) s;

                    // The grid is emptied for every found note, so rows typed for an earlier note
                    // never carry over.
                    gridDetalle.FuenteDatos = new ListaVentaAfecta();

                    // Only a note without a cancellation date is loaded; a cancelled note clears
                    // the form and shows a warning.
                    if ( !v.FechaCancelacion.HasValue ) {
                        
                        lblCliente.Text = string.Format( "[{0}] - {1}", v.Cliente.Clave, v.Cliente.Nombre );
                        txtFechaEmision.Fecha = v.FechaEmision;
                        this.cboCuentaVenta.SelectedId = v.CuentaVenta.Id;

                        // When the note's sales account has no CXC account, the CXC combo keeps
                        // whatever it already held.
                        if ( v.CuentaVenta.CXC != null )
                            cboCuentaCXC.SelectedId = v.CuentaVenta.CXC.Id;

                        _notaCredito = v;
                        cboCuentaVenta.Foco( 0 );
                        return;

                    } else {
                        
                        this.Limpiar();
                        CajaAlerta.Mostrar( "La Nota de Crédito se encuentra cancelada.", VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.SoloAceptar, ( x, y ) => { this.txtFolio.Foco( 0 ); } );
                        return;

                    }
                } );
        }

        private void btnAceptar_Boton_Click( object sender, EventArgs e ) {

            ActualizarNotaCredito();


        }


        #region  Recargar Blablabla

        /// <summary>
        /// Runs once the form has finished loading. Both company combos get the session company,
        /// but only the main branch combo is loaded now; the apply-side branches load when
        /// cboEmpAplica raises ElementoSeleccionado.
        /// </summary>
        private void RequestManager_FormComplete( object sender, EventArgs e ) {

            // Busy is switched off later, by a reload callback or by the branch of it that needs
            // user input.
            busy.IsBusy = true;

            this.cboEmpresa.SelectedId = this._idEmp;
            this.cboEmpAplica.SelectedId = this._idEmp;

            cboEmpresa.ElementoSeleccionado += new EventHandler( ( sm, a ) => {
                this.RecargarSucursal( cboEmpresa.SelectedId );
            } );


            cboEmpAplica.ElementoSeleccionado += new EventHandler( ( sm, a ) => {
                this.RecargarSucursalAplica( cboEmpAplica.SelectedId );
            } );

            this.RecargarSucursal( cboEmpresa.SelectedId );
           
        }

        private void RecargarSucursal( int idEmpresa ) {

            // After branches load, the session branch is selected. Example: if the voucher combo
            // holds one item with Id 5, it is selected and RecargarSeries(cboSerie, _idEmp,
            // _idSuc, 5) runs, focusing the folio when a single series results; otherwise busy
            // stops and the voucher combo gets focus.
            this.cboSucursal.Recargar( "entidad.Empresa.Id = " + idEmpresa, ( s, a ) => {
                cboSucursal.SelectedId = _idSuc;

                if ( cboComprobante.ItemsSource.Count == 1 ) {

                    int intTipoComprobante = ( int ) cboComprobante.ItemsSource[ 0 ].Id;

                    this.cboComprobante.SelectedId = intTipoComprobante;

                    this.RecargarSeries( cboSerie, _idEmp, _idSuc, intTipoComprobante, ( x, y ) => {
                        this.busy.IsBusy = false;
                        this.txtFolio.Foco(0);
                    } );

                } else {
                    busy.IsBusy = false;
                    cboComprobante.Foco( 0 );
                }
            }, null, "0" );

        }

        private void RecargarSucursalAplica( int idEmpresa ) {

            // Mirror of RecargarSucursal for the apply-side and originating-invoice controls,
            // ending with focus on the originating folio.
            this.cboSucAplica.Recargar( "entidad.Empresa.Id = " + idEmpresa, ( s, a ) => {
                cboSucAplica.SelectedId = _idSuc;

                if ( cboComprobanteOrigina.ItemsSource.Count == 1 ) {

                    int intTipoComprobante = ( int ) cboComprobanteOrigina.ItemsSource[ 0 ].Id;

                    this.cboComprobanteOrigina.SelectedId = intTipoComprobante;

                    this.RecargarSeries( cboSerieOrigina, _idEmp, _idSuc, intTipoComprobante, ( x, y ) => {
                        this.busy.IsBusy = false;
                        this.txtFolioOrigina.Foco( 50 );
                    } );

                } else {
                    busy.IsBusy = false;
                    cboComprobanteOrigina.Foco( 0 );
                }
            }, null, "0" );

        }

        /// <summary>
        /// Limpia lo necesario paa que pueda realizar otra correccion
        /// </summary>
        private void Limpiar() {

            // Search company, branch, voucher type and series are kept, so the next correction can
            // start straight from the folio.
            this.txtFechaEmision.Text = "";
            this.cboCuentaCXC.SelectedId = 0;
            this.cboCuentaVenta.SelectedId = 0;


            this.lblCliente.Text = "Cliente:";

            this.cboComprobanteOrigina.SelectedId = 0;
            this.cboSerieOrigina.SelectedId = 0;
            this.txtFolioOrigina.Text = "";

            this.txtFolio.Text = "";

            // With the note dropped, accepting is refused until another search succeeds.
            this._notaCredito = null;

            gridDetalle.FuenteDatos = new ListaVentaAfecta();

        }
        #endregion


        /// <summary>
        /// Loads a series combo filtered by company, branch and voucher type, e.g. 1, 2, 3 gives
        /// "entidad.Empresa.Id=1 and entidad.Sucursal.Id=2 and entidad.TipoComprobante.Id=3". With
        /// exactly one series it selects it and invokes callback; otherwise it stops busy and
        /// focuses the combo, and callback is not called. All callers here pass a callback.
        /// </summary>
        private void RecargarSeries( VelleLio.Silverlight.Controls.ComboText cbo, int idEmp, int idSuc, int cboTipoComp, EventHandler callback = null ) {

            this.cboComprobante.CancelarNavegacion = true;

            cbo.Recargar( string.Format( "entidad.Empresa.Id={0} and entidad.Sucursal.Id={1} and entidad.TipoComprobante.Id={2}", idEmp, idSuc, cboTipoComp ), ( sende, args ) => {

                if ( cbo.ItemsSource.Count == 1 ) {

                    int intTipoComprobante = ( int ) cbo.ItemsSource[ 0 ].Id;

                    cbo.SelectedId = intTipoComprobante;
                    callback( null, new EventArgs());

                } else {
                    busy.IsBusy = false;
                    cbo.Foco( 0 );
                }
            }, null, "0" );
        }


        private void ActualizarNotaCredito() {

            // Checks run in a fixed order and stop at the first failure, showing an alert whose
            // callback moves focus to the control to fix; the grid is checked before the note
            // itself.
            if ( gridDetalle.ObtenerTotalRegistros() == 0 ) {

                CajaAlerta.Mostrar( "Debe de indicar la(s) factura(s) que se afectaran en Cuentas por Cobrar.",
                    enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.SoloAceptar, ( s, a ) => { this.gridDetalle.IniciarEdicion( 1 ); } );
                return;

            }

            if ( this._notaCredito == null ) {

                CajaAlerta.Mostrar( "Debe de indicar una Nota de Crédito.",
                    enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.SoloAceptar, ( s, a ) => { this.txtFolio.Foco( 0 ); } );
                return;
            }

            if ( this.cboCuentaVenta.SelectedId == 0 ) {

                CajaAlerta.Mostrar( "Debe de indicar una Cuenta de Venta.",
                    enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.SoloAceptar, ( s, a ) => { this.cboCuentaVenta.Foco( 0 ); } );
                return;
            }

            if ( this.cboCuentaCXC.SelectedId == 0 ) {

                CajaAlerta.Mostrar( "Debe de indicar una Cuenta de CXC",
                    enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.SoloAceptar, ( s, a ) => { this.gridDetalle.IniciarEdicion( 1 ); } );
                return;
            }


            if ( this.cboEmpAplica.SelectedId == 0 ) {

                CajaAlerta.Mostrar( "Debe de indicar la Empresa",
                    enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.SoloAceptar, ( s, a ) => { this.cboEmpAplica.Foco( 50 ); } );
                return;
            }

            if ( this.cboSucAplica.SelectedId == 0 ) {

                CajaAlerta.Mostrar( "Debe de indicar la Sucursal",
                    enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.SoloAceptar, ( s, a ) => { this.cboSucAplica.Foco( 50 ); } );
                return;
            }

            // Only the originating folio is required; its series is sent as whatever text the
            // combo shows.
            if ( String.IsNullOrEmpty(this.txtFolioOrigina.Text)) {
                CajaAlerta.Mostrar( "Debe de indicar un Folio de Factura que origina la Nota de Crédito.",
                    enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.SoloAceptar, ( s, a ) => { this.txtFolioOrigina.Foco( 0 ); } );
                return;
            }


            busy.IsBusy = true;
            // The grid rows travel as one JSON string parameter rather than as separate values.
            string jSONlistaAfectar = JsonManager.ConvertObjectToJSON( typeof( VelleLio.Silverlight.Base.JsonManager ), gridDetalle.ObtenerListaDatos() );

            new AjaxRequest() {

                // Sends the searched note's Id, both selected accounts, the originating series and
                // folio text, and the apply-side company and branch.
                Uri = "Ventas/CorregirDatosNotaCredito",

                Params = new Dictionary<string, object>() {
                    { "idNotaCredito",  _notaCredito.Id },
                    { "idCuentaventa",  cboCuentaVenta.SelectedId },
                    { "idCXC",          cboCuentaCXC.SelectedId },
                    { "serieOrigina",  cboSerieOrigina.Text },
                    { "folioOrigina",  txtFolioOrigina.Text },
                    { "jSonlistaAfectar",   jSONlistaAfectar },
                    { "idEmpAplica",        this.cboEmpAplica.SelectedId },
                    { "idSucAplica",        this.cboSucAplica.SelectedId }
                },

                AjaxResponse = ( s, a ) => {
                    busy.IsBusy = false;

                    // The server message is shown whether or not it succeeded; only success clears
                    // the form, and focus returns to the folio in both cases.
                    ServerResult r = ( ServerResult ) JsonManager.ConvertJsonToObject( typeof( ServerResult ), a.Result );
                    CajaAlerta.Mostrar( r.message, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.SoloAceptar, ( x, y ) => { if ( r.success ) this.Limpiar(); this.txtFolio.Foco( 0 ); } );

                }

            }.Request();

        }
    }//PopupCorreccionNotaCredito
} //ns

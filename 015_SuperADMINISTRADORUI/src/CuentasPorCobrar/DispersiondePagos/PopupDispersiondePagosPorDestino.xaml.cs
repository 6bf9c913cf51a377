/*
 * Shows how the payments of one sales receipt are spread across rows by destination, lets the user
 * edit sale amounts and sales charges, and saves the rows to the server. The constructor stores
 * the caller's values and wires the handlers. On Loaded, the account boxes are filled from the
 * caller's list and any empty account is flagged. The document is then requested through
 * BuscarDocumentoPorParametros, whose callback hands the reply to AsignarComprobante to fill the
 * grid, and ColocartotalesXColumna spreads the charges over the rows and shows the totals. Saving
 * checks for the flag texts, copies the accounts onto every row and posts them. Closing raises
 * CerroVentana with the totals, or with null if the rows were not saved.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar.DispersiondePagos
{
    public partial class PopupDispersiondePagosPorDestino : Popup
    {
        /// <summary>
        /// Raised from the Closed handler. After a confirmed save the sender is a
        /// List&lt;object&gt; holding the sale-total text and the paid-total text; on any other
        /// close the sender is null.
        /// </summary>
        public event EventHandler CerroVentana;

        #region Parametros obtenidos en llamado
        int _idEmpresa;
        int _idSucursal;
        int _idCuentaCxC;
        int _idCliente;
        int _idTipoComprobanteVenta;
        int _tipoComprobanteVenta;
        string _serie = string.Empty;
        long _folio;
        DateTime _fechaEmision;
        DateTime _fechaMovimiento;
        /// <summary>
        /// Read by position in Loaded: 0 sales, 1 discounts, 2 to 4 sales expenses 1 to 3, 5 memo
        /// account for sales, 6 sales contra account, 7 exchange gain, 8 exchange loss. Entries
        /// past index 8 are ignored.
        /// </summary>
        List<string> _cuentasContables = new List<string>();
        /// <summary>
        /// Indexes 0, 1 and 2 label expense boxes 1 to 3 and grid columns 4 to 6. The list needs as
        /// many names as there are expense accounts in _cuentasContables, or Loaded indexes past
        /// its end.
        /// </summary>
        List<string> _nombreCargosVentas = new List<string>();
        int _idMoneda;
        decimal _tipodeCambio;
        string _cuentaBancoTesoreria = "";
        int _idCuentaTesoreria;
        string _moneda = "";
        #endregion
        #region Variables Internas
        /// <summary>
        /// Set to the folio in the text box after each document load that succeeds.
        /// </summary>
        long _folioActual = 0;
        /// <summary>
        /// Decides what the Closed handler passes to CerroVentana. Only the confirmation of a
        /// successful save sets it to true.
        /// </summary>
        bool _fueGuardarSalir = false;
        ListaDispersiondePagosPorDestino _lista = new ListaDispersiondePagosPorDestino();
        /// <summary>
        /// Copied into IdMovimientoDetalleCxC of every row when saving.
        /// </summary>
        long _idMovimientoCxCDetalle = 0;
        #endregion
        public PopupDispersiondePagosPorDestino(long idMovimientoCxCDetalle, int idEmpresa, int idSucursal, int idCuentaCxC, int idCliente, int idTipoComprobanteVenta, int tipoComprobanteVenta,
            string serie, long folio, DateTime fechaEmision, DateTime fechaMovimiento, List<string> cuentasContables, List<string> nombresCargosVenta,
            int idMoneda, decimal tipodeCambio, string cuentaBancoTesoreria, int idCuentaTesoreria, string moneda)
        {
            // Must run first, because _DefiniciondeHandler uses the named controls that
            // InitializeComponent looks up.
            InitializeComponent();
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            _idCuentaCxC = idCuentaCxC;
            _idCliente = idCliente;
            _idTipoComprobanteVenta = idTipoComprobanteVenta;
            
            #region Asignar parametros
            _tipoComprobanteVenta = tipoComprobanteVenta;
            _serie = serie;
            _folio = folio;
            _fechaEmision = fechaEmision;
            _fechaMovimiento = fechaMovimiento;
            _cuentasContables = cuentasContables;
            _nombreCargosVentas = nombresCargosVenta;
            _idMoneda = idMoneda;
            _tipodeCambio = tipodeCambio;
            _cuentaBancoTesoreria = cuentaBancoTesoreria;
            _idCuentaTesoreria = idCuentaTesoreria;
            _moneda = moneda;
            #endregion
            _idMovimientoCxCDetalle = idMovimientoCxCDetalle;
            // Only handlers are wired here. Data loads later, in the Loaded handler, once the
            // caller's values are stored.
            _DefiniciondeHandler();
        }



        private void _DefiniciondeHandler()
        {
            #region Ventana
            Loaded += new RoutedEventHandler(PopupDispersiondePagosPorDestino_Loaded);
            #endregion
            #region Grid
            // Sets the row and list types to the ones that ObtenerListaDatos, FuenteDatos and
            // ItemSeleccionado are cast to elsewhere in this class.
            gridDetalle.TipoEntidadCaptura = typeof(DispersiondePagosPorDestino);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaDispersiondePagosPorDestino);

            gridDetalle.RenglonClic += new EventHandler(gridDetalle_RenglonClic);
            gridDetalle.TerminoEdicionRenglon += new EventHandler(gridDetalle_TerminoEdicionRenglon);
            // The cell-end handler reacts only to column 3 (sale amount); the row-end handler
            // refreshes the totals.
            gridDetalle.FinEdicionCelda += new EventHandler(gridDetalle_FinEdicionCelda);
            
            #endregion
            #region CajasdeTexto
            // Tab moves through the fields in a set order: series to folio, and charge totals 1 to
            // 2 to 3 to Save. Tab on the folio box reloads the document.
            txtSerieComrpobante.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtSerieComrpobante_CajaTexto_KeyDown);
            txtFolioComrpobante.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtFolioComrpobante_CajaTexto_KeyDown);
            txtTotalCargoVenta1.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtTotalCargoVenta1_CajaTexto_KeyDown);
            txtTotalCargoVenta2.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtTotalCargoVenta2_CajaTexto_KeyDown);
            txtTotalCargoVenta3.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtTotalCargoVenta3_CajaTexto_KeyDown);
            #endregion
            #region Ventana
            Closed += new EventHandler(PopupDispersiondePagosPorDestino_Closed);
            #endregion

            #region Botones
            // Every button acts on button-down. Its button-up is marked handled so the release
            // does not reach other handlers.
            btnImprimirRep.MouseLeftButtonUp += (s, a) => { a.Handled = true; };
            btnImprimirRep.MouseLeftButtonDown += new MouseButtonEventHandler(btnImprimirRep_Boton_Click);
            btnExportarXls.MouseLeftButtonUp += (s, a) => { a.Handled = true; };
            btnExportarXls.MouseLeftButtonDown += new MouseButtonEventHandler(btnExportarXls_Boton_Click);
            btnGuardar.MouseLeftButtonUp += (s, a) => { a.Handled = true; };
            btnGuardar.MouseLeftButtonDown += new MouseButtonEventHandler(btnGuardar_MouseLeftButtonDown);
            btnCancelar.MouseLeftButtonUp += (s, a) => { a.Handled = true; };
            btnCancelar.MouseLeftButtonDown += new MouseButtonEventHandler(btnCancelar_MouseLeftButtonDown);
            #endregion
        }


        private void PopupDispersiondePagosPorDestino_Closed(object sender, EventArgs e)
        {
            // With no subscriber, closing does nothing else.
            if (CerroVentana != null)
            {

                List<object> objRes = new List<object>();

                // Only a close that follows a confirmed save sends back totals. Cancel, the "no
                // records" alert or any other close sends a null sender.
                if (_fueGuardarSalir)
                {
                    // The values are the formatted texts written by ColocartotalesXColumna (such
                    // as "1,234.50"), not decimals.
                    objRes.Add(txtTotalImporteVenta.Text);
                    objRes.Add(txtTotalImportePagado.Text);
                    CerroVentana(objRes, new EventArgs());
                }
                else
                {
                    CerroVentana(null, new EventArgs());
                }
            }
        }



        #region Guardar
        void btnCancelar_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Resets the flag, so Closed reports null even if it was set earlier.
            _fueGuardarSalir = false;
            this.Close();
        }
        void btnGuardar_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {


            // Reads the rows as they are now in the grid, including the charges prorated by
            // ColocartotalesXColumna.
            ListaDispersiondePagosPorDestino lista = gridDetalle.ObtenerListaDatos();
            // The flag texts come from Loaded (empty accounts) and AsignarComprobante (no document
            // exchange rate). Any one of them stops the save before a row is changed.
            if (txtCuentacontableVentas.Text == "** NO CONFIGURADA **" || txtCuentacontableDescuentos.Text == "** NO CONFIGURADA **" ||
                txtCuentacontableGastosVenta1.Text == "** NO CONFIGURADA **" || txtCuentacontableGastosVenta2.Text == "** NO CONFIGURADA **" ||
                txtCuentacontableGastosVenta3.Text == "** NO CONFIGURADA **" || txtCuentacontableTesoreria.Text == "** NO CONFIGURADA **" ||
                txtCuentacontableContraCuentaVentas.Text == "** NO CONFIGURADA **" || txtCuentacontableDeOrdenParaVentas.Text == "** NO CONFIGURADA **"
                 || txtTipodeCambioDocumento.Text == "** NO HAY TIPO DE CAMBIO **"
                )
            {
                CajaAlerta.Mostrar("Se detectaron una o mas cuentas contables NO CONFIGURADAS no se puede Guardar o Actualizar, favor de revisar y corregir",
                    enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar,
                    (s, a) => { txtCuentacontableVentas.Foco(100); }, "");
                return;
            }
            
            // Every row gets the same header accounts, currency, rate and movement date. Only the
            // sales account differs per row, through its category.
            foreach (DispersiondePagosPorDestino elem in lista)
            {
                elem.CuentaContableGastoVta1 = txtCuentacontableGastosVenta1.Text;
                elem.CuentaContableGastoVta2 = txtCuentacontableGastosVenta2.Text;
                elem.CuentaContableGastoVta3 = txtCuentacontableGastosVenta3.Text;
                elem.IdMovimientoDetalleCxC = _idMovimientoCxCDetalle;
                //CUENTAS CONTABLES
                switch (elem.CuentaVenta.Clave)
                {
                    case 5120:
                        elem.CuentaContableVentas = txtCuentacontableVentas.Text.Trim() + " 00001" + " " + elem.CuentaContableCategoria.Trim();
                        elem.CuentaContableDescuentos = txtCuentacontableDescuentos.Text.Trim() + " 00001";
                        // Unlike sales and discounts, the memo account text is not trimmed before
                        // the suffix is added.
                        elem.CuentaContableDeOrdenParaVentas = txtCuentacontableDeOrdenParaVentas.Text + " 00001";
                        break;
                    case 5121:
                        elem.CuentaContableVentas = txtCuentacontableVentas.Text.Trim() + " 00002" + " " + elem.CuentaContableCategoria.Trim();
                        elem.CuentaContableDescuentos = txtCuentacontableDescuentos.Text.Trim() + " 00002";
                        elem.CuentaContableDeOrdenParaVentas = txtCuentacontableDeOrdenParaVentas.Text + " 00002";
                        break;
                    default:
                        elem.CuentaContableVentas = txtCuentacontableVentas.Text.Trim() + " 00004" + " " + elem.CuentaContableCategoria.Trim();
                        elem.CuentaContableDescuentos = txtCuentacontableDescuentos.Text.Trim() + " 00001";
                        elem.CuentaContableDeOrdenParaVentas = txtCuentacontableDeOrdenParaVentas.Text + " 00001";
                        break;
                }

                elem.CuentaContableGananciaCambiaria = txtCuentacontableDeGananciaCambiaria.Text;
                elem.CuentaContablePerdidaCambiaria = txtCuentacontablePerdidaCambiaria.Text;
                elem.CuentaContableContraCuentaVentas = txtCuentacontableContraCuentaVentas.Text;

                elem.CuentaBancosTesoreria = txtCuentacontableTesoreria.Text;
                // The treasury account id and the currency id come from the constructor, not from
                // the loaded document.
                elem.CuentaTesoreria = new CuentaTesoreria() { Id = (int)_idCuentaTesoreria };
                
                elem.Moneda = new Moneda() { Id = _idMoneda};
                elem.TipodeCambio = _tipodeCambio;
                elem.FechaMovimiento = _fechaMovimiento;
                // Stores the grand total difference on every row, not the row's own difference.
                // decimal.Parse accepts the group separators the totals formatting adds.
                if (!string.IsNullOrEmpty(txtTotalDiferencia.Text))
                    elem.SobrePrecioNotaCredito = decimal.Parse(txtTotalDiferencia.Text);
            }
            // With no rows the server is not called; the alert moves focus to Cancel.
            if (lista.Count > 0)
            {
                AjaxRequest rq = new AjaxRequest();
                rq.Uri = "CuentasPorCobrar/GrabarDispersiondePagosPorDestino";
                rq.Params = new Dictionary<string, object>()
                {
                    { "strJson", VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(lista)) }
                };
                // When the server replies, a confirmation is shown. Only when the user accepts it
                // does the flag become true and the popup close, so Closed returns the totals.
                rq.AjaxResponse = (s, a) =>
                {
                    string strCapturarMovimientos = "Se GUARDO correctamente la dispersion de Pagos por Destino";
                    CajaAlerta.Mostrar(strCapturarMovimientos, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar,
                           (ss, aa) =>
                           {
                               _fueGuardarSalir = true;
                               this.Close();
                           }, "");
                };
                rq.Request();
            }
            else
                CajaAlerta.Mostrar("No se encontraron registros que Guardar o Actualizar", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    btnCancelar.Foco(100);
                }, "");
        }
        #endregion
        #region Eventos Grid
        /// <summary>
        /// The sender is an object array: index 0 is the editing control, index 1 the column
        /// number. Only column 3, the sale amount, is handled.
        /// </summary>
        void gridDetalle_FinEdicionCelda(object sender, EventArgs e)
        {
            if (((object[])sender)[1].ToString() == "3")
            {
                UIElement element = (UIElement)((object[])sender)[0];
                // The check is on the exact type, so a control derived from CajaTexto is ignored.
                if (element.GetType().Equals(typeof(CajaTexto)))
                {
                    CajaTexto caja = (CajaTexto)element;
                    decimal val = new decimal(0);

                    // Empty, "0" and "0.0" count as zero; other text is parsed and must be a valid
                    // decimal.
                    if (string.IsNullOrEmpty(caja.Text) || caja.Text == "0" || caja.Text == "0.0")
                    {
                        val = new decimal(0);
                    }
                    else if (!string.IsNullOrEmpty(caja.Text))
                    {
                        val = decimal.Parse(caja.Text);
                    }
                    string txt1 = (string)((Etiqueta)gridDetalle.ObtenerControlColumna(4)).Text;
                    string txt2 = (string)((Etiqueta)gridDetalle.ObtenerControlColumna(5)).Text;
                    string txt3 = (string)((Etiqueta)gridDetalle.ObtenerControlColumna(6)).Text;
                    decimal val1, val2, val3;
                    if (!string.IsNullOrEmpty(txt1))
                        val1 = decimal.Parse(txt1);
                    if (!string.IsNullOrEmpty(txt2))
                        val2 = decimal.Parse(txt2);
                    if (!string.IsNullOrEmpty(txt3))
                        val3 = decimal.Parse(txt3);
                    //cuando se captura el Importe de VENTA valor mayor a 0
                    //ImporteVenta - ImportePagado
                    if (val != new decimal(0) && !string.IsNullOrEmpty(caja.Text))
                    {
                        ObtenerItemSeleccionado().ImporteVenta = val;
                        ObtenerItemSeleccionado().ImportePagado = val - ObtenerItemSeleccionado().CargoPorVenta1 - ObtenerItemSeleccionado().CargoPorVenta2 - ObtenerItemSeleccionado().CargoPorVenta3;
                        ObtenerItemSeleccionado().ImporteDiferencia = ObtenerItemSeleccionado().ImporteVenta - ObtenerItemSeleccionado().ImporteOriginal;
                        ((CajaTexto)gridDetalle.ObtenerControlColumna(3)).Text = ObtenerItemSeleccionado().ImporteVenta.ToString("###,##0.00");
                        ((Etiqueta)gridDetalle.ObtenerControlColumna(7)).Text = ObtenerItemSeleccionado().ImportePagado.ToString("###,##0.00");
                        ((Etiqueta)gridDetalle.ObtenerControlColumna(8)).Text = ObtenerItemSeleccionado().ImporteDiferencia.ToString("###,##0.00");

                        // Recalculates the totals and prorates the charges again, now that the
                        // total sale amount has changed.
                        ColocartotalesXColumna();
                    }
                }
            }
        }
        void gridDetalle_TerminoEdicionRenglon(object sender, EventArgs e)
        {
            // Recomputes the footer totals and the prorated charges once the user leaves an edited
            // row.
            ColocartotalesXColumna();


        }
        #endregion
        #region Eventos CajadeTexto
        void txtTotalCargoVenta3_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Tab)
            {
                // Spreads the typed charge-3 total over the rows before focus moves to Save.
                ColocartotalesXColumna();
                btnGuardar.Foco(100);
            }
        }
        void txtTotalCargoVenta2_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Tab)
            {
                // Spreads the typed charge-2 total over the rows, then moves to the charge-3
                // total.
                ColocartotalesXColumna();
                txtTotalCargoVenta3.Foco(100);
            }
        }
        void txtTotalCargoVenta1_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Tab)
            {
                // Spreads the typed charge-1 total over the rows, then moves to the charge-2
                // total.
                ColocartotalesXColumna();
                txtTotalCargoVenta2.Foco(100);
            }
        }

        void txtFolioComrpobante_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Tab)
            {
                // Unlike the first load in Loaded, which sends the number shown in
                // txtTipoComprobante, this search sends _idTipoComprobanteVenta as the receipt
                // type.
                int idEmp = _idEmpresa;
                int idSuc = _idSucursal;
                int idCom = _idTipoComprobanteVenta;
                string serie = txtSerieComrpobante.Text;
                // The folio text must be a whole number for long.Parse.
                long folio = long.Parse(txtFolioComrpobante.Text);
                BuscarDocumentoPorParametros(idEmp, idSuc, idCom, serie, folio, (ss, aa) =>
                {
                    //cargar
                    ServerResult res = (ServerResult)ss;
                    // An "ERROR" reply never reaches here, because BuscarDocumentoPorParametros
                    // shows the alert and skips the callback.
                    AsignarComprobante(res);
                    _folioActual = long.Parse(txtFolioComrpobante.Text);
                });
            }
        }
        void txtSerieComrpobante_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Tab)
            {
                // Tab on the series only moves focus. The search runs from the folio box.
                txtFolioComrpobante.Foco(100);
            }
        }
        #endregion
        #region Evento grid
        /// <summary>
        /// el Evento se ejecuta al hacer clic
        /// en los controles del renglon sin importar tu tipo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void gridDetalle_RenglonClic(object sender, EventArgs e)
        {
        }
        #endregion
        #region Eventos Ventana
        private void PopupDispersiondePagosPorDestino_Loaded(object sender, RoutedEventArgs e)
        {
            // Only as many positions as the caller supplied are used. Boxes for positions not
            // supplied stay empty and are flagged further down.
            int contador = _cuentasContables.Count;
            //detiene la animacion
            txtPolizaGenerada.FinalizarAnimacion();
            // Both notices start still. AsignarComprobante starts them flashing once the
            // document's state is known.
            txtGeneradoActualizar.FinalizarAnimacion();

            #region Configura cuentas contables
            // Positions 1 to 9 map to the 9 account boxes. Cases 3 to 5 also set the expense
            // labels and the headers of grid columns 4 to 6 from _nombreCargosVentas.
            for (int i = 1; i <= contador; i++)
            {
                switch (i)
                {
                    case 1:
                        //Cuentas contable Ventas
                        txtCuentacontableVentas.Text = _cuentasContables[0];
                        break;
                    case 2:
                        //cuenta contable Descuentos
                        txtCuentacontableDescuentos.Text = _cuentasContables[1];
                        break;
                    case 3:
                        //cuenta contables Gasto venta 1
                        txtCuentacontableGastosVenta1.Text = _cuentasContables[2];
                        txtCuentacontableGastosVenta1.Etiqueta = _nombreCargosVentas[0];
                        ((ColumnaGrid)gridDetalle.Columnas[4]).Encabezado = _nombreCargosVentas[0];
                        break;
                    case 4:
                        //cuenta contables Gasto venta 2
                        txtCuentacontableGastosVenta2.Text = _cuentasContables[3];
                        txtCuentacontableGastosVenta2.Etiqueta = _nombreCargosVentas[1];
                        ((ColumnaGrid)gridDetalle.Columnas[5]).Encabezado = _nombreCargosVentas[1];
                        break;
                    case 5:
                        //cuenta contables Gasto venta 3
                        txtCuentacontableGastosVenta3.Text = _cuentasContables[4];
                        txtCuentacontableGastosVenta3.Etiqueta = _nombreCargosVentas[2];
                        ((ColumnaGrid)gridDetalle.Columnas[6]).Encabezado = _nombreCargosVentas[2];
                        break;
                    case 6:
                        //cuenta contables De Orden para VEntas
                        txtCuentacontableDeOrdenParaVentas.Text = _cuentasContables[5];
                        break;
                    case 7:
                        //cuenta contables Contra cuenta VEntas
                        txtCuentacontableContraCuentaVentas.Text = _cuentasContables[6];
                        break;
                    case 8:
                        //cuenta contables De Ganancia Cambiaria
                        txtCuentacontableDeGananciaCambiaria.Text = _cuentasContables[7];
                        break;
                    case 9:
                        //cuenta contables De Perdidad Cambiaria
                        txtCuentacontablePerdidaCambiaria.Text = _cuentasContables[8];
                        break;
                }
            }
            #endregion

            //Serie
            txtSerieComrpobante.Text = _serie;
            // These boxes feed the first document search at the end of this handler.
            txtFolioComrpobante.Text = _folio.ToString();
            txtTipoComprobante.Text = _tipoComprobanteVenta.ToString();
            txtCuentacontableTesoreria.Text = _cuentaBancoTesoreria;

            //Cuenta contable de CXC Ventas
            if (string.IsNullOrEmpty(txtCuentacontableVentas.Text.Trim()))
            {
                txtCuentacontableVentas.Text = "** NO CONFIGURADA **";
                txtCuentacontableVentas.Background = new SolidColorBrush(Colors.Red);
                txtCuentacontableVentas.Foreground = new SolidColorBrush(Colors.Yellow);
                CajaAlerta.Mostrar("Cuenta Contable de VENTAS no configurado", enumTipoAlerta.Alerta,
                     enumTipoSecuenciaBotones.Aceptar, null, "");
            }
            //Cuenta contable de gasto de venta 1
            if (string.IsNullOrEmpty(txtCuentacontableGastosVenta1.Text.Trim()))
            {
                txtCuentacontableGastosVenta1.Text = "** NO CONFIGURADA **";
                txtCuentacontableGastosVenta1.Background = new SolidColorBrush(Colors.Red);
                txtCuentacontableGastosVenta1.Foreground = new SolidColorBrush(Colors.Yellow);
                CajaAlerta.Mostrar("Cuenta Contable de GASTOS DE VENTAS 1 no configurado", enumTipoAlerta.Alerta,
                     enumTipoSecuenciaBotones.Aceptar, null, "");
            }
            //Cuenta contable de gasto de venta 2
            if (string.IsNullOrEmpty(txtCuentacontableGastosVenta2.Text.Trim()))
            {
                txtCuentacontableGastosVenta2.Text = "** NO CONFIGURADA **";
                txtCuentacontableGastosVenta2.Background = new SolidColorBrush(Colors.Red);
                txtCuentacontableGastosVenta2.Foreground = new SolidColorBrush(Colors.Yellow);
                CajaAlerta.Mostrar("Cuenta Contable de GASTOS DE VENTAS 2 no configurado", enumTipoAlerta.Alerta,
                     enumTipoSecuenciaBotones.Aceptar, null, "");
            }
            //Cuenta contable de gasto de venta 3
            if (string.IsNullOrEmpty(txtCuentacontableGastosVenta3.Text.Trim()))
            {
                txtCuentacontableGastosVenta3.Text = "** NO CONFIGURADA **";
                txtCuentacontableGastosVenta3.Background = new SolidColorBrush(Colors.Red);
                txtCuentacontableGastosVenta3.Foreground = new SolidColorBrush(Colors.Yellow);
                CajaAlerta.Mostrar("Cuenta Contable de GASTOS DE VENTAS 3 no configurado", enumTipoAlerta.Alerta,
                     enumTipoSecuenciaBotones.Aceptar, null, "");
            }
            //Cuenta contable de cuenta de descuento
            if (string.IsNullOrEmpty(txtCuentacontableDescuentos.Text.Trim()))
            {
                txtCuentacontableDescuentos.Text = "** NO CONFIGURADA **";
                txtCuentacontableDescuentos.Background = new SolidColorBrush(Colors.Red);
                txtCuentacontableDescuentos.Foreground = new SolidColorBrush(Colors.Yellow);
                CajaAlerta.Mostrar("Cuenta Contable de DESCUENTOS no configurado", enumTipoAlerta.Alerta,
                     enumTipoSecuenciaBotones.Aceptar, null, "");
            }
            //Cuenta contable de Bancos que se mando de dispersiondepagosporserie
            if (string.IsNullOrEmpty(txtCuentacontableTesoreria.Text.Trim()))
            {
                txtCuentacontableTesoreria.Text = "** NO CONFIGURADA **";
                txtCuentacontableTesoreria.Background = new SolidColorBrush(Colors.Red);
                txtCuentacontableTesoreria.Foreground = new SolidColorBrush(Colors.Yellow);
                CajaAlerta.Mostrar("Cuenta Contable de BANCOS no configurado", enumTipoAlerta.Alerta,
                     enumTipoSecuenciaBotones.Aceptar, null, "");
            }
            //Cuenta contable de Orden para ventas que se mando de dispersiondepagosporserie
            if (string.IsNullOrEmpty(txtCuentacontableDeOrdenParaVentas.Text.Trim()))
            {
                txtCuentacontableDeOrdenParaVentas.Text = "** NO CONFIGURADA **";
                txtCuentacontableDeOrdenParaVentas.Background = new SolidColorBrush(Colors.Red);
                txtCuentacontableDeOrdenParaVentas.Foreground = new SolidColorBrush(Colors.Yellow);
                CajaAlerta.Mostrar("Cuenta Contable de ORDEN PARA VENTAS no configurado", enumTipoAlerta.Alerta,
                     enumTipoSecuenciaBotones.Aceptar, null, "");
            }
            //Cuenta contable de ContraCuenta PAra Ventas que se mando de dispersiondepagosporserie
            if (string.IsNullOrEmpty(txtCuentacontableContraCuentaVentas.Text.Trim()))
            {
                txtCuentacontableContraCuentaVentas.Text = "** NO CONFIGURADA **";
                txtCuentacontableContraCuentaVentas.Background = new SolidColorBrush(Colors.Red);
                txtCuentacontableContraCuentaVentas.Foreground = new SolidColorBrush(Colors.Yellow);
                CajaAlerta.Mostrar("Cuenta Contable de CONTRA CUENTA PARA VENTAS no configurado", enumTipoAlerta.Alerta,
                     enumTipoSecuenciaBotones.Aceptar, null, "");
            }
            //Cuenta contable de Ganancia Cambiaria  que se mando de dispersiondepagosporserie
            if (string.IsNullOrEmpty(txtCuentacontableDeGananciaCambiaria.Text.Trim()))
            {
                txtCuentacontableDeGananciaCambiaria.Text = "** NO CONFIGURADA **";
                txtCuentacontableDeGananciaCambiaria.Background = new SolidColorBrush(Colors.Red);
                txtCuentacontableDeGananciaCambiaria.Foreground = new SolidColorBrush(Colors.Yellow);
                CajaAlerta.Mostrar("Cuenta Contable de GANANCIA CAMBIARIA  no configurado", enumTipoAlerta.Alerta,
                     enumTipoSecuenciaBotones.Aceptar, null, "");
            }
            //Cuenta contable de Perdida Cambiaria  que se mando de dispersiondepagosporserie
            if (string.IsNullOrEmpty(txtCuentacontablePerdidaCambiaria.Text.Trim()))
            {
                txtCuentacontablePerdidaCambiaria.Text = "** NO CONFIGURADA **";
                txtCuentacontablePerdidaCambiaria.Background = new SolidColorBrush(Colors.Red);
                txtCuentacontablePerdidaCambiaria.Foreground = new SolidColorBrush(Colors.Yellow);
                CajaAlerta.Mostrar("Cuenta Contable de PERDIDA CAMBIARIA no configurado", enumTipoAlerta.Alerta,
                     enumTipoSecuenciaBotones.Aceptar, null, "");
            }
            txtMoneda.Text = _moneda;
            // Shows the caller's rate. The document's own rate goes to txtTipodeCambioDocumento
            // once it loads.
            txtTipodeCambio.Text = _tipodeCambio.ToString("#,###,##0.00");
            // Loads the document from the values just placed in the boxes, so the type, series and
            // folio shown must parse as numbers.
            BuscarDocumentoPorParametros(_idEmpresa, _idSucursal, int.Parse(txtTipoComprobante.Text),
                txtSerieComrpobante.Text, long.Parse(txtFolioComrpobante.Text), (ss, aa) =>
                {
                    ServerResult res = (ServerResult)ss;
                    AsignarComprobante(res);
                    _folioActual = long.Parse(txtFolioComrpobante.Text);
                });
        }
        #endregion

        #region Botones Reportes
        void btnExportarXls_Boton_Click(object sender, MouseButtonEventArgs e)
        {
            // The grid's data is exported with a sheet name built from the series, folio and
            // current date and time ("hh" is 12-hour).
            if (((ListaDispersiondePagosPorDestino)gridDetalle.FuenteDatos).Count > 0)
            {
                string strNombreHoja = "Detalle de pagos por Destino de Comprobantes de Ventas Serie " + txtSerieComrpobante.Text + " Folio " +
                    txtFolioComrpobante.Text + " del " + DateTime.Now.ToString("ddMMyyyy") + "-" + DateTime.Now.ToString("hhmmss");
                gridDetalle.Exportar(strNombreHoja);
            }
            else
                CajaAlerta.Mostrar("No hay movimientos que exportar", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (se, ar) => { btnExportarXls.Foco(0); }, "");
        }

        void btnImprimirRep_Boton_Click(object sender, MouseButtonEventArgs e)
        {
            // With no rows, only an alert is shown.
            if (((ListaDispersiondePagosPorDestino)gridDetalle.FuenteDatos).Count == 0)
                CajaAlerta.Mostrar("No hay movimientos que Imprimir", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, null, "");
        }


        #endregion

        #region Metodos Especiales
        void BuscarDocumentoPorParametros(int idEmp, int idSuc, int idCom, string serie, long folio, EventHandler callback = null)
        {
            // The busy indicator is cleared in the response handler, before the reply text is
            // checked.
            busy_DispersionPagosPorDestino.IsBusy = true;
            AjaxRequest rq = new AjaxRequest();
            rq.Uri = "CuentasPorCobrar/BuscarDocumentoPorParametros";
            // Currency and treasury account come from the fields, not from parameters, so both
            // callers send the values given to the constructor.
            rq.Params = new Dictionary<string, object>()
            {
                { "idEmpresa", idEmp },
                { "idSucursal", idSuc },
                { "idTipoComprobante", idCom },
                { "serie", serie },
                { "folio", folio },
                { "idMoneda", _idMoneda },
                { "idCuentaTesoreria", (int)_idCuentaTesoreria }
            };
            rq.AjaxResponse = (s, a) =>
            {
                // Wraps the raw reply text so that callbacks receive it as ServerResult.message.
                ServerResult res = new ServerResult() { message = a.Result };
                busy_DispersionPagosPorDestino.IsBusy = false;
                if (!string.IsNullOrEmpty(res.message))
                {
                    // Errors come as "ERROR|text". "ERROR|Folio missing" shows "Folio missing";
                    // "ERROR" alone or with more than one "|" shows the generic message. Either
                    // way the callback is skipped.
                    if (res.message.Split('|')[0] == "ERROR")
                    {
                        //El mensaje mandado por el servidor de error en caso de haber problemas
                        string strError;
                        if (res.message.Split('|').Length != 2)
                            strError = "Ocurrio un error al buscar el Comprobante.";
                        else
                            strError = res.message.Split('|')[1];
                        CajaAlerta.Mostrar(strError, enumTipoAlerta.Error);
                        return;
                    }
                }
                // Any reply that is not an error, including an empty one, goes to the callback
                // with the ServerResult as sender.
                if (callback != null)
                {
                    callback(res, new EventArgs());
                }

            };
            rq.Request();
        }

        void AsignarComprobante(ServerResult res)
        {
            // An empty reply changes nothing; the grid keeps what it showed before.
            if (!string.IsNullOrEmpty(res.message))
            {
                ListaDispersiondePagosPorDestino lista = new ListaDispersiondePagosPorDestino();
                // The reply must be JSON for the same list type the grid was given in
                // _DefiniciondeHandler.
                lista = (ListaDispersiondePagosPorDestino)JsonManager.ConvertJsonToObject(typeof(ListaDispersiondePagosPorDestino), res.message);
                if (lista.Count > 0)
                {
                    if (lista.Count > 0)
                    {
                        string nombreCliente = "  " + lista[0].Cliente.Clave.ToString() + " - " + lista[0].Cliente.Nombre;
                        // The title is appended to, not replaced, so every load that returns rows
                        // adds the client's key and name again.
                        base.Titulo += nombreCliente;
                    }
                    gridDetalle.Habilitar = true;
                    gridDetalle.FuenteDatos = lista;
                    if (lista.Count > 0)
                    {
                        // The poliza notice and the new/update state are read from the first row
                        // only.
                        if (lista[0].PolizaGenerada)
                        {
                            //Empezar animacion destello generado
                            txtPolizaGenerada.IniciarAnimacion();
                        }
                        //NUEVO REGISTRO
                        if (lista[0].Id == 0)
                        {
                            //No ha sido guardado o verificado
                            txtGeneradoActualizar.Text = "NUEVO";
                        }
                        else
                        {
                            //Este trae algo en el id, ya a sido guardado vuelve a recalcular
                            txtGeneradoActualizar.Text = "ACTUALIZAR";
                            // Enabled only for rows that were already saved.
                            btnGenerarActualizarPoliza.IsEnabled = true;
                        }
                        //Empezar animacion destello actualizar
                        txtGeneradoActualizar.IniciarAnimacion();

                        if (lista[0].Moneda != null && lista[0].Moneda.Nombre != null)
                        {
                            // Replaces the caller's currency name when the document has one; key 1
                            // shows as "01 - name".
                            txtMoneda.Text = lista[0].Moneda.Clave.ToString().PadLeft(2, '0') + " - " + lista[0].Moneda.Nombre;
                        }
                        // A zero document rate shows the flag text, and the Save handler blocks
                        // the save on it.
                        if (lista[0].TipodeCambioDocumento != 0)
                        {
                            txtTipodeCambioDocumento.Text = lista[0].TipodeCambioDocumento.ToString("#,##0.00##");
                        }
                        else
                        {
                            txtTipodeCambioDocumento.Text = "** NO HAY TIPO DE CAMBIO **";
                        }
                    }
                    // Totals and prorated charges are shown for the new rows at once.
                    ColocartotalesXColumna();
                }
                else
                {
                    // No rows means the popup closes once the user accepts the alert, with the
                    // flag false, so CerroVentana gets null.
                    CajaAlerta.Mostrar("No hay registros asociados a este comprobante", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar,
                                    (ss, aa) => { this.Close(); });
                }
            }
        }

        void ColocartotalesXColumna()
        {
            // Reads the grid's current rows; every step below works on this list.
            ListaDispersiondePagosPorDestino lista = (ListaDispersiondePagosPorDestino)gridDetalle.ObtenerListaDatos();
            decimal totalOriginal = lista.Sum(p => p.ImporteOriginal);
            decimal totalVenta = lista.Sum(p => p.ImporteVenta);
            decimal totalPagado = lista.Sum(p => p.ImportePagado);
            decimal totalDiferencia = lista.Sum(p => p.ImporteDiferencia);
            decimal totalCargoVenta1 = lista.Sum(p => p.CargoPorVenta1);
            decimal totalCargoVenta2 = lista.Sum(p => p.CargoPorVenta2);
            decimal totalCargoVenta3 = lista.Sum(p => p.CargoPorVenta3);
            // Only a non-zero sum overwrites a charge box, so a total the user typed stays while
            // the rows still hold zero charges.
            if (totalCargoVenta1 != 0)
            {
                txtTotalCargoVenta1.Text = totalCargoVenta1.ToString("#,###,##0.00");
            }
            if (totalCargoVenta2 != 0)
            {
                txtTotalCargoVenta2.Text = totalCargoVenta2.ToString("#,###,##0.00");
            }
            if (totalCargoVenta3 != 0)
            {
                txtTotalCargoVenta3.Text = totalCargoVenta3.ToString("#,###,##0.00");
            }
            txtTotalImporteOriginal.Text = totalOriginal.ToString("#,###,##0.00");
            txtTotalImporteVenta.Text = totalVenta.ToString("#,###,##0.00");
            txtTotalImportePagado.Text = totalPagado.ToString("#,###,##0.00");
            txtTotalDiferencia.Text = totalDiferencia.ToString("#,###,##0.00");
            // Reads the charge boxes back, whether typed by the user or just written above, as the
            // amounts to spread over the rows.
            if (!string.IsNullOrEmpty(txtTotalCargoVenta1.Valor.ToString()))
            {
                totalCargoVenta1 = decimal.Parse(txtTotalCargoVenta1.Valor.ToString());
            }
            if (!string.IsNullOrEmpty(txtTotalCargoVenta2.Valor.ToString()))
            {
                totalCargoVenta2 = decimal.Parse(txtTotalCargoVenta2.Valor.ToString());
            }
            if (!string.IsNullOrEmpty(txtTotalCargoVenta3.Valor.ToString()))
            {
                totalCargoVenta3 = decimal.Parse(txtTotalCargoVenta3.Valor.ToString());
            }
            // Proration divides by totalVenta, so it runs only when that total is positive.
            // Otherwise the rows keep their charges.
            if (totalVenta > 0)
            {
                foreach (DispersiondePagosPorDestino item in lista)
                {
                    //Ubica al renglon
                    gridDetalle.SeleccionarRenglon(lista.IndexOf(item) + 1, false, false, false, false, true);
                    if (totalCargoVenta1 > 0)
                    {
                        // Each row's share of a charge follows its share of the sale. For example,
                        // total sale 1000, row sale 250, charge total 40 gives 10.
                        item.CargoPorVenta1 = (item.ImporteVenta / totalVenta) * totalCargoVenta1;
                        ObtenerItemSeleccionado().CargoPorVenta1 = item.CargoPorVenta1;
                        ((Etiqueta)gridDetalle.ObtenerControlColumna(4)).Text = item.CargoPorVenta1.ToString("#,###,##0.00");
                    }
                    if (totalCargoVenta2 > 0)
                    {
                        item.CargoPorVenta2 = (item.ImporteVenta / totalVenta) * totalCargoVenta2;
                        ObtenerItemSeleccionado().CargoPorVenta2 = item.CargoPorVenta2;
                        ((Etiqueta)gridDetalle.ObtenerControlColumna(5)).Text = item.CargoPorVenta2.ToString("#,###,##0.00");
                    }
                    if (totalCargoVenta3 > 0)
                    {
                        item.CargoPorVenta3 = (item.ImporteVenta / totalVenta) * totalCargoVenta3;
                        ObtenerItemSeleccionado().CargoPorVenta3 = item.CargoPorVenta3;
                        ((Etiqueta)gridDetalle.ObtenerControlColumna(6)).Text = item.CargoPorVenta3.ToString("#,###,##0.00");
                    }
                    // Paid and difference use the same formulas as the cell-edit handler, now with
                    // the prorated charges.
                    item.ImportePagado = item.ImporteVenta - item.CargoPorVenta1 - item.CargoPorVenta2 - item.CargoPorVenta3;
                    item.ImporteDiferencia = item.ImporteVenta - item.ImporteOriginal;
                    ((Etiqueta)gridDetalle.ObtenerControlColumna(7)).Text = item.ImportePagado.ToString("###,##0.00");
                    ((Etiqueta)gridDetalle.ObtenerControlColumna(8)).Text = item.ImporteDiferencia.ToString("###,##0.00");
                }
                // Sets the updated list as the grid's data again so the grid shows the new values.
                gridDetalle.FuenteDatos = lista;
                // Only the paid and difference totals change after proration; the original and
                // sale totals written above stay.
                totalPagado = lista.Sum(p => p.ImportePagado);
                totalDiferencia = lista.Sum(p => p.ImporteDiferencia);
                txtTotalImportePagado.Text = totalPagado.ToString("#,###,##0.00");
                txtTotalDiferencia.Text = totalDiferencia.ToString("#,###,##0.00");
            }
        }

        /// <summary>
        /// Returns the row the grid marks as selected, which SeleccionarRenglon sets during
        /// proration.
        /// </summary>
        DispersiondePagosPorDestino ObtenerItemSeleccionado()
        {
            return ((DispersiondePagosPorDestino)gridDetalle.ItemSeleccionado);
        }
        #endregion
    }

}

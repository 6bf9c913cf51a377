/*
 * Runs the accounts-receivable movement page's invoice-payment flow and its header lookups. When a
 * grid row is chosen, ObtenerFactura fills the invoice panel, restoring the last receipt type,
 * series and folio. When the invoice-balance popup closes, its handler unpacks an object array
 * and, if a treasury account id is present, fetches that account from the server first. It then
 * calls ArmarMovimiento, which appends or replaces a detail row, recalculates totals and saves a
 * temporary copy. BuscarMovimientoPorMes checks company, branch, policy type and date, then loads
 * the month's movement for the typed number and binds it to the page. These methods share fields
 * such as _ultimoTipoComprobanteSeleccionado, idUltimoClienteCaptura, _esAutomatico and the _p*
 * snapshot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Catalagos.Grids;
using SuperADMINISTRADOR.UI.Core;
using System.Windows.Controls.Primitives;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class MovimientoCXC : PaginaBase
    {
        /// <summary>
        /// Opens the invoice panel for the row selected in gridDetalle: clears the capture fields,
        /// locks the header controls, preselects the remembered receipt type, series and folio, and
        /// shows or hides the treasury and bank-account controls.
        /// </summary>
        private void ObtenerFactura()
        {
            // These start empty and zero, so when the load button is hidden the series lookup
            // matches nothing and no folio is filled in.
            var ultimaSerieSeleccionada = "";
            var ultimoFolioSeleccionado = 0L;
            MovimientoCXCDetalle factura = (MovimientoCXCDetalle)gridDetalle.ItemSeleccionado;

            // The selected row's type, series and folio are remembered only while
            // btnCargarFacturas is visible.
            if (btnCargarFacturas.Visibility == System.Windows.Visibility.Visible)
            {
                if (factura.TipoComprobante != null)
                {
                    _ultimoTipoComprobanteSeleccionado = factura.TipoComprobante.Id;
                }
                // Falls back to the receipt combo's current choice. Example: the row has no
                // TipoComprobante, the field holds 0 and the combo shows 3, so the field becomes
                // 3.
                if (_ultimoTipoComprobanteSeleccionado == 0 && cboComprobante.SelectedId > 0)
                {
                    _ultimoTipoComprobanteSeleccionado = cboComprobante.SelectedId;
                }

                ultimaSerieSeleccionada = factura.DocuSerie;
                ultimoFolioSeleccionado = factura.DocuNumero;
            }

            // The chained assignment sets all six text fields to the same empty string.
            txtFolio.Text = txtSaldo.Text = txtAbono.Text = txtDiferencia.Text = lblCliente2.Text =
                txtFormaPago.Text = "";
            cboChequera.SelectedId = cboMetodo.SelectedId = 0;
            // Company, branch, policy type, number and date stay disabled while an invoice is
            // being captured.
            cboEmpresa.IsEnabled = cboSucursal.IsEnabled = cboTipoPoliza.IsEnabled = txtNumero.IsEnabled =
                dfFecha.IsEnabled = false;

            if (_ultimoTipoComprobanteSeleccionado > 0)
            {
                cboComprobante.SelectedId = _ultimoTipoComprobanteSeleccionado;

                // When the series combo has no items yet, RecargarSeries loads them and the
                // selection runs in its callback, so it happens only after the list arrives.
                if (cboSerie.NumeroRegistros == 0)
                {
                    RecargarSeries((ss, aa) =>
                                       {
                                           cboSerie.SelectByProperty("Clave", ultimaSerieSeleccionada, true);

                                           // A remembered folio fills txtFolio and starts the
                                           // balance lookup. Otherwise focus moves to the folio
                                           // box so the user can type one.
                                           if (ultimoFolioSeleccionado > 0)
                                           {
                                               txtFolio.Text = ultimoFolioSeleccionado.ToString();
                                               BuscarSaldoFactura();
                                           }
                                           else
                                               txtFolio.Foco(50);
                                       });
                }
                else
                {
                    // The series list is already loaded, so the same selection runs at once.
                    cboSerie.SelectByProperty("Clave", ultimaSerieSeleccionada, true);
                    if (ultimoFolioSeleccionado > 0)
                    {
                        txtFolio.Text = ultimoFolioSeleccionado.ToString();
                        BuscarSaldoFactura();
                    }
                    else
                        txtFolio.Foco(50);
                }
            }
            else
            {
                // With no receipt type known, the folio is still shown but no balance lookup
                // starts. Focus goes to the receipt combo if nothing is chosen there, and to the
                // folio box otherwise.
                if (ultimoFolioSeleccionado > 0)
                    txtFolio.Text = ultimoFolioSeleccionado.ToString();

                if (cboComprobante.SelectedId == 0)
                    cboComprobante.Foco(150);
                else
                    txtFolio.Foco(150);
            }


            // Pages that affect treasury show the level control, the application date and its
            // label, and reload levels for the current company and branch.
            if (_afectaTesoreria)
            {
                controlNivel.Visibility = System.Windows.Visibility.Visible;
                ctrlFechaAplicacion.Visibility = System.Windows.Visibility.Visible;
                etiqueta66.Visibility = System.Windows.Visibility.Visible;
                RecargarNivel();
            }
            else
            {
                controlNivel.Visibility = System.Windows.Visibility.Collapsed;
                ctrlFechaAplicacion.Visibility = System.Windows.Visibility.Collapsed;
                etiqueta66.Visibility = System.Windows.Visibility.Collapsed;
            }

            // A PPD invoice with bank accounts enabled widens the panel from 455x180 to 637x250 to
            // fit the account control. That control is reset for the current company and the row's
            // customer.
            if(factura.EsPPD && _cargarCuentasBancos)
            {
                gridFactura.Height = 250;
                gridFactura.Width = 637;
                gridFactura.UpdateLayout();
                ctrlCuentasCPDet.IdEmpresa = cboEmpresa.SelectedId;
                ctrlCuentasCPDet.IdCliente = factura.Cliente.Id;
                ctrlCuentasCPDet.Reiniciar();
                ctrlCuentasCPDet.Visibility = Visibility.Visible;
            }
            else
            {
                gridFactura.Height = 180;
                gridFactura.Width = 455;
                gridFactura.UpdateLayout();
                ctrlCuentasCPDet.Visibility = Visibility.Collapsed;
            }

            bdrFactura.Visibility = System.Windows.Visibility.Visible;
            gridFactura.Visibility = System.Windows.Visibility.Visible;

            // When the selected row belongs to a customer other than the one recorded by the popup
            // handler, the account control is reset for that customer. On the PPD path this is a
            // second reset.
            if(idUltimoClienteCaptura != ((MovimientoCXCDetalle)gridDetalle.ItemSeleccionado).Cliente.Id)
            {
                ctrlCuentasCPDet.IdEmpresa = cboEmpresa.SelectedId;
                ctrlCuentasCPDet.IdCliente = ((MovimientoCXCDetalle)gridDetalle.ItemSeleccionado).Cliente.Id;
                ctrlCuentasCPDet.Reiniciar();
            }
        }

        /// <summary>
        /// The sender is an object array from the popup: 0 sale, 1 receipt type id, 2 series id, 3
        /// method id, 4 chequera id, 5 method name, 6 chequera name, 7 receipt type list, 8 confirm
        /// flag, 9 treasury id, 10 application date text, 11 bank details, 12 payment date, 13
        /// payment time.
        /// </summary>
        private void popupFacSaldo_CerrarPopUpFaturas(object sender, EventArgs e)
        {
            VentaSaldo ven = (VentaSaldo)((object[])sender)[0];

            var fechaPago = (DateTime?)((object[])sender)[12];
            var horaPago = "";
            if(((object[])sender)[13] != null)
            {
                horaPago = ((object[])sender)[13].ToString();
            }

            
            // Recording the customer lets ObtenerFactura tell when the bank-account control needs
            // a reset.
            if (ven.Cliente != null)
                idUltimoClienteCaptura = ven.Cliente.Id;

            int idMetodo = 0;
            string nombreChequera = "";
            int idChequera = 0;
            string nombreMetodo = "";

            // A false confirm flag means no row is built, and focus returns to the editor in grid
            // column 4.
            if (((bool)((object[])sender)[8]))
            {
                _ultimoTipoComprobanteSeleccionado = (int)((object[])sender)[1];
                _ultimaSerieSeleccionada = (int)((object[])sender)[2];
                idMetodo = (int)((object[])sender)[3];
                idChequera = (int)((object[])sender)[4];
                nombreMetodo = ((object[])sender)[5].ToString();
                nombreChequera = ((object[])sender)[6].ToString();
                _tiposComprobantes = (ListaConsultaGenerica)((object[])sender)[7];
                int idTesoreria = (int)((object[])sender)[9];
                ObjetoCuentasComplemento objCuentasCom = (ObjetoCuentasComplemento)((object[])sender)[11];
                // With a treasury id, the account is fetched first and the row is built in the
                // response callback so it carries that account. When the response has an error, no
                // row is built and the payment date and time fields keep their values.
                if (idTesoreria != 0)
                {
                    DateTime? fechaAplic = null;
                    // Empty application date text leaves fechaAplic null. Any other text is read
                    // with DateTime.Parse under the current culture.
                    if (!String.IsNullOrEmpty(((object[])sender)[10].ToString()))
                        fechaAplic = DateTime.Parse(((object[])sender)[10].ToString());


                    new AjaxRequest
                    {
                        Uri = "Tesoreria/ObtenerCuentaTesoreriaNivel",
                        Params = new Dictionary<string, object> { { "id", idTesoreria } },
                        AjaxResponse = (s, a) =>
                        {
                            if (a.Error == null)
                            {
                                CuentaTesoreriaNivel CT = (CuentaTesoreriaNivel)JsonManager.ConvertJsonToObject(typeof(CuentaTesoreriaNivel), a.Result);

                                ArmarMovimiento(ven, idMetodo, nombreChequera, idChequera, nombreMetodo, CT, fechaAplic, objCuentasCom, fechaPago, horaPago);

                                // The payment date and time fields are cleared only after the row
                                // is built, so the next invoice starts blank.
                                txtFechaPago.Fecha = null;
                                txtFechaPago.Text = "";
                                txtHoraPago.Text = "";
                            }
                        }
                    }.Request();
                }
                else
                {
                    ArmarMovimiento(ven, idMetodo, nombreChequera, idChequera, nombreMetodo, null, null, objCuentasCom, fechaPago, horaPago);
                    txtFechaPago.Fecha = null;
                    txtFechaPago.Text = "";
                    txtHoraPago.Text = "";
                }
            }
            else
                ((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Foco(100);

            // Venta is cleared on every path, including before an asynchronous treasury response
            // arrives.
            Venta = null;
        }

        /// <summary>
        /// Builds one detail row from the sale returned by the popup and puts it into the grid. A
        /// null sale only refocuses column 4, but GrabarMovimientoTemporal runs in both cases.
        /// </summary>
        private void ArmarMovimiento(VentaSaldo ven, int idMetodo, string nombreChequera, int idChequera, string nombreMetodo, CuentaTesoreriaNivel CT, DateTime? fechaAplic, ObjetoCuentasComplemento objCuentasCom = null, DateTime? fechaPago = null, string horaPago = "")
        {
            if (ven != null)
            {
                ListaMovimientoCXCDetalle items = gridDetalle.ObtenerListaDatos();

                MovimientoCXCDetalle detalle = new MovimientoCXCDetalle();
                detalle.FormaPago = String.IsNullOrEmpty(ven.FormaPago) ? "" : ven.FormaPago;
                // The account and concept ids come from the combos in grid columns 0 and 1, and
                // their keys are parsed from the combo text. Int32.Parse needs that text to be
                // numeric.
                detalle.CXC.Id = ((ComboText)gridDetalle.ObtenerControlColumna(0)).SelectedId;
                detalle.CXC.Clave = Int32.Parse(((ComboText)gridDetalle.ObtenerControlColumna(0)).Text);
                detalle.DocuNumero = ven.Folio;
                detalle.DocuSerie = ven.Serie;
                detalle.Cliente = ven.Cliente;
                detalle.ConceptoCargoAbonoCXC.Id = ((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedId;
                detalle.ConceptoCargoAbonoCXC.Clave = Int32.Parse(((ComboText)gridDetalle.ObtenerControlColumna(1)).Text);
                // The affected document is the sale itself, so its folio and series are written
                // twice.
                detalle.DocuAfectaNumero = ven.Folio;
                detalle.DocuAfectaSerie = ven.Serie;
                // The amount is the sale's open balance. The row is always one payment, and its
                // due date is set to the current time.
                detalle.Importe = ven.Saldo;
                detalle.NumPagos = 1;
                detalle.EsPPD = ven.EsPPD;
                detalle.HoraPago = horaPago;
                detalle.FechaPago = fechaPago;
                detalle.ImporteFactura = ven.TotalFactura;
                detalle.Diferencia = ven.Diferencia;
                detalle.FechaVencimiento = DateTime.Now;
                detalle.CuentaTesoreria = CT;
                detalle.FechaAplicacion = fechaAplic;
                // Without bank details, all six bank fields are set to empty strings rather than
                // left unset.
                if (objCuentasCom != null)
                {
                    detalle.BancoCliente = objCuentasCom.BancoCliente;
                    detalle.BancoClienteRfc = objCuentasCom.BancoClienteRfc;
                    detalle.CuentaBancariaCliente = objCuentasCom.CuentaBancariaCliente;
                    detalle.BancoEmpresa = objCuentasCom.BancoEmpresa;
                    detalle.BancoEmpresaRfc = objCuentasCom.BancoEmpresaRfc;
                    detalle.CuentaBancariaEmpresa = objCuentasCom.CuentaBancariaEmpresa;
                }
                else
                {
                    detalle.BancoCliente = "";
                    detalle.BancoClienteRfc = "";
                    detalle.CuentaBancariaCliente = "";
                    detalle.BancoEmpresa = "";
                    detalle.BancoEmpresaRfc = "";
                    detalle.CuentaBancariaEmpresa = "";
                }

                // Method and chequera objects are created only for positive ids. A zero id leaves
                // the row's default value.
                if (idMetodo > 0)
                {
                    detalle.Metodo = new MetodoPagoIngreso() { Id = idMetodo, Nombre = nombreMetodo };
                }
                if (idChequera > 0)
                {
                    detalle.Chequera = new Chequera() { Id = idChequera, Nombre = nombreChequera };
                }

                // The selected index is treated as one-based. Example: with row 3 selected,
                // automatic mode replaces items[2], while manual mode appends to the end.
                int indiceTemp = gridDetalle.IndiceSeleccionado - 1;
                if (!_esAutomatico)
                    items.Add(detalle);
                else
                {
                    items.RemoveAt(indiceTemp);
                    items.Insert(indiceTemp, detalle);
                }

                // Finds the enclosing page from txtNumero and switches its button bar into
                // modified mode.
                var btnBarraConfirmar = (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), txtNumero);
                var barra = btnBarraConfirmar.ObtenerBarraBotones();
                barra.ModificarBarra(true);

                lblCliente.Text = "";
                // The selected index is read before the data source is replaced. In automatic
                // mode, row INDEX+1 is selected and edited after a one-shot timer; with INDEX 3,
                // row 4 is edited. Manual mode starts editing at items.Count, the newly added row.
                var INDEX = gridDetalle.IndiceSeleccionado;
                gridDetalle.FuenteDatos = items;
                if (!_esAutomatico)
                    gridDetalle.IniciarEdicion(items.Count);
                else
                {
                    gridDetalle.TerminarEdicion();
                    gridDetalle.SeleccionarRenglon(INDEX + 1, false);
                    Tools.TimerUnaSolaVez(10, (ss, aa) =>
                                                  {
                                                      gridDetalle.IniciarEdicion(INDEX + 1);
                                                  });
                }
                // Totals are recalculated after the grid holds the new list.
                CalcularTotales();
            }
            else
                ((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Foco(100);
            GrabarMovimientoTemporal();
        }

        /// <summary>
        /// Points the level control at the selected company and branch, with a filter such as
        /// "Empresa.Id=2 and Sucursal.Id=5", and rebuilds it. The optional callback runs afterwards
        /// with a null sender.
        /// </summary>
        public void RecargarNivel(EventHandler _callBack = null)
        {
            controlNivel.IdEmpresa = cboEmpresa.SelectedId;
            controlNivel.IdSucursal = cboSucursal.SelectedId;
            controlNivel.Filtro = string.Format("Empresa.Id={0} and Sucursal.Id={1}", cboEmpresa.SelectedId, cboSucursal.SelectedId);
            controlNivel.ReiniciarEstructura((ss, aa) =>
            {
                if (_callBack != null)
                    _callBack(null, new EventArgs());
            });
        }

        /// <summary>
        /// Opens the generic movement search for the chosen policy type. The result is passed to
        /// ResultadoBusqueda as a Core.MovimientoCXC.
        /// </summary>
        private void BusquedaGenerica()
        {
            clickbusqueda = false;

            if (cboTipoPoliza.SelectedId > 0)
            {
                // The first space-separated token of the policy type's Extra text is parsed as an
                // integer. For example, "1 abc" gives 1. dfFecha must hold a date, because .Value
                // is read.
                int enCuentasPorCobrar = Convert.ToInt32(((ConsultaGenerica)cboTipoPoliza.SelectedItem).Extra.Split(' ')[0]);
                ServiciosMovimientoCXC.MostrarBusquedaGenerica(cboTipoPoliza.SelectedId, cboEmpresa.SelectedId, cboSucursal.SelectedId, enCuentasPorCobrar, dfFecha.Fecha.Value, txtNumero, (ss, aa) => ResultadoBusqueda((SuperADMINISTRADOR.UI.Core.MovimientoCXC)ss));
            }
            else
            {
                CajaAlerta.Mostrar("Seleccione primero un tipo de póliza.",
                                   enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AyudaAceptar,
                                  (ss, aa) => cboTipoPoliza.Foco(100));
            }
        }

        /// <summary>
        /// Loads the movement for the selected company, branch, policy type, date and number. Each
        /// missing combo shows an error and gets focus. A missing date ends the method with no
        /// message.
        /// </summary>
        private void BuscarMovimientoPorMes()
        {
                if (cboEmpresa.SelectedId != 0)
                {
                    if (cboSucursal.SelectedId != 0)
                    {
                        if (cboTipoPoliza.SelectedId != 0)
                        {
                            if (dfFecha.Fecha != null)
                            {
                                // The header values are copied into the _p* fields before the
                                // request, so they can be put back if no movement exists.
                                _pidEmpresa = cboEmpresa.SelectedId;
                                _pidSucursal = cboSucursal.SelectedId;
                                _pidTipoPoliza = cboTipoPoliza.SelectedId;
                                _pfechas = dfFecha.Fecha.Value;
                                _pNumero = txtNumero.Text;
                                busy_movimientoCXC.IsBusy = true;
                                // The date is sent as dd-MM-yyyy, and the number is parsed from
                                // txtNumero, so that box must hold an integer.
                                new AjaxRequest
                                {
                                    Uri = "CuentasPorCobrar/BuscarMovimientoPrimeroDelMesCompleto",
                                    Params = new Dictionary<string, object> { { "idEmpresa", cboEmpresa.SelectedId }, { "idSucursal", cboSucursal.SelectedId }, { "idTipoPoliza", cboTipoPoliza.SelectedId }, { "fecha", dfFecha.Fecha.Value.ToString("dd-MM-yyyy") }, { "numero", int.Parse(txtNumero.Text) } },
                                    AjaxResponse = (s, a) =>
                                    {
                                        SuperADMINISTRADOR.UI.Core.MovimientoCXC objEncontradoMovimiento = new SuperADMINISTRADOR.UI.Core.MovimientoCXC();
                                        // An empty response creates a new movement dated from the
                                        // date picker. In both cases the company, branch, policy
                                        // type and key are then taken from the current controls.
                                        if (!string.IsNullOrEmpty(a.Result))
                                        {
                                            objEncontradoMovimiento = (SuperADMINISTRADOR.UI.Core.MovimientoCXC)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.MovimientoCXC), a.Result);
                                        }
                                        else
                                        {
                                            objEncontradoMovimiento.Fecha = dfFecha.Fecha.Value;
                                        }
                                        objEncontradoMovimiento.Empresa = new EmpresaDTO() { Id = cboEmpresa.SelectedId };
                                        objEncontradoMovimiento.Sucursal = new SucursalDTO() { Id = cboSucursal.SelectedId };
                                        objEncontradoMovimiento.TipoPoliza = new TipoPoliza() { Id = cboTipoPoliza.SelectedId };
                                        objEncontradoMovimiento.Clave = Int32.Parse(txtNumero.Text);
                                        ctrlAP.Entidad = objEncontradoMovimiento;
                                        LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                                        txtHora.Hora = ((SuperADMINISTRADOR.UI.Core.MovimientoCXC)ctrlAP.Entidad).Hora;
                                        // A null detail list is replaced by an empty one, so the
                                        // count checks and grid binding below always get a list.
                                        if (objEncontradoMovimiento.MovimientosCXCDetalles == null)
                                            objEncontradoMovimiento.MovimientosCXCDetalles = new ListaMovimientoCXCDetalle();
                                        _buscandoPorMes = false;
                                        busy_movimientoCXC.IsBusy = false;
                                        // If details exist, the movement takes its id from the
                                        // first detail's IdMovimientoCXC and the New action is
                                        // hidden. Otherwise it is treated as new and the header
                                        // controls are restored from the snapshot.
                                        if (objEncontradoMovimiento.MovimientosCXCDetalles.Count > 0)
                                        {
                                            objEncontradoMovimiento.Id = objEncontradoMovimiento.MovimientosCXCDetalles[0].IdMovimientoCXC;
                                            ctrlAP.IdAnterior = objEncontradoMovimiento.MovimientosCXCDetalles[0].IdMovimientoCXC;
                                            ctrlAP.OcultarNuevo();
                                        }
                                        else
                                        {
                                            ctrlAP.IdAnterior = 0;
                                            ctrlAP.MostrarNuevo();
                                            cboEmpresa.SelectedId = _pidEmpresa;
                                            cboSucursal.SelectedId = _pidSucursal;
                                            cboTipoPoliza.SelectedId = _pidTipoPoliza;
                                            dfFecha.Fecha = _pfechas;
                                            txtNumero.Text = _pNumero;
                                            _capturaDeposito = new CapturaDepositoCXC();
                                        }
                                        gridDetalle.FuenteDatos = objEncontradoMovimiento.MovimientosCXCDetalles;
                                        CalcularTotales();
                                        // On the _clave path the grid is initialised, the date
                                        // gets focus when exactly one row is present, and the flag
                                        // is cleared. Otherwise editing starts at row 1.
                                        if (_clave)
                                        {
                                            gridDetalle.IniciarGrid();
                                            if (((ListaMovimientoCXCDetalle)gridDetalle.FuenteDatos).Count == 1)
                                                dfFecha.Foco(0);
                                            _clave = false;
                                        }
                                        else
                                            gridDetalle.IniciarEdicion(1);

                                        gridDetalle.Habilitar = true;
                                        // If the first detail is an automatic movement, the grid
                                        // is disabled so its rows cannot be edited.
                                        if (objEncontradoMovimiento != null && objEncontradoMovimiento.MovimientosCXCDetalles.Count > 0 && objEncontradoMovimiento.MovimientosCXCDetalles[0].MovimientoAutomatico)
                                        {
                                            gridDetalle.Habilitar = false;
                                        }
                                        // After binding, the button bar leaves modified mode,
                                        // levels are reloaded for the company and branch, and the
                                        // snapshot is reset to its defaults.
                                        Barra.ModificarBarra(false);
                                        ReiniciarNivel(cboEmpresa.SelectedId, cboSucursal.SelectedId);
                                        _pidEmpresa = 0;
                                        _pidSucursal = 0;
                                        _pidTipoPoliza = 0;
                                        _pfechas = DateTime.Now;
                                        _pNumero = "";
                                    }
                                }.Request();
                            }
                        }
                        else
                        {
                            CajaAlerta.Mostrar("Debe seleccionar el tipo de poliza.",
                                         enumTipoAlerta.Error, enumTipoSecuenciaBotones.AyudaAceptar,
                                        (ss, aa) => { cboTipoPoliza.Foco(80); });
                            busy_movimientoCXC.IsBusy = false;
                        }
                    }
                    else
                    {
                        CajaAlerta.Mostrar("Debe seleccionar una Sucursal.",
                                    enumTipoAlerta.Error, enumTipoSecuenciaBotones.AyudaAceptar,
                                   (ss, aa) => { cboSucursal.Foco(80); });
                        busy_movimientoCXC.IsBusy = false;
                    }
                }
                else
                {
                    CajaAlerta.Mostrar("Debe seleccionar una Empresa.",
                                  enumTipoAlerta.Error, enumTipoSecuenciaBotones.AyudaAceptar,
                                 (ss, aa) => { cboEmpresa.Foco(80); });
                    busy_movimientoCXC.IsBusy = false;
                }
        }
    }
}

/*
 * Code-behind for a CXC movement page. It keeps a draft of the movement as JSON in isolated
 * storage, opens the payment-dispersion popup for the selected detail row and looks up clients by
 * key through an AJAX call. It also totals charges against credits, hooks the ctrlAP save and
 * delete flow, and shows a small balance difference. LayoutRoot_Fuente.DataContext holds a
 * Core.MovimientoCXC that ctrlAP.Entidad also points to, and gridDetalle holds its detail rows.
 * InicializarAP sets that DataContext, so it must run before GrabarMovimientoTemporal or
 * CalcularTotales cast it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.CuentasPorCobrar.DispersiondePagos;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class MovimientoCXC : PaginaBase
    {
        #region Variables Guardado Temporal
        /// <summary>
        /// The callback gets true as sender only when a stored movement was loaded, and false when
        /// the user declines or nothing is stored, so the caller can branch on the outcome.
        /// </summary>
        void LeerMovimientoTemporal(EventHandler callback = null)
        {
            // A missing or empty file counts as no draft, and then no prompt is shown.
            string mov = IsolatedStorage.LeerArchivo(NOMBRE_ARCHIVO);
            if (!string.IsNullOrEmpty(mov))
            {
                CajaAlerta.Mostrar("Existe un Movimiento de CXC en la memoria temporal, ¿desea cargarlo?",
                    enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.SiNo,
                    (s, a) =>
                    {
                        // The alert passes the pressed button as sender. Only Aceptar restores the
                        // draft; any other result deletes the stored file.
                        if (((enumTipoBotonAlerta)s) == enumTipoBotonAlerta.Aceptar)
                        {
                            // The deserialized movement becomes the binding source, and ctrlAP and
                            // the grid are pointed at that same object and its detail list.
                            LayoutRoot_Fuente.DataContext = (Core.MovimientoCXC)JsonManager.ConvertJsonToObject(typeof(Core.MovimientoCXC), mov);
                            ctrlAP.Entidad = LayoutRoot_Fuente.DataContext;
                            gridDetalle.FuenteDatos = ((Core.MovimientoCXC)LayoutRoot_Fuente.DataContext).MovimientosCXCDetalles;
                            Barra.ModificarBarra(true);
                            // Recomputes counts and amounts from the restored rows so the total
                            // boxes match the loaded data.
                            CalcularTotales();
                            if (callback != null)
                                callback(true, new EventArgs());
                        }
                        else
                        {
                            // Removing the file on refusal keeps the same prompt from appearing on
                            // the next read.
                            IsolatedStorage.BorrarArchivo(NOMBRE_ARCHIVO);
                            if (callback != null)
                                callback(false, new EventArgs());                            
                        }
                    },
                    "", "_Aceptar", "Si, Cargar Movimiento", "No, Y borrarlo de memoria temporal");
            }
            else 
            { 
                if (callback != null)
                {
                    callback(false, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Copies the grid's current rows into the entity before serializing, so the stored JSON
        /// includes unsaved detail edits.
        /// </summary>
        void GrabarMovimientoTemporal()
        {
            ((Core.MovimientoCXC)LayoutRoot_Fuente.DataContext).MovimientosCXCDetalles = gridDetalle.ObtenerListaDatos();
            string entidad = JsonManager.ConvertObjectToJSON((Core.MovimientoCXC)LayoutRoot_Fuente.DataContext);
            if (!string.IsNullOrEmpty(entidad))
            {
                // The old file is deleted before writing, so it holds only the latest snapshot. An
                // empty serialization result leaves the previous file untouched.
                IsolatedStorage.BorrarArchivo(NOMBRE_ARCHIVO);
                IsolatedStorage.GrabarArchivo(entidad, NOMBRE_ARCHIVO);
            }
        }
        #endregion

        #region metodos
        ///Metodo para Abrir la ventana de dispersiones
        private void DispersionPagosPorDestino()
        {
            // The popup receives the accounts as one list, so the order of these nine adds decides
            // which position each account holds.
            List<string> cuentas = new List<string>();
            List<string> nombreCargosVentas = new List<string>();

            cuentas.Add(_cuentaParaVentasDispersion);
            cuentas.Add(_cuentaParaDescuentosdispersion);
            cuentas.Add(_cuentaCargoVentas1);
            cuentas.Add(_cuentaCargoVentas2);
            cuentas.Add(_cuentaCargoVentas3);
            cuentas.Add(_cuentadeOrdenParaVentasdispersion);
            cuentas.Add(_contraCuentaParaVentasdispersion);
            cuentas.Add(_cuentaParaGananciaCambiariadispersion);
            cuentas.Add(_cuentaParaPerdidaCambiariadispersion);
            

            // Each of the three charge names falls back to a fixed label when empty, so the list
            // always has exactly three entries in the same order.
            if (!string.IsNullOrEmpty(_nombreCargoVentas1))
            {
                nombreCargosVentas.Add(_nombreCargoVentas1);
            }
            else
            {
                nombreCargosVentas.Add("CargoVtas1");
            }
            if (!string.IsNullOrEmpty(_nombreCargoVentas2))
            {
                nombreCargosVentas.Add(_nombreCargoVentas2);
            }
            else
            {
                nombreCargosVentas.Add("CargoVtas2");
            }
            if (!string.IsNullOrEmpty(_nombreCargoVentas3))
            {
                nombreCargosVentas.Add(_nombreCargoVentas3);
            }
            else
            {
                nombreCargosVentas.Add("CargoVtas3");
            }
            // All of these values come from gridDetalle.ItemSeleccionado. It must be a
            // MovimientoCXCDetalle with Moneda and CuentaTesoreria set, or the casts and member
            // reads throw.
            int idMoneda = ((MovimientoCXCDetalle)gridDetalle.ItemSeleccionado).Moneda.Id;
            // PadLeft pads only one-digit keys; for example, Clave 1 with Nombre N gives "01 - N",
            // while Clave 12 stays "12".
            string moneda = ((MovimientoCXCDetalle)gridDetalle.ItemSeleccionado).Moneda.Clave.ToString().PadLeft(2, '0') + " - " + ((MovimientoCXCDetalle)gridDetalle.ItemSeleccionado).Moneda.Nombre;
            // The exchange rate comes from grid column 15 and stays 0 when that box is empty;
            // non-numeric text makes decimal.Parse throw.
            decimal tipoCambio = 0;
            if(!string.IsNullOrEmpty(((CajaTexto)gridDetalle.ObtenerControlColumna(15)).Text))
            {
                tipoCambio = decimal.Parse(((CajaTexto)gridDetalle.ObtenerControlColumna(15)).Text);
            }
            int idCuentaContable = ((MovimientoCXCDetalle)gridDetalle.ItemSeleccionado).CuentaTesoreria.Id;
            string cuentaBancoContable = ((MovimientoCXCDetalle)gridDetalle.ItemSeleccionado).CuentaTesoreria.CodigoContable;
            long idDetalleBO = ((MovimientoCXCDetalle)gridDetalle.ItemSeleccionado).Id;
            long idMovimientoCXC = ((MovimientoCXCDetalle)gridDetalle.ItemSeleccionado).IdMovimientoCXC;

            // Column 2 is parsed as int, column 3 is passed as text, and column 4 is parsed as
            // long. dfFecha.Fecha.Value throws if no date is entered.
            PopupDispersiondePagosPorDestino formulario = new PopupDispersiondePagosPorDestino(idMovimientoCXC, cboEmpresa.SelectedId, cboSucursal.SelectedId, 0, int.Parse(((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Text), 22, 22, ((CajaTexto)gridDetalle.ObtenerControlColumna(3)).Text, long.Parse(((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Text), DateTime.Now, dfFecha.Fecha.Value, cuentas, nombreCargosVentas, idMoneda, tipoCambio, cuentaBancoContable,idCuentaContable, moneda);
            // Whatever the popup sends back, null, "-1" or a list, focus returns to the combo in
            // grid column 18, and _cargandoDispersion is then cleared.
            formulario.CerroVentana += delegate(object s, EventArgs a)
            {
                if (s != null)
                {
                    if (s.ToString() == "-1")
                    {
                        ((ComboText)gridDetalle.ObtenerControlColumna(18)).Foco();
                    }
                    else
                    {
                        List<object> aux = new List<object>();
                        if (s != null)
                        {
                            aux = ((List<object>)s);
                        }
                        ((ComboText)gridDetalle.ObtenerControlColumna(18)).Foco();
                    }
                }
                else
                {
                    ((ComboText)gridDetalle.ObtenerControlColumna(18)).Foco();
                }
                this._cargandoDispersion = false;
            };
            formulario.Show();



            // This runs right after opening the popup, so the label becomes visible however the
            // popup is later closed.
            lblGenerarPolizadeDispersion.Visibility = System.Windows.Visibility.Visible;
        }

        /// <summary>
        /// Sends the key typed in grid column 2 with the selected company and branch. The reply is
        /// pipe-delimited text parsed in the response handler.
        /// </summary>
        private void BuscarClientePorClave()
        {

            AjaxRequest rq = new AjaxRequest
            {
                Uri = "CuentasPorCobrar/BuscarClientePorClaveSL",
                Params = new Dictionary<string, object>
                {
                    { "claveCliente", ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Text}, 
                    {"idEmpresa",cboEmpresa.SelectedId},
                    {"idSucursal",cboSucursal.SelectedId}                    
                },
                AjaxResponse = (ss, aa) =>
                {
                    // On success the reply reads "true|id|n|name"; for example, "true|15|3|Name"
                    // sets client 15, passes 3 to the invoices popup and shows Name. Any other
                    // first field means result[1] holds the error message.
                    string[] result = aa.Result.Split('|');
                    if (result[0] == "true")
                    {
                        _idClienteActual =  int.Parse(result[1]);
                        // The id is kept as both the current and the last captured client. A
                        // ClienteDTO is created on the selected row when missing, so its Id can be
                        // set.
                        idUltimoClienteCaptura = _idClienteActual;
                        if (((MovimientoCXCDetalle)gridDetalle.ItemSeleccionado).Cliente == null)
                        {
                            ((MovimientoCXCDetalle)gridDetalle.ItemSeleccionado).Cliente = new ClienteDTO();
                        }
                        ((MovimientoCXCDetalle)gridDetalle.ItemSeleccionado).Cliente.Id = _idClienteActual;
                        lblCliente.Text = result[3].ToString();

                        // When chkMostrarComprobantes is checked, the pending-invoices popup opens
                        // with the client id and the concept selected in column 0. Otherwise focus
                        // moves straight to column 3.
                        if (chkMostrarComprobantes.IsChecked == true)
                        {
                            PopupFacturasPendientes factPendiente = new PopupFacturasPendientes(typeof(PopupFacturasPendientes), cboEmpresa.SelectedId, cboSucursal.SelectedId, dfFecha.Fecha, int.Parse(result[1]), ((ComboText)gridDetalle.ObtenerControlColumna(0)).SelectedId, int.Parse(result[2]), chkMostrarTodo.IsChecked, cboEmpresa.SelectedItem.Nombre, cboEmpresa.SelectedItem.Clave, _cargarCuentasBancos);
                            factPendiente.CerrarPopUpFaturas += new EventHandler(factPendiente_CerrarPopUpFaturas);
                            factPendiente.Show();
                        }
                        else
                        {
                            ((CajaTexto)gridDetalle.ObtenerControlColumna(3)).Foco(50);
                        }
                    }
                    else
                    {
                        string mensaje = result[1];
                        // Every button of the error alert sends focus back to the client key
                        // column so the key can be retyped.
                        CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Error,
                            enumTipoSecuenciaBotones.AceptarSiNo,
                            (s, a) =>
                            {
                                ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Foco();
                            },
                            "", "_Aceptar", "_Si", "_No", "_Cancelar");
                    }
                }
            };
            rq.Request();
        }

        /// <summary>
        ///  Calcula el total de movimientos de un movimiento
        /// </summary>
        private void CalcularTotales()
        {
            // A null FuenteDatos leaves the total boxes as they were, while an empty list resets
            // them to zero.
            if (gridDetalle.FuenteDatos != null)
            {
                if (gridDetalle.ObtenerListaDatos().Count > 0)
                {
                    int numCargos = 0;
                    int numAbonos = 0;

                    decimal totalCargos = 0;
                    decimal TotalAbonos = 0;

                    List<ResumenCuenta> cuentasMovimiento = new List<ResumenCuenta>();

                    for (int i = 0; i < gridDetalle.ObtenerListaDatos().Count; i++)
                    {

                        // Rows are split by concept key: above 100 counts as a credit, and 100 or
                        // below as a charge. For example, keys 50 (100.00) and 150 (30.00) give
                        // one charge of 100.00 and one credit of 30.00.
                        if (gridDetalle.ObtenerListaDatos()[i].ConceptoCargoAbonoCXC.Clave > 100)
                        {
                            TotalAbonos += gridDetalle.ObtenerListaDatos()[i].Importe;
                            numAbonos++;
                        }
                        else
                        {
                            totalCargos += gridDetalle.ObtenerListaDatos()[i].Importe;
                            numCargos++;
                        }
                    }
                    txtNumAbonos.Text = numAbonos.ToString();
                    txtNumCargos.Text = numCargos.ToString();
                    // The "#,##0.00" pattern groups thousands and keeps two decimals, so 1234.5
                    // becomes "1,234.50" in a culture that uses those separators.
                    txtImporteAbono.Text = TotalAbonos.ToString("#,##0.00");
                    txtImporteCargo.Text = totalCargos.ToString("#,##0.00");
                }
                else
                {
                    txtNumAbonos.Text = "0";
                    txtNumCargos.Text = "0";
                    txtImporteAbono.Text = "0.00";
                    txtImporteCargo.Text = "0.00";
                }
            }
        }

        /// <summary>
        /// Creates the empty movement that the form and ctrlAP share, and sets how ctrlAP and the
        /// detail grid build their entities and lists.
        /// </summary>
        void InicializarAP()
        {
            ctrlAP.Entidad = new Core.MovimientoCXC();
            ctrlAP.Busy = busy_movimientoCXC;
            ctrlAP.TipoEntidad = typeof(Core.MovimientoCXC);
            ctrlAP.TipoEntidadLista = typeof(ListaMovimientoCXC);
            LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
            ctrlAP.ControlFoco = "txtNumero";
            ctrlAP.PropiedadClave = "Clave";
            
            // Before saving, a movement dated earlier than the user's minimum process date is
            // stopped with an alert, and ctrlAP_AntesGrabarEntidad is not called. With no minimum
            // set, or no date entered, saving goes on.
            ctrlAP.AntesGrabarEntidad += delegate(object aa, EventArgs ss)
            {
                if (Principal.PermisosUsuario.FechaMinimaProceso != null)
                {
                    if (dfFecha.Fecha.HasValue && dfFecha.Fecha.Value < Principal.PermisosUsuario.FechaMinimaProceso.Value)
                    {
                        CajaAlerta.Mostrar("La Fecha del movimiento es menor que la fecha mínima de proceso :[" + Principal.PermisosUsuario.FechaMinimaProceso.Value.ToShortDateString() + "]",
                    enumTipoAlerta.Precaucion, enumTipoSecuenciaBotones.AceptarSiNo,
                    (s, a) =>
                    {
                        dfFecha.Foco();
                    },
                    "", "_Aceptar", "_Si", "_No", "_Cancelar");

                        return;
                    }
                    else
                    {
                        ctrlAP_AntesGrabarEntidad(aa,ss);
                    }
                }
                else
                {
                    ctrlAP_AntesGrabarEntidad(aa, ss);
                }
            };

            // Sub-keys are given as name,flag pairs separated by "|".
            ctrlAP.SubClaves = "cboEmpresa,true|" +
                "cboSucursal,true|cboTipoPoliza,false|Anio,false|Mes,false";
           
            // The handler is empty, so the next-key result triggers no action on this page.
            ctrlAP.ResultadoClaveSiguiente += new EventHandler(delegate(object s, EventArgs a)
            {
            });
            gridDetalle.TipoEntidadCaptura = typeof(MovimientoCXCDetalle);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaMovimientoCXCDetalle);
            ctrlAP.ControlClave = "txtNumero";
            gridDetalle.ControlAnterior = txtNumero;
        }

        #endregion

        #region Eventos

        /// <summary>
        /// A movement whose detail rows include a payment complement is not deleted.
        /// CancelarEdicion stays true while the alert is open and is reset when it closes. When
        /// _mostrandoMensaje is true, the check is skipped and deletion goes straight on.
        /// </summary>
        private void MovimientoCXC_AntesEliminarEntidad(object sender, EventArgs e)
        {
            if (!_mostrandoMensaje)
            {
                foreach (MovimientoCXCDetalle item in MovimientoActual.MovimientosCXCDetalles)
                {
                    if (item.ComplementoPago == true)
                    {
                        gridDetalle.CancelarEdicion = true;
                        //Mensaje del Usuario
                        CajaAlerta.Mostrar("Este registro ya cuenta con un Recibo Electrónico de Pago, para poder eliminarlo primero debe de cancelar el Recibo generado.", enumTipoAlerta.Error,
                        enumTipoSecuenciaBotones.AceptarSiNo,
                        (s, a) =>
                        {
                            gridDetalle.CancelarEdicion = false;
                        },
                        "", "_Aceptar", "_Si", "_No", "_Cancelar");
                        return;
                    }
                }
            }

            ctrlAP.Eliminar();
        }

        #endregion

        /// <summary>
        /// txtDiferencia is updated only when balance and payment differ by a nonzero amount of at
        /// most 10. For example, "1,000.00" and "995.50" show 4.50. A larger or zero gap, or an
        /// empty box, leaves it unchanged.
        /// </summary>
        private void txtAbono_LostFocus(object sender, RoutedEventArgs e)
        {
            decimal saldo = 0;
            decimal abono = 0;
            if (!string.IsNullOrEmpty(txtSaldo.Text) && !string.IsNullOrEmpty(txtAbono.Text))
            {
                // Commas are stripped so grouped amounts parse. Other non-numeric text makes
                // decimal.Parse throw.
                saldo = decimal.Parse(txtSaldo.Text.Replace(",", ""));
                abono = decimal.Parse(txtAbono.Text.Replace(",", ""));

                if ((saldo - abono) != 0)
                {
                    decimal mayor = Math.Max(saldo, abono);
                    decimal menor = Math.Min(saldo, abono);

                    if((mayor - menor)<= 10)
                    {
                        txtDiferencia.Text = (mayor - menor).ToString();
                    }
                }
                    
            }
        }
    }
}

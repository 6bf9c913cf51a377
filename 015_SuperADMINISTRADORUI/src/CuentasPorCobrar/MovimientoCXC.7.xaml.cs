/*
 * Saves a receivables movement and loads the screen options and user permission that shape the
 * capture grid. GuardarMovimiento flattens the grid rows into one delimited string with
 * ObtenerCadenaMovimientosDetalle, posts it with the header fields and waits for the asynchronous
 * reply to rebind the saved movement. The _estaGrabando flag, the button bar and the busy
 * indicator together block a second save while a request is pending. BuscarOpcionesEspeciales
 * fills the option fields and resizes grid columns. GuardarMovimiento reads one of those fields,
 * _afectaTesoreria. AbrirVentanaConfiguracion reloads these options after its popup closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Base.Security;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Resources;
using VelleLio.Silverlight.Controls.Resources;
using System.Windows.Resources;
using System.Windows.Browser;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class MovimientoCXC : PaginaBase
    {
        /// <summary>
        /// The optional callback runs only after a successful save, once the screen has been
        /// rebound and the temporary file deleted. It is never called on a rejected save or an
        /// exception.
        /// </summary>
        private void GuardarMovimiento(EventHandler callback = null)
        {
            try
            {
                // A number of exactly "0" is refused before anything is sent, and focus goes back
                // to the number box when the alert is accepted. Other non-numeric text fails later
                // in int.Parse and ends in the catch below.
                if (txtNumero.Text == "0")
                {
                    CajaAlerta.Mostrar("El número de Movimiento no es válido.", enumTipoAlerta.Alerta,
                        enumTipoSecuenciaBotones.Aceptar, (s, a) => { txtNumero.Foco(); }, "",
                        "_Aceptar", "_Si", "_No", "_Cancelar", 270);
                }
                else
                {
                    // If a save is already in flight this call does nothing at all, so repeated
                    // clicks cannot post the same movement twice.
                    if (!_estaGrabando)
                    {
                        _estaGrabando = true;

                        // The bar and the busy indicator stay locked until the reply arrives. The
                        // flag and the bar are released either in the success path, when the user
                        // accepts the error alert, or in the catch.
                        PaginaBase.ObtenerBarraBotones().IsEnabled = false;
                        busy_movimientoCXC.IsBusy = true;

                        //Grabar Temporal
                        GrabarMovimientoTemporal();

                        // This call throws when a row has client id 0, so the save is aborted
                        // before any request is made.
                        var arreglo = ObtenerCadenaMovimientosDetalle(gridDetalle.ObtenerListaDatos());

                        // The header always sends id 0 together with tipoMovimientoManual true.
                        // Whether the rows are new or edits is carried per row by the detail Id
                        // inside arreglo.
                        var ajaxRequest = new AjaxRequest();
                        ajaxRequest.Uri = "CuentasPorCobrar/GuardarActualizarMovimientoCXCSL";
                        // The & and + characters inside the detail string are swapped for _amper_
                        // and _mas_ before posting. For example, a payment form "A&B" travels as
                        // "A_amper_B". The row separator _ampersam_ contains no & and is
                        // unaffected. CapturaMovimiento carries the whole current movement as
                        // Base64-encoded JSON. A null date in dfFecha makes .Value throw, and that
                        // is handled by the catch.
                        ajaxRequest.Params = new Dictionary<string, object>{{"id", 0},                                                                                         
                                                                            {"idEmpresa",cboEmpresa.SelectedId},
                                                                            {"idSucursal",cboSucursal.SelectedId},
                                                                            {"idTipoPoliza", cboTipoPoliza.SelectedId},
                                                                            {"numero",int.Parse(txtNumero.Text)},                                                                          {"fecha",dfFecha.Fecha.Value.ToShortDateString()},
                                                                            {"hora",txtHora.Text},        
                                                                            {"arreglo",arreglo.Replace("&","_amper_").Replace("+","_mas_")},
                                                                            {"tipoMovimientoManual",true},
                                                                            {"movtoOriginalEliminar",movtoOriginalEliminar},
                                                                            {"afectaTesoreria",_afectaTesoreria},
                                                                            {"CapturaMovimiento",EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(MovimientoActual))} //Guarda en automatico el movimiento si asi lo requiere
                                                                            };

                        // The busy indicator is cleared first on every reply, both success and
                        // failure. The bar and the flag are handled separately in each branch.
                        ajaxRequest.AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                        {
                            busy_movimientoCXC.IsBusy = false;

                            SuperADMINISTRADOR.UI.Core.MovimientoCXC movimiento = new SuperADMINISTRADOR.UI.Core.MovimientoCXC();

                            var resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                            if (resultado.success)
                            {
                                // Backslashes are doubled and the date markers escaped before
                                // deserializing. For example, a returned "/Date(123)/" becomes
                                // "\/Date(123)\/", the escaped form the JSON date reader expects.
                                movimiento = (SuperADMINISTRADOR.UI.Core.MovimientoCXC)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.MovimientoCXC), resultado.message.Replace(@"\", @"\\").Replace("/Date", @"\/Date").Replace(")/", @")\/"));

                                ctrlAP.Entidad = movimiento;
                                // IdAnterior is only replaced when the server returned a real id.
                                // A zero id keeps the previous value.
                                if (((SuperADMINISTRADOR.UI.Core.MovimientoCXC)ctrlAP.Entidad).Id != 0)
                                {
                                    ctrlAP.IdAnterior = ((SuperADMINISTRADOR.UI.Core.MovimientoCXC)ctrlAP.Entidad).Id;
                                }
                                LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;

                                // The button bar is reached through the PaginaBase that contains
                                // txtNumero, and it is switched out of edit mode with
                                // ModificarBarra(false).
                                var page = (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), txtNumero, "");
                                CalcularTotales();
                                BarraBotones barra = page.ObtenerBarraBotones();
                                barra.ModificarBarra(false);
                                ctrlAP.OcultarNuevo();

                                //Inicializa los Detalles para que no afecte los datos de los documentos ya grabados
                                ((SuperADMINISTRADOR.UI.Core.MovimientoCXC)ctrlAP.Entidad).MovimientosCXCDetalles = new SuperADMINISTRADOR.UI.Core.ListaMovimientoCXCDetalle();
                                ((SuperADMINISTRADOR.UI.Core.MovimientoCXC)LayoutRoot_Fuente.DataContext).MovimientosCXCDetalles = ((SuperADMINISTRADOR.UI.Core.MovimientoCXC)ctrlAP.Entidad).MovimientosCXCDetalles;

                                // Every row in the newly assigned list gets the current user id,
                                // creating the user object if missing, and its zero-based position
                                // as Orden.
                                for (int r = 0; r < ((SuperADMINISTRADOR.UI.Core.MovimientoCXC)LayoutRoot_Fuente.DataContext).MovimientosCXCDetalles.Count; r++)
                                {
                                    if (((SuperADMINISTRADOR.UI.Core.MovimientoCXC)LayoutRoot_Fuente.DataContext).MovimientosCXCDetalles[r].Usuario == null) ((SuperADMINISTRADOR.UI.Core.MovimientoCXC)LayoutRoot_Fuente.DataContext).MovimientosCXCDetalles[r].Usuario = new UsuarioDTO();
                                    ((SuperADMINISTRADOR.UI.Core.MovimientoCXC)LayoutRoot_Fuente.DataContext).MovimientosCXCDetalles[r].Usuario.Id = Principal.DatosConexion.idUsuario;
                                    ((SuperADMINISTRADOR.UI.Core.MovimientoCXC)LayoutRoot_Fuente.DataContext).MovimientosCXCDetalles[r].Orden = r;
                                }
                                // Both flags passed to BuscarMovimientoPorNumero are false.
                                BuscarMovimientoPorNumero(false, false);

                                // The checkbox state is stored as lowercase text, "true" or
                                // "false", in isolated storage.
                                IsolatedStorage.GrabarArchivo(chkMostrarComprobantes.IsChecked.ToString().ToLower(), "mostrarcomprobantesCXC.txt");
                                PaginaBase.ObtenerBarraBotones().IsEnabled = true;

                                // The flag is cleared here rather than at the start of the reply,
                                // so the bar stays locked while the rebinding above runs.
                                _estaGrabando = false;

                                //Borrar Temporal
                                IsolatedStorage.BorrarArchivo(NOMBRE_ARCHIVO);

                                // The callback receives a null sender and empty EventArgs.
                                if (callback != null)
                                    callback(null, new EventArgs());
                                
                                return;
                            }
                            else
                            {
                                // On a rejected save the server message is shown. The lock is only
                                // released when the user accepts the alert, which then also
                                // selects grid row 1.
                                CajaAlerta.Mostrar(resultado.message, enumTipoAlerta.Informacion,
                                    enumTipoSecuenciaBotones.Aceptar, (x, y) =>
                                    {
                                        _estaGrabando = false;
                                        PaginaBase.ObtenerBarraBotones().IsEnabled = true;

                                        gridDetalle.SeleccionarRenglon(1);
                                        }, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270);
                                return;
                            }
                        };

                        // The request is asynchronous, so this try/catch covers only the
                        // synchronous steps up to this point. That includes the missing-client
                        // exception thrown while building arreglo.
                        ajaxRequest.Request();
                        return;
                    }
                }
            }
            catch (Exception err)
            {
                // Any exception before sending undoes the locks set above, so the user can retry.
                _estaGrabando = false;
                PaginaBase.ObtenerBarraBotones().IsEnabled = true;
                busy_movimientoCXC.IsBusy = false;
                CajaAlerta.Mostrar(err.Message, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, null, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270);
            }
        }

        /// <summary>
        /// Each row becomes 26 fields, each followed by "|", and rows are joined by _ampersam_. Two
        /// rows give "f1|…|f26|_ampersam_f1|…|f26|", and an empty list gives "". Field order is
        /// positional and must match what the server expects.
        /// </summary>
        private string ObtenerCadenaMovimientosDetalle(ListaMovimientoCXCDetalle movDetalle)
        {
            var mov = "";

            for (int i = 0; i < movDetalle.Count; i++)
            {
                // A null Cliente throws a NullReferenceException here, and a client id of 0 throws
                // the explicit message that names the document number. Both abort the whole
                // string.
                var idCliente = movDetalle[i].Cliente.Id;
                if (idCliente.Equals(0))
                {
                    throw new Exception("No se encontró el Cliente del Comprobante:" + movDetalle[i].DocuNumero);
                    
                }

                // Importe is written twice, as the amount and as the original amount, with a
                // literal 1 between them. Null references become "" for text and dates or 0 for
                // ids. Single quotes are stripped from FormaPago, and dates use the culture's
                // short date format.
                mov += movDetalle[i].CXC.Id + "|" + //CuentasPorCobrar
                    movDetalle[i].Cliente.Id + "|" + //IDCliente
                    movDetalle[i].ConceptoCargoAbonoCXC.Id + "|" + //Concepto
                    movDetalle[i].DocuSerie + "|" +
                    movDetalle[i].DocuNumero + "|" + //Documento
                    movDetalle[i].MovimientoAutomatico + "|" +
                    movDetalle[i].DocuAfectaSerie + "|" +
                    movDetalle[i].DocuAfectaNumero + "|" +
                    movDetalle[i].Importe + "|" +
                    "1|" +
                    (movDetalle[i].FechaVencimiento == null ? "" : movDetalle[i].FechaVencimiento.Value.ToShortDateString()) + "|" + //Vencimiento
                    movDetalle[i].Importe + "|" + //Importe original
                    movDetalle[i].Id + "|" + //Primary Key del Detalle para saber si es no ediccion de Movimiento
                    (movDetalle[i].FormaPago == null ? "" : movDetalle[i].FormaPago.Replace("'", "")) + "|" +
                    (movDetalle[i].Metodo == null ? 0 : movDetalle[i].Metodo.Id) + "|" +
                    (movDetalle[i].Chequera == null ? 0 : movDetalle[i].Chequera.Id) + "|" +
                    movDetalle[i].Diferencia + "|" +
                    movDetalle[i].ImporteFactura + "|" +
                    (movDetalle[i].TipoComprobante == null ? 0 : movDetalle[i].TipoComprobante.Id) + "|" +
                    (movDetalle[i].Moneda == null ? 0 : movDetalle[i].Moneda.Id) + "|"  +
                    movDetalle[i].ImpMonedaExtranjera + "|" + //Importe en Moneda extranjera
                    (movDetalle[i].CuentaTesoreria == null ? 0 : ((Nivel)movDetalle[i].CuentaTesoreria).Id) + "|" +
                    (movDetalle[i].FechaAplicacion == null ? "" : movDetalle[i].FechaAplicacion.Value.ToShortDateString()) + "|" +
                    (movDetalle[i].FechaCancelacion == null ? "" : movDetalle[i].FechaCancelacion.Value.ToShortDateString()) + "|" +
                    (movDetalle[i].Cobrador == null ? "" : movDetalle[i].Cobrador.Id.ToString()) + "|" +
                    movDetalle[i].ComplementoPago.ToString() + "|";
                
                // No separator is added after the last row.
                if (i + 1 < movDetalle.Count) mov += "_ampersam_";
            }

            return mov;
        }
        private void AgregarTipoComprobante(int idTipoCom, bool todos)
        {
            if (idTipoCom > 0)
            {
                if (todos)
                {
                    foreach (MovimientoCXCDetalle item in gridDetalle.ObtenerListaDatos())
                    {

                        MovimientoCXCDetalle mov = item;
                        mov.TipoComprobante = new TipoComprobanteVentaDTO { Id = idTipoCom };
                    }
                }
                else
                {
                    var mov = gridDetalle.ItemSeleccionado;
                    if (mov != null)
                        ((MovimientoCXCDetalle)mov).TipoComprobante = new TipoComprobanteVentaDTO { Id = idTipoCom };
                }
            }
        }
        private void BuscarOpcionesEspeciales()
        {
            // The empresa/sucursal options arrive as one pipe-separated message read by fixed
            // position, indices 0 to 22. The booleans go through bool.Parse, so a non-boolean text
            // or fewer fields makes the handler throw.
            var ajaxRequest = new AjaxRequest();
            ajaxRequest.Uri = "CuentasPorCobrar/OtrasOpcionesCapturaCXC";
            ajaxRequest.Params = new Dictionary<string, object>
            {
                {"iEmpresa",cboEmpresa.SelectedId},
                {"iSucursal",cboSucursal.SelectedId}
            };
            ajaxRequest.AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
            {
                var ajaxResponse = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                var arrayOpc = ajaxResponse.message.Split('|');
                // The (object) casts followed by ToString return the same string, so these parses
                // are equivalent to parsing the array element directly.
                _grabarEnAutomatico = bool.Parse(((object)arrayOpc[0]).ToString());
                _afectaTesoreria = bool.Parse(((object)arrayOpc[1]).ToString());
                _mostrarOpcionTODO = bool.Parse(((object)arrayOpc[2]).ToString());
                _noFechaPostActual = bool.Parse(((object)arrayOpc[3]).ToString());
                _cargarFacturasDelDía = bool.Parse(((object)arrayOpc[4]).ToString());
                _numeroCuentaFacturasDelDia = ((object)arrayOpc[5]).ToString();
                _conceptoFacturasDelDia = ((object)arrayOpc[6]).ToString();
                exceptoPoliza = ((object)arrayOpc[7]).ToString();
                _cargarCuentasBancos = bool.Parse(arrayOpc[8]);
                _utilizarDispersiondePagosPorDestino = bool.Parse(arrayOpc[9]);
                _nombreCargoVentas1 = arrayOpc[10];
                _nombreCargoVentas2 = arrayOpc[11];
                _nombreCargoVentas3 = arrayOpc[12];
                _cuentaCargoVentas1 = arrayOpc[13];
                _cuentaCargoVentas2 = arrayOpc[14];
                _cuentaCargoVentas3 = arrayOpc[15];
                _cuentaParaVentasDispersion = arrayOpc[16];
                _cuentaParaDescuentosdispersion = arrayOpc[17];
                _ConceptosParaDispersiondePagosPorDestino = arrayOpc[18];
                _cuentadeOrdenParaVentasdispersion= arrayOpc[19];
                _contraCuentaParaVentasdispersion= arrayOpc[20];
                _cuentaParaGananciaCambiariadispersion = arrayOpc[21];
                _cuentaParaPerdidaCambiariadispersion = arrayOpc[22];
                // The dispersion label is only ever made visible here. A later reload with the
                // option off does not hide it.
                if (_utilizarDispersiondePagosPorDestino)
                {
                    lblGenerarPolizadeDispersion.Visibility = System.Windows.Visibility.Visible;
                }
                // Grid columns 19 to 23 are shown or hidden by setting their widths to 80/180 or
                // 0. IniciarGrid is then called so the grid picks up the new widths, and the
                // invoice grid and ctrlCuentasCPDet are resized or shown to match.
                if (_cargarCuentasBancos)
                {
                    gridDetalle.Columnas[19].Width = 80;
                    gridDetalle.Columnas[20].Width = 80;
                    gridDetalle.Columnas[21].Width = 80;
                    gridDetalle.Columnas[22].Width = 80;
                    gridDetalle.Columnas[23].Width = 180;
                    gridDetalle.IniciarGrid();
                    gridFactura.Height = 250;
                    gridFactura.Width = 637;
                    gridFactura.UpdateLayout();
                    ctrlCuentasCPDet.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    gridDetalle.Columnas[19].Width = 0;
                    gridDetalle.Columnas[20].Width = 0;
                    gridDetalle.Columnas[21].Width = 0;
                    gridDetalle.Columnas[22].Width = 0;
                    gridDetalle.Columnas[23].Width = 0;
                    gridDetalle.IniciarGrid();
                    gridFactura.Height = 180;
                    gridFactura.Width = 455;
                    gridFactura.UpdateLayout();
                    ctrlCuentasCPDet.Visibility = System.Windows.Visibility.Collapsed;
                }

                // The load-invoices and delete-unpaid buttons share one visibility from
                // _cargarFacturasDelDía. The "show all" checkbox is both shown and pre-checked
                // from the same option.
                btnCargarFacturas.Visibility = btnEliminarNoPagadas.Visibility = _cargarFacturasDelDía == true ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                chkMostrarTodo.Visibility = _mostrarOpcionTODO == true ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                chkMostrarTodo.IsChecked = _mostrarOpcionTODO;
                // Columns 16 and 17 are only visible when the movement affects treasury. The same
                // _afectaTesoreria value is later posted by GuardarMovimiento.
                gridDetalle.Columnas[16].Width = _afectaTesoreria ? 145 : 00; //Ref (ManejaReferencia)
                gridDetalle.Columnas[17].Width = _afectaTesoreria ? 131 : 00; //Numero cheque
            };
            ajaxRequest.Request();

        }

        private void AbrirVentanaConfiguracion()
        {
            var w = new PopupConfiguracionCapturaMovimientos(cboEmpresa.SelectedId, cboSucursal.SelectedId);
            // Options are reloaded however the popup is closed, so settings changed there are
            // applied to the grid immediately. Grid row 1 is then reselected.
            w.Closed += (s, a) =>
            {
                BuscarOpcionesEspeciales();
                gridDetalle.SeleccionarRenglon(1);
            };
            w.Show();
        }
        private void ObtenerPermisoUsuario()
        {
            var ajaxRequest = new AjaxRequest();
            ajaxRequest.Uri = "Configuracion/VerificarPermisoOtrasOpcionesUsuario";
            ajaxRequest.Params = new Dictionary<string, object>
            {
                {"idUsuario",Principal.DatosConexion.idUsuario}
            };
            // Unlike the other requests, this reply is split directly rather than parsed as a
            // ServerResult. Its first field must be a boolean text, and it alone decides whether
            // the options button is shown.
            ajaxRequest.AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
            {
                var arrPerm = a.Result.Split('|');
                Barra.MostrarBoton(enumTipoBoton.BotonOpc, bool.Parse(arrPerm[0]));
            };
            ajaxRequest.Request();
        }
    }
}

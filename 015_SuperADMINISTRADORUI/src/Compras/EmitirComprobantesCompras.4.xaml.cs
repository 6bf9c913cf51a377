/*
 * Handles the events of the purchase-voucher page: picking a purchase account, branch, currency or
 * account level, F2 key presses that open popups or fetch an exchange rate, and focus-leaving
 * handlers that write typed values back to the current voucher. When the form finishes loading, it
 * runs a chain of asynchronous loads: company data, branches, the shared-catalog check, special
 * options, workers, suppliers and voucher types. Each step starts from the previous step's
 * callback, so it can rely on the selections made before it. A branch change resets the voucher
 * and repeats a shorter form of that chain. Several handlers post AJAX requests and change the
 * current voucher only inside the response callbacks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Ventas;
using SuperADMINISTRADOR.UI.Inventarios;
using SuperADMINISTRADOR.UI.Servicios;
using System.Windows.Controls.DataVisualization.Charting;
using SLVisifire.Charts;
using System.Windows.Controls.DataVisualization;
using Lite.Library.Core;
using Lite.Library.Common;
using Lite.Library.Windows;
using Lite.Library.Plugins.LitePDF;
using Lite.Library.Windows.FileIO;
using SuperADMINISTRADOR.UI.Almacen;
using System.Windows.Interactivity;
using VelleLio.Silverlight.Controls.Core;



namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class EmitirComprobantesCompras : PaginaBase
    {
        #region Eventos datos

        /// <summary>
        /// Copies the chosen purchase account onto the detail rows. This happens only when per-row
        /// accounts are requested and the grid holds more than one row; otherwise the selection
        /// only stays in the combo.
        /// </summary>
        private void cboCuentaCompra_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboCuentaCompra.SelectedId != 0 && cboCuentaCompra.SelectedItem != null)
            {
                string CuentaContable = "";
                string CuentaPresupuestal = "";
                // The accounting and budget accounts are the first and third space-separated
                // tokens of Extra. For example, an Extra of "5101 x 8200" gives "5101" and "8200".
                // An empty or null Extra leaves both as empty strings.
                if (!string.IsNullOrEmpty(((ConsultaGenerica)cboCuentaCompra.SelectedItem).Extra))
                {
                    CuentaContable = ((ConsultaGenerica)cboCuentaCompra.SelectedItem).Extra.Split(' ')[0] + "";
                    CuentaPresupuestal = ((ConsultaGenerica)cboCuentaCompra.SelectedItem).Extra.Split(' ')[2] + "";
                }

                if (_solicitarCuentadeComprasPorRenglon && ((ListaCompraDetalle)gridDetalle.FuenteDatos).Count > 1)
                {
                    ListaCompraDetalle Lcompra = ((ListaCompraDetalle)gridDetalle.FuenteDatos);
                    foreach (var item in Lcompra)
                    {
                        // Each row gets its own new CuentaCompra instance, so changing one row's
                        // account does not touch the others. Clave goes through int.Parse, so text
                        // that is not numeric throws a FormatException.
                        item.CuentadeCompraDetalle = new CuentaCompra()
                        {
                            Id = cboCuentaCompra.SelectedId,
                            Clave = int.Parse(((ConsultaGenerica)cboCuentaCompra.SelectedItem).Clave),
                            Nombre = ((ConsultaGenerica)cboCuentaCompra.SelectedItem).Nombre,
                            CuentaContable = CuentaContable,
                            CuentaContablePresupuesto = CuentaPresupuestal
                        };

                    }
                }
            }
        }

        #endregion

        #region Eventos forma

        /// <summary>
        /// F2 opens the popup of vouchers pending to be supplied, filtered by company, copy branch,
        /// copy voucher type, copy series and supplier. Any combo with no selection (SelectedId 0
        /// or less), or an empty supplier box, is passed as an empty string.
        /// </summary>
        private void txtFolioCopia_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key.Equals(System.Windows.Input.Key.F2))
            { 
                PopupCopiarComprobantePendientePorSurtir p = 
                    new PopupCopiarComprobantePendientePorSurtir(cboEmpresa.SelectedId >0 ? ((ConsultaGenerica)cboEmpresa.SelectedItem).Clave:"",
                                                                 cboSucursalCopia.SelectedId> 0? ((ConsultaGenerica)cboSucursalCopia.SelectedItem).Clave : "",
                                                                 cboComprobanteCopia.SelectedId >0 ? ((ConsultaGenerica)cboComprobanteCopia.SelectedItem).Clave : "",
                                                                 cboSerieCopia.SelectedId>0? ((ConsultaGenerica)cboSerieCopia.SelectedItem).Clave : "",
                                                                 !String.IsNullOrEmpty(txtProveedor.Text)? txtProveedor.Text : "");
                // The popup raises CerroVentana with an object array as sender. Element 1 is taken
                // as the folio to copy, and focus goes back to the copy folio box.
                p.CerroVentana += (s, a) =>
                {
                    object[] obj = (object[])s;
                    txtFolioCopia.Text = obj[1].ToString();
                    
                    
                    txtFolioCopia.Foco(0);
                };
                p.Show();
            }
        }
        /// <summary>
        /// Applies the user's permissions, then runs the full initial load. When _recargaPorId is
        /// set, the load is skipped once and the flag is cleared, so the next completion runs the
        /// load again.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // The F8 button and the mark-as-not-printed button are shown only when the user has
            // VerConfiguracion.
            Pbase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.F8, Principal.PermisosUsuario.VerConfiguracion);
            btnMarcarNoImpreso.Visibility = Principal.PermisosUsuario.VerConfiguracion ? Visibility.Visible : Visibility.Collapsed;
            _modificaListaPrecio = Principal.PermisosUsuario.NoAfectaListaPrecio;
            _noUsarCosto = Principal.PermisosUsuario.NoUsarCosto;
            // The exchange rate box starts disabled; the currency handling below
            // (bloquearTCMoneda) decides whether it opens.
            txtTipoCambio.IsEnabled = false;

            if (!_recargaPorId)
            {
                // The busy indicator stays on through the whole chain and is cleared only in the
                // voucher-types callback at the end.
                busy_emitir_comprobantes_compras.IsBusy = true;
                // With no Principal the company falls back to id 0. The RFC lookup gets an empty
                // callback, so nothing waits for it.
                cboEmpresa.SelectedId = Principal == null ? 0 : Principal.DatosConexion.idEmpresa;
                ObtenerRfcEmpresa(cboEmpresa.SelectedId, (s, a) => { });
                // Branches are filtered to the current company. After they load, the branch from
                // the connection data is selected before the nested steps begin.
                cboSucursal.Recargar(string.Format("entidad.Empresa.Id ={0}", Principal == null ? 0 : Principal.DatosConexion.idEmpresa), (s, a) =>
                                                                                                                {
                                                                                                                	cboSucursal.SelectedId = Principal.DatosConexion.idSucursal;
                    

                                                                                                                    CargarSucursalesCompletas(_filtrarConSucursalesCopia,
                                                                                                                (__s, ___a) =>
                                                                                                                {

                                                                                                                    VerificarComparteCatalogos((_s, _a) =>
                                                                                                                       {
                                                                                                                           BuscarOpcionesEspeciales(true, (_ss, _aa) =>
                                                                                                                            {
                                                                                                                                // When _filtrarListaTrabajador is set, the worker
                                                                                                                                // combo loads only entries marked as workers;
                                                                                                                                // otherwise it loads without a filter.
                                                                                                                                if (_filtrarListaTrabajador)
                                                                                                                                {
                                                                                                                                    comboText1.Recargar("entidad.EsTrabajador=1", null);
                                                                                                                                }
                                                                                                                                else {
                                                                                                                                    comboText1.Recargar("", null);
                                                                                                                                }
                                                                                                                                CargarCatalogoProveedores((_o, _p) =>
                                                                                                                                    {
                                                                                                                                        // Scopes the article column (column 1) to the
                                                                                                                                        // selected company and branch when catalogs are
                                                                                                                                        // loaded. When they are not, the column's entity
                                                                                                                                        // name is cleared instead.
                                                                                                                                        if (!_noCargarCatalogos)
                                                                                                                                        {
                                                                                                                                            gridDetalle.Columnas[1].IdEmpresa = cboEmpresa.SelectedId;
                                                                                                                                            gridDetalle.Columnas[1].IdSucursal = cboSucursal.SelectedId;
                                                                                                                                        }
                                                                                                                                        else
                                                                                                                                        {
                                                                                                                                            gridDetalle.Columnas[1].NombreEntidad = "";
                                                                                                                                        }
                                                                                                                                        
                                                                                                                                        txtFolio.Text = "";
                                                                                                                                        txtProveedor.Text = "";

                                                                                                                                            // Selects the first currency and stores the second
                                                                                                                                            // space-separated token of its Extra in
                                                                                                                                            // _tipoMonedaEoN. bloquearTCMoneda runs again after
                                                                                                                                            // that value is set, so the rate box lock matches
                                                                                                                                            // the new currency type.
                                                                                                                                            cboMoneda.SeleccionarPrimerItem();
                                                                                                                                            bloquearTCMoneda();
                                                                                                                                       
                                                                                                                                            string[] typeDocument = ((ConsultaGenerica)(cboMoneda.SelectedItem)).Extra.Split(' ');
                                                                                                                                            _tipoMonedaEoN = (typeDocument[1]).ToString();
                                                                                                                                            bloquearTCMoneda();

                                                                                                                                        // The trailing 1 is the same mode the branch handler
                                                                                                                                        // passes; the copy-branch handler passes 2.
                                                                                                                                        CargarTiposComprobantes(cboEmpresa.SelectedId , cboSucursal.SelectedId, (ss, aa) =>
                        {
                            busy_emitir_comprobantes_compras.IsBusy = false;
                            HabilitarDesHabilitarControles(((ConsultaGenerica)cboEmpresa.SelectedItem).Nombre);
                            if (_capturaCuentaContable) 
                            {
                                panelCentroCosto.ReiniciarEstructura(cboEmpresa.SelectedId,cboSucursal.SelectedId, (sa, saa) => { }, true, true);
                            }
                            // With exactly one voucher type, that type is selected and processed
                            // at once. Otherwise focus goes to the voucher combo when there is a
                            // single branch, or to the branch combo when there are several.
                            if (cboComprobante.ItemsSource.Count == 1)
                            {
                                cboComprobante.SeleccionarPrimerItem();
                                cboComprobante.SelectedId = cboComprobante.ItemsSource[0].Id;
                                ComprobanteSeleccionado(null);
                            }
                            else if (cboSucursal.ItemsSource.Count == 1)
                            {
                                cboComprobante.Foco(1);
                            }
                            else {
                                cboSucursal.Foco(1);
                            }

                            // Runs only after the selections and focus above, at the end of the
                            // load chain.
                            VerificarSiHayComprobantePendiente();

                        },1);


                                                                                                                                    });
                                                                                                                        });
                                                                                            });
                                                                                        });

                                                                                }, null, "EmpresaVehiculo.Id,SucursalVehiculo.Id,CodigoCatalogoEmpresa.Id,CodigoCatalogoSucursal.Id");



            }
            else
            {
                _recargaPorId = false;
            }
        }
        #endregion

        #region Eventos articulos
        /// <summary>
        /// Sets up the auto-processing control for a new Compra, which is also bound as the
        /// layout's DataContext. The form's controls therefore edit the same object the control
        /// saves. clic_grabar_comprobante runs before each save, and search results go to
        /// ctrlAP_ResultadoBusqueda.
        /// </summary>
        private void InicializarAP()
        {
            //ejemplo de auto procesamiento enviando al obj
            ctrlAP.Entidad = new Compra() { };
            ctrlAP.AntesGrabarEntidad += new EventHandler(clic_grabar_comprobante);
            //objeto de binding
            ((FrameworkElement)LayoutRoot_Fuente).DataContext = ctrlAP.Entidad;
            //para que el auto procesamiento tenga referencia a el busyindicator que uso el mismo se actualice en la forma
            ctrlAP.Busy = busy_emitir_comprobantes_compras;
            //para que la fucion crear entidad usando reflexion cree el tipo de instancia solicitado
            ctrlAP.TipoEntidad = typeof(Compra);
            //para que la funcion convertir json a objeto use e mismo tipo para dezerializar y recibir el objeto fuerte
            ctrlAP.TipoEntidadLista = typeof(ListaCompra);
            //control  para el foco cuando un elemento es seleccionado
            ctrlAP.ControlFoco = "txtProveedor";
            //nombre de la propiedad clave de la entidad, util cuando la llave de la entidad en el controlador no es 'Clave'
            ctrlAP.PropiedadClave = "Folio";
            //solo funciona si es diferente de null. si el T.G. fue sel.para obtener siguiente lo hara independientemente del valor
            ctrlAP.IdAnterior = 0;
            //sub claves para concatenar a una clave principal y buscar siguiente o anterior clave, PASAR NOmBRE DE CONTROL EN VEZ DE PROPIEDAD
            ctrlAP.SubClaves = "cboEmpresa,true|cboSucursal,true|cboComprobante,false|cboSerie,false";
            //evento lanzado cuando el resultado del controlador es la siguiente clave
            ctrlAP.ResultadoClaveSiguiente += (s, a) => { txtProveedor.Focus(); };

            ctrlAP.ResultadoBusqueda += ctrlAP_ResultadoBusqueda;

        }

        #endregion


        /// <summary>
        /// Recomputes the payment due dates after the supplier issue date changes. Nothing happens
        /// when the voucher has no payment list or the list is empty.
        /// </summary>
        private void txtFechaEmisionProv_LostFocus(object sender, RoutedEventArgs e)
        {

            //si el comprobante es de crédito se actualiza la fecha de vencimiento
            if (ComprobanteActual.Pagos != null)
            {   ListaCompraPago LcompraP= ComprobanteActual.Pagos;
                string idCondiciones = "";
                    // Builds a pipe-separated list of the payment condition ids, for example ids 3
                    // and 7 give "3|7" once the trailing pipe is removed below.
                    foreach (CompraPago cp in LcompraP)
                    {
                        idCondiciones = idCondiciones + cp.Condicion.Id + "|";
                    }
                    if (idCondiciones.Length > 0)
                    {
                        idCondiciones = idCondiciones.Substring(0, idCondiciones.Length - 1);
                    }
                    if (!String.IsNullOrEmpty(idCondiciones))
                    {
                        new AjaxRequest()
                        {
                            Uri = "Compras/ObteneridCondiciones",
                            Params = new Dictionary<string, object>()
                                     {
                                         { "idsCondicion", idCondiciones }
                                     },
                            AjaxResponse = (s, a) =>
                                           {
                                               // The reply is split on '|' and matched to the
                                               // payments by position. The server must return one
                                               // day count per payment, in the same order the ids
                                               // were sent.
                                               string[] cd = a.Result.Split('|');
                                               int i = 0;
                                               int dias=0;
                                               DateTime fecVencimiento;
                                               foreach (CompraPago cp in LcompraP)
                                               {
                                                   dias = int.Parse((cd[i]).ToString());
                                                   i++;
                                                   // Payments whose day count is 0 or less keep their
                                                   // current due date.
                                                   if (dias > 0)
                                                   {
                                                       // Uses the supplier's issue date, or the voucher's
                                                       // own issue date when that box is empty. For
                                                       // example, an issue date plus 30 days is the due
                                                       // date 30 days later.
                                                       fecVencimiento = txtFechaEmisionProv.Fecha ?? ComprobanteActual.FechaEmision.Value;
                                                       fecVencimiento = fecVencimiento.AddDays(dias);
                                                       cp.Vencimiento = fecVencimiento;
                                                   }
                                               }

                                               ComprobanteActual.Pagos = LcompraP;
                                           },
                                       }.Request();
                    }
            }
        }

        /// <summary>
        /// Moves the vehicle and driver chosen in the vehicle panel into the header combos.
        /// </summary>
        private void panelVehiculo_aceptarVehiculoCab(object sender, EventArgs e)
        {
            cboVehiculo.SelectedId = panelVehiculo.idVehiculoSeleccionado;
            cboChofer.SelectedId = panelVehiculo.idChoferSeleccionado;
        }

        /// <summary>
        /// On a branch change, reloads the special options, then clears the voucher type, series
        /// and folio and resets the form with LimpiarParaNuevo(false). After that it reloads the
        /// voucher types and, when catalogs are loaded, the article and supplier catalogs for the
        /// new branch.
        /// </summary>
        private void cboSucursal_ElementoSeleccionado(object sender, EventArgs e)
        {
            BuscarOpcionesEspeciales(false, (bss, bas) =>
                {
                    cboComprobante.SelectedId = 0;
                    cboSerie.SelectedItem = null;
                    cboSerie.ItemsSource = null;
                    cboSerie.SelectedId = 0;
                    txtFolio.Text = "";
                    LimpiarParaNuevo(false);
                    VerificarComparteCatalogos((_ss, _aa) =>
                        {
                            // The busy indicator is turned off around the account structure reset
                            // and back on before loading the voucher types. It is cleared again in
                            // whichever branch finishes below.
                            busy_emitir_comprobantes_compras.IsBusy = false;
                            if (_capturaCuentaContable) 
                            {
                                ReiniciarEstructura(cboEmpresa.SelectedId, cboSucursal.SelectedId);
                            }
                            busy_emitir_comprobantes_compras.IsBusy = true;
                             CargarTiposComprobantes(cboEmpresa.SelectedId, cboSucursal.SelectedId, (s, a) =>
                            {
                                if (!_noCargarCatalogos)
                                {
                                    gridDetalle.Columnas[1].IdEmpresa = cboEmpresa.SelectedId;
                                    gridDetalle.Columnas[1].IdSucursal = cboSucursal.SelectedId;
                                    // Sets the article column to the article entity for the new
                                    // company and branch. The catalog is loaded with " and baja is
                                    // null" appended, so only rows without a baja value are
                                    // listed.
                                    gridDetalle.Columnas[1].NombreEntidad = "tblArticulos";
                                    gridDetalle.CargarCatalogoTextoLista(1, (ss, aa) =>
                                            {
                                                CargarCatalogoProveedores((_a, _s) =>
                                                   {
                                                       busy_emitir_comprobantes_compras.IsBusy = false;
                                                       cboComprobante.Foco(1);
                                                       VerificarSiHayComprobantePendiente();

                                                   });



                                            }, " and baja is null");
                                }
                                else
                                {
                                    // Without catalogs, the article column is cleared and the form
                                    // goes straight to the voucher combo and the pending-voucher
                                    // check.
                                    gridDetalle.Columnas[1].NombreEntidad = "";
                                    busy_emitir_comprobantes_compras.IsBusy = false;
                                    cboComprobante.Foco(1);
                                    VerificarSiHayComprobantePendiente();
                                }
                            },1);
                        });
                });
        }

        /// <summary>
        /// Loads the voucher types for the copy section (mode 2), using the copy branch with the
        /// main company, then moves focus to the copy voucher combo.
        /// </summary>
        private void cboSucursalCopia_ElementoSeleccionado(object sender, EventArgs e)
        {
            CargarTiposComprobantes(cboEmpresa.SelectedId, cboSucursalCopia.SelectedId, (s, a) =>
               {
                   cboComprobanteCopia.Foco(0);
               },2);
        }

        private void txtFolioCopia_LostFocus(object sender, RoutedEventArgs e)
        {
                // The copy is attempted every time the copy folio box loses focus, whatever its
                // contents.
                CopiarComprobante();
        }

        private void ctrlNivelCuenta_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (ctrlNivelCuenta.ObtenerIdSeleccionado(true) == 0 )
            {
                if (_capturaCuentaContable) 
                {
                    ctrlNivelCuenta.ObtenerLineaPorId(0, false);
                }
            }
            else {

                        // Fetches the selected accounting account and keeps it in
                        // _cuentaContableCab. esUltimoNivel becomes true only when the account has
                        // no children, meaning it is a last-level account.
                        new AjaxRequest()
                       {
                           Uri = "Contabilidad/ObtenerCuentaContable",
                           Params = new Dictionary<string, object>()
                                     {
                                         {"id", ctrlNivelCuenta.ObtenerIdSeleccionado(true)}
                                     },
                           AjaxResponse = (s, a) =>
                           {
                               _cuentaContableCab = (CuentaContable)JsonManager.ConvertJsonToObject(typeof(CuentaContable),a.Result);                               
                               if (_cuentaContableCab.NumeroHijos == 0)
                               {
                                   esUltimoNivel = true;
                               }
                               else
                               {
                                   esUltimoNivel = false;
                               }
                           }
                       }.Request();
            }

        }

    

       

        #region Eventos generales

        /// <summary>
        /// Keeps the second extra field at index 1 of the voucher's Otros list. With two or more
        /// entries it updates index 1 in place. With none it appends both fields, so the first
        /// field takes index 0. With one entry it appends only the second. With a null list it
        /// creates a new list holding both.
        /// </summary>
        private void txtOtro2_OnControlAdelante(object sender, EventArgs e)
        {
            if (ComprobanteActual.Otros != null)
            {
                if ((ComprobanteActual.Otros.Count()) > 1)
                {
                    ComprobanteActual.Otros[1].Valor = txtOtro2.Text;
                    ComprobanteActual.Otros[1].Etiqueta = txtEtiquetaOtro2.Text;

                }
                else if ((ComprobanteActual.Otros.Count()) == 0)
                {

                    CompraOtro otro1 = new CompraOtro()
                    {
                        Valor = txtOtro1.Text,
                        Etiqueta = txtEtiquetaOtro1.Text
                    };

                    CompraOtro otro2 = new CompraOtro()
                    {
                        Valor = txtOtro2.Text,
                        Etiqueta = txtEtiquetaOtro2.Text
                    };

                    ComprobanteActual.Otros.Add(otro1);
                    ComprobanteActual.Otros.Add(otro2);
                }
                else if ((ComprobanteActual.Otros.Count()) == 1)
                {

                    CompraOtro otro2 = new CompraOtro()
                    {
                        Valor = txtOtro2.Text,
                        Etiqueta = txtEtiquetaOtro2.Text
                    };
                    ComprobanteActual.Otros.Add(otro2);


                }

            }
            else
            {


                CompraOtro otro1 = new CompraOtro()
                {
                    Valor = txtOtro1.Text,
                    Etiqueta = txtEtiquetaOtro1.Text
                };

                CompraOtro otro2 = new CompraOtro()
                {
                    Valor = txtOtro2.Text,
                    Etiqueta = txtEtiquetaOtro2.Text
                };


                ComprobanteActual.Otros = new ListaCompraOtro();
                ComprobanteActual.Otros.Add(otro1);
                ComprobanteActual.Otros.Add(otro2);


            }

        }

        /// <summary>
        /// Keeps the first extra field at index 0 of Otros. It updates that entry when the list has
        /// one, appends it to an empty list, and creates a new one-entry list when Otros is null.
        /// </summary>
        private void txtOtro1_OnControlAdelante(object sender, EventArgs e)
        {
            if (ComprobanteActual.Otros != null)
            {
                if ((ComprobanteActual.Otros.Count()) > 0)
                {
                    ComprobanteActual.Otros[0].Valor = txtOtro1.Text;
                    ComprobanteActual.Otros[0].Etiqueta = txtEtiquetaOtro1.Text;
                }
                else
                {
                    ComprobanteActual.Otros.Add(
                        new CompraOtro() 
                        {
                            Valor = txtOtro1.Text,
                            Etiqueta = txtEtiquetaOtro1.Text
                        }
                        );
                }

            }
            else
            {


                CompraOtro otro1 = new CompraOtro()
                {
                    Valor = txtOtro1.Text,
                    Etiqueta = txtEtiquetaOtro1.Text
                };


                ComprobanteActual.Otros = new ListaCompraOtro();
                ComprobanteActual.Otros.Add(otro1);



            }
        }

        /// <summary>
        /// Moving back from the reference box goes to the credit note box; moving forward goes to
        /// the detail grid.
        /// </summary>
        private void txtReferencia_OnControlAtras(object sender, EventArgs e)
        {
            txtNotaCredito.Foco(1);

        }

        private void txtReferencia_OnControlAdelante(object sender, EventArgs e)
        {            
            EnviarFocoGridDetalle();
        }

        private void lblVerPendiente_Hipervinculo_onClick(object sender, EventArgs e)
        {
           // Opens the credit note popup for the current voucher with its flag set to true, and
           // returns focus to the supplier box when the popup closes.
           PopupComprasNotaCredito ppNC = new PopupComprasNotaCredito (ComprobanteActual, true);
           ppNC.CerroVentana  += new EventHandler((s,a)=>
               {
                    txtProveedor.Foco(0);
               });
            ppNC.Show();
        }

        private void lblImprimierSegFormato_Hipervinculo_onClick(object sender, EventArgs e)
        {


            // Prints the current voucher through ImprimirComprobante with a fixed set of
            // arguments; what each flag does is decided inside that method.
            ImprimirComprobante(false, null, true, false, false, "", true);
        }


        private void txtTipoCambio_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            // F2 requests the exchange rate for the year, month and day of the issue date and
            // writes the result into the box. The cast requires an issue date; a null date throws
            // InvalidOperationException.
            if (e.Key.Equals(System.Windows.Input.Key.F2))
            {
                DateTime dt = new DateTime();
                dt = (DateTime)txtFechaEmision.Fecha;


                SuperADMINISTRADOR.UI.Servicios.ServiciosTiposCambio.ObtenerTipoCambioBANXICO((s, a) =>
                {
                    txtTipoCambio.Text = s.ToString();
                },  dt.Year, dt.Month, dt.Day);
            }
        }

        private void txtTipoCambio_LostFocus(object sender, RoutedEventArgs e)
        {
            // Nothing is saved when _noGuardarTipoCambio is set or the box is disabled. An empty
            // box becomes "0.00" before anything else runs.
            if (!_noGuardarTipoCambio )
            {
                if (txtTipoCambio.IsEnabled)
                {
                    if (string.IsNullOrEmpty(txtTipoCambio.Text))
                    {
                        txtTipoCambio.Text = "0.00";
                    }



                    // The rate is posted as the automatic exchange rate (tipo 2) only when the
                    // selected company's name equals that literal. No response handler is set, so
                    // the reply is ignored.
                    if (cboEmpresa.SelectedItem.Nombre == "EMPRESA EJEMPLO")
                    {
                        #region Actualiza tc en configuración

                        new AjaxRequest()
                        {
                            Uri = "Ventas/GuardarTipoCambioAutomatico",
                            Params = new Dictionary<string, object>()
                                       {   
                                           {"fecha", txtFechaEmision.Text},
                                           {"idMoneda", cboMoneda.SelectedId  },
                                           {"tipoCambioVenta", txtTipoCambio.Text},
                                           {"tipo", 2}
                                       }

                        }.Request();
                        #endregion
                    }
                }
            }
        }

        private void cboMoneda_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Currency changes are ignored until there is an issue date. The date is sent as eight
            // digits: year, then two-digit month and day.
            if (txtFechaEmision.Fecha != null )
            {
                _tipoMonedaEoN = ((ConsultaGenerica)cboMoneda.SelectedItem).Extra.Split(' ')[1];
                ObtenerTipoCambio(txtFechaEmision.Fecha.Value.ToString("yyyyMMdd"), cboMoneda.SelectedId);
                bloquearTCMoneda();
            }
        }

        private void txtPorcientoIVA_LostFocus(object sender, RoutedEventArgs e)
        {
            decimal porcIva = 0;

                    // Text that does not parse, or a rate of 0, leaves everything unchanged
                    // because porcIva stays 0.
                    decimal.TryParse(txtPorcientoIVA.Text, out porcIva);
                    if (porcIva != 0)
                    {
                        // The new rate is stored for the series. Taxes are reprocessed from row 0
                        // and the subtotals redrawn, but only when the grid holds more than one
                        // row.
                        _tasaIvaSerie = decimal.Parse(txtPorcientoIVA.Text);
                        if (gridDetalle.FuenteDatos != null)
                        {

                            if (((ListaCompraDetalle)gridDetalle.FuenteDatos).Count > 1)
                            {
                                ProcesarTodosImpuestos(0, (a, s) =>
                                     {
                                         ColocarSubtotales(false);
                                     });
                            }
                        }
                    
                    }
        }

        #endregion

        private void cboPaqueteria_OnControlAdelante(object sender, EventArgs e)
        {
            // Only for voucher type id 3, leaving the parcel-service combo starts editing column 1
            // of the grid and moves focus into the grid.
            if (((Compra)ctrlAP.Entidad).TipoComprobanteCompra.Id == 3)
            {
                gridDetalle.IniciarEdicion(1);
                EnviarFocoGridDetalle();
            }
        }
    
    
    }
}

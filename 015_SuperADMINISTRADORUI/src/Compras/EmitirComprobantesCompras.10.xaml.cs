/*
 * Handles the events that drive purchase voucher capture on this page: typing the first "other"
 * value, choosing a company, loading a found purchase and choosing a voucher type. Choosing a
 * company clears the dependent combos and reloads branches. The branch reload's callback then
 * fills the copy-branch list, may auto-select the branch and resets the cost-center panel. Loading
 * a found purchase binds ctrlAP.Entidad as the form's DataContext, sets visibility of the cancel
 * and mark-supplied controls, then reloads series and applies the saved series, copy data, status
 * and subtotals once they arrive. Choosing a voucher type parses space-separated flags from the
 * selected item's Extra and Extra2 into page fields, shows or hides vehicle controls and finally
 * configures the order form and reloads series.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Resources;
using Microsoft.Maps.MapControl.Common;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using System.Linq;
using SuperADMINISTRADOR.UI.Base;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.RecepcionVehiculos;
using VelleLio.Silverlight.Base.Snap;
using System.Windows.Controls.Navigation;
using System.Windows.Browser;
using VelleLio.Silverlight.Controls.EditorHTML;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class EmitirComprobantesCompras : PaginaBase
    {
        /// <summary>
        /// Keeps txtOtro1's text in the first entry of ComprobanteActual.Otros when focus leaves,
        /// creating the entry or the whole list if missing, so repeated edits overwrite index 0
        /// instead of adding entries.
        /// </summary>
        private void txtOtro1_LostFocus(object sender, RoutedEventArgs e)
        {
            if (ComprobanteActual.Otros != null)
            {
                // An existing first entry is overwritten; an empty list receives one new entry
                // holding the text.
                if (ComprobanteActual.Otros.Count() > 0)
                    ComprobanteActual.Otros[0].Valor = txtOtro1.Text;
                else
                {
                    CompraOtro otroAdd = new CompraOtro() { Valor = txtOtro1.Text };
                    ComprobanteActual.Otros.Add(otroAdd);
                }
            }
            else
            {
                // With no list at all, a new ListaCompraOtro is created holding only this value.
                CompraOtro otroAdd = new CompraOtro() { Valor = txtOtro1.Text };
                ComprobanteActual.Otros = new ListaCompraOtro();
                ComprobanteActual.Otros.Add(otroAdd);
            }
        }

        /// <summary>
        /// Runs only for a positive SelectedId; a zero selection leaves branch, voucher, series and
        /// folio untouched.
        /// </summary>
        private void cboEmpresa_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboEmpresa.SelectedId > 0)
            {
                // One empty list instance serves as source for the branch, voucher and series
                // combos, so all three start blank until reloaded.
                ListaConsultaGenerica limpiar = new ListaConsultaGenerica();
                cboSucursal.ItemsSource = limpiar;
                cboSucursal.Text = "";
                cboComprobante.ItemsSource = limpiar;
                cboComprobante.Text = "";
                cboSerie.ItemsSource = limpiar;
                cboSerie.Text = "";
                txtFolio.Text = "";

                // The copy-branch list is set to null here and rebuilt by
                // CargarSucursalesCompletas inside the branch reload callback.
                cboSucursalCopia.ItemsSource = null;

                cboEmpresa.CancelarNavegacion = true;

                // The RFC request gets an empty callback; nothing below waits for it, so it may
                // finish before or after the branch reload.
                ObtenerRfcEmpresa(cboEmpresa.SelectedId, (s, a) => { });

                // Branches are filtered by company, e.g. company 7 gives "entidad.Empresa.Id = 7",
                // and the last argument lists extra fields to fetch. Everything in the lambda runs
                // only after the branches have arrived.
                cboSucursal.Recargar(string.Format("entidad.Empresa.Id = {0}", cboEmpresa.SelectedId), (s, a) =>
                {
                    // Built here rather than earlier because the non-server path clones
                    // cboSucursal's items, which exist only after this reload.
                    CargarSucursalesCompletas(_filtrarConSucursalesCopia);


                    cboSucursal.Foco();
                    // A single branch is selected automatically; with several, the user must pick
                    // one.
                    if (cboSucursal.NumeroRegistros == 1)
                    {
                        int idsuc = ((ListaConsultaGenerica)cboSucursal.ItemsSource)[0].Id;
                        cboSucursal.SelectedId = idsuc;
                    }

                    if (_capturaCuentaContable)
                    {
                        // Uses the branch selected at this moment, which is the auto-selected one
                        // when only one exists.
                        panelCentroCosto.ReiniciarEstructura(cboEmpresa.SelectedId, cboSucursal.SelectedId, (sa, saa) => { });
                    }
                    VerificarComparteCatalogos();
                }, null, "EmpresaVehiculo.Id,SucursalVehiculo.Id,CodigoCatalogoEmpresa.Id,CodigoCatalogoSucursal.Id");
            }
        }

        /// <summary>
        /// Fills cboSucursalCopia either from a server request or from a copy of cboSucursal's
        /// items. The optional callback fires after the list is assigned in both paths, later in
        /// the server path since it waits for the response.
        /// </summary>
        private void CargarSucursalesCompletas(string sucursales = "", EventHandler callback = null)
        {
            if (_nofiltrarSucursalCopiaXPermiso)
            {
                // The sucursales string is sent as given together with the selected company id.
                new AjaxRequest
                {
                    Uri = "Ventas/CargarSucursalesCompletas",
                    Params = new Dictionary<string, object>()
                    {
                        { "idEmpresa", cboEmpresa.SelectedId },
                        { "sucursales", sucursales }
                    },
                    AjaxResponse = (s, a) =>
                    {
                        // The callback is invoked only after the deserialized list is assigned, so
                        // callers can read cboSucursalCopia safely inside it.
                        ListaConsultaGenerica listaSucursales = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), a.Result);
                        cboSucursalCopia.ItemsSource = listaSucursales;
                        if (callback != null)
                            callback(null, new EventArgs());
                    }
                }.Request();
            }
            else
            {
                // Serializing to JSON and back gives the copy combo its own list object, so adding
                // MATRIZ below does not add it to cboSucursal's items.
                cboSucursalCopia.ItemsSource = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), 
                    JsonManager.ConvertObjectToJSON(((ListaConsultaGenerica)cboSucursal.ItemsSource)));

                // Looks for an item with Id 1; only when none is found is an entry with Id 1,
                // Clave "001" and Nombre "MATRIZ" appended. For example, branches with ids 3 and 5
                // become 3, 5, 1, while a list already holding id 1 stays as it is.
                bool agregarMatriz = true;
                for (int i = 0; i < ((ListaConsultaGenerica)cboSucursalCopia.ItemsSource).Count; i++)
                {
                    if (((ListaConsultaGenerica)cboSucursalCopia.ItemsSource)[i].Id == 1)
                    {
                        agregarMatriz = false;
                    }
                }
                if (agregarMatriz)
                {
                    ((ListaConsultaGenerica)cboSucursalCopia.ItemsSource).Add(
                        new ConsultaGenerica
                        {
                            Id = 1,
                            Clave = "001",
                            Nombre = "MATRIZ",
                            ClaveNombre = "001 MATRIZ "
                        });

                }

                if (callback != null)
                    callback(null, new EventArgs());
            }
        }

        /// <summary>
        /// Runs when the search control returns an entity; ctrlAP.Entidad is cast to Compra
        /// throughout, so it must be a Compra.
        /// </summary>
        private void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            // Binding the entity as DataContext makes it the voucher shown and edited by the form
            // fields.
            LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
            panelCentroCosto.controlNivelCentroCostoctr = new ctrlNivel();
            if (_capturaCuentaContable)
            {
                ctrlNivelCuenta.ObtenerLineaPorId(((Compra)ctrlAP.Entidad).IdCuentaContable, false);
            }
            // Resets per-purchase state left from the previously shown voucher before applying the
            // new one.
            FechaDiasAnteriores = null;
            this.HabilitarLinkPagos(true);
            desmarcarPrecioCantidad();

            _sel = null;
            
                // Id 0 marks an unsaved purchase; cancel labels, supplier key, mark-supplied
                // button and buyer are set only for saved ones.
                if (((Compra)ctrlAP.Entidad).Id != 0)
                {
                    if (((Compra)ctrlAP.Entidad).FechaCancelacion != null)
                    {
                        txtMensajeCancelado.Visibility = Visibility.Visible;
                        txtMotivoCancelacion.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        txtMensajeCancelado.Visibility = Visibility.Collapsed;
                        txtMotivoCancelacion.Visibility = Visibility.Collapsed;
                    }

                    if (((Compra)ctrlAP.Entidad).Proveedor != null)
                        _claveProveedor = ((Compra)ctrlAP.Entidad).Proveedor.Clave;

                    // The button starts collapsed and is shown only for status id 2 or 3 with a
                    // voucher type key of 1, 2, 10 or 12.
                    btnMarcarSurtida.Visibility = Visibility.Collapsed;
                    if (((Compra)ctrlAP.Entidad).EstatusCompras != null)
                    {
                        if (((Compra)ctrlAP.Entidad).EstatusCompras.Id == 3 ||
                            ((Compra)ctrlAP.Entidad).EstatusCompras.Id == 2)
                        {
                            if (((Compra)ctrlAP.Entidad).TipoComprobanteCompra.Tipo.Clave == 1 ||
                                ((Compra)ctrlAP.Entidad).TipoComprobanteCompra.Tipo.Clave == 2 ||
                                ((Compra)ctrlAP.Entidad).TipoComprobanteCompra.Tipo.Clave == 10 ||
                                ((Compra)ctrlAP.Entidad).TipoComprobanteCompra.Tipo.Clave == 12 ||
                                ((Compra)ctrlAP.Entidad).TipoComprobanteCompra.Tipo.Clave.Equals(10))
                            {
                                btnMarcarSurtida.Visibility = Visibility.Visible;
                            }
                        }
                    }

                    if (Principal != null)
                    {
                        // The buyer combo is set to the logged-in user's id from the connection
                        // data.
                        cboComprador.SelectedId = Principal._datosConexion.idUsuario;
                    }
                }

                this.MostrarOcultarTextoCancelado(((Compra)ctrlAP.Entidad));
                this.MostrarOcultarTextoImpreso(((Compra)ctrlAP.Entidad));

                if (((Compra)ctrlAP.Entidad).Proveedor != null)
                {
                    this.MostrarOcultarCheckIncluirIVA(((Compra)ctrlAP.Entidad).Proveedor.Rfc);

                    lblNombreProveedor.Text = ((Compra)ctrlAP.Entidad).Proveedor.Nombre;
                }

                _folioActual = ((Compra)ctrlAP.Entidad).Folio;

                // ConfigurarOrdenCompra runs only when the voucher type carries a Tipo.
                if (((Compra)ctrlAP.Entidad).TipoComprobanteCompra.Tipo != null)
                {
                    ConfigurarOrdenCompra(((Compra)ctrlAP.Entidad).TipoComprobanteCompra.Tipo.Clave);
                }

                
                // The grid is bound to the entity's own Detalle collection, so grid edits act on
                // the bound purchase.
                gridDetalle.FuenteDatos = ((Compra)ctrlAP.Entidad).Detalle;
                this.CambiarImagenAnexarXML((((Compra)(this.LayoutRoot_Fuente.DataContext))).TieneXML);
                gridDetalle.IsEnabled = true;
                if(((Compra)ctrlAP.Entidad).HoraCancelacion != null)
                    txtHoraCancelacion.Text = ((Compra)ctrlAP.Entidad).HoraCancelacion.Value.ToString("HH:mm:ss");

                if (_capturaCuentaContable)
                {
                    panelCentroCosto.ReiniciarEstructura(cboEmpresa.SelectedId, cboSucursal.SelectedId, (sa, saa) => { });
                }


                // vamos a agregar los ids de compras detalles 
                _idsComprasDetalles = "";
                // Builds a comma list of detail ids, e.g. ids 10, 11 and 12 give "10,11,12" once
                // the trailing comma is cut; an empty detail list leaves "".
                foreach (CompraDetalle item in ((Compra)ctrlAP.Entidad).Detalle)
                {
                    _idsComprasDetalles += item.Id.ToString() + ",";
                }
                if (_idsComprasDetalles.Length > 0)
                    _idsComprasDetalles = _idsComprasDetalles.Substring(0, _idsComprasDetalles.Count() - 1);
                // Series are filtered by the purchase's company, branch and voucher type. The
                // saved series, copy voucher, status, subtotals and copy folio are applied in the
                // callback because selecting the series needs the reloaded list.
                cboSerie.Recargar(string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1} and entidad.TipoComprobante.Id={2}", ((Compra)ctrlAP.Entidad).Empresa.Id, ((Compra)ctrlAP.Entidad).Sucursal.Id, ((Compra)ctrlAP.Entidad).TipoComprobanteCompra.Id),
                (s, a) =>
                {
                    this.HabilitarBotonVistaPrevia();
                    // Selects by Clave matching the purchase's saved Serie before
                    // BuscarInformacionSerie runs.
                    cboSerie.SelectByProperty("Clave", ((Compra)ctrlAP.Entidad).Serie, true);
                    BuscarInformacionSerie();
                    
                    cboSerieCopia.SelectByProperty("Clave", ((Compra)ctrlAP.Entidad).SerieDocumentoCopia, true);
                    // Set to 0 when the purchase has no copy voucher type, so the previous
                    // purchase's choice does not remain.
                    if (((Compra)ctrlAP.Entidad).TipoComprobanteCompraCopia != null)
                        cboComprobanteCopia.SelectedId = ((Compra)ctrlAP.Entidad).TipoComprobanteCompraCopia.Id;
                    else
                        cboComprobanteCopia.SelectedId = 0;

                    ColocarEstatusOrdenCompra(((Compra)ctrlAP.Entidad));
                    ColocarSubtotales();

                    this.MostrarGridOtrosCargos();
                    // The copy folio is written only when greater than zero.
                    if (((Compra)ctrlAP.Entidad).FolioDocumentoCopia > 0)
                        txtFolioCopia.Text = ((Compra)ctrlAP.Entidad).FolioDocumentoCopia.ToString();

                }, null, "0");
            
        }


        private void cboComprobante_ElementoSeleccionado(object sender, EventArgs e)
        {
            ComprobanteSeleccionado();
        }

        /// <summary>
        /// Reconfigures the form for the chosen voucher type, and does nothing unless
        /// EsCombinacionValida returns true. The optional callback runs at the end, before the
        /// asynchronous reloads started here have finished.
        /// </summary>
        private void ComprobanteSeleccionado(EventHandler callback = null)
        {
            if (EsCombinacionValida())
            {
                // When the text differs from the previous value, a new Compra holding only
                // company, branch and voucher type replaces the bound data, discarding the detail
                // lines. A null previous value keeps the current data.
                if (cboComprobante.ValorAnterior != null &&
                    cboComprobante.ValorAnterior.ToString() != cboComprobante.Text)
                {
                    Compra cpc = new Compra() { Empresa = new EmpresaDTO() { Id = cboEmpresa.SelectedId }, Sucursal = new SucursalDTO() { Id = cboSucursal.SelectedId }, TipoComprobanteCompra = new TipoComprobanteCompraDTO() { Id = cboComprobante.SelectedId } };
                    LayoutRoot_Fuente.DataContext = cpc;
                    gridDetalle.FuenteDatos = cpc.Detalle;
                    this.CambiarImagenAnexarXML((((Compra)(this.LayoutRoot_Fuente.DataContext))).TieneXML);
                    ColocarSubtotales();
                }


                if (cboComprobante.SelectedItem != null)
                {
                    string clavecomprobante = ((ConsultaGenerica)cboComprobante.SelectedItem).Clave;
                    string titulo = ((ConsultaGenerica)cboComprobante.SelectedItem).Nombre;

                    TabItem pestaña = (TabItem)Principal.tabPanelPrincipal.SelectedItem;

                    lblAutorizarComprobante.Visibility = Visibility.Collapsed;
                    // The setting is a comma list of voucher keys; the label shows when the
                    // selected key equals any entry, e.g. "A,B" with key "B".
                    if (!string.IsNullOrEmpty(_tiposdeComprobantesAutorizar))
                    {
                        for (int i = 0; i < _tiposdeComprobantesAutorizar.Split(',').Count(); i++)
                        {
                            if (_tiposdeComprobantesAutorizar.Split(',')[i] == clavecomprobante)
                            {
                                lblAutorizarComprobante.Visibility = Visibility.Visible;
                            }
                        }
                    }
                    // Updates the first TextBlock in the tab header. Text before " [" is kept and
                    // " [title]" appended, so switching types replaces the bracketed title instead
                    // of stacking, e.g. "Compras [X]" becomes "Compras [Y]".
                    Grid encabezado = (Grid)pestaña.Header;
                    IList<DependencyObject> encabezadoComponentes = VelleLio.Silverlight.Base.Tools.ObtenerHijos(encabezado);
                    if (encabezadoComponentes != null)
                    {
                        foreach (DependencyObject item in encabezadoComponentes)
                        {
                            if (item.GetType().Equals(typeof(TextBlock)))
                            {
                                TextBlock tbcompo = (TextBlock)item;
                                if (tbcompo != null)
                                {
                                    string tx = tbcompo.Text;
                                    if (tbcompo.Text.IndexOf('[') != -1)
                                        tx = tbcompo.Text.Substring(0, tbcompo.Text.IndexOf('[') - 1);
                                    tbcompo.Text = tx + string.Format(" [{0}]", titulo);
                                    break;
                                }
                            }
                        }
                    }
                }

                SeleccionarCuentaInventarioConfigurada();

                // Extra and Extra2 are split on single spaces and read by position. Extra needs at
                // least six parts and Extra2 at least four, and the boolean positions must hold
                // "True" or "False", or parsing throws.
                string extra = ((ConsultaGenerica)cboComprobante.SelectedItem).Extra;
                string extra2 = ((ConsultaGenerica)cboComprobante.SelectedItem).Extra2;

                string[] ex = extra.Split(' ');
                string[] ex2 = extra2.Split(' ');
                
                // The first Extra2 flag is applied only when non-empty; otherwise
                // _compAfectaListaPrecio keeps its previous value.
                if (ex2.Length > 0 && !string.IsNullOrEmpty(ex2[0].ToString()))
                {
                    _compAfectaListaPrecio = bool.Parse(ex2[0].ToString());
                }

                _tipodetipoComprobante = int.Parse(ex[1].ToString());
                _datosVehiculosObligatorio = bool.Parse(ex2[1].ToString());
                _comprobantesCopiar = ex2[2].ToString();
                _tiposAsignadosPorTCCompra = ex2[3].ToString();
                _origenDestinoObligatorio = bool.Parse(ex[3].ToString());

                // Type 50 sets the folio box's focus message to "Folio Nota de Crédito"; any other
                // type clears it.
                if (_tipodetipoComprobante == 50)
                {
                    txtFacturaProveedor.MensajeFoco = "Folio Nota de Crédito";
                }
                else
                {
                    txtFacturaProveedor.MensajeFoco = "";
                }

                _modificaSoloUsuarioElabora = bool.Parse(ex[4].ToString());
                _copiarUsuarioFechaAutoriza = bool.Parse(ex[5].ToString());

                // The destination branch combo is reloaded only for types 1 and 2.
                if (_tipodetipoComprobante == 1 || _tipodetipoComprobante == 2)
                {
                    RecargarComboSucursalDestino((_sss, _aaa) => { });
                }


                // For types 2, 12, 13, 35, 36 and 95 the vehicle and driver combos are reloaded
                // for the current company and branch. The vehicle controls are shown with movement
                // type 1, and the consignee box is hidden only for type 2. Other types hide
                // vehicle, driver, odometer and movement type, and set the movement type to 0.
                if (_tipodetipoComprobante == 2 ||
                    _tipodetipoComprobante == 12 ||
                    _tipodetipoComprobante == 35 ||
                    _tipodetipoComprobante == 95 ||
                    _tipodetipoComprobante == 36 ||
                    _tipodetipoComprobante == 13)
                {
                    cboVehiculo.Recargar(string.Format("entidad.Empresa.Id = {0} and entidad.Sucursal.Id = {1}", cboEmpresa.SelectedId, cboSucursal.SelectedId), (aa, ss) =>
                    {
                        // Shares the loaded vehicle items with the vehicle panel's combo; the
                        // driver reload does the same for its panel combo.
                        panelVehiculo.cboVehiculoCab.ItemsSource = cboVehiculo.ItemsSource;

                    }, null, "Chofer.Id,Odometro,CapacidadCombustible,BloquearSiHayValeAbierto");

                    cboChofer.Recargar(string.Format("entidad.Empresa.Id = {0} and entidad.Sucursal.Id = {1}", cboEmpresa.SelectedId, cboSucursal.SelectedId), (aa, ss) =>
                    {
                        panelVehiculo.cboChoferCab.ItemsSource = cboChofer.ItemsSource;
                    }, null, "0");

                    cboVehiculo.Visibility = Visibility.Visible;
                    chkActualizarMatenimiento.Visibility = Visibility.Visible;
                    cboChofer.Visibility = Visibility.Visible;
                    txtMarcador.Visibility = Visibility.Visible;
                    txtLitrosAproxActual.Visibility = Visibility.Visible;
                    cboTipoMov.Visibility = Visibility.Visible;
                    txtFechaSalidaVeh.Visibility = Visibility.Visible;
                    txtFechaEstimadaEntrega.Visibility = Visibility.Visible;

                    cboTipoMov.SelectedId = 1;
                    if (_tipodetipoComprobante == 2)
                    {
                        txtConsignadoA.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        txtConsignadoA.Visibility = Visibility.Visible;    
                    }
                }
                else
                {
                    cboVehiculo.Visibility = Visibility.Collapsed;
                    cboChofer.Visibility = Visibility.Collapsed;
                    txtMarcador.Visibility = Visibility.Collapsed;
                    cboTipoMov.Visibility = Visibility.Collapsed;

                    txtConsignadoA.Visibility = Visibility.Visible;
                        
                    cboTipoMov.SelectedId = 0;
                }

                cboComprobante.CancelarNavegacion = true;

                // Movement types are limited to the keys assigned to this voucher type, e.g. "3,4"
                // gives "entidad.Clave in(3,4)".
                if (!string.IsNullOrEmpty(_tiposAsignadosPorTCCompra))
                {
                    cboTipoMov.Recargar(string.Format("entidad.Clave in({0})", _tiposAsignadosPorTCCompra), (s, a) => { }, null, "Categoria.Id,Categoria.Clave,Tipo.Clave");
                }

                // Series loading waits for ConfigurarOrdenCompra's callback, so it runs after the
                // order form is configured.
                this.ConfigurarOrdenCompra(_tipodetipoComprobante,(ss,aa)=>{ 
                    
                    this.CargarSeries((_sss, _aaa) => { }, 0, 0, 0);
                
                });

                // The callback receives a new object as sender and runs without waiting for the
                // reloads above.
                if (callback != null)
                    callback(new object(), new EventArgs());


                

            }
        }
    }
}

/*
 * A commission record page that groups purchase-to-sale relations and lists pending sale vouchers
 * for a company, branch and date range. Each relation (detail) holds a list of articles. The
 * constructor wires the two grids, the cascading company/branch/key combos and the capture control
 * ctrlAP. Search and save results all pass through ResultadoBusqueda, which binds the entity,
 * refreshes the totals and requests the pending vouchers. Adding or editing a relation through a
 * CompraVentaDetalle window updates the detail grid, recomputes totals, marks the toolbar as
 * modified and reloads the pending list. Server calls use AjaxRequest and raise busy_compra_venta
 * while they are pending.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Linq;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Auxiliar;
using System.Windows.Media.Animation;

namespace SuperADMINISTRADOR.UI.Ventas.Comisiones.CompraVenta
{
    public partial class CompraVenta : PaginaBase
    {
        //Properties
        private ComisionCompraVenta ComisionActual
        {
            // The current commission lives in LayoutRoot_Fuente.DataContext, so bindings under
            // that root follow it. The cast throws if the DataContext holds any other type.
            get { return (ComisionCompraVenta)(LayoutRoot_Fuente.DataContext); }
            set { LayoutRoot_Fuente.DataContext = value; }
        }

        private PaginaBase PaginaBase
        {
            // Walks up the tree on every access to find the enclosing PaginaBase. It can be null,
            // which is why the Loaded handler checks it.
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }

        //Variables
        private bool _loaded = false;
        /// <summary>
        /// Supplies DatosConexion, whose company and branch ids preselect the combos once the form
        /// completes.
        /// </summary>
        private Principal _principal;
        /// <summary>
        /// Set while the ObtenerComisiones request is pending, so repeated clicks are ignored until
        /// the response clears it.
        /// </summary>
        private bool _imprimiendo;

        public CompraVenta(Principal principal)
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(CompraVenta_Loaded);
            this._loaded = false;
            this._principal = principal;
            this._imprimiendo = false;
            InicializarAP();
            // Both grids get their entity and list types plus an empty source before anything
            // reads them through ObtenerListaDatos.
            gridDetalle.TipoEntidadCaptura = typeof(ComisionCompraVentaDetalle);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaComisionCompraVentaDetalle);
            gridDetalle.FuenteDatos = new ListaComisionCompraVentaDetalle();
            gridDetalle.RenglonClic +=new EventHandler(gridDetalle_RenglonClic);

            this.gridCompVentas.TipoEntidadCaptura = typeof(ComisionCompraVentaComprobante);
            this.gridCompVentas.TipoEntidadCapturaLista = typeof(ListaComisionCompraVentaComprobante);
            this.gridCompVentas.FuenteDatos = new ListaComisionCompraVentaComprobante();
            this.gridCompVentas.RenglonClic += new EventHandler(gridCompVentas_RenglonClic);
            // The hyperlink sender is an object array whose first element is the row index. The
            // row is selected first so ItemSeleccionado returns that voucher.
            this.gridCompVentas.HipervinculoCeldaClic += (s, a) =>
            {
                int idx = (int)((object[])s)[0];
                this.gridCompVentas.SeleccionarRenglon(idx);
                ComisionCompraVentaComprobante _com = (ComisionCompraVentaComprobante)this.gridCompVentas.ItemSeleccionado;
                this.CambiarComisionDetalle(_com.IdComisionCompraVentaDetalle);
            };

            this.lnkAgregarRelacion.Hipervinculo_onClick += (s, a) =>
            {
                // A new relation starts with an empty article list, an empty series and folio 0,
                // unlike the voucher-row path, which prefills series and folio.
                CompraVentaDetalle _ventana = new CompraVentaDetalle(this.cboEmpresas.SelectedId, this.cboSucursales.SelectedId, new ListaComisionCompraVentaDetalleArticulo(), "",0);
                _ventana.Click_Aceptar += (ss, aa) =>
                {
                    ListaComisionCompraVentaDetalle _detalle = this.gridDetalle.ObtenerListaDatos();
                    ComisionCompraVentaDetalle _item = new ComisionCompraVentaDetalle();
                    _item.Detalle = (ListaComisionCompraVentaDetalleArticulo)ss;
                    _detalle.Add(_item);
                    gridDetalle.FuenteDatos = _detalle;
                    Sumar();
                    PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                    this.ObtenerComprobantesPendientes();
                };
                _ventana.Show();
            };

            this.cboEmpresas.ElementoSeleccionado += (s, a) =>
            {
                // Cascade: choosing a company reloads its branches, then focuses the branch combo
                // once the reload calls back.
                this.RecargarSucursal(cboEmpresas.SelectedId,(ss,aa)=>{
                     this.cboSucursales.Foco(100);
                });
            };

            this.cboSucursales.ElementoSeleccionado += (s, a) =>
            {
                // Choosing a branch reloads the keys filtered by both company and branch, then
                // focuses the key combo.
                this.RecargarClave(this.cboEmpresas.SelectedId, this.cboSucursales.SelectedId, (ss, aa) =>
                {
                    this.cboClave.Foco(100);
                });
            };

            ComisionActual = new ComisionCompraVenta();
            // Leaving either date box refreshes the pending vouchers.
            // ObtenerComprobantesPendientes returns early until both dates hold values.
            txtFechaInicio.LostFocus += (s,a) => { this.ObtenerComprobantesPendientes(); };
            txtFechaFin.LostFocus += (s, a) => { this.ObtenerComprobantesPendientes(); };

            // The press is marked handled so it does not bubble further. The action runs on
            // release.
            btnObtenerComisiones.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            btnObtenerComisiones.MouseLeftButtonUp += (s, a) => { this.ObtenerComisiones(); };
            // Starts from a new entity with Id 0, so ResultadoBusqueda applies the new-record
            // defaults.
            ResultadoBusqueda(new ComisionCompraVenta());
        }

        //Methods
        void CompraVenta_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire more than once, so the subscriptions below are attached only the
            // first time. Sumar runs on every load.
            if (!this._loaded)
            {
                if (PaginaBase != null)
                {
                    // After the form completes, the setup runs in order: select the session
                    // company, reload branches, select the session branch, then reload keys. Each
                    // step waits for the previous reload's callback, because the selections depend
                    // on the reloaded lists.
                    PaginaBase.RequestManager.FormComplete += (s, a) =>
                    {
                        busy_compra_venta.IsBusy = true;
                        cboEmpresas.SelectedId = this._principal.DatosConexion.idEmpresa;
                        this.RecargarSucursal(this._principal.DatosConexion.idEmpresa, (ss,sa)=>{
                            cboSucursales.SelectedId = this._principal.DatosConexion.idSucursal;

                            this.RecargarClave(this._principal.DatosConexion.idEmpresa, this._principal.DatosConexion.idSucursal, (cs, ca) =>
                            {
                                busy_compra_venta.IsBusy = false;
                                // If keys exist, the list is opened for picking. Otherwise the key
                                // defaults to "1".
                                if (cboClave.ListaItems.Count > 0)
                                {
                                    cboClave.MostrarLista();
                                }
                                else
                                {
                                    cboClave.Text = "1";
                                }
                                cboClave.Foco(100);
                            });
                        });
                        
                    };
                    // Both the page's print event and the toolbar's print button route to
                    // Imprimir.
                    PaginaBase.btnImprimir_onClick += (s, a) => { Imprimir(); };
                    PaginaBase.ObtenerBarraBotones().btnImprimir_onClick += (s, a) => { Imprimir(); };
                    PaginaBase.AyudaPagina = "Ayuda02-06-14Ventas-RelacionComprasVentas.htm";
                }
                this._loaded = true;
            }
            this.Sumar();
        }

        void gridDetalle_RenglonClic(object sender, EventArgs e)
        {
            // Acts only when the sender converts to 2; other values do nothing.
            if (Convert.ToInt32(sender) == 2)
            {
                ComisionCompraVentaDetalle _item = (ComisionCompraVentaDetalle)this.gridDetalle.ItemSeleccionado;
                // A JSON round trip deep-copies the articles, so edits in the window do not touch
                // _item.Detalle unless Aceptar is pressed.
                ListaComisionCompraVentaDetalleArticulo _artActual = (ListaComisionCompraVentaDetalleArticulo)JsonManager.ConvertJsonToObject(typeof(ListaComisionCompraVentaDetalleArticulo), JsonManager.ConvertObjectToJSON(_item.Detalle));
                CompraVentaDetalle _ventana = new CompraVentaDetalle(this.cboEmpresas.SelectedId, this.cboSucursales.SelectedId, _artActual, "",0);
                _ventana.Click_Aceptar += (ss, aa) =>
                {
                    _item.Detalle = (ListaComisionCompraVentaDetalleArticulo)ss;
                    // The item is changed in place rather than replacing the source, so the grid
                    // is re-initialised to show the new values.
                    gridDetalle.IniciarGrid();
                    Sumar();
                    PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                    this.ObtenerComprobantesPendientes();
                };
                _ventana.Show();
            }
        }

        void gridCompVentas_RenglonClic(object sender, EventArgs e)
        {
            if (Convert.ToInt32(sender) == 2)
            {
                CompraVentaDetalle _ventana = null;
                ComisionCompraVentaComprobante _com = (ComisionCompraVentaComprobante)this.gridCompVentas.ItemSeleccionado;

                // A voucher already linked to a relation (IdComisionCompraVentaDetalle > 0) is not
                // added again. The user is asked whether to move it, and only Si calls
                // CambiarComisionDetalle; No and Cancelar do nothing.
                if (_com.IdComisionCompraVentaDetalle > 0)
                {
                    String _mensaje = "Esta Factura ya esta registrada en la comision \"" + _com.ComisionCompraVentaNombre + "\", ¿Desea Incluirla en esta comision?";
                    CajaAlerta.Mostrar(_mensaje,
                       enumTipoAlerta.Pregunta,
                       enumTipoSecuenciaBotones.Si_No_Cancelar,
                       (s, a) =>
                       {
                           if ((enumTipoBotonAlerta)s == enumTipoBotonAlerta.Si)
                           {
                               this.CambiarComisionDetalle(_com.IdComisionCompraVentaDetalle);
                           }
                       });
                }
                else
                { 
                    // An unlinked voucher opens the relation window prefilled with its series and
                    // folio. Accepting appends a new detail exactly as the add-relation link does.
                    _ventana = new CompraVentaDetalle(this.cboEmpresas.SelectedId, this.cboSucursales.SelectedId, new ListaComisionCompraVentaDetalleArticulo(), _com.Serie, _com.Folio);
                    _ventana.Click_Aceptar += (ss, aa) =>
                    {
                        ListaComisionCompraVentaDetalle _detalle = this.gridDetalle.ObtenerListaDatos();
                        ComisionCompraVentaDetalle _item = new ComisionCompraVentaDetalle();
                        _item.Detalle = (ListaComisionCompraVentaDetalleArticulo)ss;
                        _detalle.Add(_item);
                        gridDetalle.FuenteDatos = _detalle;
                        Sumar();
                        PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                        this.ObtenerComprobantesPendientes();
                    };
                    _ventana.Show();
                }
            }
        }

        private void InicializarAP()
        {
            // Configures ctrlAP with the entity types, the control to focus, and the key property
            // and combo it uses to look records up.
            ctrlAP.Busy = busy_compra_venta;
            ctrlAP.TipoEntidad = typeof(ComisionCompraVenta);
            ctrlAP.TipoEntidadLista = typeof(ListaComisionCompraVenta);
            ctrlAP.ControlFoco = "txtNombre";
            ctrlAP.PropiedadClave = "Clave";
            ctrlAP.ControlClave = "cboClave";
            ctrlAP.ResultadoClaveSiguiente += (s, a) => { this.txtNombre.Focus(); };
            ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);
            // Subscribed with an empty handler, so generic search results cause no action here.
            ctrlAP.ResultadoObtenerBusquedaGenerica += new EventHandler((s, a) => { });
            ctrlAP.AntesGrabarEntidad += new EventHandler(ctrlAP_AntesGrabarEntidad);
            ctrlAP.DespuesGrabarEntidad += new EventHandler(ctrlAP_DespuesGrabarEntidad);
        }

        /// <summary>
        /// Runs before saving. With no relations, it only shows an alert and refocuses the name, so
        /// nothing is saved. Otherwise it copies the grid list into the entity and saves it.
        /// </summary>
        void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            ListaComisionCompraVentaDetalle _detalle = this.gridDetalle.ObtenerListaDatos();
            if (_detalle.Count == 0)
            {
                CajaAlerta.Mostrar("Debe Indiar al Menos una Relación de Compra y Venta.", enumTipoAlerta.Informacion,
                       enumTipoSecuenciaBotones.Sin_Botones,
                       (s, a) =>
                       {
                           this.txtNombre.Foco();
                       });
            }
            else
            {
                ((ComisionCompraVenta)ctrlAP.Entidad).Detalle = _detalle;
                this.ctrlAP.EjecutarGrabar();
            }
        }

        void ctrlAP_DespuesGrabarEntidad(object sender, EventArgs e)
        {
            // The sender is the saved entity, which is re-bound so its stored Id and details show.
            this.ResultadoBusqueda((ComisionCompraVenta)sender);
        }

        void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
           
            this.ResultadoBusqueda((ComisionCompraVenta)ctrlAP.Entidad);
        }

        /// <summary>
        /// Id 0 marks a new record. It gets key 1 if unset, takes company and branch from the
        /// combos, and the key combo shows "1" when blank or "0".
        /// </summary>
        private void ResultadoBusqueda(ComisionCompraVenta comision)
        {
            if (comision.Id == 0)
            {
                if (comision.Clave == 0)
                {
                    comision.Clave = 1;
                }
                comision.Empresa = new EmpresaDTO() { Id = cboEmpresas.SelectedId };
                comision.Sucursal = new SucursalDTO() { Id = cboSucursales.SelectedId };
                if (cboClave.Text == "" || cboClave.Text == "0")
                {
                    cboClave.Text = "1";
                }
            }

            this.ComisionActual = comision;
            gridDetalle.FuenteDatos = ComisionActual.Detalle;
            Sumar();
            this.ObtenerComprobantesPendientes();

            // ctrlAP.Entidad is set after the pending request is sent. Its response filters by
            // ComisionActual.Id, which is already set above.
            ctrlAP.Entidad = comision;
            // For a record with relations, a second request with an empty id list fetches the
            // period's vouchers to detect cancelled sales.
            if (ComisionActual.Detalle.Count > 0)
            {
                Int32 _idEmpresa = cboEmpresas.SelectedId;
                Int32 _idSucursal = cboSucursales.SelectedId;
                // Dates are sent as eight-digit yyyyMMdd strings, the same format
                // ObtenerComprobantesPendientes uses.
                String _fechaInicio = txtFechaInicio.Fecha.Value.ToString("yyyyMMdd");
                String _fechaFin = txtFechaFin.Fecha.Value.ToString("yyyyMMdd");
                String _ids = "";

                this.ObtenerFacturasPendientesIncluirRelacion(_idEmpresa, _idSucursal, _fechaInicio, _fechaFin, _ids, (ss, aa) =>
                {
                    ListaComisionCompraVentaComprobante _comprobantes = (ListaComisionCompraVentaComprobante)ss;
                    //Se busca por los comprobantes ya facturados, puede que en este periodo ya fueron cancelados por lo que hay que marcar como canceladas las relaciones donde sus comprobantes ya se cancelaron
                    ListaComisionCompraVentaDetalle _ldetCot = this.gridDetalle.ObtenerListaDatos();

                    // An article whose ComprobanteVentaId is above 0 but missing from the response
                    // marks its relation "Cancelada". The break stops at the first such article.
                    // Example: articles 10 and 0 with a response holding {12} give Cancelada; a
                    // response holding {10, 12} leaves it unchanged.
                    foreach (ComisionCompraVentaDetalle _ccdC in _ldetCot)
                    {
                        foreach (ComisionCompraVentaDetalleArticulo _art in _ccdC.Detalle)
                        {
                            if (_art.ComprobanteVentaId > 0)
                            {
                                if (_comprobantes.Where(f => f.IdComprobante == _art.ComprobanteVentaId).Count() == 0)
                                {
                                    _ccdC.Estado = "Cancelada";
                                    break;
                                }
                            }
                        }
                    }
                    // Reassigning the source makes the grid show the updated Estado values.
                    gridDetalle.FuenteDatos = _ldetCot;
                });
                    
            }
        }

        private void CambiarComisionDetalle(Int64 idDetalleAnterior)
        {
            // Moving a voucher reloads the entity from the server, so the move is refused while
            // the toolbar reports unsaved changes.
            if(this.PaginaBase.ObtenerBarraBotones().EsGuardar)
            {
                CajaAlerta.Mostrar("Primero debe guardar sus cambios o los perdera.", enumTipoAlerta.Advertencia,
                           enumTipoSecuenciaBotones.Sin_Botones);
                return;
            }
            // Sends the voucher's current detail id and this commission's Id. The response clears
            // busy and reloads this commission by Id through ctrlAP.
            AjaxRequest _ajax = new AjaxRequest()
            {
                Uri = "Ventas/CambiarComisionDetalle",
                Params = new Dictionary<String, Object>() { { "idDetalleAnterior", idDetalleAnterior }, { "idNuevo", ComisionActual.Id} },
                AjaxResponse = (ss, sa) =>
                {
                    this.busy_compra_venta.IsBusy = false;
                    ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.Codigo, 0, "", null, null, ComisionActual.Id);
                }
            };
            _ajax.Request();
            this.busy_compra_venta.IsBusy = true;
        }


        private void Imprimir()
        {
            // Printing needs a saved record, because CompraVentaImpresion is built from the stored
            // Id.
            if (ComisionActual.Id == 0)
            {
                CajaAlerta.Mostrar("Primero debe Guardar!", enumTipoAlerta.Advertencia,
                           enumTipoSecuenciaBotones.Sin_Botones);
                return;
            }
            CompraVentaImpresion _imp = new CompraVentaImpresion(ComisionActual.Id);
            _imp.Show();
        }

        private void ObtenerComisiones()
        {
            // While a previous request is pending, the click is ignored. The flag is set after
            // sending and cleared in the response.
            if (!this._imprimiendo)
            {
                if (ComisionActual.Id == 0)
                {
                    CajaAlerta.Mostrar("Primero debe Guardar!", enumTipoAlerta.Advertencia,
                               enumTipoSecuenciaBotones.Sin_Botones);
                    return;
                }
                AjaxRequest _ajax = new AjaxRequest()
                {
                    Uri = "Ventas/ObtenerComisiones",
                    Params = new Dictionary<string, object>() { { "id", this.ComisionActual.Id } },
                    AjaxResponse = (s, a) =>
                    {
                        this._imprimiendo = false;
                        // The response content is not read; it only opens the report viewer.
                        Tools.AbrirVisualizadorReporte(true);
                    }
                };
                _ajax.Request();
                this._imprimiendo = true;
            }
        }

        //Totales
        private void Sumar()
        {
            // Sums three totals over all relations and formats each as "#,##0.00". For example,
            // sales of 1234.5 and 100 show "1,334.50", and an empty grid shows "0.00".
            ListaComisionCompraVentaDetalle _detalle = this.gridDetalle.ObtenerListaDatos();
            this.lblTotalVentas.Text = _detalle.Select(f=>f.TotalVentas).Sum().ToString("#,##0.00");
            this.lblTotalCompras.Text = _detalle.Select(f => f.TotalCompras).Sum().ToString("#,##0.00");
            this.lblTotalUtilidad.Text = _detalle.Select(f => f.TotalUtilidad).Sum().ToString("#,##0.00");
        }


        private void RecargarSucursal(Int32 idEmpresa, EventHandler callback = null)
        {
            // The filter is a text expression. Company 3 gives "entidad.Empresa.Id=3". The
            // callback gets a null sender and exists so callers can chain focus or selection after
            // the reload.
            cboSucursales.Recargar("entidad.Empresa.Id=" + idEmpresa, (s, a) =>
            {
                if (callback != null) { callback(null, new EventArgs()); }
            }, null);
        }

        private void RecargarClave(Int32 idEmpresa, Int32 idSucursal, EventHandler callback = null)
        {
            // For company 3 and branch 7 the filter is "entidad.Empresa.Id=3 and
            // entidad.Sucursal.Id=7".
            cboClave.Recargar(String.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1}", idEmpresa, idSucursal), (s, a) =>
            {
                if (callback != null) { callback(null, new EventArgs()); }
            }, null);
        }

        private void ObtenerComprobantesPendientes()
        {
            // Without company, branch and both dates it returns silently, leaving the voucher grid
            // unchanged.
            if (this.cboEmpresas.SelectedId == 0) { return; }
            if (this.cboSucursales.SelectedId == 0) { return; }
            if (!txtFechaInicio.Fecha.HasValue) { return; }
            if (!txtFechaFin.Fecha.HasValue) { return; }
            List<long> _idsCom = new List<long>();
            String _ids = "";

            // Collects every article's ComprobanteVentaId across all relations, zeros and repeats
            // included. For example, ids 15, 0 and 22 join as "15,0,22", and with no articles the
            // string stays empty.
            ListaComisionCompraVentaDetalle _detalle = this.gridDetalle.ObtenerListaDatos();
            foreach (ComisionCompraVentaDetalle _articulo1 in _detalle)
            {
                foreach (ComisionCompraVentaDetalleArticulo _articulo2 in _articulo1.Detalle)
                {
                    _idsCom.Add(_articulo2.ComprobanteVentaId);
                }
            }

            if (_idsCom.Count > 0)
            {
                _ids = String.Join(",", _idsCom.ToArray());
            }

            this.ObtenerFacturasPendientesIncluirRelacion(this.cboEmpresas.SelectedId, 
                this.cboSucursales.SelectedId, this.txtFechaInicio.Fecha.Value.ToString("yyyyMMdd"), 
                this.txtFechaFin.Fecha.Value.ToString("yyyyMMdd"), 
                _ids, (ss, aa) =>
                {
                    ListaComisionCompraVentaComprobante _comprobantes = (ListaComisionCompraVentaComprobante)ss;

                    // For a saved commission, vouchers already linked to one of its own relations
                    // are dropped. Vouchers linked to other commissions stay, so
                    // gridCompVentas_RenglonClic can offer to move them.
                    if (this.ComisionActual.Id > 0)
                    {
                        List<ComisionCompraVentaComprobante> _comD = _comprobantes.Where(f => f.IdComisionCompraVentaDetalle > 0 && f.ComisionCompraVentaId == this.ComisionActual.Id).ToList();
                        foreach (ComisionCompraVentaComprobante _comp in _comD)
                        {
                            _comprobantes.Remove(_comp);
                        }
                    }

                    this.gridCompVentas.FuenteDatos = _comprobantes;
                    // The count uses "#,##0", so 1500 vouchers show "1,500".
                    this.lblTotalComprobantesPendientes.Text = String.Format("Total de Comprobantes Pendientes: {0}.", _comprobantes.Count.ToString("#,##0"));
                });
        }

        /// <summary>
        /// Shared by the pending list and by the cancellation check. It sends the five parameters
        /// and raises busy.
        /// </summary>
        private void ObtenerFacturasPendientesIncluirRelacion(Int32 idEmpresa, Int32 idSucursal, String fechaInicio, String fechaFin,String ids,EventHandler callback)
        {
            AjaxRequest _ajax = new AjaxRequest()
            {
                Uri = "Ventas/ObtenerFacturasPendientesIncluirRelacion",
                Params = new Dictionary<string, object>() 
                {
                    {"idEmpresa",idEmpresa}, 
                    {"idSucursal",idSucursal}, 
                    {"fechaInicio",fechaInicio}, 
                    {"fechaFin",fechaFin},
                    {"ids",ids}
                },
                AjaxResponse = (s,a) =>
                {
                    this.busy_compra_venta.IsBusy = false;
                    // Busy is cleared first. The JSON result is then deserialized into a voucher
                    // list and passed to the callback as its sender.
                    ListaComisionCompraVentaComprobante _comprobantesD = (ListaComisionCompraVentaComprobante)JsonManager.ConvertJsonToObject(typeof(ListaComisionCompraVentaComprobante), a.Result);
                    callback(_comprobantesD, new EventArgs());
                }
            };
            _ajax.Request();
            this.busy_compra_venta.IsBusy = true;
        }

    }
}

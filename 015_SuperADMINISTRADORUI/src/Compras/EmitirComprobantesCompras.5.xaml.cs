/*
 * Event handlers for a purchase voucher page: field focus flow, catalog popups, checks on the
 * emission date, reloading of the account and cost-center level structures, and copying other
 * purchase vouchers into the current one. The copy path starts at the hyperlink, opens
 * PopupCopiarComprobantes behind the _abrio guard, and on an accepted close hands the chosen
 * purchases to AgruparComprobantes. AgruparComprobantes stamps origin data on every detail line,
 * optionally merges lines by article and loads the grid and ComprobanteActual.Detalle. It then
 * either recalculates taxes through ProcesarTodosImpuestos or keeps the copied ones, before
 * subtotals and default payments are set. The remaining handlers mark a saved voucher as not
 * printed, add or remove IVA on the detail, show pending vouchers and look up supplier invoice
 * data when fields lose focus.
 */
using System;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.UI.Compras;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Servicios;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using VelleLio.SuperCALCULADORA;
using System.Linq;
using System.Windows;
using System.Collections.Generic;
using Lite.Library;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Variables;
using System.Windows.Input;
using VelleLio.Silverlight.Controls.Documentos;
using Eco = VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.EditorHTML;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class EmitirComprobantesCompras : PaginaBase
    {
        /// <summary>
        /// Moves focus forward from the sale-price percentage field: to the account level control
        /// when it is both enabled and visible, otherwise to the detail grid; the return keeps the
        /// grid from also taking focus.
        /// </summary>
        private void txtPorcPrecioVenta_OnControlAdelante(object sender, EventArgs e)
        {

            if (ctrlNivelCuenta.IsEnabled && ctrlNivelCuenta.Visibility == System.Windows.Visibility.Visible)
            {
                ctrlNivelCuenta.Foco();
                return;
            }

            EnviarFocoGridDetalle();
        }

        private void lblOrigenDestino_Hipervinculo_onClick(object sender, System.EventArgs e)
        {
            // Opens the generic catalog for OrigenDestino bound to cboOrigenDestino, so a change
            // made there can be reflected in the combo.
            ServiciosCatalogoGenerico.MostrarCatalogo(typeof(OrigenDestino), cboOrigenDestino);
        }

        private void cboPaqueteria_Hipervinculo_onClick(object sender, System.EventArgs e)
        {
            // Builds a generic catalog editor bound to cboPaqueteria and configures icon, titles,
            // sort field, entity types and columns; Show is called only after all of this is set.
            ctrlCatalogoGenerico ctrlCatalogo = new ctrlCatalogoGenerico(this.cboPaqueteria);
            ctrlCatalogo.Icono = new Image() { Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/iconPaqueteria.png", UriKind.RelativeOrAbsolute)) };
            ctrlCatalogo.Titulo = "Paquetería (Altas, Bajas, Cambios, Consulta y/o Impresión)";
            ctrlCatalogo.CampoOrdenar = "Clave";
            ctrlCatalogo.Width = 660;
            ctrlCatalogo.EtiquetaClave = "Paquetería";
            ctrlCatalogo.EtiquetaTotales = "Paquetería";
            ctrlCatalogo.TituloReporte = "Paquetería";

            ctrlCatalogo.TipoEntidad = typeof(Paqueteria);
            ctrlCatalogo.TipoEntidadLista = typeof(ListaPaqueteria);
            // Clave is a unique integer of up to 3 digits and is not required; Nombre is required,
            // unique and up to 50 characters; NombreCorto is unique and up to 20 characters.
            ctrlCatalogo.Columnas = new ListaColumnaGrid() {
                new ColumnaGrid { TextoAyuda = "Paquetería (1-999).", PropiedadMapeo = "Clave", Unico = true, TipoEditor = enumTipoEditor.CajaTexto, Encabezado = "Clave", EsObligatorio = false, Longitud = 3, TipoDato = enumTipoDato.Entero },
                new ColumnaGrid { TextoAyuda = "Nombre de la Paquetería (50 caracteres). Ejemplos: Paquetería y carga del pacifico.", PropiedadMapeo = "Nombre", TextoObligatorio = "Debe de indicar el nombre.", Unico = true, TipoEditor = enumTipoEditor.CajaTexto, Encabezado = "Nombre", EsObligatorio = true, Longitud = 50, TipoDato = enumTipoDato.Texto, Width = 320 },
                new ColumnaGrid { TextoAyuda = "Nombre corto de la Paquetería (20 caracteres). Ejemplos: P.C.P.", PropiedadMapeo = "NombreCorto", Unico = true, TipoEditor = enumTipoEditor.CajaTexto, Encabezado = "Nombre Corto", Longitud = 20, TipoDato = enumTipoDato.Texto, Width = 170 },

            };
            ctrlCatalogo.Show();
        }

        /// <summary>
        /// Empty text skips every check; otherwise FechaDiasAnteriores takes the typed date before
        /// any rule runs.
        /// </summary>
        private void txtFechaEmision_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtFechaEmision.Text))
            {
                FechaDiasAnteriores = DateTime.Parse(txtFechaEmision.Text);
                
                if (_noPermitirFechaMayorActual)
                {
                    // Today's date from ToShortDateString parses to midnight, so a typed date
                    // equal to today passes both this check and the earlier-date one. The reset to
                    // DateTime.Now, which includes the current time, happens only when the alert
                    // is accepted.
                    if (DateTime.Parse(txtFechaEmision.Text) > DateTime.Parse(DateTime.Now.ToShortDateString()))
                    {
                        CajaAlerta.Mostrar("La fecha de emisión no puede ser mayor a la fecha actual",
                              enumTipoAlerta.Advertencia,
                                 enumTipoSecuenciaBotones.Aceptar,
                                    delegate(object aaa, EventArgs eee)
                                    {
                                        FechaDiasAnteriores = txtFechaEmision.Fecha = DateTime.Now;
                                    });
                    }
                }
                if (this._FechaEmisionNoMenorActual)
                {
                    // Unlike the later-date rule, here the date is reset to now before the alert
                    // is shown, and accepting the alert returns focus to the date field.
                    if (DateTime.Parse(txtFechaEmision.Text) < DateTime.Parse(DateTime.Now.ToShortDateString()))
                    {
                        FechaDiasAnteriores = txtFechaEmision.Fecha = DateTime.Now;
                        
                        CajaAlerta.Mostrar("La fecha de emisión no puede ser menor a la fecha actual",
                                    enumTipoAlerta.Advertencia,
                                       enumTipoSecuenciaBotones.Aceptar,
                                          delegate(object aaa, EventArgs eee)
                                          {
                                              txtFechaEmision.Foco();
                                          });
                    }
                }
            }
        }

        /// <summary>
        /// Marks the account level control to reload, gives it company and branch, and filters by
        /// both. For example, idEmpresa 2 and idSucursal 5 give "Empresa.Id=2 and Sucursal.Id=5".
        /// The optional callback runs, with a null sender, once the control's reload reports
        /// completion.
        /// </summary>
        public void ReiniciarEstructura(int idEmpresa, int idSucursal, EventHandler _callBack = null)
        {
            
            ctrlNivelCuenta.RecargarNiveles = true;
            ctrlNivelCuenta.IdEmpresa = idEmpresa;
            ctrlNivelCuenta.IdSucursal = idSucursal;
            ctrlNivelCuenta.Filtro = string.Format("Empresa.Id={0} and Sucursal.Id={1}", idEmpresa, idSucursal);
            ctrlNivelCuenta.ReiniciarEstructura(new EventHandler(delegate(object s, EventArgs a)
            {
                if (_callBack != null)
                    _callBack(null, new EventArgs());
            }));            
        }

        /// <summary>
        /// Reloads the cost-center level structure and relays its completion to the optional
        /// callback with a null sender.
        /// </summary>
        public void ReiniciarEstructuraCentroCosto(int idEmpresa, int idSucursal, EventHandler _callBack = null)
        {
            ctrlNivelCentroCosto.RecargarNiveles = true;
            ctrlNivelCentroCosto.ReiniciarEstructura(new EventHandler(delegate(object s, EventArgs a)
            {
                if (_callBack != null)
                    _callBack(null, new EventArgs());
            }));            
        }

        private void lblCopiarComprobantes_Hipervinculo_onClick(object sender, System.EventArgs e)
        {
            AbrirVentanaCopiarComprobantes();
        }
        
        /// <summary>
        /// _abrio stops a second popup from opening while one is shown. It is cleared in the
        /// popup's close handler, or immediately when EsCombinacionValida fails, so the link works
        /// again afterwards.
        /// </summary>
        private void AbrirVentanaCopiarComprobantes()
        {
            if (_abrio)
                return;

            _abrio = true;
            if (this.EsCombinacionValida())
            {
                string prov = string.Empty;

                // For type 23 or 24 the popup's header shows the branch key and name from
                // cboSucursal; for any other type it shows the supplier key and name.
                if (ObtenerTipoDeTipoComprobanteSeleccionado() == 23 || ObtenerTipoDeTipoComprobanteSeleccionado() == 24)
                {
                    prov = string.Format("{0} - {1}", cboSucursal.Text, ((dynamic)cboSucursal.SelectedItem).Nombre);
                }
                else
                {
                    prov = string.Format("{0} - {1}", txtProveedor.Text, lblNombreProveedor.Text);
                }

                // Current copy state is read here and passed to the popup: already copied ids,
                // pending vouchers to copy, capture and same-branch rules, and the voucher class.
                var idsCopiados = ComprobanteActual.IdsComprobantesCopiados;
                var comprobantesCopiar = this._comprobantesCopiar;
                bool permiteCapturaRegistrosCopiarPolD = this._noPermitirCapturaRegistros;
                bool diversoscompsMismaSucursal = this._DiversosComprasMismaSucursalComprobanteCopiado;
                var cE = this._DiversosComprasTCcopiadosMismaSucursal;
                int tClaseTCcopiados = this._tipodetipoComprobante; // para  saber que módulo o proceso copio: compras, viaticos,dyp
                PopupCopiarComprobantes win = new PopupCopiarComprobantes(prov, Principal._datosConexion.idUsuario, cboSucursal.SelectedId, _idProveedor, cboEmpresa.SelectedId, _copiarCompVariosProv, false,idsCopiados, comprobantesCopiar, permiteCapturaRegistrosCopiarPolD, diversoscompsMismaSucursal, cE, tClaseTCcopiados);
                // The popup reports through the sender as an object array: [0] whether it was
                // accepted, [1] the selected ListaCompra and [2] whether to group lines by
                // article. Grid editing is ended before the detail is replaced, and the button bar
                // is switched to modified state.
                win.CerroVentana += new EventHandler(delegate(object s, EventArgs a)
                {
                    _abrio = false;
                    if ((bool)((object[])s)[0])
                    {
                        this.gridDetalle.TerminarEdicion(false);
                        ListaCompra compras = (ListaCompra)((object[])s)[1];
                        _agruparArticulosDetallesCopiados = (bool)((object[])s)[2];
                        this.Pbase.ObtenerBarraBotones().ModificarBarra(true);
                        AgruparComprobantes(compras);
                    }
                });
                win.Show();
            }
            else
                _abrio = false;
        }

        /// <summary>
        /// Reads the selected item's Extra text, splits it on spaces and parses the second token;
        /// for example, "X 23" gives 23. With no selection or a single token the result is 0.
        /// </summary>
        public int ObtenerTipoDeTipoComprobanteSeleccionado()
        {
            ConsultaGenerica comprobanteSeleccionado = (ConsultaGenerica)cboComprobante.SelectedItem;

            if (comprobanteSeleccionado != null)
                if (comprobanteSeleccionado.Extra.Split(' ').Count() > 1)
                    return int.Parse(comprobanteSeleccionado.Extra.Split(' ')[1]);

            return 0;
        }

        /// <summary>
        /// Builds one detail list from every line of the given purchases and optionally merges
        /// lines by article. It records the copied voucher ids, loads the grid and
        /// ComprobanteActual.Detalle, then sets totals and default payments, with taxes
        /// recalculated or kept as copied.
        /// </summary>
        public void AgruparComprobantes(ListaCompra compras)
        {
            var lc = new List<CompraDetalle>();
            string tmpComprobantes = "";
            // The id list is reset on each call, while _clavesCopiadas below is appended to
            // without a reset, so its keys accumulate across calls.
            this._idMarcarComoCopiado = "";
            
         foreach (var c in compras)
         {

             // Ids are joined with a trailing comma, so purchases 7 and 9 give "7,9,", which is
             // trimmed to "7,9" further down.
             this._idMarcarComoCopiado += c.Id + ",";

             this._clavesCopiadas += c.Serie + c.Folio + ", ";

             foreach (var d in c.Detalle)
             {
                 d.EmpresaCompraOrigen = c.Empresa;
                 d.SucursalCompraOrigen = c.Sucursal;
                 d.TipoComprobanteCompraOrigen = c.TipoComprobanteCompra;
                 d.SerieOrigen = c.Serie;
                 d.FolioOrigen = c.Folio;
                 // Each copied line starts with its pending quantity as Cantidad1, keeps its
                 // source detail id in IdDetalleSolComp, and gets status 1 with an empty reason.
                 d.Cantidad1 = d.CantidadPendiente;
                 d.IdDetalleSolComp = d.Id;
                 d.EstatusSolicitudCompra = 1;
                 d.MotivoEstatusSolicitudCompra = "";
                 if (c.TipoComprobanteCompra.SeUsaraParaValeCombustible)
                 {
                     // For voucher types used as fuel vouchers, the line description gets the
                     // vehicle and driver keys and names (when present) plus the source serie and
                     // folio.
                     d.Descripcion += (c.Vehiculo != null ? "Vehículo: " + c.Vehiculo.Clave + " " + c.Vehiculo.Nombre : " ") + (c.Chofer != null ? "  Chofer: " + c.Chofer.Clave + " " + c.Chofer.Nombre + "  " : "") + " " + c.Serie + c.Folio;
                 }

                 lc.Add(d);
             }

         }
         if (_agruparArticulosDetallesCopiados)
         {
             // Sorting by article id puts equal articles next to each other, so one pass can merge
             // them. indant marks the head of the current run; each following line with the same
             // article adds its quantity, IVA and taxes into the head. For example, articles A, A,
             // B with quantities 2, 3, 1 become A with 5 and B with 1. The head objects themselves
             // are changed.
             lc = lc.OrderBy(d => d.Articulo.Id).ToList();
             var compders = lc;
             var detalleAgrupado = new List<CompraDetalle>();
             var indant = 0;
             for (int indcompi = 1; indcompi < compders.Count; indcompi++)
             {
                 if (compders[indant].Articulo.Id == compders[indcompi].Articulo.Id)
                 {
                     compders[indant].Cantidad1 += compders[indcompi].Cantidad1;
                     compders[indant].CantidadPendiente = compders[indant].Cantidad1;
                     // The merged line takes the cost of the latest line merged into it, and
                     // Subtotal is recomputed as total quantity times that cost.
                     compders[indant].Costo = compders[indcompi].Costo;
                     compders[indant].Iva += compders[indcompi].Iva;
                     compders[indant].Subtotal = compders[indant].Cantidad1 * compders[indant].Costo;
                     // Taxes are combined by position in the Impuestos list; the importe of a tax
                     // of type "G" is also added to the head's Iva before Total is recomputed.
                     for (int imp = 0; imp< compders[indcompi].Impuestos.Count; imp++)
                     {
                         compders[indant].Impuestos[imp].Base += compders[indcompi].Impuestos[imp].Base;
                         compders[indant].Impuestos[imp].Importe += compders[indcompi].Impuestos[imp].Importe;
                         if (compders[indcompi].Impuestos[imp].Tipo == "G")
                         {
                             compders[indant].Iva += compders[indcompi].Impuestos[imp].Importe;
                         }
                     }
                     compders[indant].Total = compders[indant].Subtotal + compders[indant].Iva;
                 }
                 else
                 {
                     detalleAgrupado.Add(compders[indant]);
                     indant = indcompi;
                 }
                 // The run in progress when the loop reaches the last element is added here,
                 // because no later article change would add it.
                 if (indcompi + 1 == compders.Count)
                 {
                     detalleAgrupado.Add(compders[indant]);
                 }
             }
             // With a single line the loop body never runs, so that line is added directly; an
             // empty list yields an empty result.
             if (compders.Count == 1)
                 detalleAgrupado.Add(compders[0]);
             lc = detalleAgrupado;
         }

                 // The trailing comma is dropped and the id list is stored on the current voucher.
                 if(!string.IsNullOrEmpty(this._idMarcarComoCopiado))
                 {   this._idMarcarComoCopiado = this._idMarcarComoCopiado.Substring(0, this._idMarcarComoCopiado.Length-1); //Quita la Coma que sobra
                     this.ComprobanteActual.IdsComprobantesCopiados = this._idMarcarComoCopiado;
                 }

                if(!string.IsNullOrEmpty(tmpComprobantes) && !string.IsNullOrEmpty(this._clavesCopiadas))
                {
                         this._clavesCopiadas = this._clavesCopiadas.Substring(0, this._clavesCopiadas.Length-2);
                         this._clavesCopiadas = tmpComprobantes + @": " + this._clavesCopiadas;
                }

                // Grid and voucher each get their own ListaCompraDetalle over the same line
                // objects; the voucher's copy is then re-sorted by Partida, while the grid keeps
                // the merged order.
                gridDetalle.FuenteDatos = ConvertirDetalle(lc);
                CambiarImagenAnexarXML(((SuperADMINISTRADOR.UI.Core.Compra)LayoutRoot_Fuente.DataContext).TieneXML);
                ComprobanteActual.Detalle = ConvertirDetalle(lc);

                ComprobanteActual.Detalle = ConvertirDetalle(ComprobanteActual.Detalle.OrderBy(P=>P.Partida).Cast<CompraDetalle>().ToList());                
                // Cuando se copia un pedido para generar una compra se selecciona la opcion off para que tome los desglose de los Impuestos
                // ya que el calculo de impuestos se basaba en los impuestos que tiene configurado la misma compra
                // Variable "NoRecalcularImpuestosAlCopiar" se obtienen de los parametros
               
                busy_emitir_comprobantes_compras.IsBusy = true;

                
                // When the parameter says not to recalculate, the copied taxes are kept and the
                // totals step runs at once. Otherwise the same step runs inside the callback of
                // ProcesarTodosImpuestos.
                if (_noRecalcularImpuestosAlCopiar)
                {
                    var detTmp = gridDetalle.ObtenerListaDatos();
                    if(this.ObtenerTipoDeTipoComprobanteSeleccionado() == 23 || ObtenerTipoDeTipoComprobanteSeleccionado() == 24 )
                    {
                        foreach(var d in detTmp){
                            // For type 23 or 24, Subtotal and Total are both set to quantity times
                            // base price rounded to 2 decimals; for example, 2.5 × 3.333 = 8.3325
                            // gives 8.33.
                            d.Subtotal = d.Total = Math.Round(d.Cantidad1 * d.PrecioBase, 2);
                        }
                    }
                    gridDetalle.FuenteDatos = detTmp;
                    CambiarImagenAnexarXML(((SuperADMINISTRADOR.UI.Core.Compra)LayoutRoot_Fuente.DataContext).TieneXML);
                    // After subtotals, a missing Pagos list is created, and default payments are
                    // assigned only when it has no entries.
                    ColocarSubtotales(false, new System.EventHandler(delegate(object af, System.EventArgs ad)
                    {
                        if (ComprobanteActual.Pagos == null)
                            ComprobanteActual.Pagos = new ListaCompraPago();

                        if (ComprobanteActual.Pagos.Count == 0)
                            AsignarPagosDefault(new EventHandler(delegate(object asig, EventArgs def) { }));
                    })); // Coloca los pagos default
                    

                    // The busy indicator is cleared and the first row selected right after
                    // ColocarSubtotales is called, not from within its callback.
                    busy_emitir_comprobantes_compras.IsBusy = false;

                    gridDetalle.SeleccionarRenglon(1);
                }
                else
                {
                    var noUsarDll = 0; //dll llamado VelleLioCalculadoraImpuestoDll
                    // Taxes are looked up again for every article with 0 as the first argument;
                    // the busy indicator stays on until that lookup's callback finishes the grid
                    // update.
                    ProcesarTodosImpuestos(noUsarDll, new System.EventHandler(delegate(object s, System.EventArgs a)
                    {
                        var detTmp = gridDetalle.ObtenerListaDatos();
                        if(this.ObtenerTipoDeTipoComprobanteSeleccionado() == 23 || ObtenerTipoDeTipoComprobanteSeleccionado() == 24 )
                        {
                            foreach(var d in detTmp){
                                d.Subtotal = d.Total = Math.Round(d.Cantidad1 * d.PrecioBase, 2);
                            }
                        }
                        gridDetalle.FuenteDatos = detTmp;
                        CambiarImagenAnexarXML(((SuperADMINISTRADOR.UI.Core.Compra)LayoutRoot_Fuente.DataContext).TieneXML);
                        ColocarSubtotales(false, new System.EventHandler(delegate(object af, System.EventArgs ad)
                        {
                            if (ComprobanteActual.Pagos == null)
                                ComprobanteActual.Pagos = new ListaCompraPago();

                            if (ComprobanteActual.Pagos.Count == 0)
                                AsignarPagosDefault(new EventHandler(delegate(object asig, EventArgs def) { }));
                        })); // Coloca los pagos default
                        

                        busy_emitir_comprobantes_compras.IsBusy = false;

                        gridDetalle.SeleccionarRenglon(1);
                    })); // BUSCA LOS IMPUESTOS PARA TODOS LOS ARTICULOS
                }
            


            
        }

        /// <summary>
        /// Copies the references from any IList into a new ListaCompraDetalle in the same order;
        /// the line objects themselves are shared, not cloned.
        /// </summary>
        public ListaCompraDetalle ConvertirDetalle(IList<CompraDetalle> detalle)
        {
            ListaCompraDetalle detalleFinal = new ListaCompraDetalle();

            foreach (var compTmp in detalle)
            {
                detalleFinal.Add(compTmp);
            }

            return detalleFinal;
        }

        /// <summary>
        /// Requires a loaded voucher that has been saved, meaning its Id is greater than 0. It
        /// clears the printed mark and confirms once the call completes, and shows a warning for
        /// each unmet requirement.
        /// </summary>
        private void btnMarcarNoImpreso_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (ComprobanteActual != null)
            {
                if (ComprobanteActual.Id > 0)
                {
                    MarcarComprobanteComoImpreso(false, new EventHandler(delegate(object s, EventArgs a)
                    {
                        CajaAlerta.Mostrar("El Comprobante esta listo para ser impreso.", enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.Aceptar);
                    }));
                }
                else
                    CajaAlerta.Mostrar("Primero debe grabar el Comprobante.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar);
            }
            else
                CajaAlerta.Mostrar("Primero debe cargar un Comprobante.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar);
        }

        /// <summary>
        /// The sender must be a CajaCheck; checking it adds IVA to the detail, unchecking removes
        /// it.
        /// </summary>
        private void chkIncluirIva_Click(object sender, EventArgs e)
        {
            if (((CajaCheck)sender).IsChecked)
                AgregarIvaDetalle();
            else
                EliminarIvaDetalle();
        }

        private void linkComprobantesPendientes_Hipervinculo_onClick(object sender, EventArgs e)
        {
            MostrarComprobantesPendientes();
        }


        /// <summary>
        /// Looks up the typed supplier invoice folio with mode 1 whenever the field loses focus,
        /// including when its text is empty.
        /// </summary>
        private void txtFacturaProveedor_LostFocus(object sender, RoutedEventArgs e)
        {
            BuscarFolioFacturaProveedor(txtFacturaProveedor.Text, 1);
        }

        /// <summary>
        /// On leaving the credit note field, supplier invoice data is requested with a null first
        /// argument and mode 2.
        /// </summary>
        private void txtNotaCredito_LostFocus(object sender, RoutedEventArgs e)
        {
            ObtenerDatosFacturaProveedor(null, 2);
        }
    }
}

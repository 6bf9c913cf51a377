/*
 * Handles the detail-grid events and helper actions of the MovimientoCXC page. Hyperlink clicks on
 * grid cells first check every selected row. If the rows pass, the click opens one panel inside
 * the shared bdrFactura overlay: operation number, payment date, or bank accounts. The
 * bank-account panel's Aceptar button writes the entered data back into the selected rows and into
 * MovimientoActual. Other buttons remove rows without a positive Importe and save, or fetch the
 * day's invoices from the server and merge them into the grid sorted by DocuNumero. The remaining
 * handlers open catalog windows and the voucher-type popup.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using System.Windows.Media.Imaging;
using VelleLio.Silverlight.Base;
using System.Linq;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Servicios;
using System.Net;
using SuperADMINISTRADOR.UI.Catalagos;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class MovimientoCXC : PaginaBase
    {
        #region Eventos
        /// <summary>
        /// The sender is an object array holding the clicked row and column indexes. Column 11
        /// opens the operation-number panel, column 23 opens the payment-date panel, and any other
        /// column opens the bank-account panel. Every branch scans the selected rows first and
        /// returns after one warning at the first row that fails, leaving the overlay closed.
        /// </summary>
        private void gridDetalle_HipervinculoCeldaClic(object sender, EventArgs e)
        {
            object[] arr = (object[])sender;
            int renglon = (int)arr[0];
            int columna = (int)arr[1];

            // When zero or one row is selected, the click selects the clicked row. When several
            // rows are already selected, the selection is kept, so the panel that opens edits all
            // of them together.
            if (gridDetalle.ObjetosSeleccionados.Count <= 1)
                gridDetalle.SeleccionarRenglon(renglon, false, false, false, false, true, false);

            // Any selected row that already has ComplementoPago blocks the edit for the whole
            // selection.
            if (columna == 11)//Facturas con NumeroOperación
            {
                //Validar que ningun registro cuente con Recibo Electrónico de Pago para poder modificarlo
                foreach (MovimientoCXCDetalle det in gridDetalle.ObjetosSeleccionados)
                    if (det.ComplementoPago)
                    {
                        CajaAlerta.Mostrar("Este registro ya cuenta con un Recibo Electrónico de Pago, para poder modificarlo primero debe de cancelar el Recibo generado.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Ninguna, null, "",
                            "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
                        return;
                    }

                // Any open cell edit is closed before the overlay takes over, so the grid is no
                // longer editing while the panel is in use.
                if (gridDetalle.EsEdicion) gridDetalle.TerminarEdicion(false);
                // bdrFactura is the overlay shared by all three panels. Only the inner grid for
                // the clicked column is made visible inside it.
                bdrFactura.Visibility = gridNumOperacion.Visibility = Visibility.Visible;
                // With exactly one row, its FormaPago is shown as the current operation number.
                // With several rows the box starts blank, since they may hold different values.
                if (gridDetalle.ObjetosSeleccionados.Count == 1)
                    txtNumeroOperacion.Text = (gridDetalle.ItemSeleccionado as MovimientoCXCDetalle).FormaPago;
                else
                    txtNumeroOperacion.Text = "";
                txtNumeroOperacion.Foco(1);
            }
            else if (columna == 23)//Fecha Pago
            {
                // idcliente holds the first client Id seen, and 0 means none yet. Rows with a null
                // Cliente are not checked. For example, selected rows for clients 5, 5 and 7 fail
                // at the third row.
                int idcliente = 0;
                foreach (MovimientoCXCDetalle det in gridDetalle.ObjetosSeleccionados)
                {
                    //Validar que ningun registro cuente con Recibo Electrónico de Pago para poder modificarlo
                    if (det.ComplementoPago)
                    {
                        CajaAlerta.Mostrar("Este registro ya cuenta con un Recibo Electrónico de Pago, para poder modificarlo primero debe de cancelar el Recibo generado.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Ninguna, null, "",
                            "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
                        return;
                    }

                    //Confirmar que los CCXC sólo sea de 1 cliente
                    if (det.Cliente != null)
                    {
                        if (idcliente == 0)
                            idcliente = det.Cliente.Id;
                        else if (idcliente != det.Cliente.Id)
                        {
                            CajaAlerta.Mostrar("Debe de selecionar registros de un mismo Cliente.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Ninguna, null, "",
                                "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
                            return;
                        }
                    }
                }

                if (gridDetalle.EsEdicion) gridDetalle.TerminarEdicion(false);
                bdrFactura.Visibility = gridFechaPago.Visibility = Visibility.Visible;

                // With one row, a stored FechaPago loads both date and hour into the boxes.
                // Without a date, the item's own HoraPago is cleared, which changes the data and
                // not only the text box. With several rows, all boxes start empty.
                if (gridDetalle.ObjetosSeleccionados.Count == 1)
                    if ((gridDetalle.ItemSeleccionado as MovimientoCXCDetalle).FechaPago != null)
                    {
                        txtFechaPagoIndividual.Fecha = (gridDetalle.ItemSeleccionado as MovimientoCXCDetalle).FechaPago;
                        if (!string.IsNullOrEmpty((gridDetalle.ItemSeleccionado as MovimientoCXCDetalle).HoraPago))
                            txtHoraPagoIndividual.Text = (gridDetalle.ItemSeleccionado as MovimientoCXCDetalle).HoraPago;
                        else
                            txtHoraPagoIndividual.Text = "";
                    }
                    else
                    {
                        (gridDetalle.ItemSeleccionado as MovimientoCXCDetalle).HoraPago = "";
                        txtHoraPagoIndividual.Text = "";
                    }
                else
                {
                    txtFechaPagoIndividual.Fecha = null;
                    txtFechaPagoIndividual.Text = "";
                    txtHoraPagoIndividual.Text = "";
                }

                txtFechaPagoIndividual.Foco(1);
            }
            else//Formas de Pago 
            {
                // The payment-data branch needs every selected row to meet four rules: it is PPD,
                // it has no ComplementoPago, its concept is not one with Clave below 100, and it
                // belongs to a single client.
                int idcliente = 0;

                //Validar que todos los registros sean Facturas con Método de Pago PPD
                foreach (MovimientoCXCDetalle det in gridDetalle.ObjetosSeleccionados)
                {
                    if (!det.EsPPD)
                    {
                        CajaAlerta.Mostrar("Solo se puede agregar a Facturas con Método de Pago = PPD.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Ninguna, null, "",
                            "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
                        return;
                    }

                    //Validar que ningun registro cuente con Recibo Electrónico de Pago para poder modificarlo
                    if (det.ComplementoPago)
                    {
                        CajaAlerta.Mostrar("Este registro ya cuenta con un Recibo Electrónico de Pago, para poder modificarlo primero debe de cancelar el Recibo generado.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Ninguna, null, "",
                            "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
                        return;
                    }

                    // A row whose concept has Clave below 100 is rejected. A row with a null
                    // concept passes this check.
                    if (det.ConceptoCargoAbonoCXC != null && det.ConceptoCargoAbonoCXC.Clave < 100)
                    {
                        CajaAlerta.Mostrar("Solo se puede agregar datos bancarios a Conceptos que abonan.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Ninguna, null, "",
                            "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
                        return;
                    }

                    //Confirmar que los CCXC sólo sea de 1 cliente
                    if (det.Cliente != null)
                    {
                        if (idcliente == 0)
                            idcliente = det.Cliente.Id;
                        else if (idcliente != det.Cliente.Id)
                        {
                            CajaAlerta.Mostrar("Debe de selecionar registros de un mismo Cliente.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Ninguna, null, "",
                                "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
                            return;
                        }
                    }
                }

                // The panel opens only if at least one selected row had a client. If no row had
                // one, the click does nothing and shows no message.
                if (idcliente > 0)
                {
                    bdrFactura.Visibility = gridCuentasComplemento.Visibility = Visibility.Visible;
                    // The accounts control receives the company and client and is reset, so it
                    // loads data for this client rather than showing a previous entry.
                    ctrlCuentasCP.IdEmpresa = cboEmpresa.SelectedId;
                    ctrlCuentasCP.IdCliente = idcliente;
                    ctrlCuentasCP.Reiniciar();
                }
            }
        }
             
        /// <summary>
        /// Copies the six bank fields from ctrlCuentasCP onto every selected row. A null result
        /// from ObtenerDatos blanks all six fields on every selected row instead.
        /// </summary>
        private void btnAceptarCuentas_Boton_Click(object sender, EventArgs e)
        {
            ObjetoCuentasComplemento complemento = ctrlCuentasCP.ObtenerDatos();

            //Actualizar registros seleccionados
            foreach (MovimientoCXCDetalle det in gridDetalle.ObjetosSeleccionados)
            {
                if (complemento != null)
                {
                    // Only rows whose concept Clave is above 100 receive the data. Rows at exactly
                    // 100 or below have all six fields set to empty strings.
                    if (det.ConceptoCargoAbonoCXC.Clave > 100)
                    {
                        det.BancoEmpresa = complemento.BancoEmpresa;
                        det.CuentaBancariaEmpresa = complemento.CuentaBancariaEmpresa;
                        det.BancoEmpresaRfc = complemento.BancoEmpresaRfc;
                        det.BancoCliente = complemento.BancoCliente;
                        det.CuentaBancariaCliente = complemento.CuentaBancariaCliente;
                        det.BancoClienteRfc = complemento.BancoClienteRfc;
                    }
                    else
                        det.BancoEmpresa = det.CuentaBancariaEmpresa = det.BancoEmpresaRfc = det.BancoCliente = det.CuentaBancariaCliente = det.BancoClienteRfc = "";
                }
                else
                    det.BancoEmpresa = det.CuentaBancariaEmpresa = det.BancoEmpresaRfc = det.BancoCliente = det.CuentaBancariaCliente = det.BancoClienteRfc = "";
            }

            // The grid is re-initialised so the changed values show. Its list is then copied back
            // into MovimientoActual.MovimientosCXCDetalles, because the saved movement reads from
            // there.
            gridDetalle.IniciarGrid(false, false);
            MovimientoActual.MovimientosCXCDetalles = gridDetalle.ObtenerListaDatos();

            // Closing the panel also hides the shared overlay.
            bdrFactura.Visibility = gridCuentasComplemento.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Rebuilds the grid from the rows whose Importe is greater than zero. Rows with Importe 0
        /// or below are dropped: of rows 150, 0 and -20, only 150 stays. Totals are then
        /// recalculated and the movement is saved. If the grid list is null, nothing happens.
        /// </summary>
        private void btnEliminarNoPagadas_Boton_Click(object sender, EventArgs e)
        {
            ListaMovimientoCXCDetalle MovimientosCXCDetalles = gridDetalle.ObtenerListaDatos();
            ListaMovimientoCXCDetalle MovimientosCXCDetallesNuevo = new ListaMovimientoCXCDetalle();

            if (MovimientosCXCDetalles != null)
            {
                foreach (MovimientoCXCDetalle item in MovimientosCXCDetalles)
                    if (item.Importe > 0)//Si es un abono dejar ese registro
                        MovimientosCXCDetallesNuevo.Add(item);
                gridDetalle.FuenteDatos = MovimientosCXCDetallesNuevo;
                CalcularTotales();
                GuardarMovimiento(new EventHandler(
                    delegate(object ss, EventArgs aa)
                    {
                        // This runs only after the save completes and resets the toolbar through
                        // ModificarBarra(false).
                        Barra.ModificarBarra(false);
                    }
                ));
            }
        }

        /// <summary>
        /// If any current row has a CXC, the movement is saved first and the invoices are fetched
        /// in the save callback. Otherwise they are fetched at once. A null grid list does nothing.
        /// </summary>
        private void btnCargarFacturas_Boton_Click(object sender, EventArgs e)
        {
            ListaMovimientoCXCDetalle MovimientosCXCDetalles = gridDetalle.ObtenerListaDatos();

            if (MovimientosCXCDetalles != null)
                if (MovimientosCXCDetalles.Where(P => P.CXC != null).Count() > 0)//Existen líneas capturadas
                {
                    GuardarMovimiento(new EventHandler(
                        delegate(object ss, EventArgs aa)
                        {
                            ObtenerFacturasDelDia();
                        }
                    ));
                }
                else
                    ObtenerFacturasDelDia();
        }

        /// <summary>
        /// The sender is an object array holding the column and the chosen key. For the tblClientes
        /// column, the key is stored in claveClienteLista and written to the column-2 text box as
        /// an int, so leading zeros are dropped: "007" shows as "7". A pick from any other catalog
        /// clears claveClienteLista.
        /// </summary>
        private void gridDetalle_CajaTexto_SeleccionListaCatalogo(object sender, EventArgs e)
        {
            ColumnaGrid col = (ColumnaGrid)((object[])sender)[0];
            if (col.NombreEntidad == "tblClientes")
            {
                claveClienteLista = ((object[])sender)[1].ToString();
                ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Text = int.Parse(claveClienteLista).ToString();
            }
            else
                claveClienteLista = "";
        }
        #endregion
             
        #region Metodos
        /// <summary>
        /// Returns a new list sorted ascending by DocuNumero, built by copying the LINQ result item
        /// by item into a ListaMovimientoCXCDetalle. The input list is left in its original order.
        /// Rows with equal DocuNumero keep their relative order, because LINQ orderby is stable.
        /// </summary>
        private ListaMovimientoCXCDetalle OrdenarCaptura(ListaMovimientoCXCDetalle lista)
        {
            IList<MovimientoCXCDetalle> MovimientosNuevo = new List<MovimientoCXCDetalle>();
            ListaMovimientoCXCDetalle movimientonuevo = new ListaMovimientoCXCDetalle();
            MovimientosNuevo = (from p in lista
                                orderby p.DocuNumero
                                select p).ToList<MovimientoCXCDetalle>();
            foreach (var item in MovimientosNuevo)
                movimientonuevo.Add(item);

            return movimientonuevo;
        }

        /// <summary>
        /// Closes any grid edit and shows the busy indicator. It then posts company, branch, the
        /// date as eight digits in yyyyMMdd form, and the _numeroCuentaFacturasDelDia and
        /// _conceptoFacturasDelDia fields. The response is handled asynchronously in the delegate
        /// below. dfFecha.Fecha must hold a value, because .Value is read directly.
        /// </summary>
        private void ObtenerFacturasDelDia()
        {
            gridDetalle.TerminarEdicion(false);
            busy_movimientoCXC.IsBusy = true;  
            AjaxRequest loPeticion = new AjaxRequest
            {
                Uri = "CuentasPorCobrar/ObtenerFacturasDelDia",
                Params = new Dictionary<string, object> { 
                    { "idempresa", cboEmpresa.SelectedId }, 
                    { "idsucursal", cboSucursal.SelectedId }, 
                    { "fecha", dfFecha.Fecha.Value.ToString("yyyyMMdd") },
                    { "cuenta", _numeroCuentaFacturasDelDia },
                    { "concepto", _conceptoFacturasDelDia }
                },
                AjaxResponse = new UploadStringCompletedEventHandler(
                    delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        // The busy indicator is cleared before the response is parsed.
                        busy_movimientoCXC.IsBusy = false;
                        // The response text is deserialized from JSON into a
                        // ListaMovimientoCXCDetalle.
                        ListaMovimientoCXCDetalle movimientoActuales = (ListaMovimientoCXCDetalle)JsonManager.ConvertJsonToObject(typeof(ListaMovimientoCXCDetalle), a.Result);
                        if (movimientoActuales.Count > 0)
                        {
                            ListaMovimientoCXCDetalle movimientos = gridDetalle.ObtenerListaDatos();
                            // The test is on the returned rows, not on the grid. If any returned
                            // row has a CXC, each returned row gets Importe and ImporteCargo set
                            // to 0 and is appended to the current grid rows before sorting. If
                            // none has one, the grid is replaced by the sorted returned rows, and
                            // the current rows are discarded.
                            if (movimientoActuales.Where(P => P.CXC != null).Count() > 0)
                            {
                                foreach (MovimientoCXCDetalle item in movimientoActuales)
                                {
                                    item.Importe = item.ImporteCargo = 0;
                                    movimientos.Add(item);
                                }
                                gridDetalle.FuenteDatos = OrdenarCaptura(movimientos);
                            }
                            else
                                gridDetalle.FuenteDatos = OrdenarCaptura(movimientoActuales);
                            // Totals are recalculated after the grid source changes, so they
                            // reflect the merged or replaced rows.
                            CalcularTotales();

                            bdrRegistros.Visibility = Visibility.Visible;
                            imgFacturas.Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/menuUsuario/mnuHistórico%20de%20Comprobantes%20CXP.PNG", UriKind.Relative));
                            // The banner counts the rows returned by the server, not the rows now
                            // in the grid.
                            lblRegistros.Text = movimientoActuales.Count + " facturas";
                            // A one-shot timer hides the banner after 2000 ms.
                            Tools.TimerUnaSolaVez(2000, new EventHandler(
                                delegate(object ss, EventArgs aa)
                                {
                                    bdrRegistros.Visibility = Visibility.Collapsed;
                                }
                            ));
                        }
                        else
                        {
                            // An empty response shows the error icon and a not-found message for
                            // the same 2000 ms. The grid is left unchanged.
                            bdrRegistros.Visibility = Visibility.Visible;
                            imgFacturas.Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/error.png", UriKind.Relative));
                            lblRegistros.Text = "No se encontraron facturas";
                            Tools.TimerUnaSolaVez(2000, new EventHandler(
                                delegate(object ss, EventArgs aa)
                                {
                                    bdrRegistros.Visibility = Visibility.Collapsed;
                                }
                            ));
                        }
                    }
                )
            };
            loPeticion.Request();
        }
        #endregion

        #region Columnas Especiales
        /// <summary>
        /// A click on the column header link opens the generic catalog for MetodoPagoIngreso.
        /// </summary>
        private void gridDetalle_HipervinculoColumnaClic(object sender, EventArgs e)
        {
            ServiciosCatalogoGenerico.MostrarCatalogo(typeof(Core.MetodoPagoIngreso), null);
        }

        void Barra_btnNuevo_onClickNormal(object sender, EventArgs e)
        {
            // The New toolbar button hands off to BuscarNumero with a null argument and false.
            BuscarNumero(null, false);
        }
        #endregion

        #region Modificaciones 
        /// <summary>
        /// Opens the voucher-type popup. When it closes, its sender is an object array holding the
        /// type id and a manual flag. The toolbar is re-enabled with ModificarBarra(true), and both
        /// values are passed on to AgregarTipoComprobante.
        /// </summary>
        private void lblTipoComprobante_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PopupSeleccionTipoComprobante _popupSeleccionTipoComprobante = new PopupSeleccionTipoComprobante();
            _popupSeleccionTipoComprobante.CerroVentana += new EventHandler(
                delegate(object s, EventArgs a)
                {
                    (PaginaBase as IPaginaBase).ObtenerBarraBotones().ModificarBarra(true);
                    int idcomprobantetipo = (int)((object[])s)[0];
                    bool esmanual = (bool)((object[])s)[1];
                    AgregarTipoComprobante(idcomprobantetipo, esmanual);
                }
            );
            _popupSeleccionTipoComprobante.Show();
        }

        /// <summary>
        /// Opens the generic catalog window for Chequera entities, sorted by Clave. Nombre (30
        /// characters) and Abreviacion (4) are required and unique. CodigoContable is optional text
        /// of up to 50 characters, and Orden is an optional two-digit number.
        /// </summary>
        private void lblChequera_Hipervinculo_onClick(object sender, EventArgs e)
        {
            ctrlCatalogoGenerico ctrlCatalogoGenerico = new ctrlCatalogoGenerico(null)
            {
                Icono = new Image { Source = new BitmapImage(new Uri(Tools.ServerUri() + "Content/css/iconos/house.png", UriKind.Absolute)) },
                Titulo = "Chequeras (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                CampoOrdenar = "Clave",
                Width = 660,
                EtiquetaClave = "Chequeras",
                EtiquetaTotales = "Chequeras",
                TituloReporte = "Chequeras",
                TipoEntidad = typeof(Core.Chequera),
                TipoEntidadLista = typeof(Core.ListaChequera),
                Columnas = new ListaColumnaGrid
                {
                    new ColumnaGrid { TextoAyuda = "Nombre de la Chequera (30 caracteres). Ejemplos:Banamex, HSBC.", TextoObligatorio = "Debe de indicar el nombre.", Unico=true, TipoEditor = enumTipoEditor.CajaTexto, Encabezado = "Nombre", EsObligatorio = true, Longitud = 30, TipoDato = enumTipoDato.Alfanumerico, Width = 120, PropiedadMapeo = "Nombre" },
                    new ColumnaGrid { TextoAyuda = "Abreviación (4 caracteres). Ejemplos:Banamex, HSBC.", TextoObligatorio = "Debe de indicar la abreviación.", Unico=true, TipoEditor = enumTipoEditor.CajaTexto, Encabezado = "Abreviación", EsObligatorio = true, Longitud = 4, TipoDato = enumTipoDato.Alfanumerico, Width = 120, PropiedadMapeo = "Abreviacion" },
                    new ColumnaGrid { TextoAyuda = "Código Contable (50 caracteres).", TipoEditor = enumTipoEditor.CajaTexto, Encabezado = "Código Contable", EsObligatorio = false, Longitud = 50, TipoDato = enumTipoDato.Alfanumerico, Width = 120, PropiedadMapeo = "CodigoContable" },
                    new ColumnaGrid { TextoAyuda = "Orden.", TipoEditor = enumTipoEditor.CajaTexto, Encabezado = "Orden", EsObligatorio = false, Longitud = 2, TipoDato = enumTipoDato.Numerico, Width = 50, PropiedadMapeo = "Orden" }
                }
            };
            ctrlCatalogoGenerico.Show();
        }

        /// <summary>
        /// Opens the generic catalog window for MetodoPagoIngreso, sorted by Clave. Only Nombre is
        /// unique, and Abreviacion may repeat. The Tipo Ingreso column is an option editor over the
        /// MetodoPagoIngresoTipo entity. It stores Tipo.Id and displays Tipo.Nombre.
        /// </summary>
        private void lblMetodoPago_Hipervinculo_onClick(object sender, EventArgs e)
        {
            ctrlCatalogoGenerico ctrlCatalogoGenerico = new ctrlCatalogoGenerico(null)
            {
                Icono = new Image { Source = new BitmapImage(new Uri(Tools.ServerUri() + "Content/css/iconos/house.png", UriKind.Absolute)) },
                Titulo = "Métodos de Pago (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                CampoOrdenar = "Clave",
                Width = 600,
                EtiquetaClave = "Metodos de Pago",
                EtiquetaTotales = "Metodos de Pago",
                TituloReporte = "Metodos de Pago",
                TipoEntidad = typeof(Core.MetodoPagoIngreso),
                TipoEntidadLista = typeof(Core.ListaMetodoPagoIngreso),
                Columnas = new ListaColumnaGrid
                {
                    new ColumnaGrid { TextoAyuda = "Nombre del Método (30 caracteres). Ejemplos: Cheque Directo, Efectivo.", TextoObligatorio = "Debe de indicar el nombre.", Unico=true, TipoEditor = enumTipoEditor.CajaTexto, Encabezado = "Nombre", EsObligatorio = true, Longitud = 30, TipoDato = enumTipoDato.Alfanumerico, Width = 160, PropiedadMapeo = "Nombre" },
                    new ColumnaGrid { TextoAyuda = "Abreviación (4 caracteres). Ejemplos: CheD, Efvo.", TextoObligatorio = "Debe de indicar la abreviación.", Unico=false, TipoEditor = enumTipoEditor.CajaTexto, Encabezado = "Abreviación", EsObligatorio = true, Longitud = 4, TipoDato = enumTipoDato.Alfanumerico, Width = 120, PropiedadMapeo = "Abreviacion" },
                    new ColumnaGrid { TextoAyuda = "Tipo de Ingreso.", TextoObligatorio = "Debe de indicar el Tipo de Ingreso.", Unico=false, TipoEditor = enumTipoEditor.Opcion, Entidad="MetodoPagoIngresoTipo", Encabezado = "Tipo Ingreso", EsObligatorio = true, Longitud = 30, TipoDato = enumTipoDato.Alfanumerico, Width = 60, PropiedadMapeo = "Tipo.Id", Render="Tipo.Nombre" }
                }
            };
            ctrlCatalogoGenerico.Show();
        }
        #endregion
    }
}

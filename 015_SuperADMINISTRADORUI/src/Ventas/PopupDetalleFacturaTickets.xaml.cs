/*
 * Popup for capturing or editing the detail lines of a sale so that they add up to a fixed
 * expected total. The constructor copies the incoming lines into an editable grid and wires the
 * grid events. When the article key cell is finished, or an article is picked through F2, the
 * article is looked up on the server; the lookup fills the row and stores that article's tax setup
 * in _impuestoActual. When a row is finished, that row's taxes and total are rebuilt from
 * _impuestoActual, and the footer totals are refreshed after a short delay. Aceptar closes only
 * when the line totals match the expected total exactly, and both buttons close the popup and
 * raise CerroVentana.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using System.Windows.Media.Imaging;
using SuperADMINISTRADOR.UI.Catalagos.BusquedaGenerica;
using SuperADMINISTRADOR.UI.Servicios;



namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupDetalleFacturaTickets : Popup
    {
        /// <summary>
        /// Tax configuration of the last article loaded by BuscarArticulo, with the article's
        /// PrecioBase copied in. ProcesarImpuestosPorRenglon reads it for whichever row it
        /// calculates, so it always reflects the most recent successful lookup rather than a
        /// per-row value.
        /// </summary>
        ArticuloImpuestoAplicable _impuestoActual;
        /// <summary>
        /// Working copy of the detail lines that the grid is bound to, so edits land here and not
        /// in the list the caller passed in.
        /// </summary>
        ListaVentaDetalle _detalle;
        /// <summary>
        /// Company and branch ids that are sent with every article lookup so the server resolves
        /// the key within that company and branch.
        /// </summary>
        int _idEmpresa, _idSucursal;

        /// <summary>
        /// _total is the amount that the sum of the line totals must equal exactly before Aceptar
        /// lets the popup close.
        /// </summary>
        decimal _subTotal, _iva, _total;

        /// <summary>
        /// Raised when the popup closes. On Aceptar the sender is the edited ListaVentaDetalle; on
        /// Cancelar the sender is null, which lets a subscriber tell the two outcomes apart.
        /// </summary>
        public event EventHandler CerroVentana;

        /// <summary>
        /// When this is non-empty, a typed article key is expanded through
        /// ServiciosArticulo.ArmarClaveFromMascara before the lookup, and the expanded key is
        /// written back into the cell.
        /// </summary>
        string _mascaraArticulo = "";

        /// <summary>
        /// The detail may be null, which starts an empty list. Subtotal and iva are stored here,
        /// while total is what btnAceptar_Boton_Click checks the lines against.
        /// </summary>
        public PopupDetalleFacturaTickets(ListaVentaDetalle detalle, decimal subtotal, decimal iva, decimal total, int idEmpresa, int idSucursal, string mascaraArticulo)
        {
            InitializeComponent();
            _subTotal = subtotal;
            _iva = iva;
            _total = total;
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            // Tells the grid which entity type to create for a new row and which list type to
            // return from ObtenerListaDatos, so that the casts to VentaDetalle and
            // ListaVentaDetalle elsewhere hold.
            gridDetalle.TipoEntidadCaptura = typeof(VentaDetalle);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaVentaDetalle);

            this._mascaraArticulo = mascaraArticulo;
            _detalle = detalle;
            if (_detalle == null)
            {
                _detalle = new ListaVentaDetalle();
            }
            else
            {
                // Serializing the caller's list to JSON and parsing it back yields a separate
                // object graph. This way, cancelling the popup leaves the caller's lines as they
                // were.
                _detalle = (ListaVentaDetalle)JsonManager.ConvertJsonToObject(typeof(ListaVentaDetalle), JsonManager.ConvertObjectToJSON(_detalle));
            }
            
            gridDetalle.FuenteDatos = _detalle;
            // Fills the footer for the lines already present. The refresh itself runs later on a
            // timer (see ColocarTotales).
            this.ColocarTotales();
            this.Loaded += new System.Windows.RoutedEventHandler(PopupDetalleFacturaTickets_Loaded);
            gridDetalle.FinEdicionCelda += new EventHandler(gridDetalle_FinEdicionCelda);
            gridDetalle.EditorKeyDown += new KeyEventHandler(gridDetalle_EditorKeyDown);
            // This handler is subscribed before the lambda two lines down. Both run when a row
            // ends, and this one also refreshes totals through its callback.
            gridDetalle.FinEdicionRenglon += new EventHandler(gridDetalle_FinEdicionRenglon);
            // Deleting a row changes the sums, so the footer is refreshed.
            gridDetalle.DespuesEliminarRegistro += (s,a)=>{ColocarTotales();};
            gridDetalle.FinEdicionRenglon += (s,a) => { ColocarTotales(); };

            btnAceptar.Boton_Click += btnAceptar_Boton_Click;
            // Cancel closes and raises CerroVentana with a null sender. That null sender is how a
            // listener knows no lines were accepted.
            btnCancelar.Boton_Click += (s, a) => { Close(); CerroVentana(null, new EventArgs()); };
        }

        /// <summary>
        /// On row commit, the customs, purchase-order and series fields are blanked, and the row is
        /// marked with TipoRenglon "A". The current PrecioBase becomes PrecioBaseAntesDescuento,
        /// which the discount step at the end of ProcesarImpuestosPorRenglon compares against. Then
        /// the row's taxes and total are recalculated.
        /// </summary>
        void gridDetalle_FinEdicionRenglon(object sender, EventArgs e)
        {
            
            ObtenerDetalleEdicion().Aduana = "";
            ObtenerDetalleEdicion().AduanaFecha = null;
            ObtenerDetalleEdicion().AduanaPedimento = "";
            ObtenerDetalleEdicion().AgenciaAduanal = "";
            ObtenerDetalleEdicion().OrdenCompraCliente = "";
            ObtenerDetalleEdicion().OrdenCompraFecha = null;
            ObtenerDetalleEdicion().Series = "";
            ObtenerDetalleEdicion().TipoRenglon = "A";
            ObtenerDetalleEdicion().PrecioBaseAntesDescuento = ObtenerDetalleEdicion().PrecioBase;
            // The callback runs after the tax list and Total are rebuilt. It refreshes the footer
            // and sets CancelarEdicion to false on the grid.
            ProcesarImpuestosPorRenglon((s, a) => { this.ColocarTotales(); gridDetalle.CancelarEdicion = false;});
        }

        void gridDetalle_EditorKeyDown(object sender, KeyEventArgs e)
        {
            // For this event the grid passes the column index of the active editor as the sender,
            // so F2 opens the article search only from the key column (index 0).
            int columna = (int)sender;
            if (e.Key.Equals(Key.F2))
            {
                if (columna == 0)
                {
                    ObtenerBusquedaArticulos((CajaTexto)gridDetalle.ObtenerControlColumna((int)sender));
                }
            }
        }

        void gridDetalle_FinEdicionCelda(object sender, EventArgs e)
        {
            // For this event the sender is an object array whose second element holds the column
            // index of the cell that was finished.
            int columna = int.Parse(((object[])sender)[1].ToString());    
            switch (columna)
            {
                case 0:
                    // Leaving the key column (0) triggers the server lookup using the text typed
                    // in that cell.
                    BuscarArticulo();
                    break;
                // Editing quantity (column 3) or unit price (column 4) recomputes the amount shown
                // in column 5. An empty box counts as zero. Math.Round to 2 places, for example
                // quantity 3 and price 1.333, gives 3.999 rounded to 4.00. The variable named
                // importe holds the parsed quantity.
                case 3:
                case 4:
                    CajaTexto txtCantidad, txtPrecioUnitario, txtImporte;
                    decimal importe, preciounitario;

                    txtCantidad = (CajaTexto)gridDetalle.ObtenerControlColumna(3);
                    txtPrecioUnitario = (CajaTexto)gridDetalle.ObtenerControlColumna(4);
                    txtImporte = (CajaTexto)gridDetalle.ObtenerControlColumna(5);

                    importe = String.IsNullOrEmpty(txtCantidad.Text) ? 0 : decimal.Parse(txtCantidad.Text);
                    preciounitario = String.IsNullOrEmpty(txtPrecioUnitario.Text) ? 0 : decimal.Parse(txtPrecioUnitario.Text);
                    txtImporte.Text = (Math.Round(importe * preciounitario, 2)).ToString();

                    break;
                
            }
        }


        /// <summary>
        /// Accepts the lines only when at least one real line exists and the sum of line totals
        /// equals _total.
        /// </summary>
        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // The grid's record count includes one row beyond the captured lines (the footer label
            // subtracts one). A count of 1 therefore means nothing was captured, and the user is
            // sent back to the key cell of row 1.
            if (this.gridDetalle.ObtenerTotalRegistros() == 1)
            {
                CajaAlerta.Mostrar("Debe de indicar por lo menos un detalle.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) => { gridDetalle.IniciarEdicion(1); ((CajaTexto)gridDetalle.ObtenerControlColumna(0)).Foco(500); });
                return;
            }

            ListaVentaDetalle lista = gridDetalle.ObtenerListaDatos();
            decimal total = lista.Sum(P => P.Total);

            // This is an exact decimal comparison with no tolerance. If _total is 1160.00, lines
            // summing to 1159.99 are rejected, and the message shows the expected amount with the
            // format #,##0.00.
            if (total != _total)
            {
                CajaAlerta.Mostrar(String.Format("El Total debe de ser de {0}.", _total.ToString("#,##0.00")), enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar);
                return;
            }

            this.Close();
            // The accepted list is passed as the event sender, which is how the caller receives
            // the edited lines.
            CerroVentana((ListaVentaDetalle)lista, new EventArgs());
        }

        void PopupDetalleFacturaTickets_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Selects the first row when the popup appears, so capture can start without a click.
            gridDetalle.SeleccionarRenglon(1, false, false, false, false, true);
        }

        /// <summary>
        /// Opens the generic search dialog over articles and services. The search result is keyed
        /// on Clave. A chosen article is not copied into the row directly; its key is fed back
        /// through BuscarArticulo, so the same server lookup and row filling apply as when the key
        /// is typed.
        /// </summary>
        private void ObtenerBusquedaArticulos(CajaTexto txtArticulo)
        {
            AdministradorPersistencia ApArticulo = new AdministradorPersistencia() { TipoEntidad = typeof(ArticuloServicio), TipoEntidadLista = typeof(ListaArticuloServicio), PropiedadClave = "Clave" };

            ApArticulo.ResultadoBusqueda += (s, a) =>
            {
                ArticuloServicio articulo = (ArticuloServicio)ApArticulo.Entidad;
                // If the search closes without a selection, the key is empty and no lookup is
                // made.
                if (!String.IsNullOrEmpty(articulo.Clave))
                {
                    BuscarArticulo(articulo.Clave);
                }
            };

            // The Id column has Ancho 0. Each PropiedadMapeo is a table-qualified field name and
            // each Render is the matching name without the dot.
            BusquedaGenericaBase ctrlBusquedaGenerica = new BusquedaGenericaBase(ApArticulo)
            {
                Icono = new Image() { Source = new BitmapImage(new Uri("../Content/imagenes/building.png", UriKind.RelativeOrAbsolute)) },
                NombreArchivoExcel = "Articulos/Servicios",
                Columnas = new ListaColumnaBusqueda()
                {
                    new ColumnaBusqueda() { PropiedadMapeo = "tblA.Id",					    Render = "tblAId",		                Encabezado = "Id",							        TipoDato = enumTipoDatoColumna.Int,     Ancho = 0,      Alineacion=TextAlignment.Left },
                    new ColumnaBusqueda() { PropiedadMapeo = "emp.clave",	                Render = "empclave",		            Encabezado = "Empresa",				                TipoDato = enumTipoDatoColumna.Int,     Ancho = 30,     Alineacion=TextAlignment.Left },
                    new ColumnaBusqueda() { PropiedadMapeo = "suc.clave",	                Render = "succlave",		            Encabezado = "Sucursal",				            TipoDato = enumTipoDatoColumna.Int,     Ancho = 30,     Alineacion=TextAlignment.Left },
                    new ColumnaBusqueda() { PropiedadMapeo = "tblA.clave",	                Render = "tblAclave",		            Encabezado = "Artículo/Servicio",				                                        Ancho = 100,    Alineacion=TextAlignment.Left },
                    new ColumnaBusqueda() { PropiedadMapeo = "tblA.codigosExtras",          Render = "tblAcodigosExtras",           Encabezado = "Códigos Extras",                                                          Ancho = 100,    Alineacion=TextAlignment.Left },
                    new ColumnaBusqueda() { PropiedadMapeo = "tblA.nombre",	                Render = "tblAnombre",		            Encabezado = "Nombre",							                                        Ancho = 400,    Alineacion=TextAlignment.Left },
                    new ColumnaBusqueda() { PropiedadMapeo = "tblA.localizacion",	        Render = "tblAlocalizacion",		    Encabezado = "Localización dentro del almacén",		                                    Ancho = 150,    Alineacion=TextAlignment.Left },
                }
            };

            // When the search dialog closes, focus returns to the key cell the search was opened
            // from.
            ctrlBusquedaGenerica.Closed += (s,a)=>{txtArticulo.Foco(1);};
            ctrlBusquedaGenerica.Show();
        }

        /// <summary>
        /// Returns the row currently selected in the grid, cast to VentaDetalle. Every field
        /// assignment in BuscarArticulo goes through this, so it writes to whichever row is
        /// selected at that moment.
        /// </summary>
        VentaDetalle ObtenerDetalleEdicion()
        {
            return (VentaDetalle)gridDetalle.ItemSeleccionado;
        }

        /// <summary>
        /// En este método se buscan los artículos y se llenan los datos de la venta detalle
        /// </summary>
        void BuscarArticulo(string clave = "")
        {
            // The row index is captured before the asynchronous request. When the response
            // arrives, it is applied only if the grid is still editing that same row, so a user
            // who moved on does not get another row overwritten.
            try
            {
                int indiceSeleccionadoAlBuscar = int.Parse(gridDetalle.IndiceSeleccionado.ToString());
                // An explicit key (from the search dialog) takes precedence; otherwise the key
                // comes from the text of the key cell.
                clave = String.IsNullOrEmpty(clave) ? ((CajaTexto)gridDetalle.ObtenerControlColumna(0)).Text : clave;


                if (String.IsNullOrEmpty(clave))
                {
                    CajaAlerta.Mostrar("Debe de indicar un Artículo/Servicio", enumTipoAlerta.Precaucion, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => { ((CajaTexto)gridDetalle.ObtenerControlColumna(0)).Foco(1); });
                    return;
                }
                if (!String.IsNullOrEmpty(_mascaraArticulo))
                {
                    // The entered key is expanded according to the article mask, and the expanded
                    // key is what is sent to the server.
                    clave = ServiciosArticulo.ArmarClaveFromMascara(clave, _mascaraArticulo);
                    ((CajaTexto)gridDetalle.ObtenerControlColumna(0)).Text = clave;

                }
                // Asks the server for the article by key within _idEmpresa and _idSucursal. The
                // characters + and & are replaced by text tokens in the key, since both have
                // special meaning in form and query encoding.
                new AjaxRequest()
                {
                    Uri = "Inventarios/BuscarArticuloPorEmpresaSucursalSL",
                    Params = new Dictionary<string, object>() { { "clave", clave.Replace("+", "_mas_").Replace("&", "_ampersam_") }, { "empresa", _idEmpresa }, { "sucursal", _idSucursal }, { "idCliente", 0} , { "esTraspaso", false }, { "obtenerCosto", false }, { "noTraerCostoCero", false} },
                    AjaxResponse = (s, a) =>
                    {
                        // An empty response means no article matched the key, which is handled by
                        // the alert in the else branch.
                        if (!String.IsNullOrEmpty(a.Result))
                        {
                            if (gridDetalle.EsEdicion && indiceSeleccionadoAlBuscar == gridDetalle.IndiceSeleccionado)
                            {
                                ArticuloServicio _articulo = (ArticuloServicio)JsonManager.ConvertJsonToObject(typeof(ArticuloServicio), a.Result);
                                //Si esta dado de baja el artículo
                                if (_articulo.InformacionGenerica.Baja.HasValue)
                                {
                                    // If the article is marked as withdrawn, its comment, if any,
                                    // is appended to the warning and nothing from the article is
                                    // copied into the row.
                                    string MensajeBaja = "El Artículo indicado se encuentra dado de baja, Consulte a su Administrador del Sistema." + ((_articulo.InformacionGenerica.Comentario == null) ? "" : _articulo.InformacionGenerica.Comentario);

                                    CajaAlerta.Mostrar(MensajeBaja, enumTipoAlerta.Precaucion, enumTipoSecuenciaBotones.Aceptar, (sen, arg) => { ((CajaTexto)gridDetalle.ObtenerControlColumna(0)).Foco(1); });
                                    return;

                                }
                                ((CajaTexto)gridDetalle.ObtenerControlColumna(0)).Text = _articulo.Clave;          
                                // The article's tax setup and base price become the shared
                                // _impuestoActual that the next row-end tax calculation uses.
                                _impuestoActual = _articulo.ImpuestoActual;
                                _impuestoActual.PrecioBase = _articulo.PrecioBase;


                                ((CajaTexto)gridDetalle.ObtenerControlColumna(0)).Text = _articulo.Clave;
                                // The base price is written into the unit price column only when
                                // the row has no article yet. A row that already had one keeps the
                                // price already in the cell.
                                if (ObtenerDetalleEdicion().Articulo == null)
                                {
                                    ((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Text = _articulo.PrecioBase.ToString();
                                }

                                // Articles without decimals get capture format 15.0 on the
                                // quantity column; all others get 15.4.
                                if (gridDetalle.EsEdicion)
                                {
                                    //mascara de 4 decimales
                                    if (_articulo.NoManejaDecimales)
                                    {
                                        ((CajaTexto)gridDetalle.ObtenerControlColumna(3)).FormatoCaptura = "15.0";
                                    }
                                    else
                                    {
                                        ((CajaTexto)gridDetalle.ObtenerControlColumna(3)).FormatoCaptura = "15.4";
                                    }
                                }
                                // The following assignments copy the article's flags and settings
                                // into the row's Articulo, which is saved with the line.
                                ObtenerDetalleEdicion().Articulo.UsaFormulacion = _articulo.UsaFormulacion;

                                ObtenerDetalleEdicion().Articulo.ManejaPieCubico = _articulo.ManejaPieCubico;
                                ObtenerDetalleEdicion().Articulo.ManejaMetroCuadrado = _articulo.ManejaMetroCuadrado;
                                ObtenerDetalleEdicion().Articulo.FactorDivisorFormula = _articulo.FactorDivisorFormula;
                                ObtenerDetalleEdicion().Articulo.ImprimirMedidasFormula = _articulo.ImprimirMedidasFormula;
                                // The row's CodigoBarra is filled from the article key, not from a
                                // separate barcode field.
                                ObtenerDetalleEdicion().CodigoBarra = _articulo.Clave; //de aqui sale el codigo de barra
                                ObtenerDetalleEdicion().Articulo.EsRetencionDevolucionGobierno = _articulo.EsRetencionDevolucionGobierno;
                                ObtenerDetalleEdicion().Articulo.ManejoCostoIdentificado = _articulo.ManejoCostoIdentificado;

                                ObtenerDetalleEdicion().Articulo.PoliticaDescuento = _articulo.PoliticaDescuento;
                                ObtenerDetalleEdicion().Articulo.EsPrecioFijo = _articulo.EsPrecioFijo;
                                //mascara de precio fijo
                                if (_articulo.EsPrecioFijo)
                                {
                                    ((CajaTexto)gridDetalle.ObtenerControlColumna(5)).Longitud = 0;
                                }
                                else
                                {
                                    ((CajaTexto)gridDetalle.ObtenerControlColumna(5)).Longitud = 10;
                                }

                                ObtenerDetalleEdicion().Articulo.Id = _articulo.Id;
                                ObtenerDetalleEdicion().Articulo.EsAnticipo = _articulo.EsAnticipo;
                                ObtenerDetalleEdicion().Articulo.Categoria = _articulo.Categoria;
                                ObtenerDetalleEdicion().Articulo.Clave = _articulo.Clave;
                                ObtenerDetalleEdicion().Articulo.ListaDePrecio = _articulo.ListaDePrecio;
                                ObtenerDetalleEdicion().Descripcion = _articulo.Nombre;
                                ((CajaTexto)gridDetalle.ObtenerControlColumna(1)).Text = _articulo.Nombre.Replace("\r", " ");
                                // Only the Id of the primary unit is copied into a new
                                // UnidadMedida. Its abbreviation is stored separately in
                                // UnidadMedida1Nombre and shown in the unit label column (2).
                                ObtenerDetalleEdicion().UnidadMedida1 = new UnidadMedida() { Id = _articulo.UnidadMedidaUno.Id};
                                ObtenerDetalleEdicion().UnidadMedida2 = _articulo.UnidadMedidaDos;
                                ObtenerDetalleEdicion().Articulo.ClaseArticulo = _articulo.ClaseArticulo;
                                ObtenerDetalleEdicion().Articulo.PredefinirCuentaPredial = _articulo.PredefinirCuentaPredial;

                                ObtenerDetalleEdicion().Articulo.SolicitarCuentaPredial = _articulo.SolicitarCuentaPredial;

                                // The row's article keeps an existing CuentaPredial; the article's
                                // value is filled in only when the current value is empty.
                                if (string.IsNullOrEmpty(ObtenerDetalleEdicion().Articulo.CuentaPredial))
                                {
                                    ObtenerDetalleEdicion().Articulo.CuentaPredial = _articulo.CuentaPredial;
                                }

                                ObtenerDetalleEdicion().Articulo.SalidasSinExistencia = _articulo.SalidasSinExistencia;
                                ObtenerDetalleEdicion().UnidadMedida1Nombre = _articulo.UnidadMedidaUno.Abreviacion;
                                ObtenerDetalleEdicion().Articulo.CuentaSAInventario = _articulo.CuentaSAInventario;
                                ObtenerDetalleEdicion().CuentaInventario = new CuentaInventarioDTO() { Id = _articulo.CuentaSAInventario.Id };
                                ObtenerDetalleEdicion().Articulo.UnidadMedidaDos = _articulo.UnidadMedidaDos;
                                ((Etiqueta)gridDetalle.ObtenerControlColumna(2)).Text = _articulo.UnidadMedidaUno.Abreviacion;
                                ObtenerDetalleEdicion().Articulo.CuentaPredial = _articulo.CuentaPredial;
                                // The line is set only when the article has one, again as a new
                                // Linea carrying just the Id.
                                if (_articulo.Linea != null)
                                {
                                    ObtenerDetalleEdicion().Articulo.Linea = new Linea() { Id = _articulo.Linea.Id };
                                }
                                // The row-level CuentaPredial is cleared each time an article is
                                // loaded into the row.
                                ObtenerDetalleEdicion().CuentaPredial = "";
                                ObtenerDetalleEdicion().Articulo.NoImprimirEnFactura = _articulo.NoImprimirEnFactura;

                               
                                ObtenerDetalleEdicion().Articulo.Clave = _articulo.Clave;
                                ObtenerDetalleEdicion().Articulo.NombreCorto = _articulo.NombreCorto;
                                
                                
                                    // When the article has a second unit, the row's UnidadMedida2
                                    // is replaced by a new object with only its Id and Nombre.
                                    if (_articulo.UnidadMedidaDos != null)
                                    {
                                        ObtenerDetalleEdicion().UnidadMedida2 = new UnidadMedida()
                                        {
                                            Id = _articulo.UnidadMedidaDos.Id,
                                            Nombre = _articulo.UnidadMedidaDos.Nombre
                                        };
                                    }

                                ((CajaTexto)gridDetalle.ObtenerControlColumna(3)).Foco(1);
                            }
                        }
                        else
                        {
                            // On a failed lookup, focus is returned to the key cell only if the
                            // grid is still in edit mode.
                            CajaAlerta.Mostrar("El Artículo/Servicio indicado no existe.", enumTipoAlerta.Precaucion, enumTipoSecuenciaBotones.Aceptar, (sen, arg) => { if (gridDetalle.EsEdicion) { ((CajaTexto)gridDetalle.ObtenerControlColumna(0)).Foco(1); } });
                        }
                    }
                }.Request();
            }
            catch
            {
            }
        }


        /// <summary>
        /// Refreshes the footer labels. The work is deferred through a one-shot 600 ms timer, so
        /// the sums read the grid's list as it stands when the timer fires, not when the method is
        /// called.
        /// </summary>
        private void ColocarTotales()
        {
            Tools.TimerUnaSolaVez(600, (s, a) =>
            {
                ListaVentaDetalle lista = gridDetalle.ObtenerListaDatos();

                // Subtotal and total are plain sums over the lines. The IVA label adds only tax
                // entries of Tipo "G", so rows whose IVA entry is "T" (no IVA configured) or "E"
                // (exempt) do not contribute.
                decimal subtotal = lista.Sum(P => P.Subtotal);

                decimal iva = lista.Sum(P => P.Impuestos.Where(PP => PP.Tipo == "G").Sum(PPP => PPP.Importe));

                decimal total = lista.Sum(P => P.Total);

                lblSubtotal.Text = (subtotal).ToString("#,##0.00");
                lblIva.Text = (iva).ToString("#,##0.00");
                lblTotal.Text = (total).ToString("#,##0.00");
                
                // One is subtracted from the grid's count for the same extra row that
                // btnAceptar_Boton_Click treats as empty.
                this.lblTotalLineas.Text = String.Format("Renglónes: {0}", gridDetalle.ObtenerTotalRegistros() - 1);

            });
        }


        /// <summary>
        /// Este metodo calcula los impuestos del detalle de venta
        /// </summary>
        private VentaDetalle ProcesarImpuestosPorRenglon(EventHandler callback = null, int? numRenglon = null, VentaDetalle renglonCalcular = null)
        {
            //Este metodo implementa la nueva lógica de Impuestos

            int no = 1;
            // subTotalQueGravaIva, subTotalIeps and tipoIeps end up on the row, totalImpuestos
            // feeds the row Total, and no numbers each tax entry 1, 2, 3 in the order it is added.
            decimal subTotalQueGravaIva = 0;
            decimal subTotalIeps = 0;
            string tipoIeps = String.Empty;
            decimal tasa = 0;
            decimal importeIepsTotal = 0;
            decimal baseIvaTrasladado = 0;
            decimal totalImpuestos = 0;
            // The target row defaults to the selected one. numRenglon picks a row by position in
            // the grid's data source, and renglonCalcular overrides both.
            VentaDetalle detalle = ObtenerDetalleEdicion();

            if (numRenglon != null)
            {
                detalle = ((ListaVentaDetalle)gridDetalle.FuenteDatos)[(int)numRenglon];
            }
            if (renglonCalcular != null)
            {
                detalle = renglonCalcular;
            }
            // The tax list is rebuilt from nothing on every call, so taxes from an earlier article
            // or an earlier calculation never linger.
            detalle.Impuestos = new ListaVentaImpuesto();

            VentaImpuesto vIeps = new VentaImpuesto();
            // IEPS clave 21 is percentage based. On Subtotal 100 with no global discount and a
            // rate of 8, the entry is 8.00. That amount is counted in totalImpuestos and in
            // importeIepsTotal, which also raises the IVA base below.
            if (_impuestoActual.IEPSTrasladado != null)
            {
                if (_impuestoActual.IEPSTrasladadoIncluidoPrecio)
                {
                    vIeps.IncluidoEnPrecio = true;
                }

                switch (_impuestoActual.IEPSTrasladado.ImpuestoTipo.Clave)
                {
                    case 21:
                        vIeps.Tipo = "IT";
                        vIeps.Tasa = _impuestoActual.IEPSTrasladado.Tasa;
                        vIeps.Impuesto = new ImpuestoTipo { Id = _impuestoActual.IEPSTrasladado.ImpuestoTipo.Id };
                        vIeps.Importe = Math.Round(((detalle.Subtotal - detalle.DescuentoGlobalProrrateado) * _impuestoActual.IEPSTrasladado.Tasa / 100), 2);
                        importeIepsTotal = vIeps.Importe;
                        vIeps.Base = detalle.Subtotal;
                        vIeps.IdImpuesto = 2;
                        vIeps.ImpuestoId = _impuestoActual.IEPSTrasladado.Id;
                        vIeps.NombreImpuesto = _impuestoActual.IEPSTrasladado.Nombre;
                        vIeps.Numero = no;
                        no++;
                        totalImpuestos += vIeps.Importe;

                        detalle.ColocarIEPS = true;
                        detalle.Impuestos.Add(vIeps);
                        break;
                    default:
                        break;
                }
            }

            VentaImpuesto vIepsConCalculo = new VentaImpuesto();
            if (_impuestoActual.IEPSTrasladado != null)
            {
                if (_impuestoActual.IEPSTrasladadoIncluidoPrecio)
                {
                    vIepsConCalculo.IncluidoEnPrecio = true;
                }
                // IEPS clave 25 is a quota per unit: Cantidad1 times Tasa, for example 2 × 0.50 =
                // 1.00. The quota is kept in subTotalIeps, while the entry itself is added with
                // Importe 0 and ColocarIEPS false. The two switches test the same clave, so at
                // most one IEPS entry is added.
                switch (_impuestoActual.IEPSTrasladado.ImpuestoTipo.Clave)
                {
                    case 25:

                        vIepsConCalculo.Tipo = "IT";
                        tipoIeps = "IEPS";
                        vIepsConCalculo.Tasa = _impuestoActual.IEPSTrasladado.Tasa;
                        vIepsConCalculo.Impuesto = new ImpuestoTipo { Id = _impuestoActual.IEPSTrasladado.ImpuestoTipo.Id };
                        vIepsConCalculo.Importe = Math.Round((((detalle.Cantidad1))*  _impuestoActual.IEPSTrasladado.Tasa), 2);
                        vIepsConCalculo.Base = detalle.Subtotal;
                        vIepsConCalculo.IdImpuesto = 2;
                        vIepsConCalculo.ImpuestoId = _impuestoActual.IEPSTrasladado.Id;
                        vIepsConCalculo.Numero = no;
                        no++;
                        subTotalIeps = vIepsConCalculo.Importe;
                        vIepsConCalculo.NombreImpuesto = _impuestoActual.IEPSTrasladado.Nombre;
                        detalle.ColocarIEPS = false;                        
                        vIepsConCalculo.Importe = 0;
                        detalle.Impuestos.Add(vIepsConCalculo);
                        break;
                    default:
                        break;
                }
            }



            VentaImpuesto vIvaTrasladado = new VentaImpuesto();

            tasa = _impuestoActual.IVATrasladado == null ? 0 : _impuestoActual.IVATrasladado.Tasa;


            // The IVA amount is computed on Subtotal − global discount − per-unit IEPS +
            // percentage IEPS and rounded to 4 decimals. With Subtotal 100, percentage IEPS 8.00
            // and IVA 16, it is 108 × 16 / 100 = 17.28; with a per-unit IEPS of 1.00 instead, it
            // is 99 × 16 / 100 = 15.84.
            vIvaTrasladado.Importe = Math.Round((detalle.Subtotal - detalle.DescuentoGlobalProrrateado - subTotalIeps + importeIepsTotal) * tasa / 100, 4);
            // The type is resolved in order. Not exempt and without IVA configured gives "T", not
            // exempt with IVA gives "G", and exempt gives "E", which overrides the others because
            // it is checked last. An IVA entry is always added, even at rate 0.
            if (!_impuestoActual.IVATrasladadoExcento && _impuestoActual.IVATrasladado == null)
            {
                vIvaTrasladado.Tipo = "T";
            }

            if (!_impuestoActual.IVATrasladadoExcento && _impuestoActual.IVATrasladado != null)
            {
                vIvaTrasladado.Impuesto = _impuestoActual.IVATrasladado.ImpuestoTipo;
                vIvaTrasladado.Tipo = "G";
            }

            if (_impuestoActual.IVATrasladadoExcento)
            {
                vIvaTrasladado.Tipo = "E";
            }

            if (_impuestoActual.IVATrasladado != null)
            {
                vIvaTrasladado.Impuesto = new ImpuestoTipo { Id = _impuestoActual.IVATrasladado.ImpuestoTipo.Id };
                vIvaTrasladado.ImpuestoId = _impuestoActual.IVATrasladado.Id;
                vIvaTrasladado.NombreImpuesto = _impuestoActual.IVATrasladado.Nombre;
            }
            else if (vIvaTrasladado.Tipo.Equals("T") || vIvaTrasladado.Tipo.Equals("E"))
            {
                vIvaTrasladado.Impuesto = new ImpuestoTipo { Id = 1 };
                vIvaTrasladado.NombreImpuesto = String.Empty;
            }

            if (_impuestoActual.IVATrasladadoIncluidoPrecio)
            {
                vIvaTrasladado.IncluidoEnPrecio = true;
            }

            // The stored Base adds the percentage IEPS but does not subtract the global discount.
            // subTotalQueGravaIva is that base minus the per-unit IEPS; for example, 100 + 8 − 0 =
            // 108.
            vIvaTrasladado.Base = detalle.Subtotal + importeIepsTotal;
            vIvaTrasladado.Tasa = tasa;
            vIvaTrasladado.Numero = no;
            no++;
            vIvaTrasladado.IdImpuesto = 1;
            subTotalQueGravaIva = vIvaTrasladado.Base - subTotalIeps;
            detalle.Impuestos.Add(vIvaTrasladado);
            totalImpuestos += vIvaTrasladado.Importe;


            VentaImpuesto vImpuestoLocal = new VentaImpuesto();

            if (_impuestoActual.ImpLocalTrasladado != null)
            {
                tasa = _impuestoActual.ImpLocalTrasladado.Tasa;
                // The local transferred tax is rounded to 2 decimals and then has the row's global
                // discount subtracted from it. For example, 2% on 200 with no discount gives 4.00,
                // which is added to the row's taxes.
                vImpuestoLocal.Importe = (Math.Round(((detalle.Subtotal) * _impuestoActual.ImpLocalTrasladado.Tasa / 100), 2)) - detalle.DescuentoGlobalProrrateado;
                vImpuestoLocal.Tipo = "ILT";
                vImpuestoLocal.Tasa = tasa;
                vImpuestoLocal.IdImpuesto = 3;
                vImpuestoLocal.Numero = no;
                vImpuestoLocal.ImpuestoId = _impuestoActual.ImpLocalTrasladado.Id;
                vImpuestoLocal.NombreImpuesto = _impuestoActual.ImpLocalTrasladado.Nombre;
                vImpuestoLocal.Impuesto = new ImpuestoTipo { Id = _impuestoActual.ImpLocalTrasladado.ImpuestoTipo.Id };
                no++;
                vImpuestoLocal.Base = detalle.Subtotal;
                totalImpuestos += vImpuestoLocal.Importe;
                detalle.Impuestos.Add(vImpuestoLocal);
            }

            VentaImpuesto vImpuestoLocalRetenido = new VentaImpuesto();

            if (_impuestoActual.ImpLocalRetenido != null)
            {
                // The local retained tax is computed from the rate only when CapturarImporte is
                // false. Otherwise Importe stays as the new VentaImpuesto has it, and that value
                // is still subtracted from the total.
                if (!_impuestoActual.ImpLocalRetenido.CapturarImporte)
                {
                    vImpuestoLocalRetenido.Importe = Math.Round(detalle.Subtotal * _impuestoActual.ImpLocalRetenido.Tasa / 100, 2);
                }

                tasa = _impuestoActual.ImpLocalRetenido.Tasa;
                vImpuestoLocalRetenido.Tipo = "IRL";
                vImpuestoLocalRetenido.Tasa = tasa;
                vImpuestoLocalRetenido.IdImpuesto = 9;
                vImpuestoLocalRetenido.Numero = no;
                vImpuestoLocalRetenido.ImpuestoId = _impuestoActual.ImpLocalRetenido.Id;
                vImpuestoLocalRetenido.NombreImpuesto = _impuestoActual.ImpLocalRetenido.Nombre;
                vImpuestoLocalRetenido.Impuesto = new ImpuestoTipo { Id = _impuestoActual.ImpLocalRetenido.ImpuestoTipo.Id };
                no++;
                vImpuestoLocalRetenido.Base = detalle.Subtotal;
                totalImpuestos -= vImpuestoLocalRetenido.Importe;
                detalle.Impuestos.Add(vImpuestoLocalRetenido);
            }

            VentaImpuesto venta = new VentaImpuesto();

            // Retentions 2 to 5 are always computed as Subtotal × Tasa / 100 rounded to 2
            // decimals, tagged "IRL" with IdImpuesto 9, and subtracted from totalImpuestos.
            if (_impuestoActual.ImpLocalRetenido2 != null)
            {
                venta.Importe = Math.Round(detalle.Subtotal * _impuestoActual.ImpLocalRetenido2.Tasa / 100, 2);
                tasa = _impuestoActual.ImpLocalRetenido2.Tasa;
                venta.Tipo = "IRL";
                venta.Tasa = tasa;
                venta.IdImpuesto = 9;
                venta.Numero = no;
                venta.ImpuestoId = _impuestoActual.ImpLocalRetenido2.Id;
                venta.NombreImpuesto = _impuestoActual.ImpLocalRetenido2.Nombre;
                venta.Impuesto = new ImpuestoTipo { Id = _impuestoActual.ImpLocalRetenido2.ImpuestoTipo.Id };
                no++;
                venta.Base = detalle.Subtotal;
                totalImpuestos -= venta.Importe;
                detalle.Impuestos.Add(venta);
            }

            VentaImpuesto venta1 = new VentaImpuesto();

            if (_impuestoActual.ImpLocalRetenido3 != null)
            {
                venta1.Importe = Math.Round(detalle.Subtotal * _impuestoActual.ImpLocalRetenido3.Tasa / 100, 2);
                tasa = _impuestoActual.ImpLocalRetenido3.Tasa;
                venta1.Tipo = "IRL";
                venta1.Tasa = tasa;
                venta1.IdImpuesto = 9;
                venta1.Numero = no;
                venta1.ImpuestoId = _impuestoActual.ImpLocalRetenido3.Id;
                venta1.NombreImpuesto = _impuestoActual.ImpLocalRetenido3.Nombre;
                venta1.Impuesto = new ImpuestoTipo { Id = _impuestoActual.ImpLocalRetenido3.ImpuestoTipo.Id };
                no++;
                venta1.Base = detalle.Subtotal;
                totalImpuestos -= venta1.Importe;
                detalle.Impuestos.Add(venta1);
            }

            VentaImpuesto venta2 = new VentaImpuesto();

            if (_impuestoActual.ImpLocalRetenido4 != null)
            {
                venta2.Importe = Math.Round(detalle.Subtotal * _impuestoActual.ImpLocalRetenido4.Tasa / 100, 2);
                tasa = _impuestoActual.ImpLocalRetenido4.Tasa;
                venta2.Tipo = "IRL";
                venta2.Tasa = tasa;
                venta2.IdImpuesto = 9;
                venta2.Numero = no;
                venta2.ImpuestoId = _impuestoActual.ImpLocalRetenido4.Id;
                venta2.NombreImpuesto = _impuestoActual.ImpLocalRetenido4.Nombre;
                venta2.Impuesto = new ImpuestoTipo { Id = _impuestoActual.ImpLocalRetenido4.ImpuestoTipo.Id };
                no++;
                venta2.Base = detalle.Subtotal;
                totalImpuestos -= venta2.Importe;
                detalle.Impuestos.Add(venta2);
            }

            VentaImpuesto venta3 = new VentaImpuesto();

            if (_impuestoActual.ImpLocalRetenido5 != null)
            {
                venta3.Importe = Math.Round(detalle.Subtotal * _impuestoActual.ImpLocalRetenido5.Tasa / 100, 2);
                tasa = _impuestoActual.ImpLocalRetenido5.Tasa;
                venta3.Tipo = "IRL";
                venta3.Tasa = tasa;
                venta3.IdImpuesto = 9;
                venta3.Numero = no;
                venta3.ImpuestoId = _impuestoActual.ImpLocalRetenido5.Id;
                venta3.NombreImpuesto = _impuestoActual.ImpLocalRetenido5.Nombre;
                venta3.Impuesto = new ImpuestoTipo { Id = _impuestoActual.ImpLocalRetenido5.ImpuestoTipo.Id };
                no++;
                venta3.Base = detalle.Subtotal;
                totalImpuestos -= venta3.Importe;
                detalle.Impuestos.Add(venta3);
            }

            VentaImpuesto vRetISR = new VentaImpuesto();
            {
                if (_impuestoActual.ISRRetenido != null)
                {
                    bool evaluarImpRetencion = true;
                    tasa = _impuestoActual.ISRRetenido.Tasa;

                    if (evaluarImpRetencion)
                    {
                        // The ISR retention is Subtotal × Tasa / 100 minus the global discount,
                        // with no rounding. For example, 1000 at 10% with no discount gives 100,
                        // which is subtracted from the row total.
                        vRetISR.Importe =
                        detalle.Subtotal * tasa / 100 -
                        detalle.DescuentoGlobalProrrateado;
                    }
                    else
                    {
                        vRetISR.Importe = 0;
                    }

                    vRetISR.Tipo = "ISR";
                    vRetISR.Impuesto = new ImpuestoTipo { Id = _impuestoActual.ISRRetenido.ImpuestoTipo.Id };
                    vRetISR.Base = detalle.Subtotal;
                    vRetISR.Tasa = tasa;
                    vRetISR.ImpuestoId = _impuestoActual.ISRRetenido.Id;
                    vRetISR.Numero = no;
                    vRetISR.NombreImpuesto = _impuestoActual.ISRRetenido.Nombre;
                    no++;
                    vRetISR.IdImpuesto = 4;
                    detalle.Impuestos.Add(vRetISR);
                    totalImpuestos -= vRetISR.Importe;
                }
            }

            VentaImpuesto vRetIVA = new VentaImpuesto();
            {
                if (_impuestoActual.IVARetenido != null)
                {
                    bool evaluarImpRetencion = false;
                    tasa = _impuestoActual.IVARetenido.Tasa;

                    if (evaluarImpRetencion)
                    {
                        vRetIVA.Importe = (Math.Round((detalle.Subtotal) * tasa / 100 -
                        detalle.DescuentoGlobalProrrateado, 2));
                    }
                    else
                    {
                        vRetIVA.Importe = 0;
                    }

                    vRetIVA.Tipo = "IVA";
                    vRetIVA.Impuesto = new ImpuestoTipo { Id = _impuestoActual.IVARetenido.ImpuestoTipo.Id };
                    vRetIVA.Base = detalle.Subtotal;
                    vRetIVA.Tasa = tasa;
                    vRetIVA.ImpuestoId = _impuestoActual.IVARetenido.Id;
                    vRetIVA.NombreImpuesto = _impuestoActual.IVARetenido.Nombre;
                    vRetIVA.Numero = no;
                    no++;
                    vRetIVA.IdImpuesto = 5;
                    detalle.Impuestos.Add(vRetIVA);
                    totalImpuestos -= (Math.Round(vRetIVA.Importe, 2));
                }

                detalle.SubTotalQueGravaIva = subTotalQueGravaIva;
                detalle.SubTotalIeps = subTotalIeps;
                // The row Total is Subtotal minus the global discount plus transferred taxes minus
                // retentions. In the IEPS 21 example, it is 100 − 0 + 8 + 17.28 = 125.28.
                detalle.Total = detalle.Subtotal - detalle.DescuentoGlobalProrrateado + totalImpuestos;
                detalle.TipoIeps = tipoIeps;


                {
                    // Only rows with a unit discount get DescuentoUnidadMedidaTotal: quantity
                    // times PrecioBaseAntesDescuento rounded to a whole number, minus Subtotal.
                    // For example, 3 × 10 = 30 against a Subtotal of 27 gives 3.00.
                    if (detalle.DescuentoUnidadMedida1 > 0)
                    {
                        decimal Importe = Math.Round(detalle.Cantidad1 * detalle.PrecioBaseAntesDescuento);
                        decimal porcProrrateado = Math.Round(((Importe) - detalle.Subtotal), 2);
                        detalle.DescuentoUnidadMedidaTotal = porcProrrateado;
                    }

                    // The callback runs after the row is fully updated, so a footer refresh
                    // triggered from it sees the new Total and tax list.
                    if (callback != null)
                    {
                        callback(this, new EventArgs());
                    }
                    return detalle;
                }
            }
        }
    }
}

/*
 * Shows a provider's open payable documents split into an overdue grid and a not-yet-due grid,
 * lets the user mark rows and type partial payments, and hands the marked rows back to the caller
 * when it closes. On load, ObtenerAnalisisSaldos posts a fixed parameter set to
 * CuentasPorPagar/GuardarParametrosSaldosCXPSL. DividirMovimientosPorTIpo then sorts the returned
 * balances into _vencidos and _vencer, and Asignaciondetalle turns each list into
 * MovimientoAuxiliarDetalle rows for gridFacturaPendiente and gridFacturaPorVencer. Checkbox, Tab
 * and cell-edit handlers keep each row's Agregar flag, the header check captions and the selected
 * and remaining totals in step. Proceder sets entroProceder before closing, and the Closed handler
 * reads that flag to decide whether CerrarPopUpFaturas carries the marked rows or null.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Linq;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;


namespace SuperADMINISTRADOR.UI.CuentasPorPagar
{
    public partial class PopupFacturasPendientes : Popup
    {
        /// <summary>
        /// Values captured from the constructor. IdEmpresa, IdSucursal, IdCuenta and IdProveedor go
        /// into the server filter, IdCuenta is also copied onto each row, and IdProveedor and
        /// ClaveProveedor are stamped on the rows returned at close.
        /// </summary>
        int IdEmpresa;
        int IdSucursal;
        /// <summary>
        /// Report cut-off date, sent to the server formatted as dd/MM/yyyy.
        /// </summary>
        DateTime Fecha;
        int IdProveedor;
        int IdCuenta;
        int ClaveProveedor;
        /// <summary>
        /// Set only by the Proceder button. When the popup closes any other way it stays false, and
        /// the Closed handler then reports null instead of rows.
        /// </summary>
        bool entroProceder;

        /// <summary>
        /// Raised from the Closed handler. The sender argument is the list of chosen
        /// MovimientoAuxiliarDetalle rows, which may be empty, or null when the user did not
        /// confirm; subscribers must cast sender to read it.
        /// </summary>
        public event EventHandler CerrarPopUpFaturas;

        /// <summary>
        /// Resolves the enclosing PaginaBase on every access by asking
        /// AdministradorPersistencia.ObtenerPadre for a parent of that type; the result is not
        /// cached.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }

        /// <summary>
        /// Server rows classified by DividirMovimientosPorTIpo as overdue and not yet due; the
        /// response handler in ObtenerAnalisisSaldos reads them to fill the grids and header
        /// totals.
        /// </summary>
        private ListaAnalisisSaldoCXPDTO _vencidos = new ListaAnalisisSaldoCXPDTO();
        private ListaAnalisisSaldoCXPDTO _vencer = new ListaAnalisisSaldoCXPDTO();

        /// <summary>
        /// fecha must have a value, because reading fecha.Value on a null DateTime? throws
        /// InvalidOperationException before any handler is wired.
        /// </summary>
        public PopupFacturasPendientes(int idEmpresa, int idSucursal, DateTime? fecha, int idProveedor, int idCuenta,int claveProveedor)
        {
            InitializeComponent();

            IdEmpresa = idEmpresa;
            IdSucursal = idSucursal;
            Fecha = fecha.Value;
            IdProveedor = idProveedor;
            IdCuenta = idCuenta;
            ClaveProveedor = claveProveedor;

            // Data loading waits for Loaded. The Closed handler is wired here so it runs whether
            // the popup is closed by Proceder or by Cancelar.
            Loaded += new RoutedEventHandler(PopupResumenCuenta_Loaded);
            Closed += new EventHandler(PopupFacturasPendientes_Closed);
            btnProceder.Boton_Click+=new EventHandler(btnProceder_Boton_Click);
            chkSeleccionarTodo.Click += new EventHandler(chkSeleccionarTodo_Click); 
            chkSeleccionarTodoVencer.Click += new EventHandler(chkSeleccionarTodoVencer_Click);

            // Both grids capture MovimientoAuxiliarDetalle rows in a
            // ListaMovimientoAuxiliarDetalle and add no automatic blank row, so their rows come
            // from the data source assigned after the server responds.
            this.gridFacturaPendiente.TipoEntidadCaptura = typeof(MovimientoAuxiliarDetalle);
            this.gridFacturaPendiente.TipoEntidadCapturaLista = typeof(ListaMovimientoAuxiliarDetalle);
            this.gridFacturaPendiente.AgregaRenglonAutomatico = false;

            this.gridFacturaPorVencer.TipoEntidadCaptura = typeof(MovimientoAuxiliarDetalle);
            this.gridFacturaPorVencer.TipoEntidadCapturaLista = typeof(ListaMovimientoAuxiliarDetalle);
            this.gridFacturaPorVencer.AgregaRenglonAutomatico = false;
        }

        /// <summary>
        /// Header check for the not-yet-due grid: it marks or unmarks every row through
        /// SeleccionarPorVencer and flips its own caption. It does nothing while the grid has no
        /// data source, and it does not recompute the selected total.
        /// </summary>
        void chkSeleccionarTodoVencer_Click(object sender, EventArgs e)
        {
            if (this.gridFacturaPorVencer.FuenteDatos != null)
            {
                if ((sender as CajaCheck).IsChecked)
                {
                    SeleccionarPorVencer((ListaMovimientoAuxiliarDetalle)this.gridFacturaPorVencer.ObtenerListaDatos(), true);
                    chkSeleccionarTodoVencer.Etiqueta = "Deseleccionar todos";
                }
                else
                {
                    SeleccionarPorVencer((ListaMovimientoAuxiliarDetalle)this.gridFacturaPorVencer.ObtenerListaDatos(), false);
                    chkSeleccionarTodoVencer.Etiqueta = "Seleccionar todos";
                }
            }
        }

        /// <summary>
        /// Header check for the overdue grid, with the same behaviour through SeleccionarVencidos.
        /// </summary>
        private void chkSeleccionarTodo_Click(object sender, EventArgs e)
        {
            if (this.gridFacturaPendiente.FuenteDatos != null)
            {
                if ((sender as CajaCheck).IsChecked)
                {
                    SeleccionarVencidos((ListaMovimientoAuxiliarDetalle)this.gridFacturaPendiente.ObtenerListaDatos(), true);
                    chkSeleccionarTodo.Etiqueta = "Deseleccionar todos";
                }
                else
                {
                    SeleccionarVencidos((ListaMovimientoAuxiliarDetalle)this.gridFacturaPendiente.ObtenerListaDatos(), false);
                    chkSeleccionarTodo.Etiqueta = "Seleccionar todos";
                }
            }
        }

        /// <summary>
        /// Builds the result for CerrarPopUpFaturas. Both lists start empty rather than null, so a
        /// grid without a data source contributes nothing. When both grids have data, the marked
        /// rows of each are merged with Union, which also drops any row that compares equal to one
        /// already taken. Every returned row gets the provider id and key in Cliente and
        /// ClienteClave before the event fires.
        /// </summary>
        void PopupFacturasPendientes_Closed(object sender, EventArgs e)
        {
            if (entroProceder)
            {
                IList<MovimientoAuxiliarDetalle> Lista1 = new List<MovimientoAuxiliarDetalle>();
                IList<MovimientoAuxiliarDetalle> Lista2 = new List<MovimientoAuxiliarDetalle>();
                IList<MovimientoAuxiliarDetalle> List = new List<MovimientoAuxiliarDetalle>();

                if (gridFacturaPendiente.FuenteDatos != null)
                    Lista1 = (ListaMovimientoAuxiliarDetalle)this.gridFacturaPendiente.ObtenerListaDatos();

                if (gridFacturaPorVencer.FuenteDatos != null)
                    Lista2 = (ListaMovimientoAuxiliarDetalle)this.gridFacturaPorVencer.ObtenerListaDatos();

                // The three branches cover which of the two lists is non-null; if both were null
                // the result would stay the empty List.
                if (Lista1!= null && Lista2 != null)
                {
                    var letrasAgregarCombinadas = Lista1.Where(l => l.Agregar).Union(Lista2.Where(l2 => l2.Agregar));
                    List = letrasAgregarCombinadas.ToList();
                }

                if (Lista1!= null && Lista2 == null)
                {
                    var letrasAgregarCombinadas = Lista1.Where(l => l.Agregar);
                    List = letrasAgregarCombinadas.ToList();
                }

                if (Lista1 == null && Lista2 != null)
                {
                    var letrasAgregarCombinadas = Lista2.Where(l2 => l2.Agregar);
                    List = letrasAgregarCombinadas.ToList();
                }
                for (int i = 0; i < List.Count; i++)
                {
                    List[i].Cliente = IdProveedor;
                    List[i].ClienteClave = ClaveProveedor;
                }
                // The sender slot carries the row list, not the popup.
                if(CerrarPopUpFaturas != null)
                    CerrarPopUpFaturas(List, new EventArgs());
            }
            else
            {
                // Closed without Proceder, for example through Cancelar, so subscribers receive
                // null as sender.
                if(CerrarPopUpFaturas != null)
                    CerrarPopUpFaturas(null, new EventArgs()); 
            }
        }

        /// <summary>
        /// The flag must be set before Close so the Closed handler sees the confirmation.
        /// </summary>
        void btnProceder_Boton_Click(object sender, EventArgs e)
        {
            entroProceder = true;
            Close();
        }

        /// <summary>
        /// Starts the balance request, then wires the grid handlers and Cancelar. Cancelar closes
        /// without setting entroProceder.
        /// </summary>
        void PopupResumenCuenta_Loaded(object sender, RoutedEventArgs e)
        {
            ObtenerAnalisisSaldos(); 
            
           
            gridFacturaPendiente.GridKeydown += new EventHandler(gridFacturaPendiente_GridKeydown);
            gridFacturaPorVencer.GridKeydown += new EventHandler(gridFacturaPorVencer_GridKeydown);
            gridFacturaPendiente.FinEdicionCelda += new EventHandler(gridFacturaPendiente_FinEdicionCelda);
            gridFacturaPorVencer.FinEdicionCelda += new EventHandler(gridFacturaPorVencer_FinEdicionCelda);
            this.gridFacturaPendiente.CeldaCheckClic += this.gridFacturaPendiente_CeldaCheckClic;
            this.gridFacturaPendiente.FinEdicionRenglon += new EventHandler(this.gridFacturaPendiente_FinEdicionRenglon);
            this.gridFacturaPorVencer.CeldaCheckClic += this.gridFacturaPorVencer_CeldaCheckClic;
            this.gridFacturaPorVencer.FinEdicionRenglon += new EventHandler(this.gridFacturaPorVencer_FinEdicionRenglon);
            btnCancelar.Boton_Click += (s, a) => Close();
        }

        /// <summary>
        /// The not-yet-due grid relies on the default esVencer = true, so unpaid marked rows count
        /// their PorVencer amount.
        /// </summary>
        void gridFacturaPorVencer_FinEdicionRenglon(object sender, EventArgs e)
        {
            this.ColocarImporteSeleccionado(this.gridFacturaPorVencer);
        }

        /// <summary>
        /// Clicks made while the grid is in edit mode skip the update here; ending a row edit has
        /// its own handler that recomputes the total.
        /// </summary>
        void gridFacturaPorVencer_CeldaCheckClic(object sender, EventArgs e)
        {
            if (!this.gridFacturaPorVencer.EsEdicion)
            {
                this.ColocarImporteSeleccionado(this.gridFacturaPorVencer);
                this.CambiarEtiquetaSeleccion(this.gridFacturaPorVencer, this.chkSeleccionarTodoVencer);
            }
        }

        /// <summary>
        /// The overdue grid passes esVencer = false, so unpaid marked rows count their Vencido
        /// amount.
        /// </summary>
        void gridFacturaPendiente_FinEdicionRenglon(object sender, EventArgs e)
        {
            this.ColocarImporteSeleccionado(this.gridFacturaPendiente, false);
        }

        void gridFacturaPendiente_CeldaCheckClic(object sender, EventArgs e)
        {
            if (!this.gridFacturaPendiente.EsEdicion)
            {
                this.ColocarImporteSeleccionado(this.gridFacturaPendiente, false);
                this.CambiarEtiquetaSeleccion(this.gridFacturaPendiente, this.chkSeleccionarTodo);
            }
        }

        /// <summary>
        /// sender is an object array whose element 1 is the edited column index, and only column 9,
        /// the payment text box, is handled. The column 8 label acts as the ceiling. For example,
        /// with 500 in column 8 and 700 typed in column 9, the box is reset to 500 and the row
        /// check in column 0 is set. Typing 0 unchecks the row, and a negative value clears the box
        /// and returns focus to it.
        /// </summary>
        void gridFacturaPorVencer_FinEdicionCelda(object sender, EventArgs e)
        {
            int campo = (int)((object[])sender)[1];
            switch (campo)
            {              
                case 9:
                    {
                        decimal Vencido = decimal.Parse((gridFacturaPorVencer.ObtenerControlColumna(8) as Etiqueta).Text);
                        decimal Abono = decimal.Parse((gridFacturaPorVencer.ObtenerControlColumna(9) as CajaTexto).Text);
                        // A negative payment leaves the row checkbox as it was.
                        if (Abono >= 0)
                        {
                            if (Abono > Vencido)
                                (gridFacturaPorVencer.ObtenerControlColumna(9) as CajaTexto).Text = Vencido.ToString();

                            // The check follows the value as typed, which is still positive after
                            // a clamp, so the outcome is the same as using the clamped value.
                            if (Abono > 0)
                                (gridFacturaPorVencer.ObtenerControlColumna(0) as CajaCheck).IsChecked = true;
                            else
                                (gridFacturaPorVencer.ObtenerControlColumna(0) as CajaCheck).IsChecked = false;
                        }
                        else
                        {
                            (gridFacturaPorVencer.ObtenerControlColumna(9) as CajaTexto).Text = "";
                            (gridFacturaPorVencer.ObtenerControlColumna(9) as CajaTexto).Foco(0);
                        }
                    } break;
            }
        }

        /// <summary>
        /// Same rule as the not-yet-due grid, except that empty texts in columns 8 and 9 are read
        /// as 0 before parsing. A cleared payment box therefore counts as a zero payment and
        /// unchecks the row.
        /// </summary>
        void gridFacturaPendiente_FinEdicionCelda(object sender, EventArgs e)
        {
            int campo = (int)((object[])sender)[1];
            switch (campo)
            {
                case 9:
                    {
                        string combinarvencido = (gridFacturaPendiente.ObtenerControlColumna(8) as Etiqueta).Text == "" ? "0" : (gridFacturaPendiente.ObtenerControlColumna(8) as Etiqueta).Text;
                        decimal Vencido = decimal.Parse(combinarvencido);

                        string combinarabonar = (gridFacturaPendiente.ObtenerControlColumna(9) as CajaTexto).Text == "" ? "0" : (gridFacturaPendiente.ObtenerControlColumna(9) as CajaTexto).Text;
                        decimal Abono = decimal.Parse((combinarabonar));

                        if (Abono >= 0)
                        {
                            if (Abono > Vencido)
                                (gridFacturaPendiente.ObtenerControlColumna(9) as CajaTexto).Text = Vencido.ToString();

                            if (Abono > 0)
                                (gridFacturaPendiente.ObtenerControlColumna(0) as CajaCheck).IsChecked = true;
                            else
                                (gridFacturaPendiente.ObtenerControlColumna(0) as CajaCheck).IsChecked = false;
                        }
                        else
                        {
                            (gridFacturaPendiente.ObtenerControlColumna(9) as CajaTexto).Text = "";
                            (gridFacturaPendiente.ObtenerControlColumna(9) as CajaTexto).Foco(0);
                        }
                    } break;
            }
        }

        /// <summary>
        /// sender is the pressed Key. Tab toggles the selected row: its column-0 checkbox is found
        /// by the name chk_&lt;selected index&gt;_0 (row 3 gives chk_3_0), and the row's Agregar
        /// flag and the checkbox are flipped together. This path updates no total and no header
        /// caption.
        /// </summary>
        void gridFacturaPorVencer_GridKeydown(object sender, EventArgs e)
        {
            if (((Key)sender).Equals(Key.Tab))
            {
                CajaCheck Fila = gridFacturaPorVencer.FindName("chk_" + gridFacturaPorVencer.IndiceSeleccionado.ToString() + "_" + 0) as CajaCheck;
                 if (Fila != null)
                 {
                     if(Fila.IsChecked)
                     {
                        (gridFacturaPorVencer.ItemSeleccionado as MovimientoAuxiliarDetalle).Agregar = false;
                        Fila.IsChecked = false;
                      }
                     else
                     {
                        (gridFacturaPorVencer.ItemSeleccionado as MovimientoAuxiliarDetalle).Agregar = true;
                        Fila.IsChecked = true;
                     }
                 }
            }
        }

        /// <summary>
        /// The same Tab toggle as in the not-yet-due grid, applied to the overdue grid.
        /// </summary>
        void gridFacturaPendiente_GridKeydown(object sender, EventArgs e)
        {           
            if (((Key)sender).Equals(Key.Tab))
            {
                CajaCheck Fila = gridFacturaPendiente.FindName("chk_" + gridFacturaPendiente.IndiceSeleccionado.ToString() + "_" + 0) as CajaCheck;
                 if (Fila != null)
                 {
                     if(Fila.IsChecked)
                     {
                        (gridFacturaPendiente.ItemSeleccionado as MovimientoAuxiliarDetalle).Agregar = false;
                        Fila.IsChecked = false;
                      }
                     else
                     {
                        (gridFacturaPendiente.ItemSeleccionado as MovimientoAuxiliarDetalle).Agregar = true;
                        Fila.IsChecked = true;
                     }
                 }
            }
        }

        private void CambiarEtiquetaSeleccion(ctrlGrid grid, CajaCheck check)
        {
            ListaMovimientoAuxiliarDetalle Lista = (ListaMovimientoAuxiliarDetalle)grid.ObtenerListaDatos();            
            if (Lista.Count(P => P.Agregar).Equals(grid.ObtenerTotalRegistros()))
            {
                check.Etiqueta = "Deseleccionar todos";
                check.IsChecked = true;
            }
            else
            {
                check.Etiqueta = "Seleccionar todos";
                check.IsChecked = false;
            }
        }

        /// <summary>
        /// Sums the selected amount over the grid's marked rows. A row with no payment typed
        /// (ImporteAbono 0) counts its full Vencido or PorVencer, chosen by esVencer; otherwise it
        /// counts its ImporteAbono. For example, on the overdue grid, row A marked with Vencido 300
        /// and no payment plus row B marked with payment 120 give 420. The remaining amount is the
        /// parsed header total minus that sum and is written unformatted, while the selected sum
        /// uses #,##0.00.
        /// </summary>
        private void ColocarImporteSeleccionado(ctrlGrid grid, bool esVencer = true)
        {
            decimal _total = 0;
            foreach (MovimientoAuxiliarDetalle linea in grid.ObtenerListaDatos())
            {
                if (linea.Agregar)
                {
                    if (linea.ImporteAbono.Equals(0m))
                    {                        
                        if (!esVencer)
                        {
                            _total += linea.Vencido;
                        }
                        else
                        {
                            _total += linea.PorVencer;
                        }
                    }
                    else
                    {
                        _total += linea.ImporteAbono;
                    }
                }
            }
            // The remaining amount is recomputed only when the header total label is non-empty;
            // the selected total is written in every case.
            if (esVencer)
            {
                if (txtTotalVencer.Text != "")
                {
                    txtTotalRestantePorVencer.Text = (decimal.Parse(txtTotalVencer.Text) - _total).ToString();
                }
                txtTotalVencerSeleccionado.Text = _total.ToString("#,##0.00");
            }
            else
            {
                if (txtTotalVencido.Text != "")
                {
                    txtTotalRestanteVencido.Text = (decimal.Parse(txtTotalVencido.Text) - _total).ToString();
                }
                txtTotalVencidoSeleccionado.Text = _total.ToString("#,##0.00");
            }
        }

        /// <summary>
        ///Busca y llena Grid de las Facturas Pendientes por Pagar
        /// </summary>
        private void ObtenerAnalisisSaldos()
        {
            // The busy indicator stays on until AjaxResponse runs.
            busy.IsBusy = true;
            // Parameters are identified only by their position in this array. The where clause
            // narrows the analysis to this popup's company, branch, account and provider ids.
            string[] _parametrosSL = new string[] {
                                                    Fecha.ToString("dd/MM/yyyy"), 
                                                    "False",
                                                    "False",
                                                    "Análisis de antigüedad de saldos",
                                                    "1",
                                                    "det.Proveedor.Nombre",
                                                    "ninguno",
                                                    "ninguno",
                                                    "False",
                                                    "False",
                                                    "False",
                                                    " where ( det.MovimientoCXP.Empresa.Id = " + IdEmpresa + " )  and ( det.MovimientoCXP.Sucursal.Id = " + IdSucursal + " )  and ( det.CXP.Id = " + IdCuenta + " )  and ( det.Proveedor.Id = " + IdProveedor + " ) "
                                                    ,"DEL"
                                                    ,"false"
                                                    ,"false"
                                                    ,""
                                                    ,""
                                                    ,"false"
                                                    ,"false"
                                                 };
            AjaxRequest Ajax = new AjaxRequest
            {
                Uri = "CuentasPorPagar/GuardarParametrosSaldosCXPSL",
                Params = new Dictionary<string, object>
                {
                    {"parametrosSL",_parametrosSL}
                },
                AjaxResponse = (s, a) =>
                {
                    // The busy indicator is turned off first, so it clears even when the result is
                    // empty. An empty result skips parsing and splitting.
                    busy.IsBusy = false;
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        ListaAnalisisSaldoCXPDTO _listaAnalisisSaldosCXP = (ListaAnalisisSaldoCXPDTO)JsonManager.ConvertJsonToObject(typeof(ListaAnalisisSaldoCXPDTO), a.Result);
                        DividirMovimientosPorTIpo(_listaAnalisisSaldosCXP);
                    }

                    // The grid is filled only when there is at least one not-yet-due row. The
                    // placeholder label is hidden, and the provider name (trailing spaces trimmed)
                    // is appended to the title unless the title already contains it. If both lists
                    // name the same provider, the name is therefore added once.
                    if (_vencer.Count > 0)
                    {
                        lblVencer.Visibility = Visibility.Collapsed;

                        if (Titulo.IndexOf(_vencer[0].ProveedorNombre.TrimEnd()) == -1)
                        {
                            Titulo = Titulo + " (" + _vencer[0].ProveedorNombre.TrimEnd() + ")";
                        }
                        gridFacturaPorVencer.FuenteDatos = Asignaciondetalle(_vencer);
                        // The header total sums ImporteVencer over the DTOs and is formatted
                        // #,##0.00. ColocarImporteSeleccionado later parses this text back to
                        // compute the remaining amount.
                        txtTotalVencer.Text = _vencer.Sum(P => P.ImporteVencer).ToString("#,##0.00");

                        // Row 1 is selected through a one-shot 500 ms timer rather than
                        // immediately.
                        Tools.TimerUnaSolaVez(500, (ss, aa) => { gridFacturaPorVencer.SeleccionarRenglon(1, false, false, false, false, true); });
                    }
                    else
                    {
                        txtTotalVencer.Text = "0.00";
                    }

                    // Overdue counterpart of the block above, using ImporteVencido for the header
                    // total.
                    if (_vencidos.Count > 0)
                    {
                        lblVencido.Visibility = Visibility.Collapsed;

                        if (Titulo.IndexOf(_vencidos[0].ProveedorNombre.TrimEnd()) == -1)
                        {
                            Titulo = Titulo + " (" + _vencidos[0].ProveedorNombre.TrimEnd() + ")";
                        }
                        gridFacturaPendiente.FuenteDatos = Asignaciondetalle(_vencidos);
                        txtTotalVencido.Text = _vencidos.Sum(P => P.ImporteVencido).ToString("#,##0.00");

                        Tools.TimerUnaSolaVez(500, (ss, aa) => { gridFacturaPendiente.SeleccionarRenglon(1, false, false, false, false, true); });
                    }
                    else
                    {
                        txtTotalVencido.Text = "0.00";
                    }
                }
            };
            Ajax.Request();
        }

        /// <summary>
        /// Metodo para rellenar el Grid desde una lista de movimientos CXP
        /// </summary>
        private ListaMovimientoAuxiliarDetalle Asignaciondetalle(ListaAnalisisSaldoCXPDTO _movimientos)
        {
            // Converts each DTO into a grid row. Documento and DocumentoAfecta both hold the
            // series followed by the number; for example, series A and number 15 give A15.
            // ImporteAbonado is carried into ImporteAbono in both cases, and
            // ColocarImporteSeleccionado counts that value instead of the full amount when it is
            // non-zero.
            ListaMovimientoAuxiliarDetalle _listaDetalles = new ListaMovimientoAuxiliarDetalle();
            for (int Fila = 0; Fila < _movimientos.Count; Fila++)
            {
                MovimientoAuxiliarDetalle _fila = new MovimientoAuxiliarDetalle();
                _fila.Empresa = _movimientos[Fila].EmpresaClave;
                _fila.Sucursal = _movimientos[Fila].SucursalClave;
                _fila.NombreCliente = _movimientos[Fila].ProveedorClave;
                // The account id comes from the popup, not from the DTO.
                _fila.IdCuentaCxc = IdCuenta;
                _fila.Cuenta = _movimientos[Fila].CuentaClave;
                _fila.Concepto = _movimientos[Fila].ConceptoClave;
                _fila.DocuNumero = _movimientos[Fila].DocuNumero;
                _fila.DocuSerie = _movimientos[Fila].DocuSerie;
                _fila.Documento = _movimientos[Fila].DocuSerie + _movimientos[Fila].DocuNumero;
                _fila.FacturaProveedor = _movimientos[Fila].FacturaProveedor;
                _fila.DocumentoAfecta = _movimientos[Fila].DocuSerie + _movimientos[Fila].DocuNumero;

                // A zero ImporteVencido marks the row as not yet due, so PorVencer and
                // ImporteMovimiento come from ImporteVencer. Any other value fills Vencido and
                // ImporteMovimiento from ImporteVencido. For example, ImporteVencido 0 and
                // ImporteVencer 250 give PorVencer 250 and ImporteMovimiento 250.
                if (_movimientos[Fila].ImporteVencido == 0)
                {
                    _fila.PorVencer = _movimientos[Fila].ImporteVencer;
                    _fila.ImporteAbono = _movimientos[Fila].ImporteAbonado;
                    _fila.ImporteMovimiento = _movimientos[Fila].ImporteVencer;
                }
                else
                {
                    _fila.Vencido = _movimientos[Fila].ImporteVencido;
                    _fila.ImporteAbono = _movimientos[Fila].ImporteAbonado;
                    _fila.ImporteMovimiento = _movimientos[Fila].ImporteVencido;  
                }

                _listaDetalles.Add(_fila);
            }
            return _listaDetalles;
        }

        /// <summary>
        /// Metodo para separar los movimientos de Vencido y por Vencer
        /// </summary>
        private void DividirMovimientosPorTIpo(ListaAnalisisSaldoCXPDTO lista)
        {            
            // Only entries whose CargoAbono equals A are kept. A positive ImporteVencer puts an
            // entry in _vencer even if ImporteVencido is also positive. Otherwise, a positive
            // ImporteVencido puts it in _vencidos, and entries with neither positive are dropped.
            // Items are appended to the existing field lists, which are not cleared here.
            foreach (var item in lista)
            {
                if (item.CargoAbono == "A")
                {
                    if (item.ImporteVencer > 0)
                    {
                        _vencer.Add(item);
                    }
                    else
                    {
                        if (item.ImporteVencido > 0)
                        {
                            _vencidos.Add(item);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets Agregar on every row to Check, then reassigns the list as the grid's data source.
        /// The selected total is not recomputed here.
        /// </summary>
        private void SeleccionarPorVencer(ListaMovimientoAuxiliarDetalle Lista,bool Check)
        {           
            for (int Indice = 0; Indice < Lista.Count; Indice++)
            {
                Lista[Indice].Agregar = Check;
            }
            this.gridFacturaPorVencer.FuenteDatos = Lista;
        }

        /// <summary>
        /// Overdue counterpart of SeleccionarPorVencer, writing back to gridFacturaPendiente.
        /// </summary>
        private void SeleccionarVencidos(ListaMovimientoAuxiliarDetalle Lista, bool Check)
        {
            for (int Indice = 0; Indice < Lista.Count; Indice++)
            {
                Lista[Indice].Agregar = Check;
            }
            this.gridFacturaPendiente.FuenteDatos = Lista;
        }
    }
}

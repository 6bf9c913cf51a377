/*
 * Loads the customs declaration records (pedimentos) available for one article from the server. It
 * shows them in a grid where the user can either only view them or assign a quantity to take from
 * each record. The constructor stores the filters and wires the events. Loaded sends the request,
 * and AjaxResponse binds the reply, optionally filling the quantities automatically. The cell and
 * key handlers check each quantity against the record's stock and refresh the totals. Accept
 * checks the captured sum, and Closed reports the result through CerrarListaInformacionAduanal.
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
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls;

using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Produccion;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class popupCapturaSalidaPedimentos : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Grid column index of the editable quantity; the cell-end and F9 handlers act on this
        /// column only.
        /// </summary>
        private const int _gridColumnaCantidad = 6;

        private int IdEmpresa = 0;
        private int IdSucursal = 0;
        private int ClaveCuentaInventario = 0;
        private string ClaveArticulo = string.Empty;
        /// <summary>
        /// Overwritten in the constructor with the integer value of the enumTipoSaldo argument, and
        /// sent as the tipoSaldo request parameter.
        /// </summary>
        private int TipoSaldo = 1;

        /// <summary>
        /// Read-only mode hides the quantity column and totals, and on close returns only the
        /// selected row instead of the captured quantities.
        /// </summary>
        private bool _esSoloConsulta = true;
        private bool _fueAceptar = false;
        /// <summary>
        /// When false, Accept closes without comparing the captured sum with _cantidadACapturar.
        /// </summary>
        private bool _validarCantidad = true;
        /// <summary>
        /// When true, AjaxResponse distributes _cantidadACapturar over the loaded rows instead of
        /// letting the user type it.
        /// </summary>
        private bool _seleccionarAutomatico = false;

        string _otrosArticulos = string.Empty;
        string _claveArticulo = string.Empty;

        decimal _cantidadACapturar = 0.0M;

        /// <summary>
        /// Stays true unless one of the Accept paths closes the popup; in read-only mode a close
        /// while still true reports null to the listener.
        /// </summary>
        bool _cerrandoConlaCruz = true;

        /// <summary>
        /// Raised from Closed; the resulting list travels as the sender argument, or null when
        /// there is nothing to return.
        /// </summary>
        public event EventHandler CerrarListaInformacionAduanal;

        /// <summary>
        /// Cuando es "Solo consulta" no permite editar los pedimentos a donde se fueron, Muestra todos los pedimentos o los que se van aquedar.
        /// </summary>
        public popupCapturaSalidaPedimentos(int idEmpresa, int idSucursal, int claveCuentaInventario, string claveArticulo, enumTipoSaldo tipoSaldo, 
            bool esSoloConsulta = true, decimal cantidadACapturar = 0.0M, bool validarCantidad=true, ListaInformacionAduanera listaPedimentos=null, bool seleccionarAutomatico=false)
        {
            InitializeComponent();

            IdEmpresa = idEmpresa;
            IdSucursal = idSucursal;
            ClaveCuentaInventario = claveCuentaInventario;
            ClaveArticulo = claveArticulo;
            TipoSaldo = (int)tipoSaldo;
            _esSoloConsulta = esSoloConsulta;
            _seleccionarAutomatico = seleccionarAutomatico;

            _cantidadACapturar = cantidadACapturar;
            _validarCantidad = validarCantidad;

            // Loading of the records is deferred to Loaded, so the request is sent only once the
            // popup is shown.
            this.Loaded += new RoutedEventHandler(popupCapturaSalidaPedimentos_Loaded);                     
            this.btnExportarXls.MouseLeftButtonDown += new MouseButtonEventHandler(btnExportarXls_MouseLeftButtonDown);

            // Accept sets _fueAceptar before any check, so Closed treats a later close as accepted
            // even when the sum check failed.
            this.btnAceptar.Boton_Click += delegate(object s, EventArgs a)
            {
                this._fueAceptar = true;

                ListaInformacionAduanera lista = new ListaInformacionAduanera();
                // With no data source the list is null and the popup closes without any quantity
                // check.
                if (this.gridInformacionAduanalInventario.FuenteDatos != null)
                    lista = (ListaInformacionAduanera)this.gridInformacionAduanalInventario.ObtenerListaDatos();
                else
                    lista = null;

                if (lista != null && lista.Count > 0)
                {
                    // Sums the quantity assigned to every row, including rows left at zero.
                    decimal cantidadCapturada = lista.Sum(p => p.CantidadMovimientoActual);

                    if (_validarCantidad)
                    {
                        // Exact decimal comparison: to capture 10 with rows 6 and 4 closes the
                        // popup; rows 6 and 3 show the warning and return focus to the grid,
                        // editing row 1.
                        if (_cantidadACapturar == cantidadCapturada)
                        {
                            this._cerrandoConlaCruz = false;
                            this.Close();
                        }
                        else
                        {
                            string mensaje = "La cantidad capturada de Pedimentos no es igual a la cantidad a capturar, Verificar captura en los Pedimentos.";

                            CajaAlerta.Mostrar(mensaje,
                                enumTipoAlerta.Advertencia,
                                                enumTipoSecuenciaBotones.BotonUnico, delegate(object _s, EventArgs _a)
                                                {
                                                    this.gridInformacionAduanalInventario.Foco(150);
                                                    this.gridInformacionAduanalInventario.IniciarEdicion(1);
                                                });
                        }
                    }
                    else
                    {
                        this._cerrandoConlaCruz = false;
                        this.Close();
                    }                       
                }
                else
                {
                    this._cerrandoConlaCruz = false;
                    this.Close();
                }

            };
            
            this.Closed += new EventHandler(popupCapturaSalidaPedimentos_Closed);            

            this.gridInformacionAduanalInventario.FinEdicionCelda +=new EventHandler(gridInformacionAduanalInventario_FinEdicionCelda);
            this.gridInformacionAduanalInventario.InicioEdicion +=new EventHandler(gridInformacionAduanalInventario_InicioEdicion);
            this.gridInformacionAduanalInventario.FinEdicionRenglon += new EventHandler(gridInformacionAduanalInventario_FinEdicionRenglon);
            this.gridInformacionAduanalInventario.EditorKeyDown += new KeyEventHandler(gridInformacionAduanalInventario_EditorKeyDown);
  
        }

        private void btnExportarXls_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (this.gridInformacionAduanalInventario.FuenteDatos != null && ((ListaInformacionAduanera)this.gridInformacionAduanalInventario.FuenteDatos).Count > 0)
            {
                // The file name combines the article key with the day-month-year and the time as a
                // 12-hour "hhmmss" value.
                string archivo = "InformacionAduanal de Inventario del Producto [ " + this.ClaveArticulo + " ] Al " + DateTime.Now.ToString("ddMMyyyy") + "-" + DateTime.Now.ToString("hhmmss");
                this.gridInformacionAduanalInventario.Exportar( archivo );

            }
            else
            {
                string msj = "No hay InformacionAduanal que exportar";

                CajaAlerta.Mostrar(msj, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.BotonUnico, delegate(object se, EventArgs ar)
                {
                    this.btnExportarXls.Foco(0);
                });
            }
        }

        void gridInformacionAduanalInventario_FinEdicionRenglon(object sender, EventArgs e)
        {                        
            CalcularTotales();            
        }

        void gridInformacionAduanalInventario_EditorKeyDown(object sender, KeyEventArgs e)
        {
            // The grid passes the column index of the active editor as the sender of this event.
            int columna = (int)sender;

            // F9 in the quantity column fills it with the full stock of the selected row, ends the
            // row edit and refreshes the totals.
            if (e.Key.Equals(Key.F9))
            {
                switch (columna)
                {
                    case _gridColumnaCantidad:
                        ((CajaTexto)this.gridInformacionAduanalInventario.ObtenerControlColumna(_gridColumnaCantidad)).Text = this.ObtenerItemSeleccionado().Existencia.ToString();

                        int numeroRegistros = this.gridInformacionAduanalInventario.ObtenerTotalRegistros();
                        int renglonActivo = this.gridInformacionAduanalInventario.IndiceSeleccionado;

                        // On the last row the focus moves to Accept instead of staying in the
                        // grid.
                        if (renglonActivo >= numeroRegistros)
                        {
                            this.btnAceptar.Foco(0);
                        }

                        this.gridInformacionAduanalInventario.FinalizarEdicionRenglon(true);
                        CalcularTotales();
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Every edit starts in the quantity editor, whatever cell triggered it.
        /// </summary>
        void gridInformacionAduanalInventario_InicioEdicion(object sender, EventArgs e)
        {
            ((CajaTexto)this.gridInformacionAduanalInventario.ObtenerControlColumna(_gridColumnaCantidad)).Foco(0);
            CalcularTotales();
        }        
        
        /// <summary>
        /// The grid passes an object array as sender, which TerminaEdicionCelda unpacks.
        /// </summary>
        void gridInformacionAduanalInventario_FinEdicionCelda(object sender, EventArgs e)
        {
            TerminaEdicionCelda(sender);
        }
        
        /// <summary>
        /// Builds what the listener receives: the rows with a quantity, the selected row, or null,
        /// depending on the mode and on how the popup was closed.
        /// </summary>
        private void popupCapturaSalidaPedimentos_Closed(object sender, EventArgs e)
        {
            ListaInformacionAduanera lista = new ListaInformacionAduanera();
            ListaInformacionAduanera aduanal = new ListaInformacionAduanera();

            if (this.CerrarListaInformacionAduanal != null)
            {
                // In capture mode, an accepted close keeps only rows with a positive quantity and
                // copies it into CantidadUltimoMovimiento; for rows with 5, 0 and 3, two rows are
                // sent.
                if (!this._esSoloConsulta)
                {
                    if (this._fueAceptar)
                    {
                        // Without a data source the list stays empty, so the listener gets an
                        // empty list rather than null.
                        if (this.gridInformacionAduanalInventario.FuenteDatos != null)
                            lista = (ListaInformacionAduanera)this.gridInformacionAduanalInventario.ObtenerListaDatos();

                        foreach (var item in lista)
                        {
                            if (item.CantidadMovimientoActual > 0)
                            {
                                item.CantidadUltimoMovimiento = item.CantidadMovimientoActual;
                                aduanal.Add(item);
                            }
                        }
                        CerrarListaInformacionAduanal(aduanal, new EventArgs());
                    }
                    else
                    {
                        // Closing without Accept in capture mode discards any captured quantities.
                        this.CerrarListaInformacionAduanal(null, new EventArgs());
                    }
                }
                else
                {
                    // In read-only mode only the row selected when Accept closed the popup is
                    // returned; closing any other way returns null.
                    if (!_cerrandoConlaCruz)
                    {
                        InformacionAduanera informacionAduanera = this.ObtenerItemSeleccionado();

                        if (informacionAduanera != null)
                        {
                            aduanal.Add(informacionAduanera);

                            CerrarListaInformacionAduanal(aduanal, new EventArgs());
                        }
                        else
                        {
                            CerrarListaInformacionAduanal(null, new EventArgs());
                        }
                    }
                    else
                    {
                        CerrarListaInformacionAduanal(null, new EventArgs());
                    }
                }
            }
        }

        private void popupCapturaSalidaPedimentos_Loaded(object sender, RoutedEventArgs e)
        {
            this.FieldSetArticulo.Etiqueta = "Cargando Pedimentos disponibles del Articulo [ " + ClaveArticulo + " ] ";

            if (this._esSoloConsulta)
            {
                // Read-only mode sets column 5 to zero width, turns off editing and hides the
                // captured and to-capture quantity boxes.
                this.gridInformacionAduanalInventario.Columnas[5].Width = 0.0;
                this.gridInformacionAduanalInventario.EsEditor = false;
                this.txtTotalCantidad.Visibility = Visibility.Collapsed;
                this.txtCantidadaCapturar.Visibility =Visibility.Collapsed;

                // The title is replaced only when an inventory account key other than 0 was given.
                if (ClaveCuentaInventario.ToString() != "0")
                {
                    this.Titulo = "Pedimentos disponibles en la Cuenta de inventarios [" + ClaveCuentaInventario.ToString() + "]";
                }
            }

            // Asks the server for the available records, filtered by company, branch, account,
            // article and balance type; the reply is handled by AjaxResponse.
            AjaxRequest rq = new AjaxRequest();
            rq.Uri = "Inventarios/ObtenerPedimentosDisponibles";
            rq.Params = new Dictionary<string, object>();
            rq.Params.Add("idEmpresa", this.IdEmpresa);
            rq.Params.Add("idSucursal", this.IdSucursal);
            rq.Params.Add("claveCuentaInventario", this.ClaveCuentaInventario);
            rq.Params.Add("claveArticulo", this.ClaveArticulo);
            rq.Params.Add("tipoSaldo", this.TipoSaldo);

            rq.AjaxResponse = AjaxResponse;
            rq.Request();
        }

        /// <summary>
        /// sender is an object array holding the editor element at index 0 and the column index at
        /// index 1; only the quantity column's text box is processed.
        /// </summary>
        void TerminaEdicionCelda(object sender)
        {
            if(((object[])sender)[1].ToString()==_gridColumnaCantidad.ToString())
            {
                UIElement ele = (UIElement)((object[])sender)[0];

                if (ele.GetType().Equals(typeof(CajaTexto)))
                {
                    CajaTexto txt = (CajaTexto)ele;

                    // An empty box is treated as zero so the parse below does not receive empty
                    // text.
                    if (string.IsNullOrEmpty(txt.Text))
                        txt.Text = "0";

                    // decimal.Parse throws a FormatException when the text is not a number.
                    decimal cantidadAconsumir = decimal.Parse(string.IsNullOrEmpty(((CajaTexto)this.gridInformacionAduanalInventario.ObtenerControlColumna(_gridColumnaCantidad)).Text)?"0":((CajaTexto)this.gridInformacionAduanalInventario.ObtenerControlColumna(_gridColumnaCantidad)).Text);

                    // A quantity above the row's stock cancels the edit and shows an alert; when
                    // it is dismissed, the box is set to the full stock and editing is allowed
                    // again. For example, stock 8 and an entry of 10 resets the box to 8.
                    if (ObtenerItemSeleccionado().Existencia < cantidadAconsumir)
                    {
                        gridInformacionAduanalInventario.CancelarEdicion = true;

                        string msj = "La Cantidad indicada es mayor que la existencia disponible";

                        CajaAlerta.Mostrar(msj, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.BotonUnico, delegate(object Ass, EventArgs see)
                        {
                            ((CajaTexto)this.gridInformacionAduanalInventario.ObtenerControlColumna(_gridColumnaCantidad)).Foco(100);
                            txt.Text = ObtenerItemSeleccionado().Existencia.ToString();
                            gridInformacionAduanalInventario.CancelarEdicion = false;
                        });
                    }

                    // This assignment runs even when the alert above was shown, storing the amount
                    // as typed.
                    ObtenerItemSeleccionado().CantidadUltimoMovimiento = cantidadAconsumir;
                    CalcularTotales();

                    int numeroRegistros = this.gridInformacionAduanalInventario.ObtenerTotalRegistros();
                    int renglonActivo = this.gridInformacionAduanalInventario.IndiceSeleccionado;

                    // After the last row the focus moves to Accept.
                    if (renglonActivo >= numeroRegistros)
                        this.btnAceptar.Foco(0);
                }
            }
        }

        /// <summary>
        /// Recomputes the stock total and the captured total from the grid's current list; with no
        /// data source or an empty list the boxes keep their previous text.
        /// </summary>
        void CalcularTotales()
        {
            if (this.gridInformacionAduanalInventario.FuenteDatos != null)
            {
                ListaInformacionAduanera Lista = (ListaInformacionAduanera)this.gridInformacionAduanalInventario.ObtenerListaDatos();

                if (Lista != null && Lista.Count > 0)
                {
                    // The format shows two to six decimals with thousands separators, so 1234.5
                    // becomes "1,234.50".
                    this.txtExistenciaTotal.Text = Lista.Sum(p => p.Existencia).ToString("#,###,##0.00####");
                    this.txtTotalCantidad.Text = Lista.Sum(p => p.CantidadMovimientoActual).ToString("#,###,##0.00####");
                }
            }
        }

        /// <summary>
        /// Returns null when no row is selected; the callers other than Closed do not check for
        /// that.
        /// </summary>
        InformacionAduanera ObtenerItemSeleccionado()
        {
            return (InformacionAduanera)this.gridInformacionAduanalInventario.ItemSeleccionado;
        }

        private void txtTotalCantidadUltimoMovimiento_Loaded(object sender, RoutedEventArgs e)
        {
        }

        #region AjaxResponse
        void AjaxResponse(object s, UploadStringCompletedEventArgs a)
        {

            decimal existenciasTotales = 0M;

            // The grid's entity and list types are set before binding so it can create and read
            // items of the right type.
            gridInformacionAduanalInventario.TipoEntidadCaptura = typeof(InformacionAduanera);
            gridInformacionAduanalInventario.TipoEntidadCapturaLista = typeof(ListaInformacionAduanera);
            
            // An empty reply is handled like an empty list: the legends are shown and focus goes
            // to Accept.
            if (!string.IsNullOrEmpty(a.Result))
            {
                ListaInformacionAduanera lista = new ListaInformacionAduanera();

                lista = (ListaInformacionAduanera)JsonManager.ConvertJsonToObject(typeof(ListaInformacionAduanera), a.Result);

                if (lista.Count>0)
                {
                    this.FieldSetArticulo.Etiqueta = "Pedimentos disponibles del Articulo [ " + ClaveArticulo + " ] ";                    
                    
                    #region Selección automática

                    // Greedy fill in the order the server returned the rows. For example, to take
                    // 10 from stocks 4, 3 and 5 gives 4, 3 and 3 and stops; with stocks 4 and 3, 3
                    // units remain and the warning is shown.
                    if (this._seleccionarAutomatico)
                    {                        
                        decimal cantidadGenerar = _cantidadACapturar;
                        
                        foreach (var item in lista)
                        {
                            if (item.Existencia >= cantidadGenerar)
                            {
                                item.CantidadMovimientoActual = cantidadGenerar;
                                cantidadGenerar = 0;
                                break;
                            }
                            else
                            {
                                item.CantidadMovimientoActual = item.Existencia;
                                cantidadGenerar -= item.Existencia;
                            }
                        }

                        if (cantidadGenerar > 0)
                        {
                            CajaAlerta.Mostrar("No hay existencia suficiente para la salida indicada.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.BotonUnico, null);
                        }

                        CalcularTotales();
                    }

                    #endregion

                    // The list is bound only after the automatic fill, so the grid shows the
                    // filled quantities.
                    gridInformacionAduanalInventario.FuenteDatos = lista;

                    existenciasTotales = lista.Sum(p => p.Existencia);

                    txtExistenciaTotal.Text = existenciasTotales.ToString("#,##0.00####");
                    txtCantidadaCapturar.Text = this._cantidadACapturar.ToString("##,###,##0.00####");

                    // Manual mode opens row 1 for editing, while automatic mode moves the focus
                    // straight to Accept.
                    if (!_seleccionarAutomatico)
                    {
                        gridInformacionAduanalInventario.IniciarEdicion(1);
                    }
                    else
                    {
                        this.btnAceptar.Foco(1);
                    }
                }
                else
                {
                    // When the server returns no records, the two legend labels are shown and the
                    // user can only accept.
                    FieldSetArticulo.Etiqueta = "Pedimentos disponibles del Articulo [ " + ClaveArticulo + " ] ";
                    this.lblLeyenda.Visibility = Visibility.Visible;
                    lblLeyendados.Visibility = Visibility.Visible;
                    this.btnAceptar.Foco( 0 );
                }
            }
            else
            {
                FieldSetArticulo.Etiqueta = "Pedimentos disponibles del Articulo [ " + ClaveArticulo + " ] ";
                this.lblLeyenda.Visibility = Visibility.Visible;
                this.lblLeyendados.Visibility = Visibility.Visible;
                this.btnAceptar.Foco( 0 );
            }
        }
        #endregion
    }
}

/*
 * Shows a popup where the user captures the payment schedule and prompt-payment terms of a
 * purchase, and hands the result back to its caller when it closes. The constructor keeps the
 * given Compra for editing and a JSON round-trip copy of it. Loaded binds the Compra and fills the
 * grid and fields after a one-second delay. Grid events fill in default conditions, due dates and
 * amounts, and recompute the totals. On close, CerrarPagos receives either the edited Compra, if
 * Aceptar passed its check, or the untouched copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class PopupComprobantePagos : Popup
    {
        /// <summary>
        /// Set only by the two buttons; the Closed handler reads it to choose between writing back
        /// the edits and returning the copy.
        /// </summary>
        private bool _esAceptar;
        private Compra _compra;
        /// <summary>
        /// Snapshot made by serializing and deserializing the incoming object, so that later edits
        /// to _compra do not reach it; it is what CerrarPagos receives on cancel or any other
        /// close.
        /// </summary>
        private Compra _compraOriginal;
        /// <summary>
        /// Filled from the Compra's comment in Loaded and written back to TextoComentario only on
        /// accept.
        /// </summary>
        private string _htmlComentario;
        public event EventHandler CerrarPagos;
        public PopupComprobantePagos(Object comprobante = null)
        {
            InitializeComponent();
            _compra = (Compra)comprobante;
            // The cast on the line above and this round trip expect the argument to be a Compra.
            _compraOriginal = (Compra)JsonManager.ConvertJsonToObject(typeof(Compra), JsonManager.ConvertObjectToJSON(comprobante));
            this.Loaded += PopupComprobantePagos_Loaded;
            btnCancelar.Boton_Click += (s, a) => { _esAceptar = false; this.Close(); };
            btnAceptar.Boton_Click += (s, a) => 
            {
                // When the captured total box is empty nothing happens and the popup stays open.
                if (!String.IsNullOrEmpty(txtTotalCapturado.Text))
                {

                    // Rejects payments that add up to more than the document, e.g. Total 1000 with
                    // 1,200.00 captured shows the warning and returns focus to the grid; equal or
                    // smaller sums are accepted.
                    if (_compra.Total < decimal.Parse(txtTotalCapturado.Text))
                    {
                        CajaAlerta.Mostrar("¡la suma de los importes capturados no debe ser mayor del total del documento.!", enumTipoAlerta.Precaucion, enumTipoSecuenciaBotones.AceptarCancelar, (sa, ss) => { gridPagos.Foco(1); }, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270);
                    }
                    else
                    {
                        // Makes sure a concept is chosen before accepting, so that the Closed
                        // handler has a SelectedId to copy.
                        if (cboConceptoCXP.SelectedId == 0)
                        { cboConceptoCXP.SeleccionarPrimerItem(); }
                        _esAceptar = true;
                        this.Close();
                    }
                }
            };
            // Runs for every close. Only an accepted close copies the grid rows, the
            // prompt-payment percent and days, the supplier invoice date and the concept into
            // _compra. Empty text boxes leave the days and date as they were, and an empty percent
            // becomes 0.
            this.Closed += (object s, EventArgs e) =>
            {
                if (_esAceptar)
                {
                    _compra.TextoComentario = _htmlComentario;
                    _compra.Pagos = (ListaCompraPago)gridPagos.ObtenerListaDatos();

                    _compra.PorcDescProntoPago = string.IsNullOrEmpty(txtPorcDesxProntoPag.Text) ? 0 : decimal.Parse(txtPorcDesxProntoPag.Text);
                    if (!string.IsNullOrEmpty(txtFechaFactProv.Text))
                    {
                        _compra.FechaEmisionProveedor = txtFechaFactProv.Fecha.Value;
                    }
                    if (!string.IsNullOrEmpty(txtDiasProntoPago.Text))
                    {
                        _compra.NumDiasProntoPago = int.Parse(txtDiasProntoPago.Text);
                    }

                    if (cboConceptoCXP.SelectedId != 0)
                    {
                        var a = cboConceptoCXP.SelectedId;
                        if (_compra.Concepto == null)
                        {
                            _compra.Concepto = new ConceptoCargoAbonoCuentaPorPagar();
                        } 
                        _compra.Concepto.Id = a;
                    }
                    if (this.CerrarPagos != null)
                    {
                        // Sends the DataContext, which Loaded set to _compra, so the caller gets
                        // the object just updated.
                        CerrarPagos(LayoutRoot_Fuente.DataContext as Compra, new EventArgs());
                    }
                }
                else { if (this.CerrarPagos != null) { CerrarPagos(_compraOriginal, new EventArgs()); } }

            };

            this.gridPagos.FinEdicionRenglon += new EventHandler(gridPagos_FinEdicionRenglon);
            this.gridPagos.DespuesEliminarRegistro += new EventHandler(gridPagos_DespuesEliminarRegistro);
            this.gridPagos.FinEdicionCelda += new EventHandler(gridPagos_FinEdicionCelda);
            this.gridPagos.InicioEdicion += new EventHandler(gridPagos_InicioEdicion);

            this.txtPorcDesxProntoPag.OnControlAdelante += new EventHandler(txtPorcDesxProntoPag_OnControlAdelante);
            this.txtFechaFactProv.OnControlAdelante += new EventHandler(txtFechaFactProv_OnControlAdelante);
            this.cboConceptoCXP.ControlSiguiente = txtPorcDesxProntoPag;
        }

        /// <summary>
        /// Recomputes due dates once the supplier invoice date is confirmed. The condition ids of
        /// all rows are joined with pipes and sent to the server, which must answer with
        /// pipe-joined day counts in the same row order. For example, ids "3|5" answered with
        /// "30|0" set row one due 30 days after the invoice date and leave row two unchanged.
        /// </summary>
        private void txtFechaFactProv_OnControlAdelante(object sender, EventArgs e)
        {
            var LcompraP = (ListaCompraPago)gridPagos.ObtenerListaDatos();
            string idsCondiciones = "";
            foreach (CompraPago item in LcompraP)
            { idsCondiciones += item.Condicion.Id + "|"; }
            if (!String.IsNullOrEmpty(idsCondiciones))
            {
                // Removes the trailing pipe added after the last id.
                idsCondiciones = idsCondiciones.Substring(0, idsCondiciones.Length - 1);
                var _ajaxM = new AjaxRequest { Uri = "Compras/ObteneridCondiciones", Params = new Dictionary<string, object>() { { "idsCondicion", idsCondiciones } }, AjaxResponse = (s, a) =>
                {
                    string[] diasCond = a.Result.Split('|');
                    int x = 0;
                    foreach (CompraPago item in LcompraP)
                    {
                        // Answers are matched to rows by position, so the reply needs at least one
                        // entry per row.
                        int _dias = int.Parse(((string)diasCond[x]).ToString()); x = x + 1;
                        if (_dias > 0)
                        {
                            var _fecha = this.txtFechaFactProv.Fecha.Value; _fecha = _fecha.AddDays(_dias);
                            item.Vencimiento = _fecha;
                        }
                    }
                    // Reassigns the edited list so that the grid shows the new due dates.
                    gridPagos.FuenteDatos = LcompraP;
                } };
                _ajaxM.Request();
            }
        }

        void txtPorcDesxProntoPag_OnControlAdelante(object sender, EventArgs e)
        {
            this.btnAceptar.Foco(1);
        }

        /// <summary>
        /// After a one-second delay, and only when the selected row index is 1, fills that row from
        /// the Compra. The columns are expected in the order condition, method, date, amount.
        /// </summary>
        void gridPagos_InicioEdicion(object sender, EventArgs e)
        {
            Tools.TimerUnaSolaVez(1000, (s, a) =>
            {
                if (gridPagos.IndiceSeleccionado == 1)
                {
                    var cboCondicion = (ComboText)gridPagos.ObtenerControlColumna(0);
                    var cboMetodoPago = (ComboText)gridPagos.ObtenerControlColumna(1);
                    var txtFecha = (ctrlFecha)gridPagos.ObtenerControlColumna(2);
                    var txtImporte = (CajaTexto)gridPagos.ObtenerControlColumna(3);
                    // A blank or zero amount counts as a new row: it takes the supplier's default
                    // condition and method, and its date is the issue date plus the condition's
                    // days. The days are the third space-separated token of the condition's Extra,
                    // or 0 when Extra is empty.
                    if (string.IsNullOrEmpty(txtImporte.Text) || txtImporte.Text == "0")
                    {
                        if (_compra.Proveedor != null)
                        {
                            if (_compra.Proveedor.FormaPago != null) { cboCondicion.SelectedId = _compra.Proveedor.FormaPago.Id; }
                            if (_compra.Proveedor.MetodoPago != null) { cboMetodoPago.SelectedId = _compra.Proveedor.MetodoPago.Id; }
                        }
                        var extra = Tools.ObtenerValorPropiedad("Extra", cboCondicion.SelectedItem, false).ToString();
                        int dias;
                        dias = extra != "" ? int.Parse(extra.Split(' ')[2]) : 0;
                        txtFecha.Fecha = _compra.FechaEmision;
                        txtFecha.Fecha = txtFecha.Fecha.Value.AddDays((int)dias);
                    }
                    else
                    {
                        // An existing row only gets supplier defaults for combos still at 0, and
                        // keeps its date.
                        if (_compra.Proveedor != null)
                        {
                            if (_compra.Proveedor.FormaPago != null && cboCondicion.SelectedId == 0)
                            { cboCondicion.SelectedId = _compra.Proveedor.FormaPago.Id; }
                            if (_compra.Proveedor.MetodoPago != null && cboMetodoPago.SelectedId == 0)
                            { cboMetodoPago.SelectedId = _compra.Proveedor.MetodoPago.Id; }
                        }
                    }
                    // Both branches end by putting the whole document total into the amount.
                    txtImporte.Text = _compra.Total.ToString();
                }
            });
        }

        void gridPagos_FinEdicionCelda(object sender, EventArgs e)
        {
            // The grid passes an object array whose first item is the edited control and whose
            // second item is its column index.
            UIElement c = (UIElement)((object[])sender)[0];
            if (c.GetType().Equals(typeof(ComboText)))
            {
                ComboText cbo = (ComboText)c;
                if (cbo.SelectedItem != null)
                {
                    // For the condition column, Extra is read as space-separated tokens: the first
                    // is the condition type and the third is the day count.
                    if (gridPagos.Columnas[int.Parse(((object[])sender)[1].ToString())].PropiedadMapeo.Equals("Condicion.Id"))
                    {
                        ((CompraPago)gridPagos.ItemSeleccionado).Condicion.Clave = int.Parse(Tools.ObtenerValorPropiedad("Clave", cbo.SelectedItem, false).ToString());
                        var extra = Tools.ObtenerValorPropiedad("Extra", cbo.SelectedItem, false).ToString();
                        int tipoCondicion = int.Parse(extra.Split(' ')[0]);
                        int dias = int.Parse(extra.Split(' ')[2]);
                        ((ctrlFecha)gridPagos.ObtenerControlColumna(2)).Text = DateTime.Today.ToString("dd/MM/yyyy");
                        // Type 1 keeps the date at today and locks the date cell. Any other type
                        // unlocks it and, with days greater than 0, sets it from the supplier
                        // invoice date, falling back to the issue date. For example, a supplier
                        // date plus 30 days gives a date 30 days after the supplier date.
                        if (tipoCondicion == 1)
                        {
                            ((ctrlFecha)gridPagos.ObtenerControlColumna(2)).Habilitar = false;
                            ((ctrlFecha)gridPagos.ObtenerControlColumna(2)).IsEnabled = false;                            
                        }
                        else
                        {
                            ((ctrlFecha)gridPagos.ObtenerControlColumna(2)).Habilitar = true;
                            ((ctrlFecha)gridPagos.ObtenerControlColumna(2)).IsEnabled = true;
                            
                            if (dias > 0)
                            {
                                DateTime fecha = DateTime.Today;
                                if (_compra.FechaEmisionProveedor.HasValue)
                                {
                                    DateTime fechaDoc = Convert.ToDateTime(_compra.FechaEmisionProveedor);
                                    fecha = fechaDoc.AddDays(dias);
                                }
                                else
                                {
                                   fecha = Convert.ToDateTime(_compra.FechaEmision).AddDays(dias);
                                }
                                ((ctrlFecha)gridPagos.ObtenerControlColumna(2)).Fecha = fecha;
                            }
                        }
                    }
                    else
                    {
                        ((CompraPago)gridPagos.ItemSeleccionado).Metodo.Clave = int.Parse(Tools.ObtenerValorPropiedad("Clave", cbo.SelectedItem, false).ToString());
                    }
                }
            }

        }

        /// <summary>
        /// The short delay lets the grid finish removing the row before the totals are counted.
        /// </summary>
        void gridPagos_DespuesEliminarRegistro(object sender, EventArgs e)
        {
            Tools.TimerUnaSolaVez(250, (s, a) =>
            {
                MostrarTotalesPagosCapturado(true);
            });
        }

        void PopupComprobantePagos_Loaded(object sender, RoutedEventArgs e)
        {
            // CargarComboPagos invokes this callback synchronously, after the payment-type combo
            // has its two fixed items.
            CargarComboPagos((aa, ss) =>
            {
                _htmlComentario = _compra.TextoComentario == null ? "" : _compra.TextoComentario;
                LayoutRoot_Fuente.DataContext = _compra;
                gridPagos.TipoEntidadCaptura = typeof(CompraPago);
                gridPagos.TipoEntidadCapturaLista = typeof(ListaCompraPago);
                // After the delay, a purchase with exactly one payment has that payment's amount
                // forced to the document total before the grid is loaded. A null list is replaced
                // by an empty one.
                Tools.TimerUnaSolaVez(1000, (s, a) =>
                {
                    if (_compra.Pagos != null)
                    {
                        if (_compra.Pagos.Count == 1)
                        {
                            _compra.Pagos[0].Importe = _compra.Total;
                        }
                        gridPagos.FuenteDatos = _compra.Pagos;
                    }
                    else
                    { gridPagos.FuenteDatos = new ListaCompraPago(); }
                    gridPagos.SeleccionarRenglon(1);
                    MostrarTotalesPagosCapturado(true);
                });
                txtFechaFactProv.Fecha = _compra.FechaEmisionProveedor;
                // Zero prompt-payment percent or days mean not set, so the supplier's values are
                // used when a supplier exists.
                if (_compra.PorcDescProntoPago == 0 && _compra.Proveedor != null)
                {
                    _compra.PorcDescProntoPago = (decimal)_compra.Proveedor.PorcDescPontoPago;
                }
                txtPorcDesxProntoPag.Text = _compra.PorcDescProntoPago.ToString("#0.00");
                if (_compra.NumDiasProntoPago == 0 && _compra.Proveedor != null)
                {
                    _compra.NumDiasProntoPago = (int)_compra.Proveedor.DiasPontoPago;
                }
                txtDiasProntoPago.Text = _compra.NumDiasProntoPago.ToString();
                cboConceptoCXP.SelectedId = _compra.Concepto == null ? 0 : (int)_compra.Concepto.Id;

                // The concept combo is reloaded with only concepts whose Clave is 100 or more, and
                // the Compra's concept is selected again once the reload ends.
                cboConceptoCXP.Recargar("entidad.Clave >= 100", (ssa, aas) => {
                    cboConceptoCXP.SelectedId = _compra.Concepto == null ? 0 : (int)_compra.Concepto.Id;
                });

            });
        }

        void gridPagos_FinEdicionRenglon(object sender, EventArgs e)
        {
            Tools.TimerUnaSolaVez(250, (s, a) =>
            {

                MostrarTotalesPagosCapturado(true);
            });
        }

        /// <summary>
        /// Fills the payment-type combo with the fixed Contado and Crédito entries, then runs the
        /// optional callback.
        /// </summary>
        void CargarComboPagos(EventHandler _callBack = null)
        {
            this.cboTipoPago.ItemsSource = new ListaConsultaGenerica() { new ConsultaGenerica() { Id = 1, Nombre = "Contado", Clave = "1", ClaveNombre = "Contado" }, new ConsultaGenerica() { Id = 2, Nombre = "Crédito", Clave = "2", ClaveNombre = "Crédito" } };
            if (_callBack != null)
                { _callBack(null, new EventArgs()); }
        }
        /// <summary>
        /// With disminuir, one row is left out of the count, e.g. 3 grid rows show 2. The
        /// subtraction happens only when there is at least one row, so the count never goes below
        /// 0. Every caller passes true.
        /// </summary>
        void MostrarTotalesPagosCapturado(bool disminuir)
        {
            int pagos = 0;
            if (gridPagos.FuenteDatos != null && gridPagos.FuenteDatos.Cast<Object>().ToList().Count > 0)
            {
                if (disminuir)
                {
                    pagos = gridPagos.FuenteDatos.Cast<Object>().ToList().Count - 1;
                }
                else
                {
                    pagos = gridPagos.FuenteDatos.Cast<Object>().ToList().Count;
                }
            }
            txtTotalNumeroPagos.Text = pagos.ToString();
            decimal tot = 0;
            // The total sums the amounts in _compra.Pagos rather than reading the grid rows, and
            // it is 0 when that list is null.
            if (_compra.Pagos != null)
            {
                foreach (var item in _compra.Pagos)
	            {
		                tot = tot + item.Importe;
	            }
            }
            // Formatted with group separators, e.g. 1234.5 becomes "1,234.50". The accept button
            // parses this text back to compare it with the document total.
            txtTotalCapturado.Text = tot.ToString("#,##0.00");
        }
    }
}

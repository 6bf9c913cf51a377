/*
 * Shows a cashier's credit invoices (tipoComp 30) or credit notes (tipoComp 50) for one date in an
 * editable grid, where the user can record receipt, bank and reference data, add documents from
 * other days and print a report. The constructor stores the filter values and the list passed in
 * by the caller. On Loaded, ObtenerDatos asks the server for that day's rows, and UnirListas
 * merges them into the caller's list by IdVenta before the grid is bound. Aceptar and Cancelar
 * close the popup and raise CerroVentana. On Aceptar, if the grid has rows, the sender is a list
 * of the matching type; otherwise it is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupCorteCajaDetalleFacturasCredito : Popup
    {
        /// <summary>
        /// Raised by both closing buttons; the sender argument carries the result list or null, so
        /// subscribers must cast it by _tipoComp.
        /// </summary>
        public event EventHandler CerroVentana;
        private int _idEmpresa;
        private int _idSucursal;
        private int _idCajero;
        private int _tipoComp;
        private DateTime _fecha;
        /// <summary>
        /// Only the field matching _tipoComp is used; it starts as the caller's rows and receives
        /// the merged server rows.
        /// </summary>
        private ListaCorteCajaDetalleCredito _detalle;
        private ListaCorteCajaDetalleNotaCredito _detalleNota;
        /// <summary>
        /// Controls which grid columns are editable: false locks the receipt columns, true disables
        /// the column 3 check instead.
        /// </summary>
        private Boolean _recibe;
        /// <summary>
        /// detalle is dynamic because it may be either list type; it is assigned to _detalleNota
        /// when tipoComp is 50 and to _detalle otherwise.
        /// </summary>
        public PopupCorteCajaDetalleFacturasCredito(int idEmpresa, int idSucursal, int idCajero, DateTime fecha, dynamic detalle, Boolean recibe, int tipoComp)
        {
            InitializeComponent();
            this._idEmpresa = idEmpresa;
            this._idSucursal = idSucursal;
            this._idCajero = idCajero;
            this._fecha = fecha;
            this._recibe = recibe;

            // Column indexes refer to positions in the grid's column layout, so reordering columns
            // in the markup requires updating every index used in this class.
            if (!this._recibe)
            {
                this.gridDetalle.Columnas[4].HabilitarColumnaCheck = false;
                this.gridDetalle.Columnas[4].HabilitarColumnaFecha = false;
                this.gridDetalle.Columnas[5].HabilitarColumnaCheck = false;
                this.gridDetalle.Columnas[5].HabilitarColumnaFecha = false;

                this.gridDetalle.Columnas[5].TipoColumna = enumTipoColumna.SoloLectura;
                this.gridDetalle.Columnas[4].TipoColumna = enumTipoColumna.SoloLectura;
                this.gridDetalle.Columnas[5].TipoColumna = enumTipoColumna.SoloLectura;
                this.gridDetalle.Columnas[6].TipoColumna = enumTipoColumna.SoloLectura;
                this.gridDetalle.Columnas[7].TipoColumna = enumTipoColumna.SoloLectura;
                this.gridDetalle.Columnas[8].TipoColumna = enumTipoColumna.SoloLectura;
                this.gridDetalle.Columnas[9].TipoColumna = enumTipoColumna.SoloLectura;
            }
            else
            {
                this.gridDetalle.Columnas[3].HabilitarColumnaCheck = false;
                this.gridDetalle.Columnas[3].HabilitarColumnaFecha = false;
            }

            this._tipoComp = tipoComp;
            // Only the credit-note case changes the popup title and the fieldset label; the
            // invoice case keeps the markup text.
            if (tipoComp == 50)
            {
                Titulo = "Relación de Notas de Crédito de Crédito";
                this.fs.Etiqueta = "Relación de Notas de Crédito de Crédito";
                this._detalleNota = detalle;
            }
            else
            {
                this._detalle = detalle;
            }

            // Fetching data and wiring the remaining handlers wait for Loaded.
            this.Loaded += new RoutedEventHandler(PopupCorteCajaDetalleFacturasCredito_Loaded);
        }
        void PopupCorteCajaDetalleFacturasCredito_Loaded(object sender, RoutedEventArgs e)
        {
            ObtenerDatos();
            this.btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            this.btnOtroDia.Boton_Click += new EventHandler(btnOtroDia_Boton_Click);
            this.gridDetalle.FinEdicionCelda += new EventHandler(gridDetalle_FinEdicionCelda);
            
            // Tells the grid which entity and list types to create when it captures rows, matching
            // the list type bound in ObtenerDatos.
            if (this._tipoComp == 30)
            {
                this.gridDetalle.TipoEntidadCaptura = typeof(CorteCajaDetalleCredito);
                this.gridDetalle.TipoEntidadCapturaLista = typeof(ListaCorteCajaDetalleCredito);
            }
            else
            {
                this.gridDetalle.TipoEntidadCaptura = typeof(CorteCajaDetalleNotaCredito);
                this.gridDetalle.TipoEntidadCapturaLista = typeof(ListaCorteCajaDetalleNotaCredito);
            }

            this.gridDetalle.CeldaCheckClic += new EventHandler(gridDetalle_CeldaCheckClic);
            this.btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            this.gridDetalle.InicioEdicion += new EventHandler(gridDetalle_InicioEdicion);
            this.btnImprimirReporte.Boton_Click += new EventHandler(btnImprimirReporte_Boton_Click);
        }

        void btnOtroDia_Boton_Click(object sender, EventArgs e)
        {
            // Opens a picker for documents from other days; its CerroVentana sender is the chosen
            // Venta, or null when nothing was chosen.
            PopupCorteCajaCompOtrosDias pp = new PopupCorteCajaCompOtrosDias(this._idEmpresa, this._idSucursal, this._idCajero);
            pp.CerroVentana += new EventHandler((s, a) =>
            {
                if (s != null)
                {
                    Venta v = (Venta)s;
                    IList<CorteCajaDetalleCredito> det = null;
                    IList<CorteCajaDetalleNotaCredito> detNota = null;

                    if (this._tipoComp == 30)
                        det = gridDetalle.ObtenerListaDatos();
                    else
                        detNota = gridDetalle.ObtenerListaDatos();

                    // Rejects a Venta already in the grid by comparing IdVenta, iterating
                    // whichever of the two lists was filled.
                    foreach (dynamic item in (det != null ? (System.Collections.IEnumerable)det : detNota))
                        if (item.IdVenta == v.Id)
                        {
                            CajaAlerta.Mostrar("El comprobante ya fue argegado previamente.", enumTipoAlerta.Error);
                            return;
                        }

                    // The new row takes id, total and client name from the Venta; SerieFolio joins
                    // serie and folio with no separator. The grid source is reassigned so the
                    // added row is shown.
                    if (this._tipoComp == 30)
                    {
                        det.Add(new CorteCajaDetalleCredito()
                                    {
                                        IdVenta = v.Id,
                                        Importe = v.Total,
                                        NombreCliente = v.Cliente.Nombre,
                                        SerieFolio = (v.Serie + v.Folio)
                                    });
                        this.gridDetalle.FuenteDatos = det;
                    }
                    else
                    {
                        detNota.Add(new CorteCajaDetalleNotaCredito()
                                    {
                                        IdVenta = v.Id,
                                        Importe = v.Total,
                                        NombreCliente = v.Cliente.Nombre,
                                        SerieFolio = (v.Serie + v.Folio)
                                    });
                        this.gridDetalle.FuenteDatos = detNota;
                    }
                }
            });
            pp.Show();
        }

        void gridDetalle_FinEdicionCelda(object sender, EventArgs e)
        {
            // The grid passes an object array as sender; element 1 is the index of the edited
            // column.
            Int32 columnaEditada = (Int32)((object[])sender)[1];

            // A reference typed in column 6 requires a bank in column 10. SelectedId 0 means no
            // bank, so editing is cancelled until the alert is accepted, and then focus returns to
            // the bank combo.
            if (columnaEditada == 10) // Banco
            {
                ComboText cbBanco = (ComboText)this.gridDetalle.ObtenerControlColumna(10);
                CajaTexto ctReferencia = (CajaTexto)this.gridDetalle.ObtenerControlColumna(6);

                if (!string.IsNullOrEmpty(ctReferencia.Text) && cbBanco.SelectedId == 0)
                {
                    this.gridDetalle.CancelarEdicion = true;
                    CajaAlerta.Mostrar("Debe de indicar un Banco.", enumTipoAlerta.Atencion, enumTipoSecuenciaBotones.Aceptar, new EventHandler((ss, aa) =>
                    {
                        this.gridDetalle.CancelarEdicion = false;
                        cbBanco.Foco(50);
                    }));
                    return;
                }

                // Builds a Banco from the combo selection and stores it on the selected row. The
                // combo text must be an integer for Int32.Parse. Clearing the combo sets the row's
                // bank to null.
                if (cbBanco.SelectedId > 0)
                {
                    CorteCajaDetalleCredito cc = (CorteCajaDetalleCredito)this.gridDetalle.ItemSeleccionado;
                    Banco b = new Banco();
                    b.Id = cbBanco.SelectedId;
                    b.Clave = Int32.Parse(cbBanco.Text);
                    b.Nombre = ((dynamic)cbBanco.SelectedItem).Nombre;
                    cc.Banco = b;
                }
                else
                {
                    CorteCajaDetalleCredito cc = (CorteCajaDetalleCredito)this.gridDetalle.ItemSeleccionado;
                    cc.Banco = null;
                }
            }
        }

        void btnImprimirReporte_Boton_Click(object sender, EventArgs e)
        {
            this.busy.IsBusy = true;
            // The title combines the document kind with the date in dd/MM/yyyy form.
            String titulo = (this._tipoComp == 30 ? "FACTURAS DE CRÉDITO " : "NOTAS DE CRÉDITO ") + "DEL " + this._fecha.ToString("dd/MM/yyyy") + " DE",
                   comprobantes = "";

            if (_tipoComp == 30)
                comprobantes = JsonManager.ConvertObjectToJSON((ListaCorteCajaDetalleCredito)this.gridDetalle.ObtenerListaDatos());
            else
                comprobantes = JsonManager.ConvertObjectToJSON((ListaCorteCajaDetalleNotaCredito)this.gridDetalle.ObtenerListaDatos());

            // The JSON is sent with every & and + replaced by text tokens, so whatever reads
            // jsonComprobantes receives those tokens instead of the original characters.
            comprobantes = comprobantes.Replace("&", "_amp_").Replace("+", "_mas_");

            AjaxRequest oRequest = new AjaxRequest();
            oRequest.Uri = "Ventas/ObtenerRelacionesFacturasCredito";
            oRequest.Params = new Dictionary<string, object>();
            oRequest.Params.Add("titulo", titulo);
            oRequest.Params.Add("idCajero", this._idCajero);
            // The report service receives tipo 1 for invoices and 2 for credit notes, not the
            // 30/50 codes.
            oRequest.Params.Add("tipo", (_tipoComp == 30 ? 1 : 2));
            oRequest.Params.Add("jsonComprobantes", comprobantes);
            // The response body is not read; on completion the busy indicator is cleared and the
            // report viewer is opened.
            oRequest.AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
            {
                this.busy.IsBusy = false;
                Tools.AbrirVisualizadorReporte(true);
            };
            oRequest.Request();
        }

        void gridDetalle_CeldaCheckClic(object sender, EventArgs e)
        {
            // Sender array: element 1 is the column index and element 2 is the clicked check
            // control.
            Int32 columna = (Int32)((object[])sender)[1];
            CajaCheck check = (CajaCheck)((object[])sender)[2];

            // Checking the enabled column 3 box moves focus to the text control in column 9.
            if (columna == 3 && check.IsEnabled)
            {
                CajaTexto textoNotaCredito = (CajaTexto)this.gridDetalle.ObtenerControlColumna(9);

                textoNotaCredito.Foco(10);
                    
            }
        }

        /// <summary>
        /// Runs for each row edit. Without receipt, the column 4 check and column 5 date are
        /// disabled. With receipt, column 3 is disabled, focus goes to column 4, and the column 5
        /// date becomes mandatory with its own message.
        /// </summary>
        void gridDetalle_InicioEdicion(object sender, EventArgs e)
        {
            if (!this._recibe)
            {
                ((CajaCheck)this.gridDetalle.ObtenerControlColumna(4)).IsEnabled = false;
                ((ctrlFecha)this.gridDetalle.ObtenerControlColumna(5)).IsEnabled = false;
            }
            else
            {
                ((CajaCheck)this.gridDetalle.ObtenerControlColumna(3)).IsEnabled = false;
                ((CajaCheck)this.gridDetalle.ObtenerControlColumna(4)).Foco(10);

                ((ctrlFecha)this.gridDetalle.ObtenerControlColumna(5)).EsObligatorio = true;

                ((ctrlFecha)this.gridDetalle.ObtenerControlColumna(5)).TextoObligatorio = "Debe de indicar la fecha de recepción.";
            }
            // When the column 7 date control holds no date value, its text is emptied.
            if (!((ctrlFecha)this.gridDetalle.ObtenerControlColumna(7)).Fecha.HasValue)
            {
                ((ctrlFecha)this.gridDetalle.ObtenerControlColumna(7)).Text = "";
            }

        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // The popup closes before the event is raised. CerroVentana is invoked without a null
            // check, so a subscriber must be attached before the user can press Aceptar.
            this.Close();
            if (this.gridDetalle.ObtenerTotalRegistros() > 0)
            {
                // ObtenerLista returns the grid rows in a new list of the type that matches
                // _tipoComp.
                dynamic lista = ObtenerLista();
                this.CerroVentana(lista, new EventArgs());
            }
            else
                this.CerroVentana(null, new EventArgs());
        }

        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
            this.CerroVentana(null, new EventArgs());
        }

        /// <summary>
        /// Sends the date as dd-MM-yyyy, unlike the dd/MM/yyyy form used in the report title. The
        /// busy indicator stays on until the response arrives.
        /// </summary>
        private void ObtenerDatos()
        {
            this.busy.IsBusy = true;

            AjaxRequest oRequest = new AjaxRequest();
            oRequest.Uri = "Ventas/ObtenerDetallesCredito";
            oRequest.Params = new Dictionary<string, object>();
            oRequest.Params.Add("idEmpresa", this._idEmpresa);
            oRequest.Params.Add("idSucursal", this._idSucursal);
            oRequest.Params.Add("idCajero", this._idCajero);
            oRequest.Params.Add("fecha", this._fecha.ToString("dd-MM-yyyy"));
            oRequest.Params.Add("tipoComp", this._tipoComp);
            oRequest.AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
            {
                this.busy.IsBusy = false;
                ListaCorteCajaDetalleCredito li;
                if(this._tipoComp == 30)
                {
                    // The response is deserialized into the list type for the document kind,
                    // merged into the caller's rows, and the merged field becomes the grid source.
                    li = (ListaCorteCajaDetalleCredito)JsonManager.ConvertJsonToObject(typeof(ListaCorteCajaDetalleCredito), a.Result);                    
                    this.UnirListas(li);
                    this.gridDetalle.FuenteDatos = _detalle;
                }
                else
                {
                    ListaCorteCajaDetalleNotaCredito li2 = (ListaCorteCajaDetalleNotaCredito)JsonManager.ConvertJsonToObject(typeof(ListaCorteCajaDetalleNotaCredito), a.Result);
                    this.UnirListas(li2);
                    this.gridDetalle.FuenteDatos = _detalleNota;
                }
            };
            oRequest.Request();
        }

        /// <summary>
        /// The returned list object is separate from the grid's own collection, but it holds the
        /// same row instances, so later edits to a row object are visible through both.
        /// </summary>
        private dynamic ObtenerLista()
        {
            if (_tipoComp == 30)
            {
                ListaCorteCajaDetalleCredito li = new ListaCorteCajaDetalleCredito();
                foreach (CorteCajaDetalleCredito item in (ListaCorteCajaDetalleCredito)this.gridDetalle.ObtenerListaDatos())
                {
                    li.Add(item);
                }
                return li;
            }
            else
            {
                ListaCorteCajaDetalleNotaCredito li = new ListaCorteCajaDetalleNotaCredito();
                foreach (CorteCajaDetalleNotaCredito item in (ListaCorteCajaDetalleNotaCredito)this.gridDetalle.ObtenerListaDatos())
                {
                    li.Add(item);
                }
                return li;
            }
        }

        /// <summary>
        /// Creates the target list when the caller passed null, then appends each incoming row
        /// whose IdVenta is not already present. For example, existing IdVenta 5 and 7 plus
        /// incoming 7 and 9 give 5, 7, 9, and the existing row 7 is kept.
        /// </summary>
        private void UnirListas(dynamic det)
        {
            if(this._detalle == null && this._tipoComp == 30)
                this._detalle = new ListaCorteCajaDetalleCredito();

            if (this._detalleNota == null && this._tipoComp == 50)
                this._detalleNota = new ListaCorteCajaDetalleNotaCredito();

            if (this._tipoComp == 30)
                foreach (var item in det)
                {
                    CorteCajaDetalleCredito c = item;
                    ListaCorteCajaDetalleCredito li = _detalle;
                    // Each incoming row scans the whole current list, so the cost grows with the
                    // product of both list sizes.
                    if (li.Where(P => P.IdVenta == c.IdVenta).Count() == 0)
                        this._detalle.Add(c);
                }
            else if (this._tipoComp == 50)
                foreach (var item in det)
                {
                    CorteCajaDetalleNotaCredito c = item;
                    ListaCorteCajaDetalleNotaCredito li = _detalleNota;
                    if (li.Where(P => P.IdVenta == c.IdVenta).Count() == 0)
                        this._detalleNota.Add(c);
                }
        }
    }
}

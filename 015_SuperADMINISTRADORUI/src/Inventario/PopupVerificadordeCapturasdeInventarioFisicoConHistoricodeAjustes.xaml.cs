/*
 * Shows, in a popup, the physical inventory counts returned by the server together with their
 * history of adjustments, with one date/quantity column pair per adjustment. The constructor reads
 * dates and filter keys from fixed positions of a string array and wires events through
 * Handler_Definition. The Loaded event then calls CargarCapturasConHistoricodeAjustes, which posts
 * the whole array to the server. Its callback rebuilds the grid's dynamic columns from the
 * adjustment count, binds the list, fills the header boxes and writes the totals. Enter in either
 * date box reloads, and the export button writes the bound grid out under a generated title.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Linq;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using System.Collections;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopupVerificadordeCapturasdeInventarioFisicoConHistoricodeAjustes : Popup
    {
        private string _claveArticuloCurrent = string.Empty;
        private string _claveArticulo = string.Empty;
        private string _nombreArticulo = string.Empty;
        private bool _isLoad = false;
        /// <summary>
        /// Latest deserialized server result; it is replaced on every successful load and bound as
        /// the grid's data source.
        /// </summary>
        private ListaCapturasMovimientosInventariosFisicoConAjustes _lista = new ListaCapturasMovimientosInventariosFisicoConAjustes();
        /// <summary>
        /// _clavesEmpresa, _clavesSucursal, _clavesCuentaI and _foliosFiltro come from the
        /// '~'-separated parameter 19 and are shown as header text after a load.
        /// </summary>
        private string _clavesEmpresa = string.Empty;
        private string _clavesSucursal = string.Empty;
        private string _clavesCuentaI = string.Empty;
        private string _clavesArticulo = string.Empty;
        private string _linea = string.Empty;
        private string _subLinea = string.Empty;
        private string _claveConceptos = string.Empty;
        private string _cantidad = string.Empty;
        private string _costoUnitario = string.Empty;
        private IEnumerable Elementos;
        private int _idEmpresa = 0;
        private int _idSucursal = 0;
        private int _idCuentaInventario = 0;
        private string _foliosFiltro = string.Empty;
        private int _numeroDecimalesUsar = 2;
        private bool _mostrarDatosdeVentas = true;
        private bool _desdeKardex = false;
        /// <summary>
        /// The date range starts from parameters 1 and 2. Enter in a date box overwrites the
        /// matching field, and a successful load sets _fechaFinal to the last row's date.
        /// </summary>
        private DateTime _fechaInicial;
        private DateTime _fechaFinal;
        private string _mascaraCapturaClave = string.Empty;
        /// <summary>
        /// Positional parameter array from the caller, kept whole because it is posted unchanged as
        /// the request's only parameter.
        /// </summary>
        private string[] parametros;



        /// <summary>
        /// Requires at least 20 entries. Entries 1 and 2 must parse as dates through
        /// Convert.ToDateTime. Entries 6 to 11 fill _linea, _subLinea, _clavesArticulo,
        /// _claveConceptos, _cantidad and _costoUnitario in that order, and entry 19 holds the
        /// '~'-joined keys.
        /// </summary>
        public PopupVerificadordeCapturasdeInventarioFisicoConHistoricodeAjustes(string[] _parametros)
        {
            InitializeComponent();
            parametros = _parametros;
            string claves = parametros.GetValue(19).ToString();
            // An empty parameter 19 leaves the four key fields empty. A non-empty one must split
            // into at least five '~' parts, and part 3 is skipped. Example: "E1~S2~C3~X~F9" gives
            // empresa E1, sucursal S2, cuenta C3 and folios F9.
            if (!String .IsNullOrEmpty(claves))
            {
                this._clavesEmpresa = claves.Split('~')[0].ToString();
                this._clavesSucursal = claves.Split('~')[1].ToString();
                this._clavesCuentaI = claves.Split('~')[2].ToString();
                this._foliosFiltro = claves.Split('~')[4].ToString();
            }
            
            this._fechaInicial = Convert.ToDateTime(_parametros.GetValue(1).ToString());
            this._fechaFinal = Convert.ToDateTime(_parametros.GetValue(2).ToString());
            this._clavesArticulo = _parametros.GetValue(8).ToString();
            this._linea = _parametros.GetValue(6).ToString();
            this._subLinea = _parametros.GetValue(7).ToString();
            this._claveConceptos = _parametros.GetValue(9).ToString();
            this._cantidad = _parametros.GetValue(10).ToString();
            this._costoUnitario = _parametros.GetValue(11).ToString();
            this._desdeKardex = true;
            // The date pickers are made visible and preset here, and the Loaded handler presets
            // them again with the same fields.
            this.cfFechaDesde.Visibility = Visibility.Visible;
            this.cfFechaHasta.Visibility = Visibility.Visible;
            this.cfFechaDesde.Fecha = this._fechaInicial;
            this.cfFechaHasta.Fecha = this._fechaFinal;

            this.TieneBotonAyuda = false;
            // Handler_Definition must run after InitializeComponent, since it subscribes to
            // controls created there. One of those subscriptions is Loaded, which triggers the
            // first load.
            this.Handler_Definition();
        }
        #region Eventos
        /// <summary>
        /// Runs on left-button press, as wired in Handler_Definition. The grid's bound list must be
        /// non-empty to export. The title combines the folio box text, the inventory account text
        /// and the current time formatted as ddMMyyyy-hhmmss.
        /// </summary>
        private void btnExportarXls_Boton_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            string titulo = string.Empty;

            if (((ListaCapturasMovimientosInventariosFisicoConAjustes)this.gridDetalle.FuenteDatos).Count > 0)
            {
                titulo = "Detalle de Capturas de Inventario Fisico y Ajustes Folios [ " + this.txtArticuloClave.Text + " ] Cuenta de Inventarios [ " + this.txtCuentasdeInventarios.Text + " ] Al " + System.DateTime.Now.ToString("ddMMyyyy") + "-" + System.DateTime.Now.ToString("hhmmss");
                this.gridDetalle.Exportar(titulo);
            }
            else
            {
                // With nothing to export, an informational alert is shown, and accepting it
                // returns focus to the export button.
                CajaAlerta.Mostrar(
                    "No hay movimientos que exportar",
                    enumTipoAlerta.Informativo,
                    enumTipoSecuenciaBotones.Aceptar,
                    (se, ar) =>
                    {
                        this.btnExportarXls.Foco(0);
                    });
            }

        }
        /// <summary>
        /// Starts the first load once the popup is loaded. The date pickers are set back to the
        /// constructor's range, and the busy indicator is switched on, to be cleared later by the
        /// response callback.
        /// </summary>
        private void PopupVerificadordeCapturasdeInventarioFisicoConHistoricodeAjustes_Loaded(object sender, RoutedEventArgs e)
        {
            this.CargarCapturasConHistoricodeAjustes();
            this.cfFechaDesde.Fecha = this._fechaInicial;
            this.cfFechaHasta.Fecha = this._fechaFinal;
            this.busy_HistoricoCostosExistenciasDetalle.IsBusy = true;
        }
        #endregion
        #region MetodosCargar
        /// <summary>
        /// Alias that only runs CargarCapturasConHistoricodeAjustes.
        /// </summary>
        private void CargarDetalledeMovimientosPorCuentayArticulo()
        {
            this.CargarCapturasConHistoricodeAjustes();
        }
        /// <summary>
        /// Posts the stored parameter array to the Inventarios endpoint and handles the reply in
        /// the AjaxResponse callback. That callback is attached before Request is called at the
        /// end.
        /// </summary>
        private void CargarCapturasConHistoricodeAjustes()
        {
            this.busy_HistoricoCostosExistenciasDetalle.IsBusy = true;
            AjaxRequest request = new AjaxRequest()
            {
                Uri = "Inventarios/ObtenerListaCapturasyAjustesdeInventarioFisico",
                Params = new Dictionary<string, object>()
                {
                    {"parametros",this.parametros}
                }
            };

            request.AjaxResponse += (object s, UploadStringCompletedEventArgs a) =>
            {
                // Only a reply without error is handled, and its JSON result is deserialized into
                // _lista.
                if (a.Error == null)
                {
                    _lista = (ListaCapturasMovimientosInventariosFisicoConAjustes)JsonManager.ConvertJsonToObject(typeof(ListaCapturasMovimientosInventariosFisicoConAjustes), a.Result);
                    if (_lista.Count > 0)
                    {
                        //validamos numero ajustes
                        int faltante = 0;
                        // The number of adjustment columns comes from NumeroMaximodeAjustes of the
                        // last row only.
                        int numeroajustes = _lista[_lista.Count - 1].NumeroMaximodeAjustes;
                        int numeroaj = 1;
                        // The extra i++ at the loop's end makes i step by 2, so the loop runs
                        // numeroajustes times, filling column 12+i (date) and column 13+i
                        // (quantity). Example with 3 adjustments: i = 0, 2 and 4 fill columns
                        // 12–13, 14–15 and 16–17 for adjustments 1, 2 and 3. With 0 adjustments
                        // the bound is -2, so no pair is built.
                        for (int i = 0; i <= ((numeroajustes - 1) * 2); i++)
                        {
                            // Columns below index 12 are never touched here, so the grid must
                            // already hold at least 12. Two columns are appended whenever index
                            // 13+i is past the end; existing columns are reused and overwritten.
                            if ((this.gridDetalle.Columnas.Count - 1) <  (13 + i))
                            {
                                this.gridDetalle.Columnas.Add(new ColumnaGrid());
                                this.gridDetalle.Columnas.Add(new ColumnaGrid());
                            }
                            // Each pair maps FechaAjusteN and CantidadAjusteN, with render names
                            // that add the suffix Render, where N is the adjustment number.
                            this.gridDetalle.Columnas[12 + i].Encabezado = "Fecha Ajuste" + numeroaj.ToString();
                            this.gridDetalle.Columnas[12 + i].PropiedadMapeo = "FechaAjuste" + numeroaj.ToString();
                            this.gridDetalle.Columnas[12 + i].Width = 90;
                            this.gridDetalle.Columnas[12 + i].TipoColumna = enumTipoColumna.Texto;
                            this.gridDetalle.Columnas[12 + i].Render = "FechaAjuste" + numeroaj.ToString() + "Render";
                            this.gridDetalle.Columnas[12 + i].Alineacion = TextAlignment.Center;
                            this.gridDetalle.Columnas[13 + i].Encabezado = "Ajuste" + numeroaj.ToString();
                            this.gridDetalle.Columnas[13 + i].PropiedadMapeo = "CantidadAjuste" + numeroaj.ToString();
                            this.gridDetalle.Columnas[13 + i].Width = 100;
                            this.gridDetalle.Columnas[13 + i].TipoColumna = enumTipoColumna.Texto;
                            this.gridDetalle.Columnas[13 + i].Render = "CantidadAjuste" + numeroaj.ToString() + "Render";
                            this.gridDetalle.Columnas[13 + i].Alineacion = TextAlignment.Right;
                            i++;
                            numeroaj++;
                        }
                        //totalajustes
                        faltante = ((numeroajustes - 1) * 2) + 14;
                        // faltante is the first index after the last pair, (numeroajustes - 1) * 2
                        // + 14. That gives 18 for 3 adjustments, or 12 when there are none, so the
                        // summary columns follow the pairs directly.
                        if ((this.gridDetalle.Columnas.Count - 1) < (faltante) )
                        {
                            this.gridDetalle.Columnas.Add(new ColumnaGrid());
                        }
                        // Five summary columns follow in fixed order: Total Ajustes, Importe Total
                        // Ajustes, Importe Diferencia Real, Total Ajustes Incluido Actual and
                        // Importe Total Ajustes Incluido Actual. Each of these is appended only if
                        // its index is missing.
                        this.gridDetalle.Columnas[faltante].Encabezado = "Total Ajustes";
                        this.gridDetalle.Columnas[faltante].PropiedadMapeo = "TotalAjustesRender";
                        this.gridDetalle.Columnas[faltante].Width = 120;
                        this.gridDetalle.Columnas[faltante].TipoColumna = enumTipoColumna.Texto;
                        this.gridDetalle.Columnas[faltante].Render = "TotalAjustesRender";
                        this.gridDetalle.Columnas[faltante].Alineacion = TextAlignment.Right;
                        faltante++;
                        if ((this.gridDetalle.Columnas.Count - 1) < (faltante))
                        {
                            this.gridDetalle.Columnas.Add(new ColumnaGrid());
                        }
                        this.gridDetalle.Columnas[faltante].Encabezado = "Importe Total Ajustes";
                        this.gridDetalle.Columnas[faltante].PropiedadMapeo = "ImporteTotalAjustesRender";
                        this.gridDetalle.Columnas[faltante].Width = 120;
                        this.gridDetalle.Columnas[faltante].TipoColumna = enumTipoColumna.Texto;
                        this.gridDetalle.Columnas[faltante].Render = "ImporteTotalAjustesRender";
                        this.gridDetalle.Columnas[faltante].Alineacion = TextAlignment.Right;
                        faltante++;
                        if ((this.gridDetalle.Columnas.Count - 1) < (faltante))
                        {
                            this.gridDetalle.Columnas.Add(new ColumnaGrid());
                        }
                        this.gridDetalle.Columnas[faltante].Encabezado = "Importe Diferencia Real";
                        this.gridDetalle.Columnas[faltante].PropiedadMapeo = "ImporteDiferenciaRealRender";
                        this.gridDetalle.Columnas[faltante].Width = 120;
                        this.gridDetalle.Columnas[faltante].TipoColumna = enumTipoColumna.Texto;
                        this.gridDetalle.Columnas[faltante].Render = "ImporteDiferenciaRealRender";
                        this.gridDetalle.Columnas[faltante].Alineacion = TextAlignment.Right;
                        faltante++;
                        if ((this.gridDetalle.Columnas.Count - 1) < (faltante))
                        {
                            this.gridDetalle.Columnas.Add(new ColumnaGrid());
                        }
                        this.gridDetalle.Columnas[faltante].Encabezado = "Total Ajustes Incluido Actual";
                        this.gridDetalle.Columnas[faltante].PropiedadMapeo = "TotalAjustesIncluidoRender";
                        this.gridDetalle.Columnas[faltante].Width = 120;
                        this.gridDetalle.Columnas[faltante].TipoColumna = enumTipoColumna.Texto;
                        this.gridDetalle.Columnas[faltante].Render = "TotalAjustesIncluidoRender";
                        this.gridDetalle.Columnas[faltante].Alineacion = TextAlignment.Right;
                        faltante++;
                        if ((this.gridDetalle.Columnas.Count - 1) < (faltante))
                        {
                            this.gridDetalle.Columnas.Add(new ColumnaGrid());
                        }
                        this.gridDetalle.Columnas[faltante].Encabezado = "Importe Total Ajustes Incluido Actual";
                        this.gridDetalle.Columnas[faltante].PropiedadMapeo = "ImporteTotalAjustesIncluidoRender";
                        this.gridDetalle.Columnas[faltante].Width = 120;
                        this.gridDetalle.Columnas[faltante].TipoColumna = enumTipoColumna.Texto;
                        this.gridDetalle.Columnas[faltante].Render = "ImporteTotalAjustesIncluidoRender";
                        this.gridDetalle.Columnas[faltante].Alineacion = TextAlignment.Right;
                        // A blank, unmapped column 40 wide closes the row; with 3 adjustments it
                        // lands at index 23.
                        this.gridDetalle.Columnas.Add(new ColumnaGrid());
                        faltante++;
                        this.gridDetalle.Columnas[faltante].Encabezado = " ";
                        this.gridDetalle.Columnas[faltante].PropiedadMapeo = "";
                        this.gridDetalle.Columnas[faltante].Width = 40;
                        this.gridDetalle.Columnas[faltante].TipoColumna = enumTipoColumna.Texto;
                        this.gridDetalle.Columnas[faltante].Render = "";
                        this.gridDetalle.Columnas[faltante].Alineacion = TextAlignment.Right;


                        this.gridDetalle.FuenteDatos = _lista;

                        _fechaFinal = _lista[0].Fecha;
                        // _fechaFinal ends as the Fecha of the last row, because the assignment
                        // just above is overwritten.
                        _fechaFinal = _lista[_lista.Count - 1].Fecha;

                        this.txtRegistros.Text = _lista.Count.ToString();

                        // The header boxes show the keys parsed from parameter 19.
                        // txtArticuloClave receives the folio filter, and the export title reads
                        // it back from there.
                        txtEmpresas.Text = _clavesEmpresa;
                        txtSucursales.Text = _clavesSucursal;
                        txtCuentasdeInventarios.Text = _clavesCuentaI;
                        txtArticuloClave.Text = _foliosFiltro;
                        //Actualizamos totales

                        decimal TotalExistenciaSistema = _lista.Sum(c => c.ExistenciaSistema);
                        // Each sum runs over every row of the list.
                        decimal TotalConteoFisico = _lista.Sum(c => c.ConteoFisico);
                        decimal TotalDiferencias = _lista.Sum(c => c.Diferencia);
                        decimal TotalImporteCostoExistenciaSistema = _lista.Sum(c => c.ExistenciaSistema * c.Costo);
                        decimal TotalImporteCostoConteoFisico = _lista.Sum(c => c.ImporteCostoConteoFisico);
                        decimal TotalImporteDiferencias = _lista.Sum(c => c.ImporteDiferencia);

                        // Format #,##0.00 groups thousands and rounds to two decimals, so 1234.5
                        // shows as 1,234.50.
                        this.txtTotalExistenciaSistema.Text = TotalExistenciaSistema.ToString("#,##0.00");
                        this.txtTotalConteoFisico.Text = TotalConteoFisico.ToString("#,##0.00");

                        this.txtTotalDiferencias.Text = TotalDiferencias.ToString("#,##0.00");


                        // The busy indicator is cleared here on the non-empty path; on the empty
                        // path it is cleared only when the alert is accepted.
                        this.busy_HistoricoCostosExistenciasDetalle.IsBusy = false;
                        this.txtArticuloClave.Foco(200);
                    }
                    else
                    {

                        // With no rows the columns are not rebuilt. Accepting the alert clears the
                        // busy indicator, unbinds the grid and focuses the folio box.
                        CajaAlerta.Mostrar(
                            "No se encontraron registros con los filtros indicados",
                            enumTipoAlerta.Informativo,
                            enumTipoSecuenciaBotones.Aceptar,
                            (se, ar) =>
                            {
                                this.busy_HistoricoCostosExistenciasDetalle.IsBusy = false;
                                this.gridDetalle.FuenteDatos = null;
                                this.txtArticuloClave.Foco(0);
                            });
                    }

                }
            };

            request.Request();
        }
        #endregion
        #region MetodosGenerales
        /// <summary>
        /// Defines handlers
        /// </summary>
        private void Handler_Definition()
        {
            // Loaded starts the first data load, so without this subscription the popup would
            // never fetch anything.
            this.Loaded += new RoutedEventHandler(this.PopupVerificadordeCapturasdeInventarioFisicoConHistoricodeAjustes_Loaded);
            // The grid is given its row type and list type, which match the type the response is
            // deserialized into.
            this.gridDetalle.TipoEntidadCaptura = typeof(CapturasMovimientosInventariosFisicoConAjustes);
            this.gridDetalle.TipoEntidadCapturaLista = typeof(ListaCapturasMovimientosInventariosFisicoConAjustes);
            this.gridDetalle.RenglonClic += new System.EventHandler(this.gridDetalle_RenglonClic);
            this.txtArticuloClave.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(this.txtArticuloClave_CajaTexto_KeyDown);
            this.cfFechaDesde.ctrlFecha_KeyDown += new EventHandler<KeyEventArgs>(this.cfFechaDesde_ctrlFecha_KeyDown);
            this.cfFechaHasta.ctrlFecha_KeyDown += new EventHandler<KeyEventArgs>(this.cfFechaHasta_ctrlFecha_KeyDown);
            // Export runs on left-button press, and the release is marked Handled so it stops
            // routing to parent elements.
            this.btnExportarXls.MouseLeftButtonUp += (s, a) => a.Handled = true;
            this.btnExportarXls.MouseLeftButtonDown += new MouseButtonEventHandler(this.btnExportarXls_Boton_Click);
        }

        /// <summary>
        /// Enter copies the picker's date into _fechaFinal and reloads. Fecha must hold a value,
        /// because .Value is read directly.
        /// </summary>
        private void cfFechaHasta_ctrlFecha_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                _fechaFinal = this.cfFechaHasta.Fecha.Value;
                this.CargarCapturasConHistoricodeAjustes();
            }
        }

        /// <summary>
        /// Works like the end-date handler, but for _fechaInicial.
        /// </summary>
        private void cfFechaDesde_ctrlFecha_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                _fechaInicial = this.cfFechaDesde.Fecha.Value;
                this.CargarCapturasConHistoricodeAjustes();
            }
        }
        /// <summary>
        /// Subscribed in Handler_Definition but empty, so keys typed in the folio box trigger
        /// nothing.
        /// </summary>
        private void txtArticuloClave_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Row clicks are subscribed but have no effect.
        /// </summary>
        private void gridDetalle_RenglonClic(object sender, EventArgs e)
        {
        }

        #endregion
    }
}

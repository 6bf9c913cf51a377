/*
 * Builds a filtered sales export and opens the resulting Excel or CSV file from the server. The
 * user sets a date range, optional lookups and payment-status options. On accept,
 * ServiciosImpresionGenerica turns the lookup boxes into a SQL condition, the date and payment
 * clauses are appended, and the whole request is JSON-serialized, Base64-encoded and posted to
 * Ventas/ObtenerVentasEXCEL2. Form values persist between openings: after each reply the
 * DataContext is saved to isolated storage under _NOMBRE_ARCHIVO, and on load cargarUltimoTeclado
 * restores it or falls back to today's date with the Todas option.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections.Generic;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using System.Windows.Browser;

namespace SuperADMINISTRADOR.UI.Ventas {
    public partial class PopupVentasExcel : Popup {
        /// <summary>
        /// Key of the isolated-storage file shared by the save in the reply handler and the read in
        /// cargarUltimoTeclado.
        /// </summary>
        const string _NOMBRE_ARCHIVO = "VENTAS_EXCEL";

        public PopupVentasExcel() {
            InitializeComponent();
            this.Loaded += PopupVentasExcel_Loaded;
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            chkEspecial.Click += new EventHandler(chkEspecial_Click);
            btnCancelar.Boton_Click += (s, a) => {
                Close();
            };
            // Keeps the range ordered after a start date is picked: an empty end date, or an end
            // earlier than the start, is set to the start. For example, a start on the 10th with
            // an end on the 5th leaves both on the 10th.
            this.txtFechaInicio.FechaSeleccionada += (s, a) => {
                if (txtFechaInicio.Fecha != null) {
                    if (txtFechaFin.Fecha != null) {
                        if (txtFechaInicio.Fecha > txtFechaFin.Fecha) {
                            txtFechaFin.Fecha = txtFechaInicio.Fecha;
                        }
                    }
                    else {
                        txtFechaFin.Fecha = txtFechaInicio.Fecha;
                    }
                }
            };
        }

        void chkEspecial_Click(object sender, EventArgs e) {
            ocultarEspeciales(chkEspecial.IsChecked);
        }

        /// <summary>
        /// Special mode hides the subtotal, article and category lookups, both field groups and
        /// every payment and grouping checkbox. Leaving special mode shows them again and blanks
        /// their texts and checks, including chkTodas, so none of the three payment options stays
        /// checked until one is clicked.
        /// </summary>
        void ocultarEspeciales(bool especial) {
            txtSubtotal.Visibility = txtArticulo.Visibility = txtCategoria.Visibility = fsFacturas.Visibility = fsAgrupados.Visibility = chkPagadas.Visibility = chkNoPagadas.Visibility = chkTodas.Visibility = chkAgrupadoArticulo.Visibility = chkIncluirExtras.Visibility = especial ? Visibility.Collapsed : Visibility.Visible;

            if (!especial) {
                txtSubtotal.Text = txtArticulo.Text = txtCategoria.Text = "";
                chkPagadas.IsChecked = chkNoPagadas.IsChecked = chkTodas.IsChecked = chkAgrupadoArticulo.IsChecked = chkIncluirExtras.IsChecked = false;
            }
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e) {
            // Both dates must be filled and in order before any filter is built, and each failure
            // alert returns focus to the offending date box.
            if (string.IsNullOrEmpty(this.txtFechaInicio.Text)) {
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de indicar la fecha inicial.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (s, a) => { txtFechaInicio.Foco(500); });
                return;
            } else if (string.IsNullOrEmpty(this.txtFechaFin.Text)) {
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de indicar la fecha final.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (s, a) => { txtFechaFin.Foco(500); });
                return;
            } else if (txtFechaInicio.Fecha.Value > txtFechaFin.Fecha.Value) {
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("La fecha inicio no debe ser mayor que la fecha final.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (s, a) => { txtFechaInicio.Foco(500); });
                return;
            }

            string filtro = "";
            string ordenamiento = "";
            IList<object> controles = new List<object>();
            controles.Add(txtEmpresa);
            controles.Add(txtSucursal);
            controles.Add(txtCliente);
            controles.Add(txtTipoComp);
            controles.Add(txtMoneda);
            controles.Add(txtCategoria);
            controles.Add(txtArticulo);
            controles.Add(txtSubtotal);
            ServiciosImpresionGenerica sing = new ServiciosImpresionGenerica();
            // ObtenerFiltros writes the SQL condition for the lookup controls listed above into
            // filtro and the sort into ordenamiento; the other arguments are fixed for the
            // VENTAEXCEL report.
            sing.ObtenerFiltros(out filtro, out ordenamiento, "VENTAEXCEL", "", "", controles, true, "", "", false, 0, "", false, false, false);

            // Style 112 turns fechaemision into yyyyMMdd text, the same format as the two picked
            // dates. The string BETWEEN therefore compares whole days and includes both ends.
            filtro += " and (convert(varchar,doc.fechaemision,112) between '" + txtFechaInicio.Fecha.Value.ToString("yyyyMMdd") + "' and '" + txtFechaFin.Fecha.Value.ToString("yyyyMMdd") + "') ";
            if (!string.IsNullOrEmpty(filtro)) {
                // Every lowercase 'where' in the filter becomes ' and ', so the filter reads as a
                // chain of ' and ' conditions. The payment clauses are added after this
                // replacement so that the 'where' inside their subqueries is kept.
                filtro = filtro.Replace("where", " and ");
            }

            // Payment filters apply only outside special mode. A document counts as paid when the
            // CXC abonos matched to it by serie and folio add up to at least doc.totalComprobante.
            // isnull turns a document with no abonos into 0, so it counts as not paid. With Todas
            // checked, neither clause is added.
            if (!chkEspecial.IsChecked) {
                if (chkPagadas.IsChecked) {
                    filtro += " and isnull((select sum(cxcdet.importeAbono) from tblmovimientoscxcdetalle cxcdet" +
                        " inner join tblMovimientosCXC cxc on cxc.id = cxcdet.idMovimientoCXC" +
                        " where cxcdet.docuAfectaSerie = doc.serie and cxcdet.docuAfectaNumero = doc.folio" +
                        "),0) >= doc.totalComprobante";
                } else if (chkNoPagadas.IsChecked) {
                    filtro += " and isnull((select sum(cxcdet.importeAbono) from tblmovimientoscxcdetalle cxcdet" +
                        " inner join tblMovimientosCXC cxc on cxc.id = cxcdet.idMovimientoCXC" +
                        " where cxcdet.docuAfectaSerie = doc.serie and cxcdet.docuAfectaNumero = doc.folio" +
                        "),0) < doc.totalComprobante";
                }
            }
            busy_pagos_comprobante.IsBusy = true;
            var impresion = new SuperADMINISTRADOR.UI.Core.VentasExcelUI {
                Where = filtro,
                IncluirExtras = chkIncluirExtras.IsChecked,
                AgruparPorArticulo = chkAgrupadoArticulo.IsChecked,
                Especial = chkEspecial.IsChecked,
                EsParaCSV = chkEsParaCSV.IsChecked,
            };

            // The request travels as JSON wrapped in Base64, sent as the single strObj parameter.
            string strJSON = JsonManager.ConvertObjectToJSON(impresion);
            strJSON = Security.Base64Encode(strJSON);

            new AjaxRequest {
                Uri = "Ventas/ObtenerVentasEXCEL2",
                Params = new Dictionary<string, object>() { { "strObj", strJSON } },
                AjaxResponse = (s, a) => {
                    // The form's DataContext is saved before the result is checked, so the entries
                    // are remembered even when no file was generated.
                    object _DATACONTEXT = LayoutRoot_Fuente.DataContext;
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_DATACONTEXT), _NOMBRE_ARCHIVO);
                    busy_pagos_comprobante.IsBusy = false;

                    var response = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (response.success) {
                        // response.message is the file name without extension; CSV files are
                        // opened from RespaldoBD and Excel files from ArchivosExcelVentas.
                        if (chkEsParaCSV.IsChecked) {
                            var pathCSV = Tools.ServerUri() + "RespaldoBD/" + response.message + ".csv";
                            HtmlPage.Window.Eval("window.open(\"" + pathCSV + "\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,toolbar=0,status=no,fullscreen=0,location=0\")");
                        } else {
                            var path = Tools.ServerUri() + "ArchivosExcelVentas/" + response.message + ".xls";
                            HtmlPage.Window.Eval("window.open(\"" + path + "\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,toolbar=0,status=no,fullscreen=0,location=0\")");
                        }
                    } else {
                        CajaAlerta.Mostrar("No se generó el archivo.", enumTipoAlerta.Aceptar, enumTipoSecuenciaBotones.Aceptar, null);
                    }
                }
            }.Request(null, null);
        }

        void PopupVentasExcel_Loaded(object sender, RoutedEventArgs e) {
            base.PopupBase.AyudaPagina = "Ayuda02-15Ventas-VentasExcel.htm";
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            // Each lookup box forwards its keystrokes to FiltrarBusqueda with the entity type it
            // searches, and every box shares the same ServiciosBusquedaGenerica instance.
            txtEmpresa.CajaTexto_KeyDown += (s, a) => {
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), ((ICajaTexto)txtEmpresa), true, null, "Clave", 0, "", false, "", "", null, "");
            };

            txtSucursal.CajaTexto_KeyDown += (s, a) => {
                sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), ((ICajaTexto)txtSucursal), true, null, "Clave", 0, "", false, "", "", null, "");
            };

            txtCliente.CajaTexto_KeyDown += (s, a) => {
                sbg.FiltrarBusqueda(a.Key, typeof(Cliente), ((ICajaTexto)txtCliente), true, null, "Clave", 0, "", false, "", "", null, "");
            };

            txtMoneda.CajaTexto_KeyDown += (s, a) => {
                sbg.FiltrarBusqueda(a.Key, typeof(Moneda), ((ICajaTexto)txtMoneda), true, null, "Clave", 0, "", false, "", "", null, "");
            };

            txtCategoria.CajaTexto_KeyDown += (s, a) => {
                sbg.FiltrarBusqueda(a.Key, typeof(CategoriaArticulo), ((ICajaTexto)txtCategoria), true, null, "Clave", 0, "", false, "", "", null, "");
            };

            txtArticulo.CajaTexto_KeyDown += (s, a) => {
                sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), ((ICajaTexto)txtArticulo), true, null, "Clave", 0, "", false, "", "", null, "");
            };

            txtTipoComp.CajaTexto_KeyDown += (s, a) => {
                sbg.FiltrarBusqueda(a.Key, typeof(TipoComprobanteVenta), ((ICajaTexto)txtTipoComp), true, null, "Clave", 0, "", false, "", "", null, "");
            };

            // The three payment checkboxes act like radio buttons: clicking one checks it and
            // clears the other two, and clicking one that is already checked leaves it checked.
            // Todas starts checked.
            chkTodas.IsChecked = true;
            chkPagadas.Click += (s, a) => { chkNoPagadas.IsChecked = chkTodas.IsChecked = false; chkPagadas.IsChecked = true; };
            chkNoPagadas.Click += (s, a) => { chkPagadas.IsChecked = chkTodas.IsChecked = false; chkNoPagadas.IsChecked = true; };
            chkTodas.Click += (s, a) => { chkPagadas.IsChecked = chkNoPagadas.IsChecked = false; chkTodas.IsChecked = true; };

            txtFechaInicio.Foco(500);
            cargarUltimoTeclado();
        }

        /// <summary>
        /// An empty string from LeerArchivo means nothing was saved yet, so defaults are used.
        /// Otherwise the saved rptDiariodeVentas is deserialized and its Especial flag is applied
        /// before it becomes the DataContext, so field visibility matches the restored mode.
        /// </summary>
        void cargarUltimoTeclado() {
            string resultado = IsolatedStorage.LeerArchivo(_NOMBRE_ARCHIVO);
            var rpt = new rptDiariodeVentas();
            if (resultado != "") {
                rpt = (rptDiariodeVentas)JsonManager.ConvertJsonToObject(typeof(rptDiariodeVentas), IsolatedStorage.LeerArchivo(_NOMBRE_ARCHIVO));
                ocultarEspeciales(rpt.Especial);
            } else {
                rpt.FechaInicio = rpt.FechaFin = DateTime.Today;
                rpt.Todas = true;
            }
            LayoutRoot_Fuente.DataContext = rpt;
        }
    }
}

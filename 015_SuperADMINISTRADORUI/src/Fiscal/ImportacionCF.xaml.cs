/*
 * Lets the user load vouchers from a text file into a grid, choose which ones to process, see
 * totals of the chosen ones, and send them to the server. When the upload control reports that it
 * has finished, ImportarArchivo asks the server for the parsed vouchers, fills the grid and
 * computes totals. The "all", "none" and per-row check boxes change each row's Seleccion flag and
 * recompute totals through ColocarTotales. The process button sends only the selected rows and
 * shows the server's results in a popup, with the _procesando flag blocking a second send while
 * one is pending. A separate link reads a local pipe-delimited file and uploads its series, folio
 * and date for reconciliation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using System.IO;

namespace SuperADMINISTRADOR.UI.Fiscal
{
    public partial class ImportacionCF : PaginaBase
    {
        /// <summary>
        /// Resolves the nearest ancestor of type PaginaBase through
        /// AdministradorPersistencia.ObtenerPadre; it can be null, which is why the Loaded handler
        /// checks it before setting the header.
        /// </summary>
        private PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); } }
        private Principal PaginaPrincipal { get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, ""); } }

        /// <summary>
        /// Constructor
        /// </summary>
        public ImportacionCF()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(ImportacionCF_Loaded);
            // Marking the press as handled stops it from bubbling to parent elements; the dialog
            // opens on release.
            lnkConciliacion.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) => { a.Handled = true; });
            lnkConciliacion.MouseLeftButtonUp += new MouseButtonEventHandler((s, a) =>
                {
                    var dialog = new OpenFileDialog();
                    dialog.Multiselect = false;
                    dialog.Filter = "Archivos de Texto|*.txt";

                    // ShowDialog returns a nullable bool, so the comparison with true also rejects
                    // a cancelled dialog.
                    if (dialog.ShowDialog() == true && dialog.File != null)
                    {
                        Stream stream = dialog.File.OpenRead();
                        string content = "";
                        using (StreamReader reader = new StreamReader(stream))
                            content = reader.ReadToEnd();
                        stream.Close();

                        // Splitting only on '\n' leaves a trailing '\r' on each line of a CRLF
                        // file; that character ends up after the date cell, where the fixed-length
                        // Substring calls ignore it.
                        string[] lineas = content.Split('\n');
                        var comprobantes = new ListaComprobanteImportacion();
                        foreach (var linea in lineas)
                        {
                            // Blank and whitespace-only lines are skipped, such as a lone '\r' or
                            // the empty piece after a final newline.
                            if (!string.IsNullOrEmpty(linea) && !string.IsNullOrEmpty(linea.Trim()))
                            {
                                // Each line must read serie|folio|date, with the date's first
                                // eight characters as four-digit year, two-digit month and
                                // two-digit day. A line with fewer than three cells, or a
                                // non-numeric folio or date, throws here, and nothing is uploaded.
                                string[] celdas = linea.Split('|');
                                DateTime fecha = new DateTime(Convert.ToInt32(celdas[2].Substring(0, 4)),
                                    Convert.ToInt32(celdas[2].Substring(4, 2)), Convert.ToInt32(celdas[2].Substring(6, 2)));
                                comprobantes.Add(new ComprobanteImportacion
                                {
                                    Serie = celdas[0],
                                    Folio = Convert.ToInt32(celdas[1]),
                                    Fecha = fecha
                                });
                            }
                        }
                        // The upload is skipped when the file held no usable lines.
                        if (comprobantes.Count > 0)
                            ServiciosComprobanteXML.CFDISubirArchivoConciliacion(comprobantes);
                    }
                });
        }

        void ImportacionCF_Loaded(object sender, RoutedEventArgs e)
        {
            #region Interfaz
            if (this.PaginaBase != null)
            {
                this.PaginaBase.Titulo = "Emisión de Comprobantes por Archivo de Texto";
                this.PaginaBase.AyudaPagina = "Ayuda09-04Fiscal-EmisionComprobantesArchivoTXT.htm";
                // This page hides the shared button bar, the print button and the record counter.
                this.PaginaBase.ObtenerBarraBotones().Visibility = Visibility.Collapsed;
                this.PaginaBase.MostrarBotonImprimir = false;
                this.PaginaBase.MostrarRegistros = false;
            }
            #endregion

            // Procesar comprobantes
            btnProcesar.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) => { a.Handled = true; });
            btnProcesar.MouseLeftButtonUp += new MouseButtonEventHandler(btnProcesar_MouseLeftButtonUp);

            fileUpload.TerminoSubirArchivos += new EventHandler(fileUpload_TerminoSubirArchivos);
            fileUploadConciliacion.TerminoSubirArchivos += new EventHandler((s, a) => { });

            // The "all" and "none" boxes act as a pair: clicking one clears the other and sets
            // every row's Seleccion to match.
            chkTodos.Click += new EventHandler((s, a) =>
            {
                chkNinguno.IsChecked = false;
                SeleccionarRegistros(true);
            });

            chkNinguno.Click += new EventHandler((s, a) =>
            {
                chkTodos.IsChecked = false;
                SeleccionarRegistros(false);
            });

            // Checking a single row recomputes the totals from the grid's current list.
            gridComprobantes.CeldaCheckClic += new EventHandler((s, a) =>
            {
                ColocarTotales((ListaComprobanteImportacion)gridComprobantes.ObtenerListaDatos());
            });

            gridComprobantes.TipoEntidadCaptura = typeof(ComprobanteImportacion);
            gridComprobantes.TipoEntidadCapturaLista = typeof(ListaComprobanteImportacion);
        }

        void fileUpload_TerminoSubirArchivos(object sender, EventArgs e)
        {
            // The busy indicator stays on until the import response arrives and clears it.
            busy_importacion_cf.IsBusy = true;   
            ImportarArchivo();
        }

        private void btnProcesar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ProcesarComprobantes();
        }

        private void SeleccionarRegistros(bool esTodos)
        {
            busy_importacion_cf.IsBusy = true;
            ListaComprobanteImportacion comprobantes = this.gridComprobantes.ObtenerListaDatos();
            foreach (var comprobante in comprobantes)
                comprobante.Seleccion = esTodos;
            this.gridComprobantes.FuenteDatos = comprobantes;
            this.ColocarTotales(comprobantes);
            busy_importacion_cf.IsBusy = false;
        }

        private void ImportarArchivo()
        {
            // Runs after the upload control has finished. The server replies with success and a
            // message, which holds the voucher list as JSON on success and the error text
            // otherwise.
            new AjaxRequest()
            {
                Uri = "Fiscal/CFDImportarComprobantesArchivoSL",
                Params = new Dictionary<string, object>() { { "fileString", "" } },
                AjaxResponse = (s, a) =>
                {
                    ServerResult response = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    this.busy_importacion_cf.IsBusy = false;
                    if (response.success == true)
                    {
                        // Backslashes are doubled first, so the escapes added next are not doubled
                        // again; then "/Date(123)/" becomes "\/Date(123)\/", the escaped date form
                        // the deserializer reads.
                        ListaComprobanteImportacion comprobantes = (ListaComprobanteImportacion)JsonManager.ConvertJsonToObject(typeof(ListaComprobanteImportacion),
                            response.message.Replace(@"\", @"\\").Replace("/Date", @"\/Date").Replace(")/", @")\/"));
                        this.gridComprobantes.FuenteDatos = comprobantes;
                        this.ColocarTotales(comprobantes);
                    }
                    else
                    {
                        CajaAlerta.Mostrar(response.message);
                    }
                }
            }.Request(null, null);
        }

        /// <summary>
        /// Calcula y muestra los totales del grid de acuerdo con los comprobantes seleccionados
        /// </summary>
        /// <param name="comprobantes">Lista de comprobantes</param>
        private void ColocarTotales(ListaComprobanteImportacion comprobantes)
        {
            decimal subtotal = comprobantes.Where(p => p.Seleccion == true).Sum(p => p.Subtotal);
            decimal iva = comprobantes.Where(p => p.Seleccion == true).Sum(p => p.TotalIvaTrasladado);
            decimal isr = comprobantes.Where(p => p.Seleccion == true).Sum(p => p.TotalIsrRetenido);
            decimal total = comprobantes.Where(p => p.Seleccion == true).Sum(p => p.Total);

            lblSubtotal.Text = subtotal.ToString("#,##0.00");
            lblIva.Text = iva.ToString("#,##0.00");
            lblISR.Text = isr.ToString("#,##0.00");
            lblTotal.Text = total.ToString("#,##0.00");
        }

        /// <summary>
        /// Set only after validation passes and cleared only in the response callback, so clicks
        /// made while a request is pending do nothing.
        /// </summary>
        bool _procesando = false;
        private void ProcesarComprobantes()
        {
            if (!_procesando)
            {
                try
                {
                    // Both a missing data source and an empty grid get the same message, shown by
                    // the catch below.
                    if (this.gridComprobantes.FuenteDatos == null)
                        throw new Exception("Primero debe de seleccionar un archivo.");

                    if (this.gridComprobantes.ObtenerTotalRegistros() == 0)
                        throw new Exception("Primero debe de seleccionar un archivo.");

                    // Obtiene lista de comprobantes que se va a procesar
                    _procesando = true;
                    // Only rows with Seleccion true are sent; if none are checked, an empty list
                    // is sent.
                    ListaComprobanteImportacion comprobantes = ObtenerComprobantesSeleccionados();
                    busy_importacion_cf.IsBusy = true;
                    new AjaxRequest()
                    {
                        Uri = "Fiscal/CFDImportarGenerarComprobantesSL",
                        Params = new Dictionary<string, object>()
                        {
                            { "comprobantes", JsonManager.ConvertObjectToJSON(comprobantes) }
                        },
                        AjaxResponse = (s, a) =>
                        {
                            busy_importacion_cf.IsBusy = false;
                            // The server returns the processed vouchers, which the popup displays.
                            ListaComprobanteImportacion comprobantesProcesados = (ListaComprobanteImportacion)JsonManager.ConvertJsonToObject(typeof(ListaComprobanteImportacion), a.Result);
                            new PopupResultadoImportacionCF(comprobantesProcesados).Show();
                            _procesando = false;
                        }
                    }.Request(null, null);
                }
                catch (Exception ex)
                {
                    // Validation failures thrown above reach the user only as this alert.
                    CajaAlerta.Mostrar(ex.Message);
                }
            }
        }

        private ListaComprobanteImportacion ObtenerComprobantesSeleccionados()
        {
            ListaComprobanteImportacion comprobantes = new ListaComprobanteImportacion();
            // Rows are copied in grid order, and only the checked ones are kept.
            foreach (ComprobanteImportacion comprobante in (ListaComprobanteImportacion)gridComprobantes.ObtenerListaDatos())
                if (comprobante.Seleccion)
                    comprobantes.Add(comprobante);
            return comprobantes;
        }

        private void ObtenerNumeroComprobantesProcesados()
        {
            new AjaxRequest()
            {
                Uri = "Fiscal/ObtenerNumeroComprobantesProcesados",
                AjaxResponse = (s, a) =>
                {
                    // The response body is parsed as an integer, so a non-numeric reply throws
                    // inside the callback.
                    int.Parse(a.Result);
                }
            }.Request(null, null);
        }
    }
}

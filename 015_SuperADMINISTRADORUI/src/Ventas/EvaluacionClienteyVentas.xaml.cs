/*
 * Screen for the client and sales evaluation report: it collects a date range, report name, sort
 * order and several search filters, then sends them to the server and opens the report viewer. On
 * first Loaded it hooks the host page's print button, fills the combos and default dates, and
 * restores the last-typed values from isolated storage into LayoutRoot_Fuente's DataContext.
 * Printing requires voucher types 1 and 2, builds a positional parameter array, posts it, and on
 * response opens the viewer and saves the DataContext back to the same file. _isPrinting blocks a
 * second print until a short timer clears it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using System.Windows.Input;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class EvaluacionClienteyVentas : PaginaBase
    {
        /// <summary>
        /// Looks up the enclosing PaginaBase through AdministradorPersistencia.ObtenerPadre; the
        /// "as" cast yields null when the result is not a PaginaBase, so callers must check for
        /// null.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this) as PaginaBase;
            }
        }
        BarraBotones _br = new BarraBotones();
        /// <summary>
        /// _loaded keeps the one-time setup from running again when Loaded fires more than once;
        /// _isPrinting is set when a print starts and cleared only by the alert callback or the
        /// post-response timer.
        /// </summary>
        bool _loaded, _isPrinting;
        /// <summary>
        /// File name in isolated storage where the last-typed values are read on load and written
        /// after each successful print request.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "Ventas_rptEvaluacionClienteVentas.txt";

        public EvaluacionClienteyVentas()
        {
            InitializeComponent();
            _loaded = false;
            this.Loaded += new RoutedEventHandler(VentasNetas_Loaded);

            // One search service instance is shared by every filter box; each box passes its own
            // entity type, so a key press searches that type and fills that box.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtFiltroExcluir.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtFiltroExcluir);
            });
            txtFiltroEmpresa.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa);
            });
            txtFiltroSucursal.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal);
            });
            txtFiltroTipoComprobante1.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(TipoComprobanteVenta), txtFiltroTipoComprobante1);
            });
            txtFiltroTipoComprobante2.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(TipoComprobanteVenta), txtFiltroTipoComprobante2);
            });
            txtFiltroTipoComprobante3.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(TipoComprobanteVenta), txtFiltroTipoComprobante3);
            });
            txtFiltroCliente.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Proveedor), txtFiltroCliente);
            });
            txtFiltroVendedor.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroVendedor);
            });
            // Changing the first sort combo can reset the report title.
            cboOrdenadoPrimeroPor.ElementoSeleccionado += new EventHandler(cboOrdenadoPrimeroPor_ElementoSeleccionado);
            // Both date pickers run the same range check whenever either date is picked.
            cfFechaDesde.FechaSeleccionada += (s, a) => { ValidaFecha(); };
            cfFechaHasta.FechaSeleccionada += (s, a) => { ValidaFecha(); };

            cfFechaHasta.CambioSeleccion += (s, a) =>
            {
                if (cfFechaHasta.Fecha != null)
                {
                    if (cfFechaDesde.Fecha != null)
                    {

                    }

                }
            };
            cfFechaDesde.CambioSeleccion += (s, a) =>
            {
                if (cfFechaHasta.Fecha != null)
                {
                    if (cfFechaDesde.Fecha != null)
                    {

                    }

                }
            };
        }

        void cboOrdenadoPrimeroPor_ElementoSeleccionado(object sender, EventArgs e)
        {
            int _id = cboOrdenadoPrimeroPor.SelectedId;
            switch (_id)
            {
                // Only Id 1 rewrites the title; picking Id 2 keeps whatever name is typed.
                case 1:
                    txtNombreReporte.Text = "EVALUACIÓN DE CLIENTES Y VENTAS";
                    break;
            }
        }

        void cfFechaHasta_LostFocus(object sender, RoutedEventArgs e)
        {
        }

        void VentasNetas_Loaded(object sender, RoutedEventArgs e)
        {
            // Without this guard a repeated Loaded would subscribe the print handler again, and
            // one click would print twice.
            if (!_loaded)
            {
                // The host page setup is skipped when no parent page is found, yet the data
                // loading below still runs.
                if (PaginaBase != null)
                {
                    this._br = PaginaBase.ObtenerBarraBotones();
                    this.PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);
                    this.PaginaBase.EsCatalogo = false;
                    this.PaginaBase.Titulo = "Evaluación de Clientes y Ventes";
                    this.PaginaBase.AyudaPagina = "Ayuda05-17-1Ventas-EvaluacionClientes.htm";
                }

                // Defaults load first and stored values second, so the stored values in the
                // DataContext are applied after the defaults.
                CargarDatosIniciales();
                CargarUltimoTeclado();
                ctrlPredefinidoImp.NombrePantalla = "ComparativoVenta";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(rptEvaluaciondeProveedoryCompras);
                txtNombreReporte.Foco(400);

                _loaded = true;
            }
        }

        void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            // A click while a request is pending is ignored.
            if (!_isPrinting)
            {
                _isPrinting = true;
                string _filtrosAplicados = string.Empty;
                string _filtrosAplicadosEspecialesTexto = string.Empty;
                // Voucher types 1 and 2 are required; type 3 may be empty and is sent as empty
                // text.
                if (!string.IsNullOrEmpty(txtFiltroTipoComprobante1.Text) && !string.IsNullOrEmpty(txtFiltroTipoComprobante2.Text))
                {
                    // Only these four boxes go through ObtenerFiltros; the exclude box and voucher
                    // types are sent as separate array entries.
                    List<object> _obj = new List<object>
                    {
                        txtFiltroEmpresa,
                        txtFiltroSucursal,  
                        txtFiltroCliente,
                        txtFiltroVendedor
                    };
                    ServiciosImpresionGenerica _sig = new ServiciosImpresionGenerica();
                    // Obtiene los filtros aplicados
                    _sig.ObtenerFiltros(out _filtrosAplicados, out _filtrosAplicadosEspecialesTexto, "Cliente Ventas", "", "", _obj, true);


                    // Arma los parametros para el reporte
                    string _tituloPersonalizado = this.txtNombreReporte.Text.ToUpper();

                    // Sends the numeric Id of the first sort combo (1 or 2) as text; the second
                    // sort combo is not sent.
                    string _ordenadoPrimero = ((ConsultaGenerica)this.cboOrdenadoPrimeroPor.SelectedItem).Id.ToString();


                    String _rangoFechas = _sig.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha);



                    // Positional array: title, start date, end date, a fixed "1", sort Id, applied
                    // filters, range text, excluded client, voucher types 1 to 3. Inserting or
                    // reordering an entry shifts every later slot. Fecha.Value needs both dates
                    // set; on load both are today, e.g. "07/03/2024".
                    var _parametrosSL = new string[] { _tituloPersonalizado, this.cfFechaDesde.Fecha.Value.ToString("dd/MM/yyyy"), this.cfFechaHasta.Fecha.Value.ToString("dd/MM/yyyy"), "1", _ordenadoPrimero, _filtrosAplicados, _rangoFechas, txtFiltroExcluir.Text, txtFiltroTipoComprobante1.Text, txtFiltroTipoComprobante2.Text, txtFiltroTipoComprobante3.Text };
                    busy_Ventas_Netas.IsBusy = true;
                    AjaxRequest _ajax = new AjaxRequest
                    {
                        Uri = "Ventas/GuardarParametrosEvaluaciondeClientesyVentas",
                        Params = new Dictionary<string, object>
                        {
                            {"parametrosSL", _parametrosSL}
                        }
                    };
                    // On response the viewer opens, the current DataContext is saved as JSON for
                    // the next visit, and after 1300 ms the busy indicator and print guard are
                    // cleared.
                    _ajax.AjaxResponse += (s, a) =>
                    {
                        Tools.AbrirVisualizadorReporte(true);
                        rptEvaluaciondeProveedoryCompras _ultTec = (rptEvaluaciondeProveedoryCompras)LayoutRoot_Fuente.DataContext;
                        IsolatedStorage.GrabarArchivo(VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(_ultTec), _nombreArchivoUltimosTecleados);
                        Tools.TimerUnaSolaVez(1300, (sr, ars) => { busy_Ventas_Netas.IsBusy = false; _isPrinting = false; });
                    };
                    _ajax.Request();
                }
                else
                {
                    // The guard is released inside the alert callback, so printing stays blocked
                    // until the alert is dismissed.
                    CajaAlerta.Mostrar("Es necesario indicar los Tipos de comprobante 1 y  2  ", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (s, a) => { _isPrinting = false; txtFiltroTipoComprobante1.Foco(100); });
                }
            }
        }
        /// <summary>
        /// Fills the combos, sets both dates to today without time, restores the default title and
        /// selects sort Id 1, which also runs the title handler.
        /// </summary>
        void CargarDatosIniciales()
        {
            cargarCombos();
            this.cfFechaDesde.Fecha = Tools.ConvertirFechaSinHora(DateTime.Now);
            this.cfFechaHasta.Fecha = Tools.ConvertirFechaSinHora(DateTime.Now);
            this.txtNombreReporte.Text = "EVALUACIÓN DE CLIENTES Y VENTAS";

            this.cboOrdenadoPrimeroPor.SelectedId = 1;
        }
        /// <summary>
        /// Only acts when both dates are set. For example, a start of 10/05 and an end of 03/05
        /// cancels the end picker's navigation, shows an error, and returns focus to the start
        /// date. Equal dates pass.
        /// </summary>
        void ValidaFecha()
        {
            if (this.cfFechaDesde.Fecha != null)
            {
                if (this.cfFechaHasta.Fecha != null)
                {
                    if (this.cfFechaDesde.Fecha > this.cfFechaHasta.Fecha)
                    {
                        cfFechaHasta.CancelarNavegacion = true;
                        CajaAlerta.Mostrar("Rango de Fechas Incorrecto, Fecha final menor que fecha inicial", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                        {
                            cfFechaDesde.Foco(0);
                        });
                    }

                }
            }
        }

        void cargarCombos()
        {
            ListaConsultaGenerica lcg = new ListaConsultaGenerica();


            lcg = new ListaConsultaGenerica();
            // Ids 1 and 2 are what the print request sends as the sort key.
            lcg.Add(new ConsultaGenerica { Id = 1, Clave = "Cliente - Serie - Folio", Nombre = "Cliente - Serie - Folio", ClaveNombre = "Cliente - Serie - Folio" });
            lcg.Add(new ConsultaGenerica { Id = 2, Clave = "Cliente - Fecha", Nombre = "Cliente - Fecha", ClaveNombre = "Cliente - Fecha" });
            this.cboOrdenadoPrimeroPor.ItemsSource = lcg;

            lcg = new ListaConsultaGenerica();
            // This list starts at Id 5, so its Ids never match the first combo's.
            lcg.Add(new ConsultaGenerica { Id = 5, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" });
            lcg.Add(new ConsultaGenerica { Id = 6, Clave = "Nimguno", Nombre = "Nimguno", ClaveNombre = "Nimguno" });
            this.cboOrdenadoDespuesPor.ItemsSource = lcg;

        }

        /// <summary>
        /// Enables txtFiltroLinea1 up to txtFiltroLinea{n}, then clears and disables the rest up to
        /// 5; for n = 2, boxes 1 and 2 are enabled and 3, 4 and 5 are cleared and disabled.
        /// FindName must find each of the five boxes, and n = 0 disables all of them.
        /// </summary>
        void HabilitaDesHabilitaCapturaLineas(int lineasSubLineas)
        {

            for (int i = 1; i < (lineasSubLineas + 1); i++)
            {
                CajaTexto _ct = (CajaTexto)this.FindName("txtFiltroLinea" + i.ToString());

                _ct.Habilitar = true;
            }

            for (int i = lineasSubLineas + 1; i < (6); i++)
            {
                CajaTexto _ct = (CajaTexto)this.FindName("txtFiltroLinea" + i.ToString());
                _ct.Text = string.Empty;
                _ct.Habilitar = false;

            }
        }


        void CargarUltimoTeclado()
        {
            string _aux = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptEvaluaciondeProveedoryCompras _ultTec = new rptEvaluaciondeProveedoryCompras();


            // An empty read means no saved values, so defaults are built instead.
            if (_aux != "")
            {
                // The file is read a second time for parsing; when the saved JSON does not
                // convert, fresh defaults replace it instead of stopping the load.
                try { _ultTec = (rptEvaluaciondeProveedoryCompras)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(rptEvaluaciondeProveedoryCompras), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados)); }
                catch { _ultTec = new rptEvaluaciondeProveedoryCompras(); ObtenerNuevoUltimoTecleado(_ultTec); };
            }
            else
            {
                ObtenerNuevoUltimoTecleado(_ultTec);
            }
            // Bindings under LayoutRoot_Fuente read from this object, and the print response
            // serializes the same object back to storage.
            this.LayoutRoot_Fuente.DataContext = _ultTec;
        }

        /// <summary>
        /// Sets every period and accumulated date to today, both sort fields and the two selectors
        /// to 1, and the default report name, then runs CargarDatosIniciales again so the controls
        /// show the same defaults.
        /// </summary>
        private void ObtenerNuevoUltimoTecleado(rptEvaluaciondeProveedoryCompras ultimosTecleados)
        {
            ultimosTecleados.PeriodoInicio = Tools.ConvertirFechaSinHora(DateTime.Now);
            ultimosTecleados.PeriodoFin = Tools.ConvertirFechaSinHora(DateTime.Now);
            ultimosTecleados.AcumuladoInicio = Tools.ConvertirFechaSinHora(DateTime.Now);
            ultimosTecleados.AcumuladoFin = Tools.ConvertirFechaSinHora(DateTime.Now);

            ultimosTecleados.CboAcumulado = 1;
            ultimosTecleados.Contenido = 1;



            ultimosTecleados.Ordenado1 = 1;
            ultimosTecleados.Ordenado2 = 1;
            ultimosTecleados.NombreReporte = "EVALUACIÓN DE CLIENTES Y VENTAS";
            CargarDatosIniciales();
        }
    }
}

/*
 * Collects filters, a date range, content and sort choices and several flags for a payment
 * movements report, sends them to the server, and then opens the report viewer. On load the popup
 * shows only the print button and fills the two option lists. It then puts the last saved form
 * values from isolated storage, or a default object, into the layout's DataContext. Printing turns
 * the filter boxes into a condition string, strips its from-clause, and packs it with the other
 * values into a positional string array for the server. When the server answers, the current
 * DataContext is saved back so the next opening restores it, and the print guard is released.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.ViewModels;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using System.Collections;
using VelleLio.Silverlight.Base;
using System.Windows.Browser;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class PopupImpresionPagoCXC : Popup
    {
        /// <summary>
        /// One search service instance is shared by every filter box's key handler below.
        /// </summary>
        ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
        /// <summary>
        /// Storage file name used by Imprimir to save the form values and by CargarUltimoTeclado to
        /// read them back.
        /// </summary>
        const string _nombreArchivoUltimosTecleados = "ImpresionMovimientosPagos";
        /// <summary>
        /// Set at the start of Imprimir and cleared only inside the server response handler, so
        /// while a request is pending further print clicks do nothing.
        /// </summary>
        bool _imprimiendo = false;

        public PopupImpresionPagoCXC()
        {
            InitializeComponent();

            this.Loaded += PopupImpresionPagoCXC_Loaded;

            #region Busqueda Generica

            // Each filter box passes its key presses to the search service with the entity type to
            // look up and the property written into the box; form and method of payment use
            // Abreviacion, the rest use Clave.
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(Empresa), this.txtFiltroEmpresa, true, null, "Clave");
                };
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), this.txtFiltroSucursal, true, null, "Clave");
            };
           
            txtFiltroCuenta.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(CuentaDeCuentaPorCobrar), this.txtFiltroCuenta, true, null, "Clave");
                };
            txtFiltroCliente.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(Cliente), this.txtFiltroCliente, true, null, "Clave");
                };
            txtFiltroConcepto.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(ConceptoCargoAbonoCuentaPorCobrar), this.txtFiltroConcepto, true, null, "Clave");
                };
            txtFiltroFormaPago.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Chequera), this.txtFiltroFormaPago, true, null, "Abreviacion");
            };
            txtFiltroMetodoPago.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(MetodoPagoIngreso), this.txtFiltroMetodoPago, true, null, "Abreviacion");
            };
            txtFiltroUsuarioElabora.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Usuario), this.txtFiltroUsuarioElabora, true, null, "Clave");
            };
            // The salesperson filter searches the same Usuario type as the elaborating-user
            // filter; only the target box differs.
            txtFiltroVendedor.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Usuario), this.txtFiltroVendedor, true, null, "Clave");
            };
            
            #endregion
        }

        private void PopupImpresionPagoCXC_Loaded(object sender, RoutedEventArgs e)
        {
            // The search button is hidden and printing is the only toolbar action this popup
            // wires.
            barra.MostrarBoton(enumTipoBoton.Buscar, false);
            barra.MostrarBoton(enumTipoBoton.Imprimir, true);
            barra.btnImprimir_onClick += (s, a) =>
                {
                    Imprimir();
                };

            // Configuration runs first so the combos already have their option lists when the
            // stored or default object is placed in the DataContext.
            CargarConfiguracion();
            CargarUltimoTeclado();
            txtNombreReporte.Foco(700);
        }
        #region Metodos

        public void CargarConfiguracion()
        {
            // Both dates start at today, so by default the range covers a single day.
            txtFechaInicio.Fecha = txtFechaFin.Fecha = DateTime.Today;

            #region Contenido
            // Content options: the selected Id, not the text, is sent to the server as the fourth
            // parameter; Clave, Nombre and ClaveNombre all carry the same label.
            var l = new ListaConsultaGenerica();
            l.Add(new ConsultaGenerica 
                {
                    Id = 1,
                    Clave = "A Detalle",
                    Nombre = "A Detalle",
                    ClaveNombre = "A Detalle"
                });
            l.Add(new ConsultaGenerica
            {
                Id = 2,
                Clave = "A Totales",
                Nombre = "A Totales",
                ClaveNombre = "A Totales"
            });
            l.Add(new ConsultaGenerica
            {
                Id = 3,
                Clave = "A Totales por Sucursal",
                Nombre = "A Totales por Sucursal",
                ClaveNombre = "A Totales por Sucursal"
            });

            this.cboContenido.ItemsSource = l;

            // The default is "A Detalle", which matches Contenido = 1 in the default object built
            // by CargarUltimoTeclado.
            cboContenido.SelectedId = 1;
            #endregion
            #region Ordenar por
            // Sort options: the selected Id is sent to the server as the fifth parameter.
            var a = new ListaConsultaGenerica();
            a.Add(new ConsultaGenerica
            {
                Id = 1,
                Clave = "Usuario Elabora - Nombre",
                Nombre = "Usuario Elabora - Nombre",
                ClaveNombre = "Usuario Elabora - Nombre"
            });
            a.Add(new ConsultaGenerica
            {
                Id = 2,
                Clave = "Vendedor - Nombre",
                Nombre = "Vendedor - Nombre",
                ClaveNombre = "Vendedor - Nombre"
            });
            a.Add(new ConsultaGenerica
            {
                Id = 3,
                Clave = "Cliente - Nombre",
                Nombre = "Cliente - Nombre",
                ClaveNombre = "Cliente - Nombre"
            });
            a.Add(new ConsultaGenerica
            {
                Id = 4,
                Clave = "Todos",
                Nombre = "Todos",
                ClaveNombre = "Todos"
            });
            this.cboOrdenar.ItemsSource = a;

            // The default is "Cliente - Nombre", which matches Ordenado = 3 in the default report
            // object.
            cboOrdenar.SelectedId = 3;
            #endregion
        }

        private void Imprimir()
        {
            if (!_imprimiendo)
            {
                _imprimiendo = true;

                string res = string.Empty;
                string consulta = string.Empty;
                //Obtenemos los filtros
                IList<dynamic> filtros = new List<dynamic>();
                // The order of these boxes is the order in which ObtenerFiltros receives them;
                // they are stored as dynamic so controls of different types fit in one list.
                filtros.Add(txtFiltroEmpresa);
                filtros.Add(txtFiltroSucursal);
                filtros.Add(txtFiltroCuenta);
                filtros.Add(txtFiltroCliente);
                filtros.Add(txtFiltroConcepto);
                filtros.Add(txtFiltroSerie);
                filtros.Add(txtFiltroComprobante);
                filtros.Add(txtFiltroFolioPago);
                filtros.Add(txtFiltroImporte);
                filtros.Add(txtFiltroFormaPago);
                filtros.Add(txtFiltroMetodoPago);
                filtros.Add(txtFiltroUsuarioElabora);
                filtros.Add(txtFiltroVendedor);
                
                ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();
                // Builds in res a query text over MovimientoPagoDetalle from whatever the filter
                // boxes contain.
                sig.ObtenerFiltros(out res, out consulta, "MovimientoPagoDetalle", "", "", filtros, false, "", "");

                //obtenemos las fechas
                string seleccionFechas =
                            sig.ObtenerRangoFechas(txtFechaInicio.Fecha, txtFechaFin.Fecha, 0, false);

                #region Generica
                //Esto solo quiere un tipo de cadena asi que hay que borrar todo y dejar just el where . . .
                res = res.Replace("from MovimientoPagoDetalle where", "");
                // The first Replace removes the from-clause together with its where keyword. The
                // second removes a bare from-clause that has no where after it. In either case
                // only the condition part, or nothing, is left for the server.
                res = res.Replace("from MovimientoPagoDetalle", "");


                #endregion

                // The server reads these by position: the condition, start and end dates as
                // eight-digit year-month-day text, the content Id, the sort Id, the title followed
                // by the date-range text, four checkbox flags, an empty string and two literal
                // "false" values. Each flag is "true" or "false", or an empty string when
                // IsChecked is null, because a null nullable bool converts to an empty string.
                string[] parametros = new string[] 
            {
                res,
                txtFechaInicio.Fecha.Value.ToString("yyyyMMdd"),
                txtFechaFin.Fecha.Value.ToString("yyyyMMdd"),
                cboContenido.SelectedId.ToString(),
                cboOrdenar.SelectedId.ToString(),
                txtNombreReporte.Text + " " + seleccionFechas,
                chkSaltoEmpresaSucursal.IsChecked.ToString().ToLower(),
                chkPesos.IsChecked.ToString().ToLower(),
                chkResumen.IsChecked.ToString().ToLower(),
                chkPreAplicacion.IsChecked.ToString().ToLower(),
                "",
                "false",
                "false"
            };

                // The busy indicator stays on until the response handler turns it off.
                busy_imprimir_pagos.IsBusy = true;
                var ajax = new AjaxRequest
                {
                    Uri = "CuentasPorCobrar/GuardarParametrosMovimientoPago",
                    Params = new Dictionary<string, dynamic>() { { "parametros", parametros } },
                    AjaxResponse = (s, a) =>
                        {
                            busy_imprimir_pagos.IsBusy = false;
                            // The DataContext is the rptMovimientoPago set by CargarUltimoTeclado.
                            // Saving it as JSON is what lets the next opening restore the form.
                            var obj = this.LayoutRoot_Fuente.DataContext;
                            IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(obj), _nombreArchivoUltimosTecleados);

                            // The viewer is opened only after the server has answered the
                            // parameter request.
                            Tools.AbrirVisualizadorReporte(true);
                            // Releasing the guard here, and not before the request, is what blocks
                            // duplicate prints while one is in flight.
                            _imprimiendo = false;
                        }
                };

                ajax.Request();
            }
        }

        #endregion

        #region UltimoTecleado

        private void CargarUltimoTeclado()
        {
            // An empty string from LeerArchivo is treated as "nothing saved yet".
            string leer = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            dynamic obj = null;

            if (leer != "")
            {
                // The stored JSON is read again and deserialized as rptMovimientoPago, and that
                // object becomes the form's DataContext.
                obj =
                    (rptMovimientoPago)JsonManager.ConvertJsonToObject(typeof(rptMovimientoPago), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
                LayoutRoot_Fuente.DataContext = obj;
            }
            else
            {
                // Defaults for a first use: sort 3 and content 1 match the combo defaults from
                // CargarConfiguracion, and both dates are today.
                LayoutRoot_Fuente.DataContext = new rptMovimientoPago
                {
                    Titulo = "RELACIÓN DE ABONOS",
                    Ordenado = 3,
                    Contenido = 1,
                    FechaInicio = DateTime.Today,
                    FechaFin = DateTime.Today,
                };
            }
        }

        #endregion
    }
}

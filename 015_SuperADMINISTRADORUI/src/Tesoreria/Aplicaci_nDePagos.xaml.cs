/*
 * Page that lists unapplied cheques, lets the user tick them, shows running totals and sends the
 * ticked ids to the server to be applied. The constructor wires the four filter boxes to keystroke
 * filtering and the select-all box. Loaded configures the grid and buttons, and on first load
 * hides parts of the parent PaginaBase. A search builds a where clause from the filter boxes and
 * reloads the grid. CalcularTotales recomputes the totals from the grid data after each load, tick
 * or select-all. busy_pagos_por_aplicar is the shared busy indicator: requests switch it on, and
 * their handlers or the form-complete event switch it off.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Catalagos.BusquedaGenerica;
using System.Windows.Ink;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Tesoreria
{
    public partial class AplicaciónDePagos : PaginaBase
    {
        /// <summary>
        /// Walks up the visual tree to the enclosing PaginaBase; it can be null, which is why
        /// Loaded checks it before use.
        /// </summary>
        PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }
        private Principal Principal
        {
            get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this); }
        }
        /// <summary>
        /// Keeps the parent-page setup in Loaded to a single run, even if Loaded fires again.
        /// </summary>
        private bool cargandoForma = true;
        public AplicaciónDePagos()
        {

            
            InitializeComponent();
            InicializarAP();
            this.Loaded += PagosPorAplicar_Loaded;
            // One ServiciosBusquedaGenerica instance is shared by all four filter handlers.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => {
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa);
            };
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => {
                sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal);
            };
            txtFiltroTipoPago.CajaTexto_KeyDown += (s, a) => {
                sbg.FiltrarBusqueda(a.Key, typeof(TipoPago), txtFiltroTipoPago);
            };
            txtFiltroChequera.CajaTexto_KeyDown += (s, a) => {
                // Unlike the other filters, the chequera filter also passes false, a no-op
                // callback and the property name "Serie".
                sbg.FiltrarBusqueda(a.Key, typeof(ChequeraTesoreria), txtFiltroChequera, false, (aa,ss) => {
                
                }, "Serie");
            };
            #region "Seleccionar Todos"
            chkTodos.Click += delegate
            {
                SeleccionarDetalle(chkTodos.IsChecked);
            };
            #endregion
        }
        /// <summary>
        /// Sets Seleccionado on every cheque in the grid to the given flag, writes the list back as
        /// the grid's data source and then recomputes the totals.
        /// </summary>
        private void SeleccionarDetalle(bool seleccionar)
        {
            ListaChequeSinAplicar listaCheques = gridComprobantes.ObtenerListaDatos();
            foreach (ChequeSinAplicar cheque in listaCheques) {
                if (seleccionar)
                {
                    cheque.Seleccionado = seleccionar;
                }
                else
                {
                    cheque.Seleccionado = false;
                }
            }
            gridComprobantes.FuenteDatos = listaCheques;
            CalcularTotales();
        }
        private void PagosPorAplicar_Loaded(object sender, RoutedEventArgs e)
        {
            gridComprobantes.TipoEntidadCaptura = typeof(ChequeSinAplicar);
            gridComprobantes.TipoEntidadCapturaLista = typeof(ListaChequeSinAplicar);
            gridComprobantes.CeldaCheckClic += new EventHandler(gridComprobantes_CeldaCheckClic);
            // The down event is marked handled so it goes no further; the button's action runs on
            // mouse up.
            btnAplicarCheques.MouseLeftButtonDown += delegate(object s, MouseButtonEventArgs a)
            {
                a.Handled = true;
            };
            btnAplicarCheques.MouseLeftButtonUp += btnAplicarCheques_MouseLeftButtonUp;
            btnBuscar.MouseLeftButtonDown += delegate(object s, MouseButtonEventArgs a)
            {
                a.Handled = true;
            };
            btnBuscar.MouseLeftButtonUp += btnBuscar_MouseLeftButtonUp;
            if (cargandoForma)
            {
                if (this.PaginaBase != null)
                {
                    // Form completion on the parent page clears this page's busy indicator.
                    PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                    PaginaBase.AyudaPagina = "Ayuda07-04Tesoreria-AplicacionPagos.htm";
                    PaginaBase.ObtenerBarraBotones().Visibility = Visibility.Collapsed;
                    PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();
                    PaginaBase.CajaTotalRegistros.Visibility = Visibility.Collapsed;
                    PaginaBase.OcultarImprimir();
                }
                cargandoForma = false;
            }
        }

        private void gridComprobantes_CeldaCheckClic(object sender, EventArgs e)
        {
            CalcularTotales();
        }
        /// <summary>
        /// Joins the ids of ticked cheques with "|"; for example, ticked ids 5, 8 and 12 give
        /// "5|8|12", because isFirst skips the separator before the first id. If nothing is ticked,
        /// an alert is shown instead of sending a request.
        /// </summary>
        private void btnAplicarCheques_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            var hayChequesSeleccionados = false;
            var IDSDetallesTemporal = "";
            var isFirst = true;
            
            // Busy is switched on before the scan, so on the no-selection path it stays on until
            // the alert's callback clears it.
            busy_pagos_por_aplicar.IsBusy = true;
            ListaChequeSinAplicar listaCheques = gridComprobantes.ObtenerListaDatos();
            foreach (ChequeSinAplicar cheque in listaCheques) {
                if (cheque.Seleccionado) {
                    if(!isFirst){           
                        IDSDetallesTemporal += "|";
                    }
                    isFirst = false;
                    IDSDetallesTemporal = IDSDetallesTemporal + cheque.Id;
                    hayChequesSeleccionados = true;
                }
            }
            if (hayChequesSeleccionados)
            {
                var ajax = new AjaxRequest();
                ajax.Uri = "Tesoreria/AplicarCheques";
                ajax.Params = new Dictionary<string, dynamic>()
                {
                    {"idCheques",IDSDetallesTemporal}
                };
                // The response handler only clears the busy indicator; the grid is not reloaded
                // here.
                ajax.AjaxResponse = (s, a) =>
                {
                    ListaChequeSinAplicar listaA = new ListaChequeSinAplicar();
                    busy_pagos_por_aplicar.IsBusy = false;
                };
                ajax.Request();
            }
            else
            {
                // Closing the alert clears the busy indicator and moves focus back into the grid.
                CajaAlerta.Mostrar("Debe seleccionar por lo menos un Cheque para Aplicar.", enumTipoAlerta.Informativa, enumTipoSecuenciaBotones.AceptarCancelar, (ss, ee) =>
                {
                    busy_pagos_por_aplicar.IsBusy = false;
                    gridComprobantes.Foco(1);
                });
            }
       }

        /// <summary>
        /// Builds the search from the four filter boxes, in this order. ObtenerFiltros fills both
        /// where and query using the "rptDiarioTesoreria" report name, but only where is used for
        /// the search.
        /// </summary>
        private void btnBuscar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            String where = string.Empty;
            String query = string.Empty;
            IList<Object> filtrosOpcionalesScriptSql = new List<Object>();
            filtrosOpcionalesScriptSql.Add(txtFiltroEmpresa);
            filtrosOpcionalesScriptSql.Add(txtFiltroSucursal);            
            filtrosOpcionalesScriptSql.Add(txtFiltroTipoPago);
            filtrosOpcionalesScriptSql.Add(txtFiltroChequera);

            ViewModels.ServiciosImpresionGenerica servicios = new ViewModels.ServiciosImpresionGenerica();
            servicios.ObtenerFiltros(out where, out query, "rptDiarioTesoreria", "", "",
                    filtrosOpcionalesScriptSql);

            BuscarChequeSinAplicar(where, (ss,ee) => {
            });

        }
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            this.busy_pagos_por_aplicar.IsBusy = false;
        }

        /// <summary>
        /// These link handlers open related catalog screens by name through the enclosing
        /// Principal.
        /// </summary>
        private void linkChequera_Hipervinculo_onClick(object sender, EventArgs e)
        {
            Principal.AbrirPantalla("Chequera");
        }

        private void linkTipoPago_Hipervinculo_onClick(object sender, EventArgs e)
        {
            Principal.AbrirPantalla("Tipos de Pagos");
        }

        private void linkSucursal_Hipervinculo_onClick(object sender, EventArgs e)
        {
            Principal.AbrirPantalla("Sucursales");
        }

        private void linkEmpresa_Hipervinculo_onClick(object sender, EventArgs e)
        {
            Principal.AbrirPantalla("Empresas");
        }


        /// <summary>
        /// Metodo para el buscar los pagos para aplicar
        /// </summary>
        private void BuscarChequeSinAplicar(String where, EventHandler callback = null)
        {
            // Replaces the grid data with the server's list and then clears busy. The callback
            // runs before CalcularTotales, so at that moment the totals still show the previous
            // data.
            busy_pagos_por_aplicar.IsBusy = true;
            var req = new AjaxRequest
            {
                Uri = "Tesoreria/BuscarChequeSinAplicar",
                Params = new Dictionary<string, dynamic>()
                {
                    {"where",where}
                },
                AjaxResponse = (s, a) =>
                {
                    ListaChequeSinAplicar lista = new ListaChequeSinAplicar();
                    lista = (ListaChequeSinAplicar)JsonManager.ConvertJsonToObject(typeof(ListaChequeSinAplicar), a.Result);
                    gridComprobantes.FuenteDatos = lista;
                    busy_pagos_por_aplicar.IsBusy = false;
                    if (callback != null)
                        callback(s, new EventArgs());

                    CalcularTotales();
                    
                }
            };
            req.Request();
        }

        /// <summary>
        /// Sets up ctrlAP for ConceptoIngresoEgresoTesoreria records and names the controls used
        /// for focus, duplicate checking and the key. A generic-search request opens the catalog
        /// dialog, and a search result is bound into LayoutRoot_Fuente.
        /// </summary>
        private void InicializarAP()
        {
            ctrlAP.Busy = busy_pagos_por_aplicar;
            ctrlAP.TipoEntidad = typeof(ConceptoIngresoEgresoTesoreria);
            ctrlAP.TipoEntidadLista = typeof(ListaConceptoIngresoEgresoTesoreria);
            ctrlAP.ControlFoco = "txtNombre";
            ctrlAP.ControlValidarDuplicado = "txtNombre";
            ctrlAP.ControlClave = "cboClave";
            ctrlAP.PropiedadClave = "Clave";
            ctrlAP.ResultadoObtenerBusquedaGenerica += delegate(object s, EventArgs a)
            {
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Tesoreria-Conceptos_CargosAbonos_Tesoreria");
            };
            ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);
        }
        void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
        }

         /// <summary>
         /// Sums Importe over all cheques into the pending total and over ticked ones only into the
         /// selected total. For example, amounts 100, 250.5 and 49.5 with the first two ticked give
         /// 400.00 pending, 350.50 selected and a count of 3.
         /// </summary>
         public void CalcularTotales()
        {
            ListaChequeSinAplicar listaCheques = gridComprobantes.ObtenerListaDatos();
            decimal totalSeleccionado = 0;
            decimal totalPendiente = 0;            
            foreach (ChequeSinAplicar cheque in listaCheques)
            {
                if (cheque.Seleccionado)
                {
                    totalSeleccionado = (decimal)(totalSeleccionado + cheque.Importe);
                }
                totalPendiente = totalPendiente + cheque.Importe;
            }
            // The "#,##0.00" format groups thousands and keeps two decimals, so 1234.5 shows as
            // 1,234.50 with the current culture's separators.
            txtTotalImporte.Text = totalPendiente.ToString("#,##0.00");
            txtImporteSel.Text = totalSeleccionado.ToString("#,##0.00");
            txtNoReg.Text = listaCheques.Count().ToString();
        }

        private void PaginaBase_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}

/*
 * Collects filters for the report of customers' average days to pay and asks the server to produce
 * it. On first load it sets up the host page's button bar, attaches search-as-you-type to four
 * filter boxes, fills the two ordering combo boxes and restores the last-used values from isolated
 * storage. Printing checks the day range and then builds three pieces: a filter string, an order
 * clause and a days clause, which it posts together. The response opens the report viewer and
 * saves the form's data context for the next visit. A flag blocks overlapping print requests.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Reportes;
using SuperADMINISTRADOR.UI.Reportes.Repositories;
using SuperADMINISTRADOR.UI.Reportes.Services;
using SuperADMINISTRADOR.UI.Core;
using SuperControl_UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels.SAT;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Core.Seguridad;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class PromedioPagos : PaginaBase
    {
        Home.Principal PaginaPrincipal
        {
            get
            {
                // Looked up again through AdministradorPersistencia on every access rather than
                // cached.
                return (Home.Principal)AdministradorPersistencia.ObtenerPaginaPrincipal(this);
            }
        }

        PaginaBase PaginaBase
        {
            // Nearest ancestor of type PaginaBase; the load handler sets its title, help page and
            // button bar.
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }

        /// <summary>
        /// Isolated-storage file that holds the last-used form values. It is written after each
        /// print response and read on first load.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "promediospagosclientes.txt";
        public PromedioPagos()
        {
            InitializeComponent();
            this.Loaded += PromedioPagos_Loaded;
        }

        private bool _loaded = false;
        void PromedioPagos_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire more than once. This flag ensures the handlers below are attached
            // and the lists filled only the first time.
            if (!_loaded)
            {
                _loaded = true;
                PaginaBase.AyudaPagina = "Ayuda03-27CuentasPorCobrar-DiasPagoPromedio.htm";
                PaginaBase.CajaTotalRegistros.Visibility = System.Windows.Visibility.Collapsed;
                PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();
                PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.BtnImprimir, true);
                // Three triggers start printing: the bar's print button, the page's print event,
                // and moving forward out of the second day box. The _imprimiendo flag drops
                // repeated triggers while a request is running.
                PaginaBase.ObtenerBarraBotones().btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                txtDia2.OnControlAdelante += new EventHandler(PaginaBase_btnImprimir_onClick);
                PaginaBase.Titulo = "PROMEDIO DE DÍAS DE PAGO CLIENTES";
                // A single search service is shared by the four key handlers below; each handler
                // searches a different entity type.
                ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
                txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => 
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa);
                };
                txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal);
                };
              
                txtFiltroCliente.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtFiltroCliente);
                };

                txtCuenta.CajaTexto_KeyDown += (s, a) =>
               {
                   sbg.FiltrarBusqueda(a.Key, typeof(CuentaDeCuentaPorCobrar), txtCuenta);
               };

                // ImprimirReporte reads Ids 1, 2 and 3 of these lists to build the order clause;
                // Id 3 adds no ordering.
                ListaConsultaGenerica lista = new ListaConsultaGenerica();
                lista.Add(new ConsultaGenerica() { Id = 1, Clave = "Clave Cliente", Nombre = "Clave Cliente", ClaveNombre = "Clave Cliente" });
                lista.Add(new ConsultaGenerica() { Id = 2, Clave = "Nombre Cliente", Nombre = "Nombre Cliente", ClaveNombre = "Nombre Cliente" });
                lista.Add(new ConsultaGenerica() { Id = 3, Clave = "Ningúno", Nombre = "Ningúno", ClaveNombre = "Ningúno" });
                cboOrdenado.ItemsSource = lista;
                lista = new ListaConsultaGenerica();
                lista.Add(new ConsultaGenerica() { Id = 1, Clave = "Promedio días menor a mayor", Nombre = "Promedio días menor a mayor", ClaveNombre = "Promedio días menor a mayor" });
                lista.Add(new ConsultaGenerica() { Id = 2, Clave = "Promedio días mayor a menor", Nombre = "Promedio días mayor a menor", ClaveNombre = "Promedio días mayor a menor" });
                lista.Add(new ConsultaGenerica() { Id = 3, Clave = "Ningúno", Nombre = "Ningúno", ClaveNombre = "Ningúno" });
                cboOrdenadoDespues.ItemsSource = lista;
                CargarUltimosTecleados();
                this.txtNombreReporte.Foco(100);
                 
            }
        }

        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            // Re-entry guard. It is cleared only in the alert callbacks below and in the request's
            // response.
            if (_imprimiendo)
                return;
            _imprimiendo = true;
            ImprimirReporte();
        }

        private bool _imprimiendo = false;

        private void ImprimirReporte()
        {
            string hql = string.Empty;
            string hql2 = string.Empty;
            // Filter controls passed to ObtenerFiltros, which fills hql and hql2 from them.
            IList<object> lista = new List<object>();
            lista.Add(this.txtFiltroEmpresa);
            lista.Add(txtFiltroSucursal);
            lista.Add(this.txtFiltroCliente);
            lista.Add(this.txtCuenta);
            lista.Add(txtSerieAnticipo);
            lista.Add(this.txtFolioAnticipo);

            string hql3 = "";


            // Filling only one of the two day boxes is rejected. The alert callback clears the
            // guard and moves focus to the empty box.
            if (!String.IsNullOrEmpty(txtdia1.Text) && String.IsNullOrEmpty(txtDia2.Text))
            {
                 CajaAlerta.Mostrar("Debe de indicar el rango de días.",enumTipoAlerta.Información,enumTipoSecuenciaBotones.Aceptar,(s, a) => {
                     _imprimiendo = false;
                     this.txtDia2.Foco(50);
                 });
                return;
            }

            if (String.IsNullOrEmpty(txtdia1.Text) && !String.IsNullOrEmpty(txtDia2.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar el rango de días.", enumTipoAlerta.Información, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    _imprimiendo = false;
                    this.txtdia1.Foco(50);
                });
                return;
            }

            if (!String.IsNullOrEmpty(txtdia1.Text) && !String.IsNullOrEmpty(txtDia2.Text))
            {
                // A range whose end is below its start, such as 10 to 5, is rejected here.
                if (int.Parse(txtDia2.Text) < int.Parse(txtdia1.Text))
                {
                    CajaAlerta.Mostrar("Verifique el rangó de días, el día fin es mayor que el día inicial.", enumTipoAlerta.Información, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                    {
                        _imprimiendo = false;
                        this.txtDia2.Foco(50);
                    });
                    return;
                }
                // The days clause is built only when both bounds are above zero. For 5 and 30 it
                // becomes " where diasPago between 5 and 30"; for 0 and 10 it stays empty.
                if (int.Parse(txtDia2.Text) > 0 && int.Parse(txtdia1.Text) > 0)
                {
                    hql3 = " where diasPago between " + int.Parse(txtdia1.Text) + " and " + int.Parse(txtDia2.Text);
                }
            }

            ServiciosImpresionGenerica sip = new ServiciosImpresionGenerica();
            sip.ObtenerFiltros(out hql, out hql2, "HM", "", "", lista,true);
            // Removes every occurrence of "where" from the filter text, so it is sent without that
            // keyword.
            hql = hql.Replace("where", "");

            // A combo with nothing selected (Id 0) is set to 1 and written back, so the screen
            // shows the ordering that was actually used.
            if (cboOrdenado.SelectedId == 0)
                cboOrdenado.SelectedId = 1;
            if (cboOrdenadoDespues.SelectedId == 0)
                cboOrdenadoDespues.SelectedId = 1;

            // Examples: Ids 2 and 2 give " order by nombreCliente asc ,diasPago desc"; Ids 3 and 1
            // give " order by diasPago asc"; Ids 3 and 3 give an empty string.
            string order = "";
            if (cboOrdenado.SelectedId == 1)
                order = " order by claveCliente asc";
            else if (cboOrdenado.SelectedId == 2)
                order = " order by nombreCliente asc";

            if (cboOrdenadoDespues.SelectedId == 1)
            {
                if (String.IsNullOrEmpty(order))
                    order += " order by diasPago asc";
                else
                    order += " ,diasPago asc";
            }
            else if (cboOrdenadoDespues.SelectedId == 2)
            {
                if (String.IsNullOrEmpty(order))
                    order += " order by diasPago desc";
                else
                    order += " ,diasPago desc";
            }
 
            busy.IsBusy =true;
            new AjaxRequest
            {
                Uri = "CuentasPorCobrar/ObtenerPromedioDiasPago",
                Params = new Dictionary<string, object>
                {
                    {"hql",hql.Replace("&","_amp_")},
                    {"nombreReporte",txtNombreReporte.Text.Replace("+","_mas_")},
                    {"order",order},
                    {"filtrodias",hql3}
                },
                AjaxResponse = (s, a) =>
                {
                    busy.IsBusy =false; 
                    Tools.AbrirVisualizadorReporte(true);
                    // The current data context, either the defaults or the restored values as
                    // edited, is serialized to JSON and saved as the last-used values.
                    rptHistoricoComprobante item = (rptHistoricoComprobante)this.LayoutRoot_Fuente.DataContext;
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(item), _nombreArchivoUltimosTecleados);
                    // Clearing the guard here, after the response, is what lets the next print go
                    // through.
                    this._imprimiendo = false;
                }
            }.Request();
        }

        void CargarUltimosTecleados()
        {
            string txt = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            // Defaults used when nothing has been saved: the report name, primary ordering 2 and
            // secondary ordering 1.
            rptHistoricoComprobante item = new rptHistoricoComprobante();
            item.NombreReporte = "PROMEDIO DE DÍAS DE PAGO CLIENTES";
            item.Ordenado = 2;
            item.Ordenado2 = 1;
            LayoutRoot_Fuente.DataContext = item;
            // Stored JSON replaces the defaults only when the file has non-blank text and it
            // deserializes to a non-null object.
            if (txt.Trim() != "")
            {
                item = (rptHistoricoComprobante)JsonManager.ConvertJsonToObject(typeof(rptHistoricoComprobante), txt);
                if (item != null)
                    LayoutRoot_Fuente.DataContext = item;
            }

         
        }
    }
}

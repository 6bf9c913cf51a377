/*
 * Collects the filters and date for a payables balances-with-due-dates report. Each of the four
 * filter boxes offers a generic search for its entity type on key down. Print turns those boxes
 * into a SQL filter fragment and posts it with the chosen date, then opens the report viewer when
 * the server answers. The same response handler saves the form's bound object to isolated storage,
 * and CargarUltimosTecleados reads it back on Loaded, so the last entered values reappear the next
 * time the popup opens.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Lite.Library;
using VelleLio.Silverlight.Base;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Controls.Base;
using VelleLio.Silverlight.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using Division = Lite.Library.Division;
using Negocio = SuperADMINISTRADOR.UI.Core.Negocio;

namespace SuperADMINISTRADOR.UI.CuentasPorPagar
{
    public partial class PopupSaldosConVencimientos : VelleLio.Silverlight.Controls.Popup
    { 
        /// <summary>
        /// Isolated-storage file name shared by the save in the print response and by
        /// CargarUltimosTecleados.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "cxpSaldosVencimientos.txt";

        public PopupSaldosConVencimientos()
        {

            #region LOADEMENTOS DE CONTROLES

            InitializeComponent();

            #region LOADED

            Loaded += PopupSaldosConVencimientos_Loaded;

            #endregion  

            #region BOTON IMPRIMIR

            btnImprimirRelaciones.Boton_Click += btnImprimir_Boton_Click;

            #endregion

            #endregion  
            #region Eventos KeyDown

            // One search service serves all four boxes; each handler passes the entity type to
            // search and the box that receives the result.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa);
            };
            txtFiltroProveedor.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Proveedor), txtFiltroProveedor);
            };
            txtFiltroCuenta.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(CuentaDeCuentaPorPagar), txtFiltroCuenta);
            };
            txtFiltroTipo.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(TipoProveedor), txtFiltroTipo);
            };

            
            #endregion
        }

        /// <summary>
        /// Blocks a second print request while one is pending; it is reset only in the response
        /// handler.
        /// </summary>
        private bool _imprimiendo = false;
        private void btnImprimir_Boton_Click(object sender, EventArgs e)
        {
            IList<Object> filtrosDisponibles = new List<object>();
            filtrosDisponibles.Add(txtFiltroEmpresa);
            filtrosDisponibles.Add(txtFiltroCuenta);
            filtrosDisponibles.Add(txtFiltroProveedor);
            filtrosDisponibles.Add(txtFiltroTipo);

            string sqlFiltro = string.Empty;
            string sqlFiltroCriterios = string.Empty;
            new ServiciosImpresionGenerica().ObtenerFiltros(out sqlFiltro, out sqlFiltroCriterios, "VerificaMovtosCxP", "", "", filtrosDisponibles, true);
            // Turns the returned clause into a fragment, for example "where (x = 1)" becomes "and
            // x = 1". Every parenthesis in the string is removed, including any inside values.
            sqlFiltro = sqlFiltro.Replace("where", "and").Replace("(", "").Replace(")", "");

            // The filters above are built on every click, even when this check then returns early.
            if (_imprimiendo) return;
            _imprimiendo = true;
            btnImprimirRelaciones.IsEnabled = false;
            busy.IsBusy = true;

            new AjaxRequest()
            {
                Uri = "CuentasPorPagar/SaldosConVencimientos",
                Params = { 
                            {"fecha", txtFecha.Fecha.Value.ToString("yyyyMMdd")}
                            , {"fechaFormat", txtFecha.Fecha.Value.ToString("dd/MM/yyyy")}
                            ,{"where", sqlFiltro}
                },
                AjaxResponse = (s, a) =>
                {                     
                    _imprimiendo = false;
                    busy.IsBusy = false;
                    btnImprimirRelaciones.IsEnabled = true;
                    Tools.AbrirVisualizadorReporte(true);


                    //GUARDAR LO ULTIMO Q SE TECLEO
                    rptSaldosConVencimientos item = (rptSaldosConVencimientos)LayoutRoot_Fuente.DataContext;
                    // The bound object is stored as JSON so the next opening can restore what was
                    // typed.
                    VelleLio.Silverlight.Base.IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(item), _nombreArchivoUltimosTecleados);
                }
            }.Request();

        }

        private void PopupSaldosConVencimientos_Loaded(object sender, RoutedEventArgs e)
        {
            // Today's date is set before the saved values are loaded, which may then replace the
            // DataContext.
            txtFecha.Fecha = DateTime.Today;
            txtFecha.Foco(50);

            CargarUltimosTecleados();
        }

        private void CargarUltimosTecleados()
        {
            string guardado = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            // A default object dated today is bound first, so the form keeps a context when
            // nothing is stored or the stored text deserializes to null.
            rptSaldosConVencimientos item = new rptSaldosConVencimientos() { Fecha=DateTime.Today };
            LayoutRoot_Fuente.DataContext = item;
            if (guardado.Trim() != "")
            {
                item = (rptSaldosConVencimientos)JsonManager.ConvertJsonToObject(typeof(rptSaldosConVencimientos), guardado);
                if (item!=null)
                    LayoutRoot_Fuente.DataContext = item;
            }
        }

    }
}

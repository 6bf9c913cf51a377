/*
 * A Silverlight page that gathers filters for a protected-cheques verification report, brings back
 * the last values used from isolated storage, and posts the parameters to the server before
 * opening the report viewer. On first load it sets up the host page, fills the include combo,
 * restores the saved values, and wires the print button and the lookup key handlers. Printing
 * builds two filter clauses from two sets of filter boxes and sends them with the date range and
 * include type. When the server answers, the current data context is saved as JSON for the next
 * visit.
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
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class VerificadorChequesProtegidos : PaginaBase
    {
        /// <summary>
        /// Set to true when a print request starts and back to false only in the response handler,
        /// so print clicks are ignored while a request is pending.
        /// </summary>
        bool _imprimiendo;
        /// <summary>
        /// Makes the setup in the Loaded handler run once, so the print and key handlers are not
        /// attached a second time.
        /// </summary>
        bool _loaded;
        /// <summary>
        /// Isolated storage file that holds the JSON of the last report parameters.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "verificadorChequesProtegidos.txt";
        /// <summary>
        /// Looks up the nearest ancestor of type PaginaBase through
        /// AdministradorPersistencia.ObtenerPadre, and does so again on every access.
        /// </summary>
        PaginaBase PaginaBase
        {
            get { return (VelleLio.Silverlight.Controls.PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this, ""); }
        }

        public VerificadorChequesProtegidos()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(VerificadorChequesProtegidos_Loaded);
        }

        void VerificadorChequesProtegidos_Loaded(object sender, RoutedEventArgs e)
        {
            if (_loaded)
                return;
            _loaded = true;
            if (PaginaBase!=null)
                PaginaBase.AyudaPagina = "Ayuda02-07-4Ventas-VerificadorChequesProtegidos.htm";
            PaginaBase.ObtenerBarraBotones().Visibility = Visibility.Collapsed;
            PaginaBase.Titulo = "Verificador de Cheques Protegidos";
            PaginaBase.CajaTotalRegistros.Visibility = Visibility.Collapsed;
            // The combo must be filled before CargarUltimosTecleados sets its SelectedId to 1.
            CargarCombos();
            CargarUltimosTecleados();
            txtNombreReporte.Foco();
            PaginaBase.btnImprimir_onClick += (S, a) =>
            {
                if (_imprimiendo) return;
                ImprimirReporte();
            };

            Servicios.ServiciosBusquedaGenerica sbg = new Servicios.ServiciosBusquedaGenerica();
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa);
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal);
            txtFiltroCajero.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroCajero);
            txtFiltroBanco.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Banco), txtFiltroBanco);
            txtFiltroCliente.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtFiltroCliente);



        }

        void CargarUltimosTecleados()
        {         
            // Defaults are set before the saved file is read, so a first visit starts with today's
            // dates and the "Con protección" option.
            txtfechaInicio.Fecha = txtFechaFin.Fecha = DateTime.Today;
            cboIncluir.SelectedId = 1;
            string textoUltimosTecleados = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptVerificadorCheques q = new rptVerificadorCheques() { NombreReporte = "VERIFICADOR DE CHEQUES PROTEGIDOS" };
            // The default object is bound first, so the form keeps a report name when the file is
            // empty or deserialization returns null.
            LayoutRoot_Fuente.DataContext = q;
            if (textoUltimosTecleados.Trim() != "")
            {
                q = (rptVerificadorCheques)JsonManager.ConvertJsonToObject(typeof(rptVerificadorCheques), textoUltimosTecleados);
                if (q != null) { LayoutRoot_Fuente.DataContext = q; }
            }
        }

        /// <summary>
        /// Creates the list on the first item and appends to it after that; each item uses the same
        /// text for Clave, Nombre and ClaveNombre.
        /// </summary>
        void AgregarItemCombo(VelleLio.Silverlight.Controls.ComboText cbo, int id, string nombre)
        {
            if (cbo.ItemsSource == null)
            {
                cbo.ItemsSource = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            }

            ((VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica() { Id = id, Clave = nombre, Nombre = nombre, ClaveNombre = nombre });
        }
        void CargarCombos()
        {
            // A new list is assigned each time, so repeated calls do not pile up duplicate
            // options.
            cboIncluir.ItemsSource = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            AgregarItemCombo(cboIncluir, 1, "Con protección ");
            AgregarItemCombo(cboIncluir, 2, "Sin Protección ");
            AgregarItemCombo(cboIncluir, 3, "Todos");
           
        }

        void ImprimirReporte()
        {
            ViewModels.ServiciosImpresionGenerica p = new ViewModels.ServiciosImpresionGenerica();
            IList<object> lista = new List<object>();
            lista.Add(txtFiltroEmpresa);
            lista.Add(txtFiltroSucursal);
            lista.Add(txtFiltroCuenta);
            lista.Add(txtFiltroCliente);
            lista.Add(txtFiltroCajero);
            lista.Add(txtFiltroBanco);
            lista.Add(txtFiltroCheque);
            lista.Add(txtFiltroAutorizacion);

            // The second list leaves out the cuenta, cliente, cheque and autorización boxes, so
            // where2 holds only the empresa, sucursal, cajero and banco filters.
            IList<object> lista2 = new List<object>();
            lista2.Add(txtFiltroEmpresa);
            lista2.Add(txtFiltroSucursal);
            lista2.Add(txtFiltroCajero);
            lista2.Add(txtFiltroBanco);
            _imprimiendo = true;
            string where = "", strFiltros = "", where2 = "", strFiltros2 = "";
            p.ObtenerFiltros(out where, out strFiltros, "", "", "", lista, false);
            p.ObtenerFiltros(out where2, out strFiltros2, "", "", "", lista2, false);

            // Drops "from" and turns "where" into " and ", so the clause can be appended to a
            // query that already has its own WHERE; for example "where X" becomes " and  X".
            if (!String.IsNullOrEmpty(where))
                where = where.Replace("from", " ").Replace("where", " and ");

            if (!String.IsNullOrEmpty(where2))
                where2 = where2.Replace("from", " ").Replace("where", " and ");


            // The range text returned here is appended to the report title.
            var fecha = p.ObtenerRangoFechas(txtfechaInicio.Fecha, txtFechaFin.Fecha);
            busy.IsBusy = true;
            new AjaxRequest()
            {
                Uri = "Ventas/GuardarParametrosVerificadorChequesProtegidos",
                Params = new Dictionary<string, object>() {
                    {"where",where},
                    {"where2",where2},
                    {"titulo",txtNombreReporte.Text + " " + fecha},
                    {"fechaInicio",txtfechaInicio.Fecha.Value.ToString("yyyyMMdd")},
                    {"fechaFin",txtFechaFin.Fecha.Value.ToString("yyyyMMdd")},
                    {"idTipo",cboIncluir.SelectedId}
                },
                AjaxResponse = (S, a) =>
                {
                    _imprimiendo = false;
                    busy.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);

                    // The data context, which the form's bindings keep updated, is saved only
                    // after the server answers, so the next load restores these values.
                    rptVerificadorCheques q = (rptVerificadorCheques)LayoutRoot_Fuente.DataContext ;
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(q), _nombreArchivoUltimosTecleados);

                }
            }.Request();

        }

    }
}

/*
 * Collects filters for a report page, posts them to the server as JSON and then opens the report
 * viewer. On the first `Loaded` event it sets up the host `PaginaBase`: title, hidden total box
 * and button bar, print handler and help page. It also wires type-ahead search on three filter
 * boxes, fills both combos and restores the last entries. Printing checks `Ordenado`, turns the
 * filter boxes into a where fragment and posts an `objParametrosRecuperacionIva`. The response
 * then persists the bound `rptRecuperacionIva` and the last dates for the next load. The
 * `imprimiendo` flag and the busy indicator span the request.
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
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Contabilidad.Reportes
{
    public partial class RecuperacionIVA : PaginaBase
    {
        /// <summary>
        /// Isolated storage file holding the JSON of `LayoutRoot_Fuente.DataContext`; it is written
        /// after each successful request and read in `CargarUltimoTeclado`.
        /// </summary>
        private const string _nombreArchivoUltimosTecleados = "RecIvaConta.txt";
        /// <summary>
        /// `Loaded` can fire more than once; this flag keeps handlers and combo items from being
        /// added again.
        /// </summary>
        private bool _cargo = false;
        /// <summary>
        /// True from sending the parameters until the response arrives; while true,
        /// `ImprimirReporte` returns at once.
        /// </summary>
        bool imprimiendo = false;
        SuperADMINISTRADOR.UI.Home.Principal _principal;

        /// <summary>
        /// Resolved through `AdministradorPersistencia.ObtenerPadre` on every read rather than
        /// cached.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get { return (VelleLio.Silverlight.Controls.PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this, ""); }
        }
        public RecuperacionIVA(SuperADMINISTRADOR.UI.Home.Principal principal)
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(RecuperacionIVA_Loaded);
            _principal = principal;
        }

        private void RecuperacionIVA_Loaded(object sender, RoutedEventArgs e)
        {
            if (_cargo)
                return;
            _cargo = true;
            PaginaBase.Titulo = "VERIFICADOR DE IVA ACREDITABLE";
            PaginaBase.CajaTotalRegistros.Visibility = System.Windows.Visibility.Collapsed;
            PaginaBase.ObtenerBarraBotones().Visibility = System.Windows.Visibility.Collapsed;
            // Within this class, `ImprimirReporte` is reached only through this print handler.
            PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
            PaginaBase.AyudaPagina = "Ayuda08-17Contabilidad-VerificadorRecuperacionIVA.htm";

            // One `ServiciosBusquedaGenerica` instance serves all three key-down handlers; each
            // handler passes its own entity type and text box.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Empresa), txtFiltroEmpresa, true); };
            txtFiltroChequera.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Chequera), txtFiltroChequera, true); };
            txtFiltroPoveedor.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Proveedor), txtFiltroPoveedor, true); };
            // The combos are filled before `CargarUltimoTeclado` sets the DataContext that carries
            // `Ordenado` and `CargosAbonos`.
            CargarCombos();
            CargarUltimoTeclado();
        }
        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            ImprimirReporte();
        }
        private void CargarCombos()
        {
            AgregarItemCombo(cboOrdenado, 1, "Fecha Factura");
            AgregarItemCombo(cboOrdenado, 2, "Fecha Póliza");
            AgregarItemCombo(cboOrdenado, 3, "Proveedor Clave");
            AgregarItemCombo(cboOrdenado, 4, "Proveedor Nombre");
            AgregarItemCombo(cboCargosAbonos, 1, "Cargos");
            AgregarItemCombo(cboCargosAbonos, 2, "Abonos");
            AgregarItemCombo(cboCargosAbonos, 99, "Ambos");
            // Cargos (id 1) is the default; `ImprimirReporte` also sends 1 if the selection is
            // later cleared to 0.
            cboCargosAbonos.SelectedId = 1;
        }
        private void AgregarItemCombo(VelleLio.Silverlight.Controls.ComboText cbo, int id, string nombre)
        {
            // The first call for a combo creates its list and later calls append, so running
            // `CargarCombos` twice would duplicate the items.
            if (cbo.ItemsSource == null)
                cbo.ItemsSource = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            ((VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica)cbo.ItemsSource).Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica { Id = id, Clave = nombre, ClaveNombre = nombre });
        }
        private void ImprimirReporte()
        {
            if (imprimiendo)
                return;
            // A value of 0 matches none of the ids 1 to 4 added in `CargarCombos`; the alert's
            // callback puts focus back on the combo.
            if (cboOrdenado.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe seleccionar un Ordenado.", enumTipoAlerta.Atencion, enumTipoSecuenciaBotones.Aceptar, (s, a) => { cboOrdenado.Foco(100); });
                return;
            }
            IList<Object> filtros = new List<Object>();
            filtros.Add(txtFiltroEmpresa);
            filtros.Add(txtFiltroChequera);
            filtros.Add(txtFiltroPoveedor);
            filtros.Add(txtFiltroFactura);

            String where = string.Empty;
            String msgError = string.Empty;
            ServiciosImpresionGenerica slr = new ServiciosImpresionGenerica();
            // `ObtenerFiltros` builds `where` from the four boxes. The next line turns it into an
            // appendable fragment by replacing each "where" with "and" and deleting every
            // parenthesis. For example, "where (x = 1)" becomes "and x = 1".
            slr.ObtenerFiltros(out where, out msgError, "VerificaMovtosCxP", "", "", filtros);
            where = where.Replace("where", "and").Replace("(", "").Replace(")", "");

            // Each date is sent both as a `DateTime` and as yyyyMMdd text with no separators.
            // `CargosAbonos` falls back to 1 when the combo has no selection.
            objParametrosRecuperacionIva par = new objParametrosRecuperacionIva
            {
                NombreReporte = txtNombreReporte.Text
                ,
                FechaInicio = txtFechaInicio.Fecha.Value
                ,
                FechaInicioRender = txtFechaInicio.Fecha.Value.ToString("yyyyMMdd")
                ,
                FechaFin = txtFechaFin.Fecha.Value
                ,
                FechaFinRender = txtFechaFin.Fecha.Value.ToString("yyyyMMdd")
                ,
                Where = where
                ,
                Ordenado = cboOrdenado.SelectedId
                ,
                Empresa = txtFiltroEmpresa.Text
                ,
                Chequera = txtFiltroChequera.Text
                ,
                Proveedor = txtFiltroPoveedor.Text
                ,
                Factura = txtFiltroFactura.Text
                ,
                CargosAbonos = cboCargosAbonos.SelectedId == 0 ? 1 : cboCargosAbonos.SelectedId
                ,
                AbonosMismaFactura = chkPermitirAbonosMismaFactura.IsChecked
            };

            // The whole parameter object travels as a single JSON string in the `strObj` field.
            string json = JsonManager.ConvertObjectToJSON(par);
            new AjaxRequest
            {
                Uri = "Contabilidad/GuardarParametrosVerificadorRecuperacionIva",
                Params = new Dictionary<String, Object> { { "strObj", json } },
                AjaxResponse = (s, a) =>
                {
                    // On the response, the handler clears busy and `imprimiendo`, opens the
                    // viewer, then saves the DataContext and the dates so the next load restores
                    // them.
                    busy.IsBusy = false;
                    imprimiendo = false;
                    Tools.AbrirVisualizadorReporte();
                    object reporte = LayoutRoot_Fuente.DataContext;
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(reporte), _nombreArchivoUltimosTecleados);
                    DateTime? fecIni = txtFechaInicio.Fecha;
                    ServiciosCapturaPoliza.GuardarUltimaFechaTecleada(fecIni.Value, txtFechaFin.Fecha.Value, txtFiltroEmpresa.Text);
                }
            }.Request();
            // These are set once `Request()` has been issued; only the response handler clears
            // them.
            imprimiendo = true;
            busy.IsBusy = true;
        }
        private void CargarUltimoTeclado()
        {
            // An empty result means nothing is stored yet; the defaults then run from 1 January of
            // the current year to today.
            string leer = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptRecuperacionIva reporte = new rptRecuperacionIva();
            if (leer != "")
            {
                reporte = (rptRecuperacionIva)JsonManager.ConvertJsonToObject(typeof(rptRecuperacionIva), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
                // Ids that come back as 0, for example when missing from older JSON, are replaced
                // with 1, the first item in each combo.
                if (reporte.Ordenado == 0)
                    reporte.Ordenado = 1;
                if (reporte.CargosAbonos == 0)
                    reporte.CargosAbonos = 1;
            }
            else
            {
                reporte = new rptRecuperacionIva
                {
                    NombreReporte = "VERIFICADOR DE IVA ACREDITABLE"
                    , FechaInicio = new DateTime(DateTime.Today.Year, 1, 1)
                    , FechaFin = DateTime.Today
                    , Ordenado = 1
                    , CargosAbonos = 1
                };
            }
            // A stored name containing "RECUPERAC" in any letter case is replaced with the page's
            // current title.
            if (reporte.NombreReporte.ToUpper().Contains("RECUPERAC"))
                reporte.NombreReporte = "VERIFICADOR DE IVA ACREDITABLE";
            LayoutRoot_Fuente.DataContext = reporte;
            // These are assigned after the DataContext, so the controls show the dates and empresa
            // kept by `ServiciosCapturaPoliza`, the same store the print response writes to.
            var ult = ServiciosCapturaPoliza.ObtenerUltimaFechaTecleada(_principal);
            txtFechaInicio.Fecha = ult.FechaInicio;
            txtFechaFin.Fecha = ult.FechaFin;
            txtFiltroEmpresa.Text = ult.Empresa;
        }
    }
}

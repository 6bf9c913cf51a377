/*
 * Collects print options for a list of receipts and asks the server for a report. On Loaded, three
 * combos get fixed items and the options last used are restored from isolated storage as the
 * layout's DataContext. Payroll or cancelled lists then have their options forced and locked, and
 * the title follows the type. The print button filters the receipts, joins their Ids and posts
 * them; the response opens the report viewer and saves the current options for next time. Closing
 * raises CerroVentana.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using System.Windows.Controls;
using System.Windows.Controls.DataVisualization.Charting;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class PupupOpcionesImpresion : Popup
    {
        /// <summary>
        /// The isolated-storage file name; the print response writes the options here and
        /// CargarUltimoTeclado reads them back.
        /// </summary>
        const string _nombreArchivoUltimosTecleados = "AdminCfdiImprimir";

        /// <summary>
        /// Raised on close with the selected cboTipo Id as sender, not the popup, and empty args.
        /// </summary>
        public event EventHandler CerroVentana;

        ListaComprobante _listaComprobantes = new ListaComprobante();
        /// <summary>
        /// Only stores its inputs; the combos are not filled until Loaded. A tipo of 1 selects the
        /// "emitted" title, and any other value selects "received".
        /// </summary>
        public PupupOpcionesImpresion(ListaComprobante lista, int tipo, bool esNomina, bool esCancelado = false)
        {
            InitializeComponent();
            Loaded += PupupOpcionesImpresion_Loaded;
            _listaComprobantes = lista;
            _tipo = tipo;
            _esNomina = esNomina;

            _esCancelado = esCancelado;
        }

        private void PupupOpcionesImpresion_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // The combos and stored options load first, so the forced selections below replace
            // whatever was restored.
            CargarCombos();
            if (_esNomina || _esCancelado)
            { cboContenido.SelectedId = 2; cboTipo.SelectedId = 1; cboReposicion.SelectedId = 2; cboContenido.IsEnabled = cboTipo.IsEnabled = cboReposicion.IsEnabled = false; }
            if (_tipo == 1)
            { txtNombreReporte.Text = "LISTADO XML EMITIDOS"; }
            else
            { txtNombreReporte.Text = "LISTADO XML RECIBIDOS"; }

            // Checked after the type, so the cancelled title wins over the emitted or received
            // one.
            if (_esCancelado)
            { txtNombreReporte.Text = "LISTADO DE XML CANCELADOS EN SAT"; }

            txtNombreReporte.Foco(300);
            btnImprimirListado.Boton_Click += btnImprimirListado_Boton_Click;
            this.Closed += PupupOpcionesImpresion_Closed;
        }

        void PupupOpcionesImpresion_Closed(object sender, EventArgs e)
        {
            if (CerroVentana != null) { CerroVentana(cboTipo.SelectedId, new EventArgs()); }
        }

        void btnImprimirListado_Boton_Click(object sender, EventArgs e)
        {
            funcionImprimirListadoPagoXml();
        }

        /// <summary>
        /// Blocks a second print while one is pending; it is cleared when no receipt qualifies or
        /// when the response arrives.
        /// </summary>
        bool _imprimiendo = false;
        private int _tipo = 0;

        private bool _esNomina = false;
        private bool _esCancelado = false;

        private void funcionImprimirListadoPagoXml()
        {
            if (_imprimiendo) { return; }
            _imprimiendo = true;
            IList<Comprobante> listaComprobantes = new List<Comprobante>();
            if (!_esCancelado)
            {
                // Tipo 1 keeps receipts ticked in the grid and Tipo 2 keeps those with a
                // replacement user. Any other Id leaves the list empty, which triggers the alert.
                switch (cboTipo.SelectedId)
                {
                    case 1:
                        listaComprobantes = _listaComprobantes.Select(c => c).Where(P => P.SeleccionadoGrid).ToList();
                        break;
                    case 2:
                        listaComprobantes = _listaComprobantes.Select(c => c).Where(P => P.IdUsuarioReposicion > 0).ToList();
                        break;
                }
                if (listaComprobantes.Count == 0)
                { CajaAlerta.Mostrar("Debe de seleccionar uno o varios Comprobantes.", enumTipoAlerta.Informacion); _imprimiendo = false; return; }
            }
            else
                listaComprobantes = _listaComprobantes.Select(c => c).ToList();

            busy.IsBusy = true;
            // For Ids 5, 8 and 12 this builds "5,8,12,", and the trailing comma is then cut to
            // give "5,8,12".
            string ids = "";
            foreach (var item in listaComprobantes)
                ids += item.Id + ",";

            if (!string.IsNullOrEmpty(ids))
                ids = ids.Substring(0, ids.Length - 1);

            if (!string.IsNullOrEmpty(ids))
            {
                new AjaxRequest
                {
                    // The boolean parameters map combo Id 1 to true: "Con reposición" gives
                    // conReposicion and "A detalle" gives aDetalle.
                    Uri = "Fiscal/ImprimirAsignacionXML",
                    Params = new Dictionary<string, object> { 
                    { "ids", ids },
                    { "conReposicion", cboReposicion.SelectedId == 1 },                    
                    { "aDetalle" , cboContenido.SelectedId == 1},  
                    {"tipo" , _tipo},
                    {"titulo", txtNombreReporte.Text}
                    },
                    AjaxResponse = delegate
                    {
                        // Saves the DataContext that CargarUltimoTeclado set, so the next opening
                        // restores these options.
                        busy.IsBusy = false; _imprimiendo = false;
                        Tools.AbrirVisualizadorReporte(true);
                        rptImprimirFiscal rpt = (rptImprimirFiscal)LayoutRoot_Fuente.DataContext;
                        IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(rpt), _nombreArchivoUltimosTecleados);
                    },
                }.Request();
            }
        }

        /// <summary>
        /// Each combo gets its own list with Ids 1 and 2, whose text fills Clave, Nombre and
        /// ClaveNombre alike. The printing code tests these same Ids.
        /// </summary>
        private void CargarCombos()
        {
            ListaConsultaGenerica lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica
            {
                Id = 1,
                Clave = "A detalle",
                Nombre = "A detalle",
                ClaveNombre = "A detalle"
            });
            lista.Add(new ConsultaGenerica
            {
                Id = 2,
                Clave = "A totales",
                Nombre = "A totales",
                ClaveNombre = "A totales"
            });
            cboContenido.ItemsSource = lista;

            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica
            {
                Id = 1,
                Clave = "Todos los seleccionados",
                Nombre = "Todos los seleccionados",
                ClaveNombre = "Todos los seleccionados"
            });
            lista.Add(new ConsultaGenerica
            {
                Id = 2,
                Clave = "Solo asignados",
                Nombre = "Solo asignados",
                ClaveNombre = "Solo asignados"
            });
            cboTipo.ItemsSource = lista;

            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica
            {
                Id = 1,
                Clave = "Con reposición",
                Nombre = "Con reposición",
                ClaveNombre = "Con reposición"
            });
            lista.Add(new ConsultaGenerica
            {
                Id = 2,
                Clave = "Sin reposición",
                Nombre = "Sin reposición",
                ClaveNombre = "Sin reposición"
            });
            cboReposicion.ItemsSource = lista;

            // Called last, so the restored options find their combo items already in place.
            CargarUltimoTeclado();
        }

        private void CargarUltimoTeclado()
        {
            string json = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptImprimirFiscal rpt = new rptImprimirFiscal();

            // With nothing stored, the defaults are Contenido 2 ("A totales"), Tipo 2 ("Solo
            // asignados") and Reposicion 1 ("Con reposición").
            if (string.IsNullOrEmpty(json))
            {
                rpt = new rptImprimirFiscal();
                rpt.Contenido = 2;
                rpt.Tipo = 2;
                rpt.Reposicion = 1;
                LayoutRoot_Fuente.DataContext = rpt;
                return;
            }
            rptImprimirFiscal data = (rptImprimirFiscal)JsonManager.ConvertJsonToObject(typeof(rptImprimirFiscal), json);
            // Only a stored name of exactly "LISTADO XML" gets a suffix, for example "LISTADO XML
            // EMITIDOS" when _tipo is 1. Other names stay as saved.
            if (data.NombreReporte == "LISTADO XML")
                data.NombreReporte += " " + (_tipo == 1 ? "EMITIDOS" : "RECIBIDOS");

            LayoutRoot_Fuente.DataContext = data;
        }
    }
}

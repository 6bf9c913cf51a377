/*
 * Builds the daily cash report page. It fills in default dates, the report name and the font
 * choices, restores the user's last entries from isolated storage, and sends the chosen parameters
 * to the server when the host page's print button is pressed. The Loaded handler connects to the
 * enclosing PaginaBase for its button bar, print event, title and help page, then runs
 * CargarDatosIniciales and CargarUltimoTeclado in that order. Printing packs the selections and
 * filter text into a string array and posts it. It then opens the report viewer and saves the
 * bound report object under the file name that CargarUltimoTeclado reads, so the next visit starts
 * from these entries.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;




namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class InformeDiariodeCaja : PaginaBase
    {

        int Tipo;
        public InformeDiariodeCaja(int tipo)
        {

            InitializeComponent();
            Tipo = tipo;
            this.Loaded += new RoutedEventHandler(DiariodeVentas_Loaded);

            cboSucursal.ElementoSeleccionado += new EventHandler(cboSucursal_ElementoSeleccionado);
        }




        /// <summary>
        /// Reloads the branch combo with a filter expression built from the company id; for
        /// example, company 4 gives "entidad.Empresa.Id = 4". Focus moves to the combo once the
        /// reload has finished.
        /// </summary>
        void cboSucursal_ElementoSeleccionado(object sender, EventArgs e)
        {
            cboSucursal.Recargar("entidad.Empresa.Id = " + cboEmpresa.SelectedId, delegate(object ss, EventArgs ee)
            {
                cboSucursal.Foco(0);
            });


        }

        /// <summary>
        /// Resolved afresh on each access through AdministradorPersistencia.ObtenerPadre; the
        /// Loaded handler checks it for null before using it.
        /// </summary>
        PaginaBase PaginaBase
        {
            get
            {
                return ((PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""));
            }
        }

        void DiariodeVentas_Loaded(object sender, RoutedEventArgs e)
        {
            if (PaginaBase != null)
            {
                this._br = PaginaBase.ObtenerBarraBotones();

                // The print handler is attached to the parent page, so printing starts from the
                // host page's toolbar and not from a button of this control.
                PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);
                PaginaBase.EsCatalogo = false;
                PaginaBase.Titulo = "Informe Diario de Caja";

                PaginaBase.AyudaPagina = "Ayuda02-13Ventas-Informe-Diario-Caja.htm";
            }
            // CargarUltimoTeclado runs last and sets the DataContext, after the defaults from
            // CargarDatosIniciales are in place.
            CargarDatosIniciales();
            CargarUltimoTeclado();
            txtNombreReporte.Foco(400);


        }


        BarraBotones _br = new BarraBotones();

        /// <summary>
        /// Set at the start of a print and cleared only in the server response, so print clicks are
        /// ignored while a request is outstanding.
        /// </summary>
        bool imprimiendo = false;

        void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            if (!imprimiendo)
            {
                imprimiendo = true;

                string filtros = string.Empty;
                string descripcionOrdenados = string.Empty;


                // Filter controls, listed in the order ObtenerFiltros receives them; its output
                // fills filtros and descripcionOrdenados.
                System.Collections.Generic.IList<Object> controles = new System.Collections.Generic.List<object>();
         



                controles.Add(this.txtFiltroSerie);
                controles.Add(this.txtFiltroFolio);
                controles.Add(this.txtFiltroCliente);
                controles.Add(this.txtFiltroMoneda);
                controles.Add(this.cboMetodoPago);
                controles.Add(this.cboBanco);
                //mis filtros
                ServiciosImpresionGenerica imp = new ServiciosImpresionGenerica();
                imp.ObtenerFiltros(out filtros, out descripcionOrdenados, "rptInformeDiariodeCaja", "", "", controles, true, "v", "", false);


                // The report name is upper-cased before it is sent.
                string nombre = this.txtNombreReporte.Text.ToUpper();
                // Text for the date range built from the two date pickers; it travels as the last
                // array entry.
                string rango = imp.ObtenerRangoFechas(this.cfFechaDesde.Fecha, this.cfFechaHasta.Fecha);

                // The server receives these values by position: 0 company, 1 branch, 2 voucher, 3
                // name, 4 and 5 the dates, 6 filters, 7 range. Changing the order changes what
                // each position carries.
                string[] valores = {cboEmpresa.SelectedId.ToString(), 
                                                   cboSucursal.SelectedId.ToString(),                                                        
                                                   cboComprobante.SelectedId.ToString(),                                                        
                                                   nombre,
                                                   cfFechaDesde.Fecha.ToString(),
                                                   cfFechaHasta.Fecha.ToString(),
                                                   filtros,
                                                   rango
                                               };
                busy_diario_de_ventas.IsBusy = true;
                new AjaxRequest()
                {
                    Uri = "Ventas/GuardarParametrosInformeDiarioCajaSL",
                    Params = new Dictionary<string, object>()
                                                {
                                                    { "parametrosSL", valores }
                                                },
                    AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        busy_diario_de_ventas.IsBusy = false;

                        // The viewer opens on any response; the reply content is not read.
                        Tools.AbrirVisualizadorReporte(true);




                        rptInformeDiarioVenta _rpt = (rptInformeDiarioVenta)LayoutRoot_Fuente.DataContext;
                        // Persists the current entries so CargarUltimoTeclado can restore them on
                        // the next load.
                        IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_rpt), _nombreArchivoUltimosTecleados);

                        imprimiendo = false;
                    }
                }.Request();
            }

        }
        void CargarDatosIniciales()
        {

            cargarCombos();
            cfFechaDesde.Fecha = DateTime.Now;
            cfFechaHasta.Fecha = DateTime.Now;
            txtNombreReporte.Text = "INFORME DIARIO DE CAJA";
        }

        /// <summary>
        /// Fills the font combo with three fixed choices; in each item, Clave, Nombre and
        /// ClaveNombre carry the same text.
        /// </summary>
        void cargarCombos()
        {
            ListaConsultaGenerica lcg = new ListaConsultaGenerica();

            lcg = new ListaConsultaGenerica();
            lcg.Add(new ConsultaGenerica() { Id = 1, Clave = "Arial 7 - Pequeña pero más caracteres impresos.", Nombre = "Arial 7 - Pequeña pero más caracteres impresos.", ClaveNombre = "Arial 7 - Pequeña pero más caracteres impresos." });

            lcg.Add(new ConsultaGenerica() { Id = 1, Clave = "Arial 8 - Menos pequeña.", Nombre = "Arial 8 - Menos pequeña.", ClaveNombre = "Arial 8 - Menos pequeña." });
            lcg.Add(new ConsultaGenerica() { Id = 2, Clave = "Verdana 8 - Grande pero menos caracteres impresos.", Nombre = "Verdana 8 - Grande pero menos caracteres impresos.", ClaveNombre = "Verdana 8 - Grande pero menos caracteres impresos." });
            this.cboTipoLetra.ItemsSource = lcg;
        }

        /// <summary>
        /// Used both by the save in the print response and by the read in CargarUltimoTeclado, so
        /// the two stay linked through this one name.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "InformeDiariosCaja_rptInformeDiarioCaja.txt";
        void CargarUltimoTeclado()
        {
            string serializado = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptDiariodeVentas _rpt = new rptDiariodeVentas();
            // A non-empty read is deserialized as the saved entries. Otherwise minimal defaults
            // are filled in, and CargarDatosIniciales runs again to set the dates, the report name
            // and the fonts.
            if (serializado != "")
            {
                _rpt = (rptDiariodeVentas)JsonManager.ConvertJsonToObject(typeof(rptDiariodeVentas), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));                
            }
            else
            {
                // minimos
                _rpt.FechaInicio = DateTime.Now;
                _rpt.FechaFin = DateTime.Now;
                _rpt.Orden = 1;
                _rpt.OrdenadoPor = 1;
                 _rpt.NombreReporte = "INFORME DIARIO DE CAJAS";
                _rpt.SaltoEmpresa = false;
                _rpt.SaltoSucursal = false;
                CargarDatosIniciales();

            }
            // The form binds to this object; the print response later reads
            // LayoutRoot_Fuente.DataContext back in order to save it.
            LayoutRoot_Fuente.DataContext = _rpt;
        }
    }
}

/*
 * Collects the filters for the unit production movements verifier and sends them to the server to
 * build the report. The constructor can take a company|branch|date|number string and links
 * key-down lookups to the filter boxes. A one-time Loaded handler hooks the host page's print
 * button, fills the combo boxes and restores the last-used parameters from isolated storage. It
 * then applies any passed-in parameters over them. Printing packs the controls into a positional
 * string array, posts it, opens the report viewer when the response arrives and saves the bound
 * parameter object as JSON for the next visit.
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
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Produccion
{
	public partial class RelacionAnualizadadeProduccionesySaldos : PaginaBase
	{
        /// <summary>
        /// Set at the end of the first Loaded run so the setup block never runs twice.
        /// </summary>
        private Boolean _cargoForma = false;
        /// <summary>
        /// Replaced by the host page's button bar when an enclosing PaginaBase is found.
        /// </summary>
        private BarraBotones _br = new BarraBotones();
        private string _nombreOriginalReporte = String.Empty;
        /// <summary>
        /// Isolated-storage file holding the last-used parameter object as JSON; read by
        /// CargarUltimoTeclado and rewritten after each print response.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "rptVerificaProdUnit.txt";
        /// <summary>
        /// Filled later, when the server callback in the Loaded handler returns.
        /// </summary>
        private string _mascaraCapturaClave = String.Empty;
        /// <summary>
        /// Set when a print request starts and cleared only in its response handler, so print
        /// clicks while a request is pending do nothing.
        /// </summary>
        private bool _Imprimiendo = false;

        /// <summary>
        /// Defaults to 2 and is replaced by the server's DiversosInventarioDecimales value when
        /// that is non-empty; sent as element 11 of the print array.
        /// </summary>
        private Int32 _numeroDecimalesUsar = 2;

        /// <summary>
        /// These four stay at their defaults when the constructor gets no parameters, and
        /// DesdeCapturaManual reads a zero company or branch as "nothing passed in".
        /// </summary>
        private Int32 pEmpresa;
        private Int32 pSucursal;
        private DateTime pFecha;
        private Int64 pNumero;

        /// <summary>
        /// Looks up the parent of type PaginaBase through AdministradorPersistencia.ObtenerPadre;
        /// the result can be null, which the Loaded handler checks before using it.
        /// </summary>
        private PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); } }

        public RelacionAnualizadadeProduccionesySaldos(String pParametros = "")
		{
			this.InitializeComponent();

            // Expects four '|'-separated parts in the order company, branch, date, number, for
            // example company 1, branch 2, a date and folio 345. With fewer parts GetValue throws
            // IndexOutOfRangeException, and a non-numeric part makes Parse throw FormatException.
            if (pParametros.Length > 0)
            {
                String[] Parametros = pParametros.Split('|');
                this.pEmpresa = Int32.Parse(Parametros.GetValue(0).ToString());
                this.pSucursal = Int32.Parse(Parametros.GetValue(1).ToString());
                // Convert.ToDateTime parses with the current culture, so the date text must match
                // the culture's format.
                this.pFecha = Convert.ToDateTime(Parametros.GetValue(2).ToString());
                this.pNumero = Int64.Parse(Parametros.GetValue(3).ToString());
            }

            // The host page lookup and all screen setup wait for Loaded; the constructor only
            // stores parameters and wires handlers.
            base.Loaded += new RoutedEventHandler(RelacionAnualizadadeProduccionesySaldos_Loaded);

            // One search service instance is captured and shared by all five key-down handlers
            // below.
            ServiciosBusquedaGenerica busquedaGenerica = new ServiciosBusquedaGenerica();

            // Each key pressed in a filter box goes to FiltrarBusqueda, together with the entity
            // type to search and "Clave" as the field.
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
            {
                busquedaGenerica.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true, null, "Clave");
            };

            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
            {
                busquedaGenerica.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true, null, "Clave");
            };

            txtFiltroTipo.CajaTexto_KeyDown += (s, a) =>
            {
                busquedaGenerica.FiltrarBusqueda(a.Key, typeof(CostoDirectoIndirecto), txtFiltroTipo, true, null, "Clave");
            };

            txtFiltroArticulo.CajaTexto_KeyDown += (s, a) =>
            {
                busquedaGenerica.FiltrarBusqueda(a.Key, typeof(Proveedor), txtFiltroArticulo, true, null, "Clave");
            };

            txtFiltroNombreArticulo.CajaTexto_KeyDown += (s, a) =>
            {
                busquedaGenerica.FiltrarBusqueda(a.Key, typeof(Banco), txtFiltroNombreArticulo, true, null, "Clave");
            };

        }
        private void RelacionAnualizadadeProduccionesySaldos_Loaded(object sender, RoutedEventArgs e)
        {
            if (!this._cargoForma)
            {

		        if (this.PaginaBase != null)
		        {
			        // Routes the host page's print button to Imprimir through
			        // br_btnImprimir_onClick.
			        this._br = this.PaginaBase.ObtenerBarraBotones();
			        this.PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);

			        this.PaginaBase.EsCatalogo = false;
			        this.PaginaBase.Titulo = "Existencias";
			        this.PaginaBase.AyudaPagina = "Ayuda04-05Inventarios-Existencias.htm";
		        }

                // Asynchronous: the mask is stored whenever the callback runs, which can be after
                // the rest of this handler has finished.
                ServiciosArticulo.ObtenerMascaraCapturaClave((send, args) =>
                {
                    this._mascaraCapturaClave = send.ToString();
                });

                // Fills the combo lists before CargarUltimoTeclado binds the restored object, so
                // restored ids have items to select.
                CargarDatosIniciales();
                CargarUltimoTeclado();

                txtNombreReporte.Foco(400);
                this._cargoForma = true;
                String campo = "DiversosInventarioDecimales";
                // Also asynchronous; a print started before this reply arrives sends the default
                // of 2 decimals.
                ServiciosArticulo.ObtenerValorXCampo(campo, (send, args) =>
                {
                    if (!String.IsNullOrEmpty(send.ToString()))
                    {
                        this._numeroDecimalesUsar = int.Parse(send.ToString());
                    }                    
                });
                // Detaching the handler is a second guard, on top of _cargoForma, against
                // repeating the setup.
                this.Loaded -= new System.Windows.RoutedEventHandler(RelacionAnualizadadeProduccionesySaldos_Loaded);

                ctrlPredefinidoImp.NombrePantalla = "VERIFICADOR DE MOVIMIENTOS DE PRODUCCION UNITARIA";
                ctrlPredefinidoImp.LayoutRoot_Fuente = this.LayoutRoot_Fuente;
                // Same parameter class that CargarUltimoTeclado binds as the DataContext.
                ctrlPredefinidoImp.TipoUI = typeof(rptVerificadorMovimeintosCostosIndirectos);
                ctrlPredefinidoImp.AntesGuardarPredefinido += (s, a) =>
                {
                };

                // Runs last so that passed-in company, branch, date and folio overwrite the values
                // just restored from storage.
                this.DesdeCapturaManual();

            }
        }

        /// <summary>
        /// Also called from CargarUltimoTeclado when nothing is stored, so on a first visit these
        /// defaults are applied twice.
        /// </summary>
        private void CargarDatosIniciales()
        {
            cargarCombos();

            cfFechaHasta.Fecha = DateTime.Now;
            txtNombreReporte.Text = "VERIFICADOR DE MOVIMIENTOS DE PRODUCCION UNITARIA";
            // The last assignment wins, so Contenido ends on Id 1, "A Totales".
            cboContenido.SelectedId = 2;
            cboContenido.SelectedId = 1;
            cboOrdenadoPrimeroPor.SelectedId = 1;
            cboOrdenadoDespuesPor2.SelectedId = 2;
        }

        /// <summary>
        /// The Id of each item is what Imprimir sends for that combo; Clave, Nombre and ClaveNombre
        /// all carry the same label.
        /// </summary>
        private void cargarCombos()
        {
            var ListajCatalogosFiltrado = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            // Contenido 
            ListajCatalogosFiltrado.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica { Id = 1, Clave = "A Totales", Nombre = "A Totales", ClaveNombre = "A Totales" });
            ListajCatalogosFiltrado.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica { Id = 2, Clave = "A Detalle Tabular", Nombre = "A Detalle Tabular", ClaveNombre = "A Detalle Tabular" });
            this.cboContenido.ItemsSource = ListajCatalogosFiltrado;

            //Ordenado Por
            ListajCatalogosFiltrado = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            ListajCatalogosFiltrado.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica { Id = 1, Clave = "Fecha - Folio - Articulo", Nombre = "Fecha - Folio - Articulo", ClaveNombre = "Fecha - Folio - Articulo" });
            ListajCatalogosFiltrado.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica { Id = 2, Clave = "Folio - Fecha - Articulo", Nombre = "Folio - Fecha - Articulo", ClaveNombre = "Folio - Fecha - Articulo" });
            ListajCatalogosFiltrado.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica { Id = 3, Clave = "Articulo - Fecha - Folio", Nombre = "Articulo - Fecha - Folio", ClaveNombre = "Articulo - Fecha - Folio" });
            ListajCatalogosFiltrado.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica { Id = 4, Clave = "Nombre Articulo - Fecha - Folio", Nombre = "Nombre Articulo - Fecha - Folio", ClaveNombre = "Nombre Articulo - Fecha - Folio" });
            ListajCatalogosFiltrado.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica { Id = 5, Clave = "Vehiculo - Fecha - Folio", Nombre = "Vehiculo - Fecha - Folio", ClaveNombre = "Vehiculo - Fecha - Folio" });
            ListajCatalogosFiltrado.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica { Id = 6, Clave = "Ubicación - Fecha - Folio", Nombre = "Ubicación - Fecha - Folio", ClaveNombre = "Ubicación - Fecha - Folio" });
            ListajCatalogosFiltrado.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica { Id = 7, Clave = "Estatus - Fecha - Folio", Nombre = "Estatus - Fecha - Folio", ClaveNombre = "Estatus - Fecha - Folio" });
            ListajCatalogosFiltrado.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica { Id = 8, Clave = "Fecha Aplicada- Folio - Articulo", Nombre = "Fecha Aplicada- Folio - Articulo", ClaveNombre = "Fecha Aplicada- Folio - Articulo" });
            this.cboOrdenadoPrimeroPor.ItemsSource = ListajCatalogosFiltrado;

            ListajCatalogosFiltrado = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            // In this combo Id 1 is "Empresa - Sucursal" and Id 2 is "Ninguno"; the Id is what
            // goes into element 14 of the print array.
            ListajCatalogosFiltrado.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica { Id = 1, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" });
            ListajCatalogosFiltrado.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica { Id = 2, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });

            this.cboOrdenadoDespuesPor2.ItemsSource = ListajCatalogosFiltrado;
        }
        /// <summary>
        /// An empty string from LeerArchivo means nothing has been saved yet; otherwise the stored
        /// JSON is turned back into the parameter object.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            String ultimateclado = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptVerificadorMovimeintosCostosIndirectos parametros = new rptVerificadorMovimeintosCostosIndirectos();

            if (ultimateclado != "")
            {
                parametros = (rptVerificadorMovimeintosCostosIndirectos)JsonManager.ConvertJsonToObject(typeof(rptVerificadorMovimeintosCostosIndirectos), ultimateclado);
            }
            else
            {
                // Default range runs from day 1 to the last day of the current month; for a 30-day
                // month Tools.DiasXMes supplies 30 as the end day.
                parametros.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                parametros.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));

                parametros.Contenido = 1;
                parametros.OrdenadoPor1 = 1;
                parametros.OrdenadoPor2 = 1;
                parametros.Orden = 1;
                parametros.NombreReporte = "VERIFICADOR DE MOVIMIENTOS DE PRODUCCION UNITARIA";
                parametros.SaltoEmpresa = false;
                parametros.SaltoSucursal = false;

                CargarDatosIniciales();
            }

            // A stored object without a Contenido value deserializes with 0, which matches no
            // combo item, so it is forced to 1.
            if (parametros.Contenido == 0) { parametros.Contenido = 1; }
            // Binding this object is what fills the form, and the same object is saved after
            // printing.
            this.LayoutRoot_Fuente.DataContext = parametros;

        }

        /// <summary>
        /// Builds the request from whatever the controls show at the moment of the click; the
        /// _Imprimiendo flag stops a second request while one is in flight.
        /// </summary>
        private void Imprimir()
        {
            if (!_Imprimiendo)
            {
                _Imprimiendo = true;

                String filtros = string.Empty;
                String tituloFiltros = string.Empty;
                IList<Object> filtrosSeleccionados = new List<Object>();
                ServiciosImpresionGenerica serviciosImpresionGenerica = new ServiciosImpresionGenerica();
                serviciosImpresionGenerica.ObtenerFiltros(out filtros, out tituloFiltros, "VerificadordeExistencias", "", "", filtrosSeleccionados);

                int ordenadoPrimeroPor = ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)this.cboOrdenadoPrimeroPor.SelectedItem).Id;
                ordenadoPrimeroPor.ToString();
                int ordenadoPor2 = ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)this.cboOrdenadoDespuesPor2.SelectedItem).Id;
                string ordeandoDespurPor = ordenadoPor2.ToString();
                switch (ordeandoDespurPor)
                {
                    case "1":
                        ordeandoDespurPor = "ninguno";
                        break;
                    case "2":
                        ordeandoDespurPor = "Emp.Clave,Suc.Clave";
                        break;
                    default:
                        break;
                }

                bool R_saltoEmpresa = this.chkSaltoEmpresaSucursal.IsChecked;
                R_saltoEmpresa.ToString().ToLower();

                string rangoFechas = string.Empty;
                // The date-range text is appended to the report name to form element 0 of the
                // array.
                rangoFechas = serviciosImpresionGenerica.ObtenerRangoFechas(this.cfFechaDesde.Fecha, this.cfFechaHasta.Fecha, 1);
                if (cboContenido.SelectedId == 1)
                {
                    txtNombreReporte.Text = "VERIFICADOR DE MOVIMIENTOS DE PRODUCCION UNITARIA";
                }
                else
                {
                    txtNombreReporte.Text = "VERIFICADOR DE MOVIMIENTOS DE PRODUCCION UNITARIA";
                }

                // Upper-cased before it is combined with the date range.
                string nombreReporte = this.txtNombreReporte.Text.ToUpper();

                // Positions matter, because the array travels as a single value. Elements 0-8 are
                // name plus range, the two dates and the six filter boxes, and 11-15 are decimals,
                // contenido, both order ids and the skip check as "True"/"False". 21-24 are the OP
                // and invoice serie/folio boxes; the blank and "false" entries only hold their
                // slots.
                string[] parametrosSL =
                {
                    nombreReporte + rangoFechas, this.cfFechaDesde.Text,this.cfFechaHasta.Text,this.txtFiltroEmpresa.Text,
                    this.txtFiltroSucursal.Text,this.txtFiltroTipo.Text,this.txtFiltroFolio.Text,this.txtFiltroArticulo.Text,this.txtFiltroNombreArticulo.Text,
                    "","",this._numeroDecimalesUsar.ToString(),this.cboContenido.SelectedId.ToString(),this.cboOrdenadoPrimeroPor.SelectedId.ToString(),
                    this.cboOrdenadoDespuesPor2.SelectedId.ToString(),this.chkSaltoEmpresaSucursal.IsChecked.ToString(),"false",
                    "false","false", "","",
                    txtSerieOP.Text,txtFolioOP.Text,txtSerieFact.Text,txtFolioFact.Text 
                };

                // The busy indicator stays on until the response handler clears it.
                busy_RelacionAnualizadadeProduccionesySaldos.IsBusy = true;

                new AjaxRequest
                {
                    Uri = "Produccion/GenerarImpresiondeVerificadordeProduccionUnitariaResumen",
                    Params = new Dictionary<string, Object>
                            {
                                {"parametrosSL",parametrosSL}
                            },
                    AjaxResponse = (s, a) =>
                    {
                        busy_RelacionAnualizadadeProduccionesySaldos.IsBusy = false;
                        Tools.AbrirVisualizadorReporte(true);
                        _Imprimiendo = false;

                        // Saves the bound object as it stands when the response arrives, so later
                        // visits start from these values.
                        rptVerificadorMovimeintosCostosIndirectos parametros = (rptVerificadorMovimeintosCostosIndirectos)this.LayoutRoot_Fuente.DataContext;
                        IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(parametros), _nombreArchivoUltimosTecleados);
                    }
                }.Request();
            }
        }

        void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            Imprimir();
        }




        private void chkAplicados_Click(object sender, EventArgs e)
        {
            groupCheck1("chkSoloAplicadas");
        }

        private void chkNoAplicados_Click(object sender, EventArgs e)
        {
            groupCheck1("chkSoloNoAplicadas");
        }

        private void chkTodos_Click(object sender, EventArgs e)
        {
            groupCheck1("chkTodos");
        }


        private void groupCheck1(string chkName)
        {
        }

        private void chkSaldoAlDia_Click(object sender, EventArgs e)
        {
        }


        #region

        /// <summary>
        /// Acts only when both company and branch are non-zero. It puts the passed date into both
        /// ends of the range and the passed number into the folio, clears the other filters, then
        /// zeroes company and branch so a later call changes nothing.
        /// </summary>
        private void DesdeCapturaManual()
        {
          

            if ((pEmpresa != 0) && (pSucursal != 0))// traigo desde afuera todos los parametros inciales
            {
                this.txtFiltroEmpresa.Text = pEmpresa.ToString();
                this.txtFiltroSucursal.Text = pSucursal.ToString();
                this.cfFechaDesde.Fecha = pFecha;
                this.cfFechaHasta.Fecha = pFecha;
                this.txtFiltroFolio.Text = pNumero.ToString();
                this.txtFiltroNombreArticulo.Text = "";
                this.txtFiltroArticulo.Text = "";
                this.txtFiltroTipo.Text = "";
                pEmpresa = 0;
                pSucursal = 0;
            }
        }
        #endregion
    }
}

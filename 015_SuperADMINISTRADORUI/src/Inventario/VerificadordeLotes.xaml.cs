/*
 * Builds and sends the parameters for an inventory lot verification report from a Silverlight
 * page. On its first Loaded event the page takes over the parent page's button bar and print
 * event, fills the combos with fixed choices, and restores the values used last from a JSON file
 * in isolated storage. It then requests the article key mask and applies any values passed to the
 * constructor. When the user prints, Imprimir turns the combo, checkbox and filter choices into a
 * positional string array and posts it to a server endpoint. When the response arrives, it opens
 * the report viewer and saves the current DataContext so the next load can restore it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using System.Collections;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Produccion;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class VerificadordeLotes:PaginaBase
    {
        #region Atributos
        /// <summary>
        /// Makes sure the Loaded work runs only once, together with the unsubscribe at the end of
        /// that handler.
        /// </summary>
        private bool _cargoForma;
        /// <summary>
        /// Set only by the constructor's parameter string. DesdeCapturaManual uses this field and
        /// pSucursal only when both are nonzero.
        /// </summary>
        private int pEmpresa;
        private int pSucursal;
        private int pTipoSaldo;
        private long pNumero;
        private BarraBotones _br = new BarraBotones();
        /// <summary>
        /// Name of the isolated storage file that the print response writes the DataContext JSON to
        /// and that CargarUltimoTeclado reads back.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "VLO_rptVLO.txt";
        private DateTime? pFecha = null;
        /// <summary>
        /// Filled asynchronously during load. Until the callback arrives it is empty, and
        /// txtFiltroArticulo_LostFocus formats with whatever value is current.
        /// </summary>
        private string _mascaraCapturaClave = string.Empty;
		/// <summary>
		/// Its numeric value, cast to int, is the initial cboTipoSaldo id in cargarCombos.
		/// </summary>
		private enumTipoSaldo TipoSaldo = enumTipoSaldo.Todos;
        #endregion Atributos

        #region Propiedades
        /// <summary>
        /// Looks up the ancestor of type PaginaBase through AdministradorPersistencia on every
        /// access, so each use repeats the lookup. It can return null, which the Loaded handler
        /// checks.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }
        #endregion Propiedades

        #region Contructores
		/// <summary>
		/// pParametros holds five '|'-separated fields: empresa, sucursal, tipo saldo, fecha,
		/// numero. For example, "3|5|1|&lt;fecha&gt;|42" sets pEmpresa 3, pSucursal 5, pTipoSaldo 1
		/// and pNumero 42. An empty string skips parsing. Fewer than five fields or non-numeric
		/// values throw from GetValue or Parse.
		/// </summary>
		public VerificadordeLotes(string pParametros = "")
            : base()
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(VerificadordeLotes_Loaded);

            // One search service instance is shared by all five filter key handlers.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            // Each filter box passes its key presses to FiltrarBusqueda together with the catalog
            // type that box searches, so each box looks up its own entity.
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa);
            };

            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal);
            };

            txtFiltroCuenta.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(CuentaInventario), txtFiltroCuenta);
            };

            txtFiltroArticulo.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), txtFiltroArticulo);
            };

            txtFiltroConcepto.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(ConceptoEntradaSalida), txtFiltroConcepto);
            };

            cboContenido.ElementoSeleccionado += new EventHandler(cboContenido_ElementoSeleccionado);
            cboOrdenadoPrimeroPor.ElementoSeleccionado += new EventHandler(cboOrdenadoPrimeroPor_ElementoSeleccionado);

            if (pParametros.Length > 0)
            {
                var separador = pParametros.Split(new char[] { '|' });
                pEmpresa = int.Parse(separador.GetValue(0).ToString());
                pSucursal = int.Parse(separador.GetValue(1).ToString());
                pTipoSaldo = int.Parse(separador.GetValue(2).ToString());
                pFecha = Convert.ToDateTime(separador.GetValue(3).ToString());
                pNumero = long.Parse(separador.GetValue(4).ToString());
            }
        }

        /// <summary>
        /// Puts the first-ordering combo back to id 1 when an id of 6 or more is chosen and the
        /// content combo is not id 3. The nonzero test is already covered by the &gt;= 6 test.
        /// </summary>
        private void cboOrdenadoPrimeroPor_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboOrdenadoPrimeroPor.SelectedId != 0 && cboOrdenadoPrimeroPor.SelectedId >= 6 && cboContenido.SelectedId != 3)
            { cboOrdenadoPrimeroPor.SelectedId = 1; }

        }

        private void cboContenido_ElementoSeleccionado(object sender, EventArgs e)
        {

        }
        #endregion Contructores

        #region Eventos Ventana

        /// <summary>
        /// The order matters: the button bar is hooked and defaults are set before the saved values
        /// are restored. The constructor values are applied last so they override what was
        /// restored.
        /// </summary>
        private void VerificadordeLotes_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargoForma)
            {
                if (PaginaBase != null)
                {
                    _br = PaginaBase.ObtenerBarraBotones();
                    // Sends the parent bar's Print button to Imprimir through
                    // br_btnImprimir_onClick.
                    PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);
                    PaginaBase.EsCatalogo = false;
                    PaginaBase.Titulo = "Verificador de Lotes de Inventarios";
                    PaginaBase.AyudaPagina = "Ayuda04-08-3Inventarios-VerificadorLOTES.htm";
                }

                // Sets the control defaults first. CargarUltimoTeclado then replaces the
                // DataContext with the restored report object or a default one.
                CargarDatosIniciales();
                CargarUltimoTeclado();
                txtNombreReporte.Foco(400);

                _cargoForma = true;

                // Runs asynchronously. The callback stores the mask as a string for the article
                // filter's LostFocus formatting.
                ServiciosArticulo.ObtenerMascaraCapturaClave((send, args) =>
                    {
                        _mascaraCapturaClave = send.ToString();
                    });

                ctrlPredefinidoImp.NombrePantalla = "VerificadorMovimientoInventario";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(rptVerificadordeLotes);
                // Removing a newly created delegate still detaches the handler, because delegates
                // compare equal when their target and method match.
                this.Loaded -= new RoutedEventHandler(VerificadordeLotes_Loaded);

				// Runs after the restore so values passed to the constructor win over the saved
				// ones.
				DesdeCapturaManual();
            }
        }

        #endregion Eventos Ventana

        #region Métodos

        /// <summary>
        /// Gathers every report option into the criteria array, posts it to the server, and on
        /// response opens the viewer and saves the DataContext.
        /// </summary>
        private void Imprimir()
        {
            // The casts of SelectedItem below need a selection, so each empty ordering combo gets
            // its first item here.
            if (cboOrdenadoPrimeroPor.SelectedItem == null)
            {
                cboOrdenadoPrimeroPor.SeleccionarPrimerItem();
            }

            if (cboOrdenadoDespuesPor1.SelectedItem == null)
            {
                cboOrdenadoDespuesPor1.SeleccionarPrimerItem();
            }

            if (cboOrdenadoDespuesPor2.SelectedItem == null)
            {
                cboOrdenadoDespuesPor2.SeleccionarPrimerItem();
            }

            String Descripcion, Filtros;

            // The filter controls handed to ObtenerFiltros, which writes Descripcion and Filtros.
            // Only Filtros is sent in the criteria.
            IList<Object> WareHouses = new List<Object>();
            WareHouses.Add(txtFiltroEmpresa);
            WareHouses.Add(txtFiltroSucursal);
            WareHouses.Add(txtFiltroCuenta);
            WareHouses.Add(txtFiltroArticulo);
            WareHouses.Add(txtFiltroConcepto);
            WareHouses.Add(txtFiltroDocumento);
            WareHouses.Add(txtFiltroSerieDocumento);
            WareHouses.Add(txtFiltroCantidad);
            WareHouses.Add(txtFiltroProveedor);
            WareHouses.Add(txtFiltroCliente);
            WareHouses.Add(txtFiltroUsuario);
            WareHouses.Add(txtFiltroIdentificador);

            ServiciosImpresionGenerica servicioImpresionGenerica = new ServiciosImpresionGenerica();

            servicioImpresionGenerica.ObtenerFiltros(out Descripcion, out Filtros, "VerificaMovtoInventarios", "", "", WareHouses);


            string NombreReporte = txtNombreReporte.Text.ToUpper();

            #region Parametros

            String param1, param2, param3, param4, param5, param6, param7;
            string[] criterios;

            param1 = ((ConsultaGenerica)cboContenido.SelectedItem).Id.ToString();

            param2 = ((ConsultaGenerica)cboOrdenadoDespuesPor2.SelectedItem).Id.ToString();

            // Turns the ordering id into a comma-separated list of column keys. For example, id 4
            // becomes serie, folio, article key, lot identifier. An id outside 1 to 8 is left as
            // its numeric string. These ids must match the ones defined in cargarCombos.
            switch (param2)
            {
                case "1":
                    param2 = "lot.Identificador";
                    break;
                case "2":
                    param2 = "lot.FechaRegistro,lot.Identificador";
                    break;
                case "3":
                    param2 = "aso.Clave,lot.FechaRegistro,lot.Identificador";
                    break;
                case "4":
                    param2 = "mid.ComprobanteSerie,mid.ComprobanteFolio,aso.Clave,lot.Identificador";
                    break;
                case "5":
                    param2 = "ces.Clave,aso.Clave,lot.Identificador";
                    break;
                case "6":
                    param2 = "prv.Clave,mid.ComprobanteSerie,mid.ComprobanteFolio,aso.Clave,lot.Identificador";
                    break;
                case "7":
                    param2 = "cli.Clave,mid.ComprobanteSerie,mid.ComprobanteFolio,aso.Clave,lot.Identificador";
                    break;
                case "8":
                    param2 = "lot.Identificador,lot.Id,mid.Fecha";
                    break;
            }

            param3 = ((ConsultaGenerica)cboOrdenadoDespuesPor1.SelectedItem).Id.ToString();

            // Id 1 becomes the literal "Ninguno" and id 2 becomes the account key column. Any
            // other id stays numeric.
            switch (param3)
            {
                case "1":
                    param3 = "Ninguno";
                    break;
                case "2":
                    param3 = "ci.Clave";
                    break;

            }

            param4 = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id.ToString();

            // Id 1 becomes "Ninguno" and id 2 becomes empresa then sucursal keys.
            switch (param4)
            {

                case "1":
                    param4 = "Ninguno";
                    break;
                case "2":
                    param4 = "mi.Empresa.Clave,mi.Sucursal.Clave";
                    break;
            }

            // IsChecked is a nullable bool, so its text is "True" or "False", or empty when null.
            param5 = chkSaltoCuenta.IsChecked.ToString();
            param6 = chkSaltoEmpresaSucursal.IsChecked.ToString();
            param7 = "false";

            string FechasInicio, FechaFin;
            // The range text comes from the two date pickers. FechaFin is always sent empty.
            FechasInicio = servicioImpresionGenerica.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0, false);
            FechaFin = "";
            // The server reads this array by position, 18 entries in all, so inserting or
            // reordering entries shifts every later meaning. The lines entry joins the first five
            // elements of txtFiltroLineas.Text, each followed by '~': a,b,c,d,e becomes
            // "a~b~c~d~e~". Fewer than five elements makes the indexing throw.
            criterios = new string[] {NombreReporte, cfFechaDesde.Text, cfFechaHasta.Text, param1,  param2, param3, param4, "1",param5,
                                      param6,Filtros,FechasInicio, FechaFin, "false", param7, chkFechasSonCaducidad.IsChecked.ToString(),
				txtFiltroLineas.Text[0] + "~" + txtFiltroLineas.Text[1] + "~" + txtFiltroLineas.Text[2] + "~" + txtFiltroLineas.Text[3] + "~" + txtFiltroLineas.Text[4] + "~" ,
				cboTipoSaldo.SelectedId.ToString()}; 

            #endregion Parametros

            // Shows the busy indicator until the response handler clears it.
            busy_Verificador_Movtos_Inventarios.IsBusy = true;

            AjaxRequest _ajax = new AjaxRequest();
            _ajax.Uri = "Inventarios/GuardarParametrosVerificadorLotesInventarioSL";
            _ajax.Params = new Dictionary<string, object>() { { "parametrosSL", criterios } };

            // The handler does not inspect the response. Any reply clears the busy state, opens
            // the viewer and saves the DataContext JSON for the next load.
            _ajax.AjaxResponse += ((s, a) =>
            {
                busy_Verificador_Movtos_Inventarios.IsBusy = false;

                Tools.AbrirVisualizadorReporte(true);
				IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON((rptVerificadordeLotes)LayoutRoot_Fuente.DataContext), _nombreArchivoUltimosTecleados);
            });

            _ajax.Request();
        }

        /// <summary>
        /// Fills the combos and sets today's dates, the default title and the first choice of each
        /// combo. Content defaults to "A detalle" (id 2).
        /// </summary>
        private void CargarDatosIniciales()
        {
            cargarCombos();

            cfFechaDesde.Fecha = DateTime.Now;
            cfFechaHasta.Fecha = DateTime.Now;
            txtNombreReporte.Text = "VERIFICADOR DE LOTES DE INVENTARIOS";
            cboContenido.SelectedId = 2;
            cboOrdenadoPrimeroPor.SelectedId = 1;
            cboOrdenadoDespuesPor1.SelectedId = 1;
            cboOrdenadoDespuesPor2.SelectedId = 1;
			cboTipoSaldo.SelectedId = 1;
        }

        /// <summary>
        /// The ids given here are the keys that the switches in Imprimir translate, so changing an
        /// id here means changing the matching case there. Each call replaces every combo's
        /// ItemsSource.
        /// </summary>
        private void cargarCombos()
        {
            ListaConsultaGenerica list = new ListaConsultaGenerica();

            list.Add(new ConsultaGenerica() { Id = 1, Clave = "A Totales", Nombre = "A Totales", ClaveNombre = "A Totales" });
            list.Add(new ConsultaGenerica() { Id = 2, Clave = "A detalle", Nombre = "A detalle", ClaveNombre = "A detalle" });

            cboContenido.ItemsSource = list;

            list = new ListaConsultaGenerica();

            list.Add(new ConsultaGenerica() { Id = 1, Clave = "Lote", Nombre = "Lote", ClaveNombre = "Lote" });
            list.Add(new ConsultaGenerica() { Id = 2, Clave = "Fecha - Lote", Nombre = "Fecha - Lote", ClaveNombre = "Fecha - Lote" });
            list.Add(new ConsultaGenerica() { Id = 3, Clave = "Artículo - Lote - Fecha", Nombre = "Articulo - Lote - Fecha", ClaveNombre = "Articulo - Lote - Fecha" });
            list.Add(new ConsultaGenerica() { Id = 4, Clave = "Documento - Artículo - Lote", Nombre = "Documento - Articulo - Lote", ClaveNombre = "Documento - Articulo - Lote" });
            list.Add(new ConsultaGenerica() { Id = 5, Clave = "Concepto de E/S - Artículo - Lote", Nombre = "Concepto de E/S - Articulo- Lote", ClaveNombre = "Concepto de E/S - Articulo- Lote" });
            list.Add(new ConsultaGenerica() { Id = 6, Clave = "Proveedor - Documento - Artículo - Lote", Nombre = "Proveedor - Documento - Articulo - Lote", ClaveNombre = "Proveedor - Documento - Articulo - Lote" });
            list.Add(new ConsultaGenerica() { Id = 7, Clave = "Cliente - Documento - Artículo - Lote", Nombre = "Cliente - Documento - Articulo - Lote", ClaveNombre = "Cliente - Documento - Articulo - Lote" });
            list.Add(new ConsultaGenerica() { Id = 8, Clave = "Entrada-Lote - Movimiento - Fecha", Nombre = "Entrada-Lote - Movimiento - Fecha", ClaveNombre = "Entrada-Lote - Movimiento - Fecha" });

            cboOrdenadoDespuesPor2.ItemsSource = list;

            list = new ListaConsultaGenerica();

            list.Add(new ConsultaGenerica() { Id = 1, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            list.Add(new ConsultaGenerica() { Id = 2, Clave = "Cuenta", Nombre = "Cuenta", ClaveNombre = "Cuenta" });

            cboOrdenadoDespuesPor1.ItemsSource = list;

            list = new ListaConsultaGenerica();

            list.Add(new ConsultaGenerica() { Id = 1, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            list.Add(new ConsultaGenerica() { Id = 2, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" });

            cboOrdenadoPrimeroPor.ItemsSource = list;

			list = new ListaConsultaGenerica();

			// Adds one entry per enum name, with ids counting up from 1 in the order GetNames
			// returns.
			List<string> names = Enum.GetNames(typeof(enumTipoSaldo)).ToList(); 
			int cont = 1;

			foreach (var tpSaldo in names)
			{
				list.Add(new ConsultaGenerica() { Id = cont, Clave = tpSaldo, Nombre = tpSaldo, ClaveNombre = tpSaldo });
				cont++; 

			}
				
			cboTipoSaldo.ItemsSource = list;
			cboTipoSaldo.SelectedId = (int)this.TipoSaldo;
        }
        /// <summary>
        /// Restores the last report options. When the file has content it is deserialized, and the
        /// file is read a second time for that. When it is empty, a default report covers the
        /// current month from day 1 to the last day given by Tools.DiasXMes; for a 30-day month
        /// FechaFin is day 30. The control defaults are also reapplied in that case.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            string jsonUltimosDatos = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptVerificadordeLotes rpt = new rptVerificadordeLotes();
            if (jsonUltimosDatos != "")
            {
				rpt = (rptVerificadordeLotes)JsonManager.ConvertJsonToObject(typeof(rptVerificadordeLotes), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            }
            else
            {
                rpt.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                rpt.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
                rpt.Contenido = 2;
                rpt.Ordenado1 = 1;
                rpt.Ordenado2 = 1;
                rpt.Ordenado3 = 1;
                rpt.TipoPoliza = 1;
                rpt.NombreReporte = "VERIFICADOR DE LOTES DE INVENTARIOS";
                rpt.SaltoCuenta = false;
                rpt.SaltoEmpresaSucursal = false;
                rpt.AgruparFecha = false;

                CargarDatosIniciales();
            }
            LayoutRoot_Fuente.DataContext = rpt;
        }

		/// <summary>
		/// Applies the constructor values only when empresa and sucursal are both nonzero. Zeroing
		/// them afterwards keeps a later call from applying them again.
		/// </summary>
		private void DesdeCapturaManual()
		{
			if (pEmpresa != 0 && pSucursal != 0)
			{
				txtFiltroEmpresa.Text = pEmpresa.ToString();
				txtFiltroSucursal.Text = pSucursal.ToString();
				cfFechaDesde.Fecha = pFecha;
				cfFechaHasta.Fecha = pFecha;
				txtFiltroIdentificador.Text = pNumero.ToString(); 
				cboTipoSaldo.SelectedId = pTipoSaldo;
				pEmpresa = 0;
				pSucursal = 0;
			}
		}

        #endregion Métodos

        /// <summary>
        /// Rewrites the article filter text as a key formatted by the mask loaded during page load.
        /// </summary>
        private void txtFiltroArticulo_LostFocus(object sender, RoutedEventArgs e)
        {
            txtFiltroArticulo.Text = ServiciosArticulo.ArmarClaveFromMascara(txtFiltroArticulo.Valor.ToString(), _mascaraCapturaClave);
        }

        /// <summary>
        /// Handler for the parent page's print event, subscribed once in the Loaded handler.
        /// </summary>
        void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            Imprimir();
        }

    }
}

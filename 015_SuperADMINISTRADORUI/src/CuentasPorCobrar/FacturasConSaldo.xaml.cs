/*
 * A Silverlight page that gathers the options for the "facturas abonadas con saldo" report and
 * sends them to the server. On its first Loaded event it hooks the host page's print button, fills
 * the combos and dates, and restores the last values entered from isolated storage into
 * LayoutRoot_Fuente's DataContext. On print, the filter textboxes are turned into filter text, the
 * chosen ordering id is mapped to sort columns, and a positional parameter array is posted through
 * AjaxRequest. When the response arrives, the report viewer opens and the DataContext is saved as
 * JSON for the next load. The Imprimiendo flag stops a second request while one is pending.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class FacturasConSaldo : VelleLio.Silverlight.Controls.PaginaBase
	{
        /// <summary>
        /// Starts as a fresh bar and is replaced by the host page's bar on load, but only when a
        /// PaginaBase ancestor is found.
        /// </summary>
        VelleLio.Silverlight.Controls.BarraBotones _br = new VelleLio.Silverlight.Controls.BarraBotones();
        string _parametrosExtras = "";   
        /// <summary>
        /// The same isolated storage file is read by CargarUltimoTeclado and written after each
        /// print, so the last values entered survive between sessions.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "CuentasPorCobrar-FacturasConSaldo.txt";
     

		/// <summary>
		/// Looks up the enclosing PaginaBase on every access and returns null when the page is not
		/// hosted inside one.
		/// </summary>
		VelleLio.Silverlight.Controls.PaginaBase PaginaBase
		{
			get
			{
				return (VelleLio.Silverlight.Controls.PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this, "");
			}
		}

        public FacturasConSaldo()
        {
            InitializeComponent();
			Loaded += new RoutedEventHandler(VerificadorMovimientosCuentasXCobrar_Loaded);
			
            // One search service is shared by all four lambdas, and each passes the pressed key
            // and its own entity type so the search filters that textbox.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
			
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true); };
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true); };
            txtFiltroCuenta.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(CuentaDeCuentaPorCobrar), txtFiltroCuenta, true); };
            txtFiltroCliente.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtFiltroCliente, true); };
            cboContenido.SeleccionarPrimerItem();
        }
   
        /// <summary>
        /// Set after the first load so the setup below runs once, together with the handler removal
        /// at the end.
        /// </summary>
        bool _cargoForma;
		
		private void VerificadorMovimientosCuentasXCobrar_Loaded(object sender, RoutedEventArgs e)
		{
            if (!_cargoForma)
            {
                if (PaginaBase != null)
                {
                    _br = PaginaBase.ObtenerBarraBotones();
                    PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);
                    PaginaBase.EsCatalogo = false;
                    PaginaBase.Titulo = "FACTURAS ABONADAS CON SALDO";
                    PaginaBase.AyudaPagina = "Ayuda03-21CuentasPorCobrar-FacturasAbonadasConSaldo.htm";
                }

                // Defaults go in first, and the saved values restored next replace them through
                // the DataContext.
                CargarDatosIniciales();
                CargarUltimoTeclado();
                txtNombreReporte.Foco(400);
                _cargoForma = true;
				
				PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
				
				ctrlPredefinidoImp.NombrePantalla = "VerificadorMovimientosCXC";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(rptVerificadorMovimientosCxC);
                Loaded -= new RoutedEventHandler(VerificadorMovimientosCuentasXCobrar_Loaded);
            }
		}

        /// <summary>
        /// Runs after the request manager reports the form complete, so any extra parameters are
        /// applied over the restored values.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            CargarParametrosExtras();
        }

        bool Imprimiendo = false;
		      
        private void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            // Makes sure both combos have a selection, because the casts below dereference
            // SelectedItem.
            if (cboOrdenadoPrimeroPor.SelectedItem == null)
            {
                cboOrdenadoPrimeroPor.SeleccionarPrimerItem();
            }
            if (cboContenido.SelectedItem == null)
            {
                cboContenido.SeleccionarPrimerItem();
            }

			string filtros1 = string.Empty;
            string filtros2 = string.Empty;


            // The order of these controls is the order ObtenerFiltros reads them to build the
            // filter text.
            IList<object> lst = new List<object>();
            lst.Add(txtFiltroEmpresa);
            lst.Add(txtFiltroSucursal);
            lst.Add(txtFiltroCuenta);
            lst.Add(txtFiltroCliente);
			lst.Add(txtFiltroSerie);
            lst.Add(txtFiltroDocumento);
            lst.Add(txtFiltroImporte);
            lst.Add(txtFiltroFormaPago);
			
            ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();
            sig.ObtenerFiltros(out filtros1, out filtros2, "FacturasConSaldo", "", "", lst, true);


            string nombreReporte = txtNombreReporte.Text.ToUpper();
            string contenido = ((ConsultaGenerica)cboContenido.SelectedItem).Id.ToString();
            string ordenadoPrimeroPor = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id.ToString();
            // Id 1 becomes "mpd.serie,mpd.folio" and id 2 puts the client name first. Ids 3, 5 and
            // 6 fall through unchanged and are sent as their number, for example "5".
            switch (ordenadoPrimeroPor)
            {
                case "1":
                    ordenadoPrimeroPor = "mpd.serie,mpd.folio";
                    break;
                case "2":
                    ordenadoPrimeroPor = "c.nombre,mpd.serie,mpd.folio";
                    break;
                default:
                    break;
            }

            // IsChecked is a nullable bool, so this gives "True", "False", or an empty string when
            // it is null.
            string saltoEmpresaSucursal = chkSaltoEmpresaSucursal.IsChecked.ToString();
            string filtroFecha = sig.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha);
            // The date range text is appended after a space, so the title carries the period
            // printed.
            nombreReporte = nombreReporte + " " + filtroFecha;
			
			// The server reads these by position: name, two dates, content, ordering, three
			// blanks, page break, filters, date range, a blank and "false".
			string[] parametrosSL = new string[]
            {
                nombreReporte,cfFechaDesde.Text,cfFechaHasta.Text,
                contenido,ordenadoPrimeroPor,"","","",
                saltoEmpresaSucursal,filtros1,filtroFecha,"","false"
            };

            // The busy indicator is set before the guard, so a second click while a request is
            // pending sends nothing and leaves the indicator on until the first response clears
            // it.
            busy_Verificador_Movtos_CxC.IsBusy = true;
            if (Imprimiendo == false)
            {
                Imprimiendo = true;
                new AjaxRequest
                {
                    Uri = "CuentasPorCobrar/GuardarParametrosFacturasConSaldo",
                    Params = new Dictionary<string, object> { { "parametrosSL", parametrosSL } },
                    AjaxResponse = new System.Net.UploadStringCompletedEventHandler(
                            (s, a) =>
                            {
                                Imprimiendo = false;
                                busy_Verificador_Movtos_CxC.IsBusy = false;
                                Tools.AbrirVisualizadorReporte(true);

                                // The DataContext is the restored rptVerificadorMovimientosCxC
                                // object, and saving it as JSON lets CargarUltimoTeclado restore
                                // it on the next load.
                                rptVerificadorMovimientosCxC vmc = (rptVerificadorMovimientosCxC)LayoutRoot_Fuente.DataContext;
                                IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(vmc), _nombreArchivoUltimosTecleados);
                            }
                        )
                }.Request();
            }
        }
        /// <summary>
        /// Runs only when the extra parameters are non-empty. The text is split on '|' and the
        /// first field is parsed as a date for both date fields, and DateTime.Parse throws if that
        /// text is not a date.
        /// </summary>
        private void CargarParametrosExtras()
        {
            if (!string.IsNullOrEmpty(_parametrosExtras))
            {
                string[] _parametros = _parametrosExtras.Split(new char[] { '|' });
                if (!string.IsNullOrEmpty(_parametros[0]))
                {
                    cfFechaDesde.Fecha = DateTime.Parse(_parametros[0]);
                    cfFechaHasta.Fecha = DateTime.Parse(_parametros[0]);
                }
            }
        }

        /// <summary>
        /// Sets both dates to today and selects content id 2, the only content item, and ordering
        /// id 1.
        /// </summary>
        private void CargarDatosIniciales()
        {
            cargarCombos();
            cfFechaDesde.Fecha = DateTime.Now;
            cfFechaHasta.Fecha = DateTime.Now;
            txtNombreReporte.Text = "FACTURAS ABONADAS CON SALDO";
			cboContenido.SelectedId = 2;
            cboOrdenadoPrimeroPor.SelectedId = 1;
        }

        /// <summary>
        /// The ordering ids skip 4; the print handler turns only ids 1 and 2 into sort columns.
        /// </summary>
        private void cargarCombos()
        {
            ListaConsultaGenerica data = new ListaConsultaGenerica();
            data.Add(new ConsultaGenerica { Id = 2, Clave = "A Detalle", Nombre = "A Detalle", ClaveNombre = "A Detalle" });
			cboContenido.ItemsSource = data;
			
            data = new ListaConsultaGenerica();
            data.Add(new ConsultaGenerica { Id = 1, Clave = "Serie - Folio", Nombre = "Serie - Folio", ClaveNombre = "Serie - Folio" });
            data.Add(new ConsultaGenerica { Id = 2, Clave = "Cliente Nombre", Nombre = "Cliente Nombre", ClaveNombre = "Cliente Nombre" });
            data.Add(new ConsultaGenerica { Id = 3, Clave = "Cliente - Fecha", Nombre = "Cliente - Fecha", ClaveNombre = "Cliente - Fecha" });
            data.Add(new ConsultaGenerica { Id = 5, Clave = "Concepto de Cargo/Abono - Comprobante", Nombre = "Concepto de Cargo/Abono - Comprobante", ClaveNombre = "Concepto de Cargo/Abono - Comprobante" });
            data.Add(new ConsultaGenerica { Id = 6, Clave = "Metodo de Pago", Nombre = "Metodo de Pago", ClaveNombre = "Metodo de Pago" });
            cboOrdenadoPrimeroPor.ItemsSource = data;
        }
        
        /// <summary>
        /// Restores the last values entered or, when no file text exists, builds defaults and binds
        /// the result to LayoutRoot_Fuente.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            string ultimoTeclado = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            Type tipo = typeof(rptVerificadorMovimientosCxC);
            // dynamic lets the properties below be set without compile-time checks against the
            // type.
            dynamic mostrador = Activator.CreateInstance(tipo);
            if (ultimoTeclado != "")
            {
                // The stored JSON is deserialized back into the same report type.
                mostrador = JsonManager.ConvertJsonToObject(tipo, IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            }
            else
            {
                // The default range is the current month, from day 1 to the last day given by
                // DiasXMes, for example day 30 in a 30-day month.
                mostrador.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                mostrador.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
                mostrador.Contenido = 1;
                mostrador.Ordenado1 = 1;
                mostrador.Ordenado2 = 1;
                mostrador.Ordenado3 = 1;
                mostrador.NombreReporte = "FACTURAS ABONADAS CON SALDO";
                mostrador.NoMostrarEmpleados = false;
                mostrador.SaltoCuenta = false;
                mostrador.SaltoEmpresaSucursal = false;

                // The controls are reset as well, since the defaults above go only into the bound
                // object.
                CargarDatosIniciales();
            }
            // Assigning the DataContext is what pushes the restored or default values into the
            // bound controls.
            LayoutRoot_Fuente.DataContext = mostrador;
        }
    }
}

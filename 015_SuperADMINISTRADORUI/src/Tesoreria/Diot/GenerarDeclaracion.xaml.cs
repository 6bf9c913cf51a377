/*
 * Generates the DIOT declaration for a company and a month range. When the host page's request
 * completes, the code selects the company and period, then asks the server whether the DIOT comes
 * from accounting or from treasury. The reply sets DiotdeContabilidad, which decides which request
 * btnGenerar sends and whether the VAT correction controls appear. A successful generation fills
 * gridDetalle with the returned totals and sets _genero, after which the same button opens
 * "Verificador Declaración" and leaves the page.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls.Grid.Entities;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Home.Core;
using SuperADMINISTRADOR.UI.Servicios;

#endregion

namespace SuperADMINISTRADOR.UI.Tesoreria.Diot
{
	public partial class GenerarDeclaracion : PaginaBase
	{
		/// <summary>
		/// Expression-bodied, so the parent is looked up again through AdministradorPersistencia on
		/// every access rather than cached.
		/// </summary>
		private PaginaBase PaginaBase => (PaginaBase) AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");

		private Principal Principal => (Principal) AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, "");

		/// <summary>
		/// Set only from the first field of the configuration reply and false until that reply
		/// arrives, so a click before then takes the treasury path.
		/// </summary>
		private bool DiotdeContabilidad = false;

		/// <summary>
		/// Once true, btnGenerar stops generating and acts as an exit button.
		/// </summary>
		bool _genero = false;

		/// <summary>
		/// Lets the Loaded handler wire the host page only once, even if Loaded fires again.
		/// </summary>
		private bool cargandoForma = true;

		/// <summary>
		/// The Principal handed to the constructor, used for service calls and opening screens,
		/// apart from the Principal property found by walking the parents.
		/// </summary>
		private Principal _principal;

		public GenerarDeclaracion(Principal principal)
		{
			InitializeComponent();
			InicializarAP();

			_principal = principal;

			Loaded += ConceptosTesoreria_Loaded;
			// These controls only make sense for the accounting DIOT; obtenerConfiguraciones shows
			// them once the mode is known.
			chkCorregirIvaSubtotal.Visibility = Visibility.Collapsed;
			txtPorcentajeIvaDiot.Visibility = Visibility.Collapsed;
			gridDetalle.Visibility = Visibility.Collapsed;


			_genero = false;
		}

		private void ConceptosTesoreria_Loaded(object sender, RoutedEventArgs e)
		{
			if (cargandoForma)
			{
				// Without a host page no handlers are attached, btnGenerar's click included, yet
				// cargandoForma is still cleared.
				if (PaginaBase != null)
				{
					PaginaBase.MostrarRegistros = false;
					PaginaBase.Titulo = "Generación";
					// The rest of the setup waits for FormComplete, so the company and
					// configuration are loaded only after the host request finishes.
					PaginaBase.RequestManager.FormComplete += RequestManager_FormComplete;
					PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();
					PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.btnConfiguracion);                   
					PaginaBase.btnImprimir_onClick += PaginaBase_btnImprimir_onClick;
					PaginaBase.ObtenerBarraBotones().btnConfiguracion_onClick += GenerarDeclaracion_btnConfiguracion_onClick;
					btnGenerar.Boton_Click += btnGenerar_Boton_Click;
					PaginaBase.AyudaPagina = "Ayuda07-15-1Tesoreria-GenerarDeclaracion.htm";
					OcultarTotales(true);
				}

				cargandoForma = false;
			}
		}

		void RequestManager_FormComplete(object sender, EventArgs e)
		{
			cboEmpresa.SelectedId = Principal.DatosConexion.idEmpresa;
			obtenerConfiguraciones();

			// Obtener última fecha tecleada para reportes.
			if (DateTime.Now.Month == 1)
			{
				// In January the default is month 12 of the previous year; otherwise it is the
				// previous month of the current year, so in March both month boxes get 2.
				txtMes.Text = "12";
				txtMes2.Text = "12";
				txtAnio.Text = (DateTime.Now.Year - 1).ToString();
			}
			else
			{
				txtMes.Text = (DateTime.Now.Month - 1).ToString();
				txtMes2.Text = (DateTime.Now.Month - 1).ToString();
				txtAnio.Text = DateTime.Now.Year.ToString();
			}

			CargarCombos();

			// The stored last date then replaces those defaults, and both month boxes take its
			// start month.
			rptContabilidadUltimaFechaUI rptContabilidadUltimaFechaUI = ServiciosCapturaPoliza.ObtenerUltimaFechaTecleada(_principal);
			txtMes.Text = rptContabilidadUltimaFechaUI.FechaInicio.Month.ToString();
			txtMes2.Text = rptContabilidadUltimaFechaUI.FechaInicio.Month.ToString();
			txtAnio.Text = rptContabilidadUltimaFechaUI.FechaInicio.Year.ToString();

			if (!string.IsNullOrEmpty(rptContabilidadUltimaFechaUI.Empresa))
			{
				int empresaLocal = 0;
				// The stored company is a key number matched against each item's ClaveNumero; with
				// no match the connection's company stays selected, and with several matches the
				// last one wins.
				if (int.TryParse(rptContabilidadUltimaFechaUI.Empresa, out empresaLocal))
				{
					foreach (ConsultaGenerica itemEmpresaLocal in cboEmpresa.ListaItems)
					{
						if (itemEmpresaLocal.ClaveNumero == empresaLocal)
                        {
                            cboEmpresa.SelectedId = itemEmpresaLocal.Id;
                        }
					}
				}
			}
		}

		#region Configuración Reporte
		void GenerarDeclaracion_btnConfiguracion_onClick(object sender, EventArgs e)
		{
			ListaConsultaGenerica sucursales = Principal.ObtenerSucursalesCombo(cboEmpresa.SelectedId, null);
			// Configuration is scoped to the first branch returned for the selected company.
			var auxiliarConfiguracion = new PopupGenerarDeclaracionConfiguracion(cboEmpresa.SelectedId, sucursales[0].Id);
            // Reloading after OK makes the mode, visible controls and button text follow the new
            // settings.
            auxiliarConfiguracion.ClickAceptar += (s, a) => obtenerConfiguraciones();
			auxiliarConfiguracion.Show();
		}

		public void CargarCombos()
		{
			var periodos = new ListaConsultaGenerica();
			periodos.Add(new ConsultaGenerica { Id = 1, Clave = "Si", Nombre = "Si", ClaveNombre = "Si" });
			periodos.Add(new ConsultaGenerica { Id = 2, Clave = "No", Nombre = "No", ClaveNombre = "No" });
		}
        #endregion

        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
		{
		}

		void InicializarAP()
		{
		}

		void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
		{
		}

		private void btnGenerar_Boton_Click(object sender, EventArgs e)
		{
			// After a successful generation the button reads "Salir", and clicking it opens the
			// verifier screen and closes this page.
			if (_genero)
			{
				_principal.AbrirPantalla("Verificador Declaración");
				PaginaBase.Salir();
				return;
			}

			// Only the year and the first month are checked here, and "0" counts as empty.
			if (string.IsNullOrEmpty(txtAnio.Text) || txtAnio.Text == "0")
			{
				CajaAlerta.Mostrar("Debe capturar el año para generar la DIOT.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.AceptarOK,
					(ss, ee) => txtAnio.Foco());
				return;
			}

			if (string.IsNullOrEmpty(txtMes.Text) || txtMes.Text == "0")
			{
				CajaAlerta.Mostrar("Debe capturar el mes para generar la DIOT.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.AceptarOK,
					(ss, ee) => txtMes.Foco());
				return;
			}

			// The busy indicator is cleared in the response handlers of both requests.
			busy_conceptos_tesoreria.IsBusy = true;

			if (DiotdeContabilidad)
				GenerarDiotContabilidad();
			else
				GenerarDiot();
		}

		public void obtenerConfiguraciones()
		{
			ListaConsultaGenerica sucursales = Principal.ObtenerSucursalesCombo(cboEmpresa.SelectedId, null);
			new AjaxRequest
			{
				Uri = "Tesoreria/ObtenerConfiguracionesDIOT",
				Params = new Dictionary<string, object>
				{
					{ "idEmpresa", cboEmpresa.SelectedId},
					{ "idSucursal", sucursales[0].Id},
				},
				AjaxResponse = delegate(object s, System.Net.UploadStringCompletedEventArgs a)
				{
					var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
					// The message is pipe-separated and only its first field is read; bool.Parse
					// accepts "True" or "false" in any case and throws on anything else.
					string[] messageArray = result.message.Split('|');
					DiotdeContabilidad = bool.Parse(messageArray[0]);

					chkCorregirIvaSubtotal.Visibility = DiotdeContabilidad ? Visibility.Visible : Visibility.Collapsed;
					txtPorcentajeIvaDiot.Visibility = DiotdeContabilidad ? Visibility.Visible : Visibility.Collapsed;
					btnGenerar.Texto = "Generar DIOT " + (DiotdeContabilidad ? "Contabilidad" : "Tesorería");
				}

			}.Request();
		}

		public void GenerarDiotContabilidad()
		{
			decimal porcentaje = 0;
			// Text that does not parse becomes 0, and the percentage is sent only when
			// chkCorregirIvaSubtotal is checked.
			if(!decimal.TryParse(txtPorcentajeIvaDiot.Text, out porcentaje))
				porcentaje = 0;

			porcentaje = chkCorregirIvaSubtotal.IsChecked ? porcentaje : 0;

			int idEmpresa = cboEmpresa.SelectedId;

			// Dates go out as year, two-digit month and day; for months 3 to 5 the range ends in
			// 0301 and 0531, and DaysInMonth gives the right last day for February in leap years.
			string fechaInicio = txtAnio.Text + int.Parse(txtMes.Text).ToString("00") + "01";
			string fechaFin = txtAnio.Text + int.Parse(txtMes2.Text).ToString("00") + DateTime.DaysInMonth(int.Parse(txtAnio.Text), int.Parse(txtMes2.Text));

			new AjaxRequest
			{
				Uri = "Contabilidad/GenerarDIOT",
				Params = new Dictionary<string, object>
				{
					{ "fechaInicio", fechaInicio},
					{ "fechaFin", fechaFin},
					{ "idEmpresa", idEmpresa},
					{ "porcentaje", porcentaje.ToString()},
				},
				AjaxResponse = delegate(object s, System.Net.UploadStringCompletedEventArgs a)
				{
					var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

					// Cleared before checking success, so a failed reply also releases the busy
					// indicator.
					busy_conceptos_tesoreria.IsBusy = false;
					if (result.success)
					{
						// Se reutiliza el botón generar para salir.
						_genero = true;
                        btnGenerar.Texto = "Salir";
						OcultarTotales(false);
						// Llenar grid DIOT
						var listaDIOTTotales = (List<DiotTotal>)JsonManager.ConvertJsonToObject(typeof(List<DiotTotal>), Security.Base64Decode(result.Lista));

						gridDetalle.Visibility = Visibility.Visible;
						gridDetalle.FuenteDatos = listaDIOTTotales;

						// Only the accounting path saves the last date, so the next load starts
						// from this range.
						GuardarUltimaFechaTecleada();
					}
				},
			}.Request();
		}

		public void GenerarDiot()
		{
			new AjaxRequest
			{
				// The treasury request sends a single month; txtMes2 is not used.
				Uri = "Tesoreria/GenerarDiot",
				Params = new Dictionary<string, object>
				{
					{ "idEmpresa", cboEmpresa.SelectedId},
					{ "mes", int.Parse(this.txtMes.Text)},
					{ "anio", int.Parse(this.txtAnio.Text)}
				},
				AjaxResponse = delegate(object s, System.Net.UploadStringCompletedEventArgs a)
				{
					busy_conceptos_tesoreria.IsBusy = false;
					var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if(result.success)
                    {
                        // Se reutiliza el botón generar para salir.
                        _genero = true;
                        btnGenerar.Texto = "Salir";

                        // Llenar grid DIOT
                        var listaDIOTTotales = (List<DiotTotal>)JsonManager.ConvertJsonToObject(typeof(List<DiotTotal>), Security.Base64Decode(result.Lista));

                        gridDetalle.Visibility = Visibility.Visible;
                        gridDetalle.FuenteDatos = listaDIOTTotales;

                        // The treasury path opens the report viewer instead of saving the last
                        // date.
                        Tools.AbrirVisualizadorReporte(true);
                    }
				}
			}.Request();
		}

		private void cboClave_ElementoSeleccionado(object sender, EventArgs e)
		{
		}

        public void OcultarTotales(bool ocultar)
        {
		}

		private void GuardarUltimaFechaTecleada()
		{
			// The company is stored as the combo's display text, while the load step compares it
			// with each item's ClaveNumero.
			ServiciosCapturaPoliza.GuardarUltimaFechaTecleada(Convert.ToInt32(txtMes.Text), Convert.ToInt32(txtMes2.Text), Convert.ToInt32(txtAnio.Text), cboEmpresa.Text);
		}
	}
}

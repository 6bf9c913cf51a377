/*
 * Drives a screen that generates the accounting year-end closing entry and the opening entry of
 * the next year. When the form finishes loading, it picks the company, reloads its branches and
 * account levels, and fills a PolizaCierreAperturaUI with defaults that the XAML binds through
 * LayoutRoot_Fuente. Generating first validates the controls and the last-level accounts. It then
 * sends the closing request, and only after that succeeds does it send the opening request and
 * open the report viewer. The _generandoPoliza flag links these asynchronous steps and blocks a
 * second run while requests are pending.
 */
using System;
using System.IO.IsolatedStorage;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Graphics;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using System.Collections.Generic;
using VelleLio.Silverlight.Controls.Base;
using SuperADMINISTRADOR.UI.Contabilidad.Source;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Contabilidad
{
	public partial class PolizaCierreApertura : VelleLio.Silverlight.Controls.PaginaBase
	{
		/// <summary>
		/// Ensures the Loaded handler wires the parent page only once, even if Loaded fires again.
		/// </summary>
		private bool _loaded;
		/// <summary>
		/// True while a closing or opening request is pending; Validar does nothing while it is
		/// set.
		/// </summary>
		private bool _generandoPoliza;
		
		private SuperADMINISTRADOR.UI.Home.Principal _principal;
		
		public PolizaCierreApertura(SuperADMINISTRADOR.UI.Home.Principal principal)
		{
			InitializeComponent();
			this._principal = principal;
			
			this._loaded = false;
			this.Loaded += new RoutedEventHandler(PolizaCierreApertura_Loaded);
			this.cboEmpresas.Hipervinculo_onClick += (s, a) => { this.Principal.AbrirPantalla("Empresas"); };
			// Choosing a company reloads the account levels first, then the branches filtered to
			// that company, then focuses the branch combo.
			this.cboEmpresas.ElementoSeleccionado += (s, a) => { this.RecargarControlNivel(this.cboEmpresas.SelectedId, (rs, ra) => 
				{ 
					this.cboSucursales.Recargar("entidad.Empresa.Id=" + this.cboEmpresas.SelectedId.ToString(), (ss, aa) => 
						{ 
							this.cboSucursales.Foco(100); 
						}); 
				} 
			); };
			this.cboSucursales.Hipervinculo_onClick += (s, a) => { this.Principal.AbrirPantalla("Sucursales"); };
			this.cboTipoPoliza.Hipervinculo_onClick += (s, a) =>
			{
				// After the policy-type catalog closes, the combo reloads with its current filter
				// so new types show up.
				SuperADMINISTRADOR.UI.Servicios.ServiciosTipoPoliza.AbrirCatalogoTipoPoliza((ss, aa) => { this.cboTipoPoliza.Recargar(this.cboTipoPoliza.FiltroHQL, (sss, aaa) => { this.cboTipoPoliza.Foco(0); }); });
			};
			
			// Only marks the press as handled; generation runs on button release.
			this.btnGenerar.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
			this.btnGenerar.MouseLeftButtonUp += (s, a) => { this.MetodoGenerar(); };
			this.txtFechaPolizaApertura.FechaSeleccionada += (s, a) => { this.Actualizar(); };
		}

		void PolizaCierreApertura_Loaded(object sender, RoutedEventArgs e)
		{
			// The PaginaBase ancestor may be absent, in which case nothing is wired but the page
			// still counts as loaded.
			if (!this._loaded)
			{
				if (this.PaginaBase != null)
				{
					this.PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
					this.PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

					this.PaginaBase.OcultarImprimir();
					this.PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();
					this.PaginaBase.EsCatalogo = false;
                    this.PaginaBase.AyudaPagina = "Ayuda08-17Contabilidad-PolizaCierre-Apertura.htm";
				}
				this._loaded = true;
			}
		}

		void RequestManager_FormComplete(object sender, EventArgs e)
		{
			// Starts from the connection's company and replaces it only if the last-typed report
			// holds a numeric company key matching a combo item's ClaveNumero; if several match,
			// the last one wins.
			int _idEmpresa = this._principal.DatosConexion.idEmpresa;
			rptContabilidadUltimaFechaUI _rpt = SuperADMINISTRADOR.UI.Servicios.ServiciosCapturaPoliza.ObtenerUltimaFechaTecleada(this._principal);
			if (!String.IsNullOrEmpty(_rpt.Empresa))
			{
				int _claveEmpresa = 0;
				if (int.TryParse(_rpt.Empresa, out _claveEmpresa))
				{
					foreach (ConsultaGenerica _item in this.cboEmpresas.ListaItems)
						if (_item.ClaveNumero == _claveEmpresa)
							_idEmpresa = _item.Id;
				}
			}
			this.cboEmpresas.SelectedId = _idEmpresa;
			// The order matters: CargarUltimosTecleados reads the selected branch and the level
			// control's account list, so it runs only after both reloads have called back.
			this.cboSucursales.Recargar("entidad.Empresa.Id=" + _idEmpresa, (ss, aa) => 
			{ 
				this.cboSucursales.SeleccionarPrimerItem(); 
				this.RecargarControlNivel(
					_idEmpresa,
					(sss, aaa) => 
					{ 
						this.CargarUltimosTecleados(); 
						this.ctrlNivelResultadoEjercicio.Foco(100); 
					}
				);
			});
		}
		
		private void CargarUltimosTecleados()
		{
			// Picks the policy type whose key is "a", otherwise "d", otherwise the first item;
			// with an empty list the id stays 0.
			int _idTipoPolizaA = 0;
			if (this.cboTipoPoliza.ListaItems.Count > 0)
			{
				foreach (ConsultaGenerica item in this.cboTipoPoliza.ListaItems)
					if (item.Clave.ToLower() == "a")
						_idTipoPolizaA = item.Id;
				if (_idTipoPolizaA == 0)
				{
					foreach (ConsultaGenerica item in this.cboTipoPoliza.ListaItems)
						if (item.Clave.ToLower() == "d")
							_idTipoPolizaA = item.Id;
				}
				if (_idTipoPolizaA == 0)
					_idTipoPolizaA = this.cboTipoPoliza.ListaItems[0].Id;
			}
			DateTime _fechaCierre = new DateTime(DateTime.Now.Year, 12, 31);
			DateTime _fechaApertura = new DateTime(DateTime.Now.Year + 1, 1, 1);
			
			if (!(DateTime.Now.Month <= 0 && DateTime.Now.Month >= 11))
			{
				_fechaCierre = new DateTime(DateTime.Now.Year - 1, 12, 31);
				_fechaApertura = new DateTime(DateTime.Now.Year, 1, 1);
			}

			int _idCuentaResultados = 0;
			if (ctrlNivelResultadoEjercicio.CuentasCombo != null)
			{
				// Selects an account whose name contains "resultado" (any case) and the closing
				// year; each match is selected in turn, so the last one is kept.
				foreach (ConsultaGenerica item in this.ctrlNivelResultadoEjercicio.CuentasCombo)
				{
					if (item.Nombre.ToLower().Contains("resultado"))
					{
						if (item.Nombre.Contains(_fechaCierre.Year.ToString()))
						{
							_idCuentaResultados = item.Id;
							this.ctrlNivelResultadoEjercicio.ObtenerLineaPorId(_idCuentaResultados, false);
						}
					}
				}
			}
			
			SuperADMINISTRADOR.UI.Core.PolizaCierreAperturaUI _rpt = new PolizaCierreAperturaUI()
			{
				IdEmpresa = this.cboEmpresas.SelectedId,
				IdSucursal = this.cboSucursales.SelectedId, 
				InicializarPolizasDia = false, 
				TipoPolizaCierre = _idTipoPolizaA, 
				NumeroPolizaCierre = 1, 
				FechaPolizaCierre = _fechaCierre, 
				ConceptoPolizaCierre = "TRASPASO DE RESULTADOS", 
				IdCuentaResultadoEjercicio = _idCuentaResultados, 
				GenerarMovimientosContrariosCierre = true, 
				//Apertura
				TipoPolizaApertura = _idTipoPolizaA, 
				NumeroPolizaApertura = 1, 
				FechaPolizaApertura = _fechaApertura, 
				ConceptoApertura = "APERTURA DEL EJERCICIO", 
				GenerarMovimientosContrariosApertura = false
			};

			// Binding the new object replaces any values previously typed on the form.
			this.LayoutRoot_Fuente.DataContext = _rpt;
			this.Actualizar();
		}
		
		private void ValidarCheckInicializarPolizas(VelleLio.Silverlight.Controls.CajaCheck _chk)
		{
			// Sets the "Si" box to true only when the given box is the "Si" one, so the pair
			// behaves like a yes/no choice.
			this.chkIniciarPlolizaDiaSi.IsChecked = _chk.Name == "chkIniciarPlolizaDiaSi";
		}

		private void ValidarCheckGeneraMovimientosContrariosCierre(VelleLio.Silverlight.Controls.CajaCheck _chk)
		{
			this.chkGeneraMovimientosContrariosSi.IsChecked = _chk.Name == "chkGeneraMovimientosContrariosSi";
		}
		
		private void ValidarCheckGeneraMovimientosContrariosApertura(VelleLio.Silverlight.Controls.CajaCheck _chk)
		{
			this.chkGeneraMovimientosContrariosAperturaSi.IsChecked = _chk.Name == "chkGeneraMovimientosContrariosAperturaSi";
		}

		private void MetodoGenerar()
		{
			// The callback's sender is the boolean result of ValidarControles over the busy
			// container.
			this.Validar((sss, aaa) =>
			{
				if ((bool)sss)
				{
					if (this.ctrlNivelResultadoEjercicio.ObtenerIdSeleccionado() != 0)
					{
						// The range covers the whole year of txtFechaPoliza, as yyyyMMdd strings,
						// for checking the company's last-level accounts.
						string _fechaInicial = new DateTime(this.txtFechaPoliza.Fecha.Value.Year, 1, 1).ToString("yyyyMMdd");
						string _fechaFinal = new DateTime(this.txtFechaPoliza.Fecha.Value.Year, 12, 31).ToString("yyyyMMdd");
						dynamic _empresa = cboEmpresas.SelectedItem;
						string _claveEmpresa = _empresa.Clave;
						ServiciosCapturaPoliza.ValidaCuentasUltimoNivel(_fechaInicial, _fechaFinal, _claveEmpresa, (vs, va) =>
						{
							PolizaCierreAperturaUI _rpt = (PolizaCierreAperturaUI)this.LayoutRoot_Fuente.DataContext;
							// The closing entry reuses the opening type and number, and its date
							// is derived from the opening date: an opening in year Y gives a
							// closing dated December 31 of Y-1.
							_rpt.TipoPolizaCierre = _rpt.TipoPolizaApertura;
							_rpt.NumeroPolizaCierre = _rpt.NumeroPolizaApertura;
							_rpt.FechaPolizaCierre = new DateTime(_rpt.FechaPolizaApertura.Year - 1, 12, 31);
							_rpt.FechaPolizaCierreRender = _rpt.FechaPolizaCierre.ToString("yyyyMMdd");
							_rpt.FechaPolizaAperturaRender = _rpt.FechaPolizaApertura.ToString("yyyyMMdd");
							// Reads the account currently chosen in the level control, not the
							// default set by CargarUltimosTecleados.
							_rpt.IdCuentaResultadoEjercicio = this.ctrlNivelResultadoEjercicio.ObtenerIdSeleccionado();

							this.busy_poliza_cierre_apertura.IsBusy = true;
							AjaxRequest _r = new AjaxRequest();
							_r.Uri = "Contabilidad/GenerarPolizaCierre";
							// The parameters are sent as the object serialized to JSON and then
							// Base64-encoded.
							_r.Params = new Dictionary<string, object>()
							{
								{ "objParametros", VelleLio.Silverlight.Base.Security.Base64Encode(VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(_rpt)) }
							};
							_r.AjaxResponseError += (s, a) => { this._generandoPoliza = false; };
							_r.AjaxResponse += (s, a) =>
							{
								this.busy_poliza_cierre_apertura.IsBusy = false;
								// The opening entry is requested only after the closing response
								// arrives, and it uses the same parameter object.
								this.GenerarPolizaApertura(_rpt);
							};
							_r.Request();

							// Set after sending so that further clicks are ignored until a
							// response clears it.
							this._generandoPoliza = true;
							return;
						}, false);
					}
					else
					{
						VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe indicar una Cuenta de resultados del Ejercicio", VelleLio.Silverlight.Controls.enumTipoAlerta.Alerta, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Ninguno, (s, a) => { ctrlNivelResultadoEjercicio.Foco(150); });
						return;
					}
				}
			});
		}
		
		private void Validar(EventHandler _callback = null)
		{
			if (!this._generandoPoliza)
			{
				// When a generation is in progress the callback is never invoked, so MetodoGenerar
				// silently does nothing.
				if (_callback != null)
					_callback(VelleLio.Silverlight.Base.Tools.ValidarControles(this.busy_poliza_cierre_apertura), new EventArgs());
			}
		}

		private void GenerarPolizaApertura(SuperADMINISTRADOR.UI.Core.PolizaCierreAperturaUI _rpt)
		{
			// Waits 500 ms after the closing response before sending the opening request.
			VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(500, (s, a) =>
			{
				this.busy_poliza_cierre_apertura.IsBusy = true;
				AjaxRequest _r = new AjaxRequest();
				_r.Uri = "Contabilidad/GenerarPolizaApertura";
				_r.Params = new Dictionary<string, object>()
				{
					{ "objParametros", VelleLio.Silverlight.Base.Security.Base64Encode(VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(_rpt)) }
				};
				_r.AjaxResponseError += (ss, aa) => { this._generandoPoliza = false; };
				_r.AjaxResponse += (ss, aa) =>
				{
					// The flag is cleared only here or on an error, which ends the whole
					// closing-and-opening sequence.
					this._generandoPoliza = false;
					this.busy_poliza_cierre_apertura.IsBusy = false;
					VelleLio.Silverlight.Base.Tools.AbrirVisualizadorReporte();
				};
				_r.Request();

				this._generandoPoliza = true;
			});
		}

		/// <summary>
		/// Recarga los niveles contables de la empresa dada.
		/// </summary>
		/// <param name="_idEmpresa">Identificador de la empresa.</param>
		/// <param name="_callBack">CallBack de finalización del método.</param>
		private void RecargarControlNivel(int _idEmpresa, EventHandler _callBack = null)
		{
			// The company id and the filter must be set before ReiniciarEstructura rebuilds the
			// levels.
			this.ctrlNivelResultadoEjercicio.IdEmpresa = _idEmpresa;
			this.ctrlNivelResultadoEjercicio.Filtro = String.Format("Empresa.Id={0}", _idEmpresa);
			this.ctrlNivelResultadoEjercicio.ReiniciarEstructura((s, a) =>
			{
				if (_callBack != null)
					_callBack(null, new EventArgs());
			});
		}

		#region Propiedades
		/// <summary>
		/// Principal*.
		/// </summary>
		public SuperADMINISTRADOR.UI.Home.Principal Principal
		{
			get
			{
				return this._principal;
			}
			set
			{
				this._principal = value;
			}
		}

		/// <summary>
		/// Devuelve la padre de la página; <see cref="VelleLio.Silverlight.Controls.PaginaBase"/>.
		/// </summary>
		private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
		{
			get
			{
				// Walks up the visual tree to the enclosing PaginaBase; this can be null, as the
				// Loaded handler checks.
				return (VelleLio.Silverlight.Controls.PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this);
			}
		}
		#endregion
		
		private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
		{
		}
		private void Actualizar()
		{
			// With an opening year Y, the label names exercise Y as the opening and Y-1 as the
			// source of the movements.
			int _año = (int)txtFechaPolizaApertura.Fecha.Value.Year;
			this.lblPoliza.Text = String.Format("*Esta Póliza quedará en la pestaña de Apertura del Ejercicio {0}. Tomará los movimientos del Ejercicio {1}.", _año, _año - 1);
		}
	}
}

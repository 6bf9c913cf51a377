/*
 * Popup that loads and saves a configuration for a monitor of sales documents. Its main part is a
 * company, branch, document type and series for the monitor, plus a second such set for invoicing.
 * It also holds three step document types and a free-text quotation series. Each set of combos
 * cascades: choosing a company reloads its branches, changing the branch empties the series list,
 * and choosing a type reloads the series filtered by all three. The stored values are fetched when
 * the request manager reports FormComplete. Accept validates the controls and posts every value
 * back.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;


namespace SuperADMINISTRADOR.UI.Home
{
	public partial class PopupConfigurarMonitordeDocumentosdeOperacion : Popup
	{
		/// <summary>
		/// Company and branch given by the caller; they are used only as the lookup keys when
		/// FormComplete fires.
		/// </summary>
		private int _idEmpresa;
		private int _idSucusal;

		public PopupConfigurarMonitordeDocumentosdeOperacion(int idEmpresa, int idSucursal)
		{
			InitializeComponent();
			this._idEmpresa = idEmpresa;
			this._idSucusal = idSucursal;
			cboTipo.ElementoSeleccionado += new EventHandler(cboTipo_ElementoSeleccionado);
			cboEmpresa.ElementoSeleccionado += new EventHandler(cboEmpresa_ElementoSeleccionado);
			cboSucursal.ElementoSeleccionado += new EventHandler(cboSucursal_ElementoSeleccionado);
			cboEmpresaFacturar.ElementoSeleccionado += new EventHandler(cboEmpresaFacturar_ElementoSeleccionado);
			cboSucursalFac.ElementoSeleccionado += new EventHandler(cboSucursalFac_ElementoSeleccionado);
			cboTipoFac.ElementoSeleccionado += new EventHandler(cboTipoFac_ElementoSeleccionado);
			cboTipoComprobantePaso1.ElementoSeleccionado += new EventHandler(cboTipoComprobantePaso1_ElementoSeleccionado);
			cboTipoComprobantePaso2.ElementoSeleccionado += new EventHandler(cboTipoComprobantePaso2_ElementoSeleccionado);
			cboTipoComprobantePaso3.ElementoSeleccionado += new EventHandler(cboTipoComprobantePaso3_ElementoSeleccionado);
			btnAceptar.Boton_Click += (object s, EventArgs a) => Guardar();
			// The saved configuration is requested from this event rather than directly in the
			// constructor.
			PopupBase.RequestManager.FormComplete += RequestManager_FormComplete;
		}

		private void cboTipoComprobantePaso3_ElementoSeleccionado(object sender, EventArgs e)
		{

		}

		private void cboTipoComprobantePaso2_ElementoSeleccionado(object sender, EventArgs e)
		{
			
		}

		private void cboTipoComprobantePaso1_ElementoSeleccionado(object sender, EventArgs e)
		{
			
		}

		/// <summary>
		/// Reloads the invoicing series from the three invoicing selections; e.g. company 3, branch
		/// 5, type 2 gives the filter "entidad.Empresa.Id=3 and entidad.Sucursal.Id=5 and
		/// entidad.TipoComprobante.Id=2". With exactly one series it is selected and focus jumps to
		/// Accept; otherwise focus stays on the series combo for a manual pick.
		/// </summary>
		private void cboTipoFac_ElementoSeleccionado(object sender, EventArgs e)
		{
			busy.IsBusy = true;
			cboSerieFac.Recargar($"entidad.Empresa.Id={cboEmpresaFacturar.SelectedId} and entidad.Sucursal.Id={cboSucursalFac.SelectedId} and entidad.TipoComprobante.Id={cboTipoFac.SelectedId}", (ss, aa) =>
			{
				busy.IsBusy = false;
				if ((cboSerieFac.ItemsSource as ListaConsultaGenerica).Count == 1)
				{
					cboSerieFac.SelectedId = (cboSerieFac.ItemsSource as ListaConsultaGenerica)[0].Id;
					btnAceptar.Foco();
				}
				else cboSerieFac.Foco();
			});
		}

		/// <summary>
		/// Series depend on the branch, so a new branch empties the series list, selection and
		/// text; a list is loaded again only when a type is chosen.
		/// </summary>
		private void cboSucursalFac_ElementoSeleccionado(object sender, EventArgs e)
		{			
			cboSerieFac.ItemsSource = new ListaConsultaGenerica();
			cboSerieFac.SelectedId = 0;
			cboSerieFac.Text = "";
		}

		/// <summary>
		/// Only branches of the chosen invoicing company are listed; focus moves to the branch
		/// combo once they arrive.
		/// </summary>
		private void cboEmpresaFacturar_ElementoSeleccionado(object sender, EventArgs e)
		{
			cboSucursalFac.Recargar("entidad.Empresa.Id = " + cboEmpresaFacturar.SelectedId, (ss, aa) => cboSucursalFac.Foco());
		}

		private void cboSucursal_ElementoSeleccionado(object sender, EventArgs e)
		{
			cboSerie.ItemsSource = new ListaConsultaGenerica();
			cboSerie.SelectedId = 0;
			cboSerie.Text = "";
		}

		private void cboEmpresa_ElementoSeleccionado(object sender, EventArgs e)
		{
			cboSucursal.Recargar("entidad.Empresa.Id = " + cboEmpresa.SelectedId, (ss, aa) => cboSucursal.Foco());
		}

		/// <summary>
		/// Same lookup as the invoicing side, but a single match sends focus on to the invoicing
		/// company, so the user continues into the second section.
		/// </summary>
		private void cboTipo_ElementoSeleccionado(object sender, EventArgs e)
		{
			busy.IsBusy = true;
			cboSerie.Recargar($"entidad.Empresa.Id={cboEmpresa.SelectedId} and entidad.Sucursal.Id={cboSucursal.SelectedId} and entidad.TipoComprobante.Id={cboTipo.SelectedId}", (ss, aa) =>
			{
				busy.IsBusy = false;
				if ((cboSerie.ItemsSource as ListaConsultaGenerica).Count == 1)
				{
					cboSerie.SelectedId = (cboSerie.ItemsSource as ListaConsultaGenerica)[0].Id;
					cboEmpresaFacturar.Foco();
				}
				else cboSerie.Foco();
			});
		}

		private void RequestManager_FormComplete(object sender, EventArgs e)
		{
			BuscarConfiguracion(_idEmpresa, _idSucusal);
		}

		/// <summary>
		/// An empty result means nothing is stored for this company and branch. In that case the
		/// given company is preselected, and its branches are loaded before the given branch is
		/// selected, because the branch id can only be selected once its list exists.
		/// </summary>
		private void BuscarConfiguracion(int idEmpresa, int idSucursal)
		{
			busy.IsBusy = true;
			new AjaxRequest()
			{
				Uri = "Home/ObtenerConfiguracionMonitordeDoctosdeVenta",
				Params = new Dictionary<string, object>() { { "idEmpresa" ,idEmpresa }, { "idSucursal", idSucursal } },
				AjaxResponse = (s, a) =>
				{
					if (string.IsNullOrEmpty(a.Result))
					{
						busy.IsBusy = false;
						cboEmpresa.SelectedId = idEmpresa;
						DesHabilitarControles(false);
						cboSucursal.Recargar($"entidad.Empresa.Id = {_idEmpresa}", (ss, aa) => { cboSucursal.SelectedId = idSucursal; cboTipo.Foco(); });
					}
					else
					{
						// The monitor and invoicing sections are filled by two independent reload
						// chains started back to back. Each chain clears the busy indicator and
						// focuses Accept when its own series list has loaded.
						ConfiguraciondeMonitorDocumentosdeVentas configuracion = (ConfiguraciondeMonitorDocumentosdeVentas)JsonManager.ConvertJsonToObject(typeof(ConfiguraciondeMonitorDocumentosdeVentas), a.Result);
						cboEmpresa.SelectedId = configuracion.IdEmpresa;
						cboSucursal.Recargar("entidad.Empresa.Id = " + configuracion.IdEmpresa, (ss, aa) =>
						{
							cboSucursal.SelectedId = configuracion.IdSucursal;
							cboTipo.SelectedId = configuracion.IdTipoComprobante;
							cboSerie.Recargar($"entidad.Empresa.Id={configuracion.IdEmpresa} and entidad.Sucursal.Id={configuracion.IdSucursal} and entidad.TipoComprobante.Id={configuracion.IdTipoComprobante}", (sss, aaa) =>
							{
								// The saved series is applied as text after the filtered list
								// arrives, not as a selected id.
								cboSerie.Text = configuracion.Serie;
								busy.IsBusy = false;
								btnAceptar.Foco();
							});
						});
						//Datos para facturar
						cboEmpresaFacturar.SelectedId = configuracion.IdEmpresaFac;
						cboSucursalFac.Recargar("entidad.Empresa.Id = " + configuracion.IdEmpresaFac, (ss, aa) =>
						{
							cboSucursalFac.SelectedId = configuracion.IdSucursalFac;
							cboTipoFac.SelectedId = configuracion.IdTipoComprobanteFac;
							cboSerieFac.Recargar($"entidad.Empresa.Id={configuracion.IdEmpresaFac} and entidad.Sucursal.Id={configuracion.IdSucursalFac} and entidad.TipoComprobante.Id={configuracion.IdTipoComprobanteFac}", (sss, aaa) =>
							{
								cboSerieFac.Text = configuracion.SerieFac;
								busy.IsBusy = false;
								btnAceptar.Foco();
							});
						});
						// These fields need no dependent list, so they are set at once without
						// waiting for either chain.
						cboTipoComprobantePaso1.SelectedId = configuracion.IdTipoComprobantePaso1;
						cboTipoComprobantePaso2.SelectedId = configuracion.IdTipoComprobantePaso2;
						cboTipoComprobantePaso3.SelectedId = configuracion.IdTipoComprobantePaso3;
						txtSeriesCotizacion.Text = configuracion.SerieCotizacionFacturarSinRemision;
					}
				}
			}.Request();
		}

		private void DesHabilitarControles(bool habilitar)
		{
		}

		/// <summary>
		/// Nothing is sent unless Tools.ValidarControles(busy) returns true. Combos are sent by
		/// selected id and series by their text. The popup closes when the response arrives,
		/// without inspecting the result.
		/// </summary>
		private void Guardar()
		{
			if (Tools.ValidarControles(busy))
			{
				new AjaxRequest()
				{
					Uri = "Home/GuardarConfiguracionMonitorDocumentosVenta",
					Params = new Dictionary<string, object>()
					   {				
							{ "idEmpresa",cboEmpresa.SelectedId } ,
							{"idSucursal", cboSucursal.SelectedId },
							{"idTipo" ,cboTipo.SelectedId },
							{"serie",cboSerie.Text },
							{"idEmpresaFac",cboEmpresaFacturar.SelectedId },
							{"idSucursalFac" , cboSucursalFac.SelectedId },
							{"idTipoFac",cboTipoFac.SelectedId },
							{"serieFac",cboSerieFac.Text },
							{"idTipoPaso1",cboTipoComprobantePaso1.SelectedId },
							{"idTipoPaso2",cboTipoComprobantePaso2.SelectedId },
							{"idTipoPaso3",cboTipoComprobantePaso3.SelectedId },
							{"seriesCotizacionFacturarsinRemision",txtSeriesCotizacion.Text }
					   },
					AjaxResponse = (s, a) =>
					{
						Close();						
					}
				}.Request();
			}			
		}
	}
}

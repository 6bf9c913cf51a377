/*
 * Finds a cash register cut for voucher reception, filtered by company, branch, cashier and date.
 * Choosing a company reloads branches, and choosing a branch reloads cashiers. When the form
 * finishes loading, defaults from the parent Principal's connection data run through the same
 * reloads. Searching stores the server's cut id in _idCorte and shows an icon when one exists;
 * LimpiarCorte resets that state whenever branches reload or nothing is found.
 */
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Collections.Generic;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Ventas
{
	public partial class CorteCajaRecepcionComprobantes : PaginaBase
	{
		#region Variables
		/// <summary>
		/// Both parents are looked up on every access rather than cached, so they are first used
		/// from Loaded, when the page sits inside them.
		/// </summary>
		private PaginaBase Pbase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); } }
		private Principal Principal { get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this); } }
		#endregion

		#region Constructor
		public CorteCajaRecepcionComprobantes()
		{
			InitializeComponent();
			Loaded += CorteCajaRecepcionComprobantes_Loaded;

			this.lblVentasCredito.Hipervinculo_onClick += new System.EventHandler(txtVentasCredito_Hipervinculo_onClick);
			this.cboEmpresa.ElementoSeleccionado += cboEmpresa_ElementoSeleccionado;
			this.cboSucursal.ElementoSeleccionado += (s, a) => { RecargarCajeros(); };
			this.btnBuscar.Boton_Click += btnBuscar_Boton_Click;
		}

		/// <summary>
		/// Zero means no cut is selected; set by the search response and reset by LimpiarCorte.
		/// </summary>
		private long _idCorte = 0;
		private void btnBuscar_Boton_Click(object sender, System.EventArgs e)
		{
			this.busy.IsBusy = true;
			new AjaxRequest
			{
				Uri = "Ventas/ObtenerIdCorteCajaComprobantes",
				Params = new Dictionary<string, object> { { "idEmpresa", cboEmpresa.SelectedId }, { "idSucursal", cboSucursal.SelectedId }, { "idCajero", cboCajero.SelectedId }, { "fecha", txtFechaCorte.Fecha.Value.ToString("yyyyMMdd") } },
				AjaxResponse = (s, a) =>
				{
					this.busy.IsBusy = false;
					// The response is pipe-delimited and only its first field, the id, is read;
					// "125|x" gives 125.
					string[] datos = a.Result.Split('|');
					_idCorte = long.Parse(datos[0]);

					if (_idCorte == 0)
					{
						LimpiarCorte();
						CajaAlerta.Mostrar("No se encontró el corte de caja indicado");
					}
					else
					{
						BitmapImage bit = new BitmapImage();
						bit.UriSource = new System.Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/menuUsuario/mnuHistórico por Comprobante.PNG", System.UriKind.RelativeOrAbsolute);
						imgEncontrado.Source = bit;
					}
				}
			}.Request();
		}

		private void cboEmpresa_ElementoSeleccionado(object sender, System.EventArgs e)
		{
			RecargaSucursales();
		}

		private void CorteCajaRecepcionComprobantes_Loaded(object sender, System.Windows.RoutedEventArgs e)
		{
			// Defaults are applied only after the form's own requests complete, so the combos
			// already have their lists.
			Pbase.RequestManager.FormComplete += RequestManager_FormComplete;
			Titulo = "Recepción de comprobantes de caja";
			Pbase.ObtenerBarraBotones().Visibility = System.Windows.Visibility.Collapsed;
			OcultarImprimir();
			OcultarNuevo();
		}

		private void RequestManager_FormComplete(object sender, System.EventArgs e)
		{
			cboEmpresa.SelectedId = Principal._datosConexion.idEmpresa;
			// The callback runs after branches arrive, so the branch selection and the cashier
			// reload happen on a filled list.
			RecargaSucursales((s, a) =>
			{
				cboSucursal.SelectedId = Principal._datosConexion.idSucursal;
				RecargarCajeros();
			});
		}

		private bool _abriendonc = false;
		private void txtVentasCredito_Hipervinculo_onClick(object sender, System.EventArgs e)
		{
			if (_abriendonc) return;
			_abriendonc = true;
		}
		#endregion

		#region Métodos
		private void RecargaSucursales(System.EventHandler cb = null)
		{
			this.busy.IsBusy = true;
			// Branches are filtered by the selected company; without a callback focus moves to the
			// branch combo, otherwise the callback runs instead.
			this.cboSucursal.Recargar("entidad.Empresa.Id = " + this.cboEmpresa.SelectedId, (s, a) =>
			{
				LimpiarCorte();
				this.busy.IsBusy = false;
				if (cb == null)
					this.cboSucursal.Foco(5);
				else cb(null, new System.EventArgs());
			}, null, "0");
		}

		private void LimpiarCorte()
		{
			_idCorte = 0;
			imgEncontrado.Source = null;
		}

		private void RecargarCajeros()
		{
			// Cashiers are emptied at once so the previous branch's cashiers cannot be chosen
			// while the request runs.
			cboCajero.ItemsSource = new ListaConsultaGenerica();
			new AjaxRequest
			{
				Uri = "Ventas/ObtenerCajeros",
				Params = new Dictionary<string, object> { { "idsucursal", cboSucursal.SelectedId } },
				AjaxResponse = (s, a) =>
				{
					ListaConsultaGenerica lista = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), a.Result);
					cboCajero.ItemsSource = lista;
					// Preselects the logged-in user as cashier and resets the date to today on
					// every reload.
					cboCajero.SelectedId = Principal._datosConexion.idUsuario;
					txtFechaCorte.Fecha = System.DateTime.Today;
					cboCajero.Foco(50);
				}
			}.Request();
		}
		#endregion
	}
}

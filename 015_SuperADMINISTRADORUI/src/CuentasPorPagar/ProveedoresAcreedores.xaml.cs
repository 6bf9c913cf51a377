/*
 * Drives the accounts-payable supplier capture page. The current supplier (`Proveedor`) is always
 * the `DataContext` of `LayoutRoot_Fuente`, and `Pmanager` handles its search, save, undo and
 * delete. A supplier is loaded either by `BuscarProveedorCompleto`, which asks the server by key
 * for the selected company and branch, or by a `Pmanager` search result that reaches
 * `AsignarEntidad`; both switch the name fields between a person layout and a company-name layout.
 * Saving runs `Pmanager_AntesGrabarEntidad`, then `BuscarDatosRepetidos` (duplicate RFC, then
 * duplicate name), then `GrabarEntidad`, with `_grabando` blocking a second save until
 * `DespuesGrabarEntidad`. The shared-catalog ids from `VerificarComparteCatalogos` decide which
 * company and branch every supplier search filters on.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Catalagos.BusquedaGenerica;
using SuperADMINISTRADOR.UI.Inventario;

namespace SuperADMINISTRADOR.UI.CuentasPorPagar
{
	public partial class ProveedoresAcreedores : PaginaBase
	{
		/// <summary>
		/// Compared with the selected company's name. On a match, `HabilitarDeshabilitarControles`
		/// disables several fields and `EnviarFocoTabActivo` sends no focus into `tabDiversos`.
		/// </summary>
		private const string SOLTEDEX = "COMERCIALIZADORA FICTICIA NORTE";
		/// <summary>
		/// Title given to the generic search that runs on `Pmanager`, both from F2 in
		/// `cboProveedor` and from `ResultadoObtenerBusquedaGenerica`. `ObtenerBusquedaProveedor`
		/// passes its own literal instead.
		/// </summary>
		private const string _nombreExcel = "Cuentas Por Pagar - Proveedores";
		/// <summary>
		/// Makes the body of the `Loaded` handler run once. `Loaded` can fire again when the page
		/// re-enters the visual tree, and a second run would subscribe the toolbar and request
		/// handlers twice.
		/// </summary>
		private bool _cargo;
		/// <summary>
		/// Set by `txtProveedor_CajaTexto_KeyDown` when a backward navigation key is pressed. The
		/// next `LostFocus` with a changed value then skips the lookup once and clears the flag.
		/// </summary>
		private bool _navegarAtrasProv;
		/// <summary>
		/// While true, the next `LostFocus` of `txtNacionalidad` with a changed value skips
		/// `BuscarNacionalidad` and resets this flag to false.
		/// </summary>
		private bool _navegarAtrasNac;
		/// <summary>
		/// Set by the New button. While true, the response of `BuscarProveedorCompleto` neither
		/// loads nor resets the form. The flag is cleared at the end of every such response.
		/// </summary>
		private bool _esNuevo;
		private bool _navegarAdelanteNac;
		/// <summary>
		/// Re-entry guard for `GrabarEntidad`. It stays true from the moment `EjecutarGrabar` is
		/// called until `Pmanager_DespuesGrabarEntidad` resets it, so a second save request in
		/// between is ignored.
		/// </summary>
		private bool _grabando;
		/// <summary>
		/// Company half of the pair parsed from the `VerificarComparteCatalogos` response. While
		/// both values are 0, supplier searches filter on the selected combos; otherwise they
		/// filter on this pair.
		/// </summary>
		private int _idEmpresaObtieneCatalogo;
		/// <summary>
		/// Branch half of the pair written by `VerificarComparteCatalogos`, used together with
		/// `_idEmpresaObtieneCatalogo` in every supplier search filter.
		/// </summary>
		private int _idSucursalObtieneCatalogo;
		/// <summary>
		/// Supplier id taken from the constructor argument. When it is nonzero,
		/// `RequestManager_FormComplete` loads that supplier with `BuscarEntidadPorId` instead of
		/// the default first supplier.
		/// </summary>
		private int _idProveedorBuscar;
		/// <summary>
		/// Holds the tax combo's selected id while the combo reloads, because `Recargar` replaces
		/// its items.
		/// </summary>
		private int idcomboImpuesto;

		/// <summary>
		/// Walks up from this control to the enclosing `PaginaBase` on every access. It can be null
		/// before the page is in the tree, which is why the `Loaded` handler checks it before
		/// subscribing.
		/// </summary>
		private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
		{
			get { return (VelleLio.Silverlight.Controls.PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this, ""); }
		}

		/// <summary>
		/// Enclosing main page, looked up on every access. It is used to open other screens by
		/// title and to read the user's permissions and connection data.
		/// </summary>
		private SuperADMINISTRADOR.UI.Home.Principal PaginaPrincipal
		{
			get { return (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this, ""); }
		}

		/// <summary>
		/// Casts the form's `DataContext`. Any code that replaces `Pmanager.Entidad` must also
		/// assign `LayoutRoot_Fuente.DataContext`, or this property keeps returning the old
		/// supplier.
		/// </summary>
		private Proveedor ProveedorActual
		{
			get { return (Proveedor)LayoutRoot_Fuente.DataContext; }
		}

		#region Eventos
		/// <summary>
		/// A non-empty `parametrosExtras` must be an integer supplier id, because `int.Parse`
		/// throws on anything else. Handlers that need no ancestor page are wired here; the ones
		/// that need `PaginaBase` wait for `Loaded`.
		/// </summary>
		public ProveedoresAcreedores(string parametrosExtras = "")
		{
			if (!string.IsNullOrEmpty(parametrosExtras)) _idProveedorBuscar = int.Parse(parametrosExtras);

			// `InitializeComponent` must run before `InicializarAP` and the subscriptions below,
			// since they use the named controls it creates.
			InitializeComponent();
			InicializarAP();
			this.Loaded += ProveedoresAcreedores_Loaded;

			// Choosing a company reloads the branch list with only that company's own branches,
			// those whose two catalog codes are null. When exactly one branch comes back it is
			// selected, and then the shared-catalog ids are refreshed for that branch.
			cboEmpresas.ElementoSeleccionado += (s, a) => 
			{
				cboSucursales.Recargar("entidad.Empresa.Id=" + cboEmpresas.SelectedId + " and entidad.CodigoCatalogoEmpresa = null and entidad.CodigoCatalogoSucursal = null", (ss, aa) => { 
					cboSucursales.Foco(0);
					if (cboSucursales.NumeroRegistros == 1)
					{
						var idSuc = ((ListaConsultaGenerica)cboSucursales.ItemsSource)[0].Id;
						cboSucursales.SelectedId = idSuc;
					}
					VerificarComparteCatalogos();
				});
			};
			txtDomicilio.Aceptar_Click += txtDomicilio_Aceptar_Click;
			txtDomicilio.AntesAbrirCaptura += txtDomicilio_AntesAbrirCaptura;
			LinkCodigosContables.Hipervinculo_onClick += LinkCodigosContables_Hipervinculo_onClick;
			txtContacto1.Hipervinculo_onClick += txtContacto1_Hipervinculo_onClick;
			txtContacto2.Hipervinculo_onClick += txtContacto2_Hipervinculo_onClick;
			txtContacto3.Hipervinculo_onClick += txtContacto3_Hipervinculo_onClick;
			txtProveedor.CajaTexto_KeyDown += txtProveedor_CajaTexto_KeyDown;
			cmbTipoPersona.ElementoSeleccionado += cmbTipoPersona_ElementoSeleccionado;
			txtInformacionGenerica.AntesAbrirCaptura += txtInformacionGenerica_AntesAbrirCaptura;
			txtInformacionGenerica.Aceptar_Click += txtInformacionGenerica_Aceptar_Click;
			txtRFC.CajaTexto_TextChanged += txtRFC_CajaTexto_TextChanged;
			cboTipoTercero.ElementoSeleccionado += cboTipoTercero_ElementoSeleccionado;
			lblConsignadoA.Hipervinculo_onClick += lblConsignadoA_Hipervinculo_onClick;
			cboProveedor.CajaTexto_KeyDown += cboProveedor_CajaTexto_KeyDown;
			cboProveedor.LostFocus += cboProveedor_LostFocus;
			tabs.SelectionChanged += tabs_SelectionChanged;
			txtNomCorto.CajaTexto_KeyDown += txtNomCorto_CajaTexto_KeyDown;
			txtnombre2.CajaTexto_KeyDown += txtnombre2_CajaTexto_KeyDown;
			txtRFC.OnControlAdelante += txtRFC_OnControlAdelante;
			txtCURP.OnControlAdelante += txtCURP_OnControlAdelante;
			txtNombreEmpresa.OnControlAdelante += txtNombreEmpresa_OnControlAdelante;
			txtNombreEmpresa.CajaTexto_KeyDown += txtNombreEmpresa_CajaTexto_KeyDown;
			cboMoneda.Hipervinculo_onClick += cboMoneda_Hipervinculo_onClick;
			cboCondicionPago.Hipervinculo_onClick += cboCondicionPago_Hipervinculo_onClick;
			cboMetodoPago.Hipervinculo_onClick += cboMetodoPago_Hipervinculo_onClick;
			cboTipoEntrega.Hipervinculo_onClick += cboTipoEntrega_Hipervinculo_onClick;
			cboConducto.Hipervinculo_onClick += cboConducto_Hipervinculo_onClick;
			cboForma37.Hipervinculo_onClick += cboForma37_Hipervinculo_onClick;
			txtProveedorCabecera.CajaTexto_KeyDown += txtProveedorCabecera_CajaTexto_KeyDown;
			txtProveedor.LostFocus += txtProveedor_LostFocus;
			txtNacionalidad.LostFocus += txtNacionalidad_LostFocus;
			txtNacionalidad.CajaTexto_KeyDown += txtNacionalidad_CajaTexto_KeyDown;
			// The concept-of-payment link opens another screen of the main page by its title.
			cboConceptoPago.Hipervinculo_onClick += (s, a) => 
			{
				PaginaPrincipal.AbrirPantalla("Conceptos CargosAbonos Tesorería");
			};
			cboImpuesto.Hipervinculo_onClick += cboImpuesto_Hipervinculo_onClick;
			// The follow-up question checkbox is usable only while the fiscal-stimulus checkbox is
			// checked.
			chkAplicaEstimuloFiscal.Click += (aa, ss) =>
			{
				chkPreguntaAplicaEstimulo.IsEnabled = chkAplicaEstimuloFiscal.IsChecked;
			};
			cboEmpresas.Hipervinculo_onClick += (s, a) =>
			{
				PaginaPrincipal.AbrirPantalla("Empresas");
			};
			cboSucursales.Hipervinculo_onClick += (s, a) =>
			{
				PaginaPrincipal.AbrirPantalla("Sucursales");
			};
			cboBanco1.Hipervinculo_onClick += cboBanco1_Hipervinculo_onClick;
			cboBanco2.Hipervinculo_onClick += cboBanco2_Hipervinculo_onClick;
			cboBanco3.Hipervinculo_onClick += cboBanco3_Hipervinculo_onClick;
			cmbTipo.Hipervinculo_onClick += cmbTipoUsuario_Hipervinculo_onClick;
			cmbGrupo.Hipervinculo_onClick += cmbGrupo_Hipervinculo_onClick;
			cboTotalReporte.Hipervinculo_onClick += cboTotalReporte_Hipervinculo_onClick;
			// Marking the press as handled stops it from bubbling to parent elements. The action
			// itself runs on button release.
			btnPredefinidos.MouseLeftButtonDown += (s, a) => 
			{
				a.Handled = true;
			};
			btnPredefinidos.MouseLeftButtonUp += btnPredefinidos_MouseLeftButtonUp;
		}

		/// <summary>
		/// Opens the item-tax popup. When the popup closes, the current tax selection is saved, the
		/// combo is reloaded, and the saved id is reselected once the reload finishes.
		/// </summary>
		private void cboImpuesto_Hipervinculo_onClick(object sender, EventArgs e)
		{
			PopupArticuloImpuestos popArtImp = new PopupArticuloImpuestos();
			popArtImp.CerrarArticulosImpuestos += (s, ss) =>
			{
				idcomboImpuesto = cboImpuesto.SelectedId;
				cboImpuesto.Recargar("", (sds, sdd) =>
				{
					cboImpuesto.SelectedId = idcomboImpuesto;
				});
			};
			popArtImp.Show();
		}
		/// <summary>
		/// Does its work only on the first `Loaded`. Toolbar, request-complete and print handlers
		/// are attached only when an enclosing `PaginaBase` exists. `RequestManager_FormComplete`
		/// then performs the initial data load.
		/// </summary>
		private void ProveedoresAcreedores_Loaded(object sender, RoutedEventArgs e)
		{
			if (!_cargo)
			{
				cboProveedor.CajaTexto_SeleccionListaCatalogo += txtProveedor_CajaTexto_SeleccionListaCatalogo;
				if (PaginaBase != null)
				{
					cboSucursales.ElementoSeleccionado += cboSucursales_ElementoSeleccionado;
					PaginaBase.RequestManager.FormComplete += RequestManager_FormComplete;
					PaginaBase.ObtenerBarraBotones().btnConfiguracion_onClick += ProveedoresAcreedores_btnConfiguracion_onClick;
					PaginaBase.AyudaPagina = "Ayuda06-04CuentasPorPagar-Proveedores-Acreedores.htm";
					PaginaBase.btnImprimir_onClick += PaginaBase_btnImprimir_onClick;
					PaginaBase.ObtenerBarraBotones().btnNuevo_onClick += ProveedoresAcreedores_btnNuevo_onClick;
				}
				ServiciosCheque.LlenarTipoCuenta(cboTipoCuenta1);
				ServiciosCheque.LlenarTipoCuenta(cboTipoCuenta2);
				ServiciosCheque.LlenarTipoCuenta(cboTipoCuenta3);
				ServiciosCheque.LlenarMonedaLayout(cboMoneda1);
				ServiciosCheque.LlenarMonedaLayout(cboMoneda2);
				ServiciosCheque.LlenarMonedaLayout(cboMoneda3);
				// The credit and bank grids are visible only when the user's
				// `NoActualizarOpcionesCreditoCXP` permission is true, and with that same value
				// `bloquearCredito` disables the four credit combos.
				gridDatosProveedor.Visibility = PaginaPrincipal.PermisosUsuario.NoActualizarOpcionesCreditoCXP == true ? Visibility.Visible : Visibility.Collapsed;
				gridDatosBancarios.Visibility = PaginaPrincipal.PermisosUsuario.NoActualizarOpcionesCreditoCXP == true ? Visibility.Visible : Visibility.Collapsed;
				bloquearCredito(PaginaPrincipal.PermisosUsuario.NoActualizarOpcionesCreditoCXP);

				// The busy indicator stays on until the initial supplier load in
				// `RequestManager_FormComplete` turns it off.
				_cargo = true;
				busy_proveedores.IsBusy = true;
			}
		}
		#region Next_Back
		/// <summary>
		/// The sender is an object array whose element 1 is the chosen key. Parsing it to an int
		/// and back normalises it, so a value such as 007 becomes 7, before the full lookup runs.
		/// </summary>
		private void txtProveedor_CajaTexto_SeleccionListaCatalogo(object sender, EventArgs e)
		{
			cboProveedor.Text = int.Parse(((object[])sender)[1].ToString()).ToString();
			BuscarProveedorCompleto();
		}
		/// <summary>
		/// Fetches the predefined values for the selected company and branch. On an existing
		/// supplier they fill only empty fields; on a new one they overwrite all of them (see
		/// `AsignarPredefinido`).
		/// </summary>
		private void btnPredefinidos_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			ObtenerConfiguracion(cboEmpresas.SelectedId, cboSucursales.SelectedId, (_s, _a) =>
			{
				if (_s != null) AsignarPredefinido((PredefinidoProveedor)_s);
			});
		}
		/// <summary>
		/// Runs the generic search filter on the nationality key field, keyed on `Clave`. When the
		/// search returns a value, the nationality is looked up by that numeric key.
		/// </summary>
		private void txtNacionalidad_CajaTexto_KeyDown(object sender, KeyEventArgs e)
		{
			SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica serviciosbusquedaGrl = new ServiciosBusquedaGenerica();
			serviciosbusquedaGrl.FiltrarBusqueda(e.Key, typeof(SuperADMINISTRADOR.UI.Core.Nacionalidad), txtNacionalidad, false, (aa, ss) =>
			{
				if (!string.IsNullOrEmpty(txtNacionalidad.Text)) BuscarNacionalidad(int.Parse(txtNacionalidad.Text));
			}, "Clave");
		}
		/// <summary>
		/// A lookup happens only when the text differs from the control's previous value, and not
		/// when a backward navigation was flagged.
		/// </summary>
		private void txtNacionalidad_LostFocus(object sender, RoutedEventArgs e)
		{
			if (txtNacionalidad.Text != txtNacionalidad.ValorAnterior.ToString())
			{
				if (!_navegarAtrasNac)
				{
					if (!string.IsNullOrEmpty(txtNacionalidad.Text)) BuscarNacionalidad(int.Parse(txtNacionalidad.Text));
				}
				else _navegarAtrasNac = false;
			}
			else
			{
				_navegarAdelanteNac = false;
			}
		}
		#endregion
		#region  Bancos

		/// <summary>
		/// Opens the bank catalog. When it closes, this combo is reloaded with only banks whose
		/// `Tipo` is 1. The handlers for the other two bank combos work the same way.
		/// </summary>
		private void cboBanco1_Hipervinculo_onClick(object sender, EventArgs e)
		{
			ServiciosBanco.AbrirCatalogoBancos((x, y) =>
			{
				this.cboBanco1.Recargar("entidad.Tipo = 1");
			});
		}
		/// <summary>
		/// Same as the first bank link, for the second bank combo.
		/// </summary>
		private void cboBanco2_Hipervinculo_onClick(object sender, EventArgs e)
		{
			ServiciosBanco.AbrirCatalogoBancos((x, y) =>
			{
				this.cboBanco2.Recargar("entidad.Tipo = 1");
			});
		}
		/// <summary>
		/// Same as the first bank link, for the third bank combo.
		/// </summary>
		private void cboBanco3_Hipervinculo_onClick(object sender, EventArgs e)
		{
			ServiciosBanco.AbrirCatalogoBancos((x, y) =>
			{
				this.cboBanco3.Recargar("entidad.Tipo = 1");
			});
		}
		/// <summary>
		/// A changed key is looked up through `BuscarProveedor` with a non-empty argument, which
		/// fills `ProveedorCartera`. An unchanged key instead clears the linked supplier and its
		/// label. Before clearing, the toolbar is switched to modify mode if a linked supplier was
		/// set.
		/// </summary>
		private void txtProveedor_LostFocus(object sender, RoutedEventArgs e)
		{
			if (txtProveedor.Text != txtProveedor.ValorAnterior.ToString())
			{
				if (!_navegarAtrasProv)
				{
					if (!string.IsNullOrEmpty(txtProveedor.Text)) BuscarProveedor(txtProveedor.Text);
				}
				else _navegarAtrasProv = false;
			}
			else
			{
				if (ProveedorActual.ProveedorCartera != null && ProveedorActual.ProveedorCartera.Id != 0) PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
				lblNombreProveedor.Text = "";
				ProveedorActual.ProveedorCartera = null;
			}
		}

		/// <summary>
		/// Opens the accounting-codes popup for the current supplier id.
		/// </summary>
		private void LinkCodigosContables_Hipervinculo_onClick(object sender, EventArgs e)
		{
			PopupCodigosContables popCodigosContables = new PopupCodigosContables(ProveedorActual.Id);
			popCodigosContables.Show();
		}

		private void txtNombreEmpresa_OnControlAdelante(object sender, EventArgs e) { }

		/// <summary>
		/// Moving forward from CURP opens the address capture window.
		/// </summary>
		private void txtCURP_OnControlAdelante(object sender, EventArgs e) { txtDomicilio.MostrarVentanaDireccion(); }

		/// <summary>
		/// A forward navigation key from the given-name field moves focus into the active tab.
		/// </summary>
		private void txtnombre2_CajaTexto_KeyDown(object sender, KeyEventArgs e)
		{
			if (Tools.teclaNavegacionSiguiente(e)) EnviarFocoTabActivo();
		}
		/// <summary>
		/// Opens the other-options popup for the current supplier's company and branch.
		/// </summary>
		private void ProveedoresAcreedores_btnConfiguracion_onClick(object sender, EventArgs e)
		{
			PopupProveedoresOtrasOpciones popConfiguraciones = new PopupProveedoresOtrasOpciones(ProveedorActual.Empresa.Id, ProveedorActual.Sucursal.Id);
			popConfiguraciones.Cerro += (s, a) =>
			{
			};
			popConfiguraciones.Show();
		}
		/// <summary>
		/// A non-empty RFC starts the duplicate check in non-saving mode; when that check passes it
		/// continues to the address window or to CURP. An empty RFC cancels the default navigation
		/// and opens the address window directly.
		/// </summary>
		private void txtRFC_OnControlAdelante(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(txtRFC.Valor)) BuscarDatosRepetidos(txtRFC.Valor, cboEmpresas.SelectedId, cboSucursales.SelectedId);
			else
			{
				txtRFC.CancelarNavegacion = true;
				txtDomicilio.MostrarVentanaDireccion();
			}
		}

		/// <summary>
		/// On the general tab, forward navigation from the short name is replaced by focusing the
		/// RFC field.
		/// </summary>
		private void txtNomCorto_CajaTexto_KeyDown(object sender, KeyEventArgs e)
		{
			if (Tools.teclaNavegacionSiguiente(e))
			{
				var tabItem = ((TabItem)tabs.SelectedItem);
				if (tabItem.Name == "tabGenerales")
				{
					txtNomCorto.CancelarNavegacion = true;
					txtRFC.Foco(70);
				}
			}
		}

		/// <summary>
		/// Each tab change moves focus to that tab's first field through `EnviarFocoTabActivo`.
		/// </summary>
		private void tabs_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			EnviarFocoTabActivo();
		}

		/// <summary>
		/// Consignee data needs a saved supplier (`Id &gt; 0`); otherwise an alert returns focus to
		/// the key field.
		/// </summary>
		private void lblConsignadoA_Hipervinculo_onClick(object sender, EventArgs e)
		{
			if (ProveedorActual.Id > 0) 
			{
				SuperADMINISTRADOR.UI.Catalagos.ctrlConsignadoaDatos consignado = new SuperADMINISTRADOR.UI.Catalagos.ctrlConsignadoaDatos(ProveedorActual.Id, false);
				consignado.TipoConsignado = enumTipoConsignado.Proveedor;

				consignado.Show();
			}
			else 
			{
				CajaAlerta.Mostrar("Primero debe de seleccionar un Proveedor.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarCancelar, (s, a) => { cboProveedor.Foco(100); return; });
			}
		}

		/// <summary>
		/// The third-party type decides which operation types `cboTipoOperacion` offers.
		/// </summary>
		private void cboTipoTercero_ElementoSeleccionado(object sender, EventArgs e)
		{
			RecargarTipoOperacion(cboTipoTercero.SelectedId);
		}

		/// <summary>
		/// For person type 1, once the RFC has 4 or more characters CURP is enabled only when
		/// `Tools.EsPersonaFisica` accepts the RFC, and is cleared when it does not. An empty RFC
		/// disables and clears CURP, while lengths 1 to 3 change nothing. For other person types,
		/// typing exactly XAXX or XEXX raises the RFC maximum length to 13.
		/// </summary>
		private void txtRFC_CajaTexto_TextChanged(object sender, EventArgs e)
		{
			if (cmbTipoPersona.SelectedId == 1)
			{
				string rfc = sender.ToString();
				if (rfc.Length >= 4)
				{
					txtCURP.IsEnabled = Tools.EsPersonaFisica(rfc);
					if (!Tools.EsPersonaFisica(rfc)) txtCURP.Text = "";
				}
				else if (rfc.Length.Equals(0))
				{
					txtCURP.IsEnabled = false;
					txtCURP.Text = "";
				}
			}
			else
			{
				string rfc = sender.ToString();
				if ((rfc.Length == 4 && rfc == "XEXX") || (rfc.Length == 4 && rfc == "XAXX")) txtRFC.Longitud = 13;
			}
		}

		/// <summary>
		/// The accepted generic-information entity is stored on the current supplier.
		/// </summary>
		private void txtInformacionGenerica_Aceptar_Click(object sender, EventArgs e)
		{
			ProveedorActual.InformacionGenerica = (InformacionGenerica)sender;
		}

		/// <summary>
		/// Hands the editor the supplier's generic information, or a new empty one when it has
		/// none, along with the toolbar and `Pmanager`.
		/// </summary>
		private void txtInformacionGenerica_AntesAbrirCaptura(object sender, EventArgs e)
		{
			txtInformacionGenerica.EntidadInformacionGenerica = ProveedorActual.InformacionGenerica;

			if (ProveedorActual.InformacionGenerica == null)
				txtInformacionGenerica.EntidadInformacionGenerica = new InformacionGenerica();

			txtInformacionGenerica.Barra = PaginaBase.ObtenerBarraBotones();
			txtInformacionGenerica.Ap = Pmanager;
		}

		/// <summary>
		/// Opens the generic catalog editor bound to `cboTotalReporte`. It shows a unique 2-digit
		/// key and a unique 20-character name, restricted to `Tipo=4`.
		/// </summary>
		private void cboTotalReporte_Hipervinculo_onClick(object sender, EventArgs e)
		{
			VelleLio.Silverlight.Controls.ctrlCatalogoGenerico ctrlCG = new ctrlCatalogoGenerico(cboTotalReporte);
			ctrlCG.Icono = new Image() { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("../Content/imagenes/menuusuario/mnuProveedoresAcreedores.png", UriKind.Relative)) };
			ctrlCG.Titulo = "Totales en Reportes (Altas, Bajas, Cambios, Consulta y/o Impresión)";
			ctrlCG.CampoOrdenar = "Clave";
			ctrlCG.Width = 574;
			ctrlCG.Filtro = "Tipo=4";
			ctrlCG.EtiquetaClave = "Totales en Reportes";
			ctrlCG.EtiquetaTotales = "Totales en Reportes";
			ctrlCG.TituloReporte = "Totales en Reportes";
			ctrlCG.TipoEntidad = typeof(TotalReporte);
			ctrlCG.TipoEntidadLista = typeof(ListaTotalReporte);
			ctrlCG.Columnas = new ListaColumnaGrid {
				new ColumnaGrid 
				{
					Unico = true ,
					TipoEditor = enumTipoEditor.TextBox,
					Encabezado = "Clave",
					EsObligatorio = true, 
					Longitud = 2, 
					TipoDato = enumTipoDato.NumeroSinPunto,
				        PropiedadMapeo = "Clave"
				},

				new ColumnaGrid 
				{
					Unico = true, 
					TipoEditor =  enumTipoEditor.TextBox,
					Encabezado = "Nombre",
					EsObligatorio = true, 
					Longitud = 20, 
					TipoDato = enumTipoDato.Cadena,
					Width= 470,
				        PropiedadMapeo = "Nombre"
				}
			};
			ctrlCG.Show();
		}

		/// <summary>
		/// Same editor layout as the report-totals catalog, but for groups, bound to `cmbGrupo`
		/// with the same `Tipo=4` filter.
		/// </summary>
		private void cmbGrupo_Hipervinculo_onClick(object sender, EventArgs e)
		{
			VelleLio.Silverlight.Controls.ctrlCatalogoGenerico ctrlCG = new ctrlCatalogoGenerico(cmbGrupo);
			ctrlCG.Icono = new Image() { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("../Content/imagenes/menuusuario/mnuProveedoresAcreedores.png", UriKind.Relative)) };
			ctrlCG.Titulo = "Grupos, Categorías o Familias (Altas, Bajas, Cambios, Consulta y/o Impresión)";
			ctrlCG.CampoOrdenar = "Clave";
			ctrlCG.Width = 574;
			ctrlCG.Filtro = "Tipo=4";
			ctrlCG.EtiquetaClave = "Grupos, Categorías o Familias";
			ctrlCG.EtiquetaTotales = "Grupos, Categorías o Familia";
			ctrlCG.TituloReporte = "Grupos, Categorías o Familias";
			ctrlCG.TipoEntidad = typeof(Grupo);
			ctrlCG.TipoEntidadLista = typeof(ListaGrupo);
			ctrlCG.Columnas = new ListaColumnaGrid {
				new ColumnaGrid 
				{
					Unico = true ,
					TipoEditor = enumTipoEditor.TextBox,
					Encabezado = "Clave",
					EsObligatorio = true, 
					Longitud = 2, 
					TipoDato = enumTipoDato.NumeroSinPunto,
				        PropiedadMapeo = "Clave"
				},

				new ColumnaGrid 
				{
					Unico = true, 
					TipoEditor =  enumTipoEditor.TextBox,
					Encabezado = "Nombre",
					EsObligatorio = true, 
					Longitud = 20, 
					TipoDato = enumTipoDato.Cadena,
					Width= 470,
				        PropiedadMapeo = "Nombre"
				}
			};
			ctrlCG.Show();
		}

		/// <summary>
		/// Supplier-type catalog with no filter. Its third column is a combo that loads
		/// `TipoProveedorClase` entries and maps them to `Tipo.Id`.
		/// </summary>
		private void cmbTipoUsuario_Hipervinculo_onClick(object sender, EventArgs e)
		{
			VelleLio.Silverlight.Controls.ctrlCatalogoGenerico ctrlCG = new ctrlCatalogoGenerico(cmbTipo);
			ctrlCG.Icono = new Image() { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("../Content/imagenes/menuusuario/mnuProveedoresAcreedores.png", UriKind.Relative)) };
			ctrlCG.Titulo = "Tipos de Proveedor (Altas, Bajas, Cambios, Consulta y/o Impresión)";
			ctrlCG.CampoOrdenar = "Clave";
			ctrlCG.Width = 574;
			ctrlCG.EtiquetaClave = "Tipos de Proveedores";
			ctrlCG.EtiquetaTotales = "Tipos de Proveedores";
			ctrlCG.TituloReporte = "Tipos de Proveedore";
			ctrlCG.TipoEntidad = typeof(TipoProveedor);
			ctrlCG.TipoEntidadLista = typeof(ListaTipoProveedor);
			ctrlCG.Columnas = new ListaColumnaGrid {
				new ColumnaGrid 
				{
					Unico = true ,
					TipoEditor = enumTipoEditor.TextBox,
					Encabezado = "Clave",
					EsObligatorio = true, 
					Longitud = 2, 
					TipoDato = enumTipoDato.NumeroSinPunto,
				        PropiedadMapeo = "Clave"
				},

				new ColumnaGrid 
				{
					Unico = true, 
					TipoEditor =  enumTipoEditor.TextBox,
					Encabezado = "Nombre",
					EsObligatorio = true, 
					Longitud = 20, 
					TipoDato = enumTipoDato.Cadena,
					Width= 330,
				        PropiedadMapeo = "Nombre"
				},

				new ColumnaGrid 
				{
					TipoEditor = enumTipoEditor.ComboBox,
					Encabezado = "Tipo",
					EsObligatorio = false,
					Longitud = 50,
					TipoDato = enumTipoDato.Cadena,
					Width = 150,
				        PropiedadMapeo = "Tipo.Id",
				        AutoCargarCombo = true,
				        Entidad = "TipoProveedorClase",
				        TipoEncabezado = enumTipoHeader.Default,
					Render = "TipoNombreRender"
				}
			};
			ctrlCG.Show();
		}

		/// <summary>
		/// Clave "2" switches to the company-name layout with a 12-character RFC; any other choice
		/// switches to the person layout with a 13-character RFC. For example, switching to "2"
		/// while the limit is 13 and the RFC holds a normal 13-character value clears the RFC, then
		/// sets the limit to 12. The two generic RFC values are kept in either direction.
		/// </summary>
		private void cmbTipoPersona_ElementoSeleccionado(object sender, EventArgs e)
		{
			((ControlBase)sender).CancelarNavegacion = true;
			if ((ConsultaGenerica)cmbTipoPersona.SelectedItem != null)
			{
				if (((ConsultaGenerica)cmbTipoPersona.SelectedItem).Clave == "2")
				{
					lblApellidoM.Visibility = Visibility.Collapsed;
					lblApellidoP.Visibility = Visibility.Collapsed;
					lblNombreP.Visibility = Visibility.Collapsed;

					txtapellidoM.Visibility = Visibility.Collapsed;
					txtapellidoP.Visibility = Visibility.Collapsed;
					txtnombre2.Visibility = Visibility.Collapsed;

					txtNombreEmpresa.Visibility = Visibility.Visible;
					txtNombreEmpresa.EsObligatorio = true;

					txtnombre2.EsObligatorio = false;
					txtapellidoP.EsObligatorio = false;

					txtCURP.Habilitar = false;
					txtCURP.IsEnabled = false;
					txtCURP.Text = string.Empty;

					if (txtRFC.Longitud != 12 && txtRFC.Text != "XAXX010101000" && txtRFC.Text != "XEXX010101000")
					{
						txtRFC.Text = "";
					}
					if (txtRFC.Text == "XAXX010101000" || txtRFC.Text == "XEXX010101000") txtRFC.Longitud = 13;
					else txtRFC.Longitud = 12;
					txtNombreEmpresa.Foco(150);
				}
				else
				{
					lblApellidoM.Visibility = Visibility.Visible;
					lblApellidoP.Visibility = Visibility.Visible;
					lblNombreP.Visibility = Visibility.Visible;

					txtapellidoM.Visibility = Visibility.Visible;
					txtapellidoP.Visibility = Visibility.Visible;
					txtnombre2.Visibility = Visibility.Visible;

					txtNombreEmpresa.Visibility = Visibility.Collapsed;
					txtNombreEmpresa.EsObligatorio = false;
					txtnombre2.EsObligatorio = true;

					if (txtRFC.Longitud != 13 && txtRFC.Text != "XAXX010101000" && txtRFC.Text != "XEXX010101000")
					{
						txtRFC.Text = "";
					}
					txtRFC.Longitud = 13;
					txtapellidoP.EsObligatorio = true;
					// When returning to the person layout, the stored full name is split back into
					// the two surnames and the given name.
					DesglosarNombre(this.ProveedorActual);
					txtapellidoP.Foco(100);
				}
			}
		}

		/// <summary>
		/// Contact links 1 to 3 map to slots 0 to 2 of the supplier's contact list.
		/// </summary>
		private void txtContacto1_Hipervinculo_onClick(object sender, EventArgs e)
		{
			AbrirPopupContacto(0);
		}

		private void txtContacto2_Hipervinculo_onClick(object sender, EventArgs e)
		{
			AbrirPopupContacto(1);
		}

		private void txtContacto3_Hipervinculo_onClick(object sender, EventArgs e)
		{
			AbrirPopupContacto(2);
		}

		/// <summary>
		/// The address editor receives the supplier's address, or a new empty `Direccion` when
		/// there is none, plus the toolbar.
		/// </summary>
		private void txtDomicilio_AntesAbrirCaptura(object sender, EventArgs e)
		{
			if (ProveedorActual.Direccion == null)
				txtDomicilio.EntidadDireccion = new Direccion();
			else
				txtDomicilio.EntidadDireccion = ProveedorActual.Direccion;

			txtDomicilio.Barra = PaginaBase.ObtenerBarraBotones();
		}

		/// <summary>
		/// Stores the accepted address. In quick-capture mode, after 500 ms focus goes to the
		/// toolbar; otherwise the second tab is selected and its first field is focused.
		/// </summary>
		void txtDomicilio_Aceptar_Click(object sender, EventArgs e)
		{
			ProveedorActual.Direccion = (Direccion)sender;

			if (_esCapturaRapida)
				Tools.TimerUnaSolaVez(500, (s, a) =>
				{
					PaginaBase.ObtenerBarraBotones().Focus();
					PaginaBase.ObtenerBarraBotones().EnviarFoco();
				});
			else
			{
				tabs.SelectedIndex = 1;
				EnviarFocoTabActivo();
			}
		}

		/// <summary>
		/// Runs the initial load. `TabsComplete` first steps through every tab from last to first,
		/// then the callback continues. With no requested id, branches of the connection's company
		/// are reloaded and the first supplier is fetched with key 0. With a requested id, that
		/// supplier is loaded by id. Both paths turn off busy and focus the key field.
		/// </summary>
		private void RequestManager_FormComplete(object sender, EventArgs e)
		{
			busy_proveedores.IsBusy = true;
			TabsComplete((tcs, tca) =>
			{
				ObtenerPermisoUsuario();
				if (_idProveedorBuscar == 0)
				{
					// `idSuc` stays 0 unless the company has exactly one branch. For example, with
					// 3 branches the branch comes from the loaded supplier or from the connection,
					// because the override below applies only when `idSuc > 0`.
					int idSuc = 0;
					cboSucursales.Recargar("entidad.Empresa.Id=" + PaginaPrincipal._datosConexion.idEmpresa + " and entidad.CodigoCatalogoEmpresa = null and entidad.CodigoCatalogoSucursal = null", (sfsd, aada) =>
					{
						cboEmpresas.SelectedId = PaginaPrincipal._datosConexion.idEmpresa;
						if (cboSucursales.Count == 1)
						{
							idSuc = (int)cboSucursales.ObtenerPrimerId();
						}
						cboSucursales.SelectedId = idSuc;
						// `esPrimera` sends key 0 and skips the numeric check on the key field.
						BuscarProveedorCompleto(true, (ss, aa) =>
						{
							busy_proveedores.IsBusy = false;
							if (Pmanager.Entidad != null)
							{
								// The key combo's catalog is scoped to the loaded supplier's
								// company and branch.
								if (((Proveedor)(Pmanager.Entidad)).Empresa != null)
								{
									cboProveedor.IdEmpresa = ((Proveedor)(Pmanager.Entidad)).Empresa.Id;
									cboProveedor.IdSucursal = ((Proveedor)(Pmanager.Entidad)).Sucursal.Id;
									cboProveedor.CargarCatalogo();
								}
								if (((Proveedor)(Pmanager.Entidad)).Sucursal != null) cboSucursales.SelectedId = ((Proveedor)(Pmanager.Entidad)).Sucursal.Id;
								else cboSucursales.SelectedId = PaginaPrincipal._datosConexion.idSucursal;
								if (idSuc > 0) cboSucursales.SelectedId = idSuc;
								if (((Proveedor)(Pmanager.Entidad)).AplicaEstimuloFiscal)
								{
									chkPreguntaAplicaEstimulo.IsEnabled = chkAplicaEstimuloFiscal.IsChecked;
								}
							}
							cboProveedor.Foco(700);
						});
					});
				}
				else
				{
					Pmanager.BuscarEntidadPorId(_idProveedorBuscar, true, (ss, aa) =>
					{
						busy_proveedores.IsBusy = false;
						AdministradorPersistencia ap = (AdministradorPersistencia)ss;
						if (ap.Entidad != null && ((Proveedor)ap.Entidad).Empresa != null)
						{
							cboProveedor.IdEmpresa = ((Proveedor)ap.Entidad).Empresa.Id;
							cboProveedor.IdSucursal = ((Proveedor)ap.Entidad).Sucursal.Id;
							cboProveedor.CargarCatalogo();
						}
						cboProveedor.Foco(700);
					});
				}
				// A focus message control is created for `Pmanager` and kept hidden until it is
				// needed.
				Pmanager.MensajeNuevo = ctrlMensajeFoco.Mostrar("", LayoutRoot_Fuente, new Thickness(350, 0, 0, 0));
				Pmanager.MensajeNuevo.Visibility = Visibility.Collapsed;
			});
		}

		/// <summary>
		/// A new branch re-scopes the key combo's catalog and refreshes the shared-catalog ids.
		/// </summary>
		private void cboSucursales_ElementoSeleccionado(object sender, EventArgs e)
		{
			cargarCatalogoProveedor();
			VerificarComparteCatalogos();
		}

		/// <summary>
		/// Scopes `cboProveedor` to the selected company and branch and reloads its catalog. It
		/// runs after a branch change, a save and a delete.
		/// </summary>
		void cargarCatalogoProveedor()
		{
			cboProveedor.IdEmpresa = cboEmpresas.SelectedId;
			cboProveedor.IdSucursal = cboSucursales.SelectedId;
			cboProveedor.CargarCatalogo();
		}

		/// <summary>
		/// Fetches the predefined supplier values. An empty response gives a null to the callback,
		/// and every caller here ignores null.
		/// </summary>
		private void ObtenerConfiguracion(int idEmpresa, int idSucursal, EventHandler callback)
		{
			new AjaxRequest()
			{
				Uri = "CuentasPorPagar/ObtenerConfiguracionesPredefinidoProveedor",
				Params = new Dictionary<string, object>()
				{
					{ "idEmpresa", idEmpresa },
					{ "idSucursal", idSucursal }
				},
				AjaxResponse = (s, a) =>
				{
					PredefinidoProveedor predefinido = null;
					if (!string.IsNullOrEmpty(a.Result)) predefinido = (PredefinidoProveedor)JsonManager.ConvertJsonToObject(typeof(PredefinidoProveedor), a.Result);
					callback(predefinido, new EventArgs());
				}
			}.Request();
		}

		/// <summary>
		/// When `Id != 0`, each field is filled only while it is still 0 or empty. For example, an
		/// existing supplier with currency 2 keeps 2 even if the predefined currency is 1. A new
		/// supplier (`Id == 0`) takes every predefined value.
		/// </summary>
		private void AsignarPredefinido(PredefinidoProveedor p)
		{
			if (p != null)
			{
				if (ProveedorActual.Id != 0)
				{
					if (cboTipoProveedorTipo.SelectedId == 0) cboTipoProveedorTipo.SelectedId = p.IdTipo;
					if (cboTipoTercero.SelectedId == 0) cboTipoTercero.SelectedId = p.TiposOpTerceros;
					if (cboTipoOperacion.SelectedId == 0) cboTipoOperacion.SelectedId = p.Operacion;
					if (cboClase.SelectedId == 0) cboClase.SelectedId = p.ClaseProveedor;
					if (cmbTipo.SelectedId == 0) cmbTipo.SelectedId = p.TipoProveedor;
					if (cboTotalReporte.SelectedId == 0) cboTotalReporte.SelectedId = p.TotalReporte;
					if (cboCondicionPago.SelectedId == 0) cboCondicionPago.SelectedId = p.FormaPago;
					if (cboMetodoPago.SelectedId == 0) cboMetodoPago.SelectedId = p.MetodoPago;
					if (cboTipoEntrega.SelectedId == 0) cboTipoEntrega.SelectedId = p.TipoEntregaProveedor;
					if (cboConducto.SelectedId == 0) cboConducto.SelectedId = p.ConductoEntrega;
					if (cboMoneda.SelectedId == 0) cboMoneda.SelectedId = p.Moneda;
					if (string.IsNullOrEmpty(txtRFC.Text)) txtRFC.Text = p.Rfc;
				}
				else
				{
					cboTipoProveedorTipo.SelectedId = p.IdTipo;
					cboTipoTercero.SelectedId = p.TiposOpTerceros;
					cboTipoOperacion.SelectedId = p.Operacion;
					cboClase.SelectedId = p.ClaseProveedor;
					cmbTipo.SelectedId = p.TipoProveedor;
					cboTotalReporte.SelectedId = p.TotalReporte;
					cboCondicionPago.SelectedId = p.FormaPago;
					cboMetodoPago.SelectedId = p.MetodoPago;
					cboTipoEntrega.SelectedId = p.TipoEntregaProveedor;
					cboConducto.SelectedId = p.ConductoEntrega;
					cboMoneda.SelectedId = p.Moneda;
					txtRFC.Text = p.Rfc;
				}
			}
		}

		/// <summary>
		/// `_esNuevo` keeps the next `BuscarProveedorCompleto` response from loading or resetting
		/// the form. The first tab is shown and the predefined values for the selected company and
		/// branch are applied.
		/// </summary>
		private void ProveedoresAcreedores_btnNuevo_onClick(object sender, EventArgs e)
		{
			_esNuevo = true;
			tabs.SelectedItem = tabs.Items[0];
			CargarCapturaRapida();
			ObtenerConfiguracion(cboEmpresas.SelectedId, cboSucursales.SelectedId, (_s, _a) =>
			{
				if (_s != null) AsignarPredefinido((PredefinidoProveedor)_s);
			});
		}

		/// <summary>
		/// Opens the supplier printing popup.
		/// </summary>
		private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
		{
			PopupImpresionProveedores popImpresoinProveedores = new PopupImpresionProveedores();
			popImpresoinProveedores.Show();
		}

		/// <summary>
		/// Releases the save guard, returns to the first tab and reloads the key combo's catalog.
		/// </summary>
		private void Pmanager_DespuesGrabarEntidad(object sender, EventArgs e)
		{
			_grabando = false;
			tabs.SelectedIndex = 0;
			cargarCatalogoProveedor();
		}

        /// <summary>
        /// The key must be non-empty and not "0". The duplicate check then runs in saving mode, and
        /// only when it passes does it reach `GrabarEntidad`.
        /// </summary>
        private void Pmanager_AntesGrabarEntidad(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(cboProveedor.Text) && cboProveedor.Text != "0")
            {
                BuscarDatosRepetidos(ProveedorActual.Rfc, ProveedorActual.Empresa.Id, ProveedorActual.Sucursal.Id, true);
            }
            else
            {
                CajaAlerta.Mostrar("La clave del Proveedor Incorrecta.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarCancelar, (sss, aaa) => { cboProveedor.Foco(); }, string.Empty);
            }
        }

        /// <summary>
        /// Every `Pmanager` search result is bound to the form through `AsignarEntidad`.
        /// </summary>
        private void Pmanager_ResultadoBusqueda(object sender, EventArgs e)
        {
            AsignarEntidad();
        }
        #endregion

        /// <summary>
        /// Records whether the last key was a backward navigation, so `LostFocus` can skip its
        /// lookup. F2 opens the search for the linked supplier.
        /// </summary>
        private void txtProveedor_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (Tools.teclaNavegacionAnterior(e))
            {
                _navegarAtrasProv = true;
            }
            else
            {
                _navegarAtrasProv = false;
            }

            if (e.Key.Equals(Key.F2)) ObtenerBusquedaProveedor();
        }
        #endregion

        #region Metodos
        /// <summary>
        /// Selects the last tab, then hands off to `TabsCompleteDetail`, which steps down to the
        /// first tab before calling back.
        /// </summary>
        private void TabsComplete(EventHandler callback)
		{
			tabs.SelectedIndex = tabs.Items.Count - 1;
			TabsCompleteDetail(callback);
		}

		/// <summary>
		/// Each step waits 100 ms and moves one tab down. With 5 tabs the sequence is 4, 3, 2, 1,
		/// 0, about 400 ms, and only then does the callback run.
		/// </summary>
		private void TabsCompleteDetail(EventHandler callback)
		{
			if (tabs.SelectedIndex != 0)
				Tools.TimerUnaSolaVez(100, (s, a) =>
				{
					tabs.SelectedIndex = tabs.SelectedIndex - 1;
					this.TabsCompleteDetail(callback);
				});
			else
				callback(null, new EventArgs());
		}

		/// <summary>
		/// `true` disables the currency, payment-condition, payment-method and delivery-type
		/// combos; `false` enables them.
		/// </summary>
		private void bloquearCredito(bool bloquear)
		{
			cboMoneda.Habilitar = !bloquear;
			cboCondicionPago.Habilitar = !bloquear;
			cboMetodoPago.Habilitar = !bloquear;
			cboTipoEntrega.Habilitar = !bloquear;
		}

		/// <summary>
		/// Runs only for a selected branch (`SelectedId &gt; 0`). The response is two integers
		/// separated by `|`, company then branch. With no branch selected, the previous pair is
		/// kept.
		/// </summary>
		private void VerificarComparteCatalogos()
		{
			if (cboSucursales.SelectedId > 0)
			{
				new AjaxRequest()
				{
					Uri = "Configuracion/VerificarComparteCatalogos",
					Params = new Dictionary<string, object>()
					{
						{"idSucursal",cboSucursales.SelectedId}
					},
					AjaxResponse = (s, a) =>
					{
						string[] array = a.Result.Split('|');
						_idEmpresaObtieneCatalogo = int.Parse(array[0]);
						_idSucursalObtieneCatalogo = int.Parse(array[1]);
					}
				}.Request();
			}
		}

		/// <summary>
		/// Uses a separate persistence manager so the page's `Pmanager` entity is not replaced. The
		/// chosen supplier fills the key text and the current supplier's `ProveedorCartera`, which
		/// is created when null. The toolbar is then switched to modify mode.
		/// </summary>
		private void ObtenerBusquedaProveedor()
		{
			AdministradorPersistencia ApProveedor = new AdministradorPersistencia();
			ApProveedor.TipoEntidad = typeof(Proveedor);
			ApProveedor.TipoEntidadLista = typeof(ListaProveedor);
			ApProveedor.PropiedadClave = "Clave";
			ApProveedor.ResultadoBusqueda += (s, a) =>
			{
				Proveedor proveedorActual = (Proveedor)ApProveedor.Entidad;
				txtProveedor.Text = proveedorActual.Clave.ToString();
				if (ProveedorActual.ProveedorCartera == null) ProveedorActual.ProveedorCartera = new ProveedorDTO();
				ProveedorActual.ProveedorCartera.Id = proveedorActual.Id;
				ProveedorActual.ProveedorCartera.Clave = proveedorActual.Clave;
				ProveedorActual.ProveedorCartera.Nombre = proveedorActual.Nombre;
				PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
				lblNombreProveedor.Text = proveedorActual.Nombre;
			};
			string complementoFiltro = "";
			// Chooses the search scope. For example, shared ids 0 and 0 with company 3 and branch
			// 5 selected give " and (Proveedor.idEmpresa = 3 and Proveedor.idSucursal = 5)". Any
			// nonzero shared id makes the shared pair the scope instead.
			if (_idEmpresaObtieneCatalogo == 0 && _idSucursalObtieneCatalogo == 0) complementoFiltro = string.Format(" and (Proveedor.idEmpresa = {0} and Proveedor.idSucursal = {1})", cboEmpresas.SelectedId, cboSucursales.SelectedId);
			else complementoFiltro = string.Format(" and (Proveedor.idEmpresa = {0} and Proveedor.idSucursal = {1})", _idEmpresaObtieneCatalogo, _idSucursalObtieneCatalogo);

			ServiciosBusquedaGenericaSQL.MostrarBusquedaGenerica(ApProveedor, "Cuenta Por Pagar - Proveedores","",null,complementoFiltro);
		}

		/// <summary>
		/// When false, the next `EnviarFocoTabActivo` call moves no focus and sets this back to
		/// true.
		/// </summary>
		private bool _enviarFocoControlTab = true;
		/// <summary>
		/// Starts true and is replaced by the server answer from `VerificarOpcionCapturaRapida`. It
		/// decides where focus goes after an address is accepted.
		/// </summary>
		private bool _esCapturaRapida = true;
		#endregion

		#region Carga

		/// <summary>
		/// Does nothing until a company is selected. It then focuses the first field of the active
		/// tab, found by tab name; on `tabDiv` it sets up keyboard navigation for the grid instead.
		/// </summary>
		private void EnviarFocoTabActivo()
		{
			if (_enviarFocoControlTab)
			{
				if (cboEmpresas.SelectedId != 0)
				{
					switch (((TabItem)tabs.SelectedItem).Name)
					{
						case "tabGenerales":
							txtRFC.Foco(100); break;
						case "tabClasificacion":
							cboClase.Foco(100); break;
						case "tabDatos":
							cboMoneda.Foco(100); break;
						case "tabDiv":
							VelleLio.Silverlight.Controls.Servicios.Navegacion.AsignarNavegacion(gridTabDiv);
							break;
						case "tabDiversos":
							// Focus is not sent to tabDiversos controls for the company named in
							// SOLTEDEX, because HabilitarDeshabilitarControles disables them.
							if (!NombreEmpresaSeleccionada().Equals(SOLTEDEX)) cboDisponible1.Foco(100); break;
						default: break;
					}
				}
			}
			else _enviarFocoControlTab = true;
		}

		/// <summary>
		/// Asks the server whether quick capture applies to the current supplier's company and
		/// branch. `Boolean.Parse` throws on any answer other than true or false.
		/// </summary>
		private void VerificarOpcionCapturaRapida()
		{
			new AjaxRequest()
			{
				Uri = "CuentasPorPagar/VerificarCapturaRapidaProveedores",
				Params = new Dictionary<string, object>()
				{
					{ "idEmpresa", ProveedorActual.Empresa.Id },
					{ "idSucursal", ProveedorActual.Sucursal.Id }
				},
				AjaxResponse = (s, a) => { _esCapturaRapida = Boolean.Parse(a.Result); }
			}.Request();
		}
		#endregion

		/// <summary>
		/// For person type 1 the name is built as paternal, maternal and given names joined by
		/// single spaces, so Pérez, Gómez, Luis becomes "Pérez Gómez Luis", which `DesglosarNombre`
		/// splits back the same way. Budget lines not marked `Actualizado` get `Id` 0 before the
		/// list is attached and the save runs.
		/// </summary>
		private void GrabarEntidad()
		{
			if (!_grabando)
			{
				_grabando = true;
				if (cmbTipoPersona.SelectedId == 1) ProveedorActual.Nombre = txtapellidoP.Text + " " + txtapellidoM.Text + " " + txtnombre2.Text;

				if (presupuesto1.ListaPresupuesto != null)
				{
					foreach (Presupuesto item in presupuesto1.ListaPresupuesto)
					{
						if (!item.Actualizado) item.Id = 0;
					}
				}
				ProveedorActual.PresupuestosCompras = presupuesto1.ListaPresupuesto;
                Pmanager.Entidad = ProveedorActual;
				Pmanager.EjecutarGrabar();
			}
		}

		/// <summary>
		/// The message holds two `|`-separated booleans, lower-cased before parsing: whether a
		/// repeated RFC is allowed, then whether a repeated name is allowed. They reach the
		/// callback as a two-element array. When `success` is false the callback is never called,
		/// so the chain that depends on it stops.
		/// </summary>
		private void BuscarConfiguracionProveedor(int empresa, int sucursal, EventHandler callback)
		{
			new AjaxRequest()
			{
				Uri = "CuentasPorPagar/BuscarConfiguracionProveedoresSL",
				Params = new Dictionary<string, object>()
				{
					{"idEmpresa", empresa},
					{"idSucursal", sucursal}
				},

				AjaxResponse = (s, a) =>
				{
					var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
					if (result.success)
					{
						bool permiteMismoRFC = bool.Parse(result.message.Split('|')[0].ToLower());
						bool permiteMismoNombre = bool.Parse(result.message.Split('|')[1].ToLower());
						callback(new object[] { permiteMismoRFC, permiteMismoNombre }, new EventArgs());
					}
				}
			}.Request();

		}

		/// <summary>
		/// The callback gets `true` to continue and null to stop. With no match the result is
		/// `true`. A match where repeats are allowed asks Yes/No and continues only on Yes; a match
		/// where they are not allowed shows an alert and stops.
		/// </summary>
		private void BuscarProveedorExistentePorNombre(string nombre, int empresa, int sucursal, bool permiteMismoNombre, EventHandler callback)
		{
			BuscarProveedor(ProveedorActual.Id, nombre, empresa, sucursal, false, (ss, aa) =>
			{
				if (ss != null)
				{
					Proveedor proveedorRepetido = (Proveedor)ss;
					if (permiteMismoNombre)
					{
						CajaAlerta.Mostrar("El Nombre capturado ya existe en el Proveedor: "
							+ proveedorRepetido.Clave + " " + proveedorRepetido.Nombre + " \n ¿Desea continuar?",
							enumTipoAlerta.Informacion,
							enumTipoSecuenciaBotones.SiNo,
							(sss, aaa) =>
							{
								tabGenerales.IsSelected = true;
								if ((enumTipoBotonAlerta)sss == enumTipoBotonAlerta.Si) callback(true, new EventArgs());
								else callback(null, new EventArgs());
							});
					}
					else
					{
						CajaAlerta.Mostrar("El Nombre capturado ya existe en el Proveedor: "
							+ proveedorRepetido.Clave + " " + proveedorRepetido.Nombre,
							enumTipoAlerta.Informacion,
							enumTipoSecuenciaBotones.AceptarCancelar,
							(sss, aaa) => { callback(null, new EventArgs()); });
					}
				}
				else callback(true, new EventArgs());
			});
		}

		/// <summary>
		/// Looks up the RFC among other suppliers of the company and branch. A match is ignored
		/// when the current supplier's own RFC is one of the two generic values. In saving mode a
		/// passed check moves on to the name check and then `GrabarEntidad`; otherwise it only
		/// moves focus onward.
		/// </summary>
		private void BuscarDatosRepetidos(string rfc, int empresa, int sucursal, bool esGrabar = false)
		{
			BuscarConfiguracionProveedor(empresa, sucursal, (s, a) =>
			{
				bool permiteMismoRFC = (bool)((object[])s)[0];
				bool permiteMismoNombre = (bool)((object[])s)[1];
				BuscarProveedor(ProveedorActual.Id, rfc, empresa, sucursal, true, (ss, aa) =>
				{
					if (ss != null && ProveedorActual.Rfc != "XAXX010101000" && ProveedorActual.Rfc != "XEXX010101000")
					{
						Proveedor proveedorRepetido = (Proveedor)ss;
						if (permiteMismoRFC)
						{
							CajaAlerta.Mostrar("El RFC capturado ya existe en el Proveedor: "
								+ proveedorRepetido.Clave + " " + proveedorRepetido.Nombre + " \n ¿Desea continuar?",
								enumTipoAlerta.Informacion,
								enumTipoSecuenciaBotones.SiNo,
								(sss, aaa) =>
								{
									tabGenerales.IsSelected = true;
									if ((enumTipoBotonAlerta)sss == enumTipoBotonAlerta.Si)
									{
										// Outside saving mode, a confirmed duplicate moves on to
										// the address window when CURP is disabled, or to CURP
										// otherwise.
										if (!esGrabar)
										{
											if (!txtCURP.IsEnabled)
											{
												this.tabs.SelectedIndex = 0;
												this.txtDomicilio.MostrarVentanaDireccion();
											}
											else txtCURP.Foco();
										}
										else
										{
											string nombre = ObtenerNombreProveedor();
											BuscarProveedorExistentePorNombre(nombre, empresa, sucursal, permiteMismoNombre, (sss1, aaa1) =>
											{
												if (sss1 != null) GrabarEntidad();
											});
										}
									}
									else txtRFC.Foco(100);
								});
						}
						else
						{
							CajaAlerta.Mostrar("El RFC capturado ya existe en el Proveedor: "
								+ proveedorRepetido.Clave + " " + proveedorRepetido.Nombre,
								enumTipoAlerta.Informacion,
								enumTipoSecuenciaBotones.AceptarCancelar,
								(sss, aaa) =>
								{
									tabGenerales.IsSelected = true;
									txtRFC.Foco(100);
								});
						}
					}
					else
					{
						// With no blocking duplicate, saving mode continues to the name check;
						// otherwise the address window opens only when CURP is disabled.
						if (esGrabar)
						{
							string nombre = ObtenerNombreProveedor();
							BuscarProveedorExistentePorNombre(nombre, empresa, sucursal, permiteMismoNombre, (sss, aaa) =>
							{
								if (sss != null) GrabarEntidad();
							});
						}
						else
						{
							if (!txtCURP.IsEnabled)
							{
								tabs.SelectedIndex = 0;
								txtDomicilio.MostrarVentanaDireccion();
							}
						}
					}
				});
			});
		}

		/// <summary>
		/// The current id is sent so the supplier itself is not reported as a duplicate. An
		/// ampersand in the value is replaced by a marker token, and the load paths turn that token
		/// back into `&amp;`. A successful response carries Base64-encoded JSON of the matching
		/// `Proveedor`; anything else gives null.
		/// </summary>
		private void BuscarProveedor(int idActual, string dato, int empresa, int sucursal, bool esPorRFC, EventHandler callback)
		{
			var param = new Dictionary<string, object>()
			{
				{ "id", idActual },
				{ esPorRFC ? "rfc" : "nombre" , dato.Replace("&", "_ESTEEESUNAMPERSAM") },
				{ "idEmpresa", empresa },
				{ "idSucursal",sucursal }
			};

			new AjaxRequest()
			{
				Uri = esPorRFC ? "CuentasPorPagar/BuscarProveedorPorRFC" : "CuentasPorPagar/BuscarProveedorNombre",
				Params = param,
				AjaxResponse = (s, a) =>
				{
					var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
					if (result.success)
					{
						string jasonDecodificado = Security.Base64Decode(result.message);
						callback(JsonManager.ConvertJsonToObject(typeof(Proveedor), jasonDecodificado), new EventArgs());
					}
					else callback(null, new EventArgs());
				}

			}.Request();
		}

		/// <summary>
		/// Uses the same name order as `GrabarEntidad` but reads `Valor` instead of `Text`. For
		/// other person types it is the company name.
		/// </summary>
		private string ObtenerNombreProveedor()
		{
			string nombreProveedor = "";
			if (cmbTipoPersona.SelectedId == 1)
				nombreProveedor = txtapellidoP.Valor + " " + txtapellidoM.Valor + " " + txtnombre2.Valor;
			else
				nombreProveedor = txtNombreEmpresa.Text;

			return nombreProveedor;
		}


		/// <summary>
		/// Expects `cboEmpresas` to have a selected item whose type is `ConsultaGenerica`.
		/// </summary>
		private string NombreEmpresaSeleccionada()
		{
			return ((ConsultaGenerica)cboEmpresas.SelectedItem).Nombre;
		}

		/// <summary>
		/// Applies the predefined values only to a new supplier (`Id == 0`).
		/// </summary>
		private void AsignarDatosDefault()
		{
			if (ProveedorActual.Id == 0)
			{
				int idEmpresa = cboEmpresas.SelectedId;
				int idSucursal = cboSucursales.SelectedId;
				ObtenerConfiguracion(idEmpresa, idSucursal, (_s, _a) =>
				{
					if (_s != null) AsignarPredefinido((PredefinidoProveedor)_s);
				});
			}
		}

		/// <summary>
		/// Maps the third-party type to a filter on operation-type keys. For example, type 3 allows
		/// key 13 and keys 14 through 18. Any value other than 1 to 5 leaves the filter empty.
		/// </summary>
		private void RecargarTipoOperacion(int tipoTercero)
		{
			string filtro = string.Empty;

			switch (tipoTercero)
			{
				case 1: filtro = "Clave = 3  or Clave = 6 or Clave = 85"; break;
				case 2: filtro = "Clave = 3  or Clave = 85"; break;
				case 3: filtro = "Clave = 13  or (Clave >= 14 and Clave <= 18 ) "; break;
				case 4: filtro = "Clave = 19 or Clave = 11 or Clave = 3 or Clave = 6 or Clave = 86 or Clave = 85"; break;
				case 5: filtro = "Clave = 3 or Clave = 6 or Clave = 29 or Clave = 85 "; break;
			}

			cboTipoOperacion.Recargar(filtro, (s, a) => { });
		}

		/// <summary>
		/// Pads the contact list to three entries. For example, with 1 contact the loop adds
		/// entries at indexes 1 and 2; with 3 or more it adds nothing. `Contactos` must be a
		/// `Collection&lt;Contacto&gt;`.
		/// </summary>
		private void RellenarContactos()
		{
			int numContactosNecesarios = 3;
			int numContactosActuales = ((Collection<Contacto>)(ProveedorActual.Contactos)).Count;

			for (int i = numContactosActuales; i <= (numContactosNecesarios - 1); i++)
				((Collection<Contacto>)(ProveedorActual.Contactos)).Add(new Contacto());
		}

		/// <summary>
		/// `indexContacto` must be 0, 1 or 2. An empty slot gets a new contact. On accept, the
		/// edited contact replaces the slot and its report text is written to `txtContacto1`,
		/// `txtContacto2` or `txtContacto3`, found by name.
		/// </summary>
		private void AbrirPopupContacto(int indexContacto)
		{

			RellenarContactos();

			if (((Collection<Contacto>)(ProveedorActual.Contactos))[indexContacto] == null) ((Collection<Contacto>)(ProveedorActual.Contactos))[indexContacto] = new Contacto();

			ctrlContacto CPopupContacto = new ctrlContacto(((Collection<Contacto>)(ProveedorActual.Contactos))[indexContacto], indexContacto + 1, PaginaBase.ObtenerBarraBotones());

			CPopupContacto.Aceptar_Click += (s, a) =>
			{
				((Collection<Contacto>)(ProveedorActual.Contactos))[indexContacto] = (Contacto)s;

				((CajaTexto)this.FindName("txtContacto" + (indexContacto + 1).ToString())).Text = ((Contacto)s).ContactoFormatoReporte;
			};
			CPopupContacto.Show();
		}

		/// <summary>
		/// Splits the name on single spaces. For example, "Pérez Gómez Luis Ángel" gives paternal
		/// "Pérez", maternal "Gómez" and given "Luis Ángel". With exactly two parts the first goes
		/// to the maternal field and the second to the given name. One part changes nothing.
		/// </summary>
		private void DesglosarNombre(Proveedor provedor)
		{
			if (!string.IsNullOrEmpty(provedor.Nombre))
			{
				string[] nombres = provedor.Nombre.Split(' ');
				if (nombres.Length > 2)
				{
					string apellidop = nombres[0].ToString();
					string apellidoM = nombres[1].ToString();
					string nombre2 = "";
					for (int i = 2; i < nombres.Count(); i++)
					{
						nombre2 += nombres[i].ToString();
						if (i + 1 < nombres.Count())
						{
							nombre2 += " ";
						}
					}
					txtapellidoM.Text = apellidoM;
					txtapellidoP.Text = apellidop;
					txtnombre2.Text = nombre2;
				}
				else if (nombres.Length == 2)
				{
					txtapellidoM.Text = nombres[0].ToString();
					txtnombre2.Text = nombres[1].ToString();
				}
			}
		}
		#region AsignarEntidad

		/// <summary>
		/// Binds the `Pmanager` entity to the form. It restores `&amp;` in the name, fills the key
		/// text and the linked-supplier and nationality labels, picks the layout from
		/// `TiposPersonasSAT.Id`, and loads the budgets and the validated RFC and CURP. Finally it
		/// applies the per-company control lock.
		/// </summary>
		private void AsignarEntidad()
		{
			txtapellidoM.Text = "";
			txtapellidoP.Text = "";
			txtnombre2.Text = "";
            
			if (((Proveedor)(Pmanager.Entidad)).Nombre != null)
			{
				((Proveedor)(Pmanager.Entidad)).Nombre = ((Proveedor)(Pmanager.Entidad)).Nombre.Replace("_ESTEEESUNAMPERSAM", "&");
			}

			LayoutRoot_Fuente.DataContext = Pmanager.Entidad;
			// The key is captured now because, 900 ms later, the timer below writes it back into
			// `cboProveedor`.
			string claveProv =  ProveedorActual.Clave.ToString();
			cboProveedor.Text = ProveedorActual.Clave.ToString();

			if (((Proveedor)(Pmanager.Entidad)).ProveedorCartera != null) lblNombreProveedor.Text = ((Proveedor)(Pmanager.Entidad)).ProveedorCartera.Nombre;
			else lblNombreProveedor.Text = "";

			if (((Proveedor)(Pmanager.Entidad)).AplicaEstimuloFiscal)
			{
				chkPreguntaAplicaEstimulo.IsEnabled = chkAplicaEstimuloFiscal.IsChecked;
			}
			if (((Proveedor)(Pmanager.Entidad)).Nacionalidad != null) lblNacionalidad.Text = ((Proveedor)(Pmanager.Entidad)).Nacionalidad.Nombre;
			else lblNacionalidad.Text = "";

			if (ProveedorActual.TiposPersonasSAT != null)
			{
				// This path compares `TiposPersonasSAT.Id` with 2, while `BuscarProveedorCompleto`
				// compares its `Clave`.
				if (ProveedorActual.TiposPersonasSAT.Id == 2)
				{
					lblApellidoM.Visibility = Visibility.Collapsed;
					lblApellidoP.Visibility = Visibility.Collapsed;
					lblNombreP.Visibility = Visibility.Collapsed;
					lblNombreCorto.Visibility = Visibility.Collapsed;

					txtapellidoM.Visibility = Visibility.Collapsed;
					txtapellidoP.Visibility = Visibility.Collapsed;
					txtnombre2.Visibility = Visibility.Collapsed;


					txtNombreEmpresa.Visibility = Visibility.Visible;
					txtNombreEmpresa.EsObligatorio = true;
					txtnombre2.EsObligatorio = false;
					txtapellidoP.EsObligatorio = false;
					txtCURP.Habilitar = false;
					txtCURP.IsEnabled = false;
					txtRFC.Longitud = 12;
				}
				else
				{
					lblApellidoM.Visibility = Visibility.Visible;
					lblApellidoP.Visibility = Visibility.Visible;
					lblNombreCorto.Visibility = Visibility.Visible;
					lblNombreP.Visibility = Visibility.Visible;

					txtapellidoM.Visibility = Visibility.Visible;
					txtapellidoP.Visibility = Visibility.Visible;
					txtRFC.Longitud = 13;
					txtnombre2.Visibility = Visibility.Visible;

					txtNombreEmpresa.Visibility = Visibility.Collapsed;
					if (ProveedorActual.Nombre != null)
					{
						this.DesglosarNombre(ProveedorActual);
					}
					// In the person layout, CURP is enabled only when the supplier already has an
					// RFC.
					if (string.IsNullOrEmpty(ProveedorActual.Rfc))
					{
						txtCURP.Habilitar = false;
						txtCURP.IsEnabled = false;
					}
					else
					{
						txtCURP.Habilitar = true;
						txtCURP.IsEnabled = true;
					}
					txtNombreEmpresa.EsObligatorio = false;
					txtnombre2.EsObligatorio = true;
					txtapellidoP.EsObligatorio = true;
				}
			}
			Pmanager.TotalRegistros();
			presupuesto1.ListaPresupuesto = ((Proveedor)(Pmanager.Entidad)).PresupuestosCompras;

			txtRFC.RFC_CURP_Valido = ((Proveedor)(Pmanager.Entidad)).Rfc;
			txtCURP.RFC_CURP_Valido = ((Proveedor)(Pmanager.Entidad)).Curp;
			Tools.TimerUnaSolaVez(900, (s, a) => cboProveedor.Text = claveProv);
			HabilitarDeshabilitarControles();
		}

		#endregion

		/// <summary>
		/// Reloads the branches for the selected company and always selects the first one, then
		/// refreshes the shared-catalog ids.
		/// </summary>
		private void combo1_ElementoSeleccionado(object sender, EventArgs e)
		{
			if (cboEmpresas.SelectedItem != null)
				this.cboSucursales.Recargar("entidad.Empresa.Id = " + this.cboEmpresas.SelectedId.ToString() + " and entidad.CodigoCatalogoEmpresa = null and entidad.CodigoCatalogoSucursal = null", (s, a) =>
				{
					this.cboSucursales.SeleccionarPrimerItem();
					VerificarComparteCatalogos();
				});
		}

		/// <summary>
		/// Configures `Pmanager` for `Proveedor` entities, keyed on `Clave`, with `cboEmpresas` and
		/// `cboSucursales` as sub-keys and `cboProveedor` as the key control. After a next-key
		/// result, focus moves to the person type 1550 ms later. It also connects the search,
		/// generic-search, save, undo and delete events.
		/// </summary>
		private void InicializarAP()
		{
			this.Pmanager.Busy = busy_proveedores;
			Pmanager.TipoEntidad = typeof(Proveedor);
			Pmanager.TipoEntidadLista = typeof(ListaProveedor);
			Pmanager.PropiedadClave = "Clave";
			Pmanager.ResultadoClaveSiguiente += (s, a) =>
			{
				Tools.TimerUnaSolaVez(1550, (ss, aa) =>
				{
					cmbTipoPersona.Focus();
				});
			};
			Pmanager.SubClaves = "cboEmpresas,false|cboSucursales,false";
			Pmanager.ControlClave = "cboProveedor";
			Pmanager.ControlFoco = "cmbTipoPersona";
			Pmanager.ResultadoBusqueda += Pmanager_ResultadoBusqueda;
			// The generic search opened by `Pmanager` uses the same scope rule as the other
			// supplier searches: the shared pair when either id is nonzero, else the selected
			// combos.
			Pmanager.ResultadoObtenerBusquedaGenerica += (s, a) =>
			{
				string complementoFiltro = "";
				if (_idEmpresaObtieneCatalogo == 0 && _idSucursalObtieneCatalogo == 0) complementoFiltro = string.Format(" and (Proveedor.idEmpresa = {0} and Proveedor.idSucursal = {1})", cboEmpresas.SelectedId, cboSucursales.SelectedId);
				else complementoFiltro = string.Format(" and (Proveedor.idEmpresa = {0} and Proveedor.idSucursal = {1})", _idEmpresaObtieneCatalogo, _idSucursalObtieneCatalogo);
				SuperADMINISTRADOR.UI.Catalagos.BusquedaGenerica.ServiciosBusquedaGenericaSQL.MostrarBusquedaGenerica((AdministradorPersistencia)s, _nombreExcel, "", null, complementoFiltro);
			};
			Pmanager.AntesGrabarEntidad += Pmanager_AntesGrabarEntidad;
			Pmanager.DespuesGrabarEntidad += Pmanager_DespuesGrabarEntidad;
			Pmanager.ResultadoDeshacer += Pmanager_ResultadoDeshacer;
			// After a delete the key combo's catalog is reloaded for the selected company and
			// branch.
			Pmanager.ResultadoEliminar += (s, a) =>
			{
				cargarCatalogoProveedor();
			};
		}

		/// <summary>
		/// Disables the short name, header supplier, credit limit, notes, budgets and the nine
		/// available combos, but only when the selected company's name equals `SOLTEDEX`. Nothing
		/// here re-enables them.
		/// </summary>
		private void HabilitarDeshabilitarControles()
		{
			if (NombreEmpresaSeleccionada().Equals(SOLTEDEX))
			{
				txtNomCorto.IsEnabled = false;
				txtProveedorCabecera.IsEnabled = false;
				txtLimiteCredito.IsEnabled = false;
				txtObservaciones.IsEnabled = false;

				presupuesto1.IsEnabled = false;

				cboDisponible1.IsEnabled = false;
				cboDisponible2.IsEnabled = false;
				cboDisponible3.IsEnabled = false;
				cboDisponible4.IsEnabled = false;
				cboDisponible5.IsEnabled = false;
				cboDisponible6.IsEnabled = false;
				cboDisponible7.IsEnabled = false;
				cboDisponible8.IsEnabled = false;
				cboDisponible9.IsEnabled = false;
			}
		}
		/// <summary>
		/// Same splitting rule as `DesglosarNombre`; `BuscarProveedorCompleto` calls this one.
		/// </summary>
		private void desglosarNombre(Proveedor proveedor)
		{
			if (!string.IsNullOrEmpty(proveedor.Nombre))
			{
				string[] nombres = proveedor.Nombre.Split(' ');
				if (nombres.Length > 2)
				{
					string apellidop = nombres[0].ToString();
					string apellidoM = nombres[1].ToString();
					string nombre2 = "";
					for (int i = 2; i < nombres.Count(); i++)
					{
						nombre2 += nombres[i].ToString();
						if (i + 1 < nombres.Count())
						{
							nombre2 += " ";
						}
					}
					txtapellidoM.Text = apellidoM;
					txtapellidoP.Text = apellidop;
					txtnombre2.Text = nombre2;
				}
				else if (nombres.Length == 2)
				{
					txtapellidoM.Text = nombres[0].ToString();
					txtnombre2.Text = nombres[1].ToString();
				}
			}
		}
		/// <summary>
		/// After an undo that leaves an unsaved supplier (`Id == 0`), the three name fields are
		/// emptied.
		/// </summary>
		private void Pmanager_ResultadoDeshacer(object sender, EventArgs e)
		{
			if (((Proveedor)sender).Id == 0)
			{
				txtapellidoM.Text = "";
				txtapellidoP.Text = "";
				txtnombre2.Text = "";
			}
		}

		/// <summary>
		/// The first `|`-separated field of the response is a boolean that shows or hides the
		/// user-configuration toolbar button.
		/// </summary>
		private void ObtenerPermisoUsuario()
		{
			new AjaxRequest()
			{
				Uri = "Configuracion/VerificarPermisoOtrasOpcionesUsuario",
				Params = new Dictionary<string, object>()
				{
					{ "idUsuario", PaginaPrincipal.DatosConexion.idUsuario}
				},
				AjaxResponse = (s, a) =>
				{
					string[] array = a.Result.Split('|');
					bool permiso = bool.Parse(array[0]);
					// The page is found by walking up from `txtapellidoM`.
					VelleLio.Silverlight.Controls.PaginaBase pagina = (VelleLio.Silverlight.Controls.PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this.txtapellidoM, "");
					BarraBotones barra = pagina.ObtenerBarraBotones();
					barra.MostrarBoton(enumTipoBoton.ConfiguracionUsuario, permiso);
				}
			}.Request();
		}

		/// <summary>
		/// Leaving the key field with any text triggers the full lookup.
		/// </summary>
		private void cboProveedor_LostFocus(object sender, RoutedEventArgs e)
		{
			if (cboProveedor.Text != "")
			{
				BuscarProveedorCompleto();
			}
		}

		/// <summary>
		/// A forward key with a header key other than empty or "0" looks up the header supplier;
		/// `BuscarProveedor` is called with no argument, which selects header mode.
		/// </summary>
		private void txtProveedorCabecera_CajaTexto_KeyDown(object sender, KeyEventArgs e)
		{
			SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica serviciosbusquedaGrl = new ServiciosBusquedaGenerica();
			serviciosbusquedaGrl.FiltrarBusqueda(e.Key, typeof(SuperADMINISTRADOR.UI.Core.Proveedor), txtProveedorCabecera, false, null, "Clave");
			if (txtProveedorCabecera.Valor != "" && txtProveedorCabecera.Valor != "0" && Tools.teclaNavegacionSiguiente(e))
			{
				BuscarProveedor();
			}
		}
		#region Metodos/Funciones
		/// <summary>
		/// A response starting with "false" shows an alert, and the nationality is set to null when
		/// the alert closes. Otherwise the JSON becomes the supplier's nationality and its name
		/// fills the label.
		/// </summary>
		private void BuscarNacionalidad(int claveNacionalidad)
		{
			AjaxRequest objAjax = new AjaxRequest();
			objAjax.Uri = "CuentasPorPagar/BuscarNacionalidad";
			objAjax.Params = new Dictionary<string, object>
			{
				{ "claveNacionalidad", claveNacionalidad }
			};
			objAjax.AjaxResponse += (s, a) =>
			{
				if (a.Result.Split('|')[0] == "false")
				{
					CajaAlerta.Mostrar("La Nacionalidad indicada no existe.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarCancelar, (ss, aa) =>
					{
						((Proveedor)(LayoutRoot_Fuente.DataContext)).Nacionalidad = null;
						txtNacionalidad.Foco(100);
					});
				}
				else
				{
					Nacionalidad nacionalidad = (Nacionalidad)JsonManager.ConvertJsonToObject(typeof(Nacionalidad), a.Result);
					((Proveedor)(LayoutRoot_Fuente.DataContext)).Nacionalidad = nacionalidad;
					lblNacionalidad.Text = nacionalidad.Nombre;
				}
			};
			objAjax.Request(null, RequestManager);
		}

		/// <summary>
		/// With an empty argument, the key comes from `txtProveedorCabecera` and the result fills
		/// `CabeceraProveedor`. With an argument, that key is used and the result fills
		/// `ProveedorCartera` and its label. Both keys go through `int.Parse`. A "false" response
		/// resets the header supplier to a new DTO in both modes.
		/// </summary>
		private void BuscarProveedor(string proveedorCartera = "")
		{
			txtProveedorCabecera.CancelarNavegacion = true;

			AjaxRequest objAjax = new AjaxRequest();
			objAjax.Uri = "CuentasPorPagar/BuscarProveedorPorClaveCompletoSL";
			objAjax.Params = new Dictionary<string, object>
			{
				{"claveProveedor", proveedorCartera != "" ? int.Parse(proveedorCartera) : int.Parse(txtProveedorCabecera.Valor)},
				{"idEmpresa", cboEmpresas.SelectedId},
				{"idSucursal", cboSucursales.SelectedId}
			};
			objAjax.AjaxResponse += (s, a) =>
			{
				if (a.Result.Split('|')[0] == "false")
				{
					CajaAlerta.Mostrar("El Proveedor indicado no existe.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarCancelar, (ss, aa) =>
					{
						((Proveedor)(LayoutRoot_Fuente.DataContext)).CabeceraProveedor = new ProveedorDTO();
						txtProveedorCabecera.Foco(100);
					});
				}
				else
				{
					ProveedorDTO auxiliar = (ProveedorDTO)JsonManager.ConvertJsonToObject(typeof(ProveedorDTO), a.Result);
					if (proveedorCartera == "")
					{
						txtLimiteCredito.Foco(100);
						((Proveedor)(LayoutRoot_Fuente.DataContext)).CabeceraProveedor = auxiliar;
					}
					else
					{
						((Proveedor)(LayoutRoot_Fuente.DataContext)).ProveedorCartera =  auxiliar ;
						lblNombreProveedor.Text = auxiliar.Nombre;
						chkGeneraCXP.Foco(1);
					}
				}
			};

			objAjax.Request(null, RequestManager);
		}

		/// <summary>
		/// The default move is cancelled, and focus goes to the active tab's first field.
		/// </summary>
		private void txtNombreEmpresa_CajaTexto_KeyDown(object sender, KeyEventArgs e)
		{
			if (Tools.teclaNavegacionSiguiente(e))
			{
				((ControlBase)sender).CancelarNavegacion = true;
				EnviarFocoTabActivo();
			}
		}

		private void CargarCapturaRapida()
		{
		}

		/// <summary>
		/// F2 opens the generic search on `Pmanager`, so a pick arrives through
		/// `ResultadoBusqueda`. A forward key with text, while the list is closed, runs the full
		/// lookup.
		/// </summary>
		private void cboProveedor_CajaTexto_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key.Equals(Key.F2))
			{
				string complementoFiltro = "";
				if (_idEmpresaObtieneCatalogo == 0 && _idSucursalObtieneCatalogo == 0) complementoFiltro = string.Format(" and (Proveedor.idEmpresa = {0} and Proveedor.idSucursal = {1})", cboEmpresas.SelectedId, cboSucursales.SelectedId);
				else complementoFiltro = string.Format(" and (Proveedor.idEmpresa = {0} and Proveedor.idSucursal = {1})", _idEmpresaObtieneCatalogo, _idSucursalObtieneCatalogo);
				SuperADMINISTRADOR.UI.Catalagos.BusquedaGenerica.ServiciosBusquedaGenericaSQL.MostrarBusquedaGenerica(Pmanager, _nombreExcel, "", null, complementoFiltro);
			}
			if (cboProveedor.Text != "" && Tools.teclaNavegacionSiguiente(e) && !cboProveedor.IsOpen)
			{
				BuscarProveedorCompleto();
			}
		}

		/// <summary>
		/// When `esPrimera` is false, a non-numeric key restores the previous text and returns
		/// without calling the callback. The server is asked for the typed key, or for 0 when
		/// `esPrimera` is true. In the response, the callback runs and `_esNuevo` is cleared every
		/// time.
		/// </summary>
		private void BuscarProveedorCompleto(bool esPrimera = false, EventHandler callback = null)
		{
			if (!esPrimera && !Tools.IsNumeric(cboProveedor.Valor))
			{
				if (cboProveedor.ValorAnterior != null) cboProveedor.Text = cboProveedor.ValorAnterior.ToString();
				else cboProveedor.Text = "";
				return;
			}

			int empresa = cboEmpresas.SelectedId;
			int sucursal = cboSucursales.SelectedId;

			AjaxRequest objAjax = new AjaxRequest();
			objAjax.Uri = "CuentasPorPagar/BuscarProveedorPorClaveCompletoSL";
			objAjax.Params = new Dictionary<string, object>
			{
				{"claveProveedor", esPrimera ? 0 : int.Parse(cboProveedor.Valor)},
				{"idEmpresa", empresa},
				{"idSucursal", sucursal}
			};
			objAjax.AjaxResponse += (s, a) =>
			{
				// During a New action the response is ignored, so the empty form prepared by the
				// toolbar stays.
				if (!_esNuevo)
				{
					if (a.Result.Split('|')[0] != "false")
					{
						Proveedor auxiliar = (Proveedor)JsonManager.ConvertJsonToObject(typeof(Proveedor), a.Result);

						Pmanager.Entidad = auxiliar;

						presupuesto1.ListaPresupuesto = auxiliar.PresupuestosCompras;
                        
						((Proveedor)(Pmanager.Entidad)).Nombre = ((Proveedor)(Pmanager.Entidad)).Nombre.Replace("_ESTEEESUNAMPERSAM", "&");
						LayoutRoot_Fuente.DataContext = Pmanager.Entidad;
						// The loaded id is kept in `Pmanager.IdAnterior`.
						Pmanager.IdAnterior = auxiliar.Id;

						txtRFC.RFC_CURP_Valido = auxiliar.Rfc;
						txtapellidoM.Text = "";
						txtapellidoP.Text = "";
						txtnombre2.Text = "";
						if (auxiliar.TiposPersonasSAT != null)
						{
							// This path compares `TiposPersonasSAT.Clave` with 2, while
							// `AsignarEntidad` compares its `Id`.
							if (auxiliar.TiposPersonasSAT.Clave == 2)
							{
								lblApellidoM.Visibility = Visibility.Collapsed;
								lblApellidoP.Visibility = Visibility.Collapsed;
								lblNombreP.Visibility = Visibility.Collapsed;

								txtapellidoM.Visibility = Visibility.Collapsed;
								txtapellidoP.Visibility = Visibility.Collapsed;
								txtnombre2.Visibility = Visibility.Collapsed;


								txtNombreEmpresa.Visibility = Visibility.Visible;
								txtNombreEmpresa.EsObligatorio = true;
								txtnombre2.EsObligatorio = false;
								txtapellidoP.EsObligatorio = false;
								txtCURP.Habilitar = false;
								txtCURP.IsEnabled = false;
								txtRFC.Longitud = 12;
							}
							else
							{
								lblApellidoM.Visibility = Visibility.Visible;
								lblApellidoP.Visibility = Visibility.Visible;
								lblNombreP.Visibility = Visibility.Visible;

								txtapellidoM.Visibility = Visibility.Visible;
								txtapellidoP.Visibility = Visibility.Visible;
								txtRFC.Longitud = 13;
								txtnombre2.Visibility = Visibility.Visible;

								txtNombreEmpresa.Visibility = Visibility.Collapsed;
								if (auxiliar.Nombre != null)
								{
									this.desglosarNombre(auxiliar);
								}
								if (string.IsNullOrEmpty(auxiliar.Rfc))
								{
									txtCURP.Habilitar = false;
									txtCURP.IsEnabled = false;
								}
								else
								{
									txtCURP.Habilitar = true;
									txtCURP.IsEnabled = true;
								}
								txtNombreEmpresa.EsObligatorio = false;
								txtnombre2.EsObligatorio = true;
								txtapellidoP.EsObligatorio = true;
							}
						}

						if (((Proveedor)(Pmanager.Entidad)).AplicaEstimuloFiscal)
						{
							chkPreguntaAplicaEstimulo.IsEnabled = chkAplicaEstimuloFiscal.IsChecked;
						}

						// A supplier that was found puts the toolbar out of modify mode.
						PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
					}
					else
					{
						// No supplier with that key: a new supplier is prepared that keeps the
						// typed key, company and branch, starts as person type 1 and receives the
						// predefined values. Company, branch and key are read before
						// `MostrarNuevo` and written back after the new entity is bound.
						tabs.SelectedItem = tabs.Items[0];
						int empresa1 = cboEmpresas.SelectedId;
						int sucursal1 = cboSucursales.SelectedId;
						string idProv = cboProveedor.Text;

						Pmanager.MostrarNuevo();
						Pmanager.Entidad = new Proveedor();
						LayoutRoot_Fuente.DataContext = Pmanager.Entidad;
						txtapellidoM.Text = "";
						txtapellidoP.Text = "";
						txtnombre2.Text = "";

						if (!string.IsNullOrEmpty(idProv))
						{
							((Proveedor)(LayoutRoot_Fuente.DataContext)).Clave = int.Parse(idProv);
						}
						cboEmpresas.SelectedId = empresa1;
						cboSucursales.SelectedId = sucursal1;
						cmbTipoPersona.SelectedId = 1;
						cmbTipoPersona.SelectedItem = new object();
						AsignarDatosDefault();
					}
				}
				if (callback != null) callback(null, new EventArgs());
				_esNuevo = false;
			};
			objAjax.Request(null, RequestManager);
		}
		#endregion

		/// <summary>
		/// Generic catalog for `cboForma37`, built on `ClaveForma37A` entities, with an optional
		/// 2-digit key and an optional 20-character name.
		/// </summary>
		private void cboForma37_Hipervinculo_onClick(object sender, EventArgs e)
		{
			VelleLio.Silverlight.Controls.ctrlCatalogoGenerico ctrlCG = new ctrlCatalogoGenerico(cboForma37);
			ctrlCG.Icono = new Image() { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("../Content/imagenes/menuusuario/mnuProveedoresAcreedores.png", UriKind.Relative)) };
			ctrlCG.Titulo = "Conductos de Entrega (Altas, Bajas, Cambios, Consulta y/o Impresión)";
			ctrlCG.CampoOrdenar = "Clave";
			ctrlCG.Width = 574;
			ctrlCG.EtiquetaClave = "Conducto de Entrega";
			ctrlCG.EtiquetaTotales = "Conductos de Entregas";
			ctrlCG.TituloReporte = "Conductos de Entregas";
			ctrlCG.TipoEntidad = typeof(ClaveForma37A);
			ctrlCG.TipoEntidadLista = typeof(ListaClaveForma37A);
			ctrlCG.Columnas = new ListaColumnaGrid {
				new ColumnaGrid 
				{
					Unico = true ,
					TipoEditor = enumTipoEditor.TextBox,
					Encabezado = "Clave",
					EsObligatorio = false, 
					Longitud = 2, 
					TipoDato = enumTipoDato.NumeroSinPunto,
				        PropiedadMapeo = "Clave"
				},

				new ColumnaGrid 
				{
					Unico = true, 
					TipoEditor =  enumTipoEditor.TextBox,
					Encabezado = "Nombre",
					EsObligatorio = false, 
					Longitud = 20, 
					TipoDato = enumTipoDato.Cadena,
					Width= 470,
				        PropiedadMapeo = "Nombre"
				}
			};
			ctrlCG.Show();
		}

		/// <summary>
		/// Delivery-channel catalog for `cboConducto`, with an optional 2-digit key and an optional
		/// 20-character name.
		/// </summary>
		private void cboConducto_Hipervinculo_onClick(object sender, EventArgs e)
		{
			VelleLio.Silverlight.Controls.ctrlCatalogoGenerico ctrlCG = new ctrlCatalogoGenerico(cboConducto);
			ctrlCG.Icono = new Image() { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("../Content/imagenes/menuusuario/mnuProveedoresAcreedores.png", UriKind.Relative)) };
			ctrlCG.Titulo = "Conductos de Entrega (Altas, Bajas, Cambios, Consulta y/o Impresión)";
			ctrlCG.CampoOrdenar = "Clave";
			ctrlCG.Width = 574;
			ctrlCG.EtiquetaClave = "Conducto de Entrega";
			ctrlCG.EtiquetaTotales = "Conductos de Entregas";
			ctrlCG.TituloReporte = "Conductos de Entregas";
			ctrlCG.TipoEntidad = typeof(ConductoEntrega);
			ctrlCG.TipoEntidadLista = typeof(ListaConductoEntrega);
			ctrlCG.Columnas = new ListaColumnaGrid {
				new ColumnaGrid 
				{
					Unico = true ,
					TipoEditor = enumTipoEditor.TextBox,
					Encabezado = "Clave",
					EsObligatorio = false, 
					Longitud = 2, 
					TipoDato = enumTipoDato.NumeroSinPunto,
				        PropiedadMapeo = "Clave"
				},

				new ColumnaGrid 
				{
					Unico = true, 
					TipoEditor =  enumTipoEditor.TextBox,
					Encabezado = "Nombre",
					EsObligatorio = false, 
					Longitud = 20, 
					TipoDato = enumTipoDato.Cadena,
					Width= 470,
				        PropiedadMapeo = "Nombre"
				}
			};
			ctrlCG.Show();
		}

		/// <summary>
		/// Delivery-type catalog for `cboTipoEntrega`, with the same two optional columns.
		/// </summary>
		private void cboTipoEntrega_Hipervinculo_onClick(object sender, EventArgs e)
		{
			VelleLio.Silverlight.Controls.ctrlCatalogoGenerico ctrlCG = new ctrlCatalogoGenerico(cboTipoEntrega);
			ctrlCG.Icono = new Image() { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("../Content/imagenes/menuusuario/mnuProveedoresAcreedores.png", UriKind.Relative)) };
			ctrlCG.Titulo = "Tipos de Entrega (Altas, Bajas, Cambios, Consulta y/o Impresión)";
			ctrlCG.CampoOrdenar = "Clave";
			ctrlCG.Width = 574;
			ctrlCG.EtiquetaClave = "Tipo de Entrega";
			ctrlCG.EtiquetaTotales = "Tipos de Entregas";
			ctrlCG.TituloReporte = "Tipos de Entregas";
			ctrlCG.TipoEntidad = typeof(TipoEntregaProveedor);
			ctrlCG.TipoEntidadLista = typeof(ListaTipoEntregaProveedor);
			ctrlCG.Columnas = new ListaColumnaGrid {
				new ColumnaGrid 
				{
					Unico = true ,
					TipoEditor = enumTipoEditor.TextBox,
					Encabezado = "Clave",
					EsObligatorio = false, 
					Longitud = 2, 
					TipoDato = enumTipoDato.NumeroSinPunto,
				        PropiedadMapeo = "Clave"
				},

				new ColumnaGrid 
				{
					Unico = true, 
					TipoEditor =  enumTipoEditor.TextBox,
					Encabezado = "Nombre",
					EsObligatorio = false, 
					Longitud = 20, 
					TipoDato = enumTipoDato.Cadena,
					Width= 470,
				        PropiedadMapeo = "Nombre"
				}
			};
			ctrlCG.Show();
		}

		/// <summary>
		/// Payment-method catalog. Besides the key and a 30-character name it has a required
		/// 4-character abbreviation, which need not be unique, and a checkbox column.
		/// </summary>
		private void cboMetodoPago_Hipervinculo_onClick(object sender, EventArgs e)
		{
			VelleLio.Silverlight.Controls.ctrlCatalogoGenerico ctrlCG = new ctrlCatalogoGenerico(cboMetodoPago);
			ctrlCG.Icono = new Image() { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("../Content/imagenes/menuusuario/mnuProveedoresAcreedores.png", UriKind.Relative)) };
			ctrlCG.Titulo = "Método de Pago (Altas, Bajas, Cambios, Consulta y/o Impresión)";
			ctrlCG.CampoOrdenar = "Clave";
			ctrlCG.Width = 574;
			ctrlCG.EtiquetaClave = "Método de Pago";
			ctrlCG.EtiquetaTotales = "Métodos de Pagos";
			ctrlCG.TituloReporte = "Métodos de Pagos";
			ctrlCG.TipoEntidad = typeof(MetodoPago);
			ctrlCG.TipoEntidadLista = typeof(ListaMetodoPago);
			ctrlCG.Columnas = new ListaColumnaGrid {
				new ColumnaGrid 
				{
					Unico = true ,
					TipoEditor = enumTipoEditor.TextBox,
					Encabezado = "Clave",
					EsObligatorio = false, 
					Longitud = 2, 
					TipoDato = enumTipoDato.NumeroSinPunto,
				        PropiedadMapeo = "Clave"
				},

				new ColumnaGrid 
				{
					Unico = true, 
					TipoEditor =  enumTipoEditor.TextBox,
					Encabezado = "Nombre",
					EsObligatorio = false, 
					Longitud = 30, 
					TipoDato = enumTipoDato.Cadena,
					Width= 470,
				        PropiedadMapeo = "Nombre"
				},
				
				new ColumnaGrid
				{        TextoAyuda="Abreviación de la Forma de Pago (4 caracteres). Ejemplos: Cheq, Créd.",
					TextoObligatorio = "Debe de indicar la Abreviación.",	
					Unico=false, 
					TipoEditor = enumTipoEditor.TextBox,
				        Encabezado = "Abrev.",
				        EsObligatorio = true, 
				        Longitud = 4, 
				        TipoDato = enumTipoDato.Cadena,
				        Width=80,
				        PropiedadMapeo = "Abreviacion"
				},
				
				new ColumnaGrid
				{ 
					TextoAyuda = "Indique si la Forma de Pago aplica para capturar los últimos 4 dígitos de la cuenta.",
					TipoEditor = enumTipoEditor.Checkbox,
				        Encabezado = "4 Dígitos", 
				        Width = 100,
				        PropiedadMapeo = "AplicaDigitos",
				        Render="AplicaDigitosRender"
				}
			};
			ctrlCG.Show();
		}

		/// <summary>
		/// When the payment-conditions popup closes, the combo is reloaded and refocused.
		/// </summary>
		private void cboCondicionPago_Hipervinculo_onClick(object sender, EventArgs e)
		{
			SuperADMINISTRADOR.UI.CuentasPorCobrar.PopupCondicionesPago popCondPago = new SuperADMINISTRADOR.UI.CuentasPorCobrar.PopupCondicionesPago(null);
			popCondPago.Cerro += (s, a) =>
			{
				cboCondicionPago.Recargar("", (ss, aa) => { cboCondicionPago.Foco(); });
			};
			popCondPago.Show();
		}

		/// <summary>
		/// Opens the currency screen by its title.
		/// </summary>
		private void cboMoneda_Hipervinculo_onClick(object sender, EventArgs e)
		{
			PaginaPrincipal.AbrirPantalla("Monedas");
		}

		private void PaginaBase_Loaded(object sender, RoutedEventArgs e)
		{

		}
	}
}

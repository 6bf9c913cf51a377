/*
 * Silverlight page that edits a company's branch expense budget assignment for a chosen year and
 * month. The constructor wires events on the persistence control ctrlAP, the grid and the year and
 * month inputs, and Loaded configures ctrlAP and the toolbar. Changing the year or month calls
 * BuscarEntidadPorAnioMes, which fetches the assignment from the server and binds it both to
 * LayoutRoot_Fuente and to the grid's data source. Saving runs through ctrlAP_AntesGrabarEntidad,
 * which posts the entity and its grid rows as JSON and rebinds the copy the server returns.
 * SumarTotalCapturado recomputes the displayed total after grid loads and edits.
 */
#region Directivas
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using System.Windows.Browser;

using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Completos;
using SuperADMINISTRADOR.UI.Core;

using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
#endregion

namespace SuperADMINISTRADOR.UI.Tesoreria.Gastos {
	public partial class AsignacionPresupuestoGastoSucursal : PaginaBase {
		#region Declaracion de variables
		private const String NOMBRE_ARCHIVO = "Asignacion_Presupuesto_Sucursal_Temporal.txt";
		/// <summary>
		/// Set to true when a save starts. It is cleared after the server responds or after the
		/// empty-detail alert closes. While it is true, further AntesGrabarEntidad calls do
		/// nothing.
		/// </summary>
		private bool _estaGrabando;
		#endregion

		#region Constructor
		 /// <summary>Constructor de la clase</summary>
		public AsignacionPresupuestoGastoSucursal() {
			InitializeComponent();
			this.Loaded += AsignacionPresupuestoSucursal_Loaded;
			ctrlAP.ResultadoBusqueda += ctrlAP_ResultadoBusqueda;
			// The generic search casts the sender to AdministradorPersistencia and opens the
			// search under the key "AsignaciónPresupuestoSucursal".
			ctrlAP.ResultadoObtenerBusquedaGenerica += delegate (object s, EventArgs a) {
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica(((AdministradorPersistencia)s), "AsignaciónPresupuestoSucursal", "", null, false, null, null, "");
			};
			gridPresupuestos.InicioEdicion += gridPresupuestos_InicioEdicion;
			gridPresupuestos.DespuesEliminarRegistro += gridPresupuestos_DespuesEliminarRegistro;
			gridPresupuestos.IndiceColumnaPrimerEditor = 2;
			gridPresupuestos.FinEdicionCelda += gridPresupuestos_FinEdicionCelda;
			// These are the row and list types the grid creates when capturing rows.
			// SumarTotalCapturado and the "new" handler cast FuenteDatos to this list type.
			gridPresupuestos.TipoEntidadCaptura = typeof(AsignacionPresupuestoGastoSucursalDetalle);
			gridPresupuestos.TipoEntidadCapturaLista = typeof(ListaAsignacionPresupuestoGastoSucursalDetalle);
			gridPresupuestos.FinEdicionRenglon += delegate (object s, EventArgs a) {
				SumarTotalCapturado();
			};
			cboMes.ElementoSeleccionado += cboMes_ElementoSeleccionado;
			txtAnio.LostFocus += txtAnio_LostFocus;
		}
		#endregion

		#region Propiedades
		 /// <summary>Obtiene el valor de la pagina Principal</summary>
		private SuperADMINISTRADOR.UI.Home.Principal Principal {
			get {
				// Walks up the visual tree to the Principal page. Its _datosConexion.idEmpresa
				// supplies the company id for the server requests on this page.
				return (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this);
			}
		}
		private PaginaBase PaginaBase {
			get {
				return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
			}
		}
		private BarraBotones Barra {
			get {
				// The parent lookup starts from txtAnio rather than from this page, so txtAnio
				// must already be in the visual tree.
				PaginaBase pag=(PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), txtAnio);
				BarraBotones barra = pag.ObtenerBarraBotones();
				return barra;
			}
		}
		#endregion

		#region Eventos
		 /// <summary>Evento del control mostrar el formulario</summary>
		private void AsignacionPresupuestoSucursal_Loaded(object sender, RoutedEventArgs e) {
			// ctrlAP must be configured before inicializa asks it for the initial entity.
			InicializarAP();
			DateTime Fecha=DateTime.Today;
			// An empty year becomes 0. Any other non-numeric text makes int.Parse throw.
			int anio = txtAnio.Text == "" ? 0 : int.Parse(txtAnio.Text);
			inicializa(anio,cboMes.SelectedId,Fecha);
			Barra.btnNuevo_onClickNormal += Barra_btnNuevo_onClickNormal;
			PaginaBase.btnImprimir_onClick += PaginaBase_btnImprimir_onClick;

			if (PaginaBase != null) PaginaBase.AyudaPagina = "Ayuda07-19Tesoreria-AsignacionGtosSucursal.htm";
			PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Nuevo);
		}

		private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e) {
			
		}

		private void Barra_btnNuevo_onClickNormal(object sender, EventArgs e) {
			String anio = txtAnio.Text;
			// The toolbar passes a bool as the sender. True clears the grid rows. False keeps the
			// current rows but zeroes their Ids, so they are sent as new rows for the new month.
			bool limpiandoDatos = (bool)sender;
			new AjaxRequest { 
				Uri = "Tesoreria/ObtenerUltimoMesAsignacionPresupuestoSucursal", 
				Params = new Dictionary<String, object> {
					{ "anio", txtAnio.Text }, 
					{ "idEmpresa", Principal._datosConexion.idEmpresa } }, 
				AjaxResponse = delegate (object ss, UploadStringCompletedEventArgs aa ) {
					// The server returns the next month to capture. A result of "13" means all
					// twelve months already exist, so the month is set to 12 and December is
					// loaded once the alert is accepted.
					if(int.Parse(aa.Result) == 13){
						txtAnio.Text = anio;
						cboMes.SelectedId = (int.Parse(aa.Result) - 1);
						CajaAlerta.Mostrar("Ya se capturaron los Presupuestos de este año se cargara la ultima (Diciembre).", enumTipoAlerta.EnterTab , enumTipoSecuenciaBotones.AceptarCancelar , delegate (object a, EventArgs s) {
							BuscarEntidadPorAnioMes();
						} , "" );
					}
					else {
						// Starts a fresh entity, rebinds the form to it and selects the month the
						// server returned. For example, a result of "4" selects April.
						ctrlAP.Entidad = new SuperADMINISTRADOR.UI.Core.AsignacionPresupuestoGastoSucursal ();
						LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
						ctrlAP.MostrarNuevo();
						txtAnio.Text = anio;
						cboMes.SelectedId = int.Parse(aa.Result);
						if (limpiandoDatos) {
							gridPresupuestos.FuenteDatos = new ListaAsignacionPresupuestoGastoSucursalDetalle();
						}
						else {
							ListaAsignacionPresupuestoGastoSucursalDetalle list = ((ListaAsignacionPresupuestoGastoSucursalDetalle)gridPresupuestos.FuenteDatos);
							foreach (AsignacionPresupuestoGastoSucursalDetalle asignacion in list) {
								asignacion.Id = 0;
							}
						}
						SumarTotalCapturado();
						cboMes.Foco();
						// ModificarBarra(true) is used where the record is new or has changed.
						// ModificarBarra(false) is used after a save or after loading a stored
						// record.
						Barra.ModificarBarra(true);
					}
				}
			} .Request();
		}

		 /// <summary>Inicializa el control</summary>
		private void inicializa(int anio,int mes, DateTime Fecha) {	
			// The filter is built from today's date, not from the arguments. In March, for
			// example, it reads "Anio=<current year>|Clave.Id=3".
			String filtros= "Anio=" + DateTime.Now.Year + "|" + "Clave.Id=" + DateTime.Now.Month;
			ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.Inicializa, 0, filtros, busy_asignacionPresupuesto, delegate (object s, EventArgs a) {
				
			});
		}
		#endregion

		#region Metodos
		 /// <summary>Inicializa el Administrador de persistencia</summary>
		private void InicializarAP() {
			// Ties ctrlAP to the busy indicator, the entity and list types, and the "Clave" key
			// bound to cboMes. It also hooks the pre-save handler.
			ctrlAP.Busy = busy_asignacionPresupuesto;
			ctrlAP.TipoEntidad = typeof(SuperADMINISTRADOR.UI.Core.AsignacionPresupuestoGastoSucursal);
			ctrlAP.TipoEntidadLista = typeof(ListaAsignacionPresupuestoGastoSucursal);
			ctrlAP.ControlFoco = "cboMes";
			ctrlAP.PropiedadClave = "Clave";
			ctrlAP.AntesGrabarEntidad += ctrlAP_AntesGrabarEntidad;
			ctrlAP.ControlClave = "cboMes";
			busy_asignacionPresupuesto.IsBusy = false;
			ctrlAP.TotalRegistros();
		}

		private void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e) {
			// Guards against a second save request while the first is still pending.
			if (!_estaGrabando) {
				_estaGrabando = true;
				((SuperADMINISTRADOR.UI.Core.AsignacionPresupuestoGastoSucursal)LayoutRoot_Fuente.DataContext).Empresa = new EmpresaDTO {
					Id = Principal._datosConexion.idEmpresa
				};
				SuperADMINISTRADOR.UI.Core.AsignacionPresupuestoGastoSucursal _entity = (SuperADMINISTRADOR.UI.Core.AsignacionPresupuestoGastoSucursal)LayoutRoot_Fuente.DataContext;
				// The grid rows are copied into the entity before serialization. With no rows,
				// nothing is sent and an alert is shown instead.
				_entity.AsignacionPresupuestoDetalles = gridPresupuestos.ObtenerListaDatos();
				if (_entity.AsignacionPresupuestoDetalles.Count != 0) {
					new AjaxRequest { 
						Uri = "Tesoreria/GuardarActualizarAsignacionPresupuestoGastoSucursal", 
						Params = new Dictionary<String, object> { { "obj", JsonManager.ConvertObjectToJSON(_entity) } }, 
						AjaxResponse = delegate (object s, UploadStringCompletedEventArgs a ) {
							ctrlAP.TotalRegistros();
							// The server's copy replaces the entity, and the grid is rebound to
							// its details, so the rows carry whatever ids the server assigned.
							_entity = (SuperADMINISTRADOR.UI.Core.AsignacionPresupuestoGastoSucursal)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.AsignacionPresupuestoGastoSucursal),a.Result);
							ctrlAP.Entidad = _entity;
							ctrlAP.IdAnterior = _entity.Id;
							LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
							ctrlAP.OcultarNuevo();
							PaginaBase.ObtenerBarraBotones().IsEnabled = true;
							_estaGrabando = false;
							Barra.ModificarBarra(false);
							gridPresupuestos.FuenteDatos = ((SuperADMINISTRADOR.UI.Core.AsignacionPresupuestoGastoSucursal)LayoutRoot_Fuente.DataContext).AsignacionPresupuestoDetalles;
							SumarTotalCapturado();
						}
					} .Request();
				}
				else {
					CajaAlerta.Mostrar("No se puede guardar sin Detalle." , enumTipoAlerta.EnterTab , enumTipoSecuenciaBotones.AceptarCancelar , delegate (object a, EventArgs s) {
						// Releases the save lock once the alert is closed, then puts the grid back
						// into edit mode.
						_estaGrabando = false;
						gridPresupuestos.IniciarEdicion(1);
					} , "" );
				}
			}
		}

		private void ctrlAP_ResultadoBusqueda(object sender, EventArgs e) {
			LayoutRoot_Fuente.DataContext = ((SuperADMINISTRADOR.UI.Core.AsignacionPresupuestoGastoSucursal)ctrlAP.Entidad);
			gridPresupuestos.FuenteDatos = ((SuperADMINISTRADOR.UI.Core.AsignacionPresupuestoGastoSucursal)ctrlAP.Entidad).AsignacionPresupuestoDetalles;
			SumarTotalCapturado();
			// An Anio of 0 marks an empty result, so the inputs default to today's year and month.
			if (((SuperADMINISTRADOR.UI.Core.AsignacionPresupuestoGastoSucursal)ctrlAP.Entidad).Anio == 0) {
				txtAnio.Text = DateTime.Now.Year.ToString();
				cboMes.SelectedId = DateTime.Now.Month;
			}
		}

		private void gridPresupuestos_InicioEdicion(object sender, EventArgs e) {
			// Saves the selected branch before the combo reloads its items. The reload is filtered
			// by company, and the saved id is reapplied only if it is above 0.
			int idSucursal = ((ComboText)gridPresupuestos.ObtenerControlColumna(0)).SelectedId;
			((ComboText)gridPresupuestos.ObtenerControlColumna(0)).IsEnabled = false;
            ((ComboText)gridPresupuestos.ObtenerControlColumna(0)).Recargar("entidad.Empresa.Id = " + Principal._datosConexion.idEmpresa, delegate (object ss, EventArgs aa) {
				((ComboText)gridPresupuestos.ObtenerControlColumna(0)).IsEnabled = true;
				if (idSucursal>0) { ((ComboText)gridPresupuestos.ObtenerControlColumna(0)).SelectedId = idSucursal; }
				((ComboText)gridPresupuestos.ObtenerControlColumna(0)).Foco(50);
			}	, null, "0" );
		}

		private void gridPresupuestos_FinEdicionCelda(object sender, EventArgs e) {
			AsignacionPresupuestoGastoSucursalDetalle asignacion=(AsignacionPresupuestoGastoSucursalDetalle)gridPresupuestos.ItemSeleccionado;
			// Copies the branch id and name from the column-0 combo into the selected row, so the
			// saved detail carries the branch.
			asignacion.Sucursal = new SucursalDTO { Id = ((ComboText)gridPresupuestos.ObtenerControlColumna(0)).SelectedId, Nombre = ((ComboText)gridPresupuestos.ObtenerControlColumna(0)).SelectedItem.Nombre };
			SumarTotalCapturado();
		}

		private void cboMes_ElementoSeleccionado(object sender, EventArgs e) {
			BuscarEntidadPorAnioMes();
		}
		private void gridPresupuestos_DespuesEliminarRegistro(object sender, EventArgs e) {
			Barra.ModificarBarra(true);
			SumarTotalCapturado();
		}
		private void txtAnio_LostFocus(object sender, RoutedEventArgs e) {
			// The year field only moves focus to the month once the lookup response has been
			// handled.
			BuscarEntidadPorAnioMes (delegate (object s,EventArgs a) {
				cboMes.Foco(100);
			});
		}

		private void BuscarEntidadPorAnioMes(EventHandler _callback=null) {
			// The lookup runs only when the year text is exactly four characters. Otherwise an
			// alert is shown and focus returns to the year field.
			if(txtAnio.Text.Length == 4) {
				new AjaxRequest { 
					Uri = "Tesoreria/BuscarPresupuestoGastoSucursalAsignado", 
					Params = new Dictionary<String, object> {
						{ "idEmpresa", Principal._datosConexion.idEmpresa }, 
						{ "anio", int.Parse(txtAnio.Text) }, 
						{ "mes", cboMes.SelectedId } }, 
					AjaxResponse = delegate (object s, UploadStringCompletedEventArgs a ) {
						SuperADMINISTRADOR.UI.Core.AsignacionPresupuestoGastoSucursal asignacion= (SuperADMINISTRADOR.UI.Core.AsignacionPresupuestoGastoSucursal) JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.AsignacionPresupuestoGastoSucursal),a.Result);
						// The current entity is replaced when the server found a record, or when
						// it found none but the form was showing a stored one. For example,
						// current Id 5 and found 0 replaces the entity; found 7 loads record 7.
						// When both are 0, only the block below runs.
						if( (((SuperADMINISTRADOR.UI.Core.AsignacionPresupuestoGastoSucursal)ctrlAP.Entidad).Id !=0 && asignacion.Id ==0) || asignacion.Id !=0 ) {
							ctrlAP.Entidad = asignacion;
							if(((SuperADMINISTRADOR.UI.Core.AsignacionPresupuestoGastoSucursal)ctrlAP.Entidad).Id !=0 ) {
								ctrlAP.IdAnterior = ((SuperADMINISTRADOR.UI.Core.AsignacionPresupuestoGastoSucursal)ctrlAP.Entidad).Id;
							}
							else{
								((SuperADMINISTRADOR.UI.Core.AsignacionPresupuestoGastoSucursal)ctrlAP.Entidad).Anio = int.Parse(txtAnio.Text);
								if(((SuperADMINISTRADOR.UI.Core.AsignacionPresupuestoGastoSucursal)ctrlAP.Entidad).Clave == null) { ((SuperADMINISTRADOR.UI.Core.AsignacionPresupuestoGastoSucursal)ctrlAP.Entidad).Clave = new Mes (); }
								((SuperADMINISTRADOR.UI.Core.AsignacionPresupuestoGastoSucursal)ctrlAP.Entidad).Clave.Id = cboMes.SelectedId;
							}
							LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
							if (asignacion.AsignacionPresupuestoDetalles ==null) {
								asignacion.AsignacionPresupuestoDetalles = new ListaAsignacionPresupuestoGastoSucursalDetalle ();
							}
							gridPresupuestos.FuenteDatos = asignacion.AsignacionPresupuestoDetalles;
							SumarTotalCapturado();
						if (asignacion.Id !=0) {
							ctrlAP.OcultarNuevo();
							Barra.ModificarBarra(false);
						}
						else {
							ctrlAP.MostrarNuevo();
							Barra.ModificarBarra(true);
						}
						}
						// An empty result always becomes a new entity for the selected year and
						// month, with an empty detail list. This block also runs after the block
						// above when that block has already handled an empty result.
						if (asignacion.Id ==0) {
							ctrlAP.MostrarNuevo();
							asignacion.Anio = int.Parse(txtAnio.Text);
							asignacion.Clave= new Mes () { Id = cboMes.SelectedId };
							if (asignacion.AsignacionPresupuestoDetalles==null) {
								asignacion.AsignacionPresupuestoDetalles = new ListaAsignacionPresupuestoGastoSucursalDetalle();
							}
							ctrlAP.Entidad=asignacion;
							LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
							gridPresupuestos.FuenteDatos = asignacion.AsignacionPresupuestoDetalles;
							SumarTotalCapturado();
						}
						// The callback runs only after a server response. It does not run on the
						// short-year alert path.
						if (_callback != null) { _callback(this,new EventArgs()); }
					}
				} .Request();
			}
			else {
				CajaAlerta.Mostrar("¡Debe capturar el campo año.! " , enumTipoAlerta.EnterTab , enumTipoSecuenciaBotones.AceptarCancelar , delegate (object a, EventArgs s) {
					txtAnio.Foco();
				} , "" );
			}
		}
		private void SumarTotalCapturado() {
			// If the grid has no source, the total text is left unchanged. For example, rows of
			// 1500.5 and 250 give "1,750.50" under a culture that uses comma grouping and a dot
			// for decimals.
			if (gridPresupuestos.FuenteDatos != null) {
				ListaAsignacionPresupuestoGastoSucursalDetalle seleccion = (ListaAsignacionPresupuestoGastoSucursalDetalle)gridPresupuestos.FuenteDatos;
				Decimal valor = 0;
				foreach (AsignacionPresupuestoGastoSucursalDetalle item in seleccion) {
					valor += (item.Presupuesto);
				}
				txtTotalCapturado.Text = valor.ToString("#,##0.00");
			}
		}
		#endregion
	}
}

/*
 * Drives a Silverlight page for capturing fixed assets arranged in a level tree per company and
 * branch. Choosing a company reloads its branches, and choosing a branch rebuilds the asset tree
 * and then the five account pickers in a fixed chain. Search results from the persistence manager
 * go through Pmanager_ResultadoBusqueda into AsignarResultadoBusqueda, which binds the asset,
 * fills the account labels, runs Calcular and loads the attached documents. Calcular turns the
 * deductible amount, the annual rate or useful life, the acquisition date and the INPC table
 * loaded on first Load into a month-by-month depreciation schedule and the inflation-adjusted
 * totals. A document is attached in two steps: a file upload, then a server post of its comment,
 * and the grid is refreshed after each save or delete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Contabilidad.Ref.Inflacionarias
{
	public partial class CapturaActivosFijosTree : PaginaBase
	{
		#region Variables Globales

		/// <summary>
		/// INPC rows keyed by year in Clave, each with one property per month name.
		/// ObtenerListaINPC's response replaces the whole list; until then ObtenerINPCFecha finds
		/// nothing and returns 0.
		/// </summary>
		ListaINPC _listINPC;
		/// <summary>
		/// Id supplied by the caller. ObtenerUltimaEntidad hands it to Pmanager.ObtenerEntidad and
		/// sets it back to 0 in that call's callback, so later calls pass 0.
		/// </summary>
		int _idEntidad = 0;

		/// <summary>
		/// Makes the Loaded handler's one-time wiring (print hook, FormComplete, INPC request) run
		/// once, even if the page raises Loaded again.
		/// </summary>
		bool _loaded = false;

		#region Documentos

		/// <summary>
		/// Document header returned by ObtenerDocumentos for the current asset; its Id is posted
		/// when an uploaded file is saved. LimpiarDatos sets it to null until the next
		/// ObtenerDocumentos response replaces it.
		/// </summary>
		DocumentoVentaCompra _documento;

		#endregion

		#endregion
		#region Propiedades

		/// <summary>
		/// The edited asset is the DataContext of LayoutRoot_Fuente, so assigning it rebinds every
		/// bound field; the getter casts whatever object is bound there.
		/// </summary>
		public ActivoFijo ActivoFijoActual
		{
			get { return (ActivoFijo)(this.LayoutRoot_Fuente).DataContext; }
			set { (this.LayoutRoot_Fuente).DataContext = value;}
		}

		Home.Principal _principal;
		public Home.Principal Principal
		{
			get { return _principal; }
			set { _principal = value; }
		}

		/// <summary>
		/// Nearest ancestor of type PaginaBase, looked up through
		/// AdministradorPersistencia.ObtenerPadre each time it is read. The Loaded handler checks
		/// it for null before use.
		/// </summary>
		PaginaBase PaginaBase
		{
			get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
		}
		#endregion
		#region Constructores

		/// <summary>
		/// Sets up the persistence manager first, stores the principal and entity Id, seeds the
		/// bound asset with the connection's company, branch and level 2, and wires the control
		/// events. No data is requested here; that waits for Loaded and FormComplete.
		/// </summary>
		public CapturaActivosFijosTree(Home.Principal principal, int idEntidad = 0)
		{
			InitializeComponent();
			InicializarAP();
			this.Loaded += new RoutedEventHandler(CapturaActivosFijosTree_Loaded);
			_principal = principal;
			_listINPC = new ListaINPC();
			_idEntidad = idEntidad;

			_loaded = false;

			#region Nivel Base

			// The level-structure popup needs a company: with none chosen it warns and returns
			// focus to the company combo. When the popup closes, ObtenerUltimaEntidad asks again
			// for the next key of the chosen company and branch.
			lblPantallaEstructuraLineas.Hipervinculo_onClick += (s, a) =>
			{
				if (cboEmpresas.SelectedId == 0)
				{
					CajaAlerta.Mostrar("Debe seleccionar una Empresas.", VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, (ss, aa) => { cboEmpresas.Foco(100); });
					return;
				}

				PopupEstructuraNivel popup = new PopupEstructuraNivel(SuperADMINISTRADOR.UI.Core.enumTipoNivel.ActivoFijo, 0, cboEmpresas.SelectedId, 0);
				popup.CerrarEstructuraCodigos += (ss, aa) =>
				{
					ObtenerUltimaEntidad();
				};
				popup.Show();
			};

			cboEmpresas.Hipervinculo_onClick += (s, a) =>
			{
				Principal.AbrirPantalla("Empresas");
			};

			// Company chosen: reload its branches, then move focus to the branch combo.
			cboEmpresas.ElementoSeleccionado += (s, a) =>
			{
				RecargarSucursales(cboEmpresas.SelectedId, (ss, aa) =>
				{
					cboSucursales.Foco(100);
				});
			};

			cboSucursales.Hipervinculo_onClick += (s, a) =>
			{
				Principal.AbrirPantalla("Sucursales");
			};

			// Branch chosen: rebuild the tree and the account pickers for this company and branch,
			// clearing the busy indicator when the chain ends.
			cboSucursales.ElementoSeleccionado += (s, a) =>
			{
				RecargarControlNivel(cboEmpresas.SelectedId, cboSucursales.SelectedId, (sss, aaa) =>
				{
					busy_captura_activos_fijos.IsBusy = false;
				});
			};

			#endregion

			// Placeholder asset so the bindings and Calcular have an object before any search
			// returns.
			ActivoFijoActual = new ActivoFijo()
			{
				Empresa = new EmpresaDTO() { Id = principal.DatosConexion.idEmpresa },
				Sucursal = new SucursalDTO() { Id = principal.DatosConexion.idSucursal },
				NivelActivoFijo = 2
			};

			// Detail panels show only when the selected tree item's Tipo is ActivoFijo; a null
			// sender hides both.
			ctrlNivel.ItemSeleccionado += (s, a) =>
			{
				if (s != null)
				{
					pnlUltimoNivel.Visibility = ((ItemNivel)s).Tipo == enumTipoNivel.ActivoFijo ? Visibility.Visible : Visibility.Collapsed;
					fsActivoFijo.Visibility = ((ItemNivel)s).Tipo == enumTipoNivel.ActivoFijo ? Visibility.Visible : Visibility.Collapsed;
				}
				else
				{
					pnlUltimoNivel.Visibility = Visibility.Collapsed;
					fsActivoFijo.Visibility = Visibility.Collapsed;
				}
			};

			ctrlNivel.Click_Imprimir += (s, a) =>
			{
				MetodoImprimir();
			};

			#region Desglose

			// Marking the press handled stops it bubbling to this page's MouseLeftButtonDown
			// handler, which closes the tree's context menu.
			btnDesglose.MouseLeftButtonDown += (s, a) =>
			{
				a.Handled = true;
			};

			// On release, recompute, and show the year-by-year breakdown popup only when the
			// schedule has at least one year.
			btnDesglose.MouseLeftButtonUp += (s, a) =>
			{
				ListaActivoFijoDesgloseDepreciacion l = Calcular();
				if (l.Count > 0)
				{
					(new PopupDesgloseDepreciacion(l)).Show();
				}
			};

			#endregion

			// Each field that feeds or shows the calculation reruns Calcular when it loses focus,
			// so the read-only totals follow every edit.
			List<ControlBase> temp = new List<ControlBase>() { txtFecha, txtFechaAdquisicion, txtPolizaAdquisicion, txtPolizaAdquisicionFecha, txtFechaBaja, txtPolizaBaja
				, txtPolizaBajaFecha, txtImporteDeducible, txtDepreciacionAnual, txtVidaUtil, txtImporteReposicion, txtDepreciacionAcumuladaEjercicioAnterior, txtNoDeducible, txtValorTotal
				, txtDeduccionInmediata, txtMesEjercicio, txtImporteEjercicio, txtImporteActualizada, txtDepreciacionAcumuladaEjercicioActual, txtPorDepreciar };

			foreach (ControlBase c1 in temp)
			{
				c1.LostFocus += new RoutedEventHandler(txt_LostFocus);
			}

			#region Información Adicional

			// After the last level of ctrlNivelCentroICG loses focus, focus moves to the Add
			// button of the host page's button bar.
			ctrlNivelCentroICG.PerdioFocoUltimoNivel += (s, a) =>
			{
				PaginaBase.ObtenerBarraBotones().FocoBoton = VelleLio.Silverlight.Controls.enumTipoBoton.Agregar;
				PaginaBase.ObtenerBarraBotones().EnviarFoco();
			};

			#endregion

			#region Afectación Contable

			// Each picker passes the selected level's name as the sender; it is copied into the
			// matching label.
			ctrlNivelCargoGastos.NombreNivelSeleccionado += (s, a) =>
			{
				lblCuentaCargoGastosNombre.Text = s.ToString();
			};

			ctrlNivelAbonoDepreciacionAcumulada.NombreNivelSeleccionado += (s, a) =>
			{
				lblCuentaAbonoDepreciacionAcumuladaNombre.Text = s.ToString();
			};

			ctrlNivelCargoActualizada.NombreNivelSeleccionado += (s, a) =>
			{
				lblCuentaCargoActualizadaNombre.Text = s.ToString();
			};

			ctrlNivelAbonoActualizada.NombreNivelSeleccionado += (s, a) =>
			{
				lblCuentaAbonoActualizadaNombre.Text = s.ToString();
			};

			ctrlNivelCentroICG.NombreNivelSeleccionado += (s, a) =>
			{
				lblCentroICGNombre.Text = s.ToString();
			};

			// Moving forward from the last field of a tab selects the next tab, and
			// pnlUltimoNivel's SelectionChanged then places focus.
			txtDeduccionInmediata.OnControlAdelante += (s, a) => { pnlUltimoNivel.SelectedIndex = 1; };
			txtResguardante5.OnControlAdelante += (s, a) => { pnlUltimoNivel.SelectedIndex = 2; };
			// Runs after the handler above for the same event: empty text selects tab 2, and with
			// text present focus goes to txtApartirDe5.
			txtResguardante5.OnControlAdelante += (s, a) =>
			{
				if (string.IsNullOrEmpty(txtResguardante5.Text))
				{
					pnlUltimoNivel.SelectedIndex = 2;
				}
				else
				{
					txtApartirDe5.Foco(100);
				}
			};

			// Tab 1 focuses txtAutorizo and tab 2 the first account picker; tab 0 leaves focus
			// where it is.
			pnlUltimoNivel.SelectionChanged += (s, a) =>
			{
				switch (pnlUltimoNivel.SelectedIndex)
				{
					case 1:
						txtAutorizo.Foco(100);
						break;
					case 2:
						ctrlNivelCargoGastos.Foco(100);
						break;
					default:
						break;
				}
			};

			// Any left or right click on the page closes the tree's context menu.
			this.MouseLeftButtonDown += (s, a) =>
			{
				ctrlNivel.CerrarContextMenu();
			};

			this.MouseRightButtonDown += (s, a) =>
			{
				ctrlNivel.CerrarContextMenu();
			};

			#endregion
			#region Activos fijos

			// Detail panels start hidden until a leaf asset is selected in the tree.
			pnlUltimoNivel.Visibility = Visibility.Collapsed;
			fsActivoFijo.Visibility = Visibility.Collapsed;

			#endregion

			// btnAceptar starts the upload, and the upload's completion event then posts the
			// document record.
			this.gridDetalle.ImagenCeldaClic += new EventHandler(gridDetalle_ImagenCeldaClic);
			this.fileUpload.TerminoSubirArchivos += new EventHandler(fileUpload_TerminoSubirArchivos);
			this.btnAceptar.Boton_Click += (s, a) => { Guardar(); };
		}
		#endregion
		#region Eventos

		/// <summary>
		/// First Load only: gives the tree this page's persistence manager, hooks printing and
		/// FormComplete on the host page, hides its button bar and starts the INPC download.
		/// </summary>
		private void CapturaActivosFijosTree_Loaded(object sender, RoutedEventArgs e)
		{
			if (!_loaded)
			{
				ctrlNivel.PManager = this.Pmanager;
				if (PaginaBase != null)
				{
					PaginaBase.btnImprimir_onClick += (s, a) =>
					{
						MetodoImprimir();
					};
					PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

					PaginaBase.AyudaPagina = "Ayuda08-03-2Contabilidad-CapturaActivoFijo.htm";
					PaginaBase.ObtenerBarraBotones().Visibility = Visibility.Collapsed;
				}

				cargarCombos();
				ObtenerListaINPC();

				_loaded = true;
			}
		}

		/// <summary>
		/// After the host form completes, the company comes from the last keyed date: its Empresa
		/// text is parsed as a number and matched against ClaveNumero of the combo items, with the
		/// connection's company as fallback. Example: Empresa "3" selects the Id of the item whose
		/// ClaveNumero is 3. Branches then reload, the first branch is selected and the tree is
		/// rebuilt.
		/// </summary>
		private void RequestManager_FormComplete(object sender, EventArgs e)
		{
			int idEmpresa = Principal.DatosConexion.idEmpresa;

			rptContabilidadUltimaFechaUI ultimaFecha = ServiciosCapturaPoliza.ObtenerUltimaFechaTecleada(_principal);
			txtFecha.Fecha = ultimaFecha.FechaInicio;

			if (!string.IsNullOrEmpty(ultimaFecha.Empresa))
			{
				int empresa = 0;
				if (int.TryParse(ultimaFecha.Empresa, out empresa))
				{
					// There is no break here, so if several items share the number, the last match
					// wins.
					foreach (ConsultaGenerica ct in cboEmpresas.ListaItems)
					{
						if (ct.ClaveNumero == empresa)
						{
							idEmpresa = ct.Id;
						}
					}
				}
			}

			cboEmpresas.SelectedId = idEmpresa;
			RecargarSucursales(idEmpresa, (s, a) =>
			{
				// Selects the first branch in the list; an empty list leaves the selection as the
				// reload left it.
				foreach (ConsultaGenerica ct in cboSucursales.ListaItems)
				{
					cboSucursales.SelectedId = ct.Id;
					break;
				}

				RecargarControlNivel(idEmpresa, cboSucursales.SelectedId, (ss, aa) =>
				{
				});
			});
		}

		/// <summary>
		/// Before a save, each account picker that has a selection must point at a leaf account.
		/// Only then does EjecutarGrabar run; a failed check shows an error and nothing is saved.
		/// </summary>
		void Pmanager_AntesGrabarEntidad(object sender, EventArgs e)
		{
			ValidarCuentasContablesSeleccionadas((s, a) =>
			{
				Pmanager.EjecutarGrabar();
			});
		}

		/// <summary>
		/// Handles the asset in Pmanager.Entidad. A saved asset (Id not 0) supplies its own company
		/// and branch. A new one takes them from the combos, falling back to the connection's
		/// values when a combo reads 0, and drops a parent from another company or branch. If the
		/// branch differs from the one shown, the combos and tree are reloaded before the result is
		/// bound.
		/// </summary>
		void Pmanager_ResultadoBusqueda(object sender, EventArgs e)
		{
			busy_captura_activos_fijos.IsBusy = false;

			Pmanager.TotalRegistros();

			int idEmpresa = ((ActivoFijo)Pmanager.Entidad).Id != 0 ? ((ActivoFijo)Pmanager.Entidad).Empresa.Id : cboEmpresas.SelectedId;
			int idSucursal = ((ActivoFijo)Pmanager.Entidad).Id != 0 ? ((ActivoFijo)Pmanager.Entidad).Sucursal.Id : cboSucursales.SelectedId;

			if (((ActivoFijo)Pmanager.Entidad).Id == 0)
			{
				if (((ActivoFijo)Pmanager.Entidad).Padre != null
					&& ((ActivoFijo)Pmanager.Entidad).Padre.Empresa != null
					&& ((ActivoFijo)Pmanager.Entidad).Padre.Sucursal != null)
				{
					if (((ActivoFijo)Pmanager.Entidad).Padre.Empresa.Id != idEmpresa || ((ActivoFijo)Pmanager.Entidad).Padre.Sucursal.Id != idSucursal)
					{
						((ActivoFijo)Pmanager.Entidad).Padre = null;
					}
				}

				idEmpresa = idEmpresa == 0 ? Principal.DatosConexion.idEmpresa : idEmpresa;
				idSucursal = idSucursal == 0 ? Principal.DatosConexion.idSucursal : idSucursal;

				((ActivoFijo)Pmanager.Entidad).Empresa = new EmpresaDTO() { Id = idEmpresa };
				((ActivoFijo)Pmanager.Entidad).Sucursal = new SucursalDTO() { Id = idSucursal };
			}

			idEmpresa = idEmpresa == 0 ? ((ActivoFijo)Pmanager.Entidad).Empresa.Id : idEmpresa;
			idSucursal = idSucursal == 0 ? ((ActivoFijo)Pmanager.Entidad).Sucursal.Id : idSucursal;

			// Only the branch Id is compared; when it matches, the result is bound at once without
			// reloading.
			if (idSucursal != cboSucursales.SelectedId)
			{
				cboEmpresas.SelectedId = idEmpresa;
				RecargarSucursales(idEmpresa, (s, a) =>
				{
					cboSucursales.SelectedId = idSucursal;
					RecargarControlNivel(idEmpresa, idSucursal, (ss, aa) =>
					{
						AsignarResultadoBusqueda();
					});
				});
			}
			else
			{
				AsignarResultadoBusqueda();
			}
		}

		/// <summary>
		/// Opens the generic search popup for the persistence manager that raised the event; its
		/// exit handler does nothing.
		/// </summary>
		void Pmanager_ResultadoObtenerBusquedaGenerica(object sender, EventArgs e)
		{
			#region Nuevo

			BusquedaGenerica _popupBusquedaGenerica = ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)sender, "Contabilidad - Activos Fijos");
			_popupBusquedaGenerica.clickBotonSalir += (s, a) =>
			{
			};

			#endregion
		}

		/// <summary>
		/// Runs after the file upload ends. It posts the asset Id, the comment and the current
		/// document Id; on success it clears the comment and document and reloads the grid,
		/// otherwise it shows the server message. The busy indicator raised by Guardar is cleared
		/// in both cases.
		/// </summary>
		void fileUpload_TerminoSubirArchivos(object sender, EventArgs e)
		{
			new AjaxRequest
			{
				Uri = "Contabilidad/GuardarActualizarDocumentoVentaCompra"
					,
				Params = new Dictionary<string, object>()
				{
					{ "idActivoFijo",ActivoFijoActual.Id }
					,{ "comentario",txtComentario.Text }
					,{ "idDocumento",_documento.Id }
					,
				},
				AjaxResponse = (s, a) =>
				{
					busy_captura_activos_fijos.IsBusy = false;

					ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
					if (result.success)
					{
						LimpiarDatos();
						ObtenerDocumentos(ActivoFijoActual.Id, (ss, aa) =>
						{
						});
					}
					else
					{
						CajaAlerta.Mostrar(result.message);
					}
				}
			}.Request(null);
		}

		void gridDetalle_ImagenCeldaClic(object sender, EventArgs e)
		{
			// The sender is an object array holding row and column. The row arrives 1-based, is
			// made 0-based, and is shifted back for SeleccionarRenglon. Example: sender {3, 4}
			// gives fila 2, selects row 3 and opens its file.
			int fila = (int)((object[])sender)[0]-1, columna = (int)((object[])sender)[1];
			gridDetalle.SeleccionarRenglon(fila + 1);

			DocumentoVentaCompraDetalle dvd = (DocumentoVentaCompraDetalle)gridDetalle.ItemSeleccionado;

			// Column 4 opens the file in a new browser window. The URL is the server root, then
			// the stored path with backslashes turned into slashes, then the file name. Any other
			// column asks before deleting the row.
			if (columna == 4)
			{
				string ruta = Tools.ServerUri() + dvd.RutaDocumento.Replace("\\", "/") + dvd.DocumentoNombre;
				System.Windows.Browser.HtmlPage.Window.Invoke("open", ruta);
				return;
			}

			CajaAlerta.Mostrar("Esta seguro de eliminar el documento?", VelleLio.Silverlight.Controls.enumTipoAlerta.Pregunta, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.AceptarCancelar, (s, a) =>
			{
				if (((VelleLio.Silverlight.Controls.enumTipoBotonAlerta)s).Equals(VelleLio.Silverlight.Controls.enumTipoBotonAlerta.Aceptar))
				{
					EliminarDocumentoDetalle(dvd.Id);
				}
			});
		}
		#endregion
		#region Métodos

		/// <summary>
		/// Registers the entity and list types, the key property, and the manager's result and
		/// pre-save handlers. It runs in the constructor, before any search can fire.
		/// </summary>
		private void InicializarAP()
		{
			this.Pmanager.TipoEntidad = typeof(ActivoFijo);
			this.Pmanager.TipoEntidadLista = typeof(ListaActivoFijo);
			this.Pmanager.PropiedadClave = "Clave";
			this.Pmanager.ControlFoco = "";
			this.Pmanager.ControlClave = "";

			this.Pmanager.ResultadoObtenerBusquedaGenerica += new EventHandler(Pmanager_ResultadoObtenerBusquedaGenerica);
			this.Pmanager.ResultadoClaveSiguiente += (s, a) => { };
			this.Pmanager.ResultadoBusqueda += new EventHandler(Pmanager_ResultadoBusqueda);
			this.Pmanager.AntesGrabarEntidad += new EventHandler(Pmanager_AntesGrabarEntidad);
		}

		/// <summary>
		/// A file must be selected. Sets busy and starts the upload;
		/// fileUpload_TerminoSubirArchivos handles its completion.
		/// </summary>
		private void Guardar()
		{
			if (!fileUpload.TieneArchivoSeleccionado)
			{
				CajaAlerta.Mostrar("Debe de seleccionar un documento a relacionar.", VelleLio.Silverlight.Controls.enumTipoAlerta.Informacion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar);
				return;
			}

			busy_captura_activos_fijos.IsBusy = true;
			fileUpload.SubirArchivos();
		}

		/// <summary>
		/// Deletes one document row on the server, then reloads the grid for the current asset; on
		/// failure it shows the server message.
		/// </summary>
		private void EliminarDocumentoDetalle(int idEliminar)
		{
			busy_captura_activos_fijos.IsBusy = true;
			new AjaxRequest
			{
				Uri = "Contabilidad/EliminarDocumentoVentaCompra"
					,
				Params = new Dictionary<string, object>()
				{
					{ "idDetalle", idEliminar }
					,
				},
				AjaxResponse = (s, a) =>
				{
					busy_captura_activos_fijos.IsBusy = false;
					ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
					if (result.success)
					{
						ObtenerDocumentos(ActivoFijoActual.Id,(ss,aa)=> {
							busy_captura_activos_fijos.IsBusy = false;
						});	
					}
					else
					{
						CajaAlerta.Mostrar(result.message);
					}
				}
			}.Request(null);
		}

		/// <summary>
		/// An empty response means the asset has no documents, so a blank document and an empty
		/// grid are used. The callback runs in both cases.
		/// </summary>
		private void ObtenerDocumentos(int idActivoFijo,EventHandler callback)
		{
			new AjaxRequest
			{
				Uri = "Contabilidad/ObtenerDocumentosPorIdActivoFijo"
					,
				Params = new Dictionary<string, object>()
				{
					{ "idActivoFijo", idActivoFijo }
					,
				},
				AjaxResponse = (s, a) =>
				{
					if (string.IsNullOrEmpty(a.Result))
					{
						_documento = new DocumentoVentaCompra();
						gridDetalle.FuenteDatos = new ListaDocumentoVentaCompraDetalle();
					}
					else
					{
						_documento = (DocumentoVentaCompra)JsonManager.ConvertJsonToObject(typeof(DocumentoVentaCompra), a.Result);
						gridDetalle.FuenteDatos = _documento.Detalle;
					}
					callback(null, new EventArgs());
				}
			}.Request(null);
		}
		private void LimpiarDatos()
		{
			_documento = null;
			txtComentario.Text = "";
		}

		/// <summary>
		/// Points the tree at the company and branch and reloads it. The callback runs only when
		/// the tree has at least one item, so an empty tree stops RecargarControlNivel before it
		/// reaches the account pickers.
		/// </summary>
		public void CargarCuentas(int idEmpresa, int idSucursal, EventHandler callBack = null)
		{
			ctrlNivel.IdEmpresa = idEmpresa;
			ctrlNivel.IdSucursal = idSucursal;

			if (busy_captura_activos_fijos != null)
			{
				busy_captura_activos_fijos.IsBusy = true;
			}

			ctrlNivel.Recargar((s, a) =>
			{
				if (busy_captura_activos_fijos != null)
				{
					busy_captura_activos_fijos.IsBusy = false;
				}

				if (ctrlNivel.Count == 0)
				{
					return;
				}

				if (callBack != null)
				{
					callBack(s, new EventArgs());
				}

			});
		}

		/// <summary>
		/// Runs after ValidaNavegacion; zero arguments fall back to the combos and the current
		/// asset. Without a callback, the result becomes Pmanager.Entidad and is handled as a
		/// search result; with one, only the callback runs.
		/// </summary>
		private void BuscarActivo(int tipo, int idEmpresa = 0, int idSucursal = 0, int idActivo = 0, EventHandler callback = null)
		{
			ValidaNavegacion((vs, va) =>
			{
				idEmpresa = idEmpresa == 0 ? cboEmpresas.SelectedId : idEmpresa;
				idSucursal = idSucursal == 0 ? cboSucursales.SelectedId : idSucursal;
				idActivo = idActivo == 0 ? ActivoFijoActual.Id : idActivo;

				ServiciosActivoFijo.BuscarActivo(tipo, idEmpresa, idSucursal, idActivo, (s, a) =>
				{
					if (callback != null)
					{
						callback(s, new EventArgs());
						return;
					}

					Pmanager.Entidad = s;
					Pmanager_ResultadoBusqueda(s, new EventArgs());
				});
			});
		}

		/// <summary>
		/// When the button bar is in save mode, asks whether to save. Accepting runs the pre-save
		/// check and save and does not call the callback; declining goes on without saving.
		/// </summary>
		private void ValidaNavegacion(EventHandler callback)
		{
			if (PaginaBase.ObtenerBarraBotones().EsGuardar)
			{
				CajaAlerta.Mostrar("¿Desea guardar el registro?",
					VelleLio.Silverlight.Controls.enumTipoAlerta.Pregunta,
					VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.AceptarCancelar,
					(s, a) =>
					{
						if ((enumTipoBotonAlerta)s == enumTipoBotonAlerta.Aceptar)
						{
							Pmanager_AntesGrabarEntidad(null, new EventArgs());
						}
						else
						{
							callback(null, new EventArgs());
						}
					});
			}
			else
			{
				callback(null, new EventArgs());
			}
		}

		/// <summary>
		/// Checks the five pickers one after another, each only if the previous one passed, then
		/// writes the selected Ids onto the asset. An Id of 0 or less stores null.
		/// </summary>
		private void ValidarCuentasContablesSeleccionadas(EventHandler callBack)
		{
			ValidaCuentaContableSeleccionada(ctrlNivelCargoGastos, (s, a) =>
			{
				ValidaCuentaContableSeleccionada(ctrlNivelAbonoDepreciacionAcumulada, (ss, aa) =>
				{
					ValidaCuentaContableSeleccionada(ctrlNivelCargoActualizada, (sss, aaa) =>
					{
						ValidaCuentaContableSeleccionada(ctrlNivelAbonoActualizada, (ssss, aaaa) =>
						{
							ValidaCuentaContableSeleccionada(ctrlNivelCentroICG, (sssss, aaaaa) =>
							{
								ActivoFijoActual.CuentaCargoGasto = ctrlNivelCargoGastos.ObtenerIdSeleccionado() <= 0 ? null : new CuentaContable()
								{
									Id = ctrlNivelCargoGastos.ObtenerIdSeleccionado()
								};

								ActivoFijoActual.CuentaAbonoDepreciacion = ctrlNivelAbonoDepreciacionAcumulada.ObtenerIdSeleccionado() <= 0 ? null : new CuentaContable()
								{
									Id = ctrlNivelAbonoDepreciacionAcumulada.ObtenerIdSeleccionado()
								};

								ActivoFijoActual.CuentaCargoActualizada = ctrlNivelCargoActualizada.ObtenerIdSeleccionado() <= 0 ? null : new CuentaContable()
								{
									Id = ctrlNivelCargoActualizada.ObtenerIdSeleccionado()
								};

								ActivoFijoActual.CuentaAbonoActualizada = ctrlNivelAbonoActualizada.ObtenerIdSeleccionado() <= 0 ? null : new CuentaContable()
								{
									Id = ctrlNivelAbonoActualizada.ObtenerIdSeleccionado()
								};

								ActivoFijoActual.CentroICG = ctrlNivelCentroICG.ObtenerIdSeleccionado() <= 0 ? null : new CentroCosto()
								{
									Id = ctrlNivelCentroICG.ObtenerIdSeleccionado()
								};

								callBack(null, new EventArgs());
							});
						});
					});
				});
			});
		}

		/// <summary>
		/// A picker with nothing selected passes. Otherwise the server's child count for the
		/// selected account decides: more than 0 children shows an error, returns focus to the
		/// picker and never calls the callback.
		/// </summary>
		private void ValidaCuentaContableSeleccionada(ctrlNivel control, EventHandler callBack)
		{
			if (control.ObtenerIdSeleccionado() > 0)
			{
				control.ObtenerNumeroHijos(control.ObtenerIdSeleccionado(), (s, a) =>
				{

					int _hijos = Convert.ToInt32(s);
					if (_hijos > 0)
					{
						CajaAlerta.Mostrar("La Cuenta no es último nivel, favor de seleccionar hasta el ultimo nivel", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
						{
							control.Foco(100);
						});
					}
					else
					{
						callBack(null, new EventArgs());
					}
				});
			}
			else
			{
				callBack(null, new EventArgs());
			}
		}

		/// <summary>
		/// Reloads the branch combo filtered by company Id; the callback runs once the combo's
		/// reload finishes.
		/// </summary>
		private void RecargarSucursales(int idEmpresa, EventHandler _callback = null)
		{
			this.cboSucursales.Recargar("entidad.Empresa.Id=" + idEmpresa.ToString(), (ss, aa) =>
			{
				if (_callback != null)
				{
					_callback(this, new EventArgs());
				}
			}, null, "0");
		}

		void txt_LostFocus(object sender, RoutedEventArgs e)
		{
			Calcular();
		}

		/// <summary>
		/// Recomputes the depreciation figures from the bound asset and the text boxes and writes
		/// them to the read-only fields. When PermiteCalculoDesglose passes, it builds two
		/// schedules: deductible minus immediate deduction, and deductible plus non-deductible. It
		/// sums the current year's amounts up to the capture month and scales them by the INPC
		/// factor. Returns the schedule for ActivoFijoActual.ValorTotal.
		/// </summary>
		private ListaActivoFijoDesgloseDepreciacion Calcular()
		{
			#region Valores iniciales

			int _mesEjercicio = 0;
			decimal _mesFinal = 0;
			decimal _importeEjercicio = 0;
			// Amount to inflation-adjust: deductible amount minus immediate deduction.
			decimal _totalImporteDepreciar = ActivoFijoActual.ImporteDeducible - ActivoFijoActual.DeduccionInmediata;
			decimal _inpcAdquisicion = 0;
			decimal _inpcMedio = 0;
			decimal _factor = 0;
			decimal _importeActualizar = 0;
			decimal _totalDepreciacion = 0;
			decimal _depreciacionAnual = 0;
			decimal _vidaUtil = 0;
			decimal _valorTotal = 0;
			decimal _porDepreciar = 0;
			decimal _depreciacionAcumulada = 0;

			// Without a capture date, the server's last keyed date is used so the year and month
			// below have a value.
			if (txtFecha.Fecha == null)
			{
				rptContabilidadUltimaFechaUI ultimaFecha = ServiciosCapturaPoliza.ObtenerUltimaFechaTecleada(_principal);
				txtFecha.Fecha = ultimaFecha.FechaInicio;
			}

			#endregion

			decimal.TryParse(txtDepreciacionAnual.Text, out _depreciacionAnual);
			decimal.TryParse(txtVidaUtil.Text, out _vidaUtil);
			// The annual rate takes precedence over useful life. Convert.ToInt32 rounds: a rate of
			// 30 gives 100/30 = 3.33, stored as 3 years.
			if (_depreciacionAnual > 0.00M)
			{
				_vidaUtil = Convert.ToInt32(100.00M / _depreciacionAnual);
			}
			else if (_vidaUtil > 0.00M)
			{
				// The rate is rounded to two decimals through its text form: a life of 8 gives
				// 12.50, and 3 gives 33.33.
				_depreciacionAnual = Convert.ToDecimal((100.00M / _vidaUtil).ToString("0.00"));
			}

			ActivoFijoActual.DepreciacionAnual = _depreciacionAnual;
			ActivoFijoActual.VidaUtil = Convert.ToInt32(_vidaUtil.ToString("0"));

			int _anioDepreciacion = txtFecha.Fecha.Value.Year;
			int _mesMaximo = txtFecha.Fecha.Value.Month;
			ListaActivoFijoDesgloseDepreciacion _depreciacionDesglose = new ListaActivoFijoDesgloseDepreciacion();
			ListaActivoFijoDesgloseDepreciacion _depreciacion = new ListaActivoFijoDesgloseDepreciacion();

			if (PermiteCalculoDesglose())
			{
				if (_totalImporteDepreciar > 0.00M)
				{
					_depreciacion = ObtenerDesglose(_totalImporteDepreciar, _anioDepreciacion);
				}

				_valorTotal = ActivoFijoActual.ImporteDeducible + ActivoFijoActual.NoDeducible;
				_depreciacionDesglose = ObtenerDesglose(_valorTotal, _anioDepreciacion);

				int bajaAnioMes = 0;
				// Year and month packed as yyyyMM for comparison: year Y and month 5 give Y*100 +
				// 5.
				int anioMesActual = Convert.ToInt32(_anioDepreciacion.ToString() + _mesMaximo.ToString("0#"));
				if (txtFechaBaja.Fecha != null)
				{
					bajaAnioMes = Convert.ToInt32(txtFechaBaja.Fecha.Value.ToString("yyyyMM"));
				}

				bool ActivoSinBaja = true;
				if (bajaAnioMes > 0)
				{
					// The asset counts as active only when its disposal month is after the capture
					// month; disposal in the same month counts as disposed.
					ActivoSinBaja = bajaAnioMes > anioMesActual;
				}

				if (_depreciacionDesglose.Where(f => f.Clave == _anioDepreciacion).ToList().Count > 0)
				{
					ActivoFijoDesgloseDepreciacion _a = _depreciacionDesglose.Where(f => f.Clave == _anioDepreciacion).ToList()[0];

					// Unless the accumulated depreciation was typed by hand, it becomes the
					// previous year's Acumulado in the full schedule, or 0 when there is no
					// previous year.
					if (!ActivoFijoActual.DepreciacionAcumuladaManual)
					{
						ActivoFijoActual.DepreciacionAcumulada = 0;

						if (_depreciacionDesglose.Where(f => f.Clave == (_anioDepreciacion - 1)).ToList().Count == 1)
						{
							ActivoFijoActual.DepreciacionAcumulada = _depreciacionDesglose.Where(f => f.Clave == (_anioDepreciacion - 1)).ToList()[0].Acumulado;
						}
					}

					_inpcAdquisicion = ObtenerINPCFecha(txtFechaAdquisicion.Fecha.Value);
					// Walks the capture year's months backwards from the capture month. A zero
					// month sets _mesFinal to its 0-based index; a nonzero month adds to the
					// year's amount. For a disposed asset only months before disposal count, and
					// _mesFinal becomes the month before disposal. Example: acquired in March and
					// captured in June, indices 2, 1 and 0 are zero, so _mesFinal ends at 0 and is
					// replaced by 6 below.
					for (int i = _mesMaximo - 1; i >= 0; i--)
					{
						if (_a.Detalle[i].Importe == Convert.ToDecimal("0"))
						{
							_mesFinal = Convert.ToDecimal(i.ToString());
						}
						else
						{
							if (ActivoSinBaja)
							{
								_importeEjercicio += _a.Detalle[i].Importe;
							}
							else if ((i + 1) < txtFechaBaja.Fecha.Value.Month)
							{
								_importeEjercicio += _a.Detalle[i].Importe;
								_mesFinal = txtFechaBaja.Fecha.Value.Month - 1;
							}
						}
					}

					// 0 means no month set a limit, so the capture month is used.
					if (_mesFinal == 0)
					{
						_mesFinal = _mesMaximo;
					}

					decimal _ultimoMes = _mesFinal;
					DateTime _fechaMedia = ObtenerFechaMediaCedula(_ultimoMes, _anioDepreciacion, _mesMaximo, 1, txtFechaAdquisicion.Fecha.Value);
					_inpcMedio = ObtenerINPCFecha(_fechaMedia);
					_factor = 0;
					// Factor is middle-date INPC over acquisition INPC; when either is 0 it stays
					// 0, and the step below raises it to 1.
					if (_inpcMedio > 0 && _inpcAdquisicion > 0)
					{
						_factor = _inpcMedio / _inpcAdquisicion;
					}

					// Truncates the factor to four decimals, without rounding, by splitting its
					// text on '.': 1.23456 becomes 1.2345.
					if (_factor.ToString().Contains("."))
					{
						_factor = Convert.ToDecimal(string.Format("{0}.{1}", _factor.ToString().Split('.')[0], _factor.ToString().Split('.')[1].Length >= 4 ? _factor.ToString().Split('.')[1].Substring(0, 4) : _factor.ToString().Split('.')[1]));
					}

					// A factor below 1, including the 0 left by missing INPC data, is treated as
					// 1.
					if (_factor < Convert.ToDecimal("1.00"))
					{
						_factor = 1;
					}

					lblINPC.Text = string.Format("INPC Adquisición = {0} Medio {1} = {2} Factor = {3}", _inpcAdquisicion.ToString("#,##0.00####"), _fechaMedia.ToString("MMyyyy"), _inpcMedio.ToString("#,##0.00####"), _factor.ToString("#,##0.00####"));

					// Year-to-date figures are filled only when the full schedule covers both the
					// middle date's year and the capture year. Accumulated is prior accumulation
					// plus this year's amount, and pending is the deductible amount minus that.
					if (_depreciacionDesglose.Where(f => f.Clave == (_fechaMedia.Year)).ToList().Count > 0)
					{
						if (_depreciacionDesglose.Where(f => f.Clave == _anioDepreciacion).ToList().Count > 0)
						{
							_mesEjercicio = txtFecha.Fecha.Value.Month;
							_depreciacionAcumulada = ActivoFijoActual.DepreciacionAcumulada + _importeEjercicio;
							_porDepreciar = ActivoFijoActual.ImporteDeducible - _depreciacionAcumulada;
						}
					}

					// Adjusted amount: the reduced schedule's months through the capture month,
					// times the factor. Example: 500 a month through month 4 with factor 1.0520
					// gives 2,000 × 1.0520 = 2,104.
					if (_depreciacion.Where(f => f.Clave == _anioDepreciacion).ToList().Count > 0)
					{
						ActivoFijoDesgloseDepreciacion _b = _depreciacion.Where(f => f.Clave == _anioDepreciacion).ToList()[0];
						for (int i = 0; i < _mesMaximo; i++)
						{
							_importeActualizar += _b.Detalle[i].Importe;
						}

						_totalDepreciacion = _importeActualizar * _factor;
					}
				}
			}

			// These are written even when the calculation was skipped, and then every field shows
			// 0.
			txtValorTotal.Text = _valorTotal.ToString("#,##0.00");
			txtMesEjercicio.Text = _mesEjercicio.ToString();
			txtImporteEjercicio.Text = _importeEjercicio.ToString("#,##0.00");
			txtImporteActualizada.Text = _totalDepreciacion.ToString("#,##0.00");
			txtDepreciacionAcumuladaEjercicioActual.Text = _depreciacionAcumulada.ToString("#,##0.00");
			txtPorDepreciar.Text = _porDepreciar.ToString("#,##0.00");

			// The breakdown returned here, and shown by btnDesglose, is built from the asset's
			// ValorTotal property, not from the local _valorTotal.
			return ObtenerDesglose(ActivoFijoActual.ValorTotal, _anioDepreciacion);
		}

		/// <summary>
		/// Picks the middle date for the INPC lookup, always on day 1 except in the first case. A
		/// last month of 1 uses December 31 of the previous year. A last month of 12 with
		/// acquisition this year uses the midpoint to December: April gives 4 + 8/2 = 8. With
		/// acquisition this year, other cases use ((mes − (acquisition month + 1)) / 2) +
		/// acquisition month: mes 10 and March give 6. Otherwise it is half the last month by
		/// integer division: 7 gives 3.
		/// </summary>
		private DateTime ObtenerFechaMediaCedula(decimal _ultimoMes, int anio, int mes, int contenido, DateTime fechaAdquicicion)
		{
			DateTime fecha = System.DateTime.Now;
			if (_ultimoMes == 1)
			{
				fecha = new DateTime(anio - 1, 12, DateTime.DaysInMonth(anio - 1, 12));
			}
			else if (_ultimoMes == 12 && fechaAdquicicion.Year == anio)
			{
				int mesMedio = fechaAdquicicion.Month + Convert.ToInt32((12 - fechaAdquicicion.Month) / 2);
				fecha = new DateTime(anio, mesMedio, 1);
			}
			else if (anio == fechaAdquicicion.Year)
			{
				int mesAdquisicion = fechaAdquicicion.Month;
				int mesMedio = ((mes - (mesAdquisicion + 1)) / 2) + mesAdquisicion;
				fecha = new DateTime(anio, mesMedio, 1);
			}
			else
			{
				fecha = new DateTime(anio, Convert.ToInt32(_ultimoMes.ToString()) / 2, 1);
			}
			return fecha;
		}

		/// <summary>
		/// Builds a year-by-year schedule of equal monthly depreciation for the given amount.
		/// Depreciation starts the month after acquisition, or January of the next year for a
		/// December acquisition, and earlier months hold 0. Each year closes at December. The last
		/// year pays the remaining balance in one final month and fills the rest with zeros.
		/// Returns an empty list when PermiteCalculoDesglose fails.
		/// </summary>
		private ListaActivoFijoDesgloseDepreciacion ObtenerDesglose(decimal _totalImporteDepreciar, int anioDepreciacion)
		{
			ListaActivoFijoDesgloseDepreciacion ret = new ListaActivoFijoDesgloseDepreciacion();

			if (PermiteCalculoDesglose())
			{
				DateTime _fechaAdquisicion = (DateTime)txtFechaAdquisicion.Fecha;
				// Monthly amount rounded to cents: 12,000 at 10 % gives 12,000 × 0.10 / 12 =
				// 100.00.
				decimal _depreciar = Convert.ToDecimal((_totalImporteDepreciar * (ActivoFijoActual.DepreciacionAnual / 100) / 12).ToString("###0.00"));
				int mes = ActivoFijoActual.FechaAdquisicion.Value.Month != 12 ? ActivoFijoActual.FechaAdquisicion.Value.Month + 1 : 1;
				int anioDepreciacionInicial = ActivoFijoActual.FechaAdquisicion.Value.Month != 12 ? ActivoFijoActual.FechaAdquisicion.Value.Year : ActivoFijoActual.FechaAdquisicion.Value.Year + 1;

				ActivoFijoDesgloseDepreciacion d = new ActivoFijoDesgloseDepreciacion()
				{
					Clave = anioDepreciacionInicial,
					Acumulado = 0,
					Depreciacion = 0,
					Id = anioDepreciacionInicial,
					Pendiente = _totalImporteDepreciar,
					Detalle = new ListaActivoFijoDesgloseDepreciacionDetalle()
				};

				// Months of the first year before depreciation starts are listed with an amount of
				// 0.
				for (int i = 1; i < mes; i++)
				{
					d.Detalle.Add(new ActivoFijoDesgloseDepreciacionDetalle() { Id = i, Clave = i, Nombre = Tools.ObtenerMesNombre(i, false), Importe = 0 });
				}

				for (int i = mes; i < 13; i++)
				{
					d.Detalle.Add(new ActivoFijoDesgloseDepreciacionDetalle() { Id = i, Clave = i, Nombre = Tools.ObtenerMesNombre(i, false), Importe = _depreciar });
					d.Depreciacion += _depreciar;

					// With manual accumulation, the year before the requested one ends with the
					// typed accumulated amount and the balance derived from it, not the running
					// sum.
					if (i == 12 && anioDepreciacionInicial == (anioDepreciacion - 1) && ActivoFijoActual.DepreciacionAcumuladaManual)
					{
						d.Acumulado = ActivoFijoActual.DepreciacionAcumulada;
						d.Pendiente = _totalImporteDepreciar - ActivoFijoActual.DepreciacionAcumulada;
					}
					else
					{
						d.Acumulado += _depreciar;
						d.Pendiente -= _depreciar;
					}

					// Stops when one more monthly amount would reach the total, and the leftover
					// Pendiente goes into the next month. Example: 1,000 at 100 a month closes
					// once Acumulado is 900, and the following month carries the last 100.
					if ((d.Acumulado + _depreciar) >= _totalImporteDepreciar)
					{
						ret.Add(d);
						if (d.Pendiente > 0)
						{
							// When the final payment falls past December, a new year opens with
							// January carrying it. That year is added here because the list
							// already holds the previous year.
							if (i == 12)
							{
								anioDepreciacionInicial++;
								d = new ActivoFijoDesgloseDepreciacion()
								{
									Clave = anioDepreciacionInicial,
									Acumulado = d.Acumulado,
									Depreciacion = 0,
									Id = anioDepreciacionInicial,
									Pendiente = d.Pendiente,
									Detalle = new ListaActivoFijoDesgloseDepreciacionDetalle()
								};
								i = 1;
							}
							else
							{
								i++;
							}
							d.Detalle.Add(new ActivoFijoDesgloseDepreciacionDetalle() { Id = i, Clave = i, Nombre = Tools.ObtenerMesNombre(i, false), Importe = d.Pendiente });
							d.Depreciacion += d.Pendiente;
							d.Acumulado += d.Pendiente;
							d.Pendiente -= d.Pendiente;
							
							if (i == 1)
							{
								ret.Add(d);
							}
						}

						// Pads the closing year with zero months through December, so it lists all
						// twelve months.
						for (int j = (i + 1); j < 13; j++)
						{
							d.Detalle.Add(new ActivoFijoDesgloseDepreciacionDetalle() { Id = j, Clave = j, Nombre = Tools.ObtenerMesNombre(j, false), Importe = 0 });
						}

						break;
					}
					else
					{
						if (i == 12)
						{
							ret.Add(d);
							anioDepreciacionInicial++;
							d = new ActivoFijoDesgloseDepreciacion()
							{
								Clave = anioDepreciacionInicial,
								Acumulado = d.Acumulado,
								Depreciacion = 0,
								Id = anioDepreciacionInicial,
								Pendiente = d.Pendiente,
								Detalle = new ListaActivoFijoDesgloseDepreciacionDetalle()
							};
							// Year rollover: the finished year is stored and a new one carries the
							// running totals. Setting i to 0 becomes 1 after the loop's increment,
							// so the new year starts in January.
							i = 0;
						}
					}
				}
			}

			return ret;
		}

		/// <summary>
		/// Needs an acquisition date, and a deductible amount and annual rate that parse from the
		/// text boxes and are both above 0. It reads the text, not the bound asset.
		/// </summary>
		private bool PermiteCalculoDesglose()
		{
			bool ret = false;

			decimal _totalImporteDepreciar = 0;
			decimal _depreciacionAnual = 0;
			if (txtFechaAdquisicion.Fecha != null && decimal.TryParse(txtImporteDeducible.Text, out _totalImporteDepreciar)
				&& decimal.TryParse(txtDepreciacionAnual.Text, out _depreciacionAnual) && _totalImporteDepreciar > 0 && _depreciacionAnual > 0)
			{
				ret = true;
			}

			return ret;
		}

		/// <summary>
		/// Finds the INPC row for the date's year and, by reflection, reads the property named by
		/// Tools.ObtenerMesNombre for the month. Returns 0 when the year is absent or the list has
		/// not loaded.
		/// </summary>
		private decimal ObtenerINPCFecha(DateTime _fecha)
		{
			decimal ret = 0;
			foreach (INPC i in this._listINPC)
			{
				if (i.Clave == _fecha.Year)
				{
					ret = Convert.ToDecimal(i.GetType().GetProperty(Tools.ObtenerMesNombre(_fecha.Month, false)).GetValue(i, null));
					break;
				}
			}
			return ret;
		}

		/// <summary>
		/// Ajusta el despliegue de los controles segun el tipo de activo fijo nivel.
		/// </summary>
		private void Cambio_cboActivoFijoNivel(bool enviarFoco)
		{
			MostrarOcultarDetalleActivoFijo(ActivoFijoActual.NivelActivoFijo != 1 ? true : false, enviarFoco);
		}

		/// <summary>
		/// Level 1 hides the detail tabs and selects tab 2; other levels show them and select tab
		/// 0. With enviarFoco, focus goes to txtFecha or to the first account picker to match.
		/// </summary>
		private void MostrarOcultarDetalleActivoFijo(bool _mostrar, bool enviarFoco)
		{
			TabUltimoNivel.Visibility = _mostrar ? Visibility.Visible : Visibility.Collapsed;
			TabInformacionAdicional.Visibility = _mostrar ? Visibility.Visible : Visibility.Collapsed;
			pnlUltimoNivel.SelectedIndex = _mostrar ? 0 : 2;

			if (enviarFoco)
			{
				if (_mostrar)
				{
					txtFecha.Focus();
				}
				else
				{
					ctrlNivelCargoGastos.Foco(100);
				}
			}
		}


		/// <summary>
		/// Opens the print view for the selected company's numeric key; a company item must be
		/// selected.
		/// </summary>
		private void MetodoImprimir()
		{
			(new CapturaActivosFijosImpresion(_principal,((ConsultaGenerica)cboEmpresas.SelectedItem).ClaveNumero)).Show();
		}

		/// <summary>
		/// Asks the persistence manager for the next key within the chosen company and branch. It
		/// passes _idEntidad, and the callback clears it when the call returns.
		/// </summary>
		private void ObtenerUltimaEntidad()
		{
			Pmanager.ObtenerEntidad(enumTipoBusquedaEntidad.ClaveSiguiente, 0, string.Format("Empresa.Id={0}|Sucursal.Id={1}",cboEmpresas.SelectedId ,cboSucursales.SelectedId), busy_captura_activos_fijos,(s, a) => {
				_idEntidad = 0;
			} , _idEntidad);
		}

		/// <summary>
		/// Binds the searched entity, calls ModificarBarra(false) on the button bar, sets the
		/// header, and shows or hides the detail tabs by level. It loads each account picker and
		/// its label from the asset (0 and empty text when absent), then recalculates and loads the
		/// documents.
		/// </summary>
		private void AsignarResultadoBusqueda()
		{
			busy_captura_activos_fijos.IsBusy = false;

			ActivoFijoActual = (ActivoFijo)Pmanager.Entidad;

			#region Encabezado

			PaginaBase.ObtenerBarraBotones().ModificarBarra(false);

			#endregion

			fsActivoFijo.Etiqueta = string.Format("{0} {1}", ActivoFijoActual.LineaImpresion, ActivoFijoActual.Nombre);

			Cambio_cboActivoFijoNivel(false);

			#region Información Adicional

			ctrlNivelCargoGastos.ObtenerLineaPorId(ActivoFijoActual.CuentaCargoGasto != null ? ActivoFijoActual.CuentaCargoGasto.Id : 0);
			lblCuentaCargoGastosNombre.Text = ActivoFijoActual.CuentaCargoGasto != null ? ActivoFijoActual.CuentaCargoGasto.Nombre : "";

			ctrlNivelAbonoDepreciacionAcumulada.ObtenerLineaPorId(ActivoFijoActual.CuentaAbonoDepreciacion != null ? ActivoFijoActual.CuentaAbonoDepreciacion.Id : 0);
			lblCuentaAbonoDepreciacionAcumuladaNombre.Text = ActivoFijoActual.CuentaAbonoDepreciacion != null ? ActivoFijoActual.CuentaAbonoDepreciacion.Nombre : "";

			ctrlNivelCargoActualizada.ObtenerLineaPorId(ActivoFijoActual.CuentaCargoActualizada != null ? ActivoFijoActual.CuentaCargoActualizada.Id : 0);
			lblCuentaCargoActualizadaNombre.Text = ActivoFijoActual.CuentaCargoActualizada != null ? ActivoFijoActual.CuentaCargoActualizada.Nombre : "";

			ctrlNivelAbonoActualizada.ObtenerLineaPorId(ActivoFijoActual.CuentaAbonoActualizada != null ? ActivoFijoActual.CuentaAbonoActualizada.Id : 0);
			lblCuentaAbonoActualizadaNombre.Text = ActivoFijoActual.CuentaAbonoActualizada != null ? ActivoFijoActual.CuentaAbonoActualizada.Nombre : "";

			ctrlNivelCentroICG.ObtenerLineaPorId(ActivoFijoActual.CentroICG != null ? ActivoFijoActual.CentroICG.Id : 0);
			lblCentroICGNombre.Text = ActivoFijoActual.CentroICG != null ? ActivoFijoActual.CentroICG.Nombre : "";

			#endregion

			Calcular();

			ObtenerDocumentos(ActivoFijoActual.Id,(s,a)=> {
			});
		}

		/// <summary>
		/// Reload chain: the tree, then ctrlNivelCargoGastos from the server, then three pickers
		/// copying its data, then ctrlNivelCentroICG from the server, then the callback. The copies
		/// need ctrlNivelCargoGastos to be loaded first.
		/// </summary>
		private void RecargarControlNivel(int _idEmpresa, int _idSucursal, EventHandler _callBack = null)
		{
			busy_captura_activos_fijos.IsBusy = true;
			CargarCuentas(_idEmpresa, _idSucursal, (s, a) =>
			{
				RecargarCargoGastos(_idEmpresa, _callBack);
			});
		}

		private void RecargarCargoGastos(int _idEmpresa, EventHandler _callBack = null)
		{
			ctrlNivelCargoGastos.RecargarNiveles = true;
			ctrlNivelCargoGastos.IdEmpresa = _idEmpresa;
			ctrlNivelCargoGastos.Filtro = string.Format("Empresa.Id={0}", _idEmpresa);
			ctrlNivelCargoGastos.ReiniciarEstructura((s, a) =>
			{
				RecargarAbonoDepreciacionAcumulada(_idEmpresa, _callBack);
			});
		}

		private void RecargarAbonoDepreciacionAcumulada(int _idEmpresa, EventHandler _callBack = null)
		{
			ctrlNivelAbonoDepreciacionAcumulada.RecargarNiveles = true;
			ctrlNivelAbonoDepreciacionAcumulada.IdEmpresa = _idEmpresa;
			ctrlNivelAbonoDepreciacionAcumulada.Filtro = string.Format("Empresa.Id={0}", _idEmpresa);
			// Reuses the structure and account lists already fetched for ctrlNivelCargoGastos
			// instead of requesting them again, then redraws the levels and fills the first
			// level's combo.
			ctrlNivelAbonoDepreciacionAcumulada.Estructura = ctrlNivelCargoGastos.Estructura;
			ctrlNivelAbonoDepreciacionAcumulada.CuentasCombo = ctrlNivelCargoGastos.CuentasCombo;
			ctrlNivelAbonoDepreciacionAcumulada.CuentasContables = ctrlNivelCargoGastos.CuentasContables;
			ctrlNivelAbonoDepreciacionAcumulada.stpNivel.Children.Clear();
			ctrlNivelAbonoDepreciacionAcumulada.DibujarNiveles(ctrlNivelCargoGastos.Estructura);
			ctrlNivelAbonoDepreciacionAcumulada.LlenarComboCuentas(ctrlNivelAbonoDepreciacionAcumulada.ObtenerControlPorNivel(1), 0);
			RecargarCargoActualizada(_idEmpresa, _callBack);
		}

		private void RecargarCargoActualizada(int _idEmpresa, EventHandler _callBack = null)
		{
			ctrlNivelCargoActualizada.RecargarNiveles = true;
			ctrlNivelCargoActualizada.IdEmpresa = _idEmpresa;
			ctrlNivelCargoActualizada.Filtro = string.Format("Empresa.Id={0}", _idEmpresa);
			ctrlNivelCargoActualizada.Estructura = ctrlNivelCargoGastos.Estructura;
			ctrlNivelCargoActualizada.CuentasCombo = ctrlNivelCargoGastos.CuentasCombo;
			ctrlNivelCargoActualizada.CuentasContables = ctrlNivelCargoGastos.CuentasContables;
			ctrlNivelCargoActualizada.stpNivel.Children.Clear();
			ctrlNivelCargoActualizada.DibujarNiveles(ctrlNivelCargoGastos.Estructura);
			ctrlNivelCargoActualizada.LlenarComboCuentas(ctrlNivelCargoActualizada.ObtenerControlPorNivel(1), 0);
			RecargarAbonoActualizada(_idEmpresa, _callBack);
		}

		private void RecargarAbonoActualizada(int _idEmpresa, EventHandler _callBack = null)
		{
			ctrlNivelAbonoActualizada.RecargarNiveles = true;
			ctrlNivelAbonoActualizada.IdEmpresa = _idEmpresa;
			ctrlNivelAbonoActualizada.Filtro = string.Format("Empresa.Id={0}", _idEmpresa);
			ctrlNivelAbonoActualizada.Estructura = ctrlNivelCargoGastos.Estructura;
			ctrlNivelAbonoActualizada.CuentasCombo = ctrlNivelCargoGastos.CuentasCombo;
			ctrlNivelAbonoActualizada.CuentasContables = ctrlNivelCargoGastos.CuentasContables;
			ctrlNivelAbonoActualizada.stpNivel.Children.Clear();
			ctrlNivelAbonoActualizada.DibujarNiveles(ctrlNivelCargoGastos.Estructura);
			ctrlNivelAbonoActualizada.LlenarComboCuentas(ctrlNivelAbonoActualizada.ObtenerControlPorNivel(1), 0);
			RecargarCentroICG(_idEmpresa, _callBack);
		}

		/// <summary>
		/// Loads its own structure from the server; the chain's callback runs when that finishes.
		/// </summary>
		private void RecargarCentroICG(int _idEmpresa, EventHandler _callBack = null)
		{
			ctrlNivelCentroICG.RecargarNiveles = true;
			ctrlNivelCentroICG.IdEmpresa = _idEmpresa;
			ctrlNivelCentroICG.Filtro = string.Format("Empresa.Id={0}", _idEmpresa);
			ctrlNivelCentroICG.ReiniciarEstructura((s, a) =>
			{
				if (_callBack != null)
				{
					_callBack(null, new EventArgs());
				}
			});
		}

		private void cargarCombos()
		{
		}

		/// <summary>
		/// Creates the combo's list on first use, then appends an item whose Clave is the Id as
		/// text and whose ClaveNombre is "id name".
		/// </summary>
		private void AgregarItemCombo(ComboText cbo, int id, string nombre)
		{
			if (cbo.ItemsSource == null)
			{
				cbo.ItemsSource = new ListaConsultaGenerica();
			}

			((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica()
			{
				Id = id,
				Clave = id.ToString(),
				ClaveNombre = string.Format("{0} {1}", id, nombre),
				Nombre = nombre
			});
		}
		private void CapturaActivosFijos_btnEliminar_onClick(object sender, EventArgs e)
		{
		}

		private void CapturaActivosFijos_btnNuevo_onClickNormal(object sender, EventArgs e)
		{
		}

		private void BuscarSiguienteClave(int numeroNivel, EventHandler callback)
		{
		}

		/// <summary>
		/// Downloads the whole INPC list on first Load; the parsed response replaces _listINPC.
		/// </summary>
		private void ObtenerListaINPC()
		{
			new AjaxRequest
			{
				Uri = "Contabilidad/ObtenerListaINPC"
					,
				AjaxResponse = (s, a) =>
				{
					_listINPC = (ListaINPC)JsonManager.ConvertJsonToObject(typeof(ListaINPC), a.Result);
				}
			}.Request(null);
		}
		#endregion

		void controlNivelActivosFijos_KeyDownNivel(object sender, KeyEventArgs e)
		{
		}
	}
}

/*
 * Lets the user pick a company, branch and petty-cash type, then a year, a month tab and a day
 * tab, and loads, edits and saves the petty-cash record for that day through AJAX calls to
 * Tesoreria endpoints. Every selection change ends in buscarMovimientoPorAnioMes, which fetches
 * the record, binds it to ctrlAP, the form and the detail grid, and recomputes totals. Each
 * finished grid row is saved on its own, creating the header first when the record has no Id.
 * ctrlAP's pre-save hook validates every row and posts the whole record. Boolean flags such as
 * _loaded, _cargo, _consultaNormal and _entro decide which tab events trigger a reload, and other
 * flags stop popups and searches from opening twice. Setup runs in order: the constructor wires
 * handlers, Loaded sets today's date, and RequestManager.FormComplete chains the combo reloads
 * before the first query.
 */
#pragma warning disable 0108, 1591
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using VelleLio.Silverlight.Base;
using System.Collections.Generic;
using System.Linq;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Base.Autorizaciones;
using VelleLio.Silverlight.Controls.CajaTemporal;
using SuperADMINISTRADOR.UI.Catalagos;

namespace SuperADMINISTRADOR.UI.Tesoreria.CajasChicas
{
	public partial class CapturaCajaChica : PaginaBase
	{
		/// <summary>
		/// Set from the first pipe-separated field of the reply read by ObtenerPermisoUsuario.
		/// </summary>
		private Boolean _tienePermiso;

		/// <summary>
		/// Set from the fourth pipe-separated field of that same permission reply.
		/// </summary>
		Boolean _consolidado;

		/// <summary>
		/// Becomes true once buscarMovimientoPorAnioMes has bound a result.
		/// tcMeses_SelectionChanged reloads only after that, so month tabs set during startup do
		/// not send a query.
		/// </summary>
		Boolean _cargo;

		/// <summary>
		/// Stays false until the startup chain in RequestManager_FormComplete reaches its last
		/// step. While it is false, buscarMovimientoPorAnioMes sends the current year instead of
		/// parsing txtAnio, and the single-type branch uses it to query only once.
		/// </summary>
		Boolean _entro;

		/// <summary>
		/// True from the moment GuardarActualizarCajaChica sends its request until any reply
		/// arrives. While it is set, ctrlAP_AntesGrabarEntidad returns at once, so a second
		/// whole-record save cannot start.
		/// </summary>
		Boolean _estaGrabando;

		/// <summary>
		/// Set to true whenever a month or day tab change is handled and whenever
		/// activartcCajaChica positions the tabs.
		/// </summary>
		Boolean _seleccionotab;

		/// <summary>
		/// While true, month and day tab changes do not query. It is set just before a direct
		/// search (entering the year, or the first load with one type) and cleared when that
		/// search's result has been bound, so tab events raised in between do not send another
		/// request.
		/// </summary>
		Boolean _consultaNormal;

        /// <summary>
        /// Second field of the cash-box configuration. When true, cboCorte is shown and mandatory,
        /// and the pre-save hook stamps the chosen corte on every detail row.
        /// </summary>
        Boolean _utilizaCortes;

		/// <summary>
		/// Guards the F2 provider search in column 0 so a repeated key press opens only one search.
		/// It is cleared by the search callback and also by a 500 ms timer.
		/// </summary>
		Boolean _cargoProveedor;

		/// <summary>
		/// Guards the column 1 hyperlink so the detail-type catalog opens once until its callback
		/// runs.
		/// </summary>
		Boolean _cargoTipo;

		/// <summary>
		/// True while the DIOT data popup is open, so pressing the next-navigation key again in
		/// column 7 does not open a second popup.
		/// </summary>
		Boolean _cargoDiot;

		/// <summary>
		/// Makes the GotFocus handler on column 4's combo attach only once, because
		/// gridDetalle_InicioEdicion runs at the start of every row edit.
		/// </summary>
		Boolean _handlerGrid;

		/// <summary>
		/// Makes the Loaded handler do its setup only once per instance. It also keeps the month
		/// and day tab handlers from querying before the default date is set.
		/// </summary>
		Boolean _loaded;

		/// <summary>
		/// Third configuration field. When true, finishing column 4 opens the account popup, column
		/// 4 gets no automatic next control, and RecargarCuentas rebuilds the account tree whenever
		/// the company changes.
		/// </summary>
		Boolean _solicitaCuentaContable;

        /// <summary>
        /// Holds the year text captured when a search starts, so it can be written back to txtAnio
        /// after the new entity is bound. It is reset to empty afterwards.
        /// </summary>
        String _anio = "";

        /// <summary>
        /// This field and the next two hold snapshots of the company, branch and type ids taken at
        /// search start. They are set back to 0 once the result is bound.
        /// </summary>
        Int32 _pidEmpresa;

		Int32 _pidSucursal;

		Int32 _pidTipoCajaChica;

		/// <summary>
		/// First configuration field. When it is 0, the grid's first editable column becomes 0 (the
		/// provider key) instead of 1.
		/// </summary>
		Int32 _idProveedor;

		/// <summary>
		/// Shell passed to the constructor. The rest of the code reaches the shell through the
		/// Principal property instead.
		/// </summary>
		Home.Principal _principal;

		CuentaContable _cuentaContable;

		/// <summary>
		/// Looks up the enclosing PaginaBase through AdministradorPersistencia.ObtenerPadre on
		/// every access, so the result is never cached. It is null-checked only in the Loaded
		/// handler.
		/// </summary>
		private PaginaBase PaginaBase
		{
			get
			{
				return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
			}
		}

		/// <summary>
		/// Same lookup, but for the Home.Principal shell. It is used to open other screens and to
		/// read the connection's company, branch and user ids.
		/// </summary>
		private Home.Principal Principal
		{
			get
			{
				return (Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this, "");
			}
		}

		/// <summary>
		/// Toolbar of the host page, obtained through PaginaBase on each access.
		/// </summary>
		private BarraBotones Barra
		{
			get
			{
				return PaginaBase.ObtenerBarraBotones();
			}
		}

		/// <summary>
		/// Wires control events and configures the detail grid and the account popup. Nothing is
		/// queried here; data loading starts only from the Loaded and FormComplete handlers.
		/// </summary>
		public CapturaCajaChica(Home.Principal principal)
		{
			this.InitializeComponent();

            Loaded += CapturaCajaChica_Loaded;

			// Moving forward out of the year box triggers a search for the selected month and day.
			txtAnio.OnControlAdelante += txtAnio_OnControlAdelante;




			_principal = principal;

			// ctrlAP is set up before any handler that reads ctrlAP.Entidad can run.
			InicializarAP();
			
			_handlerGrid = false;
			
			_loaded = false;

			// Marking the button-down event as handled stops it from bubbling to parent elements,
			// so only the button-up handler acts on the click.
			btnExportar.MouseLeftButtonDown += (s, a) =>
			     {
			     	a.Handled = true;
			     };

			btnExportar.MouseLeftButtonUp += btnExportar_MouseLeftButtonUp;

			// The company and branch combos' hyperlinks open the corresponding maintenance screens
			// through the shell.
			cboEmpresas.Hipervinculo_onClick += (s, a) =>
			 	{
			 		Principal.AbrirPantalla("Empresas");
			 	};
			cboEmpresas.ElementoSeleccionado += cboEmpresas_ElementoSeleccionado;

			cboSucursales.Hipervinculo_onClick += (s, a) =>
			 	{
			 		Principal.AbrirPantalla("Sucursales");
			 	};

			cboSucursales.ElementoSeleccionado += cboSucursales_ElementoSeleccionado;
			

			// Month and day tab changes both reload the record. Changes on tcCajaChica only update
			// the export tooltip.
			tcMeses.SelectionChanged += tcMeses_SelectionChanged;
			tcDias.SelectionChanged += tcDias_SelectionChanged;
			tcCajaChica.SelectionChanged += tcEstadoCuenta_SelectionChanged;

            cboCorte.ElementoSeleccionado += cboCorte_ElementoSeleccionado;

			// Picking a cash type runs the search from a 100 ms one-shot timer instead of directly
			// in the event. The search uses the tab indexes current when the timer fires.
			cboTipoCajaChica.ElementoSeleccionado += (s, a) =>
				{
					Tools.TimerUnaSolaVez(100, (ss, aa) =>
						{
							buscarMovimientoPorAnioMes((tcMeses.SelectedIndex + 1), (tcDias.SelectedIndex + 1));
						});
					
				};
			
			// Opens the type maintenance popup for the current company and branch, passing on the
			// host page's Mantenimiento and Eliminar settings.
			cboTipoCajaChica.Hipervinculo_onClick += (s, a) =>
				{
					new PopupTipoCajaChica(cboEmpresas.SelectedId, cboSucursales.SelectedId)
					    {
					        Mantenimiento = PaginaBase.Mantenimiento,
							Eliminar = PaginaBase.Eliminar
					    }.Show();
				};

            // Opens a generic catalog editor over CorteCajaChica entities. Its grid has a unique
            // Clave column and a 30-character Nombre column, sorted by Clave.
            cboCorte.Hipervinculo_onClick += (s, a) =>
             {
                 var c = new ctrlCatalogoGenerico(null)
                    {
                        Icono = new Image(){ Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/menuUsuario/mnuCaptura de Gastos.png", UriKind.RelativeOrAbsolute))},
                        Titulo = "Corte (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                        CampoOrdenar = "Clave",
                        EtiquetaClave = "Corte Caja Chica",
                        EtiquetaTotales = "Corte Caja Chica",
                        Width = 750.0,
                        TituloReporte = "Corte Caja Chica",
                        TipoEntidadLista = typeof (ListaCorteCajaChica),
                        TipoEntidad = typeof (CorteCajaChica),
                        Columnas = new ListaColumnaGrid
                            {
                                new ColumnaGrid
                                    {
                                        // Unico marks Clave as unique among cortes; Longitud
                                        // limits what can be typed to 3 characters.
                                        Unico = true,
                                        TipoEditor = enumTipoEditor.CajaTexto,
                                        Encabezado = "Clave",
                                        EsObligatorio = false,
                                        Longitud = 3,
                                        TipoDato = enumTipoDato.Texto,
                                        PropiedadMapeo = "Clave",
                                        TextoAyuda = "Clave del Corte de Caja Chica (1 caracter)."
                                    },
                                new ColumnaGrid
                                    {
                                        Encabezado = "Nombre",
                                        TipoEditor = enumTipoEditor.CajaTexto,
                                        EsObligatorio = false,
                                        Longitud = 30,
                                        TipoDato = enumTipoDato.Texto,
                                        Width = 245.0,
                                        PropiedadMapeo = "Nombre",
                                        TextoAyuda = "Nombre del Corte de Captura Caja Chica (30 caracteres)."
                                    }
                            }
                    };

                 c.Closed += (ss, aa) =>
                     {
                     };
                 

                 c.Show();
             };


			// Grid rows are CajaChicaDetalle objects gathered in a ListaCajaChicaDetalle.
			// ObtenerListaDatos returns that type to the save and print code.
			gridDetalle.TipoEntidadCaptura = typeof(CajaChicaDetalle);

			gridDetalle.TipoEntidadCapturaLista = typeof(ListaCajaChicaDetalle);

			// Editing normally starts at column 1. BuscarOpcionesEspeciales switches this to 0
			// when the configured provider id is 0.
			gridDetalle.IndiceColumnaPrimerEditor = 1;

			// Navigating backwards out of the grid lands on the year box.
			gridDetalle.ControlAnterior = txtAnio;

			gridDetalle.FinEdicionRenglon += gridDetalle_FinEdicionRenglon;

			gridDetalle.FinEdicionCelda += gridDetalle_FinEdicionCelda;

            gridDetalle.InicioEdicion += gridDetalle_InicioEdicion;

			gridDetalle.HipervinculoColumnaClic += gridDetalle_HipervinculoColumnaClic;

			gridDetalle.EditorKeyDown += gridDetalle_EditorKeyDown;

			gridDetalle.ImagenCeldaClic += gridDetalle_ImagenCeldaClic;
			
			gridDetalle.AntesEliminarRegistro += gridDetalle_AntesEliminarRegistro;

			lnkImprimirPDF.Hipervinculo_onClick += lnkImprimirPDF_Hipervinculo_onClick;

			// Accepting the account popup first checks that the chosen account is a leaf. Only
			// then is its print line stored on the selected row, the popup closed, and focus moved
			// to the column 5 combo after 100 ms.
			btnPopupAceptar.Boton_Click += (s, a) =>
				{
					ValidaCuentaContableSeleccionada(ctrlCuentaContable, (ss, aa) =>
					{
						((CajaChicaDetalle)gridDetalle.ItemSeleccionado).CuentaContable = ctrlCuentaContable.ObtenerLineaImpresion();
						popupCuentaContable.Visibility = Visibility.Collapsed;
						var CampoFoco = (ComboText) gridDetalle.ObtenerControlColumna(5);
						CampoFoco.Foco(100);
					});
				};
			// Cancelling only hides the popup; the row keeps whatever account it had.
			btnPopupCancelar.Boton_Click += (s, a) =>
				{
					popupCuentaContable.Visibility = Visibility.Collapsed;
				};

			// The sender carries the name of the level selected in the account tree; it is shown
			// next to the tree.
			ctrlCuentaContable.NombreNivelSeleccionado +=
				(s, a) =>
				{
					lblCuentaContable.Text = s.ToString();
				};
			imgPopupSalir.MouseLeftButtonUp += (s, a) =>
				{
					popupCuentaContable.Visibility = Visibility.Collapsed;
				};

			// The account popup starts hidden. Only finishing column 4 shows it, and only when
			// accounts are requested.
			popupCuentaContable.Visibility = Visibility.Collapsed;
		}

        /// <summary>
        /// The search sends idCorte, so changing the corte reloads the record for the selected
        /// month and day.
        /// </summary>
        void cboCorte_ElementoSeleccionado(object sender, System.EventArgs e)
        {
            buscarMovimientoPorAnioMes((tcMeses.SelectedIndex + 1), (tcDias.SelectedIndex + 1));
        }

		/// <summary>
		/// Runs once per instance. It hides toolbar buttons this page does not use, hooks the host
		/// page's events, and sets year, month and day to today. Setting the tab indexes raises
		/// SelectionChanged, but both tab handlers check _loaded, which is still false here, so no
		/// query is sent.
		/// </summary>
		protected void CapturaCajaChica_Loaded(object sender, RoutedEventArgs e)
		{
			if (_loaded == false)
			{
				var barra = PaginaBase.ObtenerBarraBotones();
				barra.MostrarBoton(enumTipoBoton.Nuevo, false);
				barra.MostrarBoton(enumTipoBoton.Mantenimiento, false);
				barra.MostrarBoton(enumTipoBoton.Buscar, false);
				barra.MostrarBoton(enumTipoBoton.Actualizar, false);
				barra.MostrarBoton(enumTipoBoton.Autorizar, false);
				barra.MostrarBoton(enumTipoBoton.CancelarAutorizacion, false);
				barra.MostrarBoton(enumTipoBoton.Guardar, false);
				barra.MostrarBoton(enumTipoBoton.Modificar, false);

				// Host-specific wiring (help page, print, FormComplete, catalog selection and
				// toolbar events) happens only when a PaginaBase ancestor is found.
				if (PaginaBase != null)
				{
					PaginaBase.AyudaPagina = "Ayuda07-06Tesoreria-CajaChica.htm";
                    PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                    // FormComplete starts the initial data chain in RequestManager_FormComplete.
                    PaginaBase.RequestManager.FormComplete += RequestManager_FormComplete;

                    gridDetalle.CajaTexto_SeleccionListaCatalogo += gridDetalle_CajaTexto_SeleccionListaCatalogo;

					// Of the buttons touched here, only Eliminar and Imprimir stay visible. Focus
					// goes to the Configuracion button.
					PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Nuevo, false);
					PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Modificar, false);
					PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Guardar, false);
					PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Eliminar, true);
					PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Imprimir, true);


					PaginaBase.ObtenerBarraBotones().FocoBoton = enumTipoBoton.Configuracion;


					PaginaBase.ObtenerBarraBotones().btnConfiguracion_onClick += CapturaCajaChica_btnConfiguracion_onClick;
					PaginaBase.ObtenerBarraBotones().btnEliminar_onClick += CapturaCajaChica_btnEliminar_onClick;
					// ImprimirCaja is reached from this toolbar event and also from the host
					// page's btnImprimir_onClick. Its Imprimiendo flag ignores calls while a print
					// request is pending.
					PaginaBase.ObtenerBarraBotones().btnImprimir_onClick += (s, a) =>
						{
							ImprimirCaja();
						};

				}
				 

				txtAnio.Text = System.DateTime.Now.Year.ToString();
				
				// Tab indexes are zero-based: month 7 selects index 6 and day 15 selects index 14.
				tcMeses.SelectedIndex = System.DateTime.Now.Month - 1;

				tcDias.SelectedIndex = System.DateTime.Now.Day - 1;
				

				_loaded = true;
			}
		}





		/// <summary>
		/// Runs the startup load as nested callbacks. It selects the user's company, reloads
		/// accounts, reloads branches and selects the user's branch, then scopes column 0 to them.
		/// Next it reloads cash types and column 1's type list, fetches the branch configuration,
		/// and finally either queries directly (exactly one cash type) or focuses the type combo.
		/// Each step waits for the one before it because later filters use values the earlier
		/// reloads set.
		/// </summary>
		void RequestManager_FormComplete(object sender, EventArgs e)
		{
			busy_captura_caja_chica.IsBusy = true;

			// Refreshes ctrlAP's record count before the combos are loaded.
			ctrlAP.TotalRegistros();

			cboEmpresas.SelectedId = Principal._datosConexion.idEmpresa;

			RecargarCuentas(Principal._datosConexion.idEmpresa, (rs, ra) =>
			{
				cboSucursales.Recargar("entidad.Empresa.Id = " + Principal._datosConexion.idEmpresa, (s, a) =>
					{
						cboSucursales.SelectedId = Principal._datosConexion.idSucursal;
						// Column 0 (provider key) gets the company and branch ids so its catalog
						// lookups are scoped to them.
						gridDetalle.Columnas[0].IdEmpresa = cboEmpresas.SelectedId;
						gridDetalle.Columnas[0].IdSucursal = cboSucursales.SelectedId;
						
						cboTipoCajaChica.Recargar("entidad.Empresa.Id = " + Principal._datosConexion.idEmpresa + " and entidad.Sucursal.Id = "  + Principal._datosConexion.idSucursal, (ss,aa) =>
							{
								((ComboText)gridDetalle.ObtenerControlColumna(1)).Recargar("Empresa.Clave=" + cboEmpresas.Text, (sss, aaa) =>
									{
										BuscarOpcionesEspeciales(Principal._datosConexion.idEmpresa, Principal._datosConexion.idSucursal , (ssss,aaaa) =>
											{

												// With exactly one cash type there is nothing to
												// choose, so it is selected and today's record is
												// loaded, once per instance thanks to _entro. With
												// any other count, the user must pick a type, and
												// the tabs are only positioned on today.
												if ((cboTipoCajaChica.ItemsSource as ListaConsultaGenerica).Count == 1)
												{
                                               
													cboTipoCajaChica.SeleccionarPrimerItem();
													txtAnio.Text = System.DateTime.Now.Year.ToString();
													
													busy_captura_caja_chica.IsBusy = false;
													if (_entro == false)
													{
														_consultaNormal = true;
														// _consultaNormal is set first so tab events raised
														// before the result arrives are ignored.
														buscarMovimientoPorAnioMes(System.DateTime.Now.Month, System.DateTime.Now.Day);
														
														_entro = true;
													}
												}
												else
												{
													txtAnio.Text = System.DateTime.Now.Year.ToString();
													busy_captura_caja_chica.IsBusy = false;
													cboTipoCajaChica.Foco();
													// Positions the tabs on today and hides the day tabs
													// that month lacks; this branch sends no query
													// itself.
													activartcCajaChica(System.DateTime.Now.Month, System.DateTime.Now.Day);
													_entro = true;
												}

											});
									}, null, "0");
							}, null, "0");
					}, null, cboSucursales.PropiedadesExtras);
			});
		}

		/// <summary>
		/// Configures ctrlAP for CajaChica entities keyed by Anio, with sub-keys from the company,
		/// branch and type combos. It also hooks the pre-save event that performs the whole-record
		/// save.
		/// </summary>
		void InicializarAP()
		{
			ctrlAP.Busy = busy_captura_caja_chica;

			ctrlAP.TipoEntidad			= typeof(CajaChica);
			ctrlAP.TipoEntidadLista		= typeof(ListaCajaChica);
			ctrlAP.ControlFoco			= "txtAnio";
			
			ctrlAP.PropiedadClave		= "Anio";
			
			ctrlAP.AntesGrabarEntidad	+= ctrlAP_AntesGrabarEntidad;
			
			ctrlAP.ResultadoBusqueda	+= ctrlAP_ResultadoBusqueda;
			ctrlAP.DespuesGrabarEntidad +=
				(s, a) =>
				{
				};
			// Pipe-separated sub-key list; each entry pairs a control or property name with a
			// true/false flag.
			ctrlAP.SubClaves			 = "cboEmpresas,true|cboSucursales,true|cboTipoCajaChica,false|Anio,false";

			ctrlAP.ResultadoClaveSiguiente += (s, a) =>
				{
				};

			// IdAnterior starts at 0 and is set to the record's Id after each search or save that
			// returns a saved record.
			ctrlAP.IdAnterior			 =  0;
			ctrlAP.ControlClave			 =  "txtAnio";
		}

		/// <summary>
		/// Validates the record and then posts it whole. The checks run in this order: non-zero
		/// year, at least one detail row, no row tied to a used cheque, a provider on every row,
		/// and, when cortes are used, a selected corte that is copied onto each row. It then fills
		/// Mes, Dia and Fecha from the tabs. Any failing check shows an alert and returns without
		/// saving.
		/// </summary>
		void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
		{
			// Ignores the call while a save is already in flight.
			if (_estaGrabando == true)
				return;

			if (txtAnio.Text == "0" || txtAnio.Text == "")
			{
				CajaAlerta.Mostrar("Año invalido.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.AceptarCancelar,
				                   (a, s) => { txtAnio.Foco(80); }, "", "_Aceptar", "_Si", "_No", "_Cancelar");
				return;
			}

			ListaCajaChicaDetalle movDetalle = gridDetalle.ObtenerListaDatos();

			if (movDetalle.Count == 0)
			{
				CajaAlerta.Mostrar("No se puede guardar sin Detalle.", enumTipoAlerta.Error,
				                   enumTipoSecuenciaBotones.AceptarCancelar,
				                   (a, s) =>
					                   {
					                   		_estaGrabando = false;
					                   		gridDetalle.IniciarEdicion(1);
					                   }, "", "_Aceptar", "_Si", "_No", "_Cancelar");
				return;
			}

            // The first row that has a cheque id and is flagged as used stops the save. The server
            // call returns that cheque's details for the alert text, and the method returns right
            // after sending the request, not after the reply.
            foreach (var c in movDetalle)
            {
                if (c.IdCheque > 0 && c.UsadoCheque == true)
                {
                    AjaxRequest ar = new AjaxRequest()
                    {
                        Uri = "Tesoreria/ObtenerChequeUsado",
                        Params = new Dictionary<string, object> { { "idCheque", c.IdCheque } },
                        AjaxResponse =
                            (s, a) =>
                            {
                                CajaAlerta.Mostrar("No se puede Actualizar la caja Chica esta usada en un Cheque\n " + a.Result
                                    , enumTipoAlerta.Error,
                                    enumTipoSecuenciaBotones.AceptarCancelar,
                                    (ss, aa) =>
                                    {
                                        busy_captura_caja_chica.IsBusy = false;
                                        _estaGrabando = false;

                                    });


                            }
                    };
                    ar.Request();
                    return;
                }
            }

            // One-based row counter used in the alert text; a failure on the third row reports
            // "renglon: 3".
            Int32 numRegistro = 1;

            foreach (CajaChicaDetalle ccd in movDetalle)
            {
                Boolean esValido = true;


                
                // A row fails when it has no provider or its provider's Id is 0.
                if (ccd.Proveedor != null)
                {
                    if (ccd.Proveedor.Id == 0)
                    {
                        esValido = false;
                    } 
                }
                else
                {
                    esValido = false;
                }

                
                if (esValido == false)
                {
                    CajaAlerta.Mostrar("No tiene asignado el proveedor el renglon: " + numRegistro.ToString(), enumTipoAlerta.Error,
                                        enumTipoSecuenciaBotones.AceptarCancelar,
                                        (ss, aa) =>
                                        {

                                        });
                    return; 
                }
                #region Uso de cortes
                // The corte check sits inside the loop. With cortes enabled and none selected, the
                // alert appears at the first row that passes the provider check.
                if (_utilizaCortes == true)
                {
                    if (cboCorte.SelectedId == 0)
                    {
                        CajaAlerta.Mostrar("No ha seleccionado el campo Corte. ", enumTipoAlerta.Error, enumTipoSecuenciaBotones.AceptarCancelar,
                            (ss, aa) =>
                            {
                                cboCorte.Foco(1);
                            });

                        return;
                    }

                    // Rows without a corte object get a new one so its Id can be set from
                    // cboCorte.
                    if (ccd.Corte == null)
                        ccd.Corte = new CorteCajaChica();


                    ccd.Corte.Id = cboCorte.SelectedId;

                }
                #endregion
                numRegistro++;
            }

			((CajaChica)ctrlAP.Entidad).Mes = tcMeses.SelectedIndex + 1;
			((CajaChica)ctrlAP.Entidad).Dia = tcDias.SelectedIndex + 1;
            ((CajaChica)ctrlAP.Entidad).Fecha = new DateTime(((CajaChica)ctrlAP.Entidad).Anio,((CajaChica)ctrlAP.Entidad).Mes,((CajaChica)ctrlAP.Entidad).Dia);

            // Fecha above combines Anio with the 1-based month and day from the tabs; month index
            // 1 and day index 9 become the 10th of February of that year. The rows read from the
            // grid are then handed to GuardarActualizarCajaChica.
            GuardarActualizarCajaChica(movDetalle);
		}



		void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Collects every UUID attached to every grid row and joins them with commas. It asks the
		/// service for the matching comprobantes, then prints them all as received documents.
		/// Nothing is sent when no row has a UUID. The busy indicator turns on after the print call
		/// starts and turns off in that call's callback.
		/// </summary>
		void lnkImprimirPDF_Hipervinculo_onClick(object sender, EventArgs e)
		{
            ListaCajaChicaDetalle listaDetalles = gridDetalle.ObtenerListaDatos();
            List<String> uuids = new List<string>();

            if (listaDetalles != null)
            {
                foreach (CajaChicaDetalle ccd in listaDetalles)
                {
                    if (ccd.ComprobantesXML != null)
                    {
                        foreach (CajaChicaDetalleXML detXML in ccd.ComprobantesXML)
                        {
                            uuids.Add(detXML.UUID);

                        }
                    }
                }
            }

            if (uuids.Count > 0)
            {
                String uuidFinal = string.Join(",", uuids.ToArray());
                ServiciosComprobanteXML.ObtenerComprobantesUUIDs(uuidFinal, (rs,ra) => {

                    ListaComprobante comp = (ListaComprobante)rs;

                    // The print call takes comprobante ids, not UUIDs, so the ids are taken from
                    // the list the lookup returned.
                    string[] comprobantesID = comp.Select(f => f.Id.ToString()).ToArray();


                    ServiciosComprobanteXML.ImprimirTodosComprobantes(comprobantesID,SuperADMINISTRADOR.UI.Catalagos.enumTipoBusquedaComprobante.Recibido,(ss,aa)=>
                        {
                            busy_captura_caja_chica.IsBusy = false;
                        });

                    busy_captura_caja_chica.IsBusy = true;
                   


                });
            }
		}

		/// <summary>
		/// Deletes the whole record only when it is saved (Id &gt; 0), no grid edit is in progress,
		/// and the user confirms. The server must also report that none of its rows is linked to a
		/// cheque; message "1" means at least one is. When the reply carries an Error, nothing
		/// further happens.
		/// </summary>
		void CapturaCajaChica_btnEliminar_onClick(object sender, EventArgs e)
		{
		    var _cc = (CajaChica)ctrlAP.Entidad;
		    if (_cc.Id <= 0 || gridDetalle.EsEdicion)
		        return;


			CajaAlerta.Mostrar("¿Desea Elminiar el Registro?", enumTipoAlerta.Cuestion,
			                   enumTipoSecuenciaBotones.SiNo, (se, ae) =>
				                   {
				                       // Only the Aceptar result continues; any other button
				                       // leaves the record as it is.
				                       if ((enumTipoBotonAlerta)se == enumTipoBotonAlerta.Aceptar)
				                       {
				                           AjaxRequest solicitudActualizar = new AjaxRequest()
				                               {
				                                   Uri = "Tesoreria/CajaChicaEnCheque",
				                                   Params = new Dictionary<string, object> {{"id", _cc.Id}},
				                                   AjaxResponse = (ss, aa) =>
				                                       {
				                                           if (aa.Error == null)
				                                           {
				                                               var resultadoEntidad = (ServerResult) JsonManager.ConvertJsonToObject(typeof (ServerResult), aa.Result);

				                                               if (resultadoEntidad.success)
															   {
															   		if (resultadoEntidad.message == "1")
															   		{
															   			CajaAlerta.Mostrar("No se puede eliminar el registro de Caja Chica por que algunos registros estan relacionados a un cheque.",
																	 							enumTipoAlerta.Error, enumTipoSecuenciaBotones.AceptarCancelar, null);

															   			return;
															   		}
				                                                   	ctrlAP.Eliminar();
															   }
				                                               else
				                                               {
				                                                   CajaAlerta.Mostrar("No se puedo eliminar la Caja Chica", enumTipoAlerta.Incorrecto,
				                                                                                enumTipoSecuenciaBotones.AceptarCancelar, null);
				                                               }
				                                           }
				                                       }
				                               };

				                           solicitudActualizar.Request();
				                       }
				                   }, "", "_Aceptar", "_Si", "_No", "_Cancelar");
		}

		/// <summary>
		/// Picking a company clears the cash type, the detail grid and the branch. When the company
		/// text differs from the previous value, branches and column 1's type list are reloaded
		/// before focus moves to the branch combo, and CancelarNavegacion on cboEmpresas is cleared
		/// only at the end of that chain.
		/// </summary>
		void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
		{
            cboEmpresas.CancelarNavegacion = true;
			cboTipoCajaChica.SelectedId = 0;
            cboTipoCajaChica.ItemsSource = null;
            gridDetalle.FuenteDatos = new ListaCajaChicaDetalle();
			
			cboSucursales.Text = "";
			cboSucursales.EtiquetaDerecha = "";

			if (cboEmpresas.ValorAnterior.ToString() != cboEmpresas.Text)
			{
                cboSucursales.ItemsSource = null;
				cboSucursales.Recargar("entidad.Empresa.Id = " + cboEmpresas.SelectedId, (s, a) =>
					{

						((ComboText)gridDetalle.ObtenerControlColumna(1)).Recargar(
							"Empresa.Clave=" + cboEmpresas.Text, (sss, aaa) =>
							{
                                cboEmpresas.CancelarNavegacion = false;
                                cboSucursales.Foco(100);
							}, null, "0");
					}, null, cboSucursales.PropiedadesExtras);
				
				return;
			}

			cboSucursales.Foco();
		}

		/// <summary>
		/// Picking a branch clears the grid and cash type, then fetches that branch's
		/// configuration. It scopes column 0's catalog to the new company and branch, reloads it,
		/// and reloads cash types. Focus goes to the type combo unless exactly one type exists.
		/// </summary>
		void cboSucursales_ElementoSeleccionado(object sender, EventArgs e)
		{
			
			gridDetalle.FuenteDatos = new ListaCajaChicaDetalle();
			cboTipoCajaChica.Text = "";
			cboTipoCajaChica.ItemsSource = null;
			BuscarOpcionesEspeciales(cboEmpresas.SelectedId, cboSucursales.SelectedId,(sss,aaa) =>
				{
					gridDetalle.Columnas[0].IdEmpresa = cboEmpresas.SelectedId;
					gridDetalle.Columnas[0].IdSucursal = cboSucursales.SelectedId;
					gridDetalle.CargarCatalogoTextoLista(0);

					cboTipoCajaChica.Recargar("entidad.Empresa.Id = " + cboEmpresas.SelectedId + " and entidad.Sucursal.Id = "  + cboSucursales.SelectedId, (ss,aa) => 
						{
							if ((cboTipoCajaChica.ItemsSource as ListaConsultaGenerica).Count != 1)
								cboTipoCajaChica.Foco(1);
						}, null, "0");
				});
		}

		/// <summary>
		/// Sets CancelarNavegacion on the year box and runs a search itself. _consultaNormal keeps
		/// tab events from adding a second query before the result is bound.
		/// </summary>
		void txtAnio_OnControlAdelante(object sender, EventArgs e)
		{
            txtAnio.CancelarNavegacion = true;
            _consultaNormal = true;
            buscarMovimientoPorAnioMes((tcMeses.SelectedIndex + 1), (tcDias.SelectedIndex + 1));
		}

		// ------------------  tab grid de movimientos ------------------------

		void BuscarProveedorPorClave()
		{
			// Looks up the provider whose key is typed in column 0, within the current company and
			// branch. The reply is pipe-separated: "true" when found, then id, key, name, a field
			// that must be empty, and RFC; "true|15|120|Name||RFC" assigns provider 15. A
			// non-empty fifth field or a not-found reply shows an alert and sends focus back to
			// column 0. Busy and CancelarNavegacion are set after the request is sent and cleared
			// on every reply path.
			AjaxRequest ar = new AjaxRequest { Uri = "CuentasPorPagar/BuscarProveedorPorClaveSL", 
												  Params = new Dictionary<string, object> { { "idEmpresa", cboEmpresas.SelectedId}, {"idSucursal",cboSucursales.SelectedId}, {"claveProveedor", (gridDetalle.ObtenerControlColumna(0) as CajaTexto).Text } },
												  AjaxResponse = (s, a) =>
												  {
													var _valor = a.Result.Split('|');
													if (_valor[0]=="true")
													{
                                                        if (_valor[4] == "")
														{
                                                            Proveedor prov = new Proveedor()
                                                            {
                                                                Id = Convert.ToInt32(_valor[1]),
                                                                Clave = Convert.ToInt32(_valor[2]),
                                                                Nombre = _valor[3].ToString(),
                                                                Rfc = _valor[5].ToString()
                                                            };
                                                            
                                                            AsignarProveedor(prov);
														}
														else
														{
															CajaAlerta.Mostrar("El Proveedor esta dado de Baja.", enumTipoAlerta.Error,
												                            enumTipoSecuenciaBotones.AceptarCancelar,
												                            (ss, aa) =>
												                            {
                                                                                busy_captura_caja_chica.IsBusy = false;
                                                                                (gridDetalle.ObtenerControlColumna(0) as CajaTexto).Focus();
                                                                                (gridDetalle.ObtenerControlColumna(0) as CajaTexto).CancelarNavegacion = false;
                                                                                
												                            });
														}
													}
													else
													{
														CajaAlerta.Mostrar("La Clave del Proveedor no existe.", enumTipoAlerta.Error,
												                            enumTipoSecuenciaBotones.AceptarCancelar,
												                            (ss, aa) =>
												                            {
                                                                                busy_captura_caja_chica.IsBusy = false;
                                                                                (gridDetalle.ObtenerControlColumna(0) as CajaTexto).Focus();
                                                                                (gridDetalle.ObtenerControlColumna(0) as CajaTexto).CancelarNavegacion = false;
												                            });
														}
													}
                                            
												  };

			ar.Request();
            (gridDetalle.ObtenerControlColumna(0) as CajaTexto).CancelarNavegacion = true;
            busy_captura_caja_chica.IsBusy = true; 
        }
        
		/// <summary>
		/// Stores a ProveedorDTO copy of the provider on the selected row and shows its name. It
		/// then clears busy, moves focus to column 1, and allows navigation out of column 0 again.
		/// Both the key lookup and the F2 search end here.
		/// </summary>
		void AsignarProveedor(Proveedor proveedor)
		{
			((CajaChicaDetalle)gridDetalle.ItemSeleccionado).Proveedor =
				new ProveedorDTO(){Id = proveedor.Id, Clave = proveedor.Clave, Nombre = proveedor.Nombre, Rfc = proveedor.Rfc};
			
			lblProveedor.Text = proveedor.Nombre;
            
			busy_captura_caja_chica.IsBusy = false;
			
			(gridDetalle.ObtenerControlColumna(1) as ComboText).Foco();

			(gridDetalle.ObtenerControlColumna(0) as CajaTexto).CancelarNavegacion = false;
		}

		/// <summary>
		/// Fetches the cash-box configuration for a company and branch. The ServerResult message is
		/// "providerId|usesCortes|asksAccount"; for example, "0|true|false" makes cboCorte visible
		/// and mandatory, turns account prompts off, and makes column 0 the first editor. The
		/// callback runs only after these values are applied.
		/// </summary>
		void BuscarOpcionesEspeciales(Int32 idEmpresa, Int32 idSucursal, EventHandler callback)
		{
		    AjaxRequest _ajaxRequest = new AjaxRequest()
		        {
		            Uri = "Tesoreria/ObtenerConfiguracionesCajaChicaSL",
		            Params = new Dictionary<string, object> {{"iEmpresa", idEmpresa}, {"iSucursal", idSucursal}},
		            AjaxResponse = (s,a) =>
		                {
                            var _serverResult = (ServerResult) JsonManager.ConvertJsonToObject(typeof (ServerResult), a.Result);

                            var _datosConfig = _serverResult.message.Split('|');

							_idProveedor = int.Parse(_datosConfig[0]);


                            _utilizaCortes = Boolean.Parse(_datosConfig[1]);

                            _solicitaCuentaContable = Boolean.Parse(_datosConfig[2]);

                            if (_utilizaCortes == true)
                            {
                                cboCorte.Visibility = System.Windows.Visibility.Visible;
                                cboCorte.EsObligatorio = true;


                            }
                            else
                            {
                                cboCorte.Visibility = System.Windows.Visibility.Collapsed;
                                cboCorte.EsObligatorio = false;
	                        }

							if (_idProveedor == 0)
							{
								gridDetalle.IndiceColumnaPrimerEditor = 0;
							}


		                    callback.Invoke(null, new EventArgs());
		                }
		        };
		    _ajaxRequest.Request();



		}

		/// <summary>
		/// Opens the configuration popup only when both company and branch are selected. Otherwise
		/// it alerts and focuses the missing combo, checking the company first.
		/// </summary>
		void CapturaCajaChica_btnConfiguracion_onClick(object sender, EventArgs e)
		{
			if (cboEmpresas.SelectedId!=0)
			{
				if (cboSucursales.SelectedId!=0)
				{
					var popUpConfiguracion = new PopupCajaChicaConfiguracion(cboEmpresas.SelectedId,cboSucursales.SelectedId);
					popUpConfiguracion.Show();
				}
				else
				{
					CajaAlerta.Mostrar("Debe Seleccionar la Sucursal.",
								 		enumTipoAlerta.Error, enumTipoSecuenciaBotones.AceptarCancelar,
								 		(sss, eee) =>
								         {
								             cboSucursales.Foco(1);
								         });
				}
			}else
				{
					CajaAlerta.Mostrar("Debe Seleccionar la Empresa.",
								 		enumTipoAlerta.Error, enumTipoSecuenciaBotones.AceptarCancelar,
								 		(ss, ee) =>
								         {
								             cboEmpresas.Foco(1);
								         });
				}
		}


		/// <summary>
		/// Sums Subtotal, Iva and Total over the grid's data source and formats them with thousands
		/// separators and two decimals; 1234.5 becomes "1,234.50". The row count is read from
		/// ObtenerListaDatos rather than FuenteDatos.
		/// </summary>
		void CalcularTotales()
		{

			txtSubtotal.Text   = ((ListaCajaChicaDetalle)gridDetalle.FuenteDatos).Sum(p=> p.Subtotal).ToString("#,##0.00");
			txtIva.Text        = ((ListaCajaChicaDetalle)gridDetalle.FuenteDatos).Sum(p=> p.Iva).ToString("#,##0.00");
			txtTotal.Text	   = ((ListaCajaChicaDetalle)gridDetalle.FuenteDatos).Sum(p=> p.Total).ToString("#,##0.00");
			txtNumeroRegistros.Text = ((ListaCajaChicaDetalle)gridDetalle.ObtenerListaDatos()).Count().ToString();
		}



		/// <summary>
		/// Central loader. It sends company, branch, type, year, month, day and corte to the server
		/// and decodes the Base64 JSON CajaChica in the reply. It reloads accounts when needed,
		/// then binds the record to ctrlAP, the form and the grid. A record with Id 0 means nothing
		/// is stored for that date, so the "no records" label and the Nuevo action are shown. The
		/// grid edit is ended right after the request is sent, before the reply.
		/// </summary>
		void buscarMovimientoPorAnioMes(Int32 mes, Int32 dia)
		{
            
            
			// Any year text that is not exactly 4 characters is replaced by the current year; "24"
			// is not expanded, it is overwritten.
			if (txtAnio.Text.Length != 4)
			{
				txtAnio.Text = System.DateTime.Now.Year.ToString();
			}

			_pidEmpresa = cboEmpresas.SelectedId;
			_pidSucursal = cboSucursales.SelectedId;
			_pidTipoCajaChica = cboTipoCajaChica.SelectedId;
			_anio = txtAnio.Text;

            busy_captura_caja_chica.IsBusy = true;

			// Before the startup chain completes (_entro still false), the current year is sent
			// instead of the text in txtAnio.
			AjaxRequest ar = new AjaxRequest
			{
				Uri = "Tesoreria/BuscarMovimientoPorMesDia",
			    Params =
			        new Dictionary<string, object>
			            {
			                {"idEmpresa", cboEmpresas.SelectedId},
			                {"idSucursal", cboSucursales.SelectedId},
			                {"idTipoCajaChica", cboTipoCajaChica.SelectedId},
			                {"anio", (_entro) ? Int32.Parse(txtAnio.Text) : DateTime.Now.Year},
			                {"mes", mes},
							{"dia", dia},
                            {"idCorte", cboCorte.SelectedId}
			            },
			    AjaxResponse = (s, a) =>
			        {
			            ServerResult sr = (ServerResult) JsonManager.ConvertJsonToObject(typeof (ServerResult), a.Result);

			            CajaChica CajaChi =
			                (CajaChica)
			                JsonManager.ConvertJsonToObject(typeof (CajaChica), VelleLio.Base.Security.EncryptionHelper.Base64Decode(sr.message));

			            RecargarCuentas(cboEmpresas.SelectedId, (rs, ra) =>
			                {
			                    ctrlAP.Entidad = CajaChi;
			                    txtSaldo.Text = CajaChi.Saldo.ToString("#,##0.00");
			                    // After ctrlAP.Entidad is replaced, the year captured at search
			                    // start is written back to txtAnio.
			                    txtAnio.Text = _anio;

			                    if (((CajaChica) ctrlAP.Entidad).Id != 0)
			                    {
			                        ctrlAP.IdAnterior = ((CajaChica) ctrlAP.Entidad).Id;
			                    }

			                    LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;

			                    // A null detail list is replaced by an empty one, so the grid and
			                    // CalcularTotales always have a list to work on.
			                    if (CajaChi.Detalle == null)
			                    {
			                        CajaChi.Detalle = new ListaCajaChicaDetalle();
			                    }

			                    gridDetalle.FuenteDatos = CajaChi.Detalle;

			                    // A stored record hides Nuevo and the "no records" label and
			                    // leaves edit mode. A new one (Id 0) shows both.
			                    if (CajaChi.Id != 0)
			                    {
			                        PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
			                        ctrlAP.OcultarNuevo();
			                        lblNoRegistros.Visibility = System.Windows.Visibility.Collapsed;
			                    }
			                    else
			                    {
			                        lblNoRegistros.Visibility = System.Windows.Visibility.Visible;
			                        ctrlAP.MostrarNuevo();
			                    }

			                    CalcularTotales();

			                    _pidEmpresa = 0;
			                    _pidSucursal = 0;
			                    _pidTipoCajaChica = 0;
			                    _anio = "";

			                    // From here on, month-tab changes may query (_cargo), and clearing
			                    // _consultaNormal lets tab changes query again.
			                    _cargo = true;
			                    _consultaNormal = false;
			                    busy_captura_caja_chica.IsBusy = false;
			                });
			        }
			};
            
		    ar.Request();

			gridDetalle.TerminarEdicion(false);
		}

		/// <summary>
		/// Exports the detail grid to a spreadsheet with the given file name.
		/// </summary>
		void btnExportar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			gridDetalle.Exportar("Caja Chica.xls ");

			Int32 indice = tcCajaChica.SelectedIndex;

		}

		/// <summary>
		/// Sets the month and day tabs (0 means today's month or day) and hides the day tabs the
		/// month lacks. Items 28, 29 and 30 are the tabs for days 29, 30 and 31. February hides day
		/// 29 unless the year is a leap year and always hides 30 and 31. April, June, September and
		/// November hide only 31, and every other month shows all of them.
		/// </summary>
		void activartcCajaChica(Int32 mes = 0, Int32 dia = 0)
		{
			_seleccionotab = true;

			if (mes == 0)
			{
				tcMeses.SelectedIndex = System.DateTime.Now.Month - 1;
			}
			else
			{
				tcMeses.SelectedIndex = mes - 1;
			}

			if (dia == 0)
			{
				tcDias.SelectedIndex = System.DateTime.Now.Day - 1;
				
			}else
				{
					tcDias.SelectedIndex = dia - 1;
				}


			// A year text of "0" is first replaced by the current year. 2023 then hides the day-29
			// tab in February while 2024 keeps it; an empty year also hides it.
			if (tcMeses.SelectedIndex + 1 == 2)
			{

				if (!string.IsNullOrEmpty(txtAnio.Text))
				{
					if (txtAnio.Text == "0")
					{
						txtAnio.Text = System.DateTime.Now.Year.ToString();
					}

					if (!System.DateTime.IsLeapYear(Int32.Parse(txtAnio.Text)))
					{
						((TabItem)tcDias.Items[28]).Visibility = Visibility.Collapsed;
					}
				}
				else
				{
					((TabItem)tcDias.Items[28]).Visibility = Visibility.Collapsed;
				}

				
				((TabItem)tcDias.Items[29]).Visibility = Visibility.Collapsed;
				((TabItem)tcDias.Items[30]).Visibility = Visibility.Collapsed;

			}
			else
			{
				((TabItem)tcDias.Items[28]).Visibility = Visibility.Visible;
				((TabItem)tcDias.Items[29]).Visibility = Visibility.Visible;
				((TabItem)tcDias.Items[30]).Visibility = Visibility.Visible;

				if (tcMeses.SelectedIndex + 1 == 4 || tcMeses.SelectedIndex + 1 == 6 || tcMeses.SelectedIndex + 1 == 9 || tcMeses.SelectedIndex + 1 == 11)
				{
					((TabItem)tcDias.Items[30]).Visibility = Visibility.Collapsed;
				}
				else
				{
					((TabItem)tcDias.Items[30]).Visibility = Visibility.Visible;
				}
			}
		}

		/// <summary>
		/// Only changes the export button's tooltip to match the selected tcCajaChica tab. Tab 1
		/// includes the month name taken from tcMeses.
		/// </summary>
		void tcEstadoCuenta_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			switch (tcCajaChica.SelectedIndex)
			{
				case 0:
					ToolTipService.SetToolTip(btnExportar, "Exportar Acumulados Mensuales a Excel");
					break;
				case 1:
					string nombreMes = Tools.ObtenerMesNombre((tcMeses.SelectedIndex + 1), false);
					ToolTipService.SetToolTip(btnExportar, string.Format("Exportar Auxiliares del mes de {0} a Excel", nombreMes));
					break;
				case 2:
					ToolTipService.SetToolTip(btnExportar, "Exportar Resumen de Vencimientos a Excel");
					break;
			}
		}

        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            ImprimirCaja();
        }

        /// <summary>
        /// True while the report parameters request is pending; ImprimirCaja ignores further calls
        /// until the reply arrives.
        /// </summary>
        Boolean Imprimiendo;
        /// <summary>
        /// Builds the verifier report parameters for the selected day, posts them, and opens the
        /// report viewer when the reply arrives. The parameter array is positional; each entry is
        /// labelled where it is built.
        /// </summary>
        void ImprimirCaja()
        {
            if (Imprimiendo == false)
            {
                Imprimiendo = true;
                // Year, month and day come from txtAnio and the 1-based tab indexes. Int32.Parse
                // needs numeric text in txtAnio and, further down, in the three combos.
                Int32 _anio = Int32.Parse(txtAnio.Text),
                          _mes = tcMeses.SelectedIndex + 1,
                          _dia = tcDias.SelectedIndex + 1;

                SuperADMINISTRADOR.UI.ViewModels.ServiciosImpresionGenerica _siao2 = new ViewModels.ServiciosImpresionGenerica();
                String strFormatoFecha = _siao2.ObtenerRangoFechas(new DateTime(_anio, _mes, _dia), new DateTime(_anio, _mes, _dia), 0, false);

                // Date key in yyyyMMdd order, with month and day padded to two digits; month 3 and
                // day 7 give a key ending in "0307".
                String fechaCajaChica = String.Format("{0}{1}{2}", _anio, _mes.ToString("0#"), _dia.ToString("0#"));

                // The filter uses the company, branch and type combo texts parsed as integers, so
                // a combo text of "007" is sent as 7.
                String _filtro = String.Format(" where (e.Clave = {0}) and (s.Clave = {1}) and (tcc.clave = {2}) ", Int32.Parse(cboEmpresas.Text), Int32.Parse(cboSucursales.Text), Int32.Parse(cboTipoCajaChica.Text));

                String[] _parametros = { 
                                "VERIFICADOR DE CAJA CHICA " + strFormatoFecha,   /* Titulo Reporte */
                                fechaCajaChica,         /* Fecha Inicio Consulta */
                                fechaCajaChica,         /* Fecha Fin Consulta */
                                "1",                    /* Orden Impresion */
                                "cc.fecha",             /* Campo de Orden de Impresion */
                                "ninguno",              /* Nivel de Cuenta Contable */
                                "False",                /* Visualizar el # de Poliza en lado derecho */
                                _filtro,                /* Filtro Adicional */
                                strFormatoFecha,        /* Formato Fechas Cuando se pasa como Parametro */
                                "0" };                  /* Frente a Cuentas Contables */

                busy_captura_caja_chica.IsBusy = true;

                AjaxRequest ar = new AjaxRequest
                {
                    Uri = "Tesoreria/GuardarParametrosVerificadorCajaChica",
                    Params =
                        new Dictionary<string, object>{
                        {"parametrosSL",_parametros}
                    },
                    AjaxResponse = (s, a) =>
                    {
                        Imprimiendo = false;
                        busy_captura_caja_chica.IsBusy = false;
                        Tools.AbrirVisualizadorReporte(true);
                    }
                };

                ar.Request();
            }
        }

		/// <summary>
		/// Updates the export tooltip. Once a result has been loaded (_cargo) and no direct search
		/// is pending, it also adjusts the visible day tabs for the new month, clamps the day so it
		/// exists, and reloads. Moving from day 31 to April sets the day index to 29 (day 30).
		/// </summary>
		void tcMeses_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
            

			if (_loaded == true)
			{
				String nombreMes = Tools.ObtenerMesNombre((tcMeses.SelectedIndex + 1), false);
				ToolTipService.SetToolTip(btnExportar, string.Format("Exportar Auxiliares del mes de {0} a Excel", nombreMes));

				if (_cargo == true)
				{
					if (_consultaNormal == false)
					{
						_seleccionotab = true;

						if (tcMeses.SelectedIndex + 1 == 2)
						{
							if (!string.IsNullOrEmpty(txtAnio.Text))
							{
								if (!System.DateTime.IsLeapYear(Int32.Parse(txtAnio.Text)))
								{
									((TabItem)tcDias.Items[28]).Visibility = Visibility.Collapsed;
								}
							}
							else
							{
								((TabItem)tcDias.Items[28]).Visibility = Visibility.Collapsed;
							}

							((TabItem)tcDias.Items[29]).Visibility = Visibility.Collapsed;
							((TabItem)tcDias.Items[30]).Visibility = Visibility.Collapsed;

							// Moving to February clamps any later day to index 27 (day 28), leap
							// year or not.
							if (tcDias.SelectedIndex > 27)
							{
								tcDias.SelectedIndex = 27;
							}
						}
						else
						{
							((TabItem)tcDias.Items[28]).Visibility = Visibility.Visible;
							((TabItem)tcDias.Items[29]).Visibility = Visibility.Visible;
							((TabItem)tcDias.Items[30]).Visibility = Visibility.Visible;

							if (tcMeses.SelectedIndex + 1 == 4 || tcMeses.SelectedIndex + 1 == 6 || tcMeses.SelectedIndex + 1 == 9 || tcMeses.SelectedIndex + 1 == 11)
							{
								((TabItem)tcDias.Items[30]).Visibility = Visibility.Collapsed;

								if (tcDias.SelectedIndex > 29)
								{
									tcDias.SelectedIndex = 29;
								}
							}
							else
							{
								((TabItem)tcDias.Items[30]).Visibility = Visibility.Visible;
							}
						}

						buscarMovimientoPorAnioMes((tcMeses.SelectedIndex + 1), (tcDias.SelectedIndex + 1));
					}
				}
			}


		}

        

		/// <summary>
		/// Reloads for the selected day once the page has loaded and no direct search is pending.
		/// Unlike the month handler, it does not wait for _cargo.
		/// </summary>
		void tcDias_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (_loaded == true)
			{
				if (_consultaNormal == false)
				{
					_seleccionotab = true;
					buscarMovimientoPorAnioMes((tcMeses.SelectedIndex + 1), (tcDias.SelectedIndex + 1));
				}
			}
		}


        /// <summary>
        /// Prepares a row for editing. When accounts are requested, column 4 gets no automatic next
        /// control. With a company chosen, the concept combo is put in writing mode and filled from
        /// the row. After 300 ms, a provider key in column 0 that is neither empty nor "0" is
        /// looked up again so the provider label is filled.
        /// </summary>
        void gridDetalle_InicioEdicion(object sender, EventArgs e)
        {
		    if (_solicitaCuentaContable)
				(gridDetalle.ObtenerControlColumna(4) as ComboText).ControlSiguiente = null;

            if (cboEmpresas.Text != "")
            {
				(gridDetalle.ObtenerControlColumna(4) as ComboText).ModoEscritura = true;
				(gridDetalle.ObtenerControlColumna(4) as ComboText).Text = ((CajaChicaDetalle)gridDetalle.ItemSeleccionado).Concepto;

                // For the companies matched by EsCYVANO, the currency and column 6 editors are
                // disabled.
                if (EsCYVANO())
                {
					(gridDetalle.ObtenerControlColumna(5) as ComboText).IsEnabled = false;
					(gridDetalle.ObtenerControlColumna(6) as CajaTexto).IsEnabled = false;
                }
            }

			Tools.TimerUnaSolaVez(300, (ssss, aaaa) =>
			                   {
                                   if ((gridDetalle.ObtenerControlColumna(0) as CajaTexto).Text != "0" && (gridDetalle.ObtenerControlColumna(0) as CajaTexto).Text != "")
	                               {
	                                   BuscarProveedorPorClave();
	                               }
			                   });


            // GotFocus on column 4's combo opens its list. The handler is attached only once per
            // instance because this method runs at the start of every row edit.
            if (!_handlerGrid)
            {
				((ComboText)gridDetalle.ObtenerControlColumna(4)).GotFocus += (s, a) =>
                    {
						((ComboText)gridDetalle.ObtenerControlColumna(4)).MostrarLista();
                    };
                _handlerGrid = true;
            }
        }

		/// <summary>
		/// Handles the end of each cell edit; sender is an object array of [editor control, column
		/// index]. Column 0 looks up the provider, 1 stores the type and reloads subtypes, 2 stores
		/// the subtype and reloads concepts, and 3 stores the vehicle. Column 4 stores the concept
		/// and may open the account popup, 5 stores the currency, and 8, 9 and 11 recompute
		/// amounts.
		/// </summary>
		void gridDetalle_FinEdicionCelda(object sender, EventArgs e)
		{
			var _columna = Convert.ToInt32(((object[]) sender)[1]);

			if (_columna == 0)
			{
                (gridDetalle.ObtenerControlColumna(_columna) as CajaTexto).CancelarNavegacion = true;

                // An empty or "0" key cancels the edit and asks for a key. A non-numeric key sends
                // no lookup from here.
                if ((gridDetalle.ObtenerControlColumna(_columna) as CajaTexto).Text != "0" && (gridDetalle.ObtenerControlColumna(_columna) as CajaTexto).Text != "")
                {
                    if (Tools.IsNumeric((gridDetalle.ObtenerControlColumna(_columna) as CajaTexto).Text))
					{
						BuscarProveedorPorClave();
                    }
                }
                else
                {
                    gridDetalle.CancelarEdicion = true;
                    CajaAlerta.Mostrar("Debe indicar la Clave del Proveedor.", enumTipoAlerta.Error,
				                                        enumTipoSecuenciaBotones.AceptarCancelar,
				                                        (ss, aa) =>
				                                            {
				                                               (gridDetalle.ObtenerControlColumna(_columna) as CajaTexto).Text = "";
                                                                (gridDetalle.ObtenerControlColumna(_columna) as CajaTexto).Focus();
                                                                (gridDetalle.ObtenerControlColumna(_columna) as CajaTexto).CancelarNavegacion = false;
				                                            });

                }
			}

			// Column 2's current subtype id is saved before its list is cleared and restored after
			// the reload, so choosing the same type again keeps the subtype.
			if (_columna == 1)
			{
                Int32 _idSubTipo = (gridDetalle.ObtenerControlColumna(_columna + 1) as ComboText).SelectedId;



                (gridDetalle.ObtenerControlColumna(_columna + 1) as ComboText).ItemsSource = null;

                (gridDetalle.ObtenerControlColumna(_columna + 1) as ComboText).Text = "";

                var b = ((object[])sender)[0];


				if (b.GetType().Equals(typeof(ComboText)))
				{
					var c = (ComboText)b;
                    c.CancelarNavegacion = true;
					if (c.SelectedItem != null)
					{
						// An item whose runtime type is exactly System.Object counts as no
						// selection. Only ConsultaGenerica items with Id > 0 update the row's
						// type.
						if (c.SelectedItem.GetType().ToString() != "System.Object")
						{
							if (((ConsultaGenerica)c.SelectedItem).Id > 0)
							{
								((CajaChicaDetalle)gridDetalle.ItemSeleccionado).Tipo = new TipoCajaChicaDetalle() { Id = ((ConsultaGenerica)c.SelectedItem).Id, Clave = ((ConsultaGenerica)c.SelectedItem).ClaveNumero, Nombre = ((ConsultaGenerica)c.SelectedItem).Nombre };
							}
						}

						(gridDetalle.ObtenerControlColumna(_columna + 1) as ComboText).Recargar(
							"entidad.TipoCajaChicaDetalle.Id=" + ((CajaChicaDetalle)gridDetalle.ItemSeleccionado).Tipo.Id,
							(ss, aa) =>
							    {

							        // After the subtypes reload, the server reports whether the
							        // row's type applies to vehicles. Any answer other than 1
							        // disables column 3 and clears the row's vehicle.
							        ServiciosTipoCajaChica.ObtenerAplicaVehiculo(
							            ((CajaChicaDetalle) gridDetalle.ItemSeleccionado).Tipo.Id, (sss, aaa) =>
							                {
							                    
                                                int aplicavehi = Convert.ToInt32(sss); 
							                    (gridDetalle.ObtenerControlColumna(_columna + 2) as ComboText).IsEnabled =
							                        aplicavehi == 1;
							                    if (aplicavehi != 1)
							                    {
							                        ((CajaChicaDetalle) gridDetalle.ItemSeleccionado).Vehiculo = null;
							                        (gridDetalle.ObtenerControlColumna(_columna + 2) as ComboText).SelectedId = 0;
                                                    (gridDetalle.ObtenerControlColumna(_columna + 2) as ComboText).Text = "";
							                    }

                                                (gridDetalle.ObtenerControlColumna(_columna + 1) as ComboText).SelectedId = _idSubTipo;
				                                (gridDetalle.ObtenerControlColumna(_columna + 1) as ComboText).MostrarLista();
				                                (gridDetalle.ObtenerControlColumna(_columna + 1) as ComboText).Foco(100);
							                });
							    }, null, "0");
					}
				}
			}

			// The concept text in column 4 is kept and written back after the concept list reloads
			// for the new subtype. Anything that is not a real selection with Id > 0 clears the
			// row's subtype.
			if (_columna == 2)
			{
                String _concepto = (gridDetalle.ObtenerControlColumna(_columna + 2) as ComboText).Text;

			    (gridDetalle.ObtenerControlColumna(_columna + 2) as ComboText).ItemsSource = null;

				var b = ((object[])sender)[0];


				if (b.GetType().Equals(typeof(ComboText)))
				{
					var c = (ComboText)b;
					if (c.SelectedItem != null)
					{
						if (c.SelectedItem.GetType().ToString() != "System.Object")
						{
							if (((ConsultaGenerica)c.SelectedItem).Id > 0)
							{
								((CajaChicaDetalle)gridDetalle.ItemSeleccionado).TipoCajaChicaDetalleSubTipo = new TipoCajaChicaDetalleSubTipo() { Id = ((ConsultaGenerica)c.SelectedItem).Id, Clave = ((ConsultaGenerica)c.SelectedItem).ClaveNumero, Nombre = ((ConsultaGenerica)c.SelectedItem).Nombre };

								(gridDetalle.ObtenerControlColumna(_columna + 2) as ComboText).Recargar(
									"entidad.TipoCajaChicaDetalleSubTipo.Id=" + ((CajaChicaDetalle)gridDetalle.ItemSeleccionado).TipoCajaChicaDetalleSubTipo.Id,
									(ss, aa) =>
									{
			                            (gridDetalle.ObtenerControlColumna(_columna + 2) as ComboText).Text = _concepto;
									}, null,"0");
							}
							else
							{
								((CajaChicaDetalle)gridDetalle.ItemSeleccionado).TipoCajaChicaDetalleSubTipo = null;
							}
						}
						else
						{
							((CajaChicaDetalle)gridDetalle.ItemSeleccionado).TipoCajaChicaDetalleSubTipo = null;
						}
					}
					else
					{
						((CajaChicaDetalle)gridDetalle.ItemSeleccionado).TipoCajaChicaDetalleSubTipo = null;
					}
				}
				else
				{
					((CajaChicaDetalle)gridDetalle.ItemSeleccionado).TipoCajaChicaDetalleSubTipo = null;
				}
			}

			// Anything that is not a real selection with Id > 0 clears the row's vehicle.
			if (_columna == 3)
			{
				var b = ((object[])sender)[0];
				if (b.GetType().Equals(typeof(ComboText)))
				{
					var c = (ComboText)b;
					if (c.SelectedItem != null)
					{
						if (c.SelectedItem.GetType().ToString() != "System.Object")
						{
							if (((ConsultaGenerica)c.SelectedItem).Id > 0)
							{
								((CajaChicaDetalle)gridDetalle.ItemSeleccionado).Vehiculo = new Vehiculo(){ Id = ((ConsultaGenerica)c.SelectedItem).Id, Clave = ((ConsultaGenerica)c.SelectedItem).ClaveNumero, Nombre = ((ConsultaGenerica)c.SelectedItem).Nombre};
							}
							else
							{
								((CajaChicaDetalle)gridDetalle.ItemSeleccionado).Vehiculo = null;
							}
						}
						else
						{
							((CajaChicaDetalle)gridDetalle.ItemSeleccionado).Vehiculo = null;
						}
					}
					else
					{
						((CajaChicaDetalle)gridDetalle.ItemSeleccionado).Vehiculo = null;
					}
				}
				else
				{
					((CajaChicaDetalle)gridDetalle.ItemSeleccionado).Vehiculo = null;
				}
			}

			// The concept is taken from the combo's free text, not from a selected item. If the
			// editor is not a ComboText, the concept becomes empty.
			if (_columna == 4)
			{
				var _concepto = ((object[])sender)[0];

				ComboText _controlCombo = null;

				if (_concepto.GetType().Equals(typeof(ComboText)))
				{
					 _controlCombo = (ComboText) _concepto;

					 ((CajaChicaDetalle)gridDetalle.ItemSeleccionado).Concepto = _controlCombo.Text;
				}
				else
				{
					((CajaChicaDetalle)gridDetalle.ItemSeleccionado).Concepto = "";
				}
				// When accounts are requested, the popup opens on the row's stored account print
				// line, or on an empty line when the row has none. Focus moves to the tree after
				// 500 ms, and btnPopupAceptar later writes the chosen account back to the row.
				if (_solicitaCuentaContable)
				{
					popupCuentaContable.Visibility = Visibility.Visible;

					if (!string.IsNullOrEmpty(((CajaChicaDetalle)gridDetalle.ItemSeleccionado).CuentaContable))
					{
						ctrlCuentaContable.AsignarNivelPorLineaImpresion
							(((CajaChicaDetalle) gridDetalle.ItemSeleccionado).CuentaContable, 0, false, (ss, aa) =>
								{
									ctrlCuentaContable.Foco(500);
								}, true);
					}
					else
					{
						ctrlCuentaContable.AsignarNivelPorLineaImpresion
							("", 0, false, (ss, aa) =>
								{
									ctrlCuentaContable.Foco(500);
								}, true);
						ctrlCuentaContable.Foco(500);
					}


				}
			}

			// Builds a new Moneda from the selected item. Its Clave comes from SelectedItem.Clave
			// through ToString and int.Parse.
			if (_columna == 5)
			{
				var b = ((object[])sender)[0];
				if (b.GetType().Equals(typeof(ComboText)))
				{
					var c = (ComboText)b;
					if (c.SelectedItem != null)
					{
						if (c.SelectedItem.GetType().ToString() != "System.Object")
						{
							((CajaChicaDetalle)gridDetalle.ItemSeleccionado).Moneda = new Moneda();
							((CajaChicaDetalle)gridDetalle.ItemSeleccionado).Moneda.Id = ((ConsultaGenerica)c.SelectedItem).Id;
							((CajaChicaDetalle) gridDetalle.ItemSeleccionado).Moneda.Clave = int.Parse(c.SelectedItem.Clave.ToString());
							((CajaChicaDetalle)gridDetalle.ItemSeleccionado).Moneda.Nombre = ((ConsultaGenerica)c.SelectedItem).Nombre;
						}
					}
				}
			}

			// From the amount in column 8, column 9 gets 16% of it and column 10 gets 116%; 100
			// gives "16.00" and "116.00".
			if (_columna == 8)
			{
				if (!string.IsNullOrEmpty(((CajaTexto)((object[])sender)[0]).Text))
				{
					(gridDetalle.ObtenerControlColumna(_columna + 1) as CajaTexto).Text =
						(Decimal.Parse(((CajaTexto)((object[]) sender)[0]).Text)*Decimal.Parse("0.16")).ToString(
							"#,##0.00");
				}

				if (!string.IsNullOrEmpty(((CajaTexto)((object[])sender)[0]).Text))
				{
					(gridDetalle.ObtenerControlColumna(_columna + 2) as CajaTexto).Text =
						(Decimal.Parse(((CajaTexto)((object[]) sender)[0]).Text)*Decimal.Parse("1.16")).ToString(
							"#,##0.00");
				}

			}

			// Editing column 9 sets column 10 to column 9 plus column 8, without formatting; 16
			// and 100 give "116".
			if (_columna == 9)
			{
				if (!string.IsNullOrEmpty(((CajaTexto)((object[])sender)[0]).Text))
				{
					(gridDetalle.ObtenerControlColumna(_columna + 1) as CajaTexto).Text =
					(
					(string.IsNullOrEmpty(((CajaTexto)((object[])sender)[0]).Text) ? 0 : Decimal.Parse(((CajaTexto)((object[])sender)[0]).Text)) +
					(string.IsNullOrEmpty(((CajaTexto)(gridDetalle.ObtenerControlColumna(_columna - 1))).Text) ? 0 : Decimal.Parse(((CajaTexto)(gridDetalle.ObtenerControlColumna(_columna - 1))).Text))
					).ToString();	
				}
			}

			// Column 9 is recomputed as column 8 plus column 7 and formatted; 100 and 16 give
			// "116.00".
			if (_columna == 11)
			{

				(gridDetalle.ObtenerControlColumna(_columna - 2) as CajaTexto).Text =
					((string.IsNullOrEmpty(((CajaTexto)(gridDetalle.ObtenerControlColumna(_columna - 3))).Text) ? 0 : Decimal.Parse(((CajaTexto)(gridDetalle.ObtenerControlColumna(_columna - 3))).Text)) +
					(string.IsNullOrEmpty(((CajaTexto)(gridDetalle.ObtenerControlColumna(_columna - 4))).Text) ? 0 : Decimal.Parse(((CajaTexto)(gridDetalle.ObtenerControlColumna(_columna - 4))).Text))).ToString("#,##0.00");

			}


		}


		/// <summary>
		/// When a row is finished, it must have a concept; then totals are recomputed and the row
		/// is saved on its own. A record without an Id first saves its header to get one, then
		/// saves the row. After the row save, the concept is stored for the row's subtype.
		/// </summary>
		void gridDetalle_FinEdicionRenglon(object sender, EventArgs e)
		{
			lblNoRegistros.Visibility = System.Windows.Visibility.Collapsed;
			lblProveedor.Text = "";
            
                CajaChicaDetalle _ccd = (CajaChicaDetalle)gridDetalle.ItemSeleccionado;
                

			// A missing concept cancels leaving the row and sends focus back to column 4.
			if (string.IsNullOrEmpty(_ccd.Concepto))
			{
				gridDetalle.CancelarEdicion = true;
                CajaAlerta.Mostrar("Debe de indicar el concepto.", enumTipoAlerta.Incorrecto,
				                                    enumTipoSecuenciaBotones.AceptarCancelar,
				                                    (ss, aa) =>
					                                    {
					                                        (gridDetalle.ObtenerControlColumna(4) as ComboText).Foco(50);
						                                    gridDetalle.CancelarEdicion = false;
					                                    });
				return;
			}


			CalcularTotales();

			// Id 0 means the header has not been stored yet, so GuardarEncabezadoCajaChica must
			// run first to give the row a parent id.
			if (((CajaChica)ctrlAP.Entidad).Id == 0)
			{
				GuardarEncabezadoCajaChica((s, a) =>
					{
                        GuardarActualizarCajaChicaDetalle(_ccd, (ss, aa) =>
							{
                                GuardarConceptoSubTipo(_ccd);
							});
					});
			}
			else
			{
				GuardarActualizarCajaChicaDetalle(_ccd, (ss,aa) =>
					{
                        GuardarConceptoSubTipo(_ccd);
					});
				
			}

		}


		/// <summary>
		/// sender is the column index. F2 in column 0 opens the provider search scoped to the
		/// company and branch. A next-navigation key in column 7 opens the DIOT popup for the row.
		/// </summary>
		void gridDetalle_EditorKeyDown(object sender, KeyEventArgs e)
		{
			var _columna = Convert.ToInt32(sender);

			if (_columna == 0)
			{
                if (e.Key.Equals(Key.F2) == true && _cargoProveedor == false)
				{
					_cargoProveedor = true;
					Int32 _idEmpresa = cboEmpresas.SelectedId;
					Int32 _idSucursal = cboSucursales.SelectedId;
					// When the branch item's Extra holds at least two space-separated parts, the
					// first two replace the company and branch ids for the search; "3 12" searches
					// company 3, branch 12.
					String _extra = cboSucursales.SelectedItem.Extra;

					if (!string.IsNullOrEmpty(_extra.Trim()))
					{
						if (_extra.Split(' ').Length > 1)
						{
							_idEmpresa = Convert.ToInt32(_extra.Split(' ')[0]);
							_idSucursal = Convert.ToInt32(_extra.Split(' ')[1]);
						}
					}

					
					ServiciosBusquedaGenerica _siao = new ServiciosBusquedaGenerica();
                    
                    var _finalizoBusqueda = false;

					_siao.FiltrarBusqueda(e.Key, typeof(Proveedor), (CajaTexto)(gridDetalle.ObtenerControlColumna(_columna)), _finalizoBusqueda,
                        (aa, ss) =>
                        {
                            _cargoProveedor = false;
                            if (aa != null)
								AsignarProveedor((Proveedor)aa);
                        },
                        "Clave", 0, string.Format("obj.Empresa.Id = {0} and obj.Sucursal.Id = {1}", _idEmpresa, _idSucursal), false, "", "");

					

					// The guard is also cleared by a 500 ms timer, independently of the search
					// callback.
					Tools.TimerUnaSolaVez(500, (aa, ss) =>
					{
						_cargoProveedor = false;
                        
                              
					});
				}

								
				
			}

			// teclaNavegacionSiguiente tells whether the key moves to the next cell.
			if (VelleLio.Silverlight.Base.Tools.teclaNavegacionSiguiente(e) && _columna == 7)
			{
				// The popup reads the provider's Rfc, so a row without a provider gets an alert
				// and focus goes to column 0.
				if (((CajaChicaDetalle)gridDetalle.ItemSeleccionado).Proveedor != null)
				{
					if (_cargoDiot == false)
					{
						_cargoDiot = true;

						CajaChicaDetalle _ccd = (CajaChicaDetalle)gridDetalle.ItemSeleccionado;
						String UUID = "";
						if (_ccd.ComprobantesXML != null)
						{
							if (_ccd.ComprobantesXML.Count > 0)
							{
								// Only the first attached UUID is passed to the popup.
								UUID = _ccd.ComprobantesXML[0].UUID; 
							}
						}

						// RFCReceptor is taken from the Extra field of the selected company item.
						DatosDIOT _diot = new DatosDIOT()
						{
							Factura = (string.IsNullOrEmpty(_ccd.Factura) ? "" : _ccd.Factura),
							SubTotalGravado = _ccd.SubtotalGrabado,
							IVAGravado = _ccd.IvaGrabado,
							IVARetenido = _ccd.IvaRetenido,
							ISRRetenido = _ccd.IsrRetenido,
							SubTotalTasaCero = _ccd.SubtotalTasa0,
							SubTotalExento = _ccd.SubtotalExento,
							IEPS = _ccd.Ieps,
							ImpHotelero =_ccd.ImpuestoHotelero,
							Fecha = _ccd.FechaFactura,
							RFCEmisor = _ccd.Proveedor.Rfc.Trim(),
							RFCReceptor = (cboEmpresas.SelectedItem as ConsultaGenerica).Extra,
							UUID = UUID
						};

						SuperADMINISTRADOR.UI.Catalagos.ctrlDatosDIOT _diotAbre = new SuperADMINISTRADOR.UI.Catalagos.ctrlDatosDIOT(_diot);

						// On close, a non-null sender is the edited DIOT data, which is copied
						// back to the row. Subtotal = gravado + tasa 0 + exento and Iva = IVA
						// gravado. Column 8 shows Subtotal, column 9 shows Iva + IEPS + hotel tax,
						// and column 10 shows their sum minus retained IVA and ISR. Gravado 100
						// and IVA 16 with nothing else give "100.00", "16.00" and "116.00".
						_diotAbre.CerroPopup += (s, a) =>
							{
								_cargoDiot = false;

                                if (s != null)
								{

								    DatosDIOT _diotPopup = (DatosDIOT) s;

								    _ccd.Factura = _diotPopup.Factura;
								    _ccd.SubtotalGrabado = _diotPopup.SubTotalGravado;
								    _ccd.IvaGrabado = _diotPopup.IVAGravado;
								    _ccd.IvaRetenido = _diotPopup.IVARetenido;
								    _ccd.IsrRetenido = _diotPopup.ISRRetenido;
								    _ccd.SubtotalTasa0 = _diotPopup.SubTotalTasaCero;
								    _ccd.SubtotalExento = _diotPopup.SubTotalExento;
								    _ccd.Subtotal = _ccd.SubtotalGrabado + _ccd.SubtotalTasa0 + _ccd.SubtotalExento;
								    _ccd.Iva = _ccd.IvaGrabado;
								    (gridDetalle.ObtenerControlColumna(_columna + 1) as CajaTexto).Text = _ccd.Subtotal.ToString("#,##0.00");
								    (gridDetalle.ObtenerControlColumna(_columna + 2) as CajaTexto).Text = (_ccd.Iva + _diotPopup.IEPS + _diotPopup.ImpHotelero).ToString("#,##0.00");

								    (gridDetalle.ObtenerControlColumna(10) as CajaTexto).Text =
								    ((string.IsNullOrEmpty((gridDetalle.ObtenerControlColumna(_columna + 1) as CajaTexto).Text)
								          ? 0
								          : Decimal.Parse((gridDetalle.ObtenerControlColumna(_columna + 1) as CajaTexto).Text)) +
								     (string.IsNullOrEmpty((gridDetalle.ObtenerControlColumna(_columna + 2) as CajaTexto).Text)
								          ? 0
								          : Decimal.Parse((gridDetalle.ObtenerControlColumna(_columna + 2) as CajaTexto).Text)) - _ccd.IvaRetenido - _ccd.IsrRetenido)
								    .ToString("#,##0.00");


                                    _ccd.Ieps = _diotPopup.IEPS;
								    _ccd.ImpuestoHotelero = _diotPopup.ImpHotelero;
                                    _ccd.FechaFactura = _diotPopup.Fecha;
								    _ccd.UUID = _diotPopup.UUID;

								    // A new UUID is added to the row's comprobantes with Orden 1.
								    // One that is already present is not added a second time.
								    if (!string.IsNullOrEmpty(_diotPopup.UUID))
								    {
								        if (_ccd.ComprobantesXML == null)
								            _ccd.ComprobantesXML = new ListaCajaChicaDetalleXML();

								        Boolean existeUUID = false;
								        foreach (CajaChicaDetalleXML detXML in _ccd.ComprobantesXML)
								        {
								            if (detXML.UUID == _diotPopup.UUID)
								            {
								                existeUUID = true;
								                break;
								            }
								        }

								        if (!existeUUID)
								            _ccd.ComprobantesXML.Add(new CajaChicaDetalleXML { Orden = 1, UUID = _diotPopup.UUID });
								    }

								    gridDetalle.FinalizarEdicionRenglon(true);
								}
							};

						_diotAbre.Show();
					}
				}
				else
				{
					CajaAlerta.Mostrar("No se Cargo correctamente el proveedor volver a seleccionarlo.", enumTipoAlerta.Error,
                                                enumTipoSecuenciaBotones.AceptarCancelar,
                                                (ss, aa) =>
                                                    {
                                                        
                                                        (gridDetalle.ObtenerControlColumna(0) as CajaTexto).Foco(1);
                                                    });
				}
			}
		}

		/// <summary>
		/// sender is the column index. Column 0 opens the providers screen, 1 opens the detail-type
		/// catalog, and 3 opens the currencies screen.
		/// </summary>
		void gridDetalle_HipervinculoColumnaClic(object sender, EventArgs e)
		{
            Int32 _columnaIndice = (System.Int32)sender;

            switch (_columnaIndice)
            {
                case 0:
                    Principal.AbrirPantalla("Proveedores/Acreedores");
                    break;

				case 1:

					if (_cargoTipo == false)
					{
						_cargoTipo = true;
						ServiciosTipoCajaChica.AbrirCatalogoTipoCajaChicaDetalle((aa, ss) =>
						    {
						        // When the catalog closes, column 1's list is reloaded. Here the
						        // company Clave is parsed as a number, so "01" filters as 1.
						        _cargoTipo = false;
                                ((ComboText)gridDetalle.ObtenerControlColumna(1)).Recargar("Empresa.Clave=" +
                                                                                           Int32.Parse(cboEmpresas.Text),
						                                                           null, null, "0");
						    });
					}
                    break;
                        
                case 2:
                    break;
                    
                case 3:
                    Principal.AbrirPantalla("Monedas");
                    break;
                    
	     	}
		}


		/// <summary>
		/// The sender's first element is the row index. The method selects that row, loads the
		/// comprobantes for its UUIDs and opens the XML upload popup. When XMLs are stored, the
		/// grid is refreshed and the toolbar switches to modify mode.
		/// </summary>
		void gridDetalle_ImagenCeldaClic(object s, EventArgs a)
		{
			var _renglon = Int32.Parse(((object[])s)[0].ToString());

			gridDetalle.SeleccionarRenglon(_renglon);

			var _detalle = (CajaChicaDetalle)gridDetalle.ItemSeleccionado;

			String UUIDs = "";

			if (_detalle.ComprobantesXML != null)
				UUIDs = string.Join(",", _detalle.ComprobantesXML.Select(f => f.UUID).ToArray());

			ServiciosComprobanteXML.ObtenerComprobantesUUIDs(UUIDs, (sss, aaa) =>
			{
			    popupRecibirXML _pr = new popupRecibirXML((ListaComprobante) sss, EnumTipoRecibirXML.Subir, "", "");

			    _pr.AlamacenadoXML += (ss, aa) =>
			        {
			            object[] _objArray = (object[]) ss;
			            string _UUIDForm = _objArray[0].ToString();
			            
			            var UUIDS = _UUIDForm.Split(',');

			            // The row's list is replaced rather than merged: it ends up holding
			            // exactly the comma-separated UUIDs the popup returned.
			            _detalle.ComprobantesXML = new ListaCajaChicaDetalleXML();

			            foreach (string UUID in _UUIDForm.Split(','))
			            {
			                _detalle.ComprobantesXML.Add(new CajaChicaDetalleXML
			                    {
			                        UUID = UUID
			                    });
			            }

			            gridDetalle.IniciarGrid(false, false);

			            PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
			        };
			    _pr.Show();
			});
		}


		/// <summary>
		/// Unsaved rows (Id 0) are left to the grid to remove. For a saved row, the grid is told
		/// not to remove it (PuedeEliminarRenglon is reset to false right after the request
		/// starts). The row is then deleted on the server only if it is not linked to a cheque, and
		/// the whole record is reloaded.
		/// </summary>
		void gridDetalle_AntesEliminarRegistro(object sender, EventArgs e)
		{
			 CajaChicaDetalle _ccd = (CajaChicaDetalle)gridDetalle.ItemSeleccionado;
				gridDetalle.PuedeEliminarRenglon = true;

				if (_ccd.Id > 0)
				{
					long Id = _ccd.Id;
					ValidarDetalleEliminar(Id, (s,a)=>
						{
							EliminarCajaChicaDetalle(_ccd.Id, (ss,aa)=>
								{
									buscarMovimientoPorAnioMes((tcMeses.SelectedIndex + 1), (tcDias.SelectedIndex + 1));
								});
						});

				    gridDetalle.PuedeEliminarRenglon = false;
				}
		}

		void gridDetalle_CajaTexto_SeleccionListaCatalogo(object sender, EventArgs e)
		{

			// The sender holds [column, selected id]. The lookup runs only for the column whose
			// entity name is "tblproveedores", compared without case.
			var _columna = ((object[])sender)[0] as ColumnaGrid;

			if ((!String.IsNullOrEmpty(_columna.NombreEntidad)) && _columna.NombreEntidad.ToLower() == "tblproveedores")
			{
				// The chosen id goes through Int32.Parse before being written as column 0's key,
				// so "007" becomes "7"; then the normal key lookup runs.
				String _id = ((object[])sender)[1].ToString();
				((CajaTexto)(gridDetalle.ObtenerControlColumna(0))).Text = Int32.Parse(_id).ToString();
				BuscarProveedorPorClave();
			}

		}

		// ------------------  Guardar Cambios ------------------------

		void RecargarCuentas(Int32 idEmpresa, EventHandler callback = null)
		{
			// Rebuilds the account tree only when accounts are requested and the tree belongs to
			// another company; in that case the callback waits for ReiniciarEstructura. Otherwise
			// the callback runs at once. Callers chain their next step inside the callback, so
			// every path ends by invoking it when one is given.
			if (ctrlCuentaContable.IdEmpresa != idEmpresa && _solicitaCuentaContable == true)
			{
				ctrlCuentaContable.RecargarNiveles = true;
				ctrlCuentaContable.IdEmpresa = idEmpresa;
				ctrlCuentaContable.Filtro = String.Format("Empresa.Id={0}", idEmpresa);
				ctrlCuentaContable.ReiniciarEstructura((s, a) =>
				                                    {
                                                        busy_captura_caja_chica.IsBusy = false;
				                                        if (callback != null)
				                                            callback.Invoke(null, new EventArgs());
				                                    });
				busy_captura_caja_chica.IsBusy = true;

				return;
			}

			if (callback != null)
				callback.Invoke(null, new EventArgs());
		}

		/// <summary>
		/// Attaches the rows to the entity and sends it as Base64 JSON. On success it binds the
		/// returned record, recomputes totals, leaves edit mode, refreshes the record count and
		/// enables the toolbar; on failure it shows the server message. Busy and _estaGrabando are
		/// set after the request is sent and cleared when any reply arrives.
		/// </summary>
		void GuardarActualizarCajaChica(ListaCajaChicaDetalle movDetalle)
		{
			((CajaChica)ctrlAP.Entidad).Detalle = movDetalle;

			String _datosCajaChica = Security.Base64Encode(JsonManager.ConvertObjectToJSON((CajaChica)ctrlAP.Entidad));

			AjaxRequest ar = new AjaxRequest
			{
				Uri = "Tesoreria/GuardarActualizarCajaChica",
				Params =
					new Dictionary<string, object>
			                {
			                    {"movCajaChica", _datosCajaChica}
			                },
				AjaxResponse = (s, a) =>
				{
					busy_captura_caja_chica.IsBusy = false;
					_estaGrabando = false;
					var resultadoEntidad = 
						(ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

					if (resultadoEntidad.success)
					{
						var movCaja = (CajaChica)JsonManager.ConvertJsonToObject(typeof(CajaChica), Security.Base64Decode(resultadoEntidad.message));

						ctrlAP.Entidad = movCaja;

						if (((CajaChica) ctrlAP.Entidad).Id != 0)
						{
							ctrlAP.IdAnterior = ((CajaChica) ctrlAP.Entidad).Id;
						}

						LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;

						CalcularTotales();

						Barra.ModificarBarra(false);

						ctrlAP.OcultarNuevo();
						ctrlAP.TotalRegistros();
						PaginaBase.ObtenerBarraBotones().IsEnabled = true;

						
					}
					else
					{
						CajaAlerta.Mostrar(resultadoEntidad.message, enumTipoAlerta.Incorrecto,
                                                enumTipoSecuenciaBotones.AceptarCancelar);
					}
				}
			};

			ar.Request();
			busy_captura_caja_chica.IsBusy = true;
			_estaGrabando = true;
		}

		/// <summary>
		/// Deletes one detail row by id and calls the callback whenever a reply arrives.
		/// </summary>
		void EliminarCajaChicaDetalle(long id, EventHandler callback)
		{
			AjaxRequest ar = new AjaxRequest { Uri = "Tesoreria/CajaChicaDetalleEliminar", 
											Params = new Dictionary<string, object> 
											{ 
														{"id", id.ToString()} 
											            },
											AjaxResponse = (sss,aaa) =>
														{
															callback.Invoke(null, new EventArgs());
														}
                                    };

			ar.Request();
		}

		/// <summary>
		/// Stores the header from the entity's company, branch, type, year, month and day. On
		/// success, the reply message is parsed as the new Int32 Id and the callback continues the
		/// chain. On failure, the callback is not called, so the pending row save does not run.
		/// </summary>
		void GuardarEncabezadoCajaChica(EventHandler callback)
		{
			CajaChica _movCH = (CajaChica)ctrlAP.Entidad;

			AjaxRequest _ajaxRequest = new AjaxRequest
			{
				Uri = "Tesoreria/GuardarEncabezadoCajaChica",
				Params =
                        new Dictionary<string, object>{
                            {"idEmpresa", _movCH.Empresa.Id},
                            {"idSucursal", _movCH.Sucursal.Id},
                            {"idTipoCaja", _movCH.TipoCajaChica.Id},
                            {"anio", _movCH.Anio},
                            {"mes", _movCH.Mes},
							{"dia", _movCH.Dia}
                        },
				AjaxResponse = (s, a) =>
				{
					ServerResult result =
						(ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

					if (result.success)
					{
						((CajaChica)ctrlAP.Entidad).Id = Convert.ToInt32(result.message);
						callback.Invoke(null, new EventArgs());
					}
				}
			};

			_ajaxRequest.Request();

		}

		/// <summary>
		/// Sends the subtype id and concept of the row passed in to
		/// ServiciosTipoCajaChica.GuardarConceptoSubTipo, but only when the grid's selected row has
		/// a subtype.
		/// </summary>
		void GuardarConceptoSubTipo(CajaChicaDetalle _ccd)
		{
			if (((CajaChicaDetalle) gridDetalle.ItemSeleccionado).TipoCajaChicaDetalleSubTipo != null)
			{
				ServiciosTipoCajaChica.GuardarConceptoSubTipo(_ccd.TipoCajaChicaDetalleSubTipo.Id, _ccd.Concepto);
			}
		}



		/// <summary>
		/// Posts one row as Base64 JSON along with the record's id. On success, the reply message
		/// is parsed as the row's Int64 Id, so later saves update that row. The callback runs
		/// whether or not the save succeeded.
		/// </summary>
		void GuardarActualizarCajaChicaDetalle(CajaChicaDetalle ccd, EventHandler callback)
		{
			CajaChica _movCH = (CajaChica)ctrlAP.Entidad;

			String _datosMovDetalle = Security.Base64Encode(JsonManager.ConvertObjectToJSON(ccd));
            	
			AjaxRequest _ajaxRequest = new AjaxRequest
			{
				Uri = "Tesoreria/GuardarActualizarCajaChicaDetalle",
				Params =
                        new Dictionary<string, object>{
                            {"strObj", _datosMovDetalle},
                            {"idCajaChica", _movCH.Id}
                        },
				AjaxResponse = (s, a) =>
				{
                    ServerResult result =
						(ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

					if (result.success)
					{
						ccd.Id = Convert.ToInt64(result.message);
					}

					callback.Invoke(null,new EventArgs());
				}
			};

			_ajaxRequest.Request();
		}

		/// <summary>
		/// Asks whether a row is used in a cheque. Message "1" blocks with an alert, and any other
		/// successful message continues to the callback. A failed result or a request error shows a
		/// generic alert.
		/// </summary>
		void ValidarDetalleEliminar(long id, EventHandler callback)
		{
			AjaxRequest ar = new AjaxRequest { Uri = "Tesoreria/CajaChicaDetalleEnCheque", 
											Params = new Dictionary<string, object> 
											{ 
														{"id", id.ToString()} 
											            },
											AjaxResponse = (ss,aa) =>
												{
													if (aa.Error == null)
													{
														var resultadoEntidad = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);
														if (resultadoEntidad.success)
														{
															if (resultadoEntidad.message == "1")
															{
																CajaAlerta.Mostrar("No se puede eliminar el registro de Caja Chica Detalle por que esta relacionado a un Cheque.",
																		     enumTipoAlerta.Error, enumTipoSecuenciaBotones.AceptarCancelar, null);
															}
															else
															{
																callback.Invoke(null, new EventArgs());
															}
															
														}
														else
														{
															CajaAlerta.Mostrar("No se puedo eliminar el Registro", enumTipoAlerta.Incorrecto,
					                                                    enumTipoSecuenciaBotones.AceptarCancelar, null);
														}
														
													}
													else
													{
														CajaAlerta.Mostrar("No se puedo eliminar el Registro", enumTipoAlerta.Incorrecto,
				                                                    enumTipoSecuenciaBotones.AceptarCancelar, null);
													}
                                                    
												}
                                    };

			ar.Request();
            
		}
        

		/// <summary>
		/// Returns true when the selected company's Nombre exactly equals one of three fixed names,
		/// with case and punctuation as written; callers use it to disable currency and column 6
		/// editing.
		/// </summary>
		Boolean EsCYVANO()
		{
			if (((ConsultaGenerica) cboEmpresas.SelectedItem).Nombre.Equals("FIERRO Y LAMINA DE LOS MOCHIS, S.A. DE C.V."))
			{
				return true;
			}

			if (((ConsultaGenerica)cboEmpresas.SelectedItem).Nombre.Equals("FIERRO Y LAMINA CONSTRUCCION SAPI DE CV"))
			{
				return true;
			}

			if (((ConsultaGenerica)cboEmpresas.SelectedItem).Nombre.Equals("FIERRO Y LAMINA DE OCCIDENTE SAPI DE CV"))
			{
				return true;
			}

			return false;
		}


		void ResetearPosicionNavegacion(String nombreCliente)
		{

		}


		/// <summary>
		/// Reads the user's permission reply as pipe-separated text. Fields 0 and 3 must be "true"
		/// or "false" for Boolean.Parse, and the callback runs after both are stored.
		/// </summary>
		void ObtenerPermisoUsuario(EventHandler callback)
		{
			AjaxRequest ar = new AjaxRequest
			{
				Uri = "Configuracion/VerificarPermisoOtrasOpcionesUsuario",
				Params =
					new Dictionary<string, object> { { "idUsuario", Principal.DatosConexion.idUsuario } },
				AjaxResponse = (s, a) =>
				{
					String[] Mensaje = a.Result.Split('|');
					_tienePermiso = Boolean.Parse(Mensaje[0]);
					_consolidado = Boolean.Parse(Mensaje[3]);
					callback.Invoke(null, new EventArgs());
				}
			};
			ar.Request();
		}

		void ObtenerRutasReportes(EventHandler cb)
		{
		}

		/// <summary>
		/// Loads the global configuration for the selected company and branch. It passes the values
		/// of two named entries to the callback as [mensaje, aNombreDe], leaving either as an empty
		/// string when its entry is absent. When an entry appears more than once, the last one
		/// wins.
		/// </summary>
		void ObtenerConfiguracionPorEmpresaSucursal(EventHandler cb)
		{
			String mensaje = "";
			String aNombreDe = "";

			AjaxRequest ar = new AjaxRequest
			                 	{
			                 		Uri = "Control/BuscarConfiguracionGlobalPorEmpSucSL",
			                 		Params =
			                 			new Dictionary<string, object>
			                 				{
			                 					{"idEmp", cboEmpresas.SelectedId},
			                 					{"idSuc", cboSucursales.SelectedId}
			                 				},
			                 		AjaxResponse = (s, a) =>
			                 		               	{
			                 		               		ListaConfiguracionGlobal confgGlobal =
			                 		               			(ListaConfiguracionGlobal)
							                JsonManager.ConvertJsonToObject(typeof (ListaConfiguracionGlobal), a.Result);


			                 		               		foreach (ConfiguracionGlobal unConf in confgGlobal)
			                 		               		{
								            if (unConf.Campo == "DiversosEstadoCuentaHTML")
												mensaje = unConf.Valor;

								            if (unConf.Campo == "DiversosEstadoCuentaANombreDe")
												aNombreDe = unConf.Valor;
								        }

									cb.Invoke(new object[] {mensaje, aNombreDe}, new EventArgs());
			                 		               	}
			                 	};

			ar.Request(); 
		}


		/// <summary>
		/// Loads a month of account movements into the detail grid as a ListaAuxiliar. After
		/// RecargarCuentas, it updates the count, help text and "no records" label, and selects row
		/// 1 when any rows came back.
		/// </summary>
		void ObtenerMovimientosPorMes(Int32 idEmp, Int32 idSuc, Int32 idClienteProveedor, Int32 idCuenta, Int32 anio,
		                              Int32 mes)
		{
			AjaxRequest ar = new AjaxRequest
			                 	{
			                 		Uri = "CuentasPorCobrar/ObtenerMovimientosCXCPorAnioMes",
			                 		Params =
			                 			new Dictionary<string, object>
			                 				{
			                 					{"idEmp", idEmp},
			                 					{"idSuc", idSuc},
			                 					{"idCliente", idClienteProveedor},
			                 					{"idCuenta", idCuenta},
			                 					{"anio", anio},
			                 					{"mes", mes},
			                 					{"tipo", 2},
                                                {"chkNotasCredito", false}
			                 				},
			                 		AjaxResponse = (s, a) =>
			                 		               	{
			                 		               		ListaAuxiliar lista =
			                 		               			(ListaAuxiliar)
									JsonManager.ConvertJsonToObject(typeof (ListaAuxiliar), a.Result);

			                 		               		gridDetalle.FuenteDatos = lista;

                                                        RecargarCuentas(idEmp, (sc, sa) =>
			                 		               	    {
			                 		               		ColocarTotalesAuxiliares(lista, false);
			                 		               		if (lista.Count == 0)
			                 		               		{
			                 		               			AsignarAyudaAuxiliares(anio, mes, false);
			                 		               			gridDetalle.Foco(150);
			                 		               			lblNoRegistros.Visibility = System.Windows.Visibility.Visible;
			                 		               		}
			                 		               		else
			                 		               		{
			                 		               			AsignarAyudaAuxiliares(anio, mes);
			                 		               			gridDetalle.SeleccionarRenglon(1);
			                 		               			lblNoRegistros.Visibility = System.Windows.Visibility.Collapsed;
			                 		               		}

			                 		               		busy_tab_auxiliares.IsBusy = false;
                                                        });
			                 		               	}
			                 	};

			ar.Request();
		}

		/// <summary>
		/// Sets the grid help text to cover day 1 through the month's last day from
		/// DateTime.DaysInMonth; year 2024, month 2 gives "del 1 al 29". When no movements exist, a
		/// note is added instead of the final period.
		/// </summary>
		void AsignarAyudaAuxiliares(Int32 anio, Int32 mes, Boolean existenMovs = true)
		{

			gridDetalle.TextoAyuda = string.Format("Auxiliares, lista de los movimientos que se generaron del 1 al {0} de {1} del {2}{3}",
													DateTime.DaysInMonth(anio, mes).ToString(), Tools.ObtenerMesNombre(mes, false), anio, ((!existenMovs)?" (No se encontraron movimientos.)":".")
													);
		}

		/// <summary>
		/// Writes into txtNumeroRegistros only the number of movements whose ImporteCargo is
		/// non-zero.
		/// </summary>
		void ColocarTotalesAuxiliares(ListaAuxiliar lista, Boolean esCxc)
		{
		    var Cargos = lista.Sum(p => p.ImporteCargo);

			var Abonos = lista.Sum(p => p.ImporteAbono);
	
			
			txtNumeroRegistros.Text = lista.Where(p => p.ImporteCargo != 0).Count().ToString();
		}


        /// <summary>
        /// After two confirmations, sends the ids of all the record's rows as a comma list, such as
        /// "5,8,13", to mark them as used in a cheque. Declining either prompt returns focus to the
        /// year box. An unsaved record (Id 0) only gets an alert.
        /// </summary>
        private void lblDatosDiot_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (((CajaChica)ctrlAP.Entidad).Id != 0)
            {
                CajaAlerta.Mostrar("Marcara los Movimientos en pantalla de caja chica como usados en un cheque." + "¿Desea Continuar?",
                    enumTipoAlerta.Error, enumTipoSecuenciaBotones.SiNo,
                    (aa, ss) =>
                    {
                        if (((enumTipoBotonAlerta)aa).Equals(enumTipoBotonAlerta.Aceptar))
                        {
                            CajaAlerta.Mostrar("Los movimientos serán marcardos como usados en cheque para que aparezcan en la generación DIOT. ¿Desea Continuar?",
                                enumTipoAlerta.Error, enumTipoSecuenciaBotones.SiNo,
                                (aaa, sss) =>
                            {
                                if (((enumTipoBotonAlerta)aaa).Equals(enumTipoBotonAlerta.Aceptar))
                                {
                                    String cadMovs = "";
                                    foreach (CajaChicaDetalle ccd in ((CajaChica)ctrlAP.Entidad).Detalle)
                                    {
                                        cadMovs += ccd.Id.ToString() + ",";
                                    }

                                    // Removes the trailing comma the loop leaves after the last
                                    // id.
                                    cadMovs = cadMovs.Substring(0, cadMovs.Length - 1);

                                    AjaxRequest ar = new AjaxRequest
                                    {
                                        Uri = "Tesoreria/AplicarMovUsadosEnCheque",
                                        Params = new Dictionary<string, object> { { "idMovs", cadMovs } },
                                        AjaxResponse = (s, a) =>
                                        {
                                            
                                        }
                                    };
                                    
                                    ar.Request();

                                }
                                else
                                {
                                    txtAnio.Foco();
                                }
                            });
                        }
                        else
                        {
                            txtAnio.Foco();
                        }
                    });
            }
            else
            {
                CajaAlerta.Mostrar("Debe Guardar la Caja Chica antes de marcarlas como usadas en cheque.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.AceptarCancelar,
                              (ss, aa) =>
                              {
                                  txtAnio.Foco();
                              });
            }

        }
		

		/// <summary>
		/// Calls back with the selected account id only when that account is a leaf with no
		/// children. A non-leaf account shows an alert and returns focus to the tree without
		/// calling back. An id of 0 or less skips the check and calls back directly.
		/// </summary>
		void ValidaCuentaContableSeleccionada(ctrlNivel control, EventHandler callBack)
		{
            Int32 _idCC = control.ObtenerIdSeleccionado(true);

			if (_idCC > 0)
			{
				control.ObtenerNumeroHijos(_idCC, (s, a) =>
				{
					var _numeroHijos = Convert.ToInt32(s);

					if (_numeroHijos > 0)
					{
						CajaAlerta.Mostrar("La Cuenta no es último nivel, favor de seleccionar hasta el ultimo nivel", enumTipoAlerta.Error,
						                   enumTipoSecuenciaBotones.AceptarCancelar,
						                   (ss, aa) =>
						                   {
						                       control.Foco(100);
						                   });
						return;
					}
					callBack.Invoke(_idCC, new EventArgs());			
				});
				return;
			}
			callBack.Invoke(_idCC, new EventArgs());
		}
	}
}

/*
 * Maintains treasury accounts arranged in numbered levels, scoped by a company and a branch, on a
 * page that hosts a level control (controlNivel) and a persistence manager (Pmanager). The
 * constructor configures Pmanager and wires the combo boxes, and the first Loaded event hooks the
 * toolbar buttons and the form-complete event. When the form completes, the connection's company
 * and branch are selected, the level structure is rebuilt for them and a record is fetched.
 * Search, save and new-record actions chain asynchronous callbacks: reload branches, rebuild
 * levels through RecargarControlNivel, then bind the entity to LayoutRoot_Fuente. The shared
 * _recargar flag decides whether a search result needs a level rebuild before it is shown.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Paginador;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;
using System;
using System.Windows.Controls.DataVisualization.Charting;
using System.Collections.Generic;
using System.ServiceModel;
namespace SuperADMINISTRADOR.UI.Tesoreria.CatalagosTes
{
    public partial class CuentaTesoreria : PaginaBase
    {
        #region ManejoPaginaBase
        /// <summary>
        /// Set to true after a save, or when a search result belongs to a company or branch other
        /// than the combos show. Pmanager_ResultadoBusqueda then rebuilds the level control before
        /// binding, and AsignarResultadoBusqueda clears it again.
        /// </summary>
        private bool _recargar;
        /// <summary>
        /// Hides the inherited type name with a lookup of the hosting PaginaBase through
        /// AdministradorPersistencia.ObtenerPadre, starting from this control.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }
        #endregion

        /// <summary>
        /// Reads whatever is bound to LayoutRoot_Fuente, which is not Pmanager.Entidad until a
        /// handler rebinds the DataContext; the cast throws if another type is bound.
        /// </summary>
        public CuentaTesoreriaNivel CuentaActual
        {
            get { return (CuentaTesoreriaNivel)LayoutRoot_Fuente.DataContext; }
        }
        #region Main
        public CuentaTesoreria()
        {
            InitializeComponent();
            InicializarAP();
            // Automatic loading is off; the level control is loaded explicitly through
            // ReiniciarEstructura once company and branch are known.
            controlNivel.AutoCargar = false;
            // An empty account is bound so that the bindings and CuentaActual have an object
            // before any search has run.
            LayoutRoot_Fuente.DataContext = new CuentaTesoreriaNivel();
            Loaded += CuentaTesoreria_Loaded;
            lnkEstructura.Hipervinculo_onClick += lnkEstructura_Hipervinculo_onClick;
            cboEmpresas.Hipervinculo_onClick += (s, a) => { Principal.AbrirPantalla("Empresas"); };
            cboEmpresas.ElementoSeleccionado += cboEmpresas_ElementoSeleccionado;
            cboSucursales.Hipervinculo_onClick += (s, a) => { Principal.AbrirPantalla("Sucursales"); };
            cboSucursales.ElementoSeleccionado += cboSucursales_ElementoSeleccionado;
            cboMoneda.Hipervinculo_onClick += (s, a) => { Principal.AbrirPantalla("Monedas"); };
            // After the bank catalog closes, cboBanco is reloaded with the filter "entidad.Tipo =
            // 1" so new banks appear.
            cboBanco.Hipervinculo_onClick += new EventHandler((s, a) => { ServiciosBanco.AbrirCatalogoBancos((x, y) =>{ cboBanco.Recargar("entidad.Tipo = 1", (aa, ss) => { });},false); });

            this.CajaTotalRegistros.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Guards the one-time wiring in the Loaded handler, since Loaded can fire again when the
        /// page re-enters the visual tree; ObtenerUltimaEntidad also clears it.
        /// </summary>
        private bool cargandoForma = true;
        void CuentaTesoreria_Loaded(object sender, RoutedEventArgs e)
        {
            if (cargandoForma)
            {
                PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                if (this.PaginaBase != null)
                {
                    this.PaginaBase.AyudaPagina = "Ayuda07-01-2Tesoreria-Cuentas.htm";
                }
                cargandoForma = false;
                controlNivel.KeyDownNivel += new KeyEventHandler(controlNivel_KeyDownNivel);
                // The level control shares this page's persistence manager rather than using its
                // own.
                controlNivel.PManager = this.Pmanager;
                PaginaBase.ObtenerBarraBotones().btnNuevo_onClickNormal += CuentaTesoreria_btnNuevo_onClickNormal;
                PaginaBase.ObtenerBarraBotones().btnEliminar_onClick += CuentaTesoreria_btnEliminar_onClick;
                txtFechasycomentarios.Aceptar_Click += new EventHandler(txtFechasycomentarios_Aceptar_Click);
                txtFechasycomentarios.AntesAbrirCaptura += new EventHandler(txtFechasycomentarios_AntesAbrirCaptura);
            }
        }

		#region Estructura
		
		/// <summary>
		/// Requires both a company and a branch; a zero id shows a stop alert and focuses the
		/// missing combo. Once the structure popup closes, the levels are rebuilt, the heights are
		/// fitted to the new level count and a record is loaded again.
		/// </summary>
		private void lnkEstructura_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (cboEmpresas.SelectedId != 0)
            {
                if (cboSucursales.SelectedId != 0)
                {
                    PopupEstructuraNivel PopupEstruc = new PopupEstructuraNivel(enumTipoNivel.Cuentas, 0, cboEmpresas.SelectedId, cboSucursales.SelectedId);
                    PopupEstruc.CerrarEstructuraCodigos += (s, a) =>
                    {
                        controlNivel.ReiniciarEstructura((ss, aa) =>
                        {
                            EstablecerAltura(controlNivel.TotalNiveles);
                            ObtenerUltimaEntidad();
                        });
                    };
                    PopupEstruc.Show(); 
                    return;
                }
                CajaAlerta.Mostrar("Debe seleccionar la Sucursal", enumTipoAlerta.Stop, enumTipoSecuenciaBotones.Ninguno, (aa, ss) =>{cboSucursales.Foco(1);},
                    "", "_Aceptar", "_Si", "_No", "_Cancelar", 270);
                return;
            }
            CajaAlerta.Mostrar("Debe seleccionar la Empresa", enumTipoAlerta.Stop, enumTipoSecuenciaBotones.Ninguno, (aa, ss) =>{cboEmpresas.Foco(1);},
                "", "_Aceptar", "_Si", "_No", "_Cancelar", 270);
        }
		#endregion
		
		#region Inicializar AP

        /// <summary>
        /// Configures Pmanager for CuentaTesoreriaNivel: Clave is the key property, txtNombreNivel
        /// is both the focus and the key control, and the combos listed in SubClaves take part in
        /// the key. The generic search opens with the key "Tesoreria-Cuentas-Tesoreria".
        /// </summary>
        private void InicializarAP()
        {
            Pmanager.Busy = busy_cuentas_tesoreria;
            Pmanager.TipoEntidad = typeof(CuentaTesoreriaNivel);
            Pmanager.TipoEntidadLista = typeof(ListaCuentaTesoreriaNivel);
            Pmanager.PropiedadClave = "Clave";
			Pmanager.ControlFoco = "txtNombreNivel";
            Pmanager.SubClaves = "cboEmpresas,false|cboSucursales,true";
			Pmanager.ControlClave = "txtNombreNivel";
            Pmanager.ResultadoObtenerBusquedaGenerica += ((s, a) =>
            {
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Tesoreria-Cuentas-Tesoreria");
            });
            Pmanager.ResultadoClaveSiguiente += ((s, a) =>
            {
                txtNombreNivel.Foco();
            });

            Pmanager.ResultadoBusqueda += new EventHandler(Pmanager_ResultadoBusqueda);
            Pmanager.AntesGrabarEntidad += new EventHandler(Pmanager_AntesGrabarEntidad);
            Pmanager.DespuesGrabarEntidad += new EventHandler(Pmanager_DespuesGrabarEntidad);
        }

        void Pmanager_DespuesGrabarEntidad(object sender, EventArgs e)
        {
            controlNivel.Foco(1000);
        }

        /// <summary>
        /// The order matters: the company is selected first, the branches are reloaded for it, and
        /// only after that reload is the branch selected, because the list it is chosen from
        /// changes. The levels are rebuilt next, and the record is fetched last.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            cboEmpresas.SelectedId = Principal.DatosConexion.idEmpresa;
            cboSucursales.Recargar("entidad.Empresa.Id=" + cboEmpresas.SelectedId,
               (s, a) =>
               {
                   cboSucursales.SelectedId = Principal.DatosConexion.idSucursal;
                   RecargarControlNivel(Principal.DatosConexion.idEmpresa, Principal.DatosConexion.idSucursal, (ss, aa) =>
                   {
                       ObtenerUltimaEntidad();
                   });
               });
        }

        /// <summary>
        /// For an existing record, the Id is taken from the level control's selection. For a new
        /// account below level 1, the parent is a stub carrying only the id that
        /// ObtenerIdSeleccionado(false) returns. _recargar is set so the next search result
        /// rebuilds the levels.
        /// </summary>
        void Pmanager_AntesGrabarEntidad(object sender, EventArgs e)
        {
			if(!PaginaBase.EsNuevoRegistro)
			{
                CuentaActual.Id = controlNivel.ObtenerIdSeleccionado(true);
			}
            if (CuentaActual.NumeroNivel > 1 && CuentaActual.Id == 0)
			{
                CuentaActual.Padre = new CuentaTesoreriaNivel { Id = controlNivel.ObtenerIdSeleccionado(false) };
            }
            Pmanager.EjecutarGrabar();
            _recargar = true;
        }
        /// <summary>
        /// A new entity (Id 0) is stamped with the combos' company and branch; an existing one
        /// supplies its own ids instead.
        /// </summary>
        void Pmanager_ResultadoBusqueda(object sender, EventArgs e)
        {
            int idempresa = cboEmpresas.SelectedId;
            int idsucursal = cboSucursales.SelectedId;

            if (((CuentaTesoreriaNivel)Pmanager.Entidad).Id == 0)
            {
                ((CuentaTesoreriaNivel)Pmanager.Entidad).Empresa = new EmpresaDTO { Id = idempresa };
                ((CuentaTesoreriaNivel)Pmanager.Entidad).Sucursal = new SucursalDTO { Id = idsucursal };
            }
            else
            {
                idempresa = ((CuentaTesoreriaNivel)Pmanager.Entidad).Empresa.Id;
                idsucursal  = ((CuentaTesoreriaNivel)Pmanager.Entidad).Sucursal.Id;
            }


            // Example: the combos show company 1 and branch 2, and the result has branch 3, so
            // _recargar becomes true, the combos switch to 1/3 and the levels are rebuilt for 1/3
            // before binding. A new entity never triggers this, because it was just stamped from
            // the combos.
            if (!_recargar)
				_recargar = cboEmpresas.SelectedId != ((CuentaTesoreriaNivel)Pmanager.Entidad).Empresa.Id ||
						cboSucursales.SelectedId != ((CuentaTesoreriaNivel)Pmanager.Entidad).Sucursal.Id;

			// When either id is zero, nothing is selected or bound.
			if (idempresa > 0 && idsucursal > 0)
			{
				cboEmpresas.SelectedId = idempresa;
				cboSucursales.Recargar("entidad.Empresa.Id=" + cboEmpresas.SelectedId,
					(s, a) =>
					{
                        cboSucursales.SelectedId = idsucursal;
						if (_recargar)
							RecargarControlNivel(idempresa, idsucursal, (ss, aa) => 
							{ 
								AsignarResultadoBusqueda(); 
							});
						else
						{
							AsignarResultadoBusqueda();
						}
					});
			}
        }
        
        
        /// <summary>
        /// Binds the search result and resizes the form. An existing account is placed in the level
        /// control for editing and the name field gets focus. A new one takes its NumeroNivel from
        /// the level the control currently shows.
        /// </summary>
        private void AsignarResultadoBusqueda()
        {
            Pmanager.TotalRegistros();
            LayoutRoot_Fuente.DataContext = (CuentaTesoreriaNivel)Pmanager.Entidad;
			EstablecerAltura(controlNivel.TotalNiveles);
			if (((CuentaTesoreriaNivel)Pmanager.Entidad).Id != 0)
			{
				controlNivel.AsignarNivelEdicion(((CuentaTesoreriaNivel)Pmanager.Entidad).Id, 0, true, (s, a) =>
				{
                    _recargar = false;
					txtNombreNivel.Foco();
				}, false);
			}
			else
			{
                _recargar = false;
				((CuentaTesoreriaNivel)Pmanager.Entidad).NumeroNivel = controlNivel.ObtenerNivelActual();
			}
            _recargar = false;
        }


        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            PopupImpresionCuentaTesoreria Popup = new PopupImpresionCuentaTesoreria(Principal);
            Popup.Show();
        }

		/// <summary>
		/// Each level adds a 17-pixel row. Example: niveles = 3 gives n = 51, so the row is 51,
		/// fsIdentificacion is 184 + 34 = 218 and the busy area is 318 + 34 = 352. The base heights
		/// are reset first so repeated calls do not add up, and values of 1 or less keep the base
		/// heights.
		/// </summary>
		private void EstablecerAltura(int niveles = 1) 
		{
			rowNiveles.Height = new GridLength(17);
			fsIdentificacion.Height = 184;
			busy_cuentas_tesoreria.Height = 318;
			if (niveles > 1) 
			{
				var n = 17 * niveles;
				rowNiveles.Height = new GridLength(Convert.ToDouble(n.ToString()));
				fsIdentificacion.Height += Convert.ToDouble(n) - 17;
				busy_cuentas_tesoreria.Height += Convert.ToDouble(n) - 17;
			}
		}

        #endregion

        /// <summary>
        /// When Enter is pressed on a level whose focused control is empty, the sender's right-hand
        /// label is copied into the name field. The sender must be a ComboText or the cast throws.
        /// </summary>
        private void controlNivel_KeyDownNivel(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                var control = controlNivel.ObtenerControlFoco();
                if (control != null)
                {
                    if (string.IsNullOrEmpty(control.Text))
                    {
                        txtNombreNivel.Text = ((ComboText)sender).EtiquetaDerecha;
                        txtNombreNivel.Foco(100);
                    }
                }
            }
        }

        /// <summary>
        /// The event's sender carries a bool. When it is true, a fresh entity is created that keeps
        /// the current account's parent and level, so the new account is a sibling; otherwise the
        /// current one is reused with its Id reset. Both paths fetch the next key for the current
        /// level, store it in Clave and raise the search-result event so that
        /// Pmanager_ResultadoBusqueda binds the new record.
        /// </summary>
        private void CuentaTesoreria_btnNuevo_onClickNormal(object sender, EventArgs e)
        {
            controlNivel.RecargarNiveles = false;
            cboSucursales.Recargar("entidad.Empresa.Id=" + ((CuentaTesoreriaNivel)Pmanager.Entidad).Empresa.Id, (ass, asa) =>
                {
                    if ((bool)sender)
                    {
                        var cuentaPadre = CuentaActual.Padre;
                        var numeroNivel = CuentaActual.NumeroNivel;
                        Pmanager.Entidad = Activator.CreateInstance(typeof(CuentaTesoreriaNivel));
                        Pmanager.Entidad.GetType().GetProperty("Padre").SetValue(Pmanager.Entidad, cuentaPadre, null);
                        Pmanager.Entidad.GetType().GetProperty("NumeroNivel").SetValue(Pmanager.Entidad, numeroNivel, null);
                        Pmanager.MostrarNuevo();
                        Pmanager.EnviarFoco();
                        var nc = controlNivel.ObtenerNivelActual();
                        BuscarSiguienteClave(nc, ((ss, aa) =>
                        {
                            // The key comes back as text, and int.Parse requires it to be an
                            // integer string.
                            Pmanager.Entidad.GetType().GetProperty("Clave").SetValue(Pmanager.Entidad, int.Parse(ss.ToString()), null);
                            Pmanager.LanzarEventoResultadoBusqueda();
                        }));
                        return;
                    }
                    Pmanager.MostrarNuevo();
                    Pmanager.EnviarFoco();
                    CuentaActual.Id = 0;
                    var n = controlNivel.ObtenerNivelActual();
                    BuscarSiguienteClave(n, ((ss, aa) =>
                    {
                        Pmanager.Entidad.GetType().GetProperty("Clave").SetValue(Pmanager.Entidad, int.Parse(ss.ToString()), null);
                        Pmanager.LanzarEventoResultadoBusqueda();
                    }));
                });
        }
        /// <summary>
        /// Requests the next key for a level, sending idPadre 0 when the current account has no
        /// parent. After the branches reload, the level's control is cleared and shows the returned
        /// key, and the callback receives that key as its sender.
        /// </summary>
        private void BuscarSiguienteClave(int numeroNivel, EventHandler callback)
        {
            new AjaxRequest
            {
                Uri = "Control/ClaveSiguiente",
                Params = new Dictionary<string, object>
                {
                    { "nivel", numeroNivel }, 
                    { "tipo", "CuentaTesoreriaNivel" }, 
                    { "idPadre", (CuentaActual.Padre != null ? CuentaActual.Padre.Id :0) }
                },
                AjaxResponse = (s, a) =>
                {                    
                    var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    cboSucursales.Recargar("entidad.Empresa.Id=" + cboEmpresas.SelectedId, 
                        (ss, aa) =>
                        { 
                            controlNivel.ObtenerControlPorNivel(numeroNivel).SelectedItem = null;
                            controlNivel.ObtenerControlPorNivel(numeroNivel).SelectedId = 0;
                            controlNivel.ObtenerControlPorNivel(numeroNivel).Text = result.message;
                            callback(result.message, new EventArgs());  
                        });
                }
            }.Request();
        }

        /// <summary>
        /// Deletion is left to the level control's VerificarEliminar.
        /// </summary>
        private void CuentaTesoreria_btnEliminar_onClick(object sender, EventArgs e)
        {
            controlNivel.VerificarEliminar();
        }

        /// <summary>
        /// The capture control passes the edited InformacionGenerica as the sender, and it is
        /// stored on the bound account.
        /// </summary>
        private void txtFechasycomentarios_Aceptar_Click(object sender, EventArgs e)
        {
            ((CuentaTesoreriaNivel)this.LayoutRoot_Fuente.DataContext).InformacionGenerica = (InformacionGenerica)sender;
        }

        private void txtFechasycomentarios_AntesAbrirCaptura(object sender, EventArgs e)
        {
            // Rebinding here makes the captured data go to the entity Pmanager will save; a null
            // InformacionGenerica is replaced by a blank one so the editor always has an object.
            this.LayoutRoot_Fuente.DataContext = Pmanager.Entidad;
            txtFechasycomentarios.EntidadInformacionGenerica = ((CuentaTesoreriaNivel)this.LayoutRoot_Fuente.DataContext).InformacionGenerica;
            if (((CuentaTesoreriaNivel)this.LayoutRoot_Fuente.DataContext).InformacionGenerica == null)
            {
                txtFechasycomentarios.EntidadInformacionGenerica = new InformacionGenerica();
            }
            txtFechasycomentarios.Barra = PaginaBase.ObtenerBarraBotones();
            txtFechasycomentarios.Ap = Pmanager;
        }


        /// <summary>
        /// Main shell, used for the connection's company and branch and for opening other catalog
        /// screens.
        /// </summary>
        private Home.Principal Principal
        {
            get
            {
                return (Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this);
            }
        }

        /// <summary>
        /// Changing the company reloads only that company's branches, then moves focus to the
        /// branch combo.
        /// </summary>
        private void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            cboSucursales.Recargar("entidad.Empresa.Id=" + cboEmpresas.SelectedId, (ss, aa) =>
                {
                    cboSucursales.Foco(100);
                });
        }
        /// <summary>
        /// Choosing a branch rebuilds the levels for the company and branch pair and focuses level
        /// 1.
        /// </summary>
        private void cboSucursales_ElementoSeleccionado(object sender, EventArgs e)
        {
            RecargarControlNivel(cboEmpresas.SelectedId, cboSucursales.SelectedId, ((ss, aa) =>
            {
                controlNivel.ObtenerControlPorNivel(1).Foco(100);
            }));
        }

        
        /// <summary>
        /// Example: ids 3 and 7 give the filter "Empresa.Id=3 and Sucursal.Id=7". The callback is
        /// optional and is invoked with a null sender once ReiniciarEstructura completes.
        /// </summary>
        private void RecargarControlNivel(int _idEmpresa, int _idSucursal, EventHandler _callBack = null)
        {
            controlNivel.IdEmpresa = _idEmpresa;
            controlNivel.IdSucursal = _idSucursal;
            controlNivel.Filtro = string.Format("Empresa.Id={0} and Sucursal.Id={1}", _idEmpresa, _idSucursal);
            controlNivel.ReiniciarEstructura((s, a) =>
            {
                if (_callBack != null)
                {
                    _callBack(null, new EventArgs());
                }
            });
        }
        /// <summary>
        /// Always uses the connection's company and branch, not the combos. The criteria string
        /// joins fields with "|", for example "Empresa.Id=3|Sucursal.Id=7|Clave", and is searched
        /// with the PrimeraUltima type. After the levels rebuild, rebinding is deferred through
        /// Tools.TimerUnaSolaVez; an existing record first focuses the control for its level when
        /// one exists.
        /// </summary>
        private void ObtenerUltimaEntidad()
        {
            cboSucursales.Recargar("entidad.Empresa.Id=" + Principal.DatosConexion.idEmpresa, (ss, aa) =>
            {
                controlNivel.IdEmpresa = Principal.DatosConexion.idEmpresa;
                controlNivel.IdSucursal = Principal.DatosConexion.idSucursal;
                
                Pmanager.ObtenerEntidad(enumTipoBusquedaEntidad.PrimeraUltima, 0, "Empresa.Id=" + Principal.DatosConexion.idEmpresa + "|Sucursal.Id=" + Principal.DatosConexion.idSucursal + "|Clave", this.busy_cuentas_tesoreria, (sss, aaa) =>
                {
                    RecargarControlNivel(Principal.DatosConexion.idEmpresa, Principal.DatosConexion.idSucursal, (aaaa, ssss) =>
                    {
                        if (!PaginaBase.EsNuevoRegistro)
                        {
                            Tools.TimerUnaSolaVez(1000, (s, a) =>
                            {
                                if (controlNivel.ObtenerControlPorNivel(CuentaActual.NumeroNivel) != null)
                                {
                                    controlNivel.ObtenerControlPorNivel(CuentaActual.NumeroNivel).Foco();
                                }
                                Tools.TimerUnaSolaVez(100, (ssass, asaa) =>
                                {
                                    LayoutRoot_Fuente.DataContext = Pmanager.Entidad;
                                });
                            });
                        }
                        else
                        {
                            Tools.TimerUnaSolaVez(100, (s, a) =>
                            {
                                LayoutRoot_Fuente.DataContext = Pmanager.Entidad;
                            });
                        }

                        if (cargandoForma)
                        {
                            cargandoForma = false;
                        }
                        controlNivel.ObtenerControlPorNivel(1).Foco(100);
                    });
                    // Runs as soon as the level rebuild starts, without waiting for its callback.
                    Pmanager.TotalRegistros();
                });
            });
        }

        #endregion

        private void PaginaBase_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}

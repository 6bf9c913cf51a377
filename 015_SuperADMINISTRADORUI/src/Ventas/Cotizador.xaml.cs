/*
 * Runs a quotation editor page for licences and services. The constructor wires the controls. The
 * quotation being edited is stored as the page layout's DataContext, and `Pmanager` loads and
 * saves it. When a quotation is found, the company, branch and prospect combos reload in a chain.
 * After that, the Base64-encoded payment terms and signature are decoded, and the page either
 * recalculates the existing lines or downloads default options to build the first line.
 * `MostrarOcultarPopupCantidad` shows or hides the quantity popup and also recomputes every total,
 * the implementation time and the service costs from the first line. Saving validates the
 * quotation and Base64-encodes its HTML texts, and printing posts the encoded quotation before
 * opening the report viewer.
 */
#pragma warning disable 1591

namespace SuperADMINISTRADOR.UI.Ventas
{
	using System;
	using System.Linq;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Controls.Primitives;
	using System.Windows.Ink;
	using System.Windows.Input;
	using System.Windows.Media.Animation;
	using System.Windows.Resources;
	using VelleLio.Silverlight.Base;
	using VelleLio.Silverlight.Controls;


	public partial class Cotizador : VelleLio.Silverlight.Controls.PaginaBase
	{
		#region Variables
		/// <summary>
		/// Set once the first Loaded event has run, so the toolbar hooks and status items are added
		/// only one time.
		/// </summary>
		bool _loaded;
		int _versionSA;
	    /// <summary>
	    /// Licence discount percentage typed by the user; `MostrarOcultarPopupCantidad` applies it
	    /// to the final total when it is above zero.
	    /// </summary>
	    int _porcentajeDescuentoLicencia;
	    /// <summary>
	    /// Last article returned by a lookup, kept so `AsignarArticulo` can fill the article box or
	    /// warn when nothing was found.
	    /// </summary>
	    SuperADMINISTRADOR.UI.Core.ArticuloServicio _articuloTemp;
	    /// <summary>
	    /// Main shell of the application; it gives the connection's company and branch ids, user
	    /// permissions and screen navigation.
	    /// </summary>
	    SuperADMINISTRADOR.UI.Home.Principal _principal;
		#endregion

		#region Constructores
		/// <summary>
		/// Constructor page
		/// </summary>
		public Cotizador(SuperADMINISTRADOR.UI.Home.Principal principal)
		{
			// Named controls exist only after `InitializeComponent`, and `InicializarAP` needs
			// them, so this call must come first.
			InitializeComponent();
		    _loaded = false;
		    _principal = principal;
		    // The persistence manager is configured before any handler can trigger a search or a
		    // save.
		    InicializarAP();
            _porcentajeDescuentoLicencia = 0;

            this.Loaded += new RoutedEventHandler(Cotizador_Loaded);

            // The hyperlink beside the customer box opens the customers screen in the shell.
            this.txtCliente.Hipervinculo_onClick += (s, a) =>
		    {
                this.Principal.AbrirPantalla("Clientes/Deudores");
		    };

            // Key-down is only marked handled; this box does nothing on key-down beyond that.
            this.txtCliente.CajaTexto_KeyDown += (s, a) =>
		    {
                a.Handled = true;
		    };

            this.txtCliente.CajaTexto_KeyDown += (s, a) =>
		    {

		    };

            this.cboEmpresas.Hipervinculo_onClick += (s, a) => { this.Principal.AbrirPantalla("Empresas"); }; 

            // A new company reloads the branch combo, filtered to that company and to branches
            // that have no catalog codes. Focus moves to the branch combo once the list is in.
            this.cboEmpresas.ElementoSeleccionado += (s, a) =>
		    {
				string filtro = "entidad.Empresa.Id=" + cboEmpresas.SelectedId.ToString() + " and entidad.CodigoCatalogoEmpresa = null and entidad.CodigoCatalogoSucursal = null";
                cboSucursales.Recargar(filtro, (ss,aa) => cboSucursales.Foco(100));
            };
            this.cboSucursales.Hipervinculo_onClick += (s, a) => { this.Principal.AbrirPantalla("Sucursales"); };

            this.cboSucursales.ElementoSeleccionado += (s, a) =>
		    {

		    };

            // The prospect combo starts filtered to the company and branch of the current
            // connection.
            this.cboProspecto.FiltroHQL = string.Format("Empresa.Id = {0} and entidad.Sucursal.Id = {1}", _principal.DatosConexion.idEmpresa, _principal.DatosConexion.idSucursal);
            this.cboProspecto.Hipervinculo_onClick += (s, a) =>
            {
                // The prospect popup gets the selected company and branch; on close, the combo
                // reloads with the same pair so a newly created prospect can be chosen.
                SuperADMINISTRADOR.UI.CRM.PopupProspectos popup = new CRM.PopupProspectos(this.cboEmpresas.SelectedId, this.cboSucursales.SelectedId);
                popup.CerrarPopup += (ss, aa) =>cboProspecto.Recargar(string.Format("Empresa.Id = {0} and entidad.Sucursal.Id = {1}", cboEmpresas.SelectedId, cboSucursales.SelectedId), (sss,aaa) =>cboProspecto.Foco());
                popup.Show();
            };
            this.cboProspecto.ElementoSeleccionado += (s, a) =>
                {
                    // Only a positive id replaces the quotation's prospect, so clearing the combo
                    // keeps the previous prospect.
                    if (this.cboProspecto.SelectedId > 0)
                    {
                        this.CotizacionActual.Prospecto = new SuperADMINISTRADOR.UI.Core.Prospecto() { Id = this.cboProspecto.SelectedId, Nombre = this.cboProspecto.SelectedItem.Nombre };
                    }
                };

		    // The press is handled so it does not bubble to parent elements; the button acts on
		    // release.
		    this.btnAgregar.MouseLeftButtonDown += (s, a) =>
		    {
		        a.Handled = true;
		    };

		    this.btnAgregar.MouseLeftButtonUp += (s, a) =>
		    {
		        MostrarOcultarPopupCantidad(true);
		    };

            this.btnCerrar.MouseLeftButtonDown += (s, a) =>
                {
                    a.Handled = true;
                };


            this.btnCerrar.MouseLeftButtonUp += (s, a) =>
                {
                    MostrarOcultarPopupCantidad(false);
                };

            // Lets the user drag the quantity popup, kept inside its parent's bounds.
            System.Windows.Interactivity.Behavior comportamientoArrastre =
            new Microsoft.Expression.Interactivity.Layout.MouseDragElementBehavior { ConstrainToParentBounds = true };
            comportamientoArrastre.Attach(PopupCantidad);

            this.txtArticulo.CajaTexto_KeyDown += (s, a) =>
		    {
		        a.Handled = true;
		    };

            this.txtArticulo.CajaTexto_KeyUp += (s, a) =>
            {
                // F2 opens a generic article search scoped by a pipe-separated parameter string
                // that starts with the quotation's company and branch ids. A picked article is
                // stored and applied, and closing the search returns focus to the article box.
                if (a.Key == Key.F2)
                {
                    SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.BusquedaGenericaSQL((ss, aa) => 
                        {
                            ArticuloTemp = (SuperADMINISTRADOR.UI.Core.ArticuloServicio)ss;
                            AsignarArticulo();
                        },
                        (ss, aa) => txtArticulo.Foco(1), this.CotizacionActual.Empresa.Id + "|" + this.CotizacionActual.Sucursal.Id + "|0|" + "true");
                }

                // Enter looks the typed key up for the quotation's company and branch. The busy
                // indicator stays on until the callback, which passes the result (possibly null)
                // to `AsignarArticulo`.
                if (a.Key == Key.Enter)
                {
                    this.txtArticulo.CancelarNavegacion = true;
                    this.busy_cotizador.IsBusy = true;
                    int idEmpresa = this.CotizacionActual.Empresa.Id;
                    int idSucursal = this.CotizacionActual.Sucursal.Id;
                    string txtBuscar = this.txtArticulo.Text;
                    SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerPorClave(idEmpresa, idSucursal, txtBuscar, (ss, aa) =>
                    {
                        this.busy_cotizador.IsBusy = false;
                        ArticuloTemp = (SuperADMINISTRADOR.UI.Core.ArticuloServicio)ss;
                        AsignarArticulo();
                    });
                }
            };

            this.txtCantidad.CajaTexto_KeyDown += (s, a) =>
		    {
		        a.Handled = true;
		    };

            this.txtCantidad.CajaTexto_KeyUp += (s, a) =>
		    {
		        
		    };

            this.txtUsuarios.CajaTexto_KeyDown += (s, a) =>
            {
                a.Handled = true;
            };

            // A user count that parses becomes the first line's quantity, and closing the popup
            // recomputes totals. Text that does not parse changes nothing.
            this.txtUsuarios.CajaTexto_KeyUp += (s, a) =>
            {
                int cantidadUsuario = 1;
                if (int.TryParse(s.ToString(), out cantidadUsuario))
                {
                    this.CotizacionActual.Detalle.First().Cantidad = cantidadUsuario;
                    MostrarOcultarPopupCantidad(false);
                }
            };

            this.txtDescuentoLicencia.CajaTexto_KeyDown += (s, a) =>
            {
                a.Handled = true;
            };

            // `TryParse` writes 0 on failure, so non-numeric input clears the discount; the
            // recompute runs in either case.
            this.txtDescuentoLicencia.CajaTexto_KeyUp += (s, a) =>
            {
                this._porcentajeDescuentoLicencia = 0;
                int.TryParse(s.ToString(), out this._porcentajeDescuentoLicencia);
                MostrarOcultarPopupCantidad(false);
            };

            this.lblCondicionesComerciales.Hipervinculo_onClick += (ss, aa) =>
		    {
		        // Opens the HTML comment editor on the current payment terms. On close, the
		        // toolbar is marked modified only when the text really changed, and the editor's
		        // HTML is then stored either way.
		        SuperADMINISTRADOR.UI.Catalagos.ctrlComentarioGlobal.Mostrar(this.CotizacionActual.FormasPago, false, (s, a) =>
		            {
		                SuperADMINISTRADOR.UI.Catalagos.ctrlComentarioGlobal td = (SuperADMINISTRADOR.UI.Catalagos.ctrlComentarioGlobal)s;
		                if (this.CotizacionActual.FormasPago != td.Html)
		                {
		                    this.PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
		                }
		                this.CotizacionActual.FormasPago = td.Html;
                    }, "Captura de Condiciones Comerciales");
            };

		    this.lblFirma.Hipervinculo_onClick += (ss, aa) =>
		    {
		        // Same edit flow as the payment terms, applied to the closing signature text.
		        SuperADMINISTRADOR.UI.Catalagos.ctrlComentarioGlobal.Mostrar(this.CotizacionActual.Firma, false, (s, a) =>
		            {
		                SuperADMINISTRADOR.UI.Catalagos.ctrlComentarioGlobal td = (SuperADMINISTRADOR.UI.Catalagos.ctrlComentarioGlobal)s;
		                if (this.CotizacionActual.Firma != td.Html)
		                {
		                    this.PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
		                }
		                this.CotizacionActual.Firma = td.Html;
                    }, "Captura de Firma al Final de la Cotización");
            };

		    this.btnAgregarCosto.MouseLeftButtonDown += (s, a) =>
		    {
		      a.Handled = true;  
		    };

            this.btnAgregarCosto.MouseLeftButtonUp += (s, a) =>
            {
                // A manual cost line takes its label from the box and its amount from the cost box
                // with thousands commas removed; empty or non-numeric text makes
                // `Convert.ToDecimal` throw. `Orden` is count + 1, so the row order stays 1..n
                // while rows are only appended.
                SuperADMINISTRADOR.UI.Core.CotizacionDetalle detalle = new Core.CotizacionDetalle
                    {
                        Nombre = this.txtEtiquetaCostoImplementacion.Text,
                        Cantidad = 1,
                        Importe = Convert.ToDecimal(this.txtCostoImplementacion.Text.Replace(",", "")),
                        Orden = this.CotizacionActual.Detalle.Count + 1
                    };
                    this.CotizacionActual.Detalle.Add(detalle);

                // The tree is rebound to the same list so it shows the added row.
                this.TreeCotizacion.ItemsSource = this.CotizacionActual.Detalle;

                MostrarOcultarPopupCantidad(false);
            };

            var attribs = System.Reflection.Assembly.GetExecutingAssembly()
                .GetCustomAttributes(typeof(System.Reflection.AssemblyCopyrightAttribute), true);
            var copyright = (System.Reflection.AssemblyCopyrightAttribute)attribs.Single();
            this._versionSA = Convert.ToInt32(copyright.Copyright);
            this.lblActualizacion.Text = string.Format("Costo Actualización SuperADMINISTRADOR {0}", (_versionSA + 1));

		    this.TreeCotizacion.MouseLeftButtonDown += (s, a) =>
		    {

            };

		    // Releasing the mouse over the tree recomputes totals, which picks up edits made
		    // inside tree rows.
		    this.TreeCotizacion.MouseLeftButtonUp += (s, a) =>
		    {
                MostrarOcultarPopupCantidad(false);
            };

            // The starting quotation takes the connection's company and branch and becomes the
            // DataContext through `CotizacionActual`.
            CotizacionActual = new SuperADMINISTRADOR.UI.Core.Cotizacion()
                {
                    Empresa = new SuperADMINISTRADOR.UI.Core.EmpresaDTO() { Id = principal.DatosConexion.idEmpresa },
                    Sucursal = new SuperADMINISTRADOR.UI.Core.SucursalDTO() { Id = principal.DatosConexion.idSucursal }
                };
		}

        #endregion

        /// <summary>
        /// Loaded can fire again when the page re-enters the visual tree, so the `_loaded` flag
        /// stops handlers from being subscribed twice and status items from being duplicated.
        /// </summary>
        void Cotizador_Loaded(object sender, RoutedEventArgs e)
        {
            if (!this._loaded)
            {
                if (this.PaginaBase != null)
                {
                    this.PaginaBase.btnImprimir_onClick += PaginaBase_btnImprimir_onClick;
                    this.PaginaBase.RequestManager.FormComplete += RequestManager_FormComplete;
                    // Configure is shown here first, then overridden below by the user's
                    // `VerConfiguracion` permission when a shell is present.
                    this.PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Configurar, true);
                    this.PaginaBase.ObtenerBarraBotones().btnConfiguracion_onClick +=Cotizador_btnConfiguracion_onClick;
                }
                if (this.Principal != null)
                {
                    this.PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Configurar,this.Principal.PermisosUsuario.VerConfiguracion);
                    this.PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Imprimir, true);
                    this.PaginaBase.ObtenerBarraBotones().btnImprimir_onClick += new EventHandler(Cotizador_btnImprimir_onClick);
                }

                // Fills the status combo; it runs under the guard, so the four items are added
                // once.
                CargarCombos();

                this._loaded = true;
            }
        }

        #region Propiedades

        /// <summary>
        /// Article found by the last F2 or Enter lookup, or null when the key was not found.
        /// </summary>
        public SuperADMINISTRADOR.UI.Core.ArticuloServicio ArticuloTemp
        {
            get { return this._articuloTemp; }
            set { this._articuloTemp = value; }
        }

        /// <summary>
        /// Stored in the layout root's DataContext, so bindings read it directly and assigning a
        /// new quotation rebinds the whole form.
        /// </summary>
        public SuperADMINISTRADOR.UI.Core.Cotizacion CotizacionActual
        {
            get { return (SuperADMINISTRADOR.UI.Core.Cotizacion)this.LayoutRoot_Fuente.DataContext; }
            set { this.LayoutRoot_Fuente.DataContext = value; }
        }

        public SuperADMINISTRADOR.UI.Home.Principal Principal
        {
            get { return this._principal; }
            set { this._principal = value; }
        }

        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            // Looked up on each access by walking to the nearest `PaginaBase` ancestor, so it is
            // null before the page is placed in a host.
            get { return (VelleLio.Silverlight.Controls.PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this); }
        } 

        #endregion

	    #region Metodos
        /// <summary>
        /// Sets up the persistence manager with the busy indicator, the entity and list types, the
        /// key property "Clave", the names of the focus and key controls, and the handlers for
        /// search results, next key and pre-save.
        /// </summary>
        private void InicializarAP()
        {
            this.Pmanager.Busy = this.busy_cotizador;
            this.Pmanager.TipoEntidad = typeof(SuperADMINISTRADOR.UI.Core.Cotizacion);
            this.Pmanager.TipoEntidadLista = typeof(SuperADMINISTRADOR.UI.Core.ListaCotizacion);
            this.Pmanager.PropiedadClave = "Clave";
            this.Pmanager.ControlFoco = "txtNombre";
            this.Pmanager.ControlClave = "cboClave";
            this.Pmanager.ResultadoObtenerBusquedaGenerica += Pmanager_ResultadoObtenerBusquedaGenerica;
            this.Pmanager.ResultadoClaveSiguiente += (s, a) => this.txtNombre.Foco();
            this.Pmanager.ResultadoBusqueda += Pmanager_ResultadoBusqueda;
            this.Pmanager.AntesGrabarEntidad += Pmanager_AntesGrabarEntidad;
        }

        /// <summary>
        /// Before saving, validation must pass. The current quotation is then handed to the
        /// manager, and its non-empty payment terms and signature are Base64-encoded. The status is
        /// copied from the combo, and only after that does the manager perform the save.
        /// </summary>
        void Pmanager_AntesGrabarEntidad(object sender, EventArgs e)
        {
            this.ValidarForm((s, a) =>
                {
                    this.Pmanager.Entidad = this.CotizacionActual;

                    if (!string.IsNullOrEmpty(((SuperADMINISTRADOR.UI.Core.Cotizacion)this.Pmanager.Entidad).FormasPago))
                    {
                        ((SuperADMINISTRADOR.UI.Core.Cotizacion)this.Pmanager.Entidad).FormasPago = Security.Base64Encode(((SuperADMINISTRADOR.UI.Core.Cotizacion)this.Pmanager.Entidad).FormasPago);
                    }
                    if (!string.IsNullOrEmpty(((SuperADMINISTRADOR.UI.Core.Cotizacion)this.Pmanager.Entidad).Firma))
                    {
                        ((SuperADMINISTRADOR.UI.Core.Cotizacion)this.Pmanager.Entidad).Firma = Security.Base64Encode(((SuperADMINISTRADOR.UI.Core.Cotizacion)this.Pmanager.Entidad).Firma);
                    }

                    ((SuperADMINISTRADOR.UI.Core.Cotizacion)this.Pmanager.Entidad).Status = this.cboEstado.SelectedId;

                    string s1 = JsonManager.ConvertObjectToJSON(LayoutRoot_Fuente.DataContext);

                    this.Pmanager.EjecutarGrabar();
                });
        }

        /// <summary>
        /// The only check is that at least one line exists; on failure an alert is shown and the
        /// callback is not called.
        /// </summary>
        private void ValidarForm(EventHandler _callback)
        {
            bool flag = true;
            if (CotizacionActual.Detalle.Count == 0)
            {
                flag = false;
                CajaAlerta.Mostrar("Debe Indicar al menos un Artículo a cotizar.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.OK);
            }

            if (flag && _callback != null)
                _callback(true, new EventArgs());
        }

        /// <summary>
        /// Handles a loaded or new quotation. Company and branch ids come from the entity when it
        /// already exists (Id ≠ 0), otherwise from the combos, falling back to the connection's
        /// ids.
        /// </summary>
        void Pmanager_ResultadoBusqueda(object sender, EventArgs e)
        {
            this.CotizacionActual = (SuperADMINISTRADOR.UI.Core.Cotizacion)this.Pmanager.Entidad;
            this.Pmanager.TotalRegistros();

            int idEmpresa = ((SuperADMINISTRADOR.UI.Core.Cotizacion)Pmanager.Entidad).Id != 0 ? ((SuperADMINISTRADOR.UI.Core.Cotizacion)Pmanager.Entidad).Empresa.Id : this.cboEmpresas.SelectedId;
            int idSucursal = ((SuperADMINISTRADOR.UI.Core.Cotizacion)Pmanager.Entidad).Id != 0 ? ((SuperADMINISTRADOR.UI.Core.Cotizacion)Pmanager.Entidad).Sucursal.Id : this.cboSucursales.SelectedId;

            // A new quotation (Id 0) gets fresh company, branch and empty prospect references, and
            // its discount is reset.
            if (((SuperADMINISTRADOR.UI.Core.Cotizacion)Pmanager.Entidad).Id == 0)
            {
                idEmpresa = idEmpresa == 0 ? _principal.DatosConexion.idEmpresa : idEmpresa;
                idSucursal = idSucursal == 0 ? _principal.DatosConexion.idSucursal : idSucursal;

                ((SuperADMINISTRADOR.UI.Core.Cotizacion)Pmanager.Entidad).Empresa = new SuperADMINISTRADOR.UI.Core.EmpresaDTO() { Id = idEmpresa };
                ((SuperADMINISTRADOR.UI.Core.Cotizacion)Pmanager.Entidad).Sucursal = new SuperADMINISTRADOR.UI.Core.SucursalDTO() { Id = idSucursal };
                ((SuperADMINISTRADOR.UI.Core.Cotizacion)Pmanager.Entidad).Prospecto = new SuperADMINISTRADOR.UI.Core.Prospecto();


                // A proposed key of "0" is turned into "1".
                if (this.cboClave.Text == "0")
                {
                    this.cboClave.Text = "1";
                }

                this._porcentajeDescuentoLicencia = 0;
            }

            // Any id still at 0 is taken from the entity as a last fallback.
            idEmpresa = idEmpresa == 0 ? ((SuperADMINISTRADOR.UI.Core.Cotizacion)Pmanager.Entidad).Empresa.Id : idEmpresa;
            idSucursal = idSucursal == 0 ? ((SuperADMINISTRADOR.UI.Core.Cotizacion)Pmanager.Entidad).Sucursal.Id : idSucursal;

            // Without a positive company and branch, the combos and the form are left as they are.
            if (idEmpresa > 0 && idSucursal > 0)
            {
                this.cboEmpresas.SelectedId = idEmpresa;
                string filtro = "entidad.Empresa.Id=" + cboEmpresas.SelectedId.ToString() + " and entidad.CodigoCatalogoEmpresa = null and entidad.CodigoCatalogoSucursal = null";
                // The steps are nested on purpose: the branch can be selected only after the
                // branch list reloads, and the prospect list needs both ids. Only then is the form
                // filled from the quotation.
                cboSucursales.Recargar(filtro, (s, a) =>
                {
                    this.cboSucursales.SelectedId = idSucursal;
                    string f = string.Format("Empresa.Id = {0} and entidad.Sucursal.Id = {1}", idEmpresa, idSucursal);

                    this.cboProspecto.Recargar(f, (ss, aa) =>
                    {
                        this.cboProspecto.SelectedId = this.CotizacionActual.Prospecto.Id;

                        // Texts are stored Base64-encoded, so they are decoded here for the HTML
                        // editors.
                        if (!string.IsNullOrEmpty(this.CotizacionActual.FormasPago))
                        {
                            this.CotizacionActual.FormasPago = Security.Base64Decode(this.CotizacionActual.FormasPago);
                        }
                        if (!string.IsNullOrEmpty(this.CotizacionActual.Firma))
                        {
                            this.CotizacionActual.Firma = Security.Base64Decode(this.CotizacionActual.Firma);
                        }
                        this.txtCliente.Text = "";
                        this.lblCliente.Text = "";
                        this.txtArticulo.Text = "";
                        this.TreeCotizacion.ItemsSource = ((SuperADMINISTRADOR.UI.Core.Cotizacion)Pmanager.Entidad).Detalle;
                        this.cboEstado.SelectedId = this.CotizacionActual.Status;
                        if (this.CotizacionActual.Id > 0)
                        {
                            this.AsignarCliente();
                        }

                        // A quotation that already has lines only needs its totals recomputed; an
                        // empty one gets default lines from the server.
                        if (this.CotizacionActual.Detalle.Count > 0)
                        {
                            MostrarOcultarPopupCantidad(false);
                        }
                        else
                        {
                            this.ObtenerConfiguracion();
                        }
                    });
                });
            }
        }

        /// <summary>
        /// Downloads the default quotation options. From them it builds one line named
        /// "SuperADMINISTRADOR" plus the version, with quantity 1 and `Orden` 1. The line gets the
        /// optional default article and one sub-module entry per option detail, keyed 1, 2, 3 and
        /// so on.
        /// </summary>
        private void ObtenerConfiguracion()
        {
            VelleLio.Silverlight.Base.AjaxRequest ajax = new VelleLio.Silverlight.Base.AjaxRequest();
            ajax.Uri = "Ventas/ObtenerCotizadorOtrasOpciones";
            ajax.AjaxResponse += (s, a) =>
                {
                    SuperADMINISTRADOR.UI.Core.CotizadorOtrasOpciones datos = (SuperADMINISTRADOR.UI.Core.CotizadorOtrasOpciones)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.CotizadorOtrasOpciones), a.Result);

                    if (!string.IsNullOrEmpty(datos.FormasPago))
                    {
                        datos.FormasPago = Security.Base64Decode(datos.FormasPago);
                    }

                    if (!string.IsNullOrEmpty(datos.Firma))
                    {
                        datos.Firma = Security.Base64Decode(datos.Firma);
                    }

                    SuperADMINISTRADOR.UI.Core.CotizacionDetalle detalle = new SuperADMINISTRADOR.UI.Core.CotizacionDetalle()
                    {
                        Nombre = "SuperADMINISTRADOR " + this._versionSA.ToString(),
                        Cantidad = 1,
                        Orden = 1
                    };

                    if (datos.Articulo != null)
                        detalle.Articulo = new Core.ArticuloServicio() { Id = datos.Articulo.Id, Clave = datos.Articulo.Clave, Nombre = datos.Articulo.Nombre };


                    int clave = 1;
                    foreach (SuperADMINISTRADOR.UI.Core.CotizadorOtrasOpcionesDetalle item in datos.Detalle)
                    {
                        detalle.Detalle.Add(new Core.CotizacionArticuloDetalle() { Clave = clave, NombreModulo = item.SubModuloNombre, Moneda = item.Moneda, Precio = item.Importe });
                        clave++;
                    }
                    this.CotizacionActual.FormasPago = datos.FormasPago;
                    this.CotizacionActual.Firma = datos.Firma;

                    // The lines are replaced by a new list rather than appended to, so the default
                    // line is always the only line and sits at index 0, which the total
                    // calculation reads.
                    this.CotizacionActual.Detalle = new Core.ListaCotizacionDetalle();
                    this.CotizacionActual.Detalle.Add(detalle);

                    this.TreeCotizacion.ItemsSource = this.CotizacionActual.Detalle;
                    MostrarOcultarPopupCantidad(false);
                };

            // No busy indicator is passed for this request.
            ajax.Request((BusyIndicator)null, this.RequestManager);
        }

        void Pmanager_ResultadoObtenerBusquedaGenerica(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fills in the company and branch names and the line totals before printing. The first
        /// line takes the discounted total shown on screen, and every other line's total equals its
        /// amount. The quotation is then sent as Base64-encoded JSON, and the report viewer opens
        /// once the server replies.
        /// </summary>
        private void Cotizador_btnImprimir_onClick(object sender, EventArgs e)
        {
            this.CotizacionActual.Empresa.Nombre = this.cboEmpresas.SelectedItem.Nombre;
            this.CotizacionActual.Sucursal.Nombre = this.cboSucursales.SelectedItem.Nombre;

            // `txtTotal` holds text formatted with thousands separators by
            // `MostrarOcultarPopupCantidad`.
            this.CotizacionActual.Detalle.First().Total = Convert.ToDecimal(this.txtTotal.Text);
            for (int a = 1; a < this.CotizacionActual.Detalle.Count; a++)
            {
                this.CotizacionActual.Detalle[a].Total = this.CotizacionActual.Detalle[a].Importe;
            }

            this.CotizacionActual.TiempoImplantacion = txtTiempoImplantacion.Text;

            VelleLio.Silverlight.Base.AjaxRequest ajax = new VelleLio.Silverlight.Base.AjaxRequest();
            ajax.Params = new System.Collections.Generic.Dictionary<string, object> { { "obj", Security.Base64Encode(JsonManager.ConvertObjectToJSON(this.CotizacionActual)) } };
            ajax.Uri = "Ventas/GuardarParametrosCotizacion";
            ajax.AjaxResponse += (s, a) =>
            {
                Tools.AbrirVisualizadorReporte(true);
            };
            ajax.Request();
        }

        /// <summary>
        /// The base page's print button opens a separate print popup instead of the toolbar print
        /// flow.
        /// </summary>
        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            CotizadorPopupImpresion cotizadorPopup = new CotizadorPopupImpresion();
            cotizadorPopup.Show();
        }

        /// <summary>
        /// The status ids 1 to 4 are the values copied into the quotation's `Status` when saving.
        /// </summary>
        private void CargarCombos()
        {
            this.AgregarItemCombo(this.cboEstado, 1, "Iniciada");
            this.AgregarItemCombo(this.cboEstado, 2, "Revisión");
            this.AgregarItemCombo(this.cboEstado, 3, "Rechazada");
            this.AgregarItemCombo(this.cboEstado, 4, "Aceptada");
        }

        /// <summary>
        /// Creates the combo's list the first time it is used, then appends; it does not check for
        /// duplicate ids.
        /// </summary>
        private void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {
            if (cbo.ItemsSource == null)
            {
                cbo.ItemsSource = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            }

            ((VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica)cbo.ItemsSource).Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica()
                {
                    Id = id,
                    Clave = id.ToString(),
                    Nombre = nombre,
                    ClaveNombre = nombre
                });
        }

        private void Cotizador_btnConfiguracion_onClick(object sender, EventArgs e)
        {
            CotizadorOtrasOpciones otrasOpciones = new CotizadorOtrasOpciones();
            otrasOpciones.Show();
        }

        /// <summary>
        /// A found article puts its key in the article box and opens the quantity popup. A null
        /// result shows an alert, and focus returns to the article box once the alert is dismissed.
        /// </summary>
        private void AsignarArticulo()
        {
            if (this.ArticuloTemp != null)
            {
                this.txtArticulo.Text = this.ArticuloTemp.Clave;
                MostrarOcultarPopupCantidad(true);
            }
            else
            {
                CajaAlerta.Mostrar("No existe el Artículo indicado.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.OK, (s, a) => txtArticulo.Foco());
            }
        }

        private void AsignarCliente(EventHandler _callback = null)
        {

        }

        /// <summary>
        /// Shows or hides the popup, then recomputes everything from the first line. The first line
        /// must exist and have at least one sub-module entry, because both are indexed directly.
        /// </summary>
        private void MostrarOcultarPopupCantidad(bool mostrar)
        {
            this.PopupCantidad.Visibility = mostrar ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            if (mostrar)
                this.txtCantidad.Foco();
            else
            {
                this.txtArticulo.Text = "";
                this.txtCantidad.Text = "";
            }


            decimal descuento = 0;
            // Quantity is the user count. One user pays the amount, and each extra user adds 50%.
            // For example, an amount of 1000 with 3 users gives a total of 1000 + 1000 × 0.5 × 2 =
            // 2000; a quantity of 0 leaves the total unchanged.
            if (this.CotizacionActual.Detalle[0].Cantidad == 1)
            {
                this.CotizacionActual.Detalle[0].Total = this.CotizacionActual.Detalle[0].Importe;
            }
            else if (this.CotizacionActual.Detalle[0].Cantidad > 1)
            {
                this.CotizacionActual.Detalle[0].Total = this.CotizacionActual.Detalle[0].Importe + ( this.CotizacionActual.Detalle[0].Importe * Convert.ToDecimal("0.50") * (this.CotizacionActual.Detalle[0].Cantidad - 1));
            }

            // A selected first sub-module takes 150 off the licence total.
            if (this.CotizacionActual.Detalle[0] != null && this.CotizacionActual.Detalle[0].Detalle[0] != null && this.CotizacionActual.Detalle[0].Detalle[0].Seleccionado)
            {
                descuento += 150;
            }


            decimal desc = this.CotizacionActual.Detalle[0].Total - descuento;

            var totalLicencia = this.CotizacionActual.Detalle[0].Total;

            var baseDesarrollo = 50;
            var horaCapacitacion = 15;

            int totalEnDias = 8;

            decimal cantidadServicio = totalLicencia;
            decimal diasImplementacion = 0;
            string tiempoImplementacion = "";

            // Implementation days are built in tiers from the licence total. The first 5000 gives
            // up to 10 days (value/500, at least 1), the next 5000 adds up to 5 (value/1000), and
            // the next 40000 adds up to 26 (value/1500). The next 50000 adds up to 25
            // (value/2000), the next 400000 adds up to 100 (value/4000), and the rest adds
            // value/6000.
            if (cantidadServicio > 5000)
            {
                diasImplementacion = 10;
                cantidadServicio = cantidadServicio - 5000;
            }
            else
            {
                diasImplementacion = cantidadServicio / 500;
                cantidadServicio = 0;

                if (diasImplementacion < 1)
                    diasImplementacion = 1;
            }

            // Worked example for a total of 12000: the first tier gives 10 days with 7000 left,
            // this tier adds 5 with 2000 left, and the next adds 2000/1500 ≈ 1.33. That makes
            // about 16.33 days.
            if (cantidadServicio > 5000)
            {
                diasImplementacion = diasImplementacion + 5;
                cantidadServicio = cantidadServicio - 5000;
            }
            else
            {
                diasImplementacion = diasImplementacion + (cantidadServicio / 1000);
                cantidadServicio = 0;
            }

            if (cantidadServicio > 40000)
            {
                diasImplementacion = diasImplementacion + 26;
                cantidadServicio = cantidadServicio - 40000;
            }
            else
            {
                diasImplementacion = diasImplementacion + (cantidadServicio / 1500);
                cantidadServicio = 0;
            }

            if (cantidadServicio > 50000)
            {
                diasImplementacion = diasImplementacion + 25;
                cantidadServicio = cantidadServicio - 50000;
            }
            else
            {
                diasImplementacion = diasImplementacion + (cantidadServicio / 2000);
                cantidadServicio = 0;
            }

            if (cantidadServicio > 400000)
            {
                diasImplementacion = diasImplementacion + 100;
                cantidadServicio = cantidadServicio - 400000;
            }
            else
            {
                diasImplementacion = diasImplementacion + (cantidadServicio / 4000);
                cantidadServicio = 0;
            }

            if (cantidadServicio > 0)
            {
                diasImplementacion = diasImplementacion + (cantidadServicio / 6000);
                cantidadServicio = 0;
            }



            // Whole parts are taken by formatting with two decimals and cutting at the '.', which
            // truncates. Under 2 days reads "1 Día", and 2 to under 5 days reads "N Días"; for
            // example, 2.4 days becomes "2 Días".
            if (diasImplementacion < 5)
            {
                if (diasImplementacion < 2)
                {
                    tiempoImplementacion = string.Format("1 Día");
                }
                else
                {
                    tiempoImplementacion = string.Format("{0} Días", Convert.ToInt32(diasImplementacion.ToString("##0.00").Split(new char[] { '.' })[0]));
                }
            }
            else
            {
                // Five working days make a week. For 16.33 days, the weeks are 3.27, truncated to
                // 3, which gives "3 Semanas"; 16 − 15 leaves 1, so the text becomes "3 Semanas y 1
                // Días".
                decimal semanaImplementacion = diasImplementacion/ 5;
                int semanaImplementacionEntero = Convert.ToInt32(semanaImplementacion.ToString("###0.00").Split(new char[] { '.' })[0]);
                if (semanaImplementacionEntero < 4)
                {
                    if (semanaImplementacionEntero < 2)
                    {
                        tiempoImplementacion = string.Format("1 Semana");
                    }
                    else
                    {
                        tiempoImplementacion = string.Format("{0} Semanas", semanaImplementacionEntero);
                    }

                    var diasImplementacionDecimal = Convert.ToInt32(diasImplementacion.ToString("###0.00").Split(new char[] { '.' })[0]);
                    var diasImplementacionDecimalResultado = (diasImplementacionDecimal - (semanaImplementacionEntero * 5));
                    if (diasImplementacionDecimalResultado > 0)
                    {
                        tiempoImplementacion += string.Format(" y {0} Días", diasImplementacionDecimalResultado);
                    }
                }
                else
                {
                    // From 4 weeks up, months come from integer division by 4 and any weeks left
                    // over are appended. For example, 100 days are 20 weeks, which give "5 Meses".
                    int mesImplementacion = semanaImplementacionEntero / 4;
                    int mesImplementacionEntero = Convert.ToInt32(mesImplementacion.ToString("###0.00").Split(new char[] { '.' })[0]);
                    if (mesImplementacionEntero < 12)
                    {
                        if (mesImplementacionEntero < 2)
                        {
                            tiempoImplementacion = string.Format("1 Mes");
                        }
                        else
                        {
                            tiempoImplementacion = string.Format("{0} Meses", mesImplementacionEntero);
                        }

                        var semanaImplementacionDecimal = semanaImplementacionEntero - (mesImplementacionEntero * 4);
                        if (semanaImplementacionDecimal > 0)
                        {
                            tiempoImplementacion += string.Format(" y {0} Semanas", semanaImplementacionDecimal);
                        }
                    }
                    else
                    {
                        // From 12 months up, years come from integer division by 12 and any months
                        // left over are appended.
                        var anioImplementacion = Convert.ToInt32((mesImplementacionEntero / 12).ToString("###0.00").Split(new char[] { '.' })[0]);
                        if (anioImplementacion < 2)
                        {
                            tiempoImplementacion = string.Format("1 Año");
                        }
                        else
                        {
                            tiempoImplementacion = string.Format("{0} Años", anioImplementacion);
                        }

                        var mesesImplementacionDecimal = mesImplementacionEntero - (anioImplementacion * 12);
                        if (mesesImplementacionDecimal > 0)
                        {
                            tiempoImplementacion += string.Format(" y {0} Meses", mesesImplementacionDecimal);
                        }
                    }
                }
            }

            this.CotizacionActual.TiempoImplantacion = tiempoImplementacion;

            // 8 is multiplied by the implementation days. For 16.33 days this gives about 130.67,
            // which feeds both cost figures below.
            var costosImplementacion = diasImplementacion * totalEnDias;


            var porcentajeActualizacion = totalLicencia * Convert.ToDecimal("0.20");

            var capacitacion = (baseDesarrollo * Convert.ToDecimal("0.20"));

            // The update cost is 20% of the licence total plus the day figure times (15 + 20% of
            // 50). For a total of 12000 that is 2400 + 130.67 × 25 ≈ 5666.67.
            var sobranImplementacion = (porcentajeActualizacion + ((costosImplementacion) * (horaCapacitacion + (capacitacion))));

            this.txtActualizacion.Text = sobranImplementacion.ToString("#,##0.00");
            this.txtSubTotal.Text = this.CotizacionActual.Detalle[0].ImporteRender;
            this.txtUsuarios.Text = this.CotizacionActual.Detalle[0].Cantidad.ToString();
            this.txtTiempoImplantacion.Text = this.CotizacionActual.TiempoImplantacion;
            ToolTipService.SetToolTip(this.txtTiempoImplantacion, "Total de días: " + diasImplementacion.ToString());

            // The implementation cost is the day figure times (50 + 15); for the example, about
            // 130.67 × 65 ≈ 8493.33.
            this.txtCostoImplementacion.Text = (costosImplementacion * (baseDesarrollo + horaCapacitacion)).ToString("#,##0.00");


            // The percentage applies after the 150 deduction. For example, 10% on 2000 − 150 gives
            // 1850 × 0.9 = 1665.
            if (this._porcentajeDescuentoLicencia > 0)
            {
                desc = desc * Convert.ToDecimal((Convert.ToDecimal("100") - Convert.ToDecimal(this._porcentajeDescuentoLicencia.ToString()))/ 100);
            }

            this.txtTotal.Text = desc.ToString("#,##0.00");
        }

        /// <summary>
        /// When the request manager reports the form complete, the quotation is fetched again
        /// through the persistence manager.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            this.ObtenerUltimaEntidad();
        }

        private void ObtenerUltimaEntidad()
        {
            // Asks for the entity by indicated key with key 0 and an empty text, using an empty
            // completion callback.
            this.Pmanager.ObtenerEntidad(enumTipoBusquedaEntidad.ClaveIndicada, 0, string.Empty, busy_cotizador, (s, a) => { });
        }

        /// <summary>
        /// A module checkbox change recomputes the totals and marks the toolbar as modified.
        /// </summary>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            this.MostrarOcultarPopupCantidad(false);
            this.PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
        }

        #endregion

        /// <summary>
        /// The press is consumed so that only the release handler acts on the row label.
        /// </summary>
        private void TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        private void TextBlock_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            TextBlock tb = (TextBlock)sender;
            // A row's `Orden` is read from the first child of the row's `StackPanel`, which must
            // be a `TextBlock` holding an integer.
            int _orden = Convert.ToInt32(((TextBlock)((StackPanel)tb.Parent).Children[0]).Text);
            CotizadorModuloDetalle cotizardorModuloDetalle = new CotizadorModuloDetalle(_orden, 1);
            cotizardorModuloDetalle.Show();
        }

        private void Image_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        private void Image_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Image img = (Image)sender;
            // Same row-template rule: the order number comes from the first child of the parent
            // panel.
            int _orden = Convert.ToInt32(((TextBlock)((StackPanel)img.Parent).Children[0]).Text);

            if (_orden == 1)
            {
                CajaAlerta.Mostrar("No se Puede Eliminar este Artículo", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.OK);
                return;
            }

            string mensaje = "¿Desea Eliminar este Artículo?";
            VelleLio.Silverlight.Controls.enumTipoAlerta tipo = enumTipoAlerta.Alerta;
            VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones secuencia = VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.SI_NO;
            CajaAlerta.Mostrar(mensaje, tipo, secuencia,
                (s, a) =>
                {
                    if ((enumTipoBotonAlerta)s == enumTipoBotonAlerta.Si)
                    {
                        // Removes by position `_orden − 1`, so it relies on each row's `Orden`
                        // matching its place in the list.
                        this.CotizacionActual.Detalle.Remove(this.CotizacionActual.Detalle[_orden - 1]);
                        this.TreeCotizacion.ItemsSource = this.CotizacionActual.Detalle;
                        this.PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                    }


                });
        }

        private void TreeCotizacion_GotFocus(object sender, RoutedEventArgs e)
        {
        }

        private void TreeCotizacion_LostFocus(object sender, RoutedEventArgs e)
        {
        }

        private void TreeCotizacion_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void TreeCotizacion_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Runs when an amount box in a tree row loses focus. The text, with commas stripped, must
        /// parse as a decimal or `Convert.ToDecimal` throws.
        /// </summary>
        private void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox txt = (TextBox) sender;
            decimal val = Convert.ToDecimal(txt.Text.Replace(",", ""));

            int ord = Convert.ToInt32(((TextBlock)((StackPanel)txt.Parent).Children[0]).Text);


            // Only rows after the first accept a typed amount; the licence row's amount is left
            // untouched.
            if (ord > 1)
            {
                this.CotizacionActual.Detalle.Where(f => f.Orden == ord).ToList()[0].Importe = val;
            }

            //Volver a formatear el txt
            txt.Text = this.CotizacionActual.Detalle.Where(f => f.Orden == ord).ToList()[0].ImporteRender;
        }
    }
}
#pragma warning restore 1591

/*
 * Edits a volume price list: the ctrlAP search and save control loads the entity, and this page
 * binds it to the form, the detail grid and a tree of companies with their branches. Loaded wires
 * events only once. When the request manager reports the form complete, the entity with key 0 is
 * fetched and the branches are loaded. Before saving, the grid rows and the checked branches are
 * copied into the entity, and the save runs only if both lists have entries. CargarSucursales
 * fetches the companies asynchronously and checks the branches that the current entity already
 * holds.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Catalagos.ControlesTemp;
using SuperADMINISTRADOR.UI.Home;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using System.Collections.Generic;
using System.Linq;

namespace SuperADMINISTRADOR.UI.Compras.ListasPrecios
{
    public partial class ListaPrecioVolumen : VelleLio.Silverlight.Controls.PaginaBase
    {
        /// <summary>
        /// Silverlight can raise Loaded again when the page re-enters the visual tree, so this flag
        /// keeps handlers from being subscribed twice.
        /// </summary>
        bool _cargo = false;

        #region Constructor
        public ListaPrecioVolumen()
        {
            this.InitializeComponent();
            this.Loaded += new RoutedEventHandler(ListaPrecioVolumen_Loaded);
        }

        #endregion

        #region Propiedades
        /// <summary>
        /// Looks up the nearest PaginaBase ancestor on every read instead of caching it, so it
        /// resolves only once the page is in the tree.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get { return (VelleLio.Silverlight.Controls.PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this); }
        }

        private Principal Principal
        {
            // Walks up from this control to the nearest ancestor of type Principal on each read.
            get { return (Principal)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(Principal), this); }
        }

        private VelleLio.Silverlight.Controls.BarraBotones Barra
        {
            get
            {
                // Starts the ancestor search from txtNombre rather than from this page, then asks
                // that page for its button bar.
                VelleLio.Silverlight.Controls.PaginaBase paginab = (VelleLio.Silverlight.Controls.PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase),txtNombre);
                VelleLio.Silverlight.Controls.BarraBotones bb = paginab.ObtenerBarraBotones();
                return bb;
            }
        }
        #endregion

        #region Eventos Forma
        void ListaPrecioVolumen_Loaded(object sender, RoutedEventArgs e)
        {
            if (this._cargo) return;
            this._cargo = true;

            ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);
            // Tells the grid which entity types to create for new rows and for its row list.
            this.gridDetalles.TipoEntidadCaptura = typeof(ListaPrecioVolumenDetalle);
            this.gridDetalles.TipoEntidadCapturaLista = typeof(ListaListaPrecioVolumenDetalle);
            this.gridDetalles.FinEdicionCelda += new EventHandler(gridDetalles_FinEdicionCelda);
            
            InicializarAP();
            PaginaBase.OcultarImprimir();
            PaginaBase.AyudaPagina = "";

            Barra.MostrarBoton(enumTipoBoton.Visualizar, false);
            Barra.MostrarBoton(enumTipoBoton.Eliminar, false);

            // The entity fetch happens in FormComplete rather than here, after the request manager
            // finishes setting up the form.
            this.PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
        }

        void gridDetalles_FinEdicionCelda(object sender, EventArgs e)
        {
            // Here sender is an object array: element 0 is the editor that just closed and element
            // 1 is the index of its column.
            UIElement editor = (UIElement)((object[])sender)[0];
            int indiceColumna = (int)((object[])sender)[1];

            //Nivel
            if (indiceColumna == 0)
            {
                ctrlNivel c = (ctrlNivel)editor;
                ListaPrecioVolumenDetalle d = (ListaPrecioVolumenDetalle)this.gridDetalles.ItemSeleccionado;
                // Builds the display text from the editor text with trailing spaces trimmed, a
                // space, then the item name; text "01  " and name "Tools" give "01 Tools".
                d.Linea = new Linea { Id = c.SelectedItem.Id, LineaImpresion = c.Text.TrimEnd() + " " + c.SelectedItem.Nombre };
            }

            //Lista Precio
            if (indiceColumna == 2)
            {
                ComboText c = (ComboText)editor;
                var i = c.SelectedItem;
                ListaPrecioVolumenDetalle d = (ListaPrecioVolumenDetalle)this.gridDetalles.ItemSeleccionado;
                // Only the Id and Nombre of the chosen price list are copied into the row.
                d.ListaDePrecio = new ListaDePrecio { Id= c.SelectedId, Nombre = i.Nombre };
            }

        }

        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Requests the entity whose Clave property equals 0; the callback reloads the branch
            // tree and focuses the name box once it arrives.
            ctrlAP.ObtenerEntidad(
                enumTipoBusquedaEntidad.PorPropiedad,
                0,
                "Clave",
                busy,
            (s, a) =>
            {
                CargarSucursales();
                this.txtNombre.Foco();
            });

            // The busy flag is cleared and the record count requested right after the fetch is
            // started, not in its callback.
            this.busy.IsBusy = false;
            this.ctrlAP.TotalRegistros();
        }


     
        void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            if (ctrlAP.Entidad != null)
            {
                this.LayoutRoot_Fuente.DataContext = (SuperADMINISTRADOR.UI.Core.ListaPrecioVolumen)ctrlAP.Entidad;
                // Null lists are replaced with empty ones because the grid binds to Detalle and
                // the save check counts both lists.
                if (((SuperADMINISTRADOR.UI.Core.ListaPrecioVolumen)ctrlAP.Entidad).Detalle == null)
                    ((SuperADMINISTRADOR.UI.Core.ListaPrecioVolumen)ctrlAP.Entidad).Detalle = new ListaListaPrecioVolumenDetalle();

                if (((SuperADMINISTRADOR.UI.Core.ListaPrecioVolumen)ctrlAP.Entidad).Sucursales == null)
                    ((SuperADMINISTRADOR.UI.Core.ListaPrecioVolumen)ctrlAP.Entidad).Sucursales = new ListaListaPrecioVolumenSucursalDetalle();

                gridDetalles.FuenteDatos = ((SuperADMINISTRADOR.UI.Core.ListaPrecioVolumen)ctrlAP.Entidad).Detalle;

                this.CargarSucursales();

                // For a new entity (Id 0) whose key box reads "0", the key shown is changed to
                // "1".
                if (((SuperADMINISTRADOR.UI.Core.ListaPrecioVolumen)ctrlAP.Entidad).Id == 0 && cboClave.Text =="0")
                {
                    this.cboClave.Text = "1";
                }

                this.cboClave.SelectedId = ((SuperADMINISTRADOR.UI.Core.ListaPrecioVolumen)ctrlAP.Entidad).Id;
            }

        }

        /// <summary>
        /// Checking a branch in the tree marks the button bar as modified so the page counts it as
        /// an edit.
        /// </summary>
        private void Click_Sucursal(object sender, RoutedEventArgs e) { Barra.ModificarBarra(true); }
        
        /// <summary>
        /// Blocks re-entry while a save is in progress; it is reset when validation fails or after
        /// the save finishes.
        /// </summary>
        bool grabando = false;
        void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            if(grabando)return;
            grabando = true;
            SuperADMINISTRADOR.UI.Core.ListaPrecioVolumen lpr = (SuperADMINISTRADOR.UI.Core.ListaPrecioVolumen)ctrlAP.Entidad;
            // The grid's current rows replace whatever detail list the entity held.
            lpr.Detalle = gridDetalles.ObtenerListaDatos();
            
            ((SuperADMINISTRADOR.UI.Core.ListaPrecioVolumen)ctrlAP.Entidad).Sucursales = new ListaListaPrecioVolumenSucursalDetalle();
            // Reads the tree's ItemsSource, which CargarSucursales sets when its request returns.
            IList<EmpresaDTO> DactMenu = (IList<EmpresaDTO>)trvSucursales.ItemsSource;
            foreach (EmpresaDTO menu in DactMenu)
            {
                if (menu.Sucursales != null)
                {
                    foreach (SucursalDTO sucDTO in menu.Sucursales)
                    {
                        if (sucDTO.EsCheck)
                            ((SuperADMINISTRADOR.UI.Core.ListaPrecioVolumen)ctrlAP.Entidad).Sucursales.Add(new ListaPrecioVolumenSucursalDetalle() { Sucursal =  sucDTO });
                    }
                }
            }


            // Branches are validated before lines; each failure clears grabando so the user can
            // correct the form and save again.
            if (((SuperADMINISTRADOR.UI.Core.ListaPrecioVolumen)ctrlAP.Entidad).Sucursales.Count() == 0)
            {
                grabando = false;
                CajaAlerta.Mostrar(
                    "Debe de indicar las Sucursales a las que aplica.",
                    enumTipoAlerta.Informacion,
                    enumTipoSecuenciaBotones.Aceptar);
            }
            else if (((SuperADMINISTRADOR.UI.Core.ListaPrecioVolumen)ctrlAP.Entidad).Detalle.Count() == 0)
            {
                grabando = false;
                CajaAlerta.Mostrar(
                    "Debe de indicar las líneas a las que aplica la Lista de Precios.",
                    enumTipoAlerta.Informacion,
                    enumTipoSecuenciaBotones.Aceptar);
            }
            else
                ctrlAP.EjecutarGrabar();
        }
        #endregion 

        #region Métodos Privados
        private void InicializarAP()
        {
            ctrlAP.Busy = busy;

            ctrlAP.TipoEntidad = typeof(SuperADMINISTRADOR.UI.Core.ListaPrecioVolumen);
            ctrlAP.TipoEntidadLista = typeof(ListaListaPrecioVolumen);
            // These strings name controls and properties that ctrlAP looks up by name.
            ctrlAP.ControlFoco = "txtNombre";//nombre de la propiedad de texto
            ctrlAP.PropiedadClave = "Clave"; //nombre de la propiedad de clave
            ctrlAP.AntesGrabarEntidad += new EventHandler(ctrlAP_AntesGrabarEntidad);
            // Clears the guard after a save, so the next save attempt is accepted.
            ctrlAP.DespuesGrabarEntidad += (s, a) => { grabando = false; };
            ctrlAP.ControlClave = "cboClave";
            // Sets chkActivo as the control that comes before the grid.
            this.gridDetalles.ControlAnterior = this.chkActivo;
        }

        private void CargarSucursales()
        {
            IList<EmpresaDTO> menuImpresion;
            // The response is handled asynchronously, so the tree is filled only after
            // CargarSucursales has returned.
            AjaxRequest AXL_ObtenerEmpresasSucursal = new AjaxRequest()
            {
                Uri = "Configuracion/ObtenerEmpresasConSucursalesSL",
                AjaxResponse = (ss, aa) =>
                {
                    menuImpresion = (List<EmpresaDTO>)JsonManager.ConvertJsonToObject(typeof(List<EmpresaDTO>), aa.Result);
                    // When the entity has no branch list, the check state is left as it came from
                    // the server.
                    if (((SuperADMINISTRADOR.UI.Core.ListaPrecioVolumen)ctrlAP.Entidad).Sucursales != null)
                    {                            
                        foreach (EmpresaDTO menu in menuImpresion)
                        {
                            if (menu.Sucursales != null)
                            {                                
                                foreach (var sucDTO in menu.Sucursales)
                                {
                                    // A branch is checked when any saved branch of the entity has
                                    // the same Id.
                                    sucDTO.EsCheck = ((SuperADMINISTRADOR.UI.Core.ListaPrecioVolumen)ctrlAP.Entidad).Sucursales.Where(P => P.Sucursal.Id == sucDTO.Id).Count() > 0;
                                }
                            }
                        }
                    }
                    // Assigned after the check flags are set, so the tree shows the saved
                    // selection when it binds.
                    this.trvSucursales.ItemsSource = menuImpresion;
                }
            };
            // Sends the request with no payload; the handler above runs when the response arrives.
            AXL_ObtenerEmpresasSucursal.Request(null, null);
        }
        #endregion

    }
}

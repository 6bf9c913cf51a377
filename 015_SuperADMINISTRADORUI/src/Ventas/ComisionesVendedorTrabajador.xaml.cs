/*
 * Code-behind for a Silverlight page that edits a commission (Comision). It has one grid of detail
 * rows, each for a user or a profile, and one grid of rules with a period and a day range. The
 * constructor hands persistence to ctrlAP. The first Loaded pass with a parent page wires the
 * toolbar, printing and form events. When the form completes, the connection's company is
 * selected, the branch and key combos are reloaded in a callback chain, and ctrlAP is asked for
 * entity 0. ctrlAP_ResultadoBusqueda binds either a fresh commission or a stored one. It keeps
 * ctrlAP.Entidad and LayoutRoot_Fuente.DataContext on the same object. Saving runs through
 * ctrlAP's AntesGrabarEntidad into Grabar, which validates, filters the grid rows, posts JSON and
 * then reloads the saved record by the id the server returns.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Ventas.Comisiones;

namespace SuperADMINISTRADOR.UI.Ventas
{
    /// <summary>
    /// Pagina para configuración de Comisiones sobre venta devengada
    /// </summary>
    public partial class ComisionesVendedorTrabajador : PaginaBase
    {
        #region Constructor

        /// <summary>
        /// Set to true at the end of the first Loaded pass that finds a parent page. Later Loaded
        /// events skip the subscriptions, so no handler is attached twice.
        /// </summary>
        private bool _cargo;

        /// <summary>
        /// Propiedad para obtener la pagina principal de la aplicacion
        /// </summary>
        private Home.Principal PaginaPrincipal
        {
            // Looked up on every access by walking up to a Home.Principal ancestor. Only
            // RequestManager_FormComplete uses it, to read the connection's company and branch
            // ids.
            get { return (Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this); }
        }

        /// <summary>
        /// Propiedad para obtener la pagina contenedora de la página
        /// </summary>
        private PaginaBase PaginaBase
        {
            // This property shares its name with the base type and resolves the enclosing
            // PaginaBase on every access. The Loaded handler checks it for null before wiring
            // anything to it.
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }

        public ComisionesVendedorTrabajador()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it configures ctrlAP and busy_comisiones,
            // which the XAML creates.
            InicializarAP();
            // Asignando las entidades de captura
            gridDetalle.TipoEntidadCaptura = typeof(ComisionDetalle);
            // These types must match the casts used later: ObtenerListaDatos results are read as
            // ListaComisionDetalle and ListaComisionRegla, and their rows as ComisionDetalle and
            // ComisionRegla.
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaComisionDetalle);
            gridReglas.TipoEntidadCaptura = typeof(ComisionRegla);
            gridReglas.TipoEntidadCapturaLista = typeof(ListaComisionRegla);
            // Eventos
            Loaded += ComisionesVendedorTrabajador_Loaded;
            // The company and branch combos cascade. A new company reloads the branch list, then
            // focuses it. A new branch reloads the key list, then focuses it.
            cboEmpresas.ElementoSeleccionado += (s, a) => { cboEmpresa_Cambio((ss, aa) => cboSucursales.Foco()); };
            cboSucursales.ElementoSeleccionado += (s, a) => { cboSucursal_Cambio((ss, aa) => cboClave.Foco()); };
            lblCopiar.Hipervinculo_onClick += lblCopiar_Hipervinculo_onClick;
        }

        private void lblCopiar_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // The popup receives the commission currently bound to the form.
            var ventana = new PopupCopiarComision((Comision)LayoutRoot_Fuente.DataContext);
            ventana.CerroVentana += (a, s) =>
                    {
                        // The popup's close event passes the copied commission's id as its sender.
                        // A null sender means there is nothing to load.
                        if (a != null)
                        {
                            busy_comisiones.IsBusy = true;
                            // The busy indicator stays on until ctrlAP has finished loading the
                            // copy by its id.
                            ctrlAP.BuscarEntidadPorId((int)a, false, (ss, aa) => busy_comisiones.IsBusy = false);
                        }
                    };
            ventana.Show();
        }

        #endregion

        #region Eventos Objetos

        private void ComisionesVendedorTrabajador_Loaded(object sender, RoutedEventArgs e)
        {
            if (PaginaBase != null)
            {
                // Without this guard, every later Loaded event would attach each handler again,
                // and handlers such as the print popup would then run several times.
                if (!_cargo)
                {
                    // Solidificamos información
                    // Grid detalle
                    gridDetalle.FinEdicionCelda += gridDetalle_FinEdicionCelda;
                    gridDetalle.InicioEdicion += gridDetalle_InicioEdicion;
                    // Grid reglas
                    gridReglas.InicioEdicion += new EventHandler(gridReglas_InicioEdicion);
                    gridReglas.FinEdicionCelda += new EventHandler(gridReglas_FinEdicionCelda);
                    // Controles
                    // Barra de botones
                    PaginaBase.ObtenerBarraBotones().AntesNuevoConDatos += ComisionesVendedorTrabajador_AntesNuevoConDatos;
                    // Subpagina de la información de las comisiones
                    txtInformacionGenerica.AntesAbrirCaptura += txtInformacionGenerica_AntesAbrirCaptura;
                    txtInformacionGenerica.Aceptar_Click += txtInformacionGenerica_Aceptar_Click;
                    // Antes de consultarse el form
                    PaginaBase.RequestManager.FormComplete += RequestManager_FormComplete;
                    // Antes de imprimir
                    PaginaBase.btnImprimir_onClick += PaginaBase_btnImprimir_onClick;
                    // Ejecutando código
                    PaginaBase.AyudaPagina = "Ayuda02-06-1Ventas-ConfigurarAsignar-ComisionesPorVtaDevengada.htm";
                    _cargo = true;
                }
            }
        }
        /// <summary>
        /// Evento para copiar la configuración de la última comisión
        /// </summary>
        private void ComisionesVendedorTrabajador_AntesNuevoConDatos(object sender, EventArgs e)
        {
            // Runs when the toolbar creates a new record from the current data. Setting the Id of
            // each detail row and rule to 0 and clearing its Comision link makes them rows of the
            // new commission instead of the one being copied.
            cboClave.EsClave = false;
            ListaComisionDetalle lista = gridDetalle.ObtenerListaDatos();
            ListaComisionRegla listaReglas = gridReglas.ObtenerListaDatos();
            foreach (ComisionDetalle comision in lista)
            {
                comision.Id = 0;
                comision.Comision = null;
            }
            foreach (ComisionRegla comisionRegla in listaReglas)
            {
                comisionRegla.Id = 0;
                comisionRegla.Comision = null;
            }
            // The lists are captured now and put back into the grids by a one-shot 2000 ms timer.
            // An empty list leaves its grid as it is at that moment.
            Tools.TimerUnaSolaVez(2000, (s, a) =>
            {
                if (lista.Count > 0)
                    gridDetalle.FuenteDatos = lista;
                if (listaReglas.Count > 0)
                    gridReglas.FuenteDatos = listaReglas;
            });
        }

        /// <summary>
        /// Evento para imprimir el reporte
        /// </summary>
        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            // Printing opens its own popup, which receives nothing from this page.
            new PopupImpresionComisionVenTrab().Show();
        }
        /// <summary>
        /// Evento para realizar el inicio de edición de reglas
        /// </summary>
        private void gridReglas_InicioEdicion(object sender, EventArgs e)
        {
            // Column 0 holds the period combo. Row 1 is the first row, as the validation alerts
            // show by selecting row 1.
            ComboText cboPeriodo = (ComboText)gridReglas.ObtenerControlColumna(0);
            // On the first rule the period is always required. On later rows an empty period
            // becomes optional, so an unused extra row can be left without an error.
            if (gridReglas.IndiceSeleccionado > 1)
            {
                if (string.IsNullOrEmpty(cboPeriodo.Text))
                    cboPeriodo.EsObligatorio = false;
            }
            else
                cboPeriodo.EsObligatorio = true;
        }
        /// <summary>
        /// Evento para realizar el fin de edición de reglas
        /// </summary>
        private void gridReglas_FinEdicionCelda(object sender, EventArgs e)
        {
            // The sender is an object array whose element 1 is the index of the edited column.
            int columna = (int)((Object[])sender)[1];
            switch (columna)
            {
                case 0:
                    // Leaving an extra row with no period cancels its edit, deselects it and sends
                    // focus to the toolbar. The required flag is then set back to true for the
                    // next edit.
                    if (gridReglas.IndiceSeleccionado > 1)
                    {
                        ComboText cboPeriodo = (ComboText)gridReglas.ObtenerControlColumna(0);
                        if (string.IsNullOrEmpty(cboPeriodo.Text))
                        {
                            gridReglas.TerminarEdicion(false);
                            gridReglas.DeSeleccionarRenglon(gridReglas.IndiceSeleccionado);
                            PaginaBase.ObtenerBarraBotones().EnviarFoco();
                        }
                        cboPeriodo.EsObligatorio = true;
                    }
                    break;
                case 1:
                    // The range must look like "min-max". For example, "5-10" splits into two
                    // parts and passes, while "5", "5-" and "1-2-3" are rejected. An empty box is
                    // accepted.
                    CajaTexto txtRango = (CajaTexto)gridReglas.ObtenerControlColumna(1);
                    if (!string.IsNullOrEmpty(txtRango.Text))
                    {
                        var ranMinMax = txtRango.Text.Split('-');
                        if (ranMinMax.Length != 2)
                        {
                            EnviarMensajeRangoInvalido(txtRango);
                            // The return stops handling on the first invalid form. The warning
                            // then refocuses the box.
                            return;
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(ranMinMax[1]))
                            {
                                EnviarMensajeRangoInvalido(txtRango);
                                return;
                            }
                        }
                    }
                    break;
                // Puts a new TipoArticulo on the selected rule and copies into it the Nombre value
                // of the item selected in column 0's combo, read by property name through
                // Tools.ObtenerValorPropiedad.
                case 2:
                    // Como marco error al reconocer la propiedad TipoArticulo.Nombre decidi realizarlo, de esta forma
                    ComboText cboTipoArticuloRegla = (ComboText)gridReglas.ObtenerControlColumna(0);
                    ((ComisionRegla)gridReglas.ItemSeleccionado).TipoArticulo = new TipoArticulo();
                    ((ComisionRegla)gridReglas.ItemSeleccionado).TipoArticulo.Nombre = Tools.ObtenerValorPropiedad("Nombre", cboTipoArticuloRegla.SelectedItem).ToString();
                    break;
            }
        }
        /// <summary>
        /// Evento para realizar el inicio de edición en Detalle
        /// </summary>
        private void gridDetalle_InicioEdicion(object sender, EventArgs e)
        {
            // Obteniendo los controles de la columnas usuario y perfil
            ComboText cboUsuario = (ComboText)gridDetalle.ObtenerControlColumna(0);
            // Column 0 is the user combo and column 1 the profile combo.
            ComboText cboPerfil = (ComboText)gridDetalle.ObtenerControlColumna(1);
            // Recargar cbo usuarios
            cboUsuario.Recargar("entidad.Empresa.Id=" + cboEmpresas.SelectedId + " and entidad.Sucursal.Id=" + cboSucursales.SelectedId, (s, a) =>
                {
                    // Runs only after the user list has been reloaded for the selected company and
                    // branch, for example "entidad.Empresa.Id=3 and entidad.Sucursal.Id=7". An
                    // existing user can only be selected once the list holds it.
                    ComisionDetalle objetoEditar = (ComisionDetalle)gridDetalle.ItemSeleccionado;
                    // Si es edición abro el usuario en el combo
                    if (objetoEditar != null)
                    {
                        if (objetoEditar.Usuario != null)
                            cboUsuario.SelectedId = objetoEditar.Usuario.Id;
                        // On rows after the first, both the user and the profile are optional. On
                        // the first row the profile becomes required when no user is selected, so
                        // that row always names at least one of them.
                        if (gridDetalle.IndiceSeleccionado > 1)
                        {
                            cboUsuario.EsObligatorio = false;
                            cboPerfil.EsObligatorio = false;
                        }
                        else
                        {
                            if (cboUsuario.SelectedId == 0)
                                cboPerfil.EsObligatorio = true;
                        }
                    }
                    // Focus moves to the user combo whether or not a row was selected.
                    cboUsuario.Foco();
                });
        }
        /// <summary>
        /// Evento para realizar la actualización de valores dentro del grid de Detalles
        /// </summary>
        private void gridDetalle_FinEdicionCelda(object sender, EventArgs e)
        {
            int columna = (int)((Object[])sender)[1];
            switch (columna)
            {
                // Picking a user clears the profile and makes it optional. For example, user 12
                // sets the profile to 0. User 0 keeps the profile and makes it required.
                case 0:
                    // Limpiar perfil cuando usuario es seleccionado
                    ComboText cboUsuario = (ComboText)gridDetalle.ObtenerControlColumna(columna);
                    ComboText cboPerfil = (ComboText)gridDetalle.ObtenerControlColumna(1);
                    cboPerfil.EsObligatorio = cboUsuario.SelectedId == 0;
                    cboPerfil.SelectedId = cboUsuario.SelectedId != 0 ? 0 : cboPerfil.SelectedId;
                    break;
                case 1:
                    // On a row after the first with neither a user nor a profile, the edit is
                    // cancelled, the row deselected and editing moves to the rules grid. Both
                    // flags are then made required again.
                    if (gridDetalle.IndiceSeleccionado > 1)
                    {
                        ComboText cboUsuarioD = (ComboText)gridDetalle.ObtenerControlColumna(0);
                        ComboText cboPerfilD = (ComboText)gridDetalle.ObtenerControlColumna(1);
                        if (cboUsuarioD.SelectedId == 0 && cboPerfilD.SelectedId == 0)
                        {
                            gridDetalle.TerminarEdicion(false);
                            gridDetalle.DeSeleccionarRenglon(gridDetalle.IndiceSeleccionado);
                            gridReglas.IniciarEdicion(1);
                            cboUsuarioD.EsObligatorio = true;
                            cboPerfilD.EsObligatorio = true;
                        }
                        // A chosen profile clears the user, so a detail row names a user or a
                        // profile, never both.
                        if (cboPerfilD.SelectedId > 0)
                            cboUsuarioD.SelectedId = 0;
                    }
                    break;
                // Replaces the row's Usuario, Perfil and TipoArticulo with new objects. Each
                // receives only the Nombre of the item selected in columns 0, 1 and 2, read by
                // property name.
                case 3:
                    // Como marco error al reconocer la propiedad TipoArticulo.Nombre decidi realizarlo, de esta forma
                    ComboText cboUsuarioDetalle = (ComboText)gridDetalle.ObtenerControlColumna(0);
                    ((ComisionDetalle)gridDetalle.ItemSeleccionado).Usuario = new UsuarioDTO();
                    ((ComisionDetalle)gridDetalle.ItemSeleccionado).Usuario.Nombre = Tools.ObtenerValorPropiedad("Nombre", cboUsuarioDetalle.SelectedItem).ToString();
                    // Obtener el valor de perfil
                    ComboText cboPerfilDetalle = (ComboText)gridDetalle.ObtenerControlColumna(1);
                    ((ComisionDetalle)gridDetalle.ItemSeleccionado).Perfil = new Perfil();
                    ((ComisionDetalle)gridDetalle.ItemSeleccionado).Perfil.Nombre = Tools.ObtenerValorPropiedad("Nombre", cboPerfilDetalle.SelectedItem).ToString();
                    // Obteniendo el tipo articulo
                    cboUsuarioDetalle = (ComboText)gridDetalle.ObtenerControlColumna(2);
                    ((ComisionDetalle)gridDetalle.ItemSeleccionado).TipoArticulo = new TipoArticulo();
                    ((ComisionDetalle)gridDetalle.ItemSeleccionado).TipoArticulo.Nombre = Tools.ObtenerValorPropiedad("Nombre", cboUsuarioDetalle.SelectedItem).ToString();
                    break;
            }
        }

        /// <summary>
        /// Evento para realizar la grabación de las configuraciones del botón de información genérica
        /// </summary>
        private void txtInformacionGenerica_Aceptar_Click(object sender, EventArgs e)
        {
            ((Comision)ctrlAP.Entidad).InformacionGenerica = (InformacionGenerica)sender;
        }

        /// <summary>
        /// Evento para realizar configuraciones previas al llamado de la captura de información
        /// </summary>
        private void txtInformacionGenerica_AntesAbrirCaptura(object sender, EventArgs e)
        {
            // Hands the capture control the commission's InformacionGenerica, or a new one when it
            // has none, together with the toolbar and ctrlAP. Aceptar_Click later stores whatever
            // the control returns as its sender back on ctrlAP.Entidad.
            txtInformacionGenerica.EntidadInformacionGenerica = ((Comision)LayoutRoot_Fuente.DataContext).InformacionGenerica;
            if (((Comision)LayoutRoot_Fuente.DataContext).InformacionGenerica == null)
                txtInformacionGenerica.EntidadInformacionGenerica = new InformacionGenerica();
            txtInformacionGenerica.Barra = PaginaBase.ObtenerBarraBotones();
            txtInformacionGenerica.Ap = ctrlAP;
        }

        /// <summary>
        /// Evento para realizar la primera búsqueda de comisiones y complementar con la configuración por default
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // The company id is set before the branch list is reloaded because that reload filters
            // on cboEmpresas.SelectedId.
            cboEmpresas.SelectedId = PaginaPrincipal.DatosConexion.idEmpresa;
            cboEmpresa_Cambio((s, a) =>
                {
                    // The key list is reloaded once the branches have loaded. Only then is the
                    // connection's branch selected and ctrlAP asked for the entity with id 0.
                    cboSucursal_Cambio((ss, aa) =>
                    {
                        cboSucursales.SelectedId = PaginaPrincipal.DatosConexion.idSucursal;
                        ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.PorId, 0);
                    });
                });
        }

        /// <summary>
        /// Evento para proporcionar configuraciones cuando existen resultados de búsqueda
        /// </summary>
        private void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            // Three cases are handled. With no entity, a blank commission is built. With Id 0, the
            // entity gets empty detail and rule lists and is bound as new. Otherwise it is a
            // stored record.
            PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
            if (ctrlAP.Entidad == null)
                AsignarNuevaComision(null);
            else
            {
                if (((Comision)ctrlAP.Entidad).Id == 0)
                {
                    ((Comision)ctrlAP.Entidad).Detalle = new ListaComisionDetalle();
                    ((Comision)ctrlAP.Entidad).Reglas = new ListaComisionRegla();
                    AsignarNuevaComision((Comision)ctrlAP.Entidad);
                }
                else
                {
                    cboEmpresas.SelectedId = ((Comision)ctrlAP.Entidad).Empresa.Id;
                    // The stored record is restored through nested callbacks. Each combo's list is
                    // filtered on the combo before it, and its selection can only be set after its
                    // own list has loaded. Grids and DataContext are bound last.
                    cboEmpresa_Cambio((s, a) =>
                    {
                        cboSucursales.SelectedId = ((Comision)ctrlAP.Entidad).Sucursal.Id;
                        cboSucursal_Cambio((ss, aa) =>
                        {
                            cboClave.SelectedId = ((Comision)ctrlAP.Entidad).Id;
                            gridDetalle.FuenteDatos = ((Comision)ctrlAP.Entidad).Detalle;
                            gridReglas.FuenteDatos = ((Comision)ctrlAP.Entidad).Reglas;
                            LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                            txtNombre.Foco();
                        });
                    });
                }
            }
        }
        /// <summary>
        /// Evento para grabar la información antes de hacerlo en la base de datos
        /// </summary>
        private void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            // Grabar runs its own validation and sends its own request.
            Grabar();
        }

        #endregion

        #region Eventos Métodos

        /// <summary>
        /// Evento utilizado para recargar las sucursales de la empresa seleccionada
        /// </summary>
        private void cboEmpresa_Cambio(EventHandler callback = null)
        {
            // The callback is optional and runs only after the branch list has reloaded. For
            // example, company 3 gives the filter "entidad.Empresa.Id=3".
            cboSucursales.Recargar("entidad.Empresa.Id=" + cboEmpresas.SelectedId,
                (s, a) =>
                {
                    if (callback != null)
                        callback(this, new EventArgs());
                });
        }
        /// <summary>
        /// Evento utilizado para recargar el combobox de claves segun la empresa y sucursal seleccionada
        /// </summary>
        private void cboSucursal_Cambio(EventHandler callback = null)
        {
            // Filters the keys on both the company and branch selections at the moment of the
            // call. A callback that changes cboSucursales afterward does not affect this list.
            cboClave.Recargar("entidad.Empresa.Id=" + cboEmpresas.SelectedId + " and entidad.Sucursal.Id=" + cboSucursales.SelectedId,
                (s, a) =>
                {
                    if (callback != null)
                        callback(this, new EventArgs());
                });
        }
        /// <summary>
        /// Evento para inicializar el administrador de persistencia
        /// </summary>
        private void InicializarAP()
        {
            ctrlAP.Busy = busy_comisiones;
            ctrlAP.TipoEntidad = typeof(Comision);
            ctrlAP.TipoEntidadLista = typeof(ListaComision);
            // Controls are named as strings here, so renaming txtNombre or cboClave in the XAML
            // must be matched in this method.
            ctrlAP.ControlFoco = "txtNombre";
            ctrlAP.ControlClave = "cboClave";
            ctrlAP.PropiedadClave = "Clave";
            ctrlAP.ResultadoObtenerBusquedaGenerica += (s, a) =>
            {
                // The generic search is shown with the title "Ventas - Comisiones".
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Ventas - Comisiones",
                "");
            };
            ctrlAP.ResultadoBusqueda += ctrlAP_ResultadoBusqueda;
            ctrlAP.AntesGrabarEntidad += this.ctrlAP_AntesGrabarEntidad;
            // Duplicate checking is tied to the name box, while the key uses the Clave property
            // through cboClave.
            ctrlAP.ControlValidarDuplicado = "txtNombre";
        }
        /// <summary>
        /// Inicializa una nueva comisión con la empresa y sucursal seleccionadas
        /// </summary>
        private void AsignarNuevaComision(Comision c = null)
        {
            // The company and branch ids are written into the commission's existing Empresa and
            // Sucursal objects. Grabar later replaces those objects.
            if (c == null)
                c = new Comision();
            c.Empresa.Id = cboEmpresas.SelectedId;
            c.Sucursal.Id = cboSucursales.SelectedId;
            // A key showing "0" is replaced by "1", so a new commission starts with key 1.
            if (cboClave.Text.Equals("0"))
                cboClave.Text = "1";
            gridDetalle.FuenteDatos = c.Detalle;
            gridReglas.FuenteDatos = c.Reglas;
            ctrlAP.Entidad = c;
            // ctrlAP.Entidad and the DataContext point to the same commission, so edits to the
            // form reach the entity ctrlAP saves.
            LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
        }

        /// <summary>
        /// Método para verificar que los datos de la pagina sean correctos antes de enviar procesar la información del formulario
        /// </summary>
        private bool DatosValidos()
        {
            // Validando la empresa
            if (cboEmpresas.SelectedId == 0)
            {
                // Checks run in a fixed order: company, branch, at least one detail row, at least
                // one rule. The first failure shows an alert whose OK callback focuses the
                // offending control, and returns false without running the later checks.
                CajaAlerta.Mostrar("Debe de indicar la Empresa.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Ok,
                    (s, a) => cboEmpresas.Foco());
                return false;
            }
            // Validando la sucursal
            if (cboSucursales.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Sucursal.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Ok,
                    (s, a) => cboSucursales.Foco());
                return false;
            }
            // Validando la tabla de detalle
            if (gridDetalle.ObtenerListaDatos().Count == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar al menos una comisión.", enumTipoAlerta.Error,
                    enumTipoSecuenciaBotones.Ok,
                    (s, a) => gridDetalle.SeleccionarRenglon(1, false, false, false, false, true));
                return false;
            }
            // Validando la tabla de reglas
            if (gridReglas.ObtenerListaDatos().Count == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar al menos una condición para aplicar las comisiones.", enumTipoAlerta.Error,
                    enumTipoSecuenciaBotones.Ok,
                    (s, a) => gridReglas.SeleccionarRenglon(1, false, false, false, false, true));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Metodo para grabar la comisión a partir de la instrucción del botón de guardar
        /// </summary>
        private void Grabar()
        {
            // Nothing is sent when validation fails, and the busy indicator is never turned on.
            if (DatosValidos())
            {
                busy_comisiones.IsBusy = true;
                Comision comision = (Comision)LayoutRoot_Fuente.DataContext;
                comision.Empresa = new EmpresaDTO() { Id = cboEmpresas.SelectedId };
                // Fresh company and branch objects carrying only the selected ids replace whatever
                // the bound commission held.
                comision.Sucursal = new SucursalDTO() { Id = cboSucursales.SelectedId };
                comision.Detalle = new ListaComisionDetalle();
                foreach (var detalle in gridDetalle.ObtenerListaDatos())
                {
                    ComisionDetalle detalleAgregar = detalle as ComisionDetalle;
                    // Only detail rows naming a user or a profile are kept. For example, three
                    // grid rows whose third names neither give two saved details.
                    if (detalleAgregar.Usuario != null || detalleAgregar.Perfil != null)
                        comision.Detalle.Add(detalleAgregar);
                }
                comision.Reglas = new ListaComisionRegla();
                foreach (var regla in gridReglas.ObtenerListaDatos())
                {
                    ComisionRegla reglaAgregar = regla as ComisionRegla;
                    // Rules with an empty Periodo are dropped, so a blank extra row is not saved.
                    if (!string.IsNullOrEmpty(reglaAgregar.Periodo))
                        comision.Reglas.Add(reglaAgregar);
                }
                // The commission is posted as JSON in the single parameter "jsonComision".
                var ajax = new AjaxRequest()
                {
                    Uri = "Ventas/GuardarActualizarComision",
                    Params = new Dictionary<string, object>()
                    {
                        { "jsonComision", JsonManager.ConvertObjectToJSON(comision) }
                    },
                    AjaxResponse = (s, a) =>
                    {
                        // The busy indicator is cleared before the result is read, so it also goes
                        // off when saving fails.
                        busy_comisiones.IsBusy = false;
                        ServerResult res = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        if (res.success)
                        {
                            cboClave.Recargar("", (ss, aa) =>
                                {
                                    cboClave.Foco(0);
                                    PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                                    // On success the server's message carries the saved
                                    // commission's id, parsed by int.Parse and reloaded after the
                                    // unfiltered key list has been refreshed.
                                    ctrlAP.BuscarEntidadPorId(int.Parse(res.message), true, (x, y) => { });
                                });
                            // The record count is refreshed at once, without waiting for the key
                            // list reload.
                            ctrlAP.TotalRegistros();
                        }
                        else
                            CajaAlerta.Mostrar("Ocurrio un error al grabar la Comisión: " + res.message, enumTipoAlerta.Error,
                            enumTipoSecuenciaBotones.Ok);
                    }
                };
                ajax.Request();
            }
        }

        private void EnviarMensajeRangoInvalido(CajaTexto txtRango)
        {
            // The warning's OK callback returns focus to the range box that failed.
            CajaAlerta.Mostrar("Debe indicar un rango de días válido", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Ok,
                (ss, aa) => txtRango.Foco(1));
        }

        #endregion
    }
}

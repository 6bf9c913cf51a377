/*
 * Edits branch records: Pmanager loads, searches and saves the current Sucursal, and
 * LayoutRoot_Fuente.DataContext holds the copy that the address, generic-information and contact
 * popups read before they open and write back on accept. The constructor wires the popups and the
 * consignee box, Loaded hooks the parent page's toolbar, and FormComplete loads a first record.
 * Each search result runs Pmanager_ResultadoBusqueda, which may reload the branch combo and then
 * reloads the catalog and vehicle branch combos in a chain that rebinds DataContext and clears
 * cargandoForma. Saving goes through a server check of the branch limit before EjecutarGrabar
 * runs.
 */
using System;
using System.Linq;

namespace SuperADMINISTRADOR.UI.Configuracion
{
    public partial class Sucursales : VelleLio.Silverlight.Controls.PaginaBase
    {
        /// <summary>
        /// Looked up again on every read through ObtenerPadre with this control as the start; the
        /// `as` cast gives null when no PaginaBase comes back, which Sucursales_Loaded checks
        /// before wiring the toolbar. Other handlers use it without a check, so they assume the
        /// page is hosted.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get { return VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this) as VelleLio.Silverlight.Controls.PaginaBase; }
        }

        /// <summary>
        /// Resolved the same way as PaginaBase, but for the main page; the hyperlink handlers use
        /// it to open other screens by their display name, such as "Empresas" or "Lista de Precio".
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal PaginaPrincipal
        {
            get { return VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this) as SuperADMINISTRADOR.UI.Home.Principal; }
        }

        /// <summary>
        /// Starts true, so the first Loaded wires the toolbar handlers. Selecting a branch sets it
        /// back to true, and the ends of the combo reload chain in RecargarComboCatalogoSucursal
        /// and RecargarComboSucursalVehiculo set it to false.
        /// </summary>
        private bool cargandoForma = true; // Para Indicar cuando se esta cargando la forma
        /// <summary>
        /// Constructor de la Clase
        /// </summary>
        public Sucursales()
        {
            // InitializeComponent creates the named controls, including busy_sucursales, so it
            // must run before InicializarAP reads them.
            InitializeComponent();
            // Configures Pmanager (entity types, key property, control names and result handlers)
            // before any event can ask it for data.
            InicializarAP();

            // Toolbar and save hooks need the parent page, which is found only through
            // ObtenerPadre, so they are wired in Loaded rather than here.
            this.Loaded += new System.Windows.RoutedEventHandler(this.Sucursales_Loaded);

            // Eventos del controls
            txtDomicilio.Aceptar_Click += new System.EventHandler(this.popupDireccion_Aceptar_Click);
            // Each popup field raises AntesAbrirCaptura so the handler can hand it the current
            // entity's data and the toolbar, and Aceptar_Click so the handler can store the edited
            // object, passed as sender, back into the entity.
            txtDomicilio.AntesAbrirCaptura += new System.EventHandler(this.txtDomicilio_AntesAbrirCaptura);
            txtInformacionGenerica.AntesAbrirCaptura += new System.EventHandler(this.txtInformacionGenerica_AntesAbrirCaptura);
            txtInformacionGenerica.Aceptar_Click += new System.EventHandler(this.txtInformacionGenerica_Aceptar_Click);
            ctrlContactos.Aceptar_Click += new System.EventHandler(this.ctrlContactos_Aceptar_Click);
            ctrlContactos.AntesAbrirCaptura += new System.EventHandler(this.ctrlContactos_AntesAbrirCaptura);
            // The fourth contact is kept apart from the Contactos list, in ContactoSC, and gets
            // its own popup handler.
            txtContacto4.Hipervinculo_onClick += new System.EventHandler(txtContacto4_Hipervinculo_onClick);

            // The consignee key can be typed and checked on the server when focus leaves, or
            // chosen from a search window opened with F2.
            txtConsignadoA.LostFocus += new System.Windows.RoutedEventHandler(txtConsignadoA_LostFocus);
            txtConsignadoA.CajaTexto_KeyDown += new System.EventHandler<System.Windows.Input.KeyEventArgs>(txtConsignadoA_CajaTexto_KeyDown);
        }

        /// <summary>
        /// Only F2 is handled; every other key passes through without effect.
        /// </summary>
        private void txtConsignadoA_CajaTexto_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key.Equals(System.Windows.Input.Key.F2))
            {
                ObtenerBusquedaConsignadoA();
            }
        }

        /// <summary>
        /// Metodo para buscar el consignado.
        /// </summary>
        private void ObtenerBusquedaConsignadoA()
        {
            // A separate persistence manager, not Pmanager, drives the search, so picking a
            // consignee does not replace the branch loaded in Pmanager; it is set up for
            // ConsignadoA entities with Clave as the key.
            VelleLio.Silverlight.Controls.AdministradorPersistencia ApConsignadoA = new VelleLio.Silverlight.Controls.AdministradorPersistencia()
            {
                TipoEntidad = typeof(SuperADMINISTRADOR.UI.Core.ConsignadoA),
                TipoEntidadLista = typeof(SuperADMINISTRADOR.UI.Core.ListaConsignadoA),
                PropiedadClave = "Clave",
            };

            // Runs after the user picks a row; the chosen entity is read from
            // ApConsignadoA.Entidad, and its Clave and Nombre fill the text box and label while
            // the object itself becomes the branch's ConsignadoA.
            ApConsignadoA.ResultadoBusqueda += (s, a) =>
            {
                SuperADMINISTRADOR.UI.Core.ConsignadoA itemConsignadoA = (SuperADMINISTRADOR.UI.Core.ConsignadoA)ApConsignadoA.Entidad;

                (txtConsignadoA).Text = itemConsignadoA.Clave.ToString();
                if (((SuperADMINISTRADOR.UI.Core.Sucursal)LayoutRoot_Fuente.DataContext).ConsignadoA == null)
                {
                    ((SuperADMINISTRADOR.UI.Core.Sucursal)LayoutRoot_Fuente.DataContext).ConsignadoA = new SuperADMINISTRADOR.UI.Core.ConsignadoA();
                }
                ((SuperADMINISTRADOR.UI.Core.Sucursal)LayoutRoot_Fuente.DataContext).ConsignadoA = itemConsignadoA;
                // Filling the label here also stops the next LostFocus from querying the server
                // again, because txtConsignadoA_LostFocus queries when the label is empty.
                lblNombreConsignado.Text = itemConsignadoA.Nombre;
                txtConsignadoA.Foco(0);
            };

            // The window lists ConsignadoA rows filtered by the text " Tipo = 3 "; columns map
            // top-level properties and nested paths such as Direccion.Calle, and the Id column is
            // mapped with a width of 0.
            VelleLio.Silverlight.Controls.BusquedaGenerica Ventana = new VelleLio.Silverlight.Controls.BusquedaGenerica(ApConsignadoA, "")
            {
                Icono = new System.Windows.Controls.Image()
                {
                    Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../Content/imagenes/building.png", System.UriKind.RelativeOrAbsolute))
                },
                FiltroTipo = string.Format(" Tipo = 3 "),
                NombreArchivoExcel = "Consignado A.",
                Columnas = new VelleLio.Silverlight.Controls.ListaColumnaBusqueda()
                {
                    new VelleLio.Silverlight.Controls.ColumnaBusqueda()
                    {
                        PropiedadMapeo = "Id",
                        Alineacion = System.Windows.TextAlignment.Center,
                        Ancho = 0,
                        Encabezado = "Id"
                    },
                    new VelleLio.Silverlight.Controls.ColumnaBusqueda()
                    {
                        PropiedadMapeo = "Clave",
                        Alineacion = System.Windows.TextAlignment.Left,
                        Encabezado = "Clave",
                        Ancho = 40
                    },
                    new VelleLio.Silverlight.Controls.ColumnaBusqueda()
                    {
                        PropiedadMapeo = "Nombre",
                        Alineacion = System.Windows.TextAlignment.Left,
                        Encabezado = "Nombre",
                        Ancho = 80
                    },
                    new VelleLio.Silverlight.Controls.ColumnaBusqueda()
                    {
                        PropiedadMapeo = "RFC",
                        Alineacion = System.Windows.TextAlignment.Left,
                        Encabezado = "R.F.C.",
                        Ancho = 80
                    },
                    new VelleLio.Silverlight.Controls.ColumnaBusqueda()
                    {
                        PropiedadMapeo = "CURP",
                        Alineacion = System.Windows.TextAlignment.Left,
                        Encabezado = "C.U.R.P.",
                        Ancho = 120
                    },
                    new VelleLio.Silverlight.Controls.ColumnaBusqueda()
                    {
                        PropiedadMapeo = "Direccion.PaisNombre",
                        Alineacion = System.Windows.TextAlignment.Left,
                        Encabezado = "País",
                        Ancho = 60
                    },
                    new VelleLio.Silverlight.Controls.ColumnaBusqueda()
                    {
                        PropiedadMapeo = "Direccion.CodigoPostal",
                        Alineacion = System.Windows.TextAlignment.Left,
                        Encabezado = "Código Postal",
                        Ancho = 60
                    },
                    new VelleLio.Silverlight.Controls.ColumnaBusqueda()
                    {
                        PropiedadMapeo = "Direccion.Calle",
                        Alineacion = System.Windows.TextAlignment.Left,
                        Encabezado = "Calle",
                        Ancho = 80
                    },
                    new VelleLio.Silverlight.Controls.ColumnaBusqueda()
                    {
                        PropiedadMapeo = "Direccion.Colonia",
                        Alineacion = System.Windows.TextAlignment.Left,
                        Encabezado = "Colonia",
                        Ancho = 80
                    },
                    new VelleLio.Silverlight.Controls.ColumnaBusqueda()
                    {
                        PropiedadMapeo = "Direccion.Ciudad",
                        Alineacion = System.Windows.TextAlignment.Left,
                        Encabezado = "Ciudad",
                        Ancho = 80
                    },
                    new VelleLio.Silverlight.Controls.ColumnaBusqueda()
                    {
                        PropiedadMapeo = "Direccion.Municipio",
                        Alineacion = System.Windows.TextAlignment.Left,
                        Encabezado = "Municipio",
                        Ancho = 80
                    },
                    new VelleLio.Silverlight.Controls.ColumnaBusqueda()
                    {
                        PropiedadMapeo = "Direccion.EstadoNombre",
                        Alineacion = System.Windows.TextAlignment.Left,
                        Encabezado = "Estado",
                        Ancho = 80
                    },
                    new VelleLio.Silverlight.Controls.ColumnaBusqueda()
                    {
                        PropiedadMapeo = "Direccion.EntreCalle",
                        Alineacion = System.Windows.TextAlignment.Left,
                        Encabezado = "Entre Calles",
                        Ancho = 80
                    },
                    new VelleLio.Silverlight.Controls.ColumnaBusqueda()
                    {
                        PropiedadMapeo = "Direccion.Telefono",
                        Alineacion = System.Windows.TextAlignment.Left,
                        Encabezado = "Telefonos",
                        Ancho = 80
                    },
                    new VelleLio.Silverlight.Controls.ColumnaBusqueda()
                    {
                    PropiedadMapeo = "Direccion.Internet",
                    Alineacion = System.Windows.TextAlignment.Left,
                    Encabezado = "Internet",
                    Ancho = 80
                    },

                }
            };
            // Show returns at once; the selection arrives later through the ResultadoBusqueda
            // handler above, so nothing after this call can rely on a consignee having been
            // picked.
            Ventana.Show();
        }
        #region Metodos

        /// <summary>
        /// A server lookup is made only when ValorAnterior is not null and either the text changed
        /// or the label is empty. Example: ValorAnterior "5" with text "7" queries; text "5" with
        /// the label filled does nothing.
        /// </summary>
        private void txtConsignadoA_LostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            if ((txtConsignadoA).ValorAnterior != null)
            {
                if (txtConsignadoA.Text != (txtConsignadoA).ValorAnterior.ToString() || string.IsNullOrEmpty(lblNombreConsignado.Text))
                {
                    ObtenerConsignados();
                }
            }

            // Emptying the box detaches the consignee from the entity; ObtenerConsignados makes no
            // request for empty text, so this branch is the only cleanup in that case.
            if (string.IsNullOrEmpty(txtConsignadoA.Text))
            {
                ((SuperADMINISTRADOR.UI.Core.Sucursal)LayoutRoot_Fuente.DataContext).ConsignadoA = null;
            }
            if (string.IsNullOrEmpty(txtConsignadoA.Text))
            {
                lblNombreConsignado.Text = "";
            }
        }

        /// <summary>
        /// Requires non-empty text and a DataContext; the text goes through int.Parse, so a
        /// non-numeric entry throws before the request is sent.
        /// </summary>
        private void ObtenerConsignados()
        {
            if (!string.IsNullOrEmpty(txtConsignadoA.Text) && (SuperADMINISTRADOR.UI.Core.Sucursal)LayoutRoot_Fuente.DataContext != null)
            {

                // idPersona and tipo are sent as fixed values together with the parsed key.
                VelleLio.Silverlight.Base.AjaxRequest Request = new VelleLio.Silverlight.Base.AjaxRequest();
                Request.Uri = "Control/BusquedaConsignadosAPorTipoClaveSL";
                Request.Params = new System.Collections.Generic.Dictionary<string, object>()
                {
                    { "idPersona", 1 },
                    { "tipo", 3 },
                    { "claveConsignadoA",  int.Parse(txtConsignadoA.Text) },
                };
                // The reply is read in two steps: first as a ServerResult, then, on success, its
                // message text is parsed again as the ConsignadoA itself.
                Request.AjaxResponse += (s, a) =>
                {
                    Core.ServerResult Resultado = VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ServerResult), a.Result) as Core.ServerResult;
                    if (Resultado.success)
                    {
                        // The server's Clave replaces the typed text, so the box shows the key as
                        // the server formats it.
                        Core.ConsignadoA CurrentList = VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ConsignadoA), Resultado.message) as SuperADMINISTRADOR.UI.Core.ConsignadoA;
                        (txtConsignadoA).Text = CurrentList.Clave.ToString();
                        lblNombreConsignado.Text = CurrentList.Nombre;
                        ((SuperADMINISTRADOR.UI.Core.Sucursal)LayoutRoot_Fuente.DataContext).ConsignadoA = CurrentList;
                    }
                    else
                    {
                        // On a miss the label is cleared first; the alert callback then empties
                        // the text and sets ValorAnterior to an empty string. With both empty, the
                        // next LostFocus calls ObtenerConsignados, which returns at its empty-text
                        // guard.
                        lblNombreConsignado.Text = string.Empty;
                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("No existe el Cosignado indicado.", VelleLio.Silverlight.Controls.enumTipoAlerta.Informacion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Derecha, (ss, aa) =>
                        {
                            (txtConsignadoA).ValorAnterior = string.Empty;
                            (txtConsignadoA).Text = string.Empty;
                            // The existing ConsignadoA object is kept and only its Id is zeroed,
                            // rather than set to null as the empty-text path in LostFocus does.
                            if (((SuperADMINISTRADOR.UI.Core.Sucursal)LayoutRoot_Fuente.DataContext).ConsignadoA != null)
                            {
                                ((SuperADMINISTRADOR.UI.Core.Sucursal)LayoutRoot_Fuente.DataContext).ConsignadoA.Id = 0;
                            }
                            (txtConsignadoA).Foco(0);
                        }, "");
                    }
                };
                // Sends the request without a busy indicator; the handler above runs when the
                // reply comes back.
                Request.Request();
            }
        }

        /// <summary>
        /// Does nothing until Pmanager holds an entity. An empty Contacto is passed when ContactoSC
        /// is null, and the number 4 is the view the popup is told to show; on accept the edited
        /// contact arrives as sender and replaces ContactoSC.
        /// </summary>
        private void txtContacto4_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (Pmanager.Entidad != null)
            {
                SuperADMINISTRADOR.UI.Catalagos.ctrlContacto Ventana = new SuperADMINISTRADOR.UI.Catalagos.ctrlContacto(((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).ContactoSC == null ? new SuperADMINISTRADOR.UI.Core.Contacto() : ((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).ContactoSC, 4, PaginaBase.ObtenerBarraBotones());
                Ventana.Aceptar_Click += (s, a) =>
                {
                    ((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).ContactoSC = (SuperADMINISTRADOR.UI.Core.Contacto)s;
                };
                Ventana.Show();
            }
        }

        /// <summary>
        /// Metodo antes de abrir la ventana de los contactos
        /// </summary>
        /// <param name="sender">Obejeto</param>
        /// <param name="e">Argumentos</param>
        private void ctrlContactos_AntesAbrirCaptura(object sender, EventArgs e)
        {
            // No se encuentran contactos? Llenemos la entidad.
            if (((SuperADMINISTRADOR.UI.Core.Sucursal)LayoutRoot_Fuente.DataContext).Contactos.Count == 0)
            {
                ((SuperADMINISTRADOR.UI.Core.Sucursal)LayoutRoot_Fuente.DataContext).Contactos.Add(new SuperADMINISTRADOR.UI.Core.Contacto());
                ((SuperADMINISTRADOR.UI.Core.Sucursal)LayoutRoot_Fuente.DataContext).Contactos.Add(new SuperADMINISTRADOR.UI.Core.Contacto());
                ((SuperADMINISTRADOR.UI.Core.Sucursal)LayoutRoot_Fuente.DataContext).Contactos.Add(new SuperADMINISTRADOR.UI.Core.Contacto());
            }
            // With the block above, this pads Contactos to three entries: a count of 0 gains
            // three, 1 gains two, 2 gains one (the next check), and 3 or more is left alone.
            // Example: count 1 → two added → 3, so the Count == 2 check below is false.
            if (((SuperADMINISTRADOR.UI.Core.Sucursal)LayoutRoot_Fuente.DataContext).Contactos.Count == 1)
            {
                ((SuperADMINISTRADOR.UI.Core.Sucursal)LayoutRoot_Fuente.DataContext).Contactos.Add(new SuperADMINISTRADOR.UI.Core.Contacto());
                ((SuperADMINISTRADOR.UI.Core.Sucursal)LayoutRoot_Fuente.DataContext).Contactos.Add(new SuperADMINISTRADOR.UI.Core.Contacto());
            }
            if (((SuperADMINISTRADOR.UI.Core.Sucursal)LayoutRoot_Fuente.DataContext).Contactos.Count == 2)
            {
                ((SuperADMINISTRADOR.UI.Core.Sucursal)LayoutRoot_Fuente.DataContext).Contactos.Add(new SuperADMINISTRADOR.UI.Core.Contacto());
            }
            // sender carries the index of the contact about to be edited as a boxed int; a null
            // slot at that index is replaced by a blank Contacto so the popup always gets an
            // object.
            if (((SuperADMINISTRADOR.UI.Core.Sucursal)LayoutRoot_Fuente.DataContext).Contactos[(int)sender] == null)
            {
                ((SuperADMINISTRADOR.UI.Core.Sucursal)LayoutRoot_Fuente.DataContext).Contactos[(int)sender] = new SuperADMINISTRADOR.UI.Core.Contacto();
            }

            // The whole list is handed over; ctrlContactos_Aceptar_Click later writes the edited
            // contact back by the index it receives.
            ctrlContactos.EntidadContacto = ((SuperADMINISTRADOR.UI.Core.Sucursal)LayoutRoot_Fuente.DataContext).Contactos;
            ctrlContactos.Barra = PaginaBase.ObtenerBarraBotones();
        }

        /// <summary>
        /// Evento al dar clic en el boton aceptar del controls ctrlContacto
        /// </summary>
        /// <param name="sender">Objeto</param>
        /// <param name="e">Argumentos</param>
        private void ctrlContactos_Aceptar_Click(object sender, EventArgs e)
        {
            ((SuperADMINISTRADOR.UI.Core.Sucursal)LayoutRoot_Fuente.DataContext).Contactos[(int)((object[])sender)[1]] = (SuperADMINISTRADOR.UI.Core.Contacto)((object[])sender)[0];
        }

        /// <summary>
        /// sender is the edited InformacionGenerica object, stored directly on the bound Sucursal.
        /// </summary>
        private void txtInformacionGenerica_Aceptar_Click(object sender, System.EventArgs e)
        {
            ((SuperADMINISTRADOR.UI.Core.Sucursal)LayoutRoot_Fuente.DataContext).InformacionGenerica = (SuperADMINISTRADOR.UI.Core.InformacionGenerica)sender;
        }

        /// <summary>
        /// Metodo antes de abrir la ventana de las informaciones.
        /// </summary>
        /// <param name="sender">Obejeto</param>
        /// <param name="e">Argumentos</param>
        private void txtInformacionGenerica_AntesAbrirCaptura(object sender, EventArgs e)
        {
            // When the entity has none, the control gets a fresh object that is not stored on the
            // entity; it reaches the entity only through txtInformacionGenerica_Aceptar_Click.
            txtInformacionGenerica.EntidadInformacionGenerica = ((SuperADMINISTRADOR.UI.Core.Sucursal)LayoutRoot_Fuente.DataContext).InformacionGenerica;
            if (((SuperADMINISTRADOR.UI.Core.Sucursal)LayoutRoot_Fuente.DataContext).InformacionGenerica == null)
            {
                txtInformacionGenerica.EntidadInformacionGenerica = new SuperADMINISTRADOR.UI.Core.InformacionGenerica();
            }
            txtInformacionGenerica.Barra = PaginaBase.ObtenerBarraBotones();
            // The control also receives Pmanager itself, unlike the address and contact popups,
            // which receive only data and the toolbar.
            txtInformacionGenerica.Ap = Pmanager;
        }

        /// <summary>
        /// Metodo antes de abrir la ventana del domicilio.
        /// </summary>
        /// <param name="sender">Obejeto</param>
        /// <param name="e">Argumentos</param>
        private void txtDomicilio_AntesAbrirCaptura(object sender, EventArgs e)
        {
            // Unlike the generic-information case, a missing address is created on the entity
            // itself, so the entity keeps a Direccion even if the popup is cancelled.
            if (((SuperADMINISTRADOR.UI.Core.Sucursal)LayoutRoot_Fuente.DataContext).Direccion == null)
            {
                ((SuperADMINISTRADOR.UI.Core.Sucursal)LayoutRoot_Fuente.DataContext).Direccion = new SuperADMINISTRADOR.UI.Core.Direccion();
            }

            txtDomicilio.EntidadDireccion = ((SuperADMINISTRADOR.UI.Core.Sucursal)LayoutRoot_Fuente.DataContext).Direccion;
            txtDomicilio.Barra = PaginaBase.ObtenerBarraBotones();
        }

        /// <summary>
        /// Metodo que carga la forma.
        /// </summary>
        /// <param name="sender">Objeto</param>
        /// <param name="e">Argumentos</param>
        private void Sucursales_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Wiring is skipped when no parent PaginaBase is found, and also while cargandoForma
            // is false.
            if (cargandoForma && PaginaBase != null)
            {
                // FormComplete on the parent page's request manager triggers the first data load
                // in RequestManager_FormComplete.
                PaginaBase.RequestManager.FormComplete += this.RequestManager_FormComplete;
                // Sucursales_btnNuevo_onClick receives the toolbar's sender as a bool when New is
                // pressed.
                PaginaBase.ObtenerBarraBotones().btnNuevo_onClick += new System.EventHandler(this.Sucursales_btnNuevo_onClick);
                PaginaBase.btnImprimir_onClick += new System.EventHandler(this.Sucursales_btnImprimir_onClick);
                PaginaBase.ObtenerBarraBotones().btnNuevo_onClick += new System.EventHandler(this.Sucursales_btnNuevo_onClick);
                // The Otro handler has an empty body, so pressing that button does nothing on this
                // page.
                PaginaBase.ObtenerBarraBotones().btnOtro_onClick += new System.EventHandler(this.Sucursales_btnOtro_onClick);
                // Intercepts every save so VerificarNumeroSucursales runs first;
                // Pmanager_AntesGrabarEntidad calls EjecutarGrabar itself when the check passes.
                Pmanager.AntesGrabarEntidad += new System.EventHandler(this.Pmanager_AntesGrabarEntidad);
                // Tells the parent page which help page belongs to this screen.
                PaginaBase.AyudaPagina = "Ayuda01-02Configuracion-Sucursales.htm";
            }
        }

        /// <summary>
        /// Evento que se ejecuta al dar clic en el boton aceptar de la ventana del Domicilio.
        /// </summary>
        /// <param name="sender">Objeto</param>
        /// <param name="e">Argumentos</param>
        private void popupDireccion_Aceptar_Click(object sender, EventArgs e)
        {
            ((SuperADMINISTRADOR.UI.Core.Sucursal)LayoutRoot_Fuente.DataContext).Direccion = (SuperADMINISTRADOR.UI.Core.Direccion)sender;
        }

        /// <summary>
        /// Termina la carga de la forma Solicitud.
        /// </summary>
        /// <param name="sender">Objeto</param>
        /// <param name="e">Argumentos</param>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Asks Pmanager for an entity in the ObtenerEntidadMenor mode, ordered on Clave,
            // showing busy_sucursales; the result flows through Pmanager_ResultadoBusqueda, and
            // this callback only moves focus to cboSucursales.
            Pmanager.ObtenerEntidad(VelleLio.Silverlight.Controls.enumTipoBusquedaEntidad.ObtenerEntidadMenor, 0, "Clave", busy_sucursales, (s, a) =>
            {
                // Foco
                cboSucursales.Foco(700);
            });
        }

        /// <summary>
        /// Evento cuando se obtiene registro
        /// </summary>
        /// <param name="sender">Objeto</param>
        /// <param name="e">Argumentos</param>
        private void Pmanager_ResultadoBusqueda(object sender, EventArgs e)
        {
            // Three cases: a saved branch with a company reloads cboSucursales first; a saved
            // branch without a company, or a new record (Id 0), goes straight to
            // AsignarResultadoBusqueda.
            if (((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).Id > 0)
            {
                if (((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).Empresa.Id != 0)
                {
                    // Caso 1 si viene llena la Empresa, recargamos las sucursales de la empresa
                    cboSucursales.Recargar("entidad.Empresa.Id=" + ((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).Empresa.Id, (s, a) =>
                    {
                        // The callback runs after the reload finishes, so the entity's Id is read
                        // again here before it is used to select the combo entry.
                        if (((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).Id > 0)
                        {
                            cboSucursales.SelectedId = ((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).Id;
                        }

                        // Called from inside the callback so the catalog and vehicle combos are
                        // reloaded only after the branch combo is filled.
                        this.AsignarResultadoBusqueda();
                    }, default(System.Windows.Controls.BusyIndicator), "0");
                }
                else
                {
                    // Caso 2 si viene vacia la Empresa
                    this.AsignarResultadoBusqueda();
                }
            }
            else
            {
                // Caso 3 si es un nuevo registro
                this.AsignarResultadoBusqueda();
            }
        }

        /// <summary>
        /// Order: record counts, then the catalog/vehicle combo chain (which rebinds
        /// LayoutRoot_Fuente.DataContext to Pmanager.Entidad), then label states, the
        /// checkbox-driven clearing and the toolbar state. The clearing writes through DataContext,
        /// so it reaches the new entity only once that rebinding has happened.
        /// </summary>
        private void AsignarResultadoBusqueda()
        {
            // Recargamos la cantidad maxima y el usado
            Pmanager.TotalRegistros();
            // Recargamos el catalogo de sucursales
            RecargarComboCatalogoSucursal();
            // Verificamos Domicilios y Contactos
            VerificarDomicilioyContactos();
            // Limpiamos Informacion
            ValidarLimpiarContactos();
            ValidarLimpiarDomicilio();
            // Cambiamos Estado de Barra de Botones
            PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
        }
        /// <summary>
        /// The save is deferred to the callback: it runs only if the branch limit check succeeds.
        /// </summary>
        private void Pmanager_AntesGrabarEntidad(object sender, EventArgs e)
        {
            // Verifica el numero de sucursales permitidas
            this.VerificarNumeroSucursales((s, a) =>
            {
                // Without a vehicle branch, the vehicle company is cleared too, so the record is
                // not saved with a company but no branch.
                if (cboSucursalVehiculos.SelectedId == 0)
                {
                    cboEmpresaVehiculos.SelectedId = 0;
                }
                // On a failed limit check the callback is never invoked, so this line is the only
                // point where the save continues.
                Pmanager.EjecutarGrabar();
            });
        }

        /// <summary>
        /// Verificar el maximp de sucursales.
        /// </summary>
        /// <param name="callback">Evento que se ejecuta al terminar el metodo.</param>
        private void VerificarNumeroSucursales(System.EventHandler callback)
        {
            // Only new records (Id 0) are checked; an existing branch skips the server call and
            // continues at once.
            if (((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).Id.Equals(0))
            {
                VelleLio.Silverlight.Base.AjaxRequest Request = new VelleLio.Silverlight.Base.AjaxRequest();
                // The limit is checked per company, taken from the entity's Empresa.Id.
                Request.Params = new System.Collections.Generic.Dictionary<string, object>()
                {
                    { "idEmpresa", ((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).Empresa.Id }
                };

                Request.Uri = "Configuracion/VerificarNumeroSucursales";
                Request.AjaxResponse += (s, a) =>
                {
                    Core.ServerResult Resultado = VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ServerResult), a.Result) as Core.ServerResult;
                    // The callback gets success boxed as a bool for sender;
                    // Pmanager_AntesGrabarEntidad ignores both arguments.
                    if (Resultado.success)
                    {
                        callback((bool)Resultado.success, new EventArgs());
                    }
                    else
                    {
                        // The toolbar is re-enabled because the save stops here; on failure the
                        // server's message is shown after the fixed text as the allowed number of
                        // branches.
                        PaginaBase.ObtenerBarraBotones().IsEnabled = true;
                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("El número de Sucursales permitidas son: " + Resultado.message, VelleLio.Silverlight.Controls.enumTipoAlerta.Informacion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Derecha, (ss, aa) =>
                        {
                            // After the alert is closed, focus returns to the name field.
                            txtNombre.Foco(0);
                        }, "");
                    }
                };

                // Unlike the consignee lookup, this request shows busy_sucursales while it waits.
                Request.Request(busy_sucursales);
            }
            else
            {
                // Existing records continue without a server call.
                callback((bool)true, new EventArgs());
            }
        }

        /// <summary>
        /// Evento de boton otro de la barra de botones.
        /// </summary>
        /// <param name="sender">Objeto</param>
        /// <param name="e">Argumentos</param>
        private void Sucursales_btnOtro_onClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Evento de boton nuevo de la barra de botones.
        /// </summary>
        /// <param name="sender">Objeto</param>
        /// <param name="e">Argumentos</param>
        private void Sucursales_btnNuevo_onClick(object sender, EventArgs e)
        {
            // sender is a bool from the toolbar. When false, the loaded data stays on screen but
            // the related records lose their identity: Direccion.Id and every contact Id become 0,
            // and InformacionGenerica is replaced with a new object.
            txtNombre.Foco(0);
            if (!((bool)sender))
            {
                // The properties are reached by reflection on the runtime type, so each block runs
                // only if a property with that exact name exists; Direccion must also be non-null,
                // since its value is read to set Id.
                if (((object)Pmanager.Entidad).GetType().GetProperty("Direccion") != null)
                {
                    ((object)Pmanager.Entidad).GetType().GetProperty("Direccion").GetValue(Pmanager.Entidad, null).GetType().GetProperty("Id").SetValue(((object)Pmanager.Entidad).GetType().GetProperty("Direccion").GetValue(Pmanager.Entidad, null), 0, null);
                }
                if (((object)Pmanager.Entidad).GetType().GetProperty("InformacionGenerica") != null)
                {
                    ((object)Pmanager.Entidad).GetType().GetProperty("InformacionGenerica").SetValue(Pmanager.Entidad, new SuperADMINISTRADOR.UI.Core.InformacionGenerica(), null);
                }
                // Count() is the LINQ extension from System.Linq; only the Contactos list is reset
                // here, not ContactoSC.
                for (int i = 0; i < ((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).Contactos.Count(); i++)
                {
                    ((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).Contactos[i].Id = 0;
                }
            }
        }

        /// <summary>
        /// Evento que abre la ventana de Impresion.
        /// </summary>
        /// <param name="sender">Objeto</param>
        /// <param name="e">Argumentos</param>
        private void Sucursales_btnImprimir_onClick(object sender, EventArgs e)
        {
            // The print popup is opened with null as its argument.
            SuperADMINISTRADOR.UI.Configuracion.PopupImpresionSucursal VentanaOpciones = new SuperADMINISTRADOR.UI.Configuracion.PopupImpresionSucursal(null);
            VentanaOpciones.Show();
        }

        /// <summary>
        /// Evento que se ejecuta al cambio de seleccion en el combo de empresas.
        /// </summary>
        /// <param name="sender">Objeto</param>
        /// <param name="e">Argumentos</param>
        private void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            // A zero selection is ignored. Otherwise the branch combo is reloaded filtered by the
            // entity's Empresa.Id as read now, and the callback then copies the combo's id into
            // Empresa.Id and reselects the current branch.
            if (cboEmpresas.SelectedId != 0)
            {
                cboSucursales.Recargar("entidad.Empresa.Id=" + ((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).Empresa.Id, (s, a) =>
                {
                    ((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).Empresa.Id = (int)cboEmpresas.SelectedId;
                    cboSucursales.SelectedId = ((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).Id;
                }, default(System.Windows.Controls.BusyIndicator), "0");
            }
        }

        /// <summary>
        /// Evento que se ejecuta al cambio de seleccion en el combo de sucursales.
        /// </summary>
        /// <param name="sender">Objeto</param>
        /// <param name="e">Argumentos</param>
        private void cboSucursales_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Setting the flag before the search lets the reload chain that follows the result
            // treat this as a fresh load and clear it at its end.
            cargandoForma = true;

            // Busca la Entidad
            Pmanager.BuscarEntidadPorId(cboSucursales.SelectedId, true);
        }

        /// <summary>
        /// Evento que se ejecuta al cambio de seleccion en el ComboBox de las Empresas del Catalogo de Sucursales.
        /// </summary>
        /// <param name="sender">Objeto</param>
        /// <param name="e">Argumentos</param>
        private void cboCatalogosEmpresa_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Three cases: a company with a non-zero id enables the catalog branch combo and
            // reloads it; a zero id clears both catalog references and disables the combo; no
            // selection at all clears the branch selection and moves focus on.
            cboCatalogosEmpresa.CancelarNavegacion = true;

            // Recargamos el Combo de las Sucursales
            if (cboCatalogosEmpresa.SelectedItem != null)
            {
                if (cboCatalogosEmpresa.SelectedId != 0)
                {
                    cboCatalogosSucursal.IsEnabled = true;
                    cboCatalogosSucursal.EsObligatorio = true;
                    cboCatalogosSucursal.OcultarLista();
                    // The current branch is excluded from the list. Example: entity Id 12 and
                    // company 3 give "entidad.Id != 12 and entidad.Empresa.Id=3".
                    cboCatalogosSucursal.Recargar("entidad.Id != " + ((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).Id + " and entidad.Empresa.Id=" + cboCatalogosEmpresa.SelectedId, (s, a) =>
                    {
                        // After the reload, the work is passed to TimerUnaSolaVez with 100 instead
                        // of running directly in the reload callback; the stored
                        // CodigoCatalogoSucursal is reselected only if the list came back with
                        // items.
                        VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(100, (ss, aa) =>
                        {
                            if (cboCatalogosSucursal.ItemsSource != null)
                            {
                                cboCatalogosSucursal.Habilitar = true;
                                if (((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).CodigoCatalogoSucursal != null)
                                {
                                    cboCatalogosSucursal.SelectedId = ((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).CodigoCatalogoSucursal.Id;
                                }
                            }
                            // The list is shown and focused even when ItemsSource is null.
                            cboCatalogosSucursal.MostrarLista();
                            cboCatalogosSucursal.Foco(0);
                        });
                    }, default(System.Windows.Controls.BusyIndicator), "0");
                }
                else
                {
                    ((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).CodigoCatalogoEmpresa = null;
                    ((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).CodigoCatalogoSucursal = null;
                    // The branch combo is made optional here so validation does not demand a
                    // branch when no company is chosen.
                    cboCatalogosSucursal.SelectedId = 0;
                    cboCatalogosSucursal.IsEnabled = false;
                    cboCatalogosSucursal.EsObligatorio = false;

                    // Focus goes to the toolbar, skipping the disabled branch combo.
                    PaginaBase.ObtenerBarraBotones().EnviarFoco();
                }
            }
            else
            {
                // The Id is zeroed before the reference is dropped, so any other holder of that
                // object also sees Id 0.
                if (((SuperADMINISTRADOR.UI.Core.Sucursal)LayoutRoot_Fuente.DataContext).CodigoCatalogoSucursal != null)
                {
                    ((SuperADMINISTRADOR.UI.Core.Sucursal)LayoutRoot_Fuente.DataContext).CodigoCatalogoSucursal.Id = 0;
                    ((SuperADMINISTRADOR.UI.Core.Sucursal)LayoutRoot_Fuente.DataContext).CodigoCatalogoSucursal = null;
                }

                cboCatalogosSucursal.ItemsSource = null;
                cboCatalogosSucursal.SelectedId = 0;
                cboCatalogosSucursal.IsEnabled = false;
                cboCatalogosSucursal.EsObligatorio = false;

                // Hiding the list is also run through TimerUnaSolaVez with 100, while the focus
                // move below runs right away.
                VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(100, (s, a) =>
                {
                    cboCatalogosSucursal.OcultarLista();
                });

                // Moves on to whatever control the combo names as its ControlSiguiente.
                cboCatalogosSucursal.EnviarSiguiente(cboCatalogosSucursal.ControlSiguiente);
            }
        }

        private void cboTotalesReportes_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Opens a generic catalog editor bound to cboTotalesReportes, listing TotalReporte
            // rows with the filter "Tipo=1" and ordered by Clave.
            VelleLio.Silverlight.Controls.ctrlCatalogoGenerico Ventana = new VelleLio.Silverlight.Controls.ctrlCatalogoGenerico(cboTotalesReportes)
            {
                Icono = new System.Windows.Controls.Image()
                {
                    Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../Content/imagenes/totales_reportes.png", System.UriKind.RelativeOrAbsolute))
                },
                Titulo = "Totales en Reportes (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                CampoOrdenar = "Clave",
                EtiquetaClave = "Totales en Reportes",
                EtiquetaTotales = "Totales en Reportes",
                Filtro = "Tipo=1",
                Width = 600,
                TituloReporte = "Totales en Reportes",
                TipoEntidad = typeof(SuperADMINISTRADOR.UI.Core.TotalReporte),
                TipoEntidadLista = typeof(SuperADMINISTRADOR.UI.Core.ListaTotalReporte),
                Columnas = new VelleLio.Silverlight.Controls.Core.ListaColumnaGrid()
                {
                    new VelleLio.Silverlight.Controls.Core.ColumnaGrid()
                    {
                        // Both columns are unique and required: Clave is an integer of length 2,
                        // and Nombre is alphanumeric with length 20.
                        Unico = true,
                        TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.CajaHabilitada,
                        TextoObligatorio = "Debe de indicar la clave.",
                        Encabezado = "Clave",
                        EsObligatorio = true,
                        Longitud = 2,
                        TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Entero,
                        PropiedadMapeo = "Clave"
                    },
                    new VelleLio.Silverlight.Controls.Core.ColumnaGrid()
                    {
                        Unico = true,
                        Encabezado = "Nombre",
                        EsObligatorio = true,
                        TextoObligatorio = "Debe de indicar el nombre.",
                        Longitud = 20,
                        TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.CajaHabilitada,
                        TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Alfanumerico,
                        Width = 470,
                        PropiedadMapeo = "Nombre"
                    }
                }
            };
            // The window edits the catalog on its own; this handler does not read anything back
            // from it.
            Ventana.Show();
      }


        /// <summary>
        /// Metodo que se ejecuta al cambiar de seleccion en el combo Sucursal del Catalogo de Sucursales.
        /// </summary>
        /// <param name="sender">Objeto</param>
        /// <param name="e">Argumentos</param>
        private void cboCatalogosSucursal_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Empresa esta llena y no se selecciono sucursal, me regreso al combo
            if (cboCatalogosEmpresa.SelectedItem != null && cboCatalogosSucursal.SelectedItem == null)
            {
                // Fires only when a company is chosen but no branch is; closing the alert puts
                // focus back on the branch combo so the user must pick one.
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de seleccionar una Sucursal", VelleLio.Silverlight.Controls.enumTipoAlerta.Informacion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Derecha, (ss, aa) =>
                {
                    cboCatalogosSucursal.Foco(0);
                }, "");
            }
        }

        /// <summary>
        /// Evento de hipervinculo del Combo de Empresas
        /// </summary>
        /// <param name="sender">Objeto</param>
        /// <param name="e">Argumentos</param>
        private void cboEmpresas_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Opens the Empresas screen through the main page; PaginaPrincipal is used without a
            // null check.
            PaginaPrincipal.AbrirPantalla("Empresas");
        }

        /// <summary>
        /// Evento de hipervinculo en el Combo de Empresas del Catalogo de Sucursales.
        /// </summary>
        /// <param name="sender">Objeto</param>
        /// <param name="e">Argumentos</param>
        private void cboCatalogosEmpresa_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Same target as cboEmpresas_Hipervinculo_onClick, for the catalog company combo.
            PaginaPrincipal.AbrirPantalla("Empresas");
        }

        private void txtNombre_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
        }

        /// <summary>
        /// Evento Click para el CheckBox del domicilio
        /// </summary>
        /// <param name="sender">Objeto</param>
        /// <param name="e">Argumento</param>
        private void chkIgualDomicilio_Click(object sender, EventArgs e)
        {
            // Clearing runs first, so checking the box discards the entity's address at once; the
            // address field is enabled only while the box is unchecked.
            ValidarLimpiarDomicilio();
            // IsChecked is a nullable bool; the cast assumes it holds a value.
            txtDomicilio.HabilitarEtiqueta = !(bool)chkIgualDomicilio.IsChecked;
        }

        /// <summary>
        /// Evento que abre la ventana para indicar el Contacto 1.
        /// </summary>
        /// <param name="sender">Objeto</param>
        /// <param name="e">Argumentos</param>
        private void txtContacto1_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // While chkIgualContactos is checked the contacts are not edited individually, so the
            // popup is not opened. Index 0 becomes view 1 inside AbrirPopupContacto.
            if (!(bool)chkIgualContactos.IsChecked)
            {
                AbrirPopupContacto(0);
            }
        }

        /// <summary>
        /// Evento que abre la ventana para indicar el Contacto 2.
        /// </summary>
        /// <param name="sender">Objeto</param>
        /// <param name="e">Argumentos</param>
        private void txtContacto2_Hipervinculo_onClick(object sender, System.EventArgs e)
        {
            // Same rule as contact 1; index 1 opens view 2.
            if (!(bool)chkIgualContactos.IsChecked)
            {
                AbrirPopupContacto(1);
            }
        }

        /// <summary>
        /// Evento que abre la ventana para indicar el Contacto 3.
        /// </summary>
        /// <param name="sender">Objeto</param>
        /// <param name="e">Argumentos</param>
        private void txtContacto3_Hipervinculo_onClick(object sender, System.EventArgs e)
        {
            // Same rule as contact 1; index 2 opens view 3.
            if (!(bool)chkIgualContactos.IsChecked)
            {
                AbrirPopupContacto(2);
            }
        }

        /// <summary>
        /// Evento Click para el CheckBox del Contacto
        /// </summary>
        /// <param name="sender">Objeto</param>
        /// <param name="e">Argumento</param>
        private void chkIgualContactos_Click(object sender, EventArgs e)
        {
            // Checking the box replaces Contactos with an empty list; the next opening pads it
            // back to blank entries.
            ValidarLimpiarContactos();
            ctrlContactos.HabilitarEtiqueta = !(bool)chkIgualContactos.IsChecked;
        }

        /// <summary>
        /// Evento para cambio de tab en la forma de sucursales.
        /// </summary>
        /// <param name="sender">Objeto</param>
        /// <param name="e">Argumentos</param>
        private void tabPrincipal_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// Metodo sobreescrito para recibir parametros
        /// </summary>
        /// <param name="e">Argumentos</param>
        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
        }

        #region AdministradorPersistencia
        /// <summary>
        /// Metodo para inicializar AP.
        /// </summary>
        private void InicializarAP()
        {
            // The indicator is shown by Pmanager during its own requests.
            Pmanager.Busy = busy_sucursales;
            // The entity and list types tell Pmanager what to create from server data, and Clave
            // is the property it searches by.
            Pmanager.TipoEntidad = typeof(SuperADMINISTRADOR.UI.Core.Sucursal);
            Pmanager.TipoEntidadLista = typeof(SuperADMINISTRADOR.UI.Core.ListaSucursal);
            Pmanager.PropiedadClave = "Clave";
            // Generic search results are shown through a shared service using the screen key
            // "Configuracion-Sucursales".
            Pmanager.ResultadoObtenerBusquedaGenerica += (s, a) =>
            {
                SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica.MostrarBusquedaGenerica((VelleLio.Silverlight.Controls.AdministradorPersistencia)s, "Configuracion-Sucursales");
            };
            // After Pmanager produces the next key, focus moves straight to the name field.
            Pmanager.ResultadoClaveSiguiente += (s, a) =>
            {
                txtNombre.Focus();
            };
            // Every loaded record passes through Pmanager_ResultadoBusqueda, which starts the
            // combo reload chain.
            Pmanager.ResultadoBusqueda += this.Pmanager_ResultadoBusqueda;
            Pmanager.DespuesGrabarEntidad += this.Pmanager_DespuesGrabarEntidad;
            // These settings hold control names as plain text, so renaming cboEmpresas,
            // cboSucursales or txtNombre on the page means updating these strings too.
            Pmanager.SubClaves = "cboEmpresas,false";
            Pmanager.ControlClave = "cboSucursales";
            Pmanager.ControlFoco = "txtNombre";
            Pmanager.ControlValidarDuplicado = "txtNombre";
        }

        /// <summary>
        /// Evento que se ejecuta despues de haber guardado el registro.
        /// </summary>
        /// <param name="sender">Objeto</param>
        /// <param name="e">Argumento</param>
        private void Pmanager_DespuesGrabarEntidad(object sender, EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// The entity flags EsEmpDom and EsEmpContacto decide whether the address and contact
        /// fields stay enabled: a true flag disables the matching field.
        /// </summary>
        private void VerificarDomicilioyContactos()
        {
            //************Verifica si el domicilio se desactiva.
            var Entidad = (SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad;
            txtDomicilio.HabilitarEtiqueta = !Entidad.EsEmpDom;
            //************Verifica si los contactos se desactivan
            ctrlContactos.HabilitarEtiqueta = !Entidad.EsEmpContacto;
        }


        /// <summary>
        /// Last link of the reload chain. Each path that finishes rebinds
        /// LayoutRoot_Fuente.DataContext to Pmanager.Entidad and hides the price-list and promotion
        /// drop-downs; the reload path does so only when the list came back with items.
        /// cargandoForma is cleared in the reload callback and in the branch with no vehicle
        /// company.
        /// </summary>
        private void RecargarComboSucursalVehiculo()
        {
            if (((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).EmpresaVehiculo != null)
            {
                if (((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).EmpresaVehiculo.Id != 0)
                {
                    cboSucursalVehiculos.EsObligatorio = true;
                    // Example: entity Id 12 with vehicle company 4 gives "entidad.Id != 12 and
                    // entidad.Empresa.Id=4", listing that company's other branches.
                    cboSucursalVehiculos.Recargar("entidad.Id != " + ((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).Id + " and entidad.Empresa.Id=" + ((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).EmpresaVehiculo.Id, (s, a) =>
                    {
                    if (cboSucursalVehiculos.ItemsSource != null)
                    {
                        cboSucursalVehiculos.Habilitar = true;
                        // Rebinding here makes every bound field show the entity Pmanager loaded,
                        // including the values set during the chain.
                        LayoutRoot_Fuente.DataContext = Pmanager.Entidad;

                        cboListadePrecio.OcultarLista();
                        cboPromociones.OcultarLista();
                    }

                    if (cargandoForma)
                    {
                        cargandoForma = false;
                    }

                }, default(System.Windows.Controls.BusyIndicator), "0");
                }
                else
                {
                    ((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).EmpresaVehiculo = null;
                    ((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).SucursalVehiculo = null;
                    // A vehicle company with id 0 is treated like none: both references are
                    // dropped and the branch combo is emptied, disabled and made optional.
                    cboSucursalVehiculos.SelectedId = 0;
                    cboSucursalVehiculos.ItemsSource = null;
                    cboSucursalVehiculos.Habilitar = false;
                    cboSucursalVehiculos.EsObligatorio = false;
                    cboSucursalVehiculos.Text = "";
                    LayoutRoot_Fuente.DataContext = Pmanager.Entidad;

                    cboListadePrecio.OcultarLista();
                    cboPromociones.OcultarLista();
                }
            }
            else
            {
                if (cargandoForma)
                {
                    cargandoForma = false;
                }

                ((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).EmpresaVehiculo = null;
                ((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).SucursalVehiculo = null;
                // Same reset as for a zero company id, after clearing the loading flag.
                cboSucursalVehiculos.SelectedId = 0;
                cboSucursalVehiculos.ItemsSource = null;
                cboSucursalVehiculos.Habilitar = false;
                cboSucursalVehiculos.EsObligatorio = false;
                cboSucursalVehiculos.Text = "";
                LayoutRoot_Fuente.DataContext = Pmanager.Entidad;

                cboListadePrecio.OcultarLista();
                cboPromociones.OcultarLista();
            }       


        }

        /// <summary>
        /// Resets or reloads the catalog branch combo from CodigoCatalogoEmpresa, then hands over
        /// to RecargarComboSucursalVehiculo. The reload path calls it only when the list came back
        /// with items, so an empty result stops the chain there without rebinding DataContext.
        /// </summary>
        private void RecargarComboCatalogoSucursal()
        {
            if (((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).CodigoCatalogoEmpresa != null)
            {
                if (((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).CodigoCatalogoEmpresa.Id != 0)
                {
                    cboCatalogosSucursal.EsObligatorio = true;
                    // The filter excludes the current branch and restricts to the catalog company,
                    // built the same way as in cboCatalogosEmpresa_ElementoSeleccionado.
                    cboCatalogosSucursal.Recargar("entidad.Id != " + ((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).Id + " and entidad.Empresa.Id=" + ((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).CodigoCatalogoEmpresa.Id, (s, a) =>
                    {
                        if (cboCatalogosSucursal.ItemsSource != null)
                        {
                            cboCatalogosSucursal.Habilitar = true;
                            RecargarComboSucursalVehiculo();
                        }

                        if (cargandoForma)
                        {
                            cargandoForma = false;
                        }
                    }, default(System.Windows.Controls.BusyIndicator), "0");
                }
                else
                {
                    ((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).CodigoCatalogoEmpresa = null;
                    ((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).CodigoCatalogoSucursal = null;
                    // A company id of 0 is treated like no company: references cleared, combo
                    // emptied, disabled and made optional.
                    cboCatalogosSucursal.SelectedId = 0;
                    cboCatalogosSucursal.ItemsSource = null;
                    cboCatalogosSucursal.Habilitar = false;
                    cboCatalogosSucursal.EsObligatorio = false;
                    cboCatalogosSucursal.Text = "";

                    // The vehicle combo is still reloaded so DataContext is rebound on this path
                    // too.
                    RecargarComboSucursalVehiculo();
                }
            }
            else
            {
                if (cargandoForma)
                {
                    cargandoForma = false;
                }

                ((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).CodigoCatalogoEmpresa = null;
                ((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).CodigoCatalogoSucursal = null;
                // Same reset as for a zero company id, after clearing the loading flag.
                cboCatalogosSucursal.SelectedId = 0;
                cboCatalogosSucursal.ItemsSource = null;
                cboCatalogosSucursal.Habilitar = false;
                cboCatalogosSucursal.EsObligatorio = false;
                cboCatalogosSucursal.Text = "";

                RecargarComboSucursalVehiculo();
            }

            
        }

        /// <summary>
        /// Metodo para abrir la ventana para indicar los contactos.
        /// </summary>
        /// <param name="indexContacto">Vista que se necesita activar</param>
        private void AbrirPopupContacto(int indexContacto)
        {
            // Only an empty list is padded, with three blank contacts, so indexes 0 to 2 exist.
            if (((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).Contactos.Count == 0)
            {
                ((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).Contactos.Add(new SuperADMINISTRADOR.UI.Core.Contacto());
                ((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).Contactos.Add(new SuperADMINISTRADOR.UI.Core.Contacto());
                ((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).Contactos.Add(new SuperADMINISTRADOR.UI.Core.Contacto());
            }
            // A null slot gets a blank Contacto so the popup always receives an object.
            if (((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).Contactos[indexContacto] == null)
            {
                ((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).Contactos[indexContacto] = new SuperADMINISTRADOR.UI.Core.Contacto();
            }

            // The view number is the index plus one: index 0 opens view 1, index 2 opens view 3;
            // view 4 belongs to ContactoSC in txtContacto4_Hipervinculo_onClick.
            SuperADMINISTRADOR.UI.Catalagos.ctrlContacto Ventana = new SuperADMINISTRADOR.UI.Catalagos.ctrlContacto(((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).Contactos[indexContacto], indexContacto + 1, PaginaBase.ObtenerBarraBotones());
            // The lambda captures indexContacto, so the edited contact returned as sender goes
            // back into the same slot it came from.
            Ventana.Aceptar_Click += (s, a) =>
            {
                ((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).Contactos[indexContacto] = (SuperADMINISTRADOR.UI.Core.Contacto)s;
            };
            Ventana.Show();
        }

        /// <summary>
        /// Metodo para validar la seleccion del checkbox de domicilio
        /// </summary>
        private void ValidarLimpiarDomicilio()
        {
            // When checked, the address is replaced by a new empty Direccion rather than set to
            // null, and the visible text is cleared to match.
            if ((bool)chkIgualDomicilio.IsChecked)
            {
                ((SuperADMINISTRADOR.UI.Core.Sucursal)LayoutRoot_Fuente.DataContext).Direccion = new SuperADMINISTRADOR.UI.Core.Direccion();
                txtDomicilio.Text = string.Empty;
            }
        }

        /// <summary>
        /// Metodo para validar la seleccion del checkbox de contactos
        /// </summary>
        private void ValidarLimpiarContactos()
        {
            // A checked box leaves the entity with an empty ListaContacto, which the contact
            // popups pad again on the next opening.
            if ((bool)chkIgualContactos.IsChecked)
            {
                ((SuperADMINISTRADOR.UI.Core.Sucursal)LayoutRoot_Fuente.DataContext).Contactos = new SuperADMINISTRADOR.UI.Core.ListaContacto();
            }
        }

        /// <summary>
        /// Evento que llama a la ventana de Lista de Precio.
        /// </summary>
        /// <param name="sender">Objeto</param>
        /// <param name="e">Argumentos</param>
        private void cboListadePrecio_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Opens the price-list screen by name through the main page.
            PaginaPrincipal.AbrirPantalla("Lista de Precio");
        }

        private void cboEmpresaVehiculos_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Handles the vehicle company combo with the same three cases as
            // cboCatalogosEmpresa_ElementoSeleccionado, but for EmpresaVehiculo and
            // SucursalVehiculo.
            cboEmpresaVehiculos.CancelarNavegacion = true;

            // Recargamos el Combo de las Sucursales
            if (cboEmpresaVehiculos.SelectedItem != null)
            {
                if (cboEmpresaVehiculos.SelectedId != 0)
                {
                    cboSucursalVehiculos.IsEnabled = true;
                    cboSucursalVehiculos.EsObligatorio = true;
                    cboSucursalVehiculos.OcultarLista();
                    // The list excludes the current branch and shows only branches of the chosen
                    // vehicle company.
                    cboSucursalVehiculos.Recargar("entidad.Id != " + ((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).Id + " and entidad.Empresa.Id=" + cboEmpresaVehiculos.SelectedId, (s, a) =>
                    {
                        // The stored SucursalVehiculo is reselected after the TimerUnaSolaVez call
                        // with 100, and only if the reload returned items.
                        VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(100, (ss, aa) =>
                        {
                            if (cboSucursalVehiculos.ItemsSource != null)
                            {
                                cboSucursalVehiculos.Habilitar = true;
                                if (((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).SucursalVehiculo != null)
                                {
                                    cboSucursalVehiculos.SelectedId = ((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).SucursalVehiculo.Id;
                                }
                            }
                            cboSucursalVehiculos.MostrarLista();
                            cboSucursalVehiculos.Foco(0);
                        });
                    }, default(System.Windows.Controls.BusyIndicator), "0");
                }
                else
                {
                    ((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).EmpresaVehiculo = null;
                    ((SuperADMINISTRADOR.UI.Core.Sucursal)Pmanager.Entidad).SucursalVehiculo = null;
                    // A zero company id clears both vehicle references and makes the branch combo
                    // optional and disabled before focus moves to the toolbar.
                    cboSucursalVehiculos.SelectedId = 0;
                    cboSucursalVehiculos.IsEnabled = false;
                    cboSucursalVehiculos.EsObligatorio = false;

                    PaginaBase.ObtenerBarraBotones().EnviarFoco();
                }
            }
            else
            {
                // With no company selected, the Id is zeroed before the reference is dropped, as
                // in the catalog combo handler.
                if (((SuperADMINISTRADOR.UI.Core.Sucursal)LayoutRoot_Fuente.DataContext).SucursalVehiculo != null)
                {
                    ((SuperADMINISTRADOR.UI.Core.Sucursal)LayoutRoot_Fuente.DataContext).SucursalVehiculo.Id = 0;
                    ((SuperADMINISTRADOR.UI.Core.Sucursal)LayoutRoot_Fuente.DataContext).SucursalVehiculo = null;
                }

                cboSucursalVehiculos.ItemsSource = null;
                cboSucursalVehiculos.SelectedId = 0;
                cboSucursalVehiculos.IsEnabled = false;
                cboSucursalVehiculos.EsObligatorio = false;

                // Hiding the list goes through TimerUnaSolaVez with 100, while focus moves to
                // ControlSiguiente right away.
                VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(100, (s, a) =>
                {
                    cboSucursalVehiculos.OcultarLista();
                });

                cboSucursalVehiculos.EnviarSiguiente(cboSucursalVehiculos.ControlSiguiente);
            }
        }
    }
}

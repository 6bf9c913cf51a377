/*
 * Shows a popup for creating or editing a consignee (ConsignadoA) tied to a parent record, and
 * saves it to the server. The edited object is the DataContext of LayoutRoot_Fuente; every handler
 * reads and writes it by casting, so it must be set before they run. It is set only after
 * RequestManager signals FormComplete, when a one-second timer reloads the zone combo and then
 * calls AsignarConsignado. Address and contact sub-editors, a client search that copies a client's
 * data, and the person-type combo all update that same object. Accepting validates it, copies
 * combo and text values into it, and posts it as JSON.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class ctrlConsignadoaCaptura : Popup
    {
        /// <summary>
        /// Consignee being edited; null means a new one, which AsignarConsignado then creates. From
        /// then on it is the same object bound as the DataContext.
        /// </summary>
        private ConsignadoA _consignado;
        /// <summary>
        /// Stored as an int in Tipo, but only on a consignee that AsignarConsignado creates.
        /// </summary>
        private enumTipoConsignado _tipoConsignado;
        /// <summary>
        /// Parent id. It is used as Persona and as the zone filter only while _consignado is null
        /// when those values are read.
        /// </summary>
        private int _idPadre;
        /// <summary>
        /// When true, txtNombreCorto is disabled once the control has loaded.
        /// </summary>
        private bool _inhabilitarNombreCorto;

        /// <summary>
        /// Looks up the enclosing PaginaBase through AdministradorPersistencia each time it is
        /// read. Nothing is cached.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase) AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }

        #region Constructores y funciones principales

        /// <summary>
        /// All parameters are optional. With no consignado, the popup starts in create mode for
        /// parent idPadre.
        /// </summary>
        public ctrlConsignadoaCaptura(ConsignadoA consignado = null, enumTipoConsignado tipoConsignado = enumTipoConsignado.Ninguno, int idPadre = 0, bool inhabilitarNombreCorto = false)
        {
            InitializeComponent();

            _consignado = consignado;
            _tipoConsignado = tipoConsignado;
            _idPadre = idPadre;
            _inhabilitarNombreCorto = inhabilitarNombreCorto;

            // Only wiring happens here. The data is bound later, from RequestManager_FormComplete.
            Loaded += ctrlConsignadoaCaptura_Loaded;
            RequestManager.FormComplete += RequestManager_FormComplete;
            btnAceptar.Boton_Click += btnAceptar_Boton_Click;
            btnCancelar.Boton_Click += btnCancelar_Boton_Click;
            txtDomicilio.Aceptar_Click += txtDomicilio_Aceptar_Click;
            txtDomicilio.AntesAbrirCaptura += txtDomicilio_AntesAbrirCaptura;
            txtContactos.Aceptar_Click += txtContactos_Aceptar_Click;
            txtContactos.AntesAbrirCaptura += txtContactos_AntesAbrirCaptura;
            txtCurp.OnControlAdelante += txtCurp_OnControlAdelante;
            cboTipoPersona.ElementoSeleccionado += cboTipoPersona_ElementoSeleccionado;

            // Writes the chosen region into the bound object as soon as one is picked.
            // GuardarConsignado overwrites it again from cboRegiones.SelectedId.
            cboRegiones.ElementoSeleccionado +=
                delegate { ((ConsignadoA) LayoutRoot_Fuente.DataContext).Region = new Region {Id = cboRegiones.SelectedId}; };
            ServiciosMapa.AgregarHandlerImg(imgMapa, cboRegiones);

            // Opens a generic client search keyed by Clave and copies the chosen client's data
            // into the bound consignee.
            lnkCopiarCliente.Hipervinculo_onClick += delegate
            {
                AdministradorPersistencia ap = new AdministradorPersistencia
                {
                    TipoEntidad = typeof(Cliente),
                    TipoEntidadLista = typeof(ListaCliente),
                    PropiedadClave = "Clave",
                };

                EventHandler eh = delegate(object s, EventArgs a)
                {
                    // The callback acts only when a client comes back; with a null sender it does
                    // nothing.
                    if (s != null)
                    {
                        Cliente c = (Cliente) s;

                        ConsignadoA consignado = (ConsignadoA) LayoutRoot_Fuente.DataContext;
                        consignado.Nombre = c.Nombre;
                        // Builds a new TipoPersonaSAT from the client's Id and Clave.
                        // AsignarConsignado later reads Clave to choose which name field to show.
                        consignado.TipoSAT = new TipoPersonaSAT {Id = c.TiposPersonasSAT.Id, Clave = c.TiposPersonasSAT.Clave};

                        // Direccion, Region and contacts are assigned by reference, so setting Id
                        // to 0 also changes it on the client's own objects.
                        if (c.Direccion != null)
                        {
                            consignado.Direccion = c.Direccion;
                            consignado.Direccion.Id = 0;
                        }

                        if (c.Region != null)
                        {
                            consignado.Region = c.Region;
                            consignado.Region.Id = 0;
                        }

                        // The consignee's list is replaced whenever the client has one, at most
                        // three contacts are copied, and an empty client list leaves an empty list
                        // here.
                        if (c.Contactos != null)
                        {
                            consignado.Contactos = new ListaContacto();
                            if (c.Contactos.Count > 0)
                            {
                                consignado.Contactos.Add(c.Contactos[0]);
                                consignado.Contactos[0].Id = 0;
                            }
                            if (c.Contactos.Count > 1)
                            {
                                consignado.Contactos.Add(c.Contactos[1]);
                                consignado.Contactos[1].Id = 0;
                            }
                            if (c.Contactos.Count > 2)
                            {
                                consignado.Contactos.Add(c.Contactos[2]);
                                consignado.Contactos[2].Id = 0;
                            }

                        }

                        // Re-runs the display logic so the name field matches the copied
                        // TipoSAT.Clave.
                        AsignarConsignado(consignado);
                    }
                };

                ServiciosBusquedaGenerica.MostrarBusquedaGenerica(ap, "Clientes", "", null, false, eh);
            };

            // Opens the ClienteZona catalogue filtered by the consignee's Persona, or by _idPadre
            // for a new one. When it closes, the zones are reloaded and the combo takes focus. A
            // null Persona adds nothing after "Cliente.Id=".
            cboClienteZonas.Hipervinculo_onClick += delegate
            {
                ServiciosCatalogoGenerico.MostrarCatalogo(typeof(ClienteZona), cboClienteZonas, delegate { RecargarZonas(delegate { cboClienteZonas.Foco(); }); }, "Cliente.Id=" + ((_consignado != null) ? _consignado.Persona : _idPadre));
            };
        }

        /// <summary>
        /// Moving forward from the CURP field opens the address editor directly.
        /// </summary>
        private void txtCurp_OnControlAdelante(object sender, EventArgs e)
        {
            txtDomicilio.MostrarVentanaDireccion();
        }

        private void ctrlConsignadoaCaptura_Loaded(object sender, RoutedEventArgs e)
        {
            if (_inhabilitarNombreCorto)
            {
                txtNombreCorto.IsEnabled = false;
            }
        }

        /// <summary>
        /// Waits one second, then reloads the zones before binding. That way cboClienteZonas has
        /// its items when AsignarConsignado sets SelectedId.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            Tools.TimerUnaSolaVez(1000, delegate { RecargarZonas(delegate { AsignarConsignado(_consignado); }); });
        }

        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Makes sure the bound object has a Direccion, so the address editor edits that same
        /// instance.
        /// </summary>
        private void txtDomicilio_AntesAbrirCaptura(object sender, EventArgs e)
        {
            if (((ConsignadoA) LayoutRoot_Fuente.DataContext).Direccion == null)
            {
                ((ConsignadoA) LayoutRoot_Fuente.DataContext).Direccion = new Direccion();

            }

            txtDomicilio.EntidadDireccion = ((ConsignadoA) LayoutRoot_Fuente.DataContext).Direccion;
            txtDomicilio.Barra = null;
        }

        /// <summary>
        /// The sender is the Direccion the editor returns. It replaces the bound one, and focus
        /// moves to the accept button.
        /// </summary>
        private void txtDomicilio_Aceptar_Click(object sender, EventArgs e)
        {
            ((ConsignadoA) LayoutRoot_Fuente.DataContext).Direccion = (Direccion) sender;

            btnAceptar.Foco();
        }

        /// <summary>
        /// The sender is the int index of the contact slot being opened.
        /// </summary>
        private void txtContactos_AntesAbrirCaptura(object sender, EventArgs e)
        {
            if (((ConsignadoA) LayoutRoot_Fuente.DataContext).Contactos == null)
            {
                ((ConsignadoA) LayoutRoot_Fuente.DataContext).Contactos = new ListaContacto();
            }

            // An empty list is seeded with three blank contacts, so indexes 0 to 2 exist.
            if (((ConsignadoA) LayoutRoot_Fuente.DataContext).Contactos.Count == 0)
            {
                ((ConsignadoA) LayoutRoot_Fuente.DataContext).Contactos.Add(new Contacto());
                ((ConsignadoA) LayoutRoot_Fuente.DataContext).Contactos.Add(new Contacto());
                ((ConsignadoA) LayoutRoot_Fuente.DataContext).Contactos.Add(new Contacto());
            }

            // Replaces a null entry at the requested slot with a blank contact before the editor
            // receives the whole list.
            if (((ConsignadoA) LayoutRoot_Fuente.DataContext).Contactos[(int) sender] == null)
            {
                ((ConsignadoA) LayoutRoot_Fuente.DataContext).Contactos[(int) sender] = new Contacto();
            }

            txtContactos.EntidadContacto = ((ConsignadoA) LayoutRoot_Fuente.DataContext).Contactos;
            txtContactos.Barra = null;
        }

        /// <summary>
        /// The sender is an object array: element 0 is the edited Contacto and element 1 is its int
        /// slot index, which it replaces.
        /// </summary>
        private void txtContactos_Aceptar_Click(object sender, EventArgs e)
        {
            ((ConsignadoA) LayoutRoot_Fuente.DataContext).Contactos[(int) ((object[]) sender)[1]] = (Contacto) ((object[]) sender)[0];
        }

        /// <summary>
        /// A region is optional. With none selected, the user confirms first: Aceptar saves, and
        /// any other button sends focus back to cboRegiones.
        /// </summary>
        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            if (cboRegiones.SelectedId == 0)
            {
                CajaAlerta.Mostrar("No ha indicado una Región. ¿Desea continuar guardando sin indicar Región?", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarCancelar, delegate(object ss, EventArgs aa) { if ((enumTipoBotonAlerta) ss == enumTipoBotonAlerta.Aceptar) { GuardarConsignado(); } else { cboRegiones.Foco(); } });
            }
            else
            {
                GuardarConsignado();
            }
        }

        private void cboTipoPersona_ElementoSeleccionado(object sender, EventArgs e)
        {
            CambiarTipoPersona(cboTipoPersona.SelectedId);
        }

        #endregion

        #region Funciones miembros

        /// <summary>
        /// Reloads the zone combo with the filter "entidad.Cliente.Id=" plus Persona or _idPadre.
        /// Once loading finishes, it calls the optional callback with a null sender.
        /// </summary>
        private void RecargarZonas(EventHandler callback = null)
        {
            cboClienteZonas.Recargar("entidad.Cliente.Id=" + ((_consignado != null) ? _consignado.Persona : _idPadre), delegate
            {
                if (callback != null)
                {
                    callback(null, new EventArgs());
                }
            });
        }

        /// <summary>
        /// In create mode it builds a new consignee, binds it and returns early, so the name-field
        /// logic below does not run. Otherwise it rebinds _consignado and restores the region and
        /// zone selections.
        /// </summary>
        private void AsignarConsignado(ConsignadoA consignado)
        {
            if (_consignado == null)
            {
                _consignado = new ConsignadoA();
                _consignado.Tipo = (int) _tipoConsignado;

                // An _idPadre of 0 leaves Persona null. GuardarConsignado turns that into 0 before
                // sending.
                if (_idPadre == 0)
                {
                    _consignado.Persona = null;
                }
                else
                {
                    _consignado.Persona = _idPadre;
                }

                LayoutRoot_Fuente.DataContext = _consignado;
                return;
            }
            else
            {
                LayoutRoot_Fuente.DataContext = _consignado;

                if (_consignado.Region != null)
                {
                    cboRegiones.SelectedId = _consignado.Region.Id;
                }
                if (_consignado.Zona != null)
                {
                    cboClienteZonas.SelectedId = _consignado.Zona.Id;
                }
            }

            // Reads TipoSAT from the parameter but the name from _consignado. A Clave of 1 puts
            // the name in txtApellidoPaterno; any other value swaps in txtNombreEmpresa and fills
            // it instead.
            if (consignado.TipoSAT.Clave == 1)
            {
                txtApellidoPaterno.Text = _consignado.Nombre;
            }
            else
            {
                txtApellidoPaterno.Visibility = Visibility.Collapsed;
                txtNombreEmpresa.Visibility = Visibility.Visible;

                txtNombreEmpresa.Text = _consignado.Nombre;
            }
        }

        /// <summary>
        /// Each failure shows an alert that moves focus to the offending field, and returns false
        /// at the first failure. Type 1 needs txtApellidoPaterno, type 2 needs txtNombreEmpresa,
        /// and any other type skips the name checks.
        /// </summary>
        private bool ValidarConsignado()
        {
            if (cboTipoPersona.SelectedId == 1)
            {
                if (cboTipoPersona.SelectedId == 0)
                {
                    CajaAlerta.Mostrar("Debe de indicar el Tipo de persona.", enumTipoAlerta.Atencion, enumTipoSecuenciaBotones.Aceptar, delegate { cboTipoPersona.Foco(); });
                    return false;
                }
                if (string.IsNullOrEmpty(txtApellidoPaterno.Text))
                {
                    CajaAlerta.Mostrar("Debe de indicar el Nombre.", enumTipoAlerta.Atencion, enumTipoSecuenciaBotones.Aceptar, delegate { txtApellidoPaterno.Foco(); });
                    return false;
                }
            }

            if (cboTipoPersona.SelectedId == 2)
            {
                if (string.IsNullOrEmpty(txtNombreEmpresa.Text))
                {
                    CajaAlerta.Mostrar("Debe de indicar el nombre.", enumTipoAlerta.Atencion, enumTipoSecuenciaBotones.Aceptar, delegate { txtNombreEmpresa.Foco(); });
                    return false;
                }
            }

            // An address is required in every case: a Direccion object must exist and its
            // DireccionFormatoReporte must be non-blank after trimming.
            if (((ConsignadoA) LayoutRoot_Fuente.DataContext).Direccion == null)
            {
                CajaAlerta.Mostrar("Debe de indicar una dirección.", enumTipoAlerta.Atencion, enumTipoSecuenciaBotones.Aceptar, delegate { });
                return false;
            }

            if (string.IsNullOrEmpty(((ConsignadoA) LayoutRoot_Fuente.DataContext).Direccion.DireccionFormatoReporte.Trim()))
            {
                CajaAlerta.Mostrar("Debe de indicar una dirección.", enumTipoAlerta.Atencion, enumTipoSecuenciaBotones.Aceptar, delegate { });
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gathers the screen values into the bound object and posts it. The popup closes when the
        /// response arrives.
        /// </summary>
        private void GuardarConsignado()
        {
            // Runs before validation, so a null Persona becomes 0 even when validation then fails.
            if (!((ConsignadoA) LayoutRoot_Fuente.DataContext).Persona.HasValue)
            {
                ((ConsignadoA) LayoutRoot_Fuente.DataContext).Persona = 0;
            }

            if (ValidarConsignado())
            {
                // A selection of 0 or less clears Region and Zona to null, rather than sending an
                // Id of 0.
                if (cboRegiones.SelectedId > 0)
                {
                    ((ConsignadoA) LayoutRoot_Fuente.DataContext).Region = new Region {Id = cboRegiones.SelectedId};
                }
                else
                {
                    ((ConsignadoA) LayoutRoot_Fuente.DataContext).Region = null;
                }

                if (cboClienteZonas.SelectedId > 0)
                {
                    ((ConsignadoA) LayoutRoot_Fuente.DataContext).Zona = new ClienteZona {Id = cboClienteZonas.SelectedId};
                }
                else
                {
                    ((ConsignadoA) LayoutRoot_Fuente.DataContext).Zona = null;
                }

                ((ConsignadoA) LayoutRoot_Fuente.DataContext).CodigoContable = txtCodigoContable.Text;
                ((ConsignadoA) LayoutRoot_Fuente.DataContext).CentroCosto = txtCentroCosto.Text;

                // Type 1 takes the name from txtApellidoPaterno. Every other type takes it from
                // txtNombreEmpresa.
                if (cboTipoPersona.SelectedId == 1)
                {
                    ((ConsignadoA) LayoutRoot_Fuente.DataContext).Nombre = string.Format("{0}", txtApellidoPaterno.Text);
                }
                else
                {
                    ((ConsignadoA) LayoutRoot_Fuente.DataContext).Nombre = txtNombreEmpresa.Text;
                }

                ((ConsignadoA) LayoutRoot_Fuente.DataContext).Nombre = ((ConsignadoA) LayoutRoot_Fuente.DataContext).Nombre.Replace("&", "_ampersan_").Replace("+", "_mas_");

                // Replaces & and + with text tokens before serializing; for example "A&B+C"
                // becomes "A_ampersan_B_mas_C". The whole bound object is then sent as JSON in the
                // "json" parameter.
                AjaxRequest ar = new AjaxRequest
                {
                    Uri = "Control/GuardarActualizarConsignadoASL",
                    Params = new Dictionary<string, object> {{"json", JsonManager.ConvertObjectToJSON((ConsignadoA) LayoutRoot_Fuente.DataContext)}},
                    AjaxResponse = delegate { Close(); }
                };
                ar.Request();
            }
        }

        /// <summary>
        /// Only positive types are handled. TipoSAT gets only an Id, taken from cboTipoPersona, and
        /// no Clave.
        /// </summary>
        private void CambiarTipoPersona(int tipo)
        {
            if (tipo > 0)
            {
                ((ConsignadoA) LayoutRoot_Fuente.DataContext).TipoSAT = new TipoPersonaSAT {Id = cboTipoPersona.SelectedId};
                string[] sep;

                switch (tipo)
                {
                    // Acts only when switching away from the company field. It shows the person
                    // field and seeds it with the first word of the company name.
                    case 1:
                        if (txtNombreEmpresa.Visibility.Equals(Visibility.Visible))
                        {
                            txtNombreEmpresa.Visibility = Visibility.Collapsed;
                            txtApellidoPaterno.Visibility = Visibility.Visible;
                            txtApellidoPaterno.Text = "";

                            if (!string.IsNullOrEmpty(txtNombreEmpresa.Text))
                            {
                                sep = txtNombreEmpresa.Text.Split(' ');

                                // Text with one to three words gives the first word, so "Juan
                                // Perez Lopez" becomes "Juan". Four or more words leave the person
                                // field empty.
                                switch (sep.Length)
                                {
                                    case 3:
                                        txtApellidoPaterno.Text = sep[0];
                                        break;

                                    case 2:
                                        txtApellidoPaterno.Text = sep[0];
                                        break;

                                    case 1:
                                        txtApellidoPaterno.Text = sep[0];
                                        break;
                                }
                            }

                            txtApellidoPaterno.Foco();
                        }
                        break;

                    // Any other positive type shows the company field and focuses it without
                    // carrying any text across.
                    default:
                        txtApellidoPaterno.Visibility = Visibility.Collapsed;
                        txtNombreEmpresa.Visibility = Visibility.Visible;
                        txtNombreEmpresa.Foco();
                        break;
                }
            }
        }

        #endregion
    }
}

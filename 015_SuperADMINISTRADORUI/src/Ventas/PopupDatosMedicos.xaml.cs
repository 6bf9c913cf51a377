/*
 * Popup form for entering, editing or viewing a medical-information record for a sale, bound to
 * LayoutRoot_Fuente. The constructor stores the record, company, branch and query flag, and wires
 * Accept and Cancel. On Loaded the remaining control events are wired and a busy indicator is
 * shown. When RequestManager.FormComplete fires, the busy state is cleared, a default record is
 * created if none was given, categories are reloaded, the client is looked up and the record
 * becomes the DataContext. Client lookups by key or by F2 search replace the bound record's
 * Cliente, and closing raises CerroVentana with a success flag and the record.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Servicios;
namespace SuperADMINISTRADOR.UI.Ventas
{
    /// <summary>
    /// Alta, Modificación y Consulta de Información Médica
    /// </summary>
    public partial class PopupDatosMedicos : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Notifica cuando se cerró el popup
        /// </summary>
        public event EventHandler CerroVentana;

        /// <summary>
        /// _esNavegacionAtras is set by the client key handler so the lost-focus that follows
        /// Escape or Up does not start a lookup; _esConsulta switches the form to read-only
        /// viewing.
        /// </summary>
        bool _esNavegacionAtras, _esConsulta;
        int _idEmrpesa, _idSucursal;
        InformacionMedica _info;
        /// <summary>
        /// Inicializador del popup
        /// </summary>
        /// <param name="info">Información Medica</param>
        /// <param name="idEmpresa">Identificador de la empresa</param>
        /// <param name="idSucursal">Identificador de la sucursal</param>
        /// <param name="esConsulta">Si es una consulta cambia el cometido del popup</param>
        public PopupDatosMedicos(InformacionMedica info, int idEmpresa, int idSucursal, bool esConsulta = false)
        {
            InitializeComponent();
            _info = info;
            _idEmrpesa = idEmpresa;
            _idSucursal = idSucursal;
            _esConsulta = esConsulta;

            Loaded += PopupDatosMedicos_Loaded;
            btnCancelar.Boton_Click += delegate(object s, EventArgs a)
            {
                this.Close();
                if (CerroVentana != null)
                {
                    // The sender is an object array of {false, bound record}, so subscribers must
                    // cast sender rather than read the EventArgs.
                    CerroVentana(new object[] { false, LayoutRoot_Fuente.DataContext }, new EventArgs());
                }
            };

            // Accept copies the display name of each selected combo item onto the bound record's
            // nested object, which requires DataContext to be an InformacionMedica whose
            // MedicoTratante, Categoria or Aseguradora is not null when that combo has a
            // selection.
            btnAceptar.Boton_Click += delegate(object s, EventArgs a) 
            {
                Close();
                if (cboMedico.SelectedId > 0)
                    ((InformacionMedica)LayoutRoot_Fuente.DataContext).MedicoTratante.Nombre = ((ConsultaGenerica)cboMedico.SelectedItem).Nombre;

                if (cboCategoría.SelectedId > 0)
                    ((InformacionMedica)LayoutRoot_Fuente.DataContext).Categoria.Nombre = ((ConsultaGenerica)cboCategoría.SelectedItem).Nombre;

                if (cboASeguradora.SelectedId > 0)
                    ((InformacionMedica)LayoutRoot_Fuente.DataContext).Aseguradora.Nombre = ((ConsultaGenerica)cboASeguradora.SelectedItem).Nombre;

                // The sender here is {true, bound record}.
                CerroVentana(new object[] { true, LayoutRoot_Fuente.DataContext }, new EventArgs());                
            };
        }

        private void PopupDatosMedicos_Loaded(object sender, RoutedEventArgs e)
        {
            RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
            lblMedicoTratante.Hipervinculo_onClick += new EventHandler(cboMedico_Hipervinculo_onClick);
            lblAseguradora.Hipervinculo_onClick += new EventHandler(cboASeguradora_Hipervinculo_onClick);
            lblCategoria.Hipervinculo_onClick += new EventHandler(cboCategoría_Hipervinculo_onClick);
            txtCliente.LostFocus += new RoutedEventHandler(txtCliente_LostFocus);
            txtCliente.CajaTexto_KeyDown += new EventHandler<System.Windows.Input.KeyEventArgs>(txtCliente_CajaTexto_KeyDown);
            cboASeguradora.ElementoSeleccionado += new EventHandler(cboASeguradora_ElementoSeleccionado);
            // The busy indicator stays on until FormComplete fires.
            busy_medico.IsBusy = true;
            // In query mode these inputs and Accept are disabled; the insurer and category combos
            // are not in this list.
            txtSiniestro.IsEnabled = txtPoliza.IsEnabled = txtCirujia.IsEnabled = btnAceptar.IsEnabled = txtCliente.IsEnabled = txtCliente.IsEnabled = txtFechaInicio.IsEnabled = txtfechaFin.IsEnabled = cboMedico.IsEnabled = !_esConsulta;
        }

        /// <summary>
        /// Picking an insurer with Id above 0 reloads the category combo filtered by that insurer,
        /// then opens its list and calls Foco(500) once the reload completes.
        /// </summary>
        void cboASeguradora_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboASeguradora.SelectedId > 0)
                cboCategoría.Recargar("entidad.Aseguradora.Id = " + cboASeguradora.SelectedId, delegate(object s, EventArgs a)
                {
                    cboCategoría.MostrarLista();
                    cboCategoría.Foco(500);
                }, null, "0");
        }
        /// <summary>
        /// Shared by all three hyperlink handlers so only one catalog window is open at a time;
        /// each MostrarCatalogo callback clears it.
        /// </summary>
        private bool _catAbierto = false;
        private void cboCategoría_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Categories depend on the insurer, so the catalog is refused with an alert until one
            // is chosen and is then filtered by "Aseguradora.Id=<id>".
            if(cboASeguradora.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de seleccionar una Aseguradora.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, delegate(object s, EventArgs a) { cboASeguradora.Foco(400); });
                return;
            }
            if (!_catAbierto)
            {
                _catAbierto = true;
                ServiciosCatalogoGenerico.MostrarCatalogo(typeof(CategoriaAseguradora), cboCategoría, delegate(object s, EventArgs a) { _catAbierto = false; },
                    "Aseguradora.Id=" + cboASeguradora.SelectedId, null);
            }
        }

        private void cboASeguradora_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (!_catAbierto)
            {
                _catAbierto = true;
                ServiciosCatalogoGenerico.MostrarCatalogo(typeof(Aseguradora), cboASeguradora, delegate(object s, EventArgs a) { _catAbierto = false; });
            }
        }

        private void cboMedico_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (!_catAbierto)
            {
                _catAbierto = true;
                ServiciosCatalogoGenerico.MostrarCatalogo(typeof(Medico), cboMedico, delegate(object s, EventArgs a) { _catAbierto = false; });
            }
        }

        /// <summary>
        /// F2 opens the client search; Escape or Up mark backward navigation; any other key clears
        /// that mark.
        /// </summary>
        private void txtCliente_CajaTexto_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            _esNavegacionAtras = false;
            if (e.Key.Equals(Key.F2))
                ObtenerBusquedaCliente();
            else
                if (e.Key.Equals(Key.Escape) || e.Key.Equals(Key.Up))
                    _esNavegacionAtras = true;
        }

        /// <summary>
        /// A lookup runs only when not navigating back, the text is not empty and it differs from
        /// ValorAnterior (or there is none); e.g. ValorAnterior 15 and text "15" skips the lookup.
        /// </summary>
        private void txtCliente_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!_esNavegacionAtras && !string.IsNullOrEmpty(txtCliente.Text))
            {
                if (txtCliente.ValorAnterior != null)
                {
                    if (txtCliente.Text != txtCliente.ValorAnterior.ToString())
                        BuscarCliente(txtCliente.Text, _idEmrpesa, _idSucursal);
                }
                else
                    BuscarCliente(txtCliente.Text, _idEmrpesa, _idSucursal);
            }
        }
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            busy_medico.IsBusy = false;
            // In query mode with no record nothing is bound and the form stays empty.
            if (_esConsulta && _info == null)
                return;

            if (_info == null)
            {
                // A new record starts with the current date and time as both admission and
                // discharge dates.
                _info = new InformacionMedica()
                {
                    FechaIngreso = DateTime.Now,
                    FechaEgreso = DateTime.Now
                };
            }
            else
                if (_info.Aseguradora != null && _info.Categoria != null)
                    cboCategoría.Recargar("entidad.Aseguradora.Id = " + _info.Aseguradora.Id, delegate(object s, EventArgs a)
                    {
                        // After the filtered category reload finishes, the record's own category
                        // is selected in the combo.
                        cboCategoría.SelectedId = _info.Categoria.Id;
                        if (_esConsulta)
                            btnCancelar.Foco(0);
                    }, null, "0");

            // A stored client with Clave above 0 is written into the text box and looked up again
            // to refresh the name label and Cliente.
            if (_info.Cliente != null && _info.Cliente.Clave > 0)
            {
                txtCliente.Text = _info.Cliente.Clave.ToString();
                BuscarCliente(txtCliente.Text, _idEmrpesa, _idSucursal);
            }

            if (_esConsulta)
                btnCancelar.Foco(0);
            // Binding happens after the steps above, so the fields show the created or supplied
            // record.
            LayoutRoot_Fuente.DataContext = _info;
            txtCliente.Foco(100);
        }

        /// <summary>
        /// The claveCliente argument is not read; the key is taken from txtCliente.Text and parsed
        /// with Convert.ToInt32 before calling the service.
        /// </summary>
        private void BuscarCliente(string claveCliente, int idEmpresa, int idSucursal)
        {
            if (!string.IsNullOrEmpty(txtCliente.Text))
            {
                ServiciosCliente.BuscarClientePorClave(Convert.ToInt32(txtCliente.Text), idEmpresa, idSucursal, false, delegate(object s, EventArgs a)
                {
                    Cliente c = (Cliente)s;
                    // An Id above 0 means the key matched a client.
                    if (c.Id > 0)
                    {
                        // A Baja date of today or earlier counts as deactivated: with Baja
                        // yesterday the client is rejected and Cliente cleared, with Baja tomorrow
                        // it is accepted.
                        if (c.InformacionGenerica != null && c.InformacionGenerica.Baja != null && c.InformacionGenerica.Baja.Value <= DateTime.Today)
                        {
                            ((InformacionMedica)LayoutRoot_Fuente.DataContext).Cliente = null;
                            CajaAlerta.Mostrar("El cliente esta dado de baja.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, delegate(object we, EventArgs rt) { txtCliente.Foco(1); });
                            return;
                        }

                        ((InformacionMedica)LayoutRoot_Fuente.DataContext).Cliente = new ClienteDTO()
                        {
                            Id = c.Id,
                            Clave = c.Clave,
                            Nombre = c.Nombre,
                        };
                        // Only Id, Clave and Nombre are copied into a new ClienteDTO on the bound
                        // record.
                        lblNombreCliente.Text = c.Nombre;
                    }
                    else
                    {
                        ((InformacionMedica)LayoutRoot_Fuente.DataContext).Cliente = null;
                        lblNombreCliente.Text = "";
                        // Clearing ValorAnterior and the text means retyping the same key later
                        // still differs from ValorAnterior and triggers a new lookup.
                        CajaAlerta.Mostrar("No existe el Cliente indicado.", enumTipoAlerta.Mensaje, enumTipoSecuenciaBotones.Aceptar, delegate(object ss, EventArgs aa) { txtCliente.ValorAnterior = ""; txtCliente.Text = ""; txtCliente.Foco(1); });
                    }
                });
            }
        }
        /// <summary>
        /// Opens the generic client search with empty parameters and applies the chosen client the
        /// same way BuscarCliente does, including the deactivation check.
        /// </summary>
        private void ObtenerBusquedaCliente()
        {
            string parametros = "";
            // Passed as the search's third argument; it only returns focus to the client box.
            EventHandler funcionOP = new EventHandler((_dd, _LK) => txtCliente.Foco(1));
            ServiciosCliente.BusquedaGenericaSQL(delegate(object s, EventArgs a)
            {
                Cliente c = (Cliente)s;
                if (c.Id > 0)
                {
                    if (c.InformacionGenerica != null && c.InformacionGenerica.Baja != null && c.InformacionGenerica.Baja.Value <= DateTime.Today)
                    {
                        ((InformacionMedica)LayoutRoot_Fuente.DataContext).Cliente = null;
                        CajaAlerta.Mostrar("El cliente esta dado de baja.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, delegate(object we, EventArgs rt) { txtCliente.Foco(1); });
                        return;
                    }

                    ((InformacionMedica)LayoutRoot_Fuente.DataContext).Cliente = new ClienteDTO()
                    {
                        Id = c.Id,
                        Clave = c.Clave,
                        Nombre = c.Nombre,
                    };
                    lblNombreCliente.Text = c.Nombre;
                }
                else
                {
                    ((InformacionMedica)LayoutRoot_Fuente.DataContext).Cliente = null;
                    lblNombreCliente.Text = "";
                    CajaAlerta.Mostrar("No existe el Cliente indicado.", enumTipoAlerta.Mensaje, enumTipoSecuenciaBotones.Aceptar, delegate(object ss, EventArgs aa) { txtCliente.ValorAnterior = ""; txtCliente.Text = ""; txtCliente.Foco(1); });
                }

            }, parametros, funcionOP);
        }
    }
}

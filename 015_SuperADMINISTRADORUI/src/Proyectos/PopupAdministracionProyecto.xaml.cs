/*
 * Lets the user choose a project and one of its phases, with the projects limited to the company
 * and branch of the phase passed in, and reports the choice through CerroVentana. On load the
 * project combo is reloaded with that company and branch condition. If the incoming phase already
 * has a project, that project is selected, its phases are loaded and the phase is selected by Id.
 * Selecting a project reloads the phase combo and then focuses it. Accept requires both
 * selections, builds a new FaseProyecto from the combo items plus the original company and branch
 * Ids, raises the event and closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Proyectos
{
    public partial class PopupAdministracionProyecto : Popup
    {
        /// <summary>
        /// Only its Ids are read: the project, company and branch Ids and the phase Id.
        /// </summary>
        private FaseProyecto _faseProyecto;

        /// <summary>
        /// Raised only from the accept path, with the newly built FaseProyecto as sender;
        /// cancelling closes without raising it.
        /// </summary>
        public event EventHandler CerroVentana;

        public PopupAdministracionProyecto(FaseProyecto faseProyecto)
        {
            InitializeComponent();

            _faseProyecto = (FaseProyecto)JsonManager.ConvertJsonToObject(typeof(FaseProyecto), JsonManager.ConvertObjectToJSON(faseProyecto));
            Loaded += new RoutedEventHandler(PopupAdministracionProyecto_Loaded);

            // The phase combo is focused only after the phases of the newly chosen project have
            // finished loading.
            cboProyecto.ElementoSeleccionado += (s, a) =>
                {
                    cboProyecto_cambio(
                        (ss, aa) =>
                        {
                            this.cboFases.Foco(100);
                        });
                };
            btnCancelar.Boton_Click += (s, a) =>
            {
                this.Close();
            };
            btnAceptar.Boton_Click += btnAceptar_Boton_Click;
        }

        void PopupAdministracionProyecto_Loaded(object sender, RoutedEventArgs e)
        {
            // The project list is restricted to the company and branch of the incoming phase's
            // project.
            this.cboProyecto.Recargar(
                string.Format(
                    "entidad.Empresa.Id ={0} and entidad.Sucursal.Id = {1}",
                    _faseProyecto.Proyecto.Empresa.Id,
                    _faseProyecto.Proyecto.Sucursal.Id)
                , (s, a) =>
                {
                    //Si el proyecto existe, entonces seleccionar el proyecto
                    if (_faseProyecto.Proyecto.Id > 0)
                    {
                        // A project Id above 0 means an existing selection to restore. The phase
                        // can only be selected after its list has reloaded, which is why it is set
                        // inside the callback.
                        cboProyecto.SelectedId = _faseProyecto.Proyecto.Id;
                        //luego de obtener las fases . . entonces seleccion la fase de proyecto
                        cboProyecto_cambio((ss, aa) =>
                        {
                            cboFases.SelectedId = _faseProyecto.Id;
                        });
                    }
                    else
                    {
                        // With no existing project (Id 0 or less), the user starts by picking a
                        // project.
                        cboProyecto.Foco(100);
                    }
                });
        }

        void cboProyecto_cambio(EventHandler _callback = null)
        {
            // If no project is selected, the phases are not reloaded and the callback is never
            // invoked.
            if (cboProyecto.SelectedId > 0)
                this.cboFases.Recargar(
                    string.Format("entidad.Proyecto.Id ={0}", cboProyecto.SelectedId),
                    (ss, aa) =>
                    {
                        if (_callback != null)
                            _callback(this, new EventArgs());
                    });
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // Project is checked before phase, so with neither selected only the project alert
            // appears.
            if (cboProyecto.SelectedId != 0)
            {
                if (cboFases.SelectedId != 0)
                {
                    // Id and names come from the selected combo items. Company and branch are
                    // copied from the incoming phase because the combos do not carry them.
                    FaseProyecto aux = new FaseProyecto()
                    {
                        Id = ((ConsultaGenerica)cboFases.SelectedItem).Id,
                        Nombre = ((ConsultaGenerica)cboFases.SelectedItem).Nombre,
                        Proyecto = new Proyecto()
                        {
                            Id = ((ConsultaGenerica)cboProyecto.SelectedItem).Id,
                            Clave = ((ConsultaGenerica)cboProyecto.SelectedItem).Clave,
                            Nombre = ((ConsultaGenerica)cboProyecto.SelectedItem).Nombre,
                            Empresa = new EmpresaDTO
                            {
                                Id = _faseProyecto.Proyecto.Empresa.Id
                            },
                            Sucursal = new SucursalDTO
                            {
                                Id = _faseProyecto.Proyecto.Sucursal.Id
                            }
                        }
                    };

                    // The receiver gets the chosen phase as the sender argument, not the popup.
                    if (CerroVentana != null)
                        CerroVentana(aux, new EventArgs());
                    this.Close();
                }
                else
                    CajaAlerta.Mostrar("Debe Seleccionar la Fase del proyecto.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (ss, ee) =>
                    {
                        // After the alert is acknowledged, focus returns to the combo that still
                        // needs a selection.
                        cboFases.Foco(1);
                    });
            }
            else
                CajaAlerta.Mostrar("Debe Seleccionar el Proyecto.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (ss, ee) =>
                {
                    cboProyecto.Foco(1);
                });
        }
    }
}

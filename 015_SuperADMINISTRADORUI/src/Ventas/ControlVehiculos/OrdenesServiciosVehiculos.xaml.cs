/*
 * Drives a page that edits vehicle service templates: each template has a key, a name and a grid
 * of detail rows, and each row points to a vehicle service. Pmanager handles loading, and after a
 * search the page binds the template, fills the grid and reloads the service combo without the
 * services already in it. Choosing a service in the combo moves it into the grid, and clicking a
 * row's image moves it back into the combo. Before Pmanager saves, the page posts the template as
 * JSON itself and binds the server's reply. Combo items carry odometer, period key, period name
 * and type id in their Extra text, joined by spaces, and every builder and parser of that text
 * must keep this order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Base.Security;
using System.Collections;
using SuperADMINISTRADOR.UI.Servicios;
using System.Windows.Browser;
using System.Windows.Controls.Primitives;
using SuperADMINISTRADOR.UI.Helpers.IEdit;

namespace SuperADMINISTRADOR.UI.Ventas.ControlVehiculos
{
    public partial class OrdenesServiciosVehiculos : PaginaBase
    {
        /// <summary>
        /// Found again on each access by walking up the parent chain from this control to the
        /// enclosing page.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get { return ((PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this)); }
        }
        /// <summary>
        /// Keeps the Loaded handler's subscriptions to one pass, because Loaded can fire again when
        /// the page re-enters the visual tree and would otherwise attach duplicate handlers.
        /// </summary>
        private bool cargandoForma = true;
        /// <summary>
        /// Stays true from sending the save request until its response arrives, so a second save
        /// started meanwhile is ignored.
        /// </summary>
        bool guardando = false;
        public OrdenesServiciosVehiculos()
        {
            InitializeComponent();
            InicializarAP();
            this.Loaded += new RoutedEventHandler(ServicioVehiculos_Loaded);
        }
        #region funciones y eventos para la ventana
        /// <summary>
        /// Tells the persistence manager which entity and list types to build, which control takes
        /// focus, which control is checked for duplicates, and which combo and property hold the
        /// key.
        /// </summary>
        private void InicializarAP()
        {
            Pmanager.Busy = busy_plantilla_vehiculo;
            Pmanager.TipoEntidad = typeof(PlantillaServicio);
            Pmanager.TipoEntidadLista = typeof(ListaPlantillaServicio);
            Pmanager.ControlFoco = "txtNombre";
            Pmanager.ControlValidarDuplicado = "txtNombre";
            Pmanager.ControlClave = "cboPlantilla";
            Pmanager.PropiedadClave = "Clave";
            Pmanager.ResultadoObtenerBusquedaGenerica += delegate(object s, EventArgs a)
            {
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Ventas-Cuentas", "");
            };
            Pmanager.ResultadoClaveSiguiente += delegate(object s, EventArgs a)
            {
                txtNombre.Focus();
            };
            Pmanager.ResultadoBusqueda += new EventHandler(Pmanager_ResultadoBusqueda);
        }
        private void ServicioVehiculos_Loaded(object sender, RoutedEventArgs e)
        {
            //Configuraciones para comportamiento de la ventana
            if (cargandoForma)
            {
                PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                cboServicio.ElementoSeleccionado += new EventHandler(cboServicio_ElementoSeleccionado);
                gridServicios.ImagenCeldaClic += new EventHandler(gridServicios_ImagenCeldaClic);
                gridServicios.TipoEntidadCaptura = typeof(PlantillaServicio);
                gridServicios.TipoEntidadCapturaLista = typeof(ListaPlantillaServicio);
                Pmanager.AntesGrabarEntidad += new System.EventHandler(Pmanager_AntesGrabarEntidad);
                Pmanager.DespuesGrabarEntidad += new EventHandler(Pmanager_DespuesGrabarEntidad);
                if (PaginaBase != null)
                {
                    PaginaBase.AyudaPagina = "Ayuda02-02Ventas-Cuentas.htm";
                }
                cargandoForma = false;
            }
        }
        /// <summary>
        /// After a save, the toolbar goes back to its unmodified state.
        /// </summary>
        private void Pmanager_DespuesGrabarEntidad(object sender, EventArgs e)
        {
            PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
        }
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Once the form finishes loading, asks for the template with key 0 and then moves
            // focus to the template combo.
            Pmanager.ObtenerEntidad(VelleLio.Silverlight.Controls.enumTipoBusquedaEntidad.ClaveParametro, 0, "Clave", busy_plantilla_vehiculo, delegate(object s, EventArgs a)
            {
                cboPlantilla.Foco();
            });
        }
        #endregion
        #region Eventos Extras
        /// <summary>
        /// Moves a service from the grid back into the combo. The sender is an object array whose
        /// first element is the 1-based row number, so clicking row 3 reads index 2 in the grid's
        /// list.
        /// </summary>
        private void gridServicios_ImagenCeldaClic(object sender, EventArgs e)
        {
            PaginaBase paginaInv = ((PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), txtNombre));
            BarraBotones br = paginaInv.ObtenerBarraBotones();
            br.ModificarBarra(true);
            // The row is read before it is removed, because its ServicioVehiculo is needed to
            // rebuild the combo item.
            ServicioVehiculo sv = ((ListaPlantillaServicioDetalle)gridServicios.FuenteDatos)[(int)((object[])sender)[0] - 1].Servicio;
            ListaConsultaGenerica lcg = new ListaConsultaGenerica();
            ListaConsultaGenerica lc2 = new ListaConsultaGenerica();
            lcg = (ListaConsultaGenerica)cboServicio.ItemsSource;
            // ClaveNombre pads the key to three digits, so key 7 with name Aceite shows as "007
            // Aceite". Extra is built in the same order that cboServicio_ElementoSeleccionado
            // splits it.
            lcg.Add(new ConsultaGenerica() { Id = sv.Id, Clave = sv.Clave.ToString(), ClaveNumero = sv.Clave, Nombre = sv.Nombre.ToString(),
                ClaveNombre = sv.Clave.ToString("000") + " " + sv.Nombre.ToString(),
                Extra = sv.Odometro + " " + sv.PeriodoRepiteServicioVehiculo.Clave + " "
                        + sv.PeriodoRepiteServicioVehiculo.Nombre + " " + sv.TipoServicioVehiculo.Id
            });
            // Sorts by the numeric key so the returned service lands in order, then copies the
            // result into a new list that replaces the combo's source.
            IList<ConsultaGenerica> consl = lcg.Cast<ConsultaGenerica>().OrderBy(f => f.ClaveNumero).ToList();
            lc2 = new ListaConsultaGenerica();
            foreach (ConsultaGenerica cg in consl)
                lc2.Add(cg);
            cboServicio.ItemsSource = lc2;
            gridServicios.EliminarRenglon((int)((object[])sender)[0] - 1, false, false, true);
            gridServicios.FuenteDatos = gridServicios.FuenteDatos;
        }

        /// <summary>
        /// Saves the template itself by AJAX instead of relying on the manager's default save.
        /// </summary>
        private void Pmanager_AntesGrabarEntidad(object sender, EventArgs e)
        {
            if (!guardando)
            {
                guardando = true;
                busy_plantilla_vehiculo.IsBusy = true;
                PlantillaServicio plant = (PlantillaServicio)Pmanager.Entidad;
                // The grid rows are copied into the entity first, so the serialized template
                // includes its current details.
                plant.Detalle = gridServicios.ObtenerListaDatos();
                AjaxRequest aj = new AjaxRequest();
                aj.Uri = "Ventas/GuardarPlantillaServicio";
                aj.Params = new Dictionary<String, object>
                {
                    {"Plantilla", JsonManager.ConvertObjectToJSON((PlantillaServicio)Pmanager.Entidad)}
                };
                // The busy flag and the guard are cleared on every response, including failed
                // ones. Nothing else happens when success is false.
                aj.AjaxResponse = (se, ar) =>
                {
                    guardando = false;
                    busy_plantilla_vehiculo.IsBusy = false;
                    ServerResult sr = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), ar.Result);
                    if (sr.success)
                    {
                        // The server message is Base64 text of the saved template's JSON, so it is
                        // decoded and then deserialized.
                        PlantillaServicio plantilla = (PlantillaServicio)JsonManager.ConvertJsonToObject(typeof(PlantillaServicio), VelleLio.Base.Security.EncryptionHelper.Base64Decode(sr.message));
                        // The template combo is reloaded before the entity is replaced, so it
                        // already lists the saved key when the new entity is bound.
                        cboPlantilla.Recargar("", delegate(object s, EventArgs a)
                        {
                            Pmanager.Entidad = plantilla;
                            LayoutRoot_Fuente.DataContext = Pmanager.Entidad;
                            gridServicios.FuenteDatos = ((PlantillaServicio)Pmanager.Entidad).Detalle;
                            PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                            Pmanager.TotalRegistros();
                            Pmanager.OcultarNuevo();
                        }, null, "0");
                    }
                };
                aj.Request();
            }            
        }
        private void cboServicio_ElementoSeleccionado(object sender, EventArgs e)
        {
            // A SelectedId of 0 means no service is chosen, so nothing is added.
            if (cboServicio.SelectedId != 0)
            {
                int clave = cboServicio.SelectedId;
                ListaPlantillaServicioDetalle consl = new ListaPlantillaServicioDetalle();
                PlantillaServicioDetalle ptd = new PlantillaServicioDetalle();
                // Rebuilds the service from the combo item. Extra "15000 2 Mensual 4" gives
                // odometer 15000, period key 2, period name Mensual and type id 4.
                ServicioVehiculo sv = new ServicioVehiculo() { Id = clave, Clave = int.Parse(((ConsultaGenerica)cboServicio.SelectedItem).Clave), Nombre = ((ConsultaGenerica)cboServicio.SelectedItem).Nombre };
                sv.Odometro = int.Parse(((ConsultaGenerica)cboServicio.SelectedItem).Extra.Split(' ')[0]);
                sv.PeriodoRepiteServicioVehiculo = new PeriodoRepiteServicioVehiculo();
                sv.PeriodoRepiteServicioVehiculo.Clave = int.Parse(((ConsultaGenerica)cboServicio.SelectedItem).Extra.Split(' ')[1]);
                sv.PeriodoRepiteServicioVehiculo.Nombre = ((ConsultaGenerica)cboServicio.SelectedItem).Extra.Split(' ')[2];
                sv.TipoServicioVehiculo = new TipoServicioVehiculo();
                sv.TipoServicioVehiculo.Id = int.Parse(((ConsultaGenerica)cboServicio.SelectedItem).Extra.Split(' ')[3]);
                // When the grid has no source yet, the new empty list created above becomes its
                // source.
                if (gridServicios.FuenteDatos != null)
                    consl = (ListaPlantillaServicioDetalle)gridServicios.FuenteDatos;
                ptd.Servicio = sv;
                consl.Add(ptd);
                gridServicios.FuenteDatos = consl;
                // Marks the toolbar as modified, then removes the chosen item from the combo so
                // the same service cannot be added twice.
                PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                ((ListaConsultaGenerica)cboServicio.ItemsSource).Remove((ConsultaGenerica)cboServicio.SelectedItem);
                cboServicio.Text = "";
            }
        }
        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            // The print popup opens with both constructor arguments null.
            PopupImpresionPlantillaServicio ps = new PopupImpresionPlantillaServicio(null, null);
            ps.Show();
        }        
        private void Pmanager_ResultadoBusqueda(object sender, EventArgs e)
        {
            // An Id of 0 means the searched key matched no stored template, so the grid starts
            // with an empty list.
            if (((PlantillaServicio)Pmanager.Entidad).Id != 0)
            {
                LayoutRoot_Fuente.DataContext = Pmanager.Entidad;
                gridServicios.FuenteDatos = ((PlantillaServicio)Pmanager.Entidad).Detalle;
                // Text "0" is the key requested at form load. It is replaced by the loaded
                // template's key so the combo shows the real value.
                if(cboPlantilla.Text.ToString() == "0")
                    cboPlantilla.Text = ((PlantillaServicio)Pmanager.Entidad).Clave.ToString();
                LimpiarExistRecarcar();
            }
            else
            {
                LayoutRoot_Fuente.DataContext = Pmanager.Entidad;
                if (cboPlantilla.Text.ToString() == "0")
                    cboPlantilla.Text = ((PlantillaServicio)Pmanager.Entidad).Clave.ToString();
                gridServicios.FuenteDatos = new ListaPlantillaServicioDetalle();
                LimpiarExistRecarcar();
            }
            Pmanager.TotalRegistros();

        }
        /// <summary>
        /// Reloads the service combo and asks for the four extra columns that make up Extra. It
        /// then removes every service already used by the current template's details.
        /// </summary>
        private void LimpiarExistRecarcar()
        {
            cboServicio.Recargar("", delegate(object s, EventArgs a)
            {
                if (((PlantillaServicio)Pmanager.Entidad).Detalle != null)
                {
                    foreach (PlantillaServicioDetalle det in ((PlantillaServicio)Pmanager.Entidad).Detalle)
                    {
                        for (int i = 0; i < ((ListaConsultaGenerica)cboServicio.ItemsSource).Count; i++)
                        {
                            // Keys are compared as text, and the break removes only the first
                            // matching item for each detail row.
                            if (det.Servicio.Clave.ToString() == ((ListaConsultaGenerica)cboServicio.ItemsSource)[i].Clave)
                            {
                                ((ListaConsultaGenerica)cboServicio.ItemsSource).RemoveAt(i);
                                break;
                            }
                        }
                    }
                }
            },
            null, "Odometro,PeriodoRepiteServicioVehiculo.Clave,PeriodoRepiteServicioVehiculo.Nombre,TipoServicioVehiculo.Id");
        }
        #endregion
    }
}

/*
 * Edits vehicle service templates: a template with a grid of services picked from the cboServicio
 * combo. A service moves from the combo into the grid when it is selected, and back into the combo
 * when its image cell is clicked. The combo items and the grid rows carry the same service data,
 * passed between them through the space-separated Extra string. Pmanager loads the template;
 * before it saves, the grid rows are posted to the server and the saved template that comes back
 * is bound again.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Modelo;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Base;
using System.Collections.Generic;
using VelleLio.Base.Security;
using System.Linq;

namespace SuperADMINISTRADOR.UI.Ventas.ControlVehiculos
{
    public partial class PlantillaServiciosVehiculos : PaginaBase
    {
        #region Inicialización

        /// <summary>
        /// Looks up the enclosing PaginaBase through AdministradorPersistencia.ObtenerPadre on
        /// every access; inside this class the name means this property, not the type.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }

        /// <summary>
        /// Stays true until the first Loaded run, so the handlers are attached only once even if
        /// Loaded fires again; without it each later load would attach them again and every event
        /// would run more than once.
        /// </summary>
        private Boolean cargandoForma = true;


        public PlantillaServiciosVehiculos()
        {
            InitializeComponent();
            InicializarAP();
            this.Loaded += new RoutedEventHandler(ServicioVehiculos_Loaded);
        }

        private void InicializarAP()
        {
            // Sets up the persistence manager: the busy indicator, the entity and list types, the
            // focus and duplicate check on txtNombre, and cboPlantilla as the key control bound to
            // the Clave property.
            Pmanager.Busy = busy_plantilla_vehiculo;
            Pmanager.TipoEntidad = typeof(Core.PlantillaServicio);
            Pmanager.TipoEntidadLista = typeof(ListaPlantillaServicio);
            Pmanager.ControlFoco = "txtNombre";
            Pmanager.ControlValidarDuplicado = "txtNombre";
            Pmanager.ControlClave = "cboPlantilla";
            Pmanager.PropiedadClave = "Clave";
            Pmanager.ResultadoObtenerBusquedaGenerica += new EventHandler((object s, EventArgs a) =>
            {
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Ventas-Cuentas");
            });
            Pmanager.ResultadoClaveSiguiente += new EventHandler((object s, EventArgs a) =>
            {
                txtNombre.Focus();
            });
            Pmanager.ResultadoBusqueda += new EventHandler(Pmanager_ResultadoBusqueda);
        }

        #endregion

        private void ServicioVehiculos_Loaded(object sender, RoutedEventArgs e)
        {
            if (cargandoForma)
            {
                // These subscriptions need the visual tree, because PaginaBase is found by walking
                // up from this control.
                PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                PaginaBase.btnImprimir_onClick += new System.EventHandler(PaginaBase_btnImprimir_onClick);
                cboServicio.ElementoSeleccionado += new EventHandler(cboServicio_ElementoSeleccionado);
                gridServicios.ImagenCeldaClic += new EventHandler(gridServicios_ImagenCeldaClic);
                gridServicios.TipoEntidadCaptura = typeof(PlantillaServicio);
                gridServicios.TipoEntidadCapturaLista = typeof(ListaPlantillaServicio);
                Pmanager.AntesGrabarEntidad += new EventHandler(Pmanager_AntesGrabarEntidad);
                Pmanager.DespuesGrabarEntidad += new EventHandler(Pmanager_DespuesGrabarEntidad);
                if (PaginaBase != null) PaginaBase.AyudaPagina = "Ayuda02-09-4Ventas-PlantillaServicios.htm";
                cargandoForma = false;
            }
        }

        /// <summary>
        /// Sends ModificarBarra(false) after a save; edits in the grid send ModificarBarra(true).
        /// </summary>
        private void Pmanager_DespuesGrabarEntidad(object sender, EventArgs e)
        {
            PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
        }

        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Loads the first template by asking Pmanager for PorApuntador at position 0 on Clave,
            // then moves focus to cboPlantilla once the result arrives.
            Pmanager.ObtenerEntidad(enumTipoBusquedaEntidad.PorApuntador, 0, "Clave", busy_plantilla_vehiculo, delegate(object s, EventArgs a) { cboPlantilla.Foco(); }, 0);
        }
        /// <summary>
        /// Takes a service out of the grid and puts it back into cboServicio. The sender is an
        /// object array whose first element is a 1-based row number, so row 3 maps to list index 2.
        /// </summary>
        void gridServicios_ImagenCeldaClic(object sender, EventArgs e)
        {
            PaginaBase pagina = (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), txtNombre);
            BarraBotones barra = pagina.ObtenerBarraBotones();
            barra.ModificarBarra(true);
            ServicioVehiculo serv = ((ListaPlantillaServicioDetalle)gridServicios.FuenteDatos)[(int)((object[])sender)[0] - 1].Servicio;
            ListaConsultaGenerica fuente = new ListaConsultaGenerica();
            ConsultaGenerica con = new ConsultaGenerica();
            // The new ConsultaGenerica goes into the combo's existing list; the instance made just
            // above is not used.
            fuente = (ListaConsultaGenerica)cboServicio.ItemsSource;
            con.Id = serv.Id;
            con.Clave = serv.Clave.ToString();
            con.ClaveNumero = serv.Clave;
            con.Nombre = serv.Nombre.ToString();
            // Rebuilds the combo text the way the combo shows it: Clave 7 with Nombre "Lavado"
            // gives "007 Lavado".
            con.ClaveNombre = serv.Clave.ToString("000") + " " + serv.Nombre;
            // Packs odometer, period Clave, period Nombre and type Id, separated by spaces, in the
            // order cboServicio_ElementoSeleccionado reads them back.
            con.Extra = serv.Odometro + " " + serv.PeriodoRepiteServicioVehiculo.Clave + " " + serv.PeriodoRepiteServicioVehiculo.Nombre + " " + serv.TipoServicioVehiculo.Id;
            fuente.Add(con);
            // Sorts by the numeric ClaveNumero rather than the string Clave, so 10 comes after 9,
            // and copies the result into a new list that becomes ItemsSource.
            List<ConsultaGenerica> serviciosOrdenados = ((from f in fuente select f).OrderBy(f => f.ClaveNumero)).Cast<ConsultaGenerica>().ToList<ConsultaGenerica>(); 
            ListaConsultaGenerica listaServiciosOrdenada = new ListaConsultaGenerica();
            foreach(ConsultaGenerica serviciodOrdenado in serviciosOrdenados)
                listaServiciosOrdenada.Add(serviciodOrdenado);                
            cboServicio.ItemsSource = listaServiciosOrdenada;
            gridServicios.EliminarRenglon((int)((object[])sender)[0] - 1, false, false, true);
            // Assigning the same source again is how the grid is refreshed after the row is
            // removed.
            gridServicios.FuenteDatos = gridServicios.FuenteDatos;            
        }


        /// <summary>
        /// Set while a save request is pending, so a second AntesGrabarEntidad does not post the
        /// template twice; it is cleared when the response arrives, whether or not the save
        /// succeeded.
        /// </summary>
        private Boolean guardando = false;

        private void Pmanager_AntesGrabarEntidad(object sender, EventArgs e)
        {
            if (!guardando)
            {
                guardando = true;
                busy_plantilla_vehiculo.IsBusy = true;
                PlantillaServicio plantilla = (PlantillaServicio)Pmanager.Entidad;
                // Copies the grid rows into the entity's Detalle before it is serialized, so the
                // posted JSON holds the current services.
                plantilla.Detalle = gridServicios.ObtenerListaDatos();
                AjaxRequest Ajax = new AjaxRequest();
                Ajax.Uri = "Ventas/GuardarPlantillaServicio";
                Ajax.Params = new Dictionary<string, object>() { { "Plantilla", JsonManager.ConvertObjectToJSON((PlantillaServicio)Pmanager.Entidad) } };
                Ajax.AjaxResponse = delegate(object se, System.Net.UploadStringCompletedEventArgs ar)
                {
                    guardando = false;
                    busy_plantilla_vehiculo.IsBusy = false;
                    // On success the server's message is the saved template as JSON in Base64; on
                    // failure only the busy state is cleared.
                    ServerResult res = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), ar.Result);
                    if (res.success)
                    {
                        PlantillaServicio plant = 
                            (PlantillaServicio)JsonManager.ConvertJsonToObject(typeof(PlantillaServicio), EncryptionHelper.Base64Decode(res.message));
                        // Reloads cboPlantilla first, so the saved template's key is in the list
                        // before the page binds the returned entity and grid.
                        cboPlantilla.Recargar("", new EventHandler(delegate(Object s, EventArgs a)
                            {
                                Pmanager.Entidad = plant;
                                LayoutRoot_Fuente.DataContext = Pmanager.Entidad;
                                gridServicios.FuenteDatos = ((PlantillaServicio)Pmanager.Entidad).Detalle;
                                PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                                Pmanager.TotalRegistros();
                                Pmanager.OcultarNuevo();
                            }), null, "0");
                    }
                };
                Ajax.Request(null, null);
            }
        }

        /// <summary>
        /// Turns the chosen combo item into a new grid row. With Extra "15000 2 Semestral 4", the
        /// service gets Odometro 15000, period Clave 2, period Nombre "Semestral" and type Id 4.
        /// Nothing happens when SelectedId is 0.
        /// </summary>
        private void cboServicio_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboServicio.SelectedId != 0)
            {
                int selecctionService = this.cboServicio.SelectedId;
                ListaPlantillaServicioDetalle listaServiciosDetalle = new ListaPlantillaServicioDetalle();
                PlantillaServicioDetalle servicioDetalleNuevo = new PlantillaServicioDetalle();
                ServicioVehiculo servicio = new ServicioVehiculo();
                servicio.Id = selecctionService;
                servicio.Clave = int.Parse(((ConsultaGenerica)cboServicio.SelectedItem).Clave);
                servicio.Nombre = ((ConsultaGenerica)cboServicio.SelectedItem).Nombre;
                servicio.Odometro = int.Parse(((ConsultaGenerica)cboServicio.SelectedItem).Extra.Split(' ')[0]);
                servicio.PeriodoRepiteServicioVehiculo = new PeriodoRepiteServicioVehiculo();
                servicio.PeriodoRepiteServicioVehiculo.Clave = int.Parse(((ConsultaGenerica)cboServicio.SelectedItem).Extra.Split(' ')[1]);
                servicio.PeriodoRepiteServicioVehiculo.Nombre = ((ConsultaGenerica)cboServicio.SelectedItem).Extra.Split(' ')[2];
                servicio.TipoServicioVehiculo = new TipoServicioVehiculo();
                servicio.TipoServicioVehiculo.Id = int.Parse(((ConsultaGenerica)cboServicio.SelectedItem).Extra.Split(' ')[3]);
                // Adds to the grid's current list when it has one; otherwise the new empty list
                // becomes the grid source.
                if(gridServicios.FuenteDatos != null)
                  listaServiciosDetalle = (ListaPlantillaServicioDetalle)gridServicios.FuenteDatos;
                servicioDetalleNuevo.Servicio = servicio;
                listaServiciosDetalle.Add(servicioDetalleNuevo);
                gridServicios.FuenteDatos = listaServiciosDetalle;
                PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                ((ListaConsultaGenerica)cboServicio.ItemsSource).Remove(((ConsultaGenerica)cboServicio.SelectedItem));
                cboServicio.Text = "";
            }
        }
        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            // Opens the print popup for service templates, passing null for both constructor
            // arguments.
            PopupImpresionPlantillaServicio ConCondicion = new PopupImpresionPlantillaServicio(null, null);
            ConCondicion.Show();
        }
        /// <summary>
        /// Binds the result of a search. A nonzero Id means an existing template, shown with its
        /// Detalle; otherwise the grid starts with an empty list. In both cases a combo text of "0"
        /// is replaced by the entity's Clave, and the service combo is rebuilt.
        /// </summary>
        private void Pmanager_ResultadoBusqueda(object sender, EventArgs e)
        {
            if (((PlantillaServicio)Pmanager.Entidad).Id != 0)
            {
                LayoutRoot_Fuente.DataContext = Pmanager.Entidad;
                gridServicios.FuenteDatos = ((PlantillaServicio)Pmanager.Entidad).Detalle;

                if (cboPlantilla.Text.ToString() == "0")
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
        /// Reloads cboServicio, then removes every service already in the template's Detalle,
        /// matching on Clave compared as text and removing only the first match for each detail
        /// row.
        /// </summary>
        private void LimpiarExistRecarcar()
        {
            cboServicio.Recargar("", new EventHandler(delegate(Object s, EventArgs a)
            {
                if (((PlantillaServicio)Pmanager.Entidad).Detalle != null)
                {
                    foreach (PlantillaServicioDetalle objeto in ((PlantillaServicio)Pmanager.Entidad).Detalle)
                    {
                        // The loop breaks right after RemoveAt, so shifted indexes are never read
                        // in the same pass.
                        for (int i = 0; i < ((ListaConsultaGenerica)cboServicio.ItemsSource).Count; i++)
                            if (objeto.Servicio.Clave.ToString() == ((ListaConsultaGenerica)cboServicio.ItemsSource)[i].Clave)
                            {
                                ((ListaConsultaGenerica)cboServicio.ItemsSource).RemoveAt(i);
                                // The extra field list asks the reload for the values that fill
                                // Extra, in the order the Split indexes 0 to 3 expect.
                                break;
                            }
                    }
                }
            }), null, "Odometro," +
                            "PeriodoRepiteServicioVehiculo.Clave," +
                            "PeriodoRepiteServicioVehiculo.Nombre," +
                            "TipoServicioVehiculo.Id"
                       );
        }
    }
}

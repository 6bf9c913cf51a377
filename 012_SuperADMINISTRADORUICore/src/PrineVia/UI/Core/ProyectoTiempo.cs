/*
 * Records time spent by a user on a project phase, with its activity lines, as a bindable object.
 * The constructor creates a Proyecto, a FaseProyecto, a UsuarioDTO and an empty activity list, so
 * bindings to their members see default objects rather than null. Replacing any of them through
 * its setter raises a notification named after the property.
 */
using System;
using System.Collections.ObjectModel;
namespace PrineVia.UI.Core
{
    public class ProyectoTiempo : PropertyChange
    {
        private Int32 _id;
        private Proyecto _proyecto;
        private FaseProyecto _fase;
        private UsuarioDTO _usuario;
        private ListaProyectoTiempoDetalle _actividades;

        /// <summary>
        /// Unlike ProyectoGasto, which creates only its detail list, every reference here starts
        /// non-null.
        /// </summary>
        public ProyectoTiempo()
        {
            this.Proyecto = new Proyecto();
            this.Fase = new FaseProyecto();
            this.Usuario = new UsuarioDTO();
            this.Actividades = new ListaProyectoTiempoDetalle();
        }

        public Int32 Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }
        public Proyecto Proyecto
        {
            get { return _proyecto; }
            set { _proyecto = value; RaisePropertyChange("Proyecto"); }
        }
        public FaseProyecto Fase
        {
            get { return _fase; }
            set { _fase = value; RaisePropertyChange("Fase"); }
        }
        public UsuarioDTO Usuario
        {
            get { return _usuario; }
            set { _usuario = value; RaisePropertyChange("Usuario"); }
        }
        public ListaProyectoTiempoDetalle Actividades
        {
            get { return _actividades; }
            set { _actividades = value; RaisePropertyChange("Actividades"); }
        }
    }


    /// <summary>
    /// Adds no members to ObservableCollection of ProyectoTiempo.
    /// </summary>
    public class ListaProyectoTiempo : ObservableCollection<ProyectoTiempo>
    {
    }


}

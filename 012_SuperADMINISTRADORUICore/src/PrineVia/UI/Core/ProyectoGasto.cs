/*
 * Groups the detail lines of an expense under a project and a project phase for binding. The
 * constructor creates an empty Detalle list, so lines can be added right away, while Proyecto and
 * Fase stay null until assigned. Each setter raises a notification named after its property.
 */
using System;
using System.Collections.ObjectModel;
namespace PrineVia.UI.Core
{
    /// <summary>
    /// Gasto relacionado a un proyecto
    /// </summary>
    public class ProyectoGasto : PropertyChange
    {
        private Int32 _id;
        private Proyecto _proyecto;
        private FaseProyecto _fase;
        private ListaProyectoGastoDetalle _detalle;

        public ProyectoGasto()
        {
            this.Detalle = new ListaProyectoGastoDetalle();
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
        public ListaProyectoGastoDetalle Detalle
        {
            get { return _detalle; }
            set { _detalle = value; RaisePropertyChange("Detalle"); }
        }

    }


    /// <summary>
    /// Adds no members to ObservableCollection of ProyectoGasto.
    /// </summary>
    public class ListaProyectoGasto : ObservableCollection<ProyectoGasto>
    {
    }


}

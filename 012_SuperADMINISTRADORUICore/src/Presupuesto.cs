/*
 * Holds one budget entry as a bindable object whose property setters store the value and then call
 * RaisePropertyChange with the property's name. Anio, Tipo and PresupuestoAnual describe the
 * entry, TablaPresupuestoAnual holds its table object, and Actualizado is a flag that starts
 * false. ListaPresupuesto groups entries in an observable collection.
 */
using VelleLio.Silverlight.Base;
using System.Collections.ObjectModel;


namespace SuperADMINISTRADOR.UI.Core
{
    public class Presupuesto : PropertyChange
    {
        private int _id;
        private int _anio;
        private enumTipoPresupuesto _tipo;
        private int _presupuestoAnual;
        private TablaPresupuestoAnual _tablaPresupuestoAnual;
        private bool _actualizado;

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public int Anio
        {
            get { return _anio; }
            set
            {
                _anio = value;
                RaisePropertyChange("Anio");
            }
        }

        public enumTipoPresupuesto Tipo
        {
            get { return _tipo; }
            set
            {
                _tipo = value;
                RaisePropertyChange("Tipo");
            }
        }

        public int PresupuestoAnual
        {
            get { return _presupuestoAnual; }
            set
            {
                _presupuestoAnual = value;
                RaisePropertyChange("PresupuestoAnual");
            }
        }

        public TablaPresupuestoAnual TablaPresupuestoAnual
        {
            get { return _tablaPresupuestoAnual; }
            set
            {
                _tablaPresupuestoAnual = value;
                RaisePropertyChange("TablaPresupuestoAnual");
            }
        }

        public bool Actualizado
        {
            get { return _actualizado; }
            set
            {
                _actualizado = value;
                RaisePropertyChange("Actualizado");
            }
        }

        /// <summary>
        /// Writes the backing field rather than the Actualizado property, so a new entry starts
        /// with the flag false without raising a change notification. TablaPresupuestoAnual stays
        /// null and Tipo keeps the enum's zero value.
        /// </summary>
        public Presupuesto()
        {
            _actualizado = false;
        }
    }
    public class ListaPresupuesto : ObservableCollection<Presupuesto>
    { public ListaPresupuesto() { }}
}

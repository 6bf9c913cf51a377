/*
 * Holds one branch budget assignment, made up of a year, a Mes value and its list of detail rows,
 * and defines an observable list of such assignments. Each setter stores its value and then calls
 * RaisePropertyChange with the property's name as a literal string, which the compiler does not
 * keep in step with a rename.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class AsignacionPresupuestoSucursal : PropertyChange
    {
        private int _id;
        private int _anio;
        private Mes _clave;
        private ListaAsignacionPresupuestoSucursalDetalle _asignacionPresupuestoDetalles;

        /// <summary>
        /// Starts the detail list empty, so AsignacionPresupuestoDetalles is non-null after
        /// construction, although its setter still accepts null later.
        /// </summary>
        public AsignacionPresupuestoSucursal()
        {
            this.AsignacionPresupuestoDetalles = new ListaAsignacionPresupuestoSucursalDetalle();
        }

        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        public int Anio
        {
            get { return _anio; }
            set { _anio = value; RaisePropertyChange("Anio"); }
        }

        public Mes Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }

        public ListaAsignacionPresupuestoSucursalDetalle AsignacionPresupuestoDetalles
        {
            get { return _asignacionPresupuestoDetalles; }
            set { _asignacionPresupuestoDetalles = value; RaisePropertyChange("AsignacionPresupuestoDetalles"); }
        }

    }

    public class ListaAsignacionPresupuestoSucursal : System.Collections.ObjectModel.ObservableCollection<AsignacionPresupuestoSucursal>
    {
        public ListaAsignacionPresupuestoSucursal() { }
    }

}

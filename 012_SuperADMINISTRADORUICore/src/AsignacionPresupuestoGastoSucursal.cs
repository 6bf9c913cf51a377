/*
 * Header of a branch expense budget assignment for one EmpresaDTO, year Anio and Mes value Clave,
 * owning a list of per-branch detail rows. Setters for Id, Anio, Clave and the detail list raise a
 * change notification under their own names, while Empresa only stores the value.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class AsignacionPresupuestoGastoSucursal : PropertyChange
    {
        private int _id;
        private int _anio;
        private Mes _clave;
        private EmpresaDTO _empresa;
        private ListaAsignacionPresupuestoGastoSucursalDetalle _asignacionPresupuestoDetalles;

        public int Id
        {
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
            get { return _id; }
        }

        public int Anio
        {
            set
            {
                _anio = value;
                RaisePropertyChange("Anio");
            }
            get { return _anio; }
        }

        public Mes Clave
        {
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
            get { return _clave; }
        }

        public EmpresaDTO Empresa
        {
            set
            {
                _empresa = value;
            }
            get { return _empresa; }
        }

        public ListaAsignacionPresupuestoGastoSucursalDetalle AsignacionPresupuestoDetalles
        {
            set
            {
                _asignacionPresupuestoDetalles = value;
                RaisePropertyChange("AsignacionPresupuestoDetalles");
            }
            // Nothing creates this list, so it stays null until a caller assigns one; replacing it
            // raises a notification, while item changes come only from the collection's own
            // events.
            get { return _asignacionPresupuestoDetalles; }
        }
    }
}

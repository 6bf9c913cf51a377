/*
 * Header of a seller budget assignment for one EmpresaDTO, year Anio and Mes value Clave, holding
 * its detail rows in AsignacionPresupuestoDetalles. Each setter stores the value and raises a
 * change notification under its property's name, so bound views refresh when a value is replaced.
 * ListaAsignacionPresupuestoVendedor is an observable list of these headers.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class AsignacionPresupuestoVendedor: PropertyChange
    {
        private int _id;
        private int _anio;
        private Mes _clave;
        private EmpresaDTO _empresa;
        private ListaAsignacionPresupuestoVendedorDetalle _asignacionPresupuestoDetalles;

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
                RaisePropertyChange("Empresa");
            }
            get { return _empresa; }
        }

        public ListaAsignacionPresupuestoVendedorDetalle AsignacionPresupuestoDetalles
        {
            set
            {
                _asignacionPresupuestoDetalles = value;
                RaisePropertyChange("AsignacionPresupuestoDetalles");
            }
            // Returns null until a list is assigned, since no default is created; callers must set
            // it before adding details.
            get { return _asignacionPresupuestoDetalles; }
        }
    }

    public class ListaAsignacionPresupuestoVendedor : ObservableCollection<AsignacionPresupuestoVendedor> { }
}

/*
 * One branch's amount within an expense budget assignment: it refers to its SucursalDTO, holds the
 * Presupuesto amount with a formatted text form, and points back to its
 * AsignacionPresupuestoGastoSucursal header; ListaAsignacionPresupuestoGastoSucursalDetalle
 * collects such rows for binding.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class AsignacionPresupuestoGastoSucursalDetalle: PropertyChange
    {
        private long _id;
        private SucursalDTO _sucursal;
        private decimal _presupuesto;
        private AsignacionPresupuestoGastoSucursal _asignacionPresupuesto;

        public long Id
        {
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
            get { return _id; }
        }

        public SucursalDTO Sucursal
        {
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
            get { return _sucursal; }
        }

        public decimal Presupuesto
        {
            set
            {
                _presupuesto = value;
                RaisePropertyChange("Presupuesto");
            }
            get { return _presupuesto; }
        }

        public string PresupuestoRender
        {
            // Formats with thousands grouping and exactly two decimals using the current culture,
            // e.g. 1234567.5 gives "1,234,567.50" under en-US and 0 gives "0.00"; a change to
            // Presupuesto raises no notification for this name.
            get { return Presupuesto.ToString("#,##0.00"); }
        }

        public AsignacionPresupuestoGastoSucursal AsignacionPresupuesto
        {
            set
            {
                _asignacionPresupuesto = value;
                RaisePropertyChange("AsignacionPresupuesto");
            }
            get { return _asignacionPresupuesto; }
        }

    }

    public class ListaAsignacionPresupuestoGastoSucursalDetalle : ObservableCollection<AsignacionPresupuestoGastoSucursalDetalle> { }
}

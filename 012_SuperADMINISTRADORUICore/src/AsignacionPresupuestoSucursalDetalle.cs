/*
 * Per-branch budget row exposing a null-tolerant branch name and a formatted amount for display,
 * plus a back-reference to its AsignacionPresupuestoSucursal header and an observable list type
 * for these rows.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class AsignacionPresupuestoSucursalDetalle: PropertyChange
    {
        private long _id;
        private SucursalDTO _sucursal;
        private decimal _presupuesto;
        private AsignacionPresupuestoSucursal _asignacionPresupuesto;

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

        public string SucursalNombre
        {
            // Empty setter: assigned values are discarded, and the getter always derives the name
            // from Sucursal.
            set { }
            get
            {
                var result = "";
                // Returns the empty string when Sucursal or its Nombre is null or Nombre is only
                // whitespace; otherwise the name is returned untrimmed, so "  Centro " stays as is
                // while "   " becomes "".
                if (Sucursal != null && Sucursal.Nombre != null && Sucursal.Nombre.Trim() != "") 
                {
                    result = Sucursal.Nombre;
                }
                return result;
            }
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
            // Assignments are ignored; the text is always rebuilt from Presupuesto, e.g. 1500
            // shows as "1,500.00" under en-US.
            set { }
            get { return Presupuesto.ToString("#,##0.00"); }
        }

        public AsignacionPresupuestoSucursal AsignacionPresupuesto
        {
            set
            {
                _asignacionPresupuesto = value;
                RaisePropertyChange("AsignacionPresupuesto");
            }
            get { return _asignacionPresupuesto; }
        }

    }

    public class ListaAsignacionPresupuestoSucursalDetalle : ObservableCollection<AsignacionPresupuestoSucursalDetalle> { }
}

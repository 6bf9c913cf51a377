/*
 * Holds one month of an accounting budget: the amount budgeted and the amount reclassified. It
 * keeps a reference to its parent PresupuestoContabilidad and plain company, branch, year and
 * account keys. Only Id, Mes and the two amounts raise change notifications, and the rest are
 * plain assignments. Each value has a read-only text twin for display, and those twins are never
 * notified. ListaPresupuestoContabilidadDetalle is an observable collection of these lines.
 */
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    public class PresupuestoContabilidadDetalle : PropertyChange
    {
        private int _id;
        private PresupuestoContabilidad _presupuestoContabilidad;
        private int _mes;
        private decimal _importePresupuesto;
        private decimal _importeReclasificado;

        private int _empresaClave;
        private int _sucursalClave;
        private int _anio;
        private string _cuenta;

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public PresupuestoContabilidad PresupuestoContabilidad
        {
            get { return _presupuestoContabilidad; }
            // This setter raises no notification, so swapping the parent is not seen by bindings.
            set { _presupuestoContabilidad = value; }
        }

        public int Mes
        {
            get { return _mes; }
            set
            {
                _mes = value;
                RaisePropertyChange("Mes");
            }
        }

        public decimal ImportePresupuesto
        {
            get { return _importePresupuesto; }
            set
            {
                _importePresupuesto = value;
                RaisePropertyChange("ImportePresupuesto");
            }
        }

        public decimal ImporteReclasificado
        {
            get { return _importeReclasificado; }
            set
            {
                _importeReclasificado = value;
                RaisePropertyChange("ImporteReclasificado");
            }
        }

        /// <summary>
        /// EmpresaClave, SucursalClave, Anio and Cuenta are plain assignments with no
        /// notifications.
        /// </summary>
        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }

        public string EmpresaClaveRender
        {
            // Uses plain integer text with no grouping. For example, 12 becomes "12". The empty
            // setter discards what is written to it.
            get { return _empresaClave.ToString(); }
            set { }
        }

        public int SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }

        public string SucursalClaveRender
        {
            get { return _sucursalClave.ToString(); }
            set { }
        }

        public int Anio
        {
            get { return _anio; }
            set { _anio = value; }
        }

        public string AnioRender
        {
            get { return _anio.ToString(); }
            set { }
        }

        public string Cuenta
        {
            get { return _cuenta; }
            set { _cuenta = value; }
        }

        public string MesRender
        {
            // Delegates the month name to Tools.ObtenerMesNombre, passing Mes and true.
            get { return VelleLio.Silverlight.Base.Tools.ObtenerMesNombre(this.Mes, true); }
            set { }
        }

        public string ImportePresupuestoRender
        {
            // For example, 15000.5 renders as "15,000.50" under a culture that uses comma grouping
            // and a period as the decimal mark.
            get { return ImportePresupuesto.ToString("#,##0.00"); }
            set { }
        }

        public string ImporteReclasificadoRender
        {
            // This uses the same format as the budget amount, so both columns line up at two
            // decimals.
            get { return ImporteReclasificado.ToString("#,##0.00"); }
            set { }
        }
    }

    public class ListaPresupuestoContabilidadDetalle : System.Collections.ObjectModel.ObservableCollection<PresupuestoContabilidadDetalle>
    {
    }
}

/*
 * Defines a budget assignment detail line tied to a project account, with a concept, an amount and
 * a parent assignment, plus an empty ObservableCollection subclass for lists of such lines. The
 * constructor creates a blank CuentaProyecto so that PresupuestoDetalleNombreGrid can read its
 * Nombre without a prior assignment.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class AsignacionPresupuestoProyectoDetalle : PropertyChange
    {
        public AsignacionPresupuestoProyectoDetalle() {
            this.CuentaProyecto = new CuentaProyecto();
        }

        private long _id;
        public long Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        private int _orden;
        public int Orden {
            get { return _orden; }
            set
            {
                _orden = value;
                RaisePropertyChange("Orden");
            }
        }
        
        private CuentaProyecto _cuentaProyecto;
        public CuentaProyecto CuentaProyecto {
            get { return _cuentaProyecto; }
            set {
                _cuentaProyecto = value;
                RaisePropertyChange("CuentaProyecto");
            }
        }

        private string _concepto;
        public string Concepto {
            get { return _concepto; }
            set {
                _concepto = value;
                RaisePropertyChange("Concepto");
            }
        }

        private decimal _importe;
        public decimal Importe {
            get { return _importe; }
            set {
                _importe = value;
                RaisePropertyChange("Importe");
            }
        }
        /// <summary>
        /// Formats Importe with thousands grouping and exactly two decimals, so 1234.5 gives
        /// 1,234.50; the empty setter discards writes.
        /// </summary>
        public string ImporteRender
        {
            get { return Importe.ToString("#,##0.00"); }
            set { }
        }
        private AsignacionPresupuestoProyecto _asignacionPresupuesto;
        public AsignacionPresupuestoProyecto AsignacionPresupuesto
        {
            get { return _asignacionPresupuesto; }
            set {
                _asignacionPresupuesto = value;
                RaisePropertyChange("AsignacionPresupuesto");
            }
        }

        private string _presupuestoDetalleNombreGrid;
        public string PresupuestoDetalleNombreGrid
        {
            get
            {
                // The name is rebuilt only when an account exists, a concept is set and the
                // account name is not the empty string; otherwise the last built or assigned value
                // is returned, which starts as null. Example: Nombre Materiales and Concepto
                // Cemento give Materiales (Cemento). A null Nombre passes the test and gives "
                // (Cemento)".
                if (this.CuentaProyecto != null && this.Concepto != null && this.CuentaProyecto.Nombre!="")
                {
                    _presupuestoDetalleNombreGrid = string.Format("{0} ({1})", this.CuentaProyecto.Nombre, this.Concepto);
                }
                return _presupuestoDetalleNombreGrid;
            }
            set
            {
                _presupuestoDetalleNombreGrid = value;
            }
        }

    }

    public class ListaAsignacionPresupuestoProyectoDetalle : ObservableCollection<AsignacionPresupuestoProyectoDetalle>
    {
    
    }
}

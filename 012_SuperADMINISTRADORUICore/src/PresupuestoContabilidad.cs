/*
 * Groups an Id, Empresa, Sucursal, Anio, CuentaContable and CentroCosto with a Detalle list. Every
 * setter except the one for Detalle stores the value and then calls RaisePropertyChange with the
 * property's name.
 */
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    public class PresupuestoContabilidad : PropertyChange
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        private EmpresaDTO _empresa;
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }

        private SucursalDTO _sucursal;
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
        }

        private int _anio;
        public int Anio
        {
            get { return _anio; }
            set { _anio = value; RaisePropertyChange("Anio"); }
        }

        private CuentaContable _cuentaContable;
        public CuentaContable CuentaContable
        {
            get { return _cuentaContable; }
            set { _cuentaContable = value; RaisePropertyChange("CuentaContable"); }
        }

        private CentroCosto _centroCosto;
        public CentroCosto CentroCosto
        {
            get { return _centroCosto; }
            set { _centroCosto = value; RaisePropertyChange("CentroCosto"); }
        }

        private ListaPresupuestoContabilidadDetalle _detalle;
        /// <summary>
        /// Stores the list without calling RaisePropertyChange. It starts null, since nothing in
        /// this class creates it.
        /// </summary>
        public ListaPresupuestoContabilidadDetalle Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }
    }
}

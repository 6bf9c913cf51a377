/*
 * Groups a company, a branch, a detail list and an InformacionGenerica object into one bindable
 * record. Each setter stores its value and then calls RaisePropertyChange with the property name.
 * ListaComisionEntrega collects such records.
 */
using System.Collections.ObjectModel;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ComisionEntrega : PropertyChange
    {
        #region
        private int _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        /// <summary>
        /// Detalle starts null, so callers must assign a list before adding lines to it.
        /// </summary>
        private ListaComisionEntregaDetalle _detalle;
        private InformacionGenerica _informacionGenerica;

        /// <summary>
        /// Leaves every field at its default; no detail list or InformacionGenerica object is
        /// created here.
        /// </summary>
        public ComisionEntrega() { }

        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public EmpresaDTO Empresa
        {
            get
            {
                return _empresa;
            }
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        public SucursalDTO Sucursal
        {
            get
            {
                return _sucursal;
            }
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        public ListaComisionEntregaDetalle Detalle
        {
            get
            {
                return _detalle;
            }
            set
            {
                // Replacing Detalle swaps the whole list reference and raises "Detalle". Adding
                // items to the current list goes through that list, not through this setter.
                _detalle = value;
                RaisePropertyChange("Detalle");
            }
        }

        public InformacionGenerica InformacionGenerica
        {
            get
            {
                return _informacionGenerica;
            }
            set
            {
                _informacionGenerica = value;
                RaisePropertyChange("InformacionGenerica");
            }
        }
        #endregion 
    }

    /// <summary>
    /// Adds nothing to ObservableCollection, so add and remove notices come from the base class
    /// alone.
    /// </summary>
    public class ListaComisionEntrega : ObservableCollection<ComisionEntrega>
    {
    }
}

/*
 * Bindable record that ties a Proveedor, an EmpresaDTO, a SucursalDTO and an ArticuloDTO to a
 * Clave and a Costo. Every setter stores its value and raises a change notification under the
 * property's own name. Both constructors replace null references with new empty instances, so
 * bindings to nested members always find an object. ListaArticuloProveedor holds these records in
 * an observable collection for list views.
 */
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ArticuloProveedor : PropertyChange
    {
        private long _id;
        private string _clave;
        private Proveedor _proveedor;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private ArticuloDTO _articulo;
        private decimal _costo;

        /// <summary>
        /// Id is a long here, while the second constructor accepts only values that fit in an int.
        /// </summary>
        public long Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }


        public Proveedor Proveedor
        {
            get { return _proveedor; }
            set
            {
                _proveedor = value;
                RaisePropertyChange("Proveedor");
            }
        }


        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }


        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }


        public ArticuloDTO Articulo
        {
            get { return _articulo; }
            set
            {
                _articulo = value;
                RaisePropertyChange("Articulo");
            }
        }


        public string Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }


        public decimal Costo
        {
            get { return _costo; }
            set
            {
                _costo = value;
                RaisePropertyChange("Costo");
            }
        }

        /// <summary>
        /// Fields start null, so every check passes on a new object. Each default goes through its
        /// setter, which means RaisePropertyChange is called four times during construction.
        /// </summary>
        public ArticuloProveedor()
        {
            if (Proveedor == null)
            {
                Proveedor = new Proveedor();
            }
            if (Empresa == null)
            {
                Empresa = new EmpresaDTO();
            }
            if (Sucursal == null)
            {
                Sucursal = new SucursalDTO();
            }
            if (Articulo == null)
            {
                Articulo = new ArticuloDTO();
            }
        }

        /// <summary>
        /// Sets the same defaults as the parameterless constructor, then sets Id last. The int
        /// argument widens to long without loss.
        /// </summary>
        public ArticuloProveedor(int id)
        {
            if (Proveedor == null)
            {
                Proveedor = new Proveedor();
            }
            if (Empresa == null)
            {
                Empresa = new EmpresaDTO();
            }
            if (Sucursal == null)
            {
                Sucursal = new SucursalDTO();
            }
            if (Articulo == null)
            {
                Articulo = new ArticuloDTO();
            }
            Id = id;
        }
    }
    /// <summary>
    /// Adds no members. Add, remove and reset events all come from ObservableCollection.
    /// </summary>
    public class ListaArticuloProveedor : ObservableCollection<ArticuloProveedor>
    {
    }
}

/*
 * Links a supplier, held only as a nullable int, to a TipoOpTercero and a DiotOperacion, raising a
 * change notification whenever a property is set. The parameterless and Id constructors fill both
 * references with new empty instances.
 */
using System.ComponentModel.DataAnnotations;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ProveedorDiot : PropertyChange
    {
        private int _id;
        /// <summary>
        /// Null when no supplier number was given. Only the three-argument constructor sets it at
        /// construction.
        /// </summary>
        private int? _proveedor;
        private TipoOpTercero _tiposOpTerceros;
        private DiotOperacion _operacion;

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }
        public int? Proveedor
        {
            get { return _proveedor; }
            set
            {
                _proveedor = value;
                RaisePropertyChange("Proveedor");
            }
        }

        public TipoOpTercero TiposOpTerceros
        {
            get { return _tiposOpTerceros; }
            set
            {
                _tiposOpTerceros = value;
                RaisePropertyChange("TiposOpTerceros");
            }
        }

        public DiotOperacion Operacion
        {
            get { return _operacion; }
            set
            {
                _operacion = value;
                RaisePropertyChange("Operacion");
            }
        }

        public ProveedorDiot()
        {
            if (TiposOpTerceros == null)
            {
                TiposOpTerceros = new TipoOpTercero();
            }
            if (Operacion == null)
            {
                Operacion = new DiotOperacion();
            }
        }

        public ProveedorDiot(int id)
        {
            // Id is set before the defaults. The steps touch separate fields, so their order does
            // not change the result.
            Id = id;

            if (TiposOpTerceros == null)
            {
                TiposOpTerceros = new TipoOpTercero();
            }
            if (Operacion == null)
            {
                Operacion = new DiotOperacion();
            }
        }

        /// <summary>
        /// Writes the backing fields directly, so RaisePropertyChange is not called. Null arguments
        /// stay null, and Id keeps its default of 0.
        /// </summary>
        public ProveedorDiot(int prov, TipoOpTercero tipotercero, DiotOperacion operacion)
        {
            _proveedor = prov;
            _tiposOpTerceros = tipotercero;
            _operacion = operacion;
        }

    }
}

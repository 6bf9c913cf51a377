/*
 * Pairs a purchase id with its supplier and a nullable cancellation date as three plain get/set
 * properties, and FechaCancelacion stays null unless assigned.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class CompraMovimientoInventario
    {
        private Int64 _id;
        private DateTime? _fechaCancelacion;
        private ProveedorDTO _proveedor;

        public Int64 Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public DateTime? FechaCancelacion
        {
            get { return _fechaCancelacion; }
            set { _fechaCancelacion = value; }
        }

        public ProveedorDTO Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; }
        }
    }
}

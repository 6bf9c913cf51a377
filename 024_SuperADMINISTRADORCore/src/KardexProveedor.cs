/*
 * Holds one line of a supplier-level inventory record. Each line ties together the company,
 * branch, inventory account, supplier and article it belongs to, the movement detail it came from,
 * the quantities that went in and out, a stock figure and an optional cancellation date. The
 * [DataMember] properties only wrap their fields and travel through data-contract serialization.
 * The report properties below them carry no [DataMember], so they are not serialized; they are
 * computed on each read from those fields. KardexProveedorAfecta pairs an id with a movement
 * detail and is reached through EntradaAfecta.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class KardexProveedor
    {
        private Int64 _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private CuentaInventario _cuentaInventario;
        private ProveedorDTO _proveedor;
        private ArticuloDTO _articuloServicio;
        private MovimientoInventarioDetalle _movimientoInventarioDetalle;
        private DateTime _fecha;
        /// <summary>
        /// Nullable, unlike Fecha; null leaves the cancellation date unset.
        /// </summary>
        private DateTime? _fechaCancelado;
        private Decimal _cantidadEntrada;
        private Decimal _cantidadSalida;
        /// <summary>
        /// Stored as given; nothing in this class recomputes it from the entry and exit quantities.
        /// </summary>
        private Decimal _existencia;
        private KardexProveedorAfecta _entradaAfecta;
        [DataMember]
        public Int64 Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        [DataMember]
        public CuentaInventario CuentaInventario
        {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; }
        }

        [DataMember]
        public ProveedorDTO Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; }
        }

        [DataMember]
        public ArticuloDTO ArticuloServicio
        {
            get { return _articuloServicio; }
            set { _articuloServicio = value; }
        }

        [DataMember]
        public MovimientoInventarioDetalle MovimientoInventarioDetalle
        {
            get { return _movimientoInventarioDetalle; }
            set { _movimientoInventarioDetalle = value; }
        }

        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        [DataMember]
        public DateTime? FechaCancelado
        {
            get { return _fechaCancelado; }
            set { _fechaCancelado = value; }
        }

        [DataMember]
        public Decimal CantidadEntrada
        {
            get { return _cantidadEntrada; }
            set { _cantidadEntrada = value; }
        }

        [DataMember]
        public Decimal CantidadSalida
        {
            get { return _cantidadSalida; }
            set { _cantidadSalida = value; }
        }

        [DataMember]
        public Decimal Existencia
        {
            get { return _existencia; }
            set { _existencia = value; }
        }

        [DataMember]
        public KardexProveedorAfecta EntradaAfecta
        {
            get { return _entradaAfecta; }
            set { _entradaAfecta = value; }
        }


        //Reporte
        public string EmpresaClave
        {
            // The report getters dereference their related object without a null check. Empresa,
            // Sucursal, CuentaInventario, Proveedor and ArticuloServicio must therefore be set
            // before these are read, or a NullReferenceException is thrown.
            get { return this.Empresa.Clave.ToString(); }
        }

        public string SucursalClave
        {
            get { return this.Sucursal.Clave.ToString(); }
        }
        public string CuentaClave
        {
            get { return this.CuentaInventario.Clave.ToString(); }
        }


        public string FechaReporte
        {
            // ToShortDateString follows the current thread culture, so the same Fecha can print
            // with a different day and month order on different machines.
            get { return this.Fecha.ToShortDateString(); }
        }

        public string ProveedorClave
        {
            get { return this.Proveedor.Clave.ToString(); }
        }

        public Decimal EntradasMenosSalidas
        {
            // Entries minus exits for this line only; for example, 10 in and 4 out gives 6, and a
            // pure exit line gives a negative value.
            get { return this._cantidadEntrada - this._cantidadSalida; }
        }

        public string ArticuloClave
        {
            // Unlike the other key getters, this returns Clave with no ToString call, so a null
            // Clave comes back as null.
            get { return this.ArticuloServicio.Clave; }
        }

    }

    /// <summary>
    /// Couples an id with an inventory movement detail; KardexProveedor.EntradaAfecta holds one of
    /// these.
    /// </summary>
    public class KardexProveedorAfecta
    {
        private Int64 _id;
        private MovimientoInventarioDetalle _movimientoInventarioDetalle;

        [DataMember]
        public Int64 Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public MovimientoInventarioDetalle MovimientoInventarioDetalle
        {
            get { return _movimientoInventarioDetalle; }
            set { _movimientoInventarioDetalle = value; }
        }

    }
}

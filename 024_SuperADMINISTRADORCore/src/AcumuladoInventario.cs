/*
 * Holds accumulated inventory amounts as a serializable data contract. One record ties an id, a
 * company, a branch, an inventory account, an article and a year to thirteen cargo amounts and
 * thirteen abono amounts. The class only stores values: it computes no totals or balances, and
 * nothing in it links the cargo and abono slots except their shared numbering. Each private field
 * backs exactly one public property, and every property carries [DataMember], so a serializer
 * reads and writes the whole record through the properties.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// With [DataContract], only members marked [DataMember] are serialized. Here those members are
    /// the properties, and their names become the contract member names, so renaming a property
    /// changes the serialized form.
    /// </summary>
    [DataContract]
    public class AcumuladoInventario
    {
        #region Variables private

        private int _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private CuentaInventario _cuenta;
        private ArticuloDTO _articulo;
        private int _anio;
        /// <summary>
        /// The cargo fields run from _cargo0 to _cargo12, which gives thirteen slots. No code here
        /// sums them or maps an index to a period, so each slot is set and read on its own.
        /// </summary>
        private decimal _cargo0;
        private decimal _cargo1;
        private decimal _cargo2;
        private decimal _cargo3;
        private decimal _cargo4;
        private decimal _cargo5;
        private decimal _cargo6;
        private decimal _cargo7;
        private decimal _cargo8;
        private decimal _cargo9;
        private decimal _cargo10;
        private decimal _cargo11;
        private decimal _cargo12;
        /// <summary>
        /// The abono fields mirror the cargo ones, from _abono0 to _abono12. Abono n pairs with
        /// Cargo n only by name, and nothing here keeps the two balanced.
        /// </summary>
        private decimal _abono0;
        private decimal _abono1;
        private decimal _abono2;
        private decimal _abono3;
        private decimal _abono4;
        private decimal _abono5;
        private decimal _abono6;
        private decimal _abono7;
        private decimal _abono8;
        private decimal _abono9;
        private decimal _abono10;
        private decimal _abono11;
        private decimal _abono12;

        #endregion
        #region Propiedades

        /// <summary>
        /// Id starts at 0 on a new instance, and nothing here assigns or checks it.
        /// </summary>
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Empresa, Sucursal, Cuenta and Articulo are references that start null and are never
        /// checked, so code that reads them must allow for null.
        /// </summary>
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

        /// <summary>
        /// Cuenta uses the type CuentaInventario, not the CuentaInventarioDTO that
        /// AuditoriasExpressInventarioFisicoDetalle exposes.
        /// </summary>
        [DataMember]
        public CuentaInventario Cuenta
        {
            get { return _cuenta; }
            set { _cuenta = value; }
        }

        [DataMember]
        public ArticuloDTO Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }

        /// <summary>
        /// Anio is a plain int with no range check, so any value, including 0, is accepted.
        /// </summary>
        [DataMember]
        public int Anio
        {
            get { return _anio; }
            set { _anio = value; }
        }

        /// <summary>
        /// Every cargo slot is a decimal that defaults to 0m, so an amount that was never set reads
        /// the same as a real zero. For example, a record with only Cargo3 = 10 returns 0 from
        /// every other Cargo property.
        /// </summary>
        [DataMember]
        public decimal Cargo0
        {
            get { return _cargo0; }
            set { _cargo0 = value; }
        }

        [DataMember]
        public decimal Cargo1
        {
            get { return _cargo1; }
            set { _cargo1 = value; }
        }

        [DataMember]
        public decimal Cargo2
        {
            get { return _cargo2; }
            set { _cargo2 = value; }
        }

        [DataMember]
        public decimal Cargo3
        {
            get { return _cargo3; }
            set { _cargo3 = value; }
        }

        [DataMember]
        public decimal Cargo4
        {
            get { return _cargo4; }
            set { _cargo4 = value; }
        }

        [DataMember]
        public decimal Cargo5
        {
            get { return _cargo5; }
            set { _cargo5 = value; }
        }

        [DataMember]
        public decimal Cargo6
        {
            get { return _cargo6; }
            set { _cargo6 = value; }
        }

        [DataMember]
        public decimal Cargo7
        {
            get { return _cargo7; }
            set { _cargo7 = value; }
        }

        [DataMember]
        public decimal Cargo8
        {
            get { return _cargo8; }
            set { _cargo8 = value; }
        }

        [DataMember]
        public decimal Cargo9
        {
            get { return _cargo9; }
            set { _cargo9 = value; }
        }

        [DataMember]
        public decimal Cargo10
        {
            get { return _cargo10; }
            set { _cargo10 = value; }
        }

        [DataMember]
        public decimal Cargo11
        {
            get { return _cargo11; }
            set { _cargo11 = value; }
        }

        [DataMember]
        public decimal Cargo12
        {
            get { return _cargo12; }
            set { _cargo12 = value; }
        }

        /// <summary>
        /// The abono slots behave the same way: they default to 0m and have no sign check, so a
        /// negative amount is stored as given.
        /// </summary>
        [DataMember]
        public decimal Abono0
        {
            get { return _abono0; }
            set { _abono0 = value; }
        }

        [DataMember]
        public decimal Abono1
        {
            get { return _abono1; }
            set { _abono1 = value; }
        }

        [DataMember]
        public decimal Abono2
        {
            get { return _abono2; }
            set { _abono2 = value; }
        }

        [DataMember]
        public decimal Abono3
        {
            get { return _abono3; }
            set { _abono3 = value; }
        }

        [DataMember]
        public decimal Abono4
        {
            get { return _abono4; }
            set { _abono4 = value; }
        }

        [DataMember]
        public decimal Abono5
        {
            get { return _abono5; }
            set { _abono5 = value; }
        }

        [DataMember]
        public decimal Abono6
        {
            get { return _abono6; }
            set { _abono6 = value; }
        }

        [DataMember]
        public decimal Abono7
        {
            get { return _abono7; }
            set { _abono7 = value; }
        }

        [DataMember]
        public decimal Abono8
        {
            get { return _abono8; }
            set { _abono8 = value; }
        }

        [DataMember]
        public decimal Abono9
        {
            get { return _abono9; }
            set { _abono9 = value; }
        }

        [DataMember]
        public decimal Abono10
        {
            get { return _abono10; }
            set { _abono10 = value; }
        }

        [DataMember]
        public decimal Abono11
        {
            get { return _abono11; }
            set { _abono11 = value; }
        }

        [DataMember]
        public decimal Abono12
        {
            get { return _abono12; }
            set { _abono12 = value; }
        }

        #endregion
    }
}

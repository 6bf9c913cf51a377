/*
 * Holds one year of accumulated receivable movements, keyed by company, branch, account, client
 * and year, as a WCF data contract. Thirteen charge amounts (Cargo0 to Cargo12) and thirteen
 * payment amounts (Abono0 to Abono12) sit in separate fields, and each is exposed through a
 * DataMember property, so DataContractSerializer carries every one of them. The class only stores
 * values and computes no totals or balances, so any sum across the slots is left to the caller. No
 * constructor is declared, so a new instance starts with a zero Id and year, null references and
 * every amount at 0.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class AcumuladoCXC
    {
        private int _id;
        /// <summary>
        /// These four references start null and are never created here, so code that reads Empresa,
        /// Sucursal, Cuenta or Cliente must handle a missing object.
        /// </summary>
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private CuentaDeCuentaPorCobrar _cuenta;
        private ClienteDTO _cliente;
        /// <summary>
        /// Plain int with no range check; it stays 0 until something assigns it.
        /// </summary>
        private int _anio;
        /// <summary>
        /// Charge slots are numbered 0 through 12, which gives thirteen values rather than twelve.
        /// The numeric suffix is the only thing that ties a slot to its position.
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
        /// Payment slots mirror the charge slots one for one, so Cargo3 and Abono3 belong to the
        /// same slot number.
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

        /// <summary>
        /// A DataMember without an explicit Name uses the property name as its contract member
        /// name, so renaming any property in this class changes the serialized shape that the other
        /// side expects.
        /// </summary>
        [DataMember]
        public int Id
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

        /// <summary>
        /// Cuenta is typed as CuentaDeCuentaPorCobrar and not a general account type, so only that
        /// kind of account fits in this record.
        /// </summary>
        [DataMember]
        public CuentaDeCuentaPorCobrar Cuenta
        {
            get { return _cuenta; }
            set { _cuenta = value; }
        }

        [DataMember]
        public ClienteDTO Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }

        [DataMember]
        public int Anio
        {
            get { return _anio; }
            set { _anio = value; }
        }

        /// <summary>
        /// Decimal keeps exact base-ten amounts, so summing the thirteen slots does not drift the
        /// way binary floating point would.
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
    }
}

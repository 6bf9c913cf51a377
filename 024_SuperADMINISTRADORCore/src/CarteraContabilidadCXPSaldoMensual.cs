/*
 * Holds twenty-six decimal amounts for one combination of year, empresa, sucursal, proveedor and
 * CarteraContabilidadCXPTipo. The amounts form two parallel sets of thirteen, D00 to D12 and H00
 * to H12. Every property is a DataMember. No totals or balances are computed: each amount is an
 * independent value that defaults to zero. ListaCarteraContabilidadCXPSaldoMensual wraps these
 * records in an ObservableCollection, so adding, removing or replacing items raises change
 * notifications.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract()]
    public class CarteraContabilidadCXPSaldoMensual
    {
        /// <summary>
        /// Id is a long. Anio and the four references below are stored without null or range
        /// checks, and nothing here prevents two records with the same combination.
        /// </summary>
        private long _id;
        private int _anio;
        /// <summary>
        /// Empresa, Sucursal and Proveedor are whole DTO objects marked DataMember, so serializing
        /// a record also serializes whatever those objects' own contracts expose.
        /// </summary>
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private ProveedorDTO _proveedor;
        private CarteraContabilidadCXPTipo _carteraContabilidadCXPTipo;
        /// <summary>
        /// Each set has thirteen slots with suffixes 00 to 12. The code treats slot 00 exactly like
        /// 01 through 12, so what each slot holds is decided by whoever fills the record.
        /// </summary>
        private decimal _d00;
        private decimal _d01;
        private decimal _d02;
        private decimal _d03;
        private decimal _d04;
        private decimal _d05;
        private decimal _d06;
        private decimal _d07;
        private decimal _d08;
        private decimal _d09;
        private decimal _d10;
        private decimal _d11;
        private decimal _d12;
        /// <summary>
        /// The H set mirrors the D set slot for slot. No property relates a D value to its H
        /// counterpart, for example by subtracting one from the other.
        /// </summary>
        private decimal _h00;
        private decimal _h01;
        private decimal _h02;
        private decimal _h03;
        private decimal _h04;
        private decimal _h05;
        private decimal _h06;
        private decimal _h07;
        private decimal _h08;
        private decimal _h09;
        private decimal _h10;
        private decimal _h11;
        private decimal _h12;

        public CarteraContabilidadCXPSaldoMensual()
        {
        }

        #region Propiedades
        [DataMember()]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember()]
        public int Anio
        {
            get { return _anio; }
            set { _anio = value; }
        }

        [DataMember()]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        [DataMember()]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        [DataMember()]
        public ProveedorDTO Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; }
        }

        [DataMember()]
        public CarteraContabilidadCXPTipo CarteraContabilidadCXPTipo
        {
            get { return _carteraContabilidadCXPTipo; }
            set { _carteraContabilidadCXPTipo = value; }
        }

        /// <summary>
        /// Each amount is its own property rather than an array element, so code that walks a set
        /// must name all thirteen explicitly, D00, D01 … D12. Adding a slot means adding a new
        /// field, a new property and its DataMember.
        /// </summary>
        [DataMember()]
        public decimal D00
        {
            get { return _d00; }
            set { _d00 = value; }
        }

        [DataMember()]
        public decimal D01
        {
            get { return _d01; }
            set { _d01 = value; }
        }

        [DataMember()]
        public decimal D02
        {
            get { return _d02; }
            set { _d02 = value; }
        }

        [DataMember()]
        public decimal D03
        {
            get { return _d03; }
            set { _d03 = value; }
        }

        [DataMember()]
        public decimal D04
        {
            get { return _d04; }
            set { _d04 = value; }
        }

        [DataMember()]
        public decimal D05
        {
            get { return _d05; }
            set { _d05 = value; }
        }

        [DataMember()]
        public decimal D06
        {
            get { return _d06; }
            set { _d06 = value; }
        }

        [DataMember()]
        public decimal D07
        {
            get { return _d07; }
            set { _d07 = value; }
        }

        [DataMember()]
        public decimal D08
        {
            get { return _d08; }
            set { _d08 = value; }
        }

        [DataMember()]
        public decimal D09
        {
            get { return _d09; }
            set { _d09 = value; }
        }

        [DataMember()]
        public decimal D10
        {
            get { return _d10; }
            set { _d10 = value; }
        }

        [DataMember()]
        public decimal D11
        {
            get { return _d11; }
            set { _d11 = value; }
        }

        [DataMember()]
        public decimal D12
        {
            get { return _d12; }
            set { _d12 = value; }
        }

        /// <summary>
        /// H00 through H12 follow the same pattern. Because the default is 0m, an unset slot looks
        /// the same as a real zero amount.
        /// </summary>
        [DataMember()]
        public decimal H00
        {
            get { return _h00; }
            set { _h00 = value; }
        }

        [DataMember()]
        public decimal H01
        {
            get { return _h01; }
            set { _h01 = value; }
        }

        [DataMember()]
        public decimal H02
        {
            get { return _h02; }
            set { _h02 = value; }
        }

        [DataMember()]
        public decimal H03
        {
            get { return _h03; }
            set { _h03 = value; }
        }

        [DataMember()]
        public decimal H04
        {
            get { return _h04; }
            set { _h04 = value; }
        }

        [DataMember()]
        public decimal H05
        {
            get { return _h05; }
            set { _h05 = value; }
        }

        [DataMember()]
        public decimal H06
        {
            get { return _h06; }
            set { _h06 = value; }
        }

        [DataMember()]
        public decimal H07
        {
            get { return _h07; }
            set { _h07 = value; }
        }

        [DataMember()]
        public decimal H08
        {
            get { return _h08; }
            set { _h08 = value; }
        }

        [DataMember()]
        public decimal H09
        {
            get { return _h09; }
            set { _h09 = value; }
        }

        [DataMember()]
        public decimal H10
        {
            get { return _h10; }
            set { _h10 = value; }
        }

        [DataMember()]
        public decimal H11
        {
            get { return _h11; }
            set { _h11 = value; }
        }

        [DataMember()]
        public decimal H12
        {
            get { return _h12; }
            set { _h12 = value; }
        }
        #endregion
    }

    /// <summary>
    /// This empty subclass only fixes the element type. It behaves exactly like
    /// ObservableCollection of these records, raising CollectionChanged on each add, remove, move
    /// or replace.
    /// </summary>
    public class ListaCarteraContabilidadCXPSaldoMensual : ObservableCollection<CarteraContabilidadCXPSaldoMensual>
    {

    }
}

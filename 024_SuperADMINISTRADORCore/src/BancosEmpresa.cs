/*
 * Carries one bank-balance line keyed by company, branch, concept and currency, with a balance, a
 * currency type and a movement type. Each of the four keys is flattened onto the row as id, key
 * and name fields rather than held as a nested object. Detalle nests the breakdown behind the
 * line, and ListaBancosEmpresa groups lines in an observable collection. All members are
 * pass-through data-contract members, so whoever fills the row must keep the id, key and name of
 * each entity consistent.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class BancosEmpresa
    {
        private int _idEmpresa;
        private int _claveEmpresa;
        private string _nombreEmpresa;
        private int _idSucursal;
        private int _claveSucursal;
        private string _nombreSucursal;
        private int _claveConceptoIET;
        private string _NombreConceptoIET;
        private int _idMoneda;
        private int _claveMoneda;
        private string _nombreMoneda;
        /// <summary>
        /// Saldo holds whatever figure the filler supplies; nothing here recomputes it from
        /// Detalle.
        /// </summary>
        private decimal _saldo;
        private int _tipoMoneda;
        /// <summary>
        /// Null until assigned; the class never creates the list itself.
        /// </summary>
        private ListaBancosEmpresaDetalle _detalle;

        [DataMember]
        public ListaBancosEmpresaDetalle Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }


        [DataMember]
        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }
        [DataMember]
        public int ClaveEmpresa
        {
            get { return _claveEmpresa; }
            set { _claveEmpresa = value; }
        }
        [DataMember]
        public string NombreEmpresa
        {
            get { return _nombreEmpresa; }
            set { _nombreEmpresa = value; }
        }

        [DataMember]
        public int IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }
        [DataMember]
        public int ClaveSucursal
        {
            get { return _claveSucursal; }
            set { _claveSucursal = value; }
        }
        [DataMember]
        public string NombreSucursal
        {
            get { return _nombreSucursal; }
            set { _nombreSucursal = value; }
        }

        [DataMember]
        public int ClaveConceptoIET
        {
            get { return _claveConceptoIET; }
            set { _claveConceptoIET = value; }
        }
        [DataMember]
        public string NombreConceptoIET
        {
            get { return _NombreConceptoIET; }
            set { _NombreConceptoIET = value; }
        }

        [DataMember]
        public int IdMoneda
        {
            get { return _idMoneda; }
            set { _idMoneda = value; }
        }
        /// <summary>
        /// TipoMoneda is an int separate from IdMoneda and ClaveMoneda, so one currency is
        /// described by three independent numbers.
        /// </summary>
        [DataMember]
        public int TipoMoneda
        {
            get { return _tipoMoneda; }
            set { _tipoMoneda = value; }
        }
        [DataMember]
        public int ClaveMoneda
        {
            get { return _claveMoneda; }
            set { _claveMoneda = value; }
        }
        [DataMember]
        public string NombreMoneda
        {
            get { return _nombreMoneda; }
            set { _nombreMoneda = value; }
        }

        [DataMember]
        public decimal Saldo
        {
            get { return _saldo; }
            set { _saldo = value; }
        }

        /// <summary>
        /// 1 credit (abono), 2 charge (cargo): ServiciosMovimientoTesoreria.ObtenerBancosPorEmpresa nets
        /// the rows by it.
        /// </summary>
        [DataMember]
        public int TipoMovimiento { get; set; }
    }

    /// <summary>
    /// Adds no members of its own; it gives a named type for a list of BancosEmpresa with
    /// collection-change notifications.
    /// </summary>
    public class ListaBancosEmpresa : ObservableCollection<BancosEmpresa>
    {
    
    }
}

/*
 * Records one customs-information detail line tied to an inventory movement. It holds quantities
 * out and in, a Saldo, the movement date, and the voucher series, folio, account key and movement
 * key as text. Every member except the owning InformacionAduanera is a DataMember.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class InformacionAduaneraDetalle
    {
        private long _id;

        /// <summary>
        /// Not marked DataMember, so DataContractSerializer neither writes nor restores this owner
        /// link; a deserialized detail has it null until it is set again.
        /// </summary>
        private InformacionAduanera _informacionAduaneraPertenece;

        private MovimientoInventarioDetalleDTO _movimientoInventarioDetalle;
        
        private decimal _cantidadSalida;
        
        private decimal _cantidadEntrada;

        /// <summary>
        /// Saldo is stored, not derived: after setting CantidadEntrada to 5 and CantidadSalida to
        /// 2, Saldo keeps whatever was last assigned rather than becoming 3.
        /// </summary>
        private decimal _saldo;

        /// <summary>
        /// Non-nullable, so an unset FechaMovimiento is DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _fechaMovimiento;

        private string _comprobanteSerie;

        /// <summary>
        /// Serie and folio are strings here, so leading zeros or letters are kept exactly as
        /// assigned.
        /// </summary>
        private string _comprobanteFolio;

        private string _cuentaInventarioClave;

        private string _movimientoInventarioClave;

        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public InformacionAduanera InformacionAduaneraPertenece
        {
            get { return _informacionAduaneraPertenece; }
            set { _informacionAduaneraPertenece = value; }
        }

        [DataMember]
        public MovimientoInventarioDetalleDTO MovimientoInventarioDetalle
        {
            get { return _movimientoInventarioDetalle; }
            set { _movimientoInventarioDetalle = value; }
        }

        [DataMember]
        public decimal CantidadSalida
        {
            get { return _cantidadSalida; }
            set { _cantidadSalida = value; }
        }

        [DataMember]
        public decimal CantidadEntrada
        {
            get { return _cantidadEntrada; }
            set { _cantidadEntrada = value; }
        }

        [DataMember]
        public decimal Saldo
        {
            get { return _saldo; }
            set { _saldo = value; }
        }

        [DataMember]
        public DateTime FechaMovimiento
        {
            get { return _fechaMovimiento; }
            set { _fechaMovimiento = value; }
        }

        [DataMember]
        public string ComprobanteSerie
        {
            get { return _comprobanteSerie; }
            set { _comprobanteSerie = value; }
        }

        [DataMember]
        public string ComprobanteFolio
        {
            get { return _comprobanteFolio; }
            set { _comprobanteFolio = value; }
        }

        [DataMember]
        public string CuentaInventarioClave
        {
            get { return _cuentaInventarioClave; }
            set { _cuentaInventarioClave = value; }
        }

        [DataMember]
        public string MovimientoInventarioClave
        {
            get { return _movimientoInventarioClave; }
            set { _movimientoInventarioClave = value; }
        }
    }
}

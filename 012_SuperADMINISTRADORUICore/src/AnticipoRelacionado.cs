/*
 * Carries one advance payment tied to a sale: the keys that locate the advance's own document
 * (company, branch, voucher type, Serie, Folio, IdAnticipo, Uuid), the amount Utilizado, currency
 * and exchange rate, and payment method and form ids with their display names. Every property just
 * reads or writes its backing field, so no value is checked, converted or derived here. The Venta
 * property ties the advance to one sale object.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.UI.Core
{
    public class AnticipoRelacionado
    {
        private bool _esMigracion;
        /// <summary>
        /// DataMember is on EsMigracion only; no other property in this class carries a
        /// serialization attribute.
        /// </summary>
        [DataMember]
        public bool EsMigracion
        {
            get { return _esMigracion; }
            set { _esMigracion = value; }
        }
        private decimal _tipoMoneda;
        /// <summary>
        /// Decimal here, while AnticiposConSaldo.TipoMoneda is Int32, so copying between the two
        /// types needs an explicit conversion.
        /// </summary>
        public decimal TipoMoneda
        {
            get { return _tipoMoneda; }
            set { _tipoMoneda = value; }
        }
        private decimal _tipoCambio;
        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }

        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private Int32 _idEmpresa;
        public Int32 IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }
        private Int32 _idSucursal;
        public Int32 IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }
        private Int32 _idTipoComprobante;
        public Int32 IdTipoComprobante
        {
            get { return _idTipoComprobante; }
            set { _idTipoComprobante = value; }
        }
        private String _serie;
        public String Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        private Int64 _folio;
        public Int64 Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
        private Int64 _idAnticipo;
        /// <summary>
        /// Int64, the same width as AnticiposConSaldo.IdVenta and wider than Id.
        /// </summary>
        public Int64 IdAnticipo
        {
            get { return _idAnticipo; }
            set { _idAnticipo = value; }
        }
        private String _uuid;
        public String Uuid
        {
            get { return _uuid; }
            set { _uuid = value; }
        }
        private decimal _utilizado;
        /// <summary>
        /// The setter accepts any decimal, including a negative amount or more than the advance has
        /// left.
        /// </summary>
        public decimal Utilizado
        {
            get { return _utilizado; }
            set { _utilizado = value; }
        }
        private Int32 idMetodo;
        public Int32 IdMetodo
        {
            get { return idMetodo; }
            set { idMetodo = value; }
        }
        private Int32 _idForma;
        public Int32 IdForma
        {
            get { return _idForma; }
            set { _idForma = value; }
        }
        private String _nombreMetodo;
        public String NombreMetodo
        {
            get { return _nombreMetodo; }
            set { _nombreMetodo = value; }
        }
        private String _nombreForma;
        public String NombreForma
        {
            get { return _nombreForma; }
            set { _nombreForma = value; }
        }

        private Venta _venta;

        /// <summary>
        /// Null until assigned; setting it only stores the reference and does not register this
        /// advance anywhere on the Venta side.
        /// </summary>
        public Venta Venta
        {
            get { return _venta; }
            set { _venta = value; }
        }
    }
}

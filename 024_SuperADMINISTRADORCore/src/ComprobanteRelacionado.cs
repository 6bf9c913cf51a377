/*
 * Carries a voucher related to another document as a data contract: a long id, company, branch and
 * voucher type numbers, a combined series-folio string, a purchase order reference and three
 * amounts. Each property maps one-to-one to a private field with no validation, and all nine are
 * serialized under their property names.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ComprobanteRelacionado
    {
        #region ATRIBUTOS PRIVATE

        private long _id;
        private int _empresa;
        private int _sucursal;
        private int _tipoComprobante;
        /// <summary>
        /// Series and folio arrive already joined in one string, unlike CompraCanceladaPagada,
        /// which builds SerieFolio from separate Serie and Folio values.
        /// </summary>
        private string _serieFolio;
        private string _ordenCompra;
        /// <summary>
        /// SubTotal, IVA and Total are independent; Total is not derived from the other two, so
        /// SubTotal 100 and IVA 16 leave Total at 0 until it is set.
        /// </summary>
        private decimal _subTotal;
        private decimal _iVA;
        private decimal _total;

        #endregion

        #region CONSTRUCTOR Y DESTRUCTOR
        public ComprobanteRelacionado()
        { }
        #endregion


        #region PROPIEDADES PUBLICAS

        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public int Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        [DataMember]
        public int Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        [DataMember]
        public int TipoComprobante
        {
            get { return _tipoComprobante; }
            set { _tipoComprobante = value; }
        }

        [DataMember]
        public string SerieFolio
        {
            get { return _serieFolio; }
            set { _serieFolio = value; }
        }

        [DataMember]
        public string OrdenCompra
        {
            get { return _ordenCompra; }
            set { _ordenCompra = value; }
        }

        [DataMember]
        public decimal SubTotal
        {
            get { return _subTotal; }
            set { _subTotal = value; }
        }

        [DataMember]
        public decimal IVA
        {
            get { return _iVA; }
            set { _iVA = value; }
        }

        [DataMember]
        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }

        #endregion
    }
}

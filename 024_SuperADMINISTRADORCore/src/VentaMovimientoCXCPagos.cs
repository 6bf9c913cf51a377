/*
 * Groups the receivable payment movements of one sale. The sale is identified by Id, company and
 * branch keys, Serie and Folio, alongside the list of payments and a Total.
 */
namespace SuperADMINISTRADOR.Core
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// The class is marked as a data contract, but none of its properties carries DataMember, so a
    /// DataContractSerializer writes none of these values.
    /// </summary>
    [DataContract]
    public class VentaMovimientoCXCPagos
    {
        private long _id;
        private int _empresa;
        private int _sucursal;
        private string _serie;
        private long _folio;
        /// <summary>
        /// Pagos stays null until assigned, and Total is stored on its own rather than summed from
        /// the list.
        /// </summary>
        private IList<VentaPagoMovimientoCXCPago> _pagos;
        private decimal _total;

        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        public int Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        public IList<VentaPagoMovimientoCXCPago> Pagos
        {
            get { return _pagos; }
            set { _pagos = value; }
        }

        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }
    }
}

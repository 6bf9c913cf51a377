/*
 * Holds one credit note related to a sale, all as plain fields without change notifications. It
 * carries its own id, the sale id, serie and folio, issue date, total, discount amount and
 * percentage, and days taken to pay.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class VentaNotaCreditoRelacionada
    {
        /// <summary>
        /// Id is an int while IdVenta and Folio are long, so their ranges differ.
        /// </summary>
        private int _id;
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
            }
        }

        private long _idVenta;
        public long IdVenta
        {
            get { return _idVenta; }
            set
            {
                _idVenta = value;
            }
        }

        /// <summary>
        /// Serie and Folio are kept separately; no combined text is built here.
        /// </summary>
        private String _serie;
        public String Serie
        {
            get { return _serie; }
            set
            {
                _serie = value;
            }
        }

        private long _folio;
        public long Folio
        {
            get { return _folio; }
            set
            {
                _folio = value;
            }
        }

        private DateTime _fechaEmision;
        public DateTime FechaEmision
        {
            get { return _fechaEmision; }
            set
            {
                _fechaEmision = value;
            }
        }

        private decimal _total;
        public decimal Total
        {
            get { return _total; }
            set
            {
                _total = value;
            }
        }

        private decimal _importeDescuento;
        public decimal ImporteDescuento
        {
            get { return _importeDescuento; }
            set
            {
                _importeDescuento = value;
            }
        }

        /// <summary>
        /// ImporteDescuento and PorcentajeDescuento are stored independently; neither is derived
        /// from the other or from Total.
        /// </summary>
        private decimal _porcentajeDescuento;
        public decimal PorcentajeDescuento
        {
            get { return _porcentajeDescuento; }
            set
            {
                _porcentajeDescuento = value;
            }
        }

        /// <summary>
        /// A plain int; this class does not compute it from FechaEmision.
        /// </summary>
        private int _diasEnPagar;
        public int DiasEnPagar
        {
            get { return _diasEnPagar; }
            set
            {
                _diasEnPagar = value;
            }
        }
    }
}

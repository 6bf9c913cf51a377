/*
 * Holds an invoice listed on a counter-receipt: id, series, folio, total and issue date. Two
 * read-only properties format the total and the date for display.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class FacturaContraRecibo
    {
        private long _idVenta;
        private string _serie;
        private long _folio;
        private decimal _total;
        private DateTime _emision;

        public long IdVenta
        {
            get { return _idVenta; }
            set { _idVenta = value; }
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

        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }

        public DateTime Emision
        {
            get { return _emision; }
            set { _emision = value; }
        }

        public string TotalRender
        {
            // Shows two decimals with group separators, so 1234.5 gives "1,234.50" where the
            // current culture uses comma and period. The separators follow the current culture.
            get { return Total.ToString("#,##0.00"); }
        }

        public string EmisionRender
        {
            // "/" becomes the current culture's date separator, and the day and month are
            // zero-padded.
            get { return Emision.ToString("dd/MM/yyyy"); }
        }
        
    }
}

/*
 * Plain display row with two Render properties that format Total and Emision; setters only store
 * values.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class RecetaDetalle
    {
        private string _sucursal;
        private DateTime _emision;
        private string _serieFolio;
        private decimal _total;

        public string Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        public DateTime Emision
        {
            get { return _emision; }
            set { _emision = value; }
        }

        public string SerieFolio
        {
            get { return _serieFolio; }
            set { _serieFolio = value; }
        }

        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }

        public string TotalRender
        {
            // Two fixed decimals with culture grouping: 987.6 gives 987.60.
            get { return Total.ToString("#,##0.00"); }
        }

        /// <summary>
        /// Shows the day first, then the month, then the four-digit year. The slash is the current
        /// culture's date separator.
        /// </summary>
        public string EmisionRender { get { return Emision.ToString("dd/MM/yyyy"); } }
    }
}

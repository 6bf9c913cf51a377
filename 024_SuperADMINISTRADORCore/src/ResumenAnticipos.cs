/*
 * Summarizes one advance payment by id, date, amount, source name and folio, and adds read-only
 * text forms of the date and amount for display.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ResumenAnticipos
    {
        #region miembros
        private long _id;
        private DateTime _fecha;
        private decimal _importe;
        private string _nombreOrigen;
        private long _folio;
        #endregion

        #region Propiedades

        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        [DataMember]
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }
        [DataMember]
        public string NombreOrigen
        {
            get { return _nombreOrigen; }
            set { _nombreOrigen = value; }
        }
        [DataMember]
        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
        /// <summary>
        /// Uses the current culture's short date pattern. It is not a DataMember, so it is
        /// recomputed from Fecha wherever it is read.
        /// </summary>
        public string FechaRender
        {
            get { return Fecha.ToShortDateString(); }
        }
        /// <summary>
        /// Formats with group separators and two decimals. For example, 1234567.5 gives
        /// 1,234,567.50 and 0 gives 0.00 under a comma and period culture; the actual separators
        /// follow the current culture.
        /// </summary>
        public string ImporteRender
        {
            get { return _importe.ToString("#,##0.00"); }
        }
        #endregion
    }
}

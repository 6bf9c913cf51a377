/*
 * Carries one accounting entry to be picked up: its id, Poliza text, date, Concepto and amount.
 * The class is a DataContract and every property is a DataMember, so all five values are
 * serialized; none is computed or checked.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract()]
    public class CapturaPolizaTomar
    {
        private int _id;
        [DataMember()]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _poliza;
         [DataMember()]
        public string Poliza
        {
            get { return _poliza; }
            set { _poliza = value; }
        }
        /// <summary>
        /// An unset Fecha serializes as DateTime.MinValue.
        /// </summary>
        private DateTime _fecha;
         [DataMember()]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        private string _concepto;
         [DataMember()]
        public string Concepto
        {
            get { return _concepto; }
            set { _concepto = value; }
        }
        private decimal _importe;
         [DataMember()]
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }
    }
}

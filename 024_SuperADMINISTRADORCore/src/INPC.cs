/*
 * Holds a named set of twelve monthly decimal values, one property per month from Enero to
 * Diciembre, along with an Id and a Clave. All fifteen properties are data members. ObtenerPorMes
 * turns a month number into the matching property, so callers can pick a month without naming it.
 * It is the only member that does more than store a value.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class INPC
    {
        private int _id;
        private int _clave;
        private string _nombre;
        /// <summary>
        /// Each month field is 0 until set. ObtenerPorMes cannot tell that apart from a month
        /// number outside 1 to 12.
        /// </summary>
        private decimal _enero;
        private decimal _febrero;
        private decimal _marzo;
        private decimal _abril;
        private decimal _mayo;
        private decimal _junio;
        private decimal _julio;
        private decimal _agosto;
        private decimal _septiembre;
        private decimal _octubre;
        private decimal _noviembre;
        private decimal _diciembre;

        public INPC() { }

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        [DataMember]
        public decimal Enero
        {
            get { return _enero; }
            set { _enero = value; }
        }
        [DataMember]
        public decimal Febrero
        {
            get { return _febrero; }
            set { _febrero = value; }
        }
        [DataMember]
        public decimal Marzo
        {
            get { return _marzo; }
            set { _marzo = value; }
        }
        [DataMember]
        public decimal Abril
        {
            get { return _abril; }
            set { _abril = value; }
        }
        [DataMember]
        public decimal Mayo
        {
            get { return _mayo; }
            set { _mayo = value; }
        }
        [DataMember]
        public decimal Junio
        {
            get { return _junio; }
            set { _junio = value; }
        }
        [DataMember]
        public decimal Julio
        {
            get { return _julio; }
            set { _julio = value; }
        }
        [DataMember]
        public decimal Agosto
        {
            get { return _agosto; }
            set { _agosto = value; }
        }
        [DataMember]
        public decimal Septiembre
        {
            get { return _septiembre; }
            set { _septiembre = value; }
        }
        [DataMember]
        public decimal Octubre
        {
            get { return _octubre; }
            set { _octubre = value; }
        }
        [DataMember]
        public decimal Noviembre
        {
            get { return _noviembre; }
            set { _noviembre = value; }
        }
        [DataMember]
        public decimal Diciembre
        {
            get { return _diciembre; }
            set { _diciembre = value; }
        }
        /// <summary>
        /// Maps mes to a month by position: 1 gives Enero, 3 gives Marzo, 12 gives Diciembre. Any
        /// other number, such as 0 or 13, matches no case and returns 0 without throwing. An
        /// out-of-range month therefore looks the same as a month whose stored value is zero.
        /// </summary>
        public decimal ObtenerPorMes(int mes)
        {
            // This starting value of 0 is what the method returns when no case below matches.
            decimal inpc = new decimal(0);
            switch (mes)
            {
                case 1: inpc = Enero;break;
                case 2: inpc = Febrero; break;
                case 3: inpc = Marzo; break;
                case 4: inpc = Abril; break;
                case 5: inpc = Mayo; break;
                case 6: inpc = Junio; break;
                case 7: inpc = Julio; break;
                case 8: inpc = Agosto; break;
                case 9: inpc = Septiembre; break;
                case 10: inpc = Octubre; break;
                case 11: inpc = Noviembre; break;
                case 12: inpc = Diciembre; break;
            }
            // Decimal is a value type, so the caller gets its own copy. Changing the returned
            // value does not touch the stored month.
            return inpc;
        }

    }
}

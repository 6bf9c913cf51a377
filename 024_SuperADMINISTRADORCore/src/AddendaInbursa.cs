/*
 * Serializable record holding one addenda's claim data: three text identifiers, four decimal
 * amounts, a date and an integer Id. Each property is a plain pass-through to its private field,
 * with no validation or derived values.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// DataContractSerializer writes only members marked DataMember, under their property names;
    /// with no Order given they are written alphabetically, so renaming a property changes the wire
    /// format.
    /// </summary>
    [DataContract]
    public class AddendaInbursa
    {
        private int _id ;
        private string _siniestroEmisor;
        private string _siniestroNumero;
        private string _siniestroAfectado ;
        /// <summary>
        /// Deducible, Descuento and both totals are stored as set; nothing in the class sums or
        /// checks them, and they start at zero.
        /// </summary>
        private decimal _deducible ;
        private decimal _descuento ;
        private decimal _totalManoObra ;
        private decimal _totalRefacciones ;
        /// <summary>
        /// An unset Fecha stays at DateTime.MinValue.
        /// </summary>
        private DateTime _fecha;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public string SiniestroEmisor
        {
            get { return _siniestroEmisor; }
            set { _siniestroEmisor = value; }
        }

        [DataMember]
        public string SiniestroNumero
        {
            get { return _siniestroNumero; }
            set { _siniestroNumero = value; }
        }

        [DataMember]
        public string SiniestroAfectado
        {
            get { return _siniestroAfectado; }
            set { _siniestroAfectado = value; }
        }

        [DataMember]
        public decimal Deducible
        {
            get { return _deducible; }
            set { _deducible = value; }
        }

        [DataMember]
        public decimal Descuento
        {
            get { return _descuento; }
            set { _descuento = value; }
        }

        [DataMember]
        public decimal TotalManoObra
        {
            get { return _totalManoObra; }
            set { _totalManoObra = value; }
        }

        [DataMember]
        public decimal TotalRefacciones
        {
            get { return _totalRefacciones; }
            set { _totalRefacciones = value; }
        }

        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
    }

}

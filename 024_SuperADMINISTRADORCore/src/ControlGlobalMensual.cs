/*
 * Holds the figures of a monthly global control: prior balances, charges and credits, those of the
 * current range, net and current balances, and three integer counters. It only stores numbers; no
 * balance is derived from another inside the class. Of the seventeen properties only Id,
 * SaldoAnterior, CargoAnterior, AbonoAnterior, SaldoAnteriorNeto, Cargos and Abonos carry
 * DataMember, so a DataContractSerializer sends those seven and the rest read zero after a round
 * trip.
 */
using System.Runtime.Serialization;


namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ControlGlobalMensual
    {        
        private int _id;
        private decimal _saldoAnterior;
        private decimal _cargoAnterior;
        private decimal _abonoAnterior;
        private decimal _saldoAnteriorNeto;
        private decimal _saldoDiaAnterior;
        private decimal _cargos;
        private decimal _abonos;
        private decimal _cargosNetos;
        private decimal _abonosNetos;
        private decimal _saldoNeto;
        private decimal _saldoCargo;
        private decimal _saldoAbono;
        private decimal _saldosActual;
        private int _numRegAnterior;
        private int _numRegRango;
        private int _numRegCompNetas;
        /// <summary>
        /// Serialized member names equal the property names, so renaming any DataMember property
        /// here changes the contract.
        /// </summary>
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public decimal SaldoAnterior
        {
            get { return _saldoAnterior; }
            set { _saldoAnterior = value; }
        }
        [DataMember]
        public decimal CargoAnterior
        {
            get { return _cargoAnterior; }
            set { _cargoAnterior = value; }
        }
        [DataMember]
        public decimal AbonoAnterior
        {
            get { return _abonoAnterior; }
            set { _abonoAnterior = value; }
        }
        [DataMember]
        public decimal SaldoAnteriorNeto
        {
            get { return _saldoAnteriorNeto; }
            set { _saldoAnteriorNeto = value; }
        }


        /// <summary>
        /// Dia Anterior inmediato
        /// </summary>
        public decimal SaldoDiaAnterior
        {
            // Not serialized, unlike SaldoAnterior above; after a round trip it reads 0.
            get { return _saldoDiaAnterior; }
            set { _saldoDiaAnterior = value; }
        }
        [DataMember]
        public decimal Cargos
        {
            get { return _cargos; }
            set { _cargos = value; }
        }
        [DataMember]
        public decimal Abonos
        {
            get { return _abonos; }
            set { _abonos = value; }
        }
        /// <summary>
        /// The net and current values below are filled by callers; setting Cargos or Abonos does
        /// not update them, so Cargos 500 and Abonos 200 leave SaldoNeto at 0 unless it is
        /// assigned.
        /// </summary>
        public decimal CargosNetos
        {
            get { return _cargosNetos; }
            set { _cargosNetos = value; }
        }
        public decimal AbonosNetos
        {
            get { return _abonosNetos; }
            set { _abonosNetos = value; }
        }
        public decimal SaldoNeto
        {
            get { return _saldoNeto; }
            set { _saldoNeto = value; }
        }
        public decimal SaldoCargo
        {
            get { return _saldoCargo; }
            set { _saldoCargo = value; }
        }
        public decimal SaldoAbono
        {
            get { return _saldoAbono; }
            set { _saldoAbono = value; }
        }
        public decimal SaldosActual
        {
            get { return _saldosActual; }
            set { _saldosActual = value; }
        }
        /// <summary>
        /// The three integer counters are not serialized; they start at 0 and nothing here
        /// increments them.
        /// </summary>
        public int NumRegAnterior
        {
            get { return _numRegAnterior; }
            set { _numRegAnterior = value; }
        }
        public int NumRegRango
        {
            get { return _numRegRango; }
            set { _numRegRango = value; }
        }
        public int NumRegCompNetas
        {
            get { return _numRegCompNetas; }
            set { _numRegCompNetas = value; }
        }
    }
}

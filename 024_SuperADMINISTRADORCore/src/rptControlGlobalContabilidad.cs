/*
 * Serializable report row for one company, year, month and type. It carries the prior balance,
 * Debe, Haber, the current balance and a record count. Each number and name is stored as supplied,
 * and the class computes nothing.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class rptControlGlobalContabilidad
    {
        /// <summary>
        /// The company is flattened into EmpresaId, EmpresaClave and EmpresaNombre rather than held
        /// as a reference to another object, so each row serializes on its own.
        /// </summary>
        private int _empresaId;
        private int _empresaClave;
        private string _empresaNombre;
        private int _anio;
        private int _mes;
        /// <summary>
        /// MesNombre and TipoNombre are separate strings with no link to Mes and Tipo. Changing Mes
        /// from 3 to 4 leaves MesNombre as it was.
        /// </summary>
        private string _mesNombre;
        private int _tipo;
        private string _tipoNombre;
        private decimal _saldoAnterior;
        private decimal _debe;
        private decimal _haber;
        /// <summary>
        /// SaldoActual is not derived here: with SaldoAnterior 100, Debe 40 and Haber 10 it still
        /// reads 0 until a producer assigns it. Consumers see only what the source filled in.
        /// </summary>
        private decimal _saldoActual;
        /// <summary>
        /// Registros defaults to 0, and no member counts anything into it.
        /// </summary>
        private int _registros;

        [DataMember]
        public int EmpresaId
        {
            get { return _empresaId; }
            set { _empresaId = value; }
        }

        [DataMember]
        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }

        [DataMember]
        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }

        [DataMember]
        public int Anio
        {
            get { return _anio; }
            set { _anio = value; }
        }

        [DataMember]
        public int Mes
        {
            get { return _mes; }
            set { _mes = value; }
        }

        [DataMember]
        public string MesNombre
        {
            get { return _mesNombre; }
            set { _mesNombre = value; }
        }

        [DataMember]
        public int Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        [DataMember]
        public string TipoNombre
        {
            get { return _tipoNombre; }
            set { _tipoNombre = value; }
        }

        [DataMember]
        public decimal SaldoAnterior
        {
            get { return _saldoAnterior; }
            set { _saldoAnterior = value; }
        }

        [DataMember]
        public decimal Debe
        {
            get { return _debe; }
            set { _debe = value; }
        }

        [DataMember]
        public decimal Haber
        {
            get { return _haber; }
            set { _haber = value; }
        }

        [DataMember]
        public decimal SaldoActual
        {
            get { return _saldoActual; }
            set { _saldoActual = value; }
        }

        [DataMember]
        public int Registros
        {
            get { return _registros; }
            set { _registros = value; }
        }
    }
}

/*
 * Records one balance reconciliation for a company, branch and treasury account level over a date
 * range, serialized through DataMember attributes: the series indication, an integer type, and the
 * prior balance, charges, credits and current balance. The four amounts are independent fields. No
 * member computes SaldoActual from SaldoAnterior, Cargos and Abonos, so each holds exactly what
 * was assigned.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
	public class ConciliacionSaldos
	{
        public ConciliacionSaldos() {
        }

        private Int32 _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private CuentaTesoreriaNivel _cT;
        /// <summary>
        /// Serie here is an IndicacionConciliacionSerie object, not a series string as in the
        /// purchase classes.
        /// </summary>
        private IndicacionConciliacionSerie _serie;
        /// <summary>
        /// FechaInicio and FechaFin are non-nullable and unchecked: an unset pair both read
        /// DateTime.MinValue, and an end before the start is accepted.
        /// </summary>
        private DateTime _fechaInicio;
        private DateTime _fechaFin;
        /// <summary>
        /// Tipo is a bare Int32 with no enumeration or validation attached, so any integer value is
        /// accepted.
        /// </summary>
        private Int32 _tipo;
        private Decimal _saldoAnterior;
        private Decimal _cargos;
        private Decimal _abonos;
        private Decimal _saldoActual;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        [DataMember]
        public CuentaTesoreriaNivel CT
        {
            get { return _cT; }
            set { _cT = value; }
        }

        [DataMember]
        public IndicacionConciliacionSerie Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        [DataMember]
        public DateTime FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; }
        }

        [DataMember]
        public DateTime FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; }
        }

        [DataMember]
        public Int32 Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        [DataMember]
        public Decimal SaldoAnterior
        {
            get { return _saldoAnterior; }
            set { _saldoAnterior = value; }
        }

        [DataMember]
        public Decimal Cargos
        {
            get { return _cargos; }
            set { _cargos = value; }
        }

        [DataMember]
        public Decimal Abonos
        {
            get { return _abonos; }
            set { _abonos = value; }
        }

        [DataMember]
        public Decimal SaldoActual
        {
            get { return _saldoActual; }
            set { _saldoActual = value; }
        }

    }
}

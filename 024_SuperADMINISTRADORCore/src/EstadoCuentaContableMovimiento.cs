/*
 * Holds one movement line of an account statement so it can be carried through DataContract
 * serialization: document identifiers, a nullable date, a concept, four balance amounts
 * (SaldoAnterior, Debe, Haber, SaldoActual), month and order numbers, and a due date with Saldo
 * and Dias. Every property is a plain get/set over a private field, with no validation and no
 * arithmetic between the amounts. Only members marked DataMember are serialized, so Naturaleza,
 * PolizaTipo, PolizaClave and PolizaFechaRender are dropped from serialized payloads.
 * PolizaFechaRender is computed from Fecha on every read.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// With DataContract, only DataMember-marked properties are written, so a value set on an
    /// unmarked property comes back as its default (0 or null) after a round trip.
    /// </summary>
    [DataContract]
    public class EstadoCuentaContableMovimiento
    {
        private int _id;
        private int _idPoliza;
        private long _idPolizaDetalle;
        private string _poliza;
        /// <summary>
        /// Nullable because a movement can lack a date; PolizaFechaRender depends on this being
        /// checked for null.
        /// </summary>
        private DateTime? _fecha;
        private string _concepto;
        /// <summary>
        /// SaldoAnterior, Debe, Haber and SaldoActual are stored independently; nothing here
        /// derives SaldoActual from the others, so whoever fills the object must set all four.
        /// </summary>
        private Decimal _saldoAnterior;
        private Decimal _debe;
        private Decimal _haber;
        private Decimal _saldoActual;
        private int _mes;
        private int _orden;
        private string _polizaTipo;
        private int _polizaClave;
        /// <summary>
        /// Nullable&lt;DateTime&gt; is the same type as DateTime? used for _fecha, just written
        /// differently.
        /// </summary>
        private Nullable<DateTime> _vencimiento;
        private Decimal _saldo;
        private int _dias;

        [DataMember]
        public int Id
        {
            set { this._id = value; }
            get { return _id; }
        }

        [DataMember]
        public int IdPoliza
        {
            set { _idPoliza = value; }
            get { return _idPoliza; }
        }

        [DataMember]
        public long IdPolizaDetalle
        {
            set { this._idPolizaDetalle = value; }
            get { return _idPolizaDetalle; }
        }

        [DataMember]
        public string Poliza
        {
            set { this._poliza = value; }
            get { return _poliza; }
        }

        [DataMember]
        public DateTime? Fecha
        {
            set { _fecha = value; }
            get { return _fecha; }
        }

        [DataMember]
        public string Concepto
        {
            set { _concepto = value; }
            get { return _concepto; }
        }

        [DataMember]
        public Decimal SaldoAnterior
        {
            set { _saldoAnterior = value; }
            get { return _saldoAnterior; }
        }

        [DataMember]
        public Decimal Debe
        {
            set { _debe = value; }
            get { return _debe; }
        }

        [DataMember]
        public Decimal Haber
        {
            set { _haber = value; }
            get { return _haber; }
        }

        [DataMember]
        public Decimal SaldoActual
        {
            set { _saldoActual = value; }
            get { return _saldoActual; }
        }

        [DataMember]
        public int IdCuentaContable
        {
            get { return this._idCuentaContable; }
            set { this._idCuentaContable = value; }
        }
        private int _idCuentaContable;

        /// <summary>
        /// No DataMember, so Naturaleza is lost in DataContract serialization and arrives as 0.
        /// </summary>
        public int Naturaleza
        {
            get { return this._naturaleza; }
            set { this._naturaleza = value; }
        }
        private int _naturaleza;

        [DataMember]
        public int Mes
        {
            get { return _mes; }
            set { _mes = value; }
        }

        [DataMember]
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }

        /// <summary>
        /// PolizaTipo and PolizaClave are also not DataMember, so they exist only on the side that
        /// set them.
        /// </summary>
        public string PolizaTipo
        {
            get { return this._polizaTipo; }
            set { this._polizaTipo = value; }
        }

        public int PolizaClave
        {
            get { return this._polizaClave; }
            set { this._polizaClave = value; }
        }

        [DataMember]
        public Nullable<DateTime> Vencimiento
        {
            get { return _vencimiento; }
            set { _vencimiento = value; }
        }

        [DataMember]
        public Decimal Saldo
        {
            get { return _saldo; }
            set { _saldo = value; }
        }

        [DataMember]
        public int Dias
        {
            get { return _dias; }
            set { _dias = value; }
        }

        /// <summary>
        /// Read-only in effect: the setter discards whatever is assigned, and the getter rebuilds
        /// the text from Fecha each time.
        /// </summary>
        public string PolizaFechaRender
        {
            set
            {
                
            }
            get 
            { 
                string strFecha = "";
                // A null Fecha yields an empty string rather than a formatted default date.
                if (Fecha != null)
                {
                    // Custom pattern with two-digit day and month, then a four-digit year; for day
                    // 5 of month 3 the text starts "05/03/". The '/' is replaced by the current
                    // culture's date separator.
                    strFecha = Fecha.Value.ToString("dd/MM/yyyy");
                }
                return strFecha; 
            }
        }

    }
}

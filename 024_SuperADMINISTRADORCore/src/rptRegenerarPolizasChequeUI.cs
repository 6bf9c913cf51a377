/*
 * Carries the filter for regenerating check policies from the user interface: a required date
 * range plus text filters for company, branch, payment type, checkbook, folio, supplier, currency,
 * concept, type and policy. It also carries a prebuilt where clause, a date-range text and a
 * policy type. Each member is a plain get/set over its own field. The class builds and validates
 * nothing.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class rptRegenerarPolizasChequeUI
    {
        /// <summary>
        /// These DateTime values are not nullable, so an unset bound reads as DateTime.MinValue,
        /// and no check keeps FechaInicio at or before FechaFin.
        /// </summary>
        private DateTime _fechaInicio;
        [DataMember]
        public DateTime FechaInicio { get { return this._fechaInicio; } set { this._fechaInicio = value; } }

        private DateTime _fechaFin;
        [DataMember]
        public DateTime FechaFin { get { return this._fechaFin; } set { this._fechaFin = value; } }

        private string _empresa;
        [DataMember]
        public string Empresa { get { return this._empresa; } set { this._empresa = value; } }

        private string _sucursal;
        [DataMember]
        public string Sucursal { get { return this._sucursal; } set { this._sucursal = value; } }

        private string _tipoPago;
        [DataMember]
        public string TipoPago { get { return this._tipoPago; } set { this._tipoPago = value; } }

        private string _chequera;
        [DataMember]
        public string Chequera { get { return this._chequera; } set { this._chequera = value; } }

        /// <summary>
        /// Folio and Poliza are strings, so values are compared as text by whatever uses them, not
        /// as numbers.
        /// </summary>
        private string _folio;
        [DataMember]
        public string Folio { get { return this._folio; } set { this._folio = value; } }

        private string _proveedor;
        [DataMember]
        public string Proveedor { get { return this._proveedor; } set { this._proveedor = value; } }

        private string _moneda;
        [DataMember]
        public string Moneda { get { return this._moneda; } set { this._moneda = value; } }

        private string _concepto;
        [DataMember]
        public string Concepto { get { return this._concepto; } set { this._concepto = value; } }

        private string _tipo;
        [DataMember]
        public string Tipo { get { return this._tipo; } set { this._tipo = value; } }

        private string _poliza;
        [DataMember]
        public string Poliza { get { return this._poliza; } set { this._poliza = value; } }

        /// <summary>
        /// StrWhere and RangoFechas are stored separately from FechaInicio and FechaFin; changing
        /// the dates does not update these texts, so a caller must keep them in step.
        /// </summary>
        private string _strWhere;
        [DataMember]
        public string StrWhere { get { return this._strWhere; } set { this._strWhere = value; } }

        private string _rangoFechas;
        [DataMember]
        public string RangoFechas { get { return this._rangoFechas; } set { this._rangoFechas = value; } }

        private string _tipoPoliza;
        [DataMember]
        public string TipoPoliza { get { return this._tipoPoliza; } set { this._tipoPoliza = value; } }
    }
}

/*
 * Carries the parameters for a report as a data contract: report name, a date range with text
 * forms, a StrWhere string, filter values for company, branch, group, seller, client, series,
 * folio and account, and three flags. It only stores what callers set; no property derives one
 * value from another.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class rptHistoricoComprobanteUI
    {
        private string _nombreReporte;
        /// <summary>
        /// FechaInicio is nullable but FechaFin is not, so an unset end date reads as
        /// DateTime.MinValue while an unset start date reads as null.
        /// </summary>
        private DateTime? _fechaInicio;
        /// <summary>
        /// The string forms of both dates are separate fields, not formatted from FechaInicio or
        /// FechaFin; changing a date does not update its string.
        /// </summary>
        private string _fechaInicioString;
        private DateTime _fechaFin;
        private string _fechaFinString;
        /// <summary>
        /// StrWhere is passed along as given; nothing here builds or checks it.
        /// </summary>
        private string _strWhere;
        /// <summary>
        /// RangoFechas is also stored separately from the two dates.
        /// </summary>
        private string _rangoFechas;
        private string _empresa;
        private string _sucursal;
        private string _grupo;
        private string _vendedor;
        private string _cliente;
        private string _serie;
        /// <summary>
        /// Folio is a string here, unlike the long Folio in ComisionLineaReporte.
        /// </summary>
        private string _folio;
        private string _cuenta;
        /// <summary>
        /// These flags default to false when unset or when they are absent from serialized input.
        /// </summary>
        private bool _agrupaEmpresa;
        private bool _soloPagos;
        private bool _negativos;

        [DataMember]
        public string NombreReporte { get => _nombreReporte; set => _nombreReporte = value; }
        [DataMember]
        public DateTime? FechaInicio { get => _fechaInicio; set => _fechaInicio = value; }
        [DataMember]
        public string FechaInicioString { get => _fechaInicioString; set => _fechaInicioString = value; }
        [DataMember]
        public DateTime FechaFin { get => _fechaFin; set => _fechaFin = value; }
        [DataMember]
        public string FechaFinString { get => _fechaFinString; set => _fechaFinString = value; }
        [DataMember]
        public string StrWhere { get => _strWhere; set => _strWhere = value; }
        [DataMember]
        public string RangoFechas { get => _rangoFechas; set => _rangoFechas = value; }
        [DataMember]
        public string Empresa { get => _empresa; set => _empresa = value; }
        [DataMember]
        public string Sucursal { get => _sucursal; set => _sucursal = value; }
        [DataMember]
        public string Grupo { get => _grupo; set => _grupo = value; }
        [DataMember]
        public string Vendedor { get => _vendedor; set => _vendedor = value; }
        [DataMember]
        public string Cliente { get => _cliente; set => _cliente = value; }
        [DataMember]
        public string Serie { get => _serie; set => _serie = value; }
        [DataMember]
        public string Folio { get => _folio; set => _folio = value; }
        [DataMember]
        public string Cuenta { get => _cuenta; set => _cuenta = value; }
        [DataMember]
        public bool AgrupaEmpresa { get => _agrupaEmpresa; set => _agrupaEmpresa = value; }
        [DataMember]
        public bool SoloPagos { get => _soloPagos; set => _soloPagos = value; }
        [DataMember]
        public bool Negativos { get => _negativos; set => _negativos = value; }
    }
}

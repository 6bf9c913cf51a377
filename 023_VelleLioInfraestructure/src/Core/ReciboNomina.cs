using System.Collections.Generic;
using System.Runtime.Serialization;

namespace VelleLio.Infraestructure.Core
{
    /// <summary>
    /// A payroll receipt read from a payroll CFDI's XML (IServiciosCFD.XmlNominaToComprobante: one per Nomina complement),
    /// handed on whole to IServiciosVenta.GenerarPdfReciboNomina to print: the voucher's issuer, receiver, stamp and net,
    /// the complement's employer and employee data, period and totals, and its perceptions, deductions and other payments.
    /// </summary>
    [DataContract]
    public class ReciboNomina
    {
        [DataMember] public string Serie { get; set; }
        [DataMember] public string Folio { get; set; }
        [DataMember] public string Fecha { get; set; }
        [DataMember] public string Uuid { get; set; }
        [DataMember] public string EmisorRfc { get; set; }
        [DataMember] public string EmisorNombre { get; set; }
        [DataMember] public string RegistroPatronal { get; set; }
        [DataMember] public string ReceptorRfc { get; set; }
        [DataMember] public string ReceptorNombre { get; set; }
        [DataMember] public string Curp { get; set; }
        [DataMember] public string NumSeguridadSocial { get; set; }
        [DataMember] public string NumEmpleado { get; set; }
        [DataMember] public string Departamento { get; set; }
        [DataMember] public string Puesto { get; set; }
        [DataMember] public string TipoNomina { get; set; }
        [DataMember] public string FechaPago { get; set; }
        [DataMember] public string FechaInicialPago { get; set; }
        [DataMember] public string FechaFinalPago { get; set; }
        [DataMember] public decimal NumDiasPagados { get; set; }
        [DataMember] public decimal TotalPercepciones { get; set; }
        [DataMember] public decimal TotalDeducciones { get; set; }
        [DataMember] public decimal TotalOtrosPagos { get; set; }
        /// <summary>The voucher's Total: what the employee receives.</summary>
        [DataMember] public decimal Neto { get; set; }
        [DataMember] public List<ReciboNominaConcepto> Conceptos { get; set; }
    }

    /// <summary>A line of a payroll receipt: a perception, deduction or other payment (Tipo "PERCEPCION", "DEDUCCION", "OTRO PAGO").</summary>
    [DataContract]
    public class ReciboNominaConcepto
    {
        [DataMember] public string Tipo { get; set; }
        [DataMember] public string Clave { get; set; }
        [DataMember] public string Concepto { get; set; }
        [DataMember] public decimal ImporteGravado { get; set; }
        [DataMember] public decimal ImporteExento { get; set; }
        [DataMember] public decimal Importe { get; set; }
    }
}

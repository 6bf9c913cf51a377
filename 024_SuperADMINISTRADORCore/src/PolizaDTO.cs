using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// One printed line of the accounting policy report: an account (at its level) or a concept
    /// row of a captured policy, with its partial and total debits and credits and the flags that
    /// drive the partial-sum lines of the report.
    /// </summary>
    [DataContract]
    public class PolizaDTO
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public int EmpresaId { get; set; }
        [DataMember]
        public string EmpresaNombre { get; set; }
        [DataMember]
        public int SucursalId { get; set; }
        [DataMember]
        public int SucursalClave { get; set; }
        [DataMember]
        public string SucursalNombre { get; set; }
        [DataMember]
        public string ConceptoPoliza { get; set; }
        [DataMember]
        public long IdDetalle { get; set; }
        [DataMember]
        public string PolizaTipoClave { get; set; }
        [DataMember]
        public int IdCuenta { get; set; }
        [DataMember]
        public string LineaImpresion { get; set; }
        [DataMember]
        public string Clave { get; set; }
        [DataMember]
        public string Concepto { get; set; }
        [DataMember]
        public decimal ParcialCargo { get; set; }
        [DataMember]
        public decimal ParcialAbono { get; set; }
        [DataMember]
        public decimal Cargo { get; set; }
        [DataMember]
        public decimal Abono { get; set; }
        [DataMember]
        public DateTime FechaEmision { get; set; }
        [DataMember]
        public int NumeroNivel { get; set; }
        [DataMember]
        public bool EsConceptoUltimoNivel { get; set; }
        [DataMember]
        public bool EsCuentaUltimoNivel { get; set; }
        [DataMember]
        public string CapturaSAT { get; set; }
        [DataMember]
        public bool EsCentroCosto { get; set; }
        [DataMember]
        public string UsuarioNombre { get; set; }
        [DataMember]
        public int TotalRenglones { get; set; }
        [DataMember]
        public bool EsSumaParcial { get; set; }
        [DataMember]
        public bool EsLineaParcialSuma { get; set; }
        [DataMember]
        public bool EsParcial { get; set; }
        [DataMember]
        public string TituloReporte { get; set; }

        /// <summary>
        /// FechaEmision as day/month/year, as the report prints it.
        /// </summary>
        public string FechaRender
        {
            get { return FechaEmision.ToString("dd/MM/yyyy"); }
        }
    }
}

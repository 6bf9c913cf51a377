using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// The options of the cash-flow report (Contabilidad/FlujoEfectivo, rptFlujoEfectivo) that the client sends
    /// as JSON: period (months FechaInicio..FechaFin of Anio), content, company and branch, the account filters of
    /// the cash accounts (CuentaNivel1..5) and of the source/use accounts (CuentaNivelOD1..5), a concept filter,
    /// and the print options.
    /// </summary>
    [DataContract]
    public class rptFlujoEfectivoUI
    {
        [DataMember]
        public string NombreReporte { get; set; }
        [DataMember]
        public int FechaInicio { get; set; }
        [DataMember]
        public int FechaFin { get; set; }
        [DataMember]
        public int Anio { get; set; }
        [DataMember]
        public int Contenido { get; set; }
        [DataMember]
        public string Empresa { get; set; }
        [DataMember]
        public string Sucursal { get; set; }
        [DataMember]
        public string CuentaNivel1 { get; set; }
        [DataMember]
        public string CuentaNivel2 { get; set; }
        [DataMember]
        public string CuentaNivel3 { get; set; }
        [DataMember]
        public string CuentaNivel4 { get; set; }
        [DataMember]
        public string CuentaNivel5 { get; set; }
        [DataMember]
        public string CuentaNivelOD1 { get; set; }
        [DataMember]
        public string CuentaNivelOD2 { get; set; }
        [DataMember]
        public string CuentaNivelOD3 { get; set; }
        [DataMember]
        public string CuentaNivelOD4 { get; set; }
        [DataMember]
        public string CuentaNivelOD5 { get; set; }
        [DataMember]
        public string FiltroConcepto { get; set; }
        [DataMember]
        public int NumeroNivelImprimir { get; set; }
        [DataMember]
        public bool ImprimirConcepto { get; set; }
    }
}

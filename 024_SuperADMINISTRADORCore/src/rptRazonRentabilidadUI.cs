/*
 * Bundles the options for a razon de rentabilidad report as a data contract. It holds the report
 * name, a date range, Contenido and Orden selectors, a national-currency printing flag, an
 * interest rate and page-break flags for company and branch. It also holds text filters for
 * company, customer and comprobante type, a prebuilt StrWhere and a display string for the range.
 */
using System;
using System.Runtime.Serialization;
namespace SuperADMINISTRADOR.Core {
[DataContract]
   public class rptRazonRentabilidadUI { 
      private string _nombreReporte;
      /// <summary>
      /// FechaInicio and FechaFin are not nullable, so an unset range reads as DateTime.MinValue at
      /// both ends. The class does not check that the start precedes the end.
      /// </summary>
      private DateTime _fechaInicio;
      private DateTime _fechaFin;
      private int _contenido;
      private int _orden;
      private bool _imprimirMonedaNacional;
      /// <summary>
      /// TasaInteres is stored unvalidated, so zero or negative rates pass through unchanged.
      /// </summary>
      private decimal _tasaInteres;
      private bool _saltoEmpresa;
      private bool _saltoSucursal;
      private string _empresa;
      private string _cliente;
      private string _tipoComprobante;
      private string _strWhere;
      /// <summary>
      /// RangoFechas is stored text, not derived from FechaInicio and FechaFin. Updating the dates
      /// leaves it stale until the caller sets it again.
      /// </summary>
      private string _rangoFechas;
      public rptRazonRentabilidadUI() { 
      }
            [DataMember]
             public string NombreReporte
      {
         get { return _nombreReporte; }
         set { _nombreReporte = value; }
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
             public int Contenido
      {
         get { return _contenido; }
         set { _contenido = value; }
      }
      [DataMember]
             public int Orden
      {
         get { return _orden; }
         set { _orden = value; }
      }
      [DataMember]
             public bool ImprimirMonedaNacional
      {
         get { return _imprimirMonedaNacional; }
         set { _imprimirMonedaNacional = value; }
      }
      [DataMember]
             public decimal TasaInteres
      {
         get { return _tasaInteres; }
         set { _tasaInteres = value; }
      }
      [DataMember]
             public bool SaltoEmpresa
      {
         get { return _saltoEmpresa; }
         set { _saltoEmpresa = value; }
      }
      [DataMember]
             public bool SaltoSucursal
      {
         get { return _saltoSucursal; }
         set { _saltoSucursal = value; }
      }
             [DataMember]
             public string Empresa
      {
         get { return _empresa; }
         set { _empresa = value; }
      }
      [DataMember]
             public string Cliente
      {
         get { return _cliente; }
         set { _cliente = value; }
      }
            [DataMember]
             public string TipoComprobante
      {
         get { return _tipoComprobante; }
         set { _tipoComprobante = value; }
      }
      [DataMember]
      public string StrWhere
      {
          get { return _strWhere; }
          set { _strWhere = value; }
      }      
      [DataMember]
      public string RangoFechas
      {
          get { return _rangoFechas; }
          set { _rangoFechas = value; }
      }
   }
}

/*
 * Carries the options for a compra-venta report as a data contract: report name, integer selectors
 * Contenido and Orden, a Vendedor filter, a prebuilt StrWhere string and a per-seller page-break
 * flag. No member has a default beyond its type default, so Contenido and Orden start at 0 and
 * SaltoHojaVendedor starts as false.
 */
using System.Runtime.Serialization;
namespace SuperADMINISTRADOR.Core {
[DataContract]
   public class rptCompraVentaUI { 
      private int _idCompraVenta;
      private string _nombreReporte;
      private int _contenido;
      private int _orden;
      private string _vendedor;
      private string _strWhere;
      private bool _saltoHojaVendedor;
      public rptCompraVentaUI() { 
      }
            [DataMember]
             public int IdCompraVenta
      {
         get { return _idCompraVenta; }
         set { _idCompraVenta = value; }
      }
      [DataMember]
             public string NombreReporte
      {
         get { return _nombreReporte; }
         set { _nombreReporte = value; }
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
             public string Vendedor
      {
         get { return _vendedor; }
         set { _vendedor = value; }
      }
            /// <summary>
            /// StrWhere is stored verbatim; this class neither builds nor checks it.
            /// </summary>
            [DataMember]
             public string StrWhere
      {
         get { return _strWhere; }
         set { _strWhere = value; }
      }
      [DataMember]
      public bool SaltoHojaVendedor
      {
          get { return _saltoHojaVendedor; }
          set { _saltoHojaVendedor = value; }
      }
        
   }
}

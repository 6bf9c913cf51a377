/*
 * Declares the service contract for CircularAuditoriaSaldo records keyed by int. It centres on one
 * print call that returns a string. Helpers return a logo string, format names, CSV names, and
 * SeriesPagare rows built from an untyped array.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
  /// <summary>
  /// Esta interfase regula los servicios que están disponibles para CircularAuditoriaSaldo
  /// </summary>
  public interface IServiciosCircularAuditoriaSaldo : IGenericServices<CircularAuditoriaSaldo, int>
  {
   

    /// <summary>
    /// Arguments up to ignorarEmpSuc are required and every later one has a default. idSucursal is
    /// typed SucursalDTO, not int.
    /// </summary>
    string ImprimirCircularAuditoriaSaldoSL(IList<object> oEntity, SucursalDTO idSucursal,Empresa empresa
            , string rutaLogo, decimal importeInicial, decimal importeFin, string fechaCorte, string nombreFormato, int tipo
            , bool ignorarEmpSuc, bool etiquetas = false, int columna=0,List<int> ListaClienProv = null, bool manejarCSV = false, 
            IList<ClienteDTO> clientesDTO=null, string leyenda = "",bool conSaldo = false, int Ordenado = 1,string Cuentas="");
        string ObtenerLogoSucursal(int idEmpresa, int idSucursal);
        IList<string> ObtenerFormatoImpresion(int tipo, bool etiquetas,bool esCsv);
        /// <summary>
        /// Accepts an untyped System.Array, so element types are not checked at compile time.
        /// </summary>
        List<SeriesPagare> GetListDetail(System.Array listArray);
        IList<string> ObtenerCsvSL();
    }
}

using System.Collections;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
  /// <summary>
  /// Esta interfase regula los servicios que están disponibles para ChequeraTesoreria
  /// </summary>
  public interface IServiciosChequeraTesoreria : IGenericServices<ChequeraTesoreria, int>
  {
        /// <summary>
        /// The last folio is tracked per company, branch, payment type and chequebook.
        /// </summary>
        long ObtenerUltimoFolio(int empresa, int sucursal, int tipoPago, int chequera);
    /// <summary>
    /// Takes the chequebook id and a folio; the folio is a long to match ObtenerUltimoFolio.
    /// </summary>
    void actualizarultimoFolioChequera(int idChequera, long folio);

    IList<string> ObtenerFormatoImpresion();

    }
}

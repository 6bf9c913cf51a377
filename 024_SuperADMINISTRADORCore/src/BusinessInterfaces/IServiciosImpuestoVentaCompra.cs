/*
 * Extends the generic int-keyed ImpuestoVentaCompra service with a bool check per tax id, the name
 * to print, and a builder.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosImpuestoVentaCompra : IGenericServices<ImpuestoVentaCompra, int>
    {
        /// <summary>
        /// Takes the tax id and returns a bool.
        /// </summary>
        bool EsCuota(int idImpuesto);
        string ObtenerNombreImprimir(int idImpuesto);
        /// <summary>
        /// Builds an entity from loose values. tasa and fechaBaja arrive as strings, while clave,
        /// tipo and idImpuesto are ints.
        /// </summary>
        ImpuestoVentaCompra ObtenerImpuestoVentaCompra(int clave,
                                                        string nombre,
                                                        string nombreFactura,
                                                        int tipo,
                                                        string tasa,
                                                        string comentarios,
                                                        int idImpuesto,
                                                        string fechaBaja);
    }
}

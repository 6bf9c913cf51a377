/*
 * Extends the generic int-keyed Guia service with HQL report rows, folio lookups and existence
 * checks per company and branch.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosGuia : IGenericServices<Guia, int>
    {
        IList<object> ObtenerSalidasPorPaqueteria(string hql);
        /// <summary>
        /// Returns a bool and sets the out folio, which the language requires on every return.
        /// </summary>
        bool ExisteVentaEnGuia(long id, out int folio);
        Guia BuscarGuiaPorFolio(long folio, int idEmpresa, int idSucursal);
        /// <summary>
        /// Returns the folio as an int, while BuscarGuiaPorFolio and ExisteGuiaPorFolio take it as
        /// a long.
        /// </summary>
        int ObtenerFolioGuia(int idEmpresa, int idSucursal);
        bool ExisteGuiaPorFolio(long folio, int idEmpresa, int idSucursal);
    }
}

/*
 * Declares the service contract for ArticuloProveedor records keyed by Int64. It adds lookups that
 * pair a provider id with an article id or key, and one of them takes the caller's SqlTransaction
 * so the read can run inside a transaction the caller already holds.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using VelleLio.Infraestructure.Core.BusinessInterfaces;


namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosArticuloProveedor : IGenericServices<ArticuloProveedor, Int64>
    {
        ArticuloDTO ObtenerArticulo(int idProveedor, string claveArticuloProveedor);
        IList<ArticuloProveedor> ObtenerArticuloProveedor(int idProveedor, int idArticulo);
        String ObtenerClaveArticuloProveedor(int idProveedor, string claveArticulo, SqlTransaction sqlTran);
        ArticuloProveedor FindByProperties(String[] parameters, object[] values);
        bool ObteneridProveedor(int idProveedor, int idArticulo);

    }
}

/*
 * Declares the contract for AutorizacionNotaCredito services keyed by Int64. It adds a query from
 * an hql text that returns untyped objects the caller must cast.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;


namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosAutorizacionNotaCredito : IGenericServices<AutorizacionNotaCredito, Int64>
    {        
        IList<object> ObtenerAutorizacionesNotasCredito(String hql);
    }
}

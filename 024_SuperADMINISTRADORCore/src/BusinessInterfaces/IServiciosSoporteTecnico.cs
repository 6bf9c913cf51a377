/*
 * Declares services for SoporteTecnico, keyed by long rather than int, with two list queries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosSoporteTecnico:VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<SoporteTecnico, long>
    {
        /// <summary>
        /// The caller passes the query text as a string.
        /// </summary>
        IList<SoporteTecnico> ObtenerSoportesImprimir(string hql);
        /// <summary>
        /// fecha is nullable, so callers may pass no date.
        /// </summary>
        IList<SoporteTecnico> ObtenerSoportesNuevos(DateTime? fecha);
    }
}

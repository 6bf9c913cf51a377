using System;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoConceptoCaja entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface ITipoConceptoCajaDAO : IGenericDAO<TipoConceptoCaja, Int32>
    {
    }
}

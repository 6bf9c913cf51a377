/*
 * Service contract for c_UsoCFDI records keyed by int, adding one list query.
 */
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosc_UsoCFDI : VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<c_UsoCFDI, int>
    {
        #region Métodos Personalizados

        /// <summary>
        /// A single bool selects the list, and results come back as generic ConsultaGenerica rows
        /// rather than entities.
        /// </summary>
        IList<ConsultaGenerica> ObtenerLista(bool personaFisica);

        #endregion
    }
}

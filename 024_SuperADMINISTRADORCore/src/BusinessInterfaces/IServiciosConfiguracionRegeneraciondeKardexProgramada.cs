using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Representa el contrato del servicio de la entidad ConfiguracionRegeneraciondeKardexProgramada
    /// </summary>
    public interface IServiciosConfiguracionRegeneraciondeKardexProgramada : IGenericServices<ConfiguracionRegeneraciondeKardexProgramada, int>
    {
        /// <summary>
        /// Returns a bool from preparing the scheduled parameters.
        /// </summary>
        bool ArmarParametrosdeConfiguracionProgramada();

        /// <summary>
        /// Runs the regeneration using the parameters prepared by
        /// ArmarParametrosdeConfiguracionProgramada.
        /// </summary>
        void RealizarRegeneracionSegunParametros();
    }
}

using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Accounting budgets. ObtenerPresupuestos takes a where filter that is empty by default.
    /// </summary>
    public interface IServiciosPresupuestoContabilidad : IGenericServices<PresupuestoContabilidad, int>
    {
        /// <summary>
        /// Metodo para obtener los datos necesarios para el verificador de presupuestos
        /// </summary>
        void ObtenerVerificadorPresupuestos(rptVerificadorPresupuestosUI parametros);

        /// <summary>
        /// Lista los presupuestos de la consolidadora
        /// </summary>
        List<PresupuestoContabilidad> ObtenerPresupuestos(string where = "");
    }
}

using System;
using System.Collections;
using System.Collections.Generic;

using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Service contract for budgets. The SL variants save and update through the faster path.
    /// </summary>
    public interface IServiciosPresupuesto : IGenericServices<Presupuesto, int>
    {
        /// <summary>
        /// Metodo para crear una lista de presupuestos
        /// </summary>
        void ObtenerPresupuestosPorArrary(Array presupuestos, IList<Presupuesto> listaActual);

        /// <summary>
        /// Metodo para guardar rtapido un presupuesto
        /// </summary>
        Presupuesto SaveSL(Presupuesto presupuestos);

        /// <summary>
        /// Metodo para actualizar rapido
        /// </summary>
        Presupuesto UpdateSL(Presupuesto presupuestos);

    }
}

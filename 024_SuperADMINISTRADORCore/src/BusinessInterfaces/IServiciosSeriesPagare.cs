/*
 * Declares services for SeriesPagare keyed by int; its one added method returns nothing, so any
 * result must reach the caller through its arguments or other state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosSeriesPagare:VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<SeriesPagare, int>
    {
        void ObtenerSeriePagarePorArray(Array SeriesPagare, IList<SeriesPagare> ListaActual, int idMoneda);
    }
}

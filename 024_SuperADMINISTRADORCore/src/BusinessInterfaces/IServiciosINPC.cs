/*
 * Extends the generic int-keyed INPC service with a lookup by year, a void report call that takes
 * rptINPCUI, and a parameterless update.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosINPC : IGenericServices<INPC, int>
    {
        INPC BuscarINPC(int Anio);

       
             void ObtenerINPCReporte(rptINPCUI _parametros);


             void ActualizarINPC();
    }
}

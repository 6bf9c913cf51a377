/*
 * Data-access contract for INPC with an int key, adding a lookup by Anio and a report list built
 * from rptINPCUI parameters.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.DataInterfaces;


namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IINPCDAO : IGenericDAO<INPC, int>
    {
        INPC BuscarINPC(int Anio);
        List<INPC> ObtenerINPCReporte(rptINPCUI _parametros);
    }
}

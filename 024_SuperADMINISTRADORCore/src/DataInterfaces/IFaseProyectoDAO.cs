/*
 * Data-access contract for FaseProyecto with an int key, adding a list lookup by one idProyecto.
 */
using VelleLio.Infraestructure.Core.DataInterfaces;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IFaseProyectoDAO : IGenericDAO<FaseProyecto, int>
    {
        List<FaseProyecto> ObtenerFasesPorProyecto(int idProyecto);
    }
}

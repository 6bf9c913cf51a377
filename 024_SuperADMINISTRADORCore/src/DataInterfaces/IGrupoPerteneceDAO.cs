/*
 * Data-access contract for GrupoPertenece with an Int32 key, adding a single-result lookup by a
 * String nombre.
 */
using VelleLio.Infraestructure.Core.DataInterfaces;
using System;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IGrupoPerteneceDAO : IGenericDAO<GrupoPertenece, Int32>
    {
        GrupoPertenece ObtenerGrupoPertenecePorNombre(String nombre);
    }
}

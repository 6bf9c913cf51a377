/*
 * Data-access contract for Nacionalidad with an Int32 key. Its members use the word Pais and
 * declare their own lookup, save-or-update and delete operations, taking the Nacionalidad entity
 * or its Int32 Id or String name.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface INacionalidadDAO : IGenericDAO<Nacionalidad, Int32>
    {
        IList<Nacionalidad> ObtenerPaises();
        Nacionalidad ObtenerPaisPorId(Int32 Id);
        Nacionalidad ObtenerPaisPorNombre(String nombrePais);
        void GuardarActualizarPais(Nacionalidad entity);
        void EliminarPais(Nacionalidad entity);
    }
}

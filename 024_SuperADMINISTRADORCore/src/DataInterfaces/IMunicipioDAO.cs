/*
 * Data-access contract for Municipio. It adds a list lookup by Pais entity and a single lookup by
 * an int codigoPostal together with an _Estado.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IMunicipioDAO : IGenericDAO<Municipio, Int32>
    {
        IList<Municipio> ObtenerMunicipios(Pais entityPais);
        Municipio ObtenerMunicipioPorCP(int codigoPostal, _Estado entityEstado);
    }

}

/*
 * Defines seven named integer values, numbered 0 through 6, as the enumTipoScriptUnirBD enum.
 */
using VelleLio.Infraestructure.Core.DataInterfaces;
using System.Data.SqlClient;
using Ionic.Zip;

namespace VelleLio.Infraestructure.Data
{
    public enum enumTipoScriptUnirBD
    {
        /// <summary>
        /// Being 0, Ninguno is the default value of any unassigned field of this enum type.
        /// </summary>
        Ninguno = 0,
        Id = 1,
        IdEmpresa = 2,
        IdSucursal = 3,
        IdEmpresaSucursal = 4,
        IdClaveNombre = 5,
        IdClaveNombreEmpresaSucursal = 6
    }
}

/*
 * Declares the contract for ArticulosMaxMinReOPeriodo entities keyed by Int32. It adds one query
 * that lists the stored records for a single article within an empresa and sucursal.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
using System.Xml.Serialization;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosArticulosMaxMinReOPeriodo : IGenericServices<ArticulosMaxMinReOPeriodo, Int32>
    {        
        List<ArticulosMaxMinReOPeriodo> ObtenerParametrosMAXMINPRoPorArticuloSucursal(int idEmpresa, int idSucursal, int idArticulo);
    }
}

/*
 * Declares services over Oportunidad entities keyed by int. It has two parameterless void
 * operations and several list queries; two of those queries take an hql string, and one of them
 * also takes four optional date strings that default to empty.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosOportunidad : IGenericServices<Oportunidad, int>
    {
        void ColocarEstatusProximoVencerOportunidad();
        IList<Oportunidad> BuscarOportunidadPorUsuario(int idempresa, int idsucursal, int idUsuario, int claveOportunidad);
        IList<Object> ObtenerOportunidadesForecast(string hql);
        void DeshabilitarOportunidades();
        IList<Oportunidad> ObtenerOportunidadesGrafica(string hql,string fechaInicioCierre="",string fechaFinCierre="", string fechaInicioFactura = "", string fechaFinFactura = "");
        IList<ArchivoOportunidad> ObtenerArchivosPorEtapaOportunidad(int idOportunidad,int orden);
        IList<Oportunidad> ObtenerMejoresOportunidades(int idUsuario);
    }   
}

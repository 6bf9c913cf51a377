/*
 * Adds to the generic Mapa data access a bulk delete that removes detail rows missing from a
 * Mapa's Detalle collection.
 */
using System;
using System.Linq;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;
using VelleLio.Base.Excepciones;

namespace SuperADMINISTRADOR.Data
{
    public class MapaDAO : GenericNHibernateDAO<Mapa, int>, IMapaDAO
    {
        #region constructor
        public MapaDAO(string sf) : base(sf) { }
        #endregion

        public void EliminarDetalles(Mapa entity)
        {
            MapaDetalle mapaDetalle = new MapaDetalle();
            // Deletes this Mapa's MapaDetalle rows except those still listed: ids 4 and 9 add "and
            // md.Id not in (4,9) ", while a null or empty Detalle deletes all of them; failures
            // become a VelleLioException.
            String query = String.Format("delete MapaDetalle md where md.Mapa.Id = {0} ", entity.Id);
            if (entity.Detalle != null && entity.Detalle.Count > 0)
            {
                query += String.Format("and md.Id not in ({0}) ", String.Join(",", entity.Detalle.Select(f => f.Id).ToArray()));
            }

            try
            {
                this._sf.GetCurrentSession().CreateQuery(query).ExecuteUpdate();
            }
            catch
            {
                throw new VelleLioException("No se puede eliminar el detalle ya que tiene relación con otro módulo.");
            }
        }
    }
}

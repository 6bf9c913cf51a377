/*
 * Data access for RubroTotal entities whose Eliminar deletes directly by Id with an HQL bulk
 * delete on the current session, turning any failure into a VelleLioException with a user-facing
 * message.
 */
using System;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;

using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class RubroTotalDAO : GenericNHibernateDAO<RubroTotal, Int32>, IRubroTotalDAO
    {
        public RubroTotalDAO(String sf)
            :
            base(sf){ }

        /// <summary>
        /// Declared with new, so it hides the inherited Eliminar, and a call through a base-typed
        /// reference still runs the base version.
        /// </summary>
        public new void Eliminar(RubroTotal entity)
        {
            String hql = String.Format("delete RubroTotal entity where entity.Id = {0}; ",
                                        entity.Id);
            try
            {
                this._sf.GetCurrentSession().CreateQuery(hql).ExecuteUpdate();
            }
            catch
            {
                // Every exception from the delete is replaced by this message, whatever its cause,
                // and the original exception is not kept.
                throw new VelleLio.Base.Excepciones.VelleLioException("No se puede eliminar el Rubro ya que tiene asignadas Cuentas Contables o SubRubros.", 0, "");
            }
        }
    }
}

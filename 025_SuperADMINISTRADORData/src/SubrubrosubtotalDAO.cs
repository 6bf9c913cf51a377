/*
 * Deletes one Subrubrosubtotal by its Id with a bulk HQL statement and turns any failure into a
 * VelleLioException.
 */
using System;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Excepciones;

namespace SuperADMINISTRADOR.Data
{
    public class SubrubrosubtotalDAO : VelleLio.Infraestructure.Data.GenericNHibernateDAO<Subrubrosubtotal, int>, ISubrubrosubtotalDAO
    {
        public SubrubrosubtotalDAO(string sf): base (sf) { }


        public void Eliminar(Subrubrosubtotal entity)
        {
            String query = string.Format("delete Subrubrosubtotal entity where entity.Id = {0}; ", entity.Id);
            try
            {
                this._sf.GetCurrentSession().CreateQuery(query).ExecuteUpdate();
            }
            catch
            {
                // Any exception, such as one from rows still referring to this entity, is replaced
                // by this message, and the original is not kept.
                throw new VelleLioException("No se puede eliminar el SubRubro ya que tiene asignadas Cuentas Contables o SubSubRubros.");
            }
        }
    }
}

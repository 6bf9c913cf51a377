/*
 * Handles Especial records with standard CRUD, a property-based search and a batch save that
 * returns EspecialGenerico results. All of these go unchanged to one IEspecialesDAO, which the
 * base class also receives. No validation or key checks run here, so any rules on the data rest
 * with the DAO.
 */
using System.Collections.Generic;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Models
{
    #region ServiciosEspecial

    public class ServiciosEspecial : ServiciosBarraBotones<SuperADMINISTRADOR.Core.Especial, int>, SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEspecial
    {
        private SuperADMINISTRADOR.Core.DataInterfaces.IEspecialesDAO _DAO;

        public ServiciosEspecial(SuperADMINISTRADOR.Core.DataInterfaces.IEspecialesDAO dao)
            : base(dao)
        { _DAO = dao; }

        #region IServiciosEspecial Members

        public System.Collections.Generic.IList<SuperADMINISTRADOR.Core.Especial> FindAllByProperties(string[] fields, object[] values)
        {
            // fields and values are passed as parallel arrays, and the DAO decides how they are
            // matched and combined.
            return _DAO.FindAllByProperties(fields, values);
        }

        public System.Collections.Generic.IList<SuperADMINISTRADOR.Core.EspecialGenerico> GrabarEspeciales(System.Collections.Generic.IList<SuperADMINISTRADOR.Core.Especial> especiales, SuperADMINISTRADOR.Core.TipoEspecial tipo, int empresaUsuario)
        {
            // Hands the whole list, the special type and the user's company number to the DAO in
            // one call and returns whatever list it produces.
            return _DAO.GrabarEspeciales(especiales, tipo, empresaUsuario);
        }

        public SuperADMINISTRADOR.Core.Especial Save(SuperADMINISTRADOR.Core.Especial entity)
        {
            return _DAO.Save(entity);
        }

        public SuperADMINISTRADOR.Core.Especial FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public System.Collections.Generic.IList<SuperADMINISTRADOR.Core.Especial> FindAll()
        {
            return _DAO.FindAll();
        }

        public SuperADMINISTRADOR.Core.Especial Update(SuperADMINISTRADOR.Core.Especial entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(SuperADMINISTRADOR.Core.Especial entity)
        {
            // Deletion is done by the DAO's MakeTransient.
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
    #endregion
}

/*
 * Wraps IBalanceResultadoNivelDAO for the web layer and adds a key check before inserts. Every
 * other operation passes straight through to the DAO.
 */
namespace SuperADMINISTRADOR.Web.Models
{
    #region ServiciosBalanceResultadoNivel

    public class ServiciosBalanceResultadoNivel : ServiciosBarraBotones<SuperADMINISTRADOR.Core.BalanceResultadoNivel, int>, SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosBalanceResultadoNivel
    {
        private SuperADMINISTRADOR.Core.DataInterfaces.IBalanceResultadoNivelDAO _DAO;

        public ServiciosBalanceResultadoNivel(SuperADMINISTRADOR.Core.DataInterfaces.IBalanceResultadoNivelDAO dao)
            : base(dao)
        { this._DAO = dao; }

        #region IServiciosBalanceResultadoNivel Members

        public SuperADMINISTRADOR.Core.BalanceResultadoNivel Save(SuperADMINISTRADOR.Core.BalanceResultadoNivel entity)
        {
            // Save first asks the base class to check the Clave property against existing records.
            // If that check throws, the exception propagates and nothing is saved.
            var atributosEvaluados = new string[1];
            atributosEvaluados[0] = "Clave";
            // Clave is read through a cast to Nivel. An entity that cannot be cast throws
            // InvalidCastException before the DAO is reached.
            base.ExisteEntidadPorClave(atributosEvaluados, ((SuperADMINISTRADOR.Core.Nivel)entity).Clave);
            return _DAO.Save(entity);
        }

        public SuperADMINISTRADOR.Core.BalanceResultadoNivel FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public System.Collections.Generic.IList<SuperADMINISTRADOR.Core.BalanceResultadoNivel> FindAll()
        {
            return _DAO.FindAll();
        }

        public SuperADMINISTRADOR.Core.BalanceResultadoNivel Update(SuperADMINISTRADOR.Core.BalanceResultadoNivel entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(SuperADMINISTRADOR.Core.BalanceResultadoNivel entity)
        {
            // Deletion is done by the DAO's MakeTransient.
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
    #endregion
}

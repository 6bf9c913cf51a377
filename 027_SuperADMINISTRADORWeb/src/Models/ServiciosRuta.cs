/*
 * Handles route records, and its Save resolves key clashes. The base class check on Clave may
 * throw ClaveExistenteException, in which case the key carried by the exception is parsed and used
 * before saving. SaveSL goes through Save and gets the same handling, while UpdateSL, Update and
 * FindAll go straight to the DAO.
 */
namespace SuperADMINISTRADOR.Web.Models
{
    #region ServiciosRuta

    public class ServiciosRuta : ServiciosBarraBotones<SuperADMINISTRADOR.Core.Ruta, int>, SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosRuta
    {
        private SuperADMINISTRADOR.Core.DataInterfaces.IRutaDAO _DAO;

        public ServiciosRuta(SuperADMINISTRADOR.Core.DataInterfaces.IRutaDAO dao)
            : base(dao)
        { _DAO = dao; }

        #region IServiciosRuta Members

        public SuperADMINISTRADOR.Core.Ruta Save(SuperADMINISTRADOR.Core.Ruta entity)
        {
            try 
            {
                var atributosEvaluados = new string[1];
                atributosEvaluados[0] = "Clave";
                // If this returns without throwing, the try block ends and the entity is saved
                // below with its own Clave.
                base.ExisteEntidadPorClave(atributosEvaluados, entity.Clave);
            }
            catch (VelleLio.Base.Excepciones.ClaveExistenteException ex)
            {
                // ClaveNueva is a string parsed to int, and a non-numeric value throws
                // FormatException from inside the catch, so nothing is saved. For example, if
                // Clave 5 clashes and ClaveNueva is "6", the route is saved with Clave 6.
                entity.Clave = System.Int32.Parse(ex.ClaveNueva);
                return _DAO.Save(entity);
            }
            catch (System.Exception ex2)
            {
                throw ex2;
            }
            return _DAO.Save(entity);
        }

        public SuperADMINISTRADOR.Core.Ruta FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public System.Collections.Generic.IList<SuperADMINISTRADOR.Core.Ruta> FindAll()
        {
            return _DAO.FindAll();
        }

        public SuperADMINISTRADOR.Core.Ruta Update(SuperADMINISTRADOR.Core.Ruta entity)
        {
            return _DAO.Update(entity);
        }
        #region SL

        public SuperADMINISTRADOR.Core.Ruta SaveSL(SuperADMINISTRADOR.Core.Ruta entity)
        {
            // Calling Save rather than the DAO directly means SaveSL also gets the key check and
            // the key replacement.
            SuperADMINISTRADOR.Core.Ruta result = Save(entity);
            return result;
        }

        public SuperADMINISTRADOR.Core.Ruta UpdateSL(SuperADMINISTRADOR.Core.Ruta entity)
        {
            SuperADMINISTRADOR.Core.Ruta result = Update(entity);
            return result;
        }


        #endregion
        public void Delete(SuperADMINISTRADOR.Core.Ruta entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
    #endregion
}

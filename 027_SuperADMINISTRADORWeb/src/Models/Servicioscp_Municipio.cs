///////////////////////////////////////////////////////////////////////////////
/// Clase      : Servicioscp_Municipio
/// Namespace  : SuperADMINISTRADOR.Web.Models
/// <summary>
///   Clase del tipo de negocio para el registro de Servicioscp_Municipio
/// </summary>
///////////////////////////////////////////////////////////////////////////////
namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Pass-through service for cp_Municipio records. Each operation calls the typed DAO directly,
    /// with no session access check, no validation and no SL-suffixed variants.
    /// </summary>
    public class Servicioscp_Municipio : ServiciosBarraBotones<SuperADMINISTRADOR.Core.cp_Municipio, int>, SuperADMINISTRADOR.Core.BusinessInterfaces.IServicioscp_Municipio, VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<SuperADMINISTRADOR.Core.cp_Municipio, int>
    {
        #region Atributos
        
        /// <summary>
        /// Typed DAO supplied through the constructor and also given to the base class. It is the
        /// only data access this class uses.
        /// </summary>
        private readonly SuperADMINISTRADOR.Core.DataInterfaces.Icp_MunicipioDAO _DAO;
        
        #endregion

        #region Constructor
        
        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="dao">Implementación</param>
        public Servicioscp_Municipio(SuperADMINISTRADOR.Core.DataInterfaces.Icp_MunicipioDAO dao) : base (dao) 
        { 
            _DAO = dao; 
        }
        
        #endregion
        
        #region Metodos Generados

        public SuperADMINISTRADOR.Core.cp_Municipio Save(SuperADMINISTRADOR.Core.cp_Municipio entity)
        {
            // Writes the entity as received and returns whatever the DAO's Save returns.
            return _DAO.Save(entity);
        }
        
        public SuperADMINISTRADOR.Core.cp_Municipio FindById(int id)
        {
            // Lookup and listing return whatever the DAO returns, with no filtering.
            return _DAO.FindById(id);
        }
        
        public System.Collections.Generic.IList<SuperADMINISTRADOR.Core.cp_Municipio> FindAll()
        {
            return _DAO.FindAll();
        }

        public SuperADMINISTRADOR.Core.cp_Municipio Update(SuperADMINISTRADOR.Core.cp_Municipio entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(SuperADMINISTRADOR.Core.cp_Municipio entity)
        {
            // Removal is done through the DAO's MakeTransient.
            _DAO.MakeTransient(entity);
        }

        #endregion

    }
}

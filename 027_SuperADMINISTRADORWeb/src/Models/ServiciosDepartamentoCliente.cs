///////////////////////////////////////////////////////////////////////////////
/// Clase      : ServiciosDepartamentoCliente
/// Namespace  : SuperADMINISTRADOR.Web.Models
/// <summary>
///   Clase del tipo de negocio para el registro de ServiciosDepartamentoCliente
/// </summary>
///////////////////////////////////////////////////////////////////////////////
namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Pass-through service for DepartamentoCliente. Every method forwards to the typed DAO with no
    /// validation, access check or session lookup.
    /// </summary>
    public class ServiciosDepartamentoCliente : ServiciosBarraBotones<SuperADMINISTRADOR.Core.DepartamentoCliente, int>, SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosDepartamentoCliente, VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<SuperADMINISTRADOR.Core.DepartamentoCliente, int>
    {
        #region Atributos 
        
        /// <summary>
        /// Typed DAO injected through the constructor and also handed to the base class. All the
        /// methods below use this field.
        /// </summary>
        private readonly SuperADMINISTRADOR.Core.DataInterfaces.IDepartamentoClienteDAO _DAO;
        
        #endregion

        #region Constructor
        
        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="dao">Implementación</param>
        public ServiciosDepartamentoCliente(SuperADMINISTRADOR.Core.DataInterfaces.IDepartamentoClienteDAO dao) : base (dao) 
        { 
            _DAO = dao; 
        }
        
        #endregion
        
        #region Metodos Generados

        public SuperADMINISTRADOR.Core.DepartamentoCliente Save(SuperADMINISTRADOR.Core.DepartamentoCliente entity)
        {
            // Save and SaveSL have identical bodies, so both write straight to the DAO.
            return _DAO.Save(entity);
        }
        
        public SuperADMINISTRADOR.Core.DepartamentoCliente SaveSL(SuperADMINISTRADOR.Core.DepartamentoCliente entity)
        {
            return _DAO.Save(entity);
        }

        public SuperADMINISTRADOR.Core.DepartamentoCliente FindById(int id)
        {
            // Lookup and listing return whatever the DAO returns, with no filtering by company or
            // session.
            return _DAO.FindById(id);
        }
        
        public System.Collections.Generic.IList<SuperADMINISTRADOR.Core.DepartamentoCliente> FindAll()
        {
            return _DAO.FindAll();
        }

        public SuperADMINISTRADOR.Core.DepartamentoCliente Update(SuperADMINISTRADOR.Core.DepartamentoCliente entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// UpdateSL mirrors Update and adds nothing to it.
        /// </summary>
        public SuperADMINISTRADOR.Core.DepartamentoCliente UpdateSL(SuperADMINISTRADOR.Core.DepartamentoCliente entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(SuperADMINISTRADOR.Core.DepartamentoCliente entity)
        {
            // Removal is done through the DAO's MakeTransient.
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
}

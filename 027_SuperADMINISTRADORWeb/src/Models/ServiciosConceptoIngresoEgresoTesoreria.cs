/*
 * Wraps an IConceptoIngresoEgresoTesoreriaDAO for ConceptoIngresoEgresoTesoreria records and adds
 * an access check on writes. Save and Update, and their SL variants, look up ServiciosEmpresa from
 * the Spring context on each call. They throw VelleLioException with Mensajes.ERROR0001 when
 * ValidarAcceso rejects the empresa id read from sm. Before that check, the SL variants also stamp
 * InformacionGenerica with today's date and the current user. Reads and deletes go straight to the
 * DAO with no check.
 */
using System.Collections.Generic;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.View;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using System;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosConceptoIngresoEgresoTesoreria : ServiciosBarraBotones<ConceptoIngresoEgresoTesoreria, int>, IServiciosConceptoIngresoEgresoTesoreria
    {
        /// <summary>
        /// Supplies the session values idEmpresa and idUsuario used on every write; each is turned
        /// to text and parsed to int, so a non-numeric value throws before any DAO call.
        /// </summary>
        SessionManager sm = new SessionManager();
        /// <summary>
        /// The same DAO is also handed to the base class; the methods here call it directly through
        /// this typed field.
        /// </summary>
        private readonly global::SuperADMINISTRADOR.Core.DataInterfaces.IConceptoIngresoEgresoTesoreriaDAO _DAO;

        public ServiciosConceptoIngresoEgresoTesoreria(IConceptoIngresoEgresoTesoreriaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public ConceptoIngresoEgresoTesoreria Save(ConceptoIngresoEgresoTesoreria entity)
        {
            IApplicationContext ct = ContextRegistry.GetContext();
            IServiciosEmpresa srvEmp = (IServiciosEmpresa)ct.GetObject("ServiciosEmpresa");

            // The access check gets the session empresa id, with 0 and false as the other
            // arguments; a false result aborts before the key check and the save.
            var result = srvEmp.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0, false);
            if (!result)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            // Column names and values pair by position, so "Clave" is matched against
            // entity.Clave; adding a column needs a value at the same index.
            string[] columnNames = new[] { "Clave" };
            object[] values = new object[] { entity.Clave };

            // Runs the base-class key lookup before the DAO save, so anything it throws leaves the
            // entity unsaved.
            this.ExisteEntidadPorClave(columnNames, values);
            return _DAO.Save(entity);
        }

        public ConceptoIngresoEgresoTesoreria SaveSL(ConceptoIngresoEgresoTesoreria entity)
        {
            IApplicationContext ct = ContextRegistry.GetContext();
            IServiciosEmpresa srvEmp = (IServiciosEmpresa)ct.GetObject("ServiciosEmpresa");
            IServiciosUsuario srvUsu = (IServiciosUsuario)ct.GetObject("ServiciosUsuario");

            // A missing InformacionGenerica is created here so the audit fields below can be set.
            if (entity.InformacionGenerica == null)
            {
                //inicializar la clase de informacion generica dentro de la clase model
                entity.InformacionGenerica = new Core.InformacionGenerica();
            }
            
            //guardar el ususuario que realizo la modificacion 
            entity.InformacionGenerica.Alta = DateTime.Today;
            // Audit stamps are written before the access check, so a rejected call still leaves
            // Alta and CodigoPersona changed on the caller's entity. Alta is DateTime.Today, the
            // date at midnight, not the exact time.
            entity.InformacionGenerica.CodigoPersona = srvUsu.obtenerUsuarioClaveNombrePorId(Int32.Parse(sm.idUsuario.ToString()));
            
            var result = srvEmp.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0, false);
            if (!result)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            string[] columnNames = new[] { "Clave" };
            object[] values = new object[] { entity.Clave };

            this.ExisteEntidadPorClave(columnNames, values);
            return _DAO.Save(entity);
        }

        /// <summary>
        /// FindById and FindByIdSL, like FindAll and FindAllSL, make the same DAO call with no
        /// access check.
        /// </summary>
        public ConceptoIngresoEgresoTesoreria FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public ConceptoIngresoEgresoTesoreria FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }
    
        public IList<ConceptoIngresoEgresoTesoreria> FindAll()
        {
            return _DAO.FindAll();
        }

        public IList<ConceptoIngresoEgresoTesoreria> FindAllSL()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Unlike Save, Update skips the Clave check and only validates access before the DAO
        /// update.
        /// </summary>
        public ConceptoIngresoEgresoTesoreria Update(ConceptoIngresoEgresoTesoreria entity)
        {
            IApplicationContext ct = ContextRegistry.GetContext();
            IServiciosEmpresa srvEmp = (IServiciosEmpresa)ct.GetObject("ServiciosEmpresa");

            var result = srvEmp.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0, false);
            if (!result)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            
            return _DAO.Update(entity);
        }

        public ConceptoIngresoEgresoTesoreria UpdateSL(ConceptoIngresoEgresoTesoreria entity)
        {
            IApplicationContext ct = ContextRegistry.GetContext();
            IServiciosEmpresa srvEmp = (IServiciosEmpresa)ct.GetObject("ServiciosEmpresa");
            IServiciosUsuario srvUsu = (IServiciosUsuario)ct.GetObject("ServiciosUsuario");

            if (entity.InformacionGenerica == null)
            {
                entity.InformacionGenerica = new Core.InformacionGenerica();
            }

            //guardar el ususuario que realizo la modificacion 
            entity.InformacionGenerica.Cambio = DateTime.Today;
            // Same steps as SaveSL, but stamps Cambio instead of Alta and leaves Alta as it was.
            entity.InformacionGenerica.CodigoPersona = srvUsu.obtenerUsuarioClaveNombrePorId(Int32.Parse(sm.idUsuario.ToString()));
            
            var result = srvEmp.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0, false);
            if (!result)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

           return _DAO.Update(entity);
        }

        /// <summary>
        /// Deletes through MakeTransient without the access check that the writes above perform;
        /// DeleteSL is identical.
        /// </summary>
        public void Delete(ConceptoIngresoEgresoTesoreria entity)
        {
            _DAO.MakeTransient(entity);
        }

        public void DeleteSL(ConceptoIngresoEgresoTesoreria entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}

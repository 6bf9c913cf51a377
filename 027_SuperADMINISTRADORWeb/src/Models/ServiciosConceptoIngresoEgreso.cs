using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Models
{   
    /// <summary>
    /// Income and expense concept services, including their audit data (InformacionGenerica).
    /// </summary>
    public class ServiciosConceptoIngresoEgreso : ServiciosBarraBotones<ConceptoIngresoEgreso, int>,
            IServiciosConceptoIngresoEgreso
    {
        private readonly IConceptoIngresoEgresoDAO _DAO;
        private SessionManager sm = new SessionManager();

        public ServiciosConceptoIngresoEgreso(IConceptoIngresoEgresoDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Método para construir entidad ConceptoIngresoEgreso
        /// </summary>
        /// <param name="clave">Clave del concepto</param>
        /// <param name="nombre">Nombre del concepto</param>
        /// <param name="nombreCorto">Nombre corto del concepto</param>
        /// <param name="clase">Clase de concepto</param>
        /// <param name="contraMovimiento">Contramovimiento</param>
        /// <param name="comentarios">Comentarios</param>
        /// <param name="fechaBaja">Fecha de baja</param>
        /// <param name="Id">Id del concepto. 0 si es alta</param>
        /// <returns>Entidad ConceptoIngresoEgreso</returns>
        public ConceptoIngresoEgreso ObtenerConceptoIngresoEgreso(int? clave
                                     , string nombre
                                     , string nombreCorto
                                     , int? clase
                                     , string contraMovimiento
                                     , string comentarios
                                     , string fechaBaja
                                     , int? Id)
        {
            // The user service is fetched from the Spring context by name to record who made the
            // change.
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosUsuario serviciosUsuario = (IServiciosUsuario)contexto.GetObject("ServiciosUsuario");

            ConceptoIngresoEgreso entidad = new ConceptoIngresoEgreso();

            // A null or 0 Id means a new record. Any other Id loads the stored entity, and
            // FindById returning null makes the next line throw.
            if (Id != 0 && Id != null)
            {
                entidad = FindById((int)Id);
            }

            if (entidad.InformacionGenerica == null)
            {
                entidad.InformacionGenerica = new InformacionGenerica();
            }

            // A null clave throws InvalidOperationException on the cast.
            entidad.Clave = (int)clave;
            entidad.Nombre = nombre;
            entidad.NombreCorto = nombreCorto;
            // A null clase leaves any existing class on the loaded entity untouched instead of
            // clearing it.
            if (clase.HasValue)
            {
                entidad.ClaseIngresosEgresos = new ClaseIngresoEgreso();
                entidad.ClaseIngresosEgresos.Id = (int)clase;
            }
            entidad.ContraMovimiento = contraMovimiento;
            entidad.InformacionGenerica.Comentario = comentarios;
            // sm.idUsuario must parse as an int, or int.Parse throws.
            UsuarioDTO usuario = serviciosUsuario.FindDTOById(int.Parse(sm.idUsuario));
            entidad.InformacionGenerica.CodigoPersona = usuario;
            // Only an empty string clears Baja. A null string goes to the else branch, where
            // Convert.ToDateTime(null) returns DateTime.MinValue.
            if (fechaBaja == "") { entidad.InformacionGenerica.Baja = null; }
            else { entidad.InformacionGenerica.Baja = Convert.ToDateTime(Convert.ToDateTime(fechaBaja).ToString("dd/MM/yy")); }

            // A new record gets Alta and a null Cambio. An update sets only Cambio and keeps the
            // stored Alta.
            if (Id == 0 || Id == null)
            {
                entidad.InformacionGenerica.Cambio = null;
                entidad.InformacionGenerica.Alta = DateTime.Today.ToLocalTime();
            }
            else { entidad.InformacionGenerica.Cambio = DateTime.Today; }

            return entidad;
        }
        /// <summary>
        /// Metodo que guarda un registro en la base de datos
        /// </summary>
        /// <param name="entity">Entidad a persistir</param>
        /// <returns>El registro creado</returns>
        public ConceptoIngresoEgreso Save(ConceptoIngresoEgreso entity)
        {
            #region INDICES UNICOS COMPUESTOS
            #region INDICE UNICO "CLAVE"
            // The Clave uniqueness check runs only on Save. Update calls the DAO directly and
            // skips this check.
            String[] nombrePropiedad_Clave = { "Clave" };
            this.ExisteEntidadPorClave(nombrePropiedad_Clave, entity.Clave);
            #endregion
            #endregion
            return _DAO.Save(entity);
        }
        /// <summary>
        /// Metodo que modifica un registro de la base de datos
        /// </summary>
        /// <param name="entity">Entidad a actualizar</param>
        /// <returns>El registro actualizado</returns>
        public ConceptoIngresoEgreso Update(ConceptoIngresoEgreso entity)
        {
            return _DAO.Update(entity);
        }
        /// <summary>
        /// Metodo que elimina un registro en la base de datos
        /// </summary>
        /// <param name="entity">Entidad a eliminar</param>
        public void Delete(ConceptoIngresoEgreso entity)
        {
            _DAO.MakeTransient(entity);
        }
        /// <summary>
        /// Metodo que obtiene un registro de la base de datos a partir de una llave dada
        /// </summary>
        /// <param name="id">Llave del registro que se desa obtener</param>
        /// <returns>El registro que se desea encontrar. En caso de no existir el registro, se regresa null</returns>
        public ConceptoIngresoEgreso FindById(int id)
        {
            return _DAO.FindById(id);
        }
        /// <summary>
        /// Metodo que obtiene todos los registro disponibles en la base de datos
        /// </summary>
        /// <returns>Lista de registros</returns>
        public IList<ConceptoIngresoEgreso> FindAll()
        {
            return _DAO.FindAll();
        }
    }
}

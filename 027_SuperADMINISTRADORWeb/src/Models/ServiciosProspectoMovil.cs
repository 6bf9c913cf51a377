using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Clase que implementa la logica de negocios de ProspectoMovil.
    /// </summary>
    public class ServiciosProspectoMovil : ServiciosBarraBotones<ProspectoMovil, int>, IServiciosProspectoMovil
    {		
		#region Variables
        /// <summary>
        /// data access object
        /// </summary>
        private readonly IProspectoMovilDAO _DAO;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dao">IProspectoMovilDAO</param>
        public ServiciosProspectoMovil(IProspectoMovilDAO dao): base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Metodo que guarda un objeto y devuelve el mismo.
        /// </summary>
        /// <param name="entity">Entidad a salvar en la base de dato.</param>
        /// <returns>ProspectoMovil con los cambios aplicados</returns>
        public ProspectoMovil Save(ProspectoMovil entity)
        {
            return _DAO.Save(entity);
        }

        /// <summary>
        /// FindById
        /// </summary>
        /// <param name="id">Clave primaria del objeto que se obtendra.</param>
        /// <returns>ProspectoMovil con el id indicado</returns>
        public ProspectoMovil FindById(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// FindAll
        /// </summary>        
        /// <returns>IList ProspectoMovil</returns>
        public IList<ProspectoMovil> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Metodo que guarda un objeto y devuelve el mismo.
        /// </summary>
        /// <param name="entity">Entidad a salvar en la base de dato.</param>
        /// <returns>ProspectoMovil con los cambios aplicados</returns>
        public ProspectoMovil Update(ProspectoMovil entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Delete
        /// </summary>
        /// <param name="entity">ProspectoMovil a eliminar</param>
        public void Delete(ProspectoMovil entity)
        {
            _DAO.MakeTransient(entity);
        }

        /// <summary>
        /// Metodo que devuelve el numero de prospectos moviles.
        /// </summary>
        /// <param name="fechaInicio">Fecha inicio del periodo</param>
        /// <param name="fechaFin">Fecha fin del perdiodo</param>
        /// <param name="where">filtro a aplicar a la consulta</param>
        /// <returns>Numero de prospectos moviles.</returns>
        public int ObtenerNumeroProspectosMoviles(string fechaInicio, string fechaFin, string where)
        {
            var query = new StringBuilder();
            query.Append("select count(p.Id) ");

            if (!string.IsNullOrEmpty(where))
            {
                query.Append(where);
            }

            if (!string.IsNullOrEmpty(fechaInicio) && !string.IsNullOrEmpty(fechaFin))
            {
                if (query.ToString().IndexOf(" where ") == -1)
                {
                    query.Append(string.Format(" where convert(varchar,p.FechaAlta,112) between '{0}' and '{1}'", fechaInicio.Replace("'", "''"), fechaFin.Replace("'", "''")));
                }
                else
                    query.Append(string.Format(" and convert(varchar,p.FechaAlta,112) between '{0}' and '{1}'", fechaInicio.Replace("'", "''"), fechaFin.Replace("'", "''")));
            }
           
            return int.Parse(_DAO.FindObjectByQuery(query.ToString(), new string[0], new object[0]).ToString());
        }

        /// <summary>
        /// Metodo que devuelve una colección de prospectos moviles
        /// </summary>
        /// <param name="fechaInicio">Fecha inicio del periodo</param>
        /// <param name="fechaFin">Fecha fin de periodo</param>
        /// <param name="where">filtros aplicados a la consulta</param>
        /// <param name="start">regitro en donde comienza el top de registros.</param>
        /// <param name="limit">numero de registros a mostrar.</param>
        /// <returns>IList Prospecto Movil.</returns>
        public IList<ProspectoMovil> ObtenerProspectosMoviles(string fechaInicio, string fechaFin, string where,  int start, int limit)
        {
            IList<ProspectoMovil> pRes = new List<ProspectoMovil>();
            var query = new StringBuilder();

            query.Append("select p.Id, ");
            query.Append("p.Estado.Nombre,");
            query.Append("p.RazonSocial,");
            query.Append("p.Contacto,");
            query.Append("p.Telefono,");
            query.Append("p.CorreoElectronico,");
            query.Append("p.Observaciones,");
            query.Append("p.UsuarioAlta.Nombre, ");
            query.Append("p.Estado.Id ");


            if (!string.IsNullOrEmpty(where))
            {
                query.Append(where);
            }

            if (!string.IsNullOrEmpty(fechaInicio) && !string.IsNullOrEmpty(fechaFin))
            {
                if (query.ToString().IndexOf(" where ") == -1)
                {
                    query.Append(string.Format(" where convert(varchar,p.FechaAlta,112) between '{0}' and '{1}'", fechaInicio.Replace("'", "''"), fechaFin.Replace("'", "''")));
                }
                else
                    query.Append(string.Format(" and convert(varchar,p.FechaAlta,112) between '{0}' and '{1}'", fechaInicio.Replace("'", "''"), fechaFin.Replace("'", "''")));
            }


            var queryRes = _DAO.ObtenerProspectosMoviles(query.ToString(), start, limit);
            for (int k = 0; k < queryRes.Count; k++)
            {
                pRes.Add(new ProspectoMovil
                                    {
                                        Id = (int)((object[])(queryRes)[k])[0],
                                        Estado = new EstadoProspectoMovil
                                                     {
                                                         Id = (int)((object[])(queryRes)[k])[8],
                                                         Nombre = ((object[])(queryRes)[k])[1].ToString()
                                                     },
                                        RazonSocial = ((object[])(queryRes)[k])[2].ToString(),
                                        Contacto = ((object[])(queryRes)[k])[3].ToString(),
                                        Telefono = ((object[])(queryRes)[k])[4].ToString(),
                                        CorreoElectronico = ((object[])(queryRes)[k])[5].ToString(),
                                        Observaciones = ((object[])(queryRes)[k])[6].ToString(),
                                        UsuarioAlta = new UsuarioMovil
                                                          {
                                                              Nombre = ((object[])(queryRes)[k])[7].ToString()
                                                          }
                                    });
            }
            return pRes;
        }

        /// <summary>
        /// Metodo que devuelve el siguiente número de clave que se le corresponde al nuevo prospecto.
        /// </summary>
        /// <returns>Siguiente clave.</returns>
        public int ObtenerSiguienteClave()
        {
            int? clave = (int?) _DAO.FindObjectByQuery("select max(Clave) from ProspectoMovil", new string[0], new object[0]);
            return (clave != null ? clave.Value + 1 : 1);
        }

        /// <summary>
        /// Metodo que obtiene los prospectos moviles que estan en condiciones de acreditarse puntos.
        /// </summary>
        /// <param name="fechaInicio">Fecha de inicio del filtro de fechas.</param>
        /// <param name="fechaFin">Fecha fin del filtro de fechas.</param>
        /// <param name="where">condicion where.</param>
        /// <returns>IList Prospecto Movil.</returns>
        public IList<ProspectoMovil> ObtenerUsuariosAcreditarPuntos(string fechaInicio, string fechaFin, string where)
        {
            IList<ProspectoMovil> pRes = new List<ProspectoMovil>();
            var query = new StringBuilder();

            query.Append("select p.Id, p.UsuarioAlta.Clave, ");
            query.Append("p.UsuarioAlta.Nombre,");
            query.Append("p.UsuarioAlta.Ciudad,");
            query.Append("p.UsuarioAlta.Estado,");
            query.Append("p.RazonSocial,");
            query.Append("p.Puntos, ");
            query.Append("p.UsuarioAlta.Id ");

            if (!string.IsNullOrEmpty(where))
            {
                query.Append(where);
            }

            if (!string.IsNullOrEmpty(fechaInicio) && !string.IsNullOrEmpty(fechaFin))
            {
                if (query.ToString().IndexOf(" where ") == -1)
                {
                    query.Append(string.Format(" where convert(varchar,p.FechaAlta,112) between '{0}' and '{1}'", fechaInicio.Replace("'", "''"), fechaFin.Replace("'", "''")));
                }
                else
                    query.Append(string.Format(" and convert(varchar,p.FechaAlta,112) between '{0}' and '{1}'", fechaInicio.Replace("'", "''"), fechaFin.Replace("'", "''")));
            }

            if (query.ToString().IndexOf(" where ") == -1)
            {
                query.Append(" where p.Estado.Id = 1 ");
            }
            else
                query.Append(" and p.Estado.Id = 1 ");

            IList queryRes = _DAO.ObtenerUsuariosAcreditarPuntos(query.ToString());
            for (int k = 0; k < queryRes.Count; k++)
            {
                pRes.Add(new ProspectoMovil
                {
                    Id = (int)((object[])(queryRes)[k])[0],
                    UsuarioAlta = new UsuarioMovil
                    {
                        Id = (int)((object[])(queryRes)[k])[7],
                        Clave = (int)((object[])(queryRes)[k])[1],
                        Nombre = ((object[])(queryRes)[k])[2].ToString(),
                        Ciudad = ((object[])(queryRes)[k])[3].ToString(),
                        Estado = ((object[])(queryRes)[k])[4].ToString()
                    },
                    RazonSocial = ((object[])(queryRes)[k])[5].ToString(),
                    Puntos = (int)((object[])(queryRes)[k])[6]
                });
            }
            return pRes;
        }
    }// fin de la clase ServiciosProspectoMovil.
}

using System;
using System.Collections.Generic;
using System.Linq;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosUsuarioMovil : ServiciosBarraBotones<UsuarioMovil, int>, IServiciosUsuarioMovil
    {
        private readonly IUsuarioMovilDAO _DAO;


        public ServiciosUsuarioMovil(IUsuarioMovilDAO dao) : base(dao)
        {
            _DAO = dao;
        }

         public UsuarioMovil Save(UsuarioMovil entity)
         {

             return _DAO.Save(entity);
         }

        public UsuarioMovil FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<UsuarioMovil> FindAll()
        {

                return _DAO.FindAll();
        }

        public UsuarioMovil Update(UsuarioMovil entity)
        {

            return _DAO.Update(entity);
        }
        /// <summary>
        /// Por medio de usuario y contraseña identificar si el usuario es valido
        /// </summary>
        /// <param name="correo"></param>
        /// <param name="contrasena"></param>
        /// <returns></returns>
        public bool EsUsuarioValido(string correo, string contrasena)
        {
            int? idUsuario = (int?)_DAO.FindObjectByQuery(string.Format("select Id from UsuarioMovil where Correo = '{0}' and Contrasena = '{1}'", EscaparCadena(correo), EscaparCadena(contrasena)), new string[0], new object[0]);
            return idUsuario != null;
        }

        public int ObtenerIdUSuarioMovilPorCorreo(string correo)
        {
            int idUsuario = (int)_DAO.FindObjectByQuery(string.Format("select Id from UsuarioMovil where Correo = '{0}'", EscaparCadena(correo)), new string[0], new object[0]);
            return idUsuario;
        }

        /// <summary>
        /// Obtiene la siguiente clave de usuarios móviles para apartir de esta guardar el nuevo registro
        /// </summary>
        /// <returns></returns>
        public int ObtenerSiguienteClave()
        {
            int? ultimaclave = (int?)_DAO.FindObjectByQuery("select max(Clave) from UsuarioMovil", new string[0], new object[0]);
            return ultimaclave.HasValue ? ultimaclave.Value + 1 : 1;
        }

        /// <summary>
        /// Cambia el bit de profileRemoto del usuario de la app movil a 1
        /// Entra a la app de móviles
        /// </summary>
        /// <param name="correo"></param>
        public void ConectarUsuarioSistema(string correo)
        {
            _DAO.ConectarUsuarioSistema(correo);
        }

        /// <summary>
        /// Actualiza los puntos que se acumulan cuando un usuario realiza una nueva compra 
        /// </summary>
        /// <param name="puntos"></param>
        /// <param name="idUsuario"></param>
        public void SumarPuntosUsuario(int puntos, int idUsuario)
        {
            _DAO.SumarPuntosUsuario(puntos, idUsuario);
        }

        public void SumarPuntosPorAcumularUsuario(int puntos, int idUsuario)
        {
            _DAO.SumarPuntosPorAcumularUsuario(puntos, idUsuario);
        }

        /// <summary>
        /// Cambia el bit de profileRemoto del usuario de la app movil a 0
        /// Sale d elaa app de móviles
        /// </summary>
        /// <param name="correo"></param>
        public void SalirUsuarioSistema(string correo)
        {
            _DAO.SalirUsuarioSistema(correo);
        }

        /// <summary>
        /// Trae los puntos acumulados que se tienen para un usuario
        /// Se uasrán para realizar pagos con ellos
        /// </summary>
        /// <param name="correo"></param>
        /// <returns></returns>
        public int ObtenerPuntosAcumulados(string correo)
        {
            int? puntos = (int?)_DAO.FindObjectByQuery(string.Format("select PuntosAcumulados from UsuarioMovil where Correo = '{0}'", EscaparCadena(correo)), new string[0], new object[0]);
            return puntos.HasValue ? puntos.Value : 0;
        }

        public int ObtenerPuntosPorAcumular(string correo)
        {
            int? puntos = (int?)_DAO.FindObjectByQuery(string.Format("select PuntosPorAcumular from UsuarioMovil where Correo = '{0}'", EscaparCadena(correo)), new string[0], new object[0]);
            return puntos.HasValue ? puntos.Value : 0;
        }

        /// <summary>
        /// Obtiene si el correo ingresado en el modal corresponde a una cuenta ya existente
        /// en base de datos
        /// </summary>
        /// <param name="correo"></param>
        /// <returns></returns>
        public bool EsCorreoExistente(string correo)
        {
            int? idUsuario = (int?)_DAO.FindObjectByQuery(string.Format("select Id from UsuarioMovil where Correo = '{0}'", EscaparCadena(correo)), new string[0], new object[0]);
            return idUsuario != null;
        }

        public void Delete(UsuarioMovil entity)
        {
            _DAO.MakeTransient(entity);
        }

        private static string EscaparCadena(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }
     }
}

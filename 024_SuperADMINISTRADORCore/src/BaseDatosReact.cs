/*
 * Carries the settings of one database entry as plain auto-properties with no logic, so every
 * value is whatever the caller assigned and unset strings stay null. Several names differ only by
 * case (login and Login, password and Password, Servidor and servidor). Each of these is its own
 * property, so writing one leaves the other unchanged.
 */
using System;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core
{
    public class BaseDatosReact
    {
        public string BaseDatosId
        {
            get;
            set;
        }

        public bool Completa
        {
            get;
            set;
        }

        /// <summary>
        /// Starts null, not empty, so callers must create the list before adding to it; its items
        /// are untyped objects.
        /// </summary>
        public List<Object> ConexionesActivas
        {
            get;
            set;
        }

        public string Empresa
        {
            get;
            set;
        }

        public bool esServidorSQL
        {
            get;
            set;
        }

        public string factoryConfigPath
        {
            get;
            set;
        }

        public string Grupo
        {
            get;
            set;
        }

        public int Id
        {
            get;
            set;
        }

        public string imagen
        {
            get;
            set;
        }

        public string login
        {
            get;
            set;
        }

        public string Login
        {
            get;
            set;
        }

        public string nombre
        {
            get;
            set;
        }

        public string NombreBaseDatos
        {
            get;
            set;
        }

        public string nombreEmpresa
        {
            get;
            set;
        }

        public string password
        {
            get;
            set;
        }

        public string Password
        {
            get;
            set;
        }

        public string rutaBase
        {
            get;
            set;
        }

        public string RutaBaseSA
        {
            get;
            set;
        }

        public string RutaBasesDatos
        {
            get;
            set;
        }

        public string RutaFisica
        {
            get;
            set;
        }

        public string RutaLogica
        {
            get;
            set;
        }

        public string RutaRespaldo
        {
            get;
            set;
        }

        public string Servidor
        {
            get;
            set;
        }

        public string servidor
        {
            get;
            set;
        }

        /// <summary>
        /// Kept apart from Servidor. Nothing here strips a slash, so the caller must set both and
        /// keep them in step.
        /// </summary>
        public string ServidorWithoutSlash
        {
            get;
            set;
        }

        public string sessionFactory
        {
            get;
            set;
        }

        /// <summary>
        /// Typed as string, not bool, so its value is free text as assigned.
        /// </summary>
        public string transaccional
        {
            get;
            set;
        }

        public string UrlImagen
        {
            get;
            set;
        }

        /// <summary>
        /// VersionActual and VersionAnterior are independent strings, and the class does not
        /// compare or order them.
        /// </summary>
        public string VersionActual
        {
            get;
            set;
        }

        public string VersionAnterior
        {
            get;
            set;
        }
    }
}

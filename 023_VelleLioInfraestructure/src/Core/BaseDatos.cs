using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace VelleLio.Infraestructure.Core
{
    /// <summary>
    /// A registered company database: where it lives (server, name, credentials), its group and
    /// company, its versions and its backup paths. The lower-case properties carry the elements of a
    /// BdNueva node of Config\BaseDatosCreadas.config, which the services copy in by name
    /// (login/password there are Base64; Login/Password here are plain): each pair that differs only
    /// in case is two separate values.
    /// </summary>
    [DataContract]
    public class BaseDatos
    {
        private string _servidorWithoutSlash;

        [DataMember]
        public int Id { get; set; }

        /// <summary>The id the database keeps in its own tblBaseDatos.</summary>
        [DataMember]
        public string BaseDatosId { get; set; }

        [DataMember]
        public string NombreBaseDatos { get; set; }

        [DataMember]
        public string Login { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public string Servidor { get; set; }

        /// <summary>
        /// The server name without "\" (an instance name such as SERVER\SQLEXPRESS becomes
        /// SERVERSQLEXPRESS), as it appears in the file name of the database's NHibernate
        /// configuration. Unless set, it follows Servidor.
        /// </summary>
        [DataMember]
        public string ServidorWithoutSlash
        {
            get
            {
                if (_servidorWithoutSlash != null)
                {
                    return _servidorWithoutSlash;
                }
                return Servidor == null ? null : Servidor.Replace("\\", "");
            }
            set { _servidorWithoutSlash = value; }
        }

        [DataMember]
        public string Grupo { get; set; }

        [DataMember]
        public string Empresa { get; set; }

        [DataMember]
        public string UrlImagen { get; set; }

        [DataMember]
        public string VersionActual { get; set; }

        [DataMember]
        public string VersionAnterior { get; set; }

        [DataMember]
        public string RutaBasesDatos { get; set; }

        [DataMember]
        public string RutaRespaldo { get; set; }

        [DataMember]
        public string RutaFisica { get; set; }

        [DataMember]
        public string RutaLogica { get; set; }

        [DataMember]
        public string RutaBaseSA { get; set; }

        [DataMember]
        public bool Completa { get; set; }

        [DataMember]
        public bool esServidorSQL { get; set; }

        [DataMember]
        public List<Object> ConexionesActivas { get; set; }

        #region Elementos del nodo BdNueva
        [DataMember]
        public string imagen { get; set; }

        [DataMember]
        public string nombreEmpresa { get; set; }

        [DataMember]
        public string nombre { get; set; }

        [DataMember]
        public string login { get; set; }

        [DataMember]
        public string password { get; set; }

        [DataMember]
        public string servidor { get; set; }

        [DataMember]
        public string sessionFactory { get; set; }

        [DataMember]
        public string factoryConfigPath { get; set; }

        [DataMember]
        public string transaccional { get; set; }

        [DataMember]
        public string rutaBase { get; set; }
        #endregion
    }
}

/*
 * Manages the CRM application configuration records through the injected DAO and uses them to send
 * a welcome e-mail. The plain CRUD members go straight to the DAO. EnviarCorreoBienvenida reads
 * the configuration through FindAll, takes the SMTP settings and the message template from the
 * first record, and sends only when the required settings are filled in.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using System.Data.SqlClient;
using VelleLio.Base.View;
using VelleLio.Base.Excepciones;
using Spring.Context;
using VelleLio.Infraestructure.Core.DataInterfaces;
using System.Net.Mail;
using VelleLio.Base.Security;
using VelleLio.Base.Utils;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosConfiguracionAplicacionCRM : ServiciosBarraBotones<ConfiguracionAplicacionCRM, Int32>, IServiciosConfiguracionAplicacionCRM, IGenericServices<ConfiguracionAplicacionCRM,Int32>
    {
        private readonly IConfiguracionAplicacionCRMDAO _DAO;

        public ServiciosConfiguracionAplicacionCRM(IConfiguracionAplicacionCRMDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public ConfiguracionAplicacionCRM Save(ConfiguracionAplicacionCRM entity)
        {
            return _DAO.Save(entity);
        }

        public ConfiguracionAplicacionCRM FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<ConfiguracionAplicacionCRM> FindAll()
        {
            return _DAO.FindAll();
        }

        public ConfiguracionAplicacionCRM Update(ConfiguracionAplicacionCRM entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(ConfiguracionAplicacionCRM entity)
        {
            _DAO.MakeTransient(entity);
        }

        public void EnviarCorreoBienvenida(string correoUsuario, string nombreUsuario)
        {
            // Only the first configuration returned is used. With no records the method returns
            // without sending and without reporting anything.
            IList<ConfiguracionAplicacionCRM> listaCfgApp = FindAll();
            if (listaCfgApp.Count>0)
            {
                ConfiguracionAplicacionCRM cfgApp = listaCfgApp[0];
                string servidorSMTP = cfgApp.ServidorSMTP;
                int puerto = cfgApp.PuertoSMTP;
                bool sslHabilitado = cfgApp.UtilizaSSL;
                string usuarioSMTP = cfgApp.Usuario;
                string contraseniaSMTP = cfgApp.Contrasena;
                string correoEnviar = cfgApp.Correo;

                // Server, SMTP user, password, recipient and template must all be non-empty, or
                // the mail is silently skipped. The sender address, port and subject are not
                // checked here.
                if (!string.IsNullOrEmpty(servidorSMTP) && !string.IsNullOrEmpty(usuarioSMTP) &&
                    !string.IsNullOrEmpty(contraseniaSMTP) && !string.IsNullOrEmpty(correoUsuario) && !string.IsNullOrEmpty(cfgApp.CorreoBienvenida))
                {
                    string cuerpoCorreo = cfgApp.CorreoBienvenida;
                    // Fills the user's name into the template. Example: a template reading 'Hola
                    // @@NOMRBREUSUARIO' with nombreUsuario 'Ana' becomes 'Hola Ana'. A null name
                    // removes the token.
                    cuerpoCorreo = cuerpoCorreo.Replace("@@NOMRBREUSUARIO", nombreUsuario);
                    // The SMTP user and password are stored Base64-encoded in the configuration
                    // and decoded just before sending. The message goes only to the single
                    // recipient passed in.
                    CorreoElectronico.Enviar(correoEnviar,servidorSMTP, puerto, sslHabilitado, EncryptionHelper.Base64Decode(usuarioSMTP), EncryptionHelper.Base64Decode(contraseniaSMTP), new string[] { correoUsuario }, cfgApp.AsuntoCorreo, cuerpoCorreo);
                }
            }
            
            
        }

    }
}

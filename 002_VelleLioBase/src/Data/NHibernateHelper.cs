using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Web;
using System.Xml;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Context;
using NHibernate.Engine;
using VelleLio.Base.Security;

namespace VelleLio.Base.Data
{
    /// <summary>
    /// Keeps one NHibernate session factory per database key and one session (with its transaction) per key for the
    /// current HTTP request, or for the current thread where there is no request. The key names the file
    /// Config\&lt;server&gt;_&lt;db&gt;.config beside the application, which holds the NHibernate configuration
    /// encoded in base64.
    /// </summary>
    public sealed class NHibernateHelper
    {
        private static readonly NHibernateHelper instance = new NHibernateHelper();

        private const string SessionsItemKey = "VelleLio.Base.Data.NHibernateHelper.Sessions";

        [ThreadStatic]
        private static Hashtable threadSessions;

        [ThreadStatic]
        private static string threadDataBase;

        private readonly Dictionary<string, ISessionFactory> sessionFactories = new Dictionary<string, ISessionFactory>();

        private NHibernateHelper()
        {
        }

        public static NHibernateHelper Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// The database key last used in this request (or thread).
        /// </summary>
        public string currentDataBase
        {
            get
            {
                HttpContext context = HttpContext.Current;
                if (context != null)
                {
                    return context.Items[SessionsItemKey + ".Current"] as string;
                }
                return threadDataBase;
            }
            private set
            {
                HttpContext context = HttpContext.Current;
                if (context != null)
                {
                    context.Items[SessionsItemKey + ".Current"] = value;
                }
                else
                {
                    threadDataBase = value;
                }
            }
        }

        /// <summary>
        /// The folder that holds the configuration files.
        /// </summary>
        private static string ConfigDirectory
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config"); }
        }

        /// <summary>
        /// The session of this request (or thread) for the database key, opened when there is none or the caller
        /// closed it.
        /// </summary>
        public ISession GetSessionFrom(string sessionFactoryConfigPath)
        {
            return GetSessionFrom(sessionFactoryConfigPath, null);
        }

        private ISession GetSessionFrom(string sessionFactoryConfigPath, IInterceptor interceptor)
        {
            Hashtable sessions = ContextSessions;
            ISession session = (ISession)sessions[sessionFactoryConfigPath];
            if (session == null || !session.IsOpen)
            {
                ISessionFactory factory = GetSessionFactoryFor(sessionFactoryConfigPath);
                session = interceptor == null
                    ? factory.OpenSession()
                    : factory.WithOptions().Interceptor(interceptor).OpenSession();
                sessions[sessionFactoryConfigPath] = session;
            }
            currentDataBase = sessionFactoryConfigPath;
            return session;
        }

        public void BeginTransactionOn(string sessionFactoryConfigPath)
        {
            BeginTransactionOn(sessionFactoryConfigPath, null, IsolationLevel.Unspecified);
        }

        public void BeginTransactionOn(string sessionFactoryConfigPath, IsolationLevel isolationLevel)
        {
            BeginTransactionOn(sessionFactoryConfigPath, null, isolationLevel);
        }

        public void BeginTransactionOn(string sessionFactoryConfigPath, IInterceptor interceptor)
        {
            BeginTransactionOn(sessionFactoryConfigPath, interceptor, IsolationLevel.Unspecified);
        }

        private ITransaction BeginTransactionOn(string sessionFactoryConfigPath, IInterceptor interceptor, IsolationLevel isolationLevel)
        {
            ISession session = GetSessionFrom(sessionFactoryConfigPath, interceptor);
            ITransaction transaction = session.GetCurrentTransaction();
            if (transaction == null || !transaction.IsActive)
            {
                transaction = session.BeginTransaction(isolationLevel);
            }
            return transaction;
        }

        /// <summary>
        /// Commits the transaction of this request's session for the key, when one is active.
        /// </summary>
        public void CommitTransactionOn(string sessionFactoryConfigPath)
        {
            ITransaction transaction = ActiveTransaction(sessionFactoryConfigPath);
            if (transaction != null)
            {
                transaction.Commit();
            }
        }

        /// <summary>
        /// Rolls back the transaction of this request's session for the key, when one is active.
        /// </summary>
        public void RollbackTransactionOn(string sessionFactoryConfigPath)
        {
            ITransaction transaction = ActiveTransaction(sessionFactoryConfigPath);
            if (transaction != null)
            {
                transaction.Rollback();
            }
        }

        /// <summary>
        /// Closes this request's session for the key (a transaction still open is rolled back) and forgets it.
        /// </summary>
        public void CloseSessionOn(string sessionFactoryConfigPath)
        {
            if (sessionFactoryConfigPath == null)
            {
                return;
            }
            Hashtable sessions = ContextSessions;
            ISession session = (ISession)sessions[sessionFactoryConfigPath];
            sessions.Remove(sessionFactoryConfigPath);
            if (session == null)
            {
                return;
            }
            if (session.IsOpen)
            {
                ISessionFactory factory = session.SessionFactory;
                if (((ISessionFactoryImplementor)factory).CurrentSessionContext != null
                    && CurrentSessionContext.HasBind(factory)
                    && factory.GetCurrentSession() == session)
                {
                    CurrentSessionContext.Unbind(factory);
                }
                session.Close();
            }
            session.Dispose();
        }

        /// <summary>
        /// The ADO transaction of this request's session for the key (begun when none is active), so that raw SQL
        /// runs on the session's connection inside the session's transaction.
        /// </summary>
        public SqlTransaction GetCurrentTransaction(string sessionFactoryConfigPath)
        {
            ITransaction transaction = BeginTransactionOn(sessionFactoryConfigPath, null, IsolationLevel.Unspecified);
            using (SqlCommand command = new SqlCommand())
            {
                transaction.Enlist(command);
                return command.Transaction;
            }
        }

        private ITransaction ActiveTransaction(string sessionFactoryConfigPath)
        {
            if (sessionFactoryConfigPath == null)
            {
                return null;
            }
            ISession session = (ISession)ContextSessions[sessionFactoryConfigPath];
            if (session == null || !session.IsOpen)
            {
                return null;
            }
            ITransaction transaction = session.GetCurrentTransaction();
            return transaction != null && transaction.IsActive ? transaction : null;
        }

        private static Hashtable ContextSessions
        {
            get
            {
                HttpContext context = HttpContext.Current;
                if (context != null)
                {
                    Hashtable sessions = (Hashtable)context.Items[SessionsItemKey];
                    if (sessions == null)
                    {
                        sessions = new Hashtable();
                        context.Items[SessionsItemKey] = sessions;
                    }
                    return sessions;
                }
                if (threadSessions == null)
                {
                    threadSessions = new Hashtable();
                }
                return threadSessions;
            }
        }

        private ISessionFactory GetSessionFactoryFor(string sessionFactoryConfigPath)
        {
            if (string.IsNullOrEmpty(sessionFactoryConfigPath))
            {
                throw new ArgumentNullException("sessionFactoryConfigPath", "No se indicó la base de datos.");
            }
            lock (sessionFactories)
            {
                ISessionFactory factory;
                if (!sessionFactories.TryGetValue(sessionFactoryConfigPath, out factory))
                {
                    factory = BuildSessionFactory(sessionFactoryConfigPath);
                    sessionFactories.Add(sessionFactoryConfigPath, factory);
                }
                return factory;
            }
        }

        private static ISessionFactory BuildSessionFactory(string sessionFactoryConfigPath)
        {
            if (Path.GetFileName(sessionFactoryConfigPath) != sessionFactoryConfigPath)
            {
                throw new ArgumentException("El nombre de la configuración de la base de datos no es válido.", "sessionFactoryConfigPath");
            }
            string path = Path.Combine(ConfigDirectory, sessionFactoryConfigPath);
            if (!File.Exists(path))
            {
                throw new FileNotFoundException("El archivo de configuración de la base de datos seleccionada no se encuentra, fue eliminado o removido del directorio de configuración del SuperADMINISTRADOR.", path);
            }

            XmlDocument document = new XmlDocument();
            document.LoadXml(EncryptionHelper.Base64Decode(File.ReadAllText(path).Trim()));

            // The files name two properties of NHibernate 2 that NHibernate 5 does not take: the proxy factory
            // (NHibernate.ByteCode.Castle; NHibernate 5 has its own) and use_outer_join (not in its configuration
            // schema, outer joins are on by default), so both are left out.
            XmlNodeList oldProperties = document.SelectNodes(
                "//*[local-name()='property'][@name='proxyfactory.factory_class' or @name='use_outer_join']");
            foreach (XmlNode node in oldProperties)
            {
                node.ParentNode.RemoveChild(node);
            }

            Configuration configuration = new Configuration();
            using (XmlReader reader = new XmlNodeReader(document))
            {
                configuration.Configure(reader);
            }
            // "web" keeps the bound session in the request only; the same store falls back to the thread where
            // there is no request (services, background work).
            string sessionContext;
            if (configuration.Properties.TryGetValue(NHibernate.Cfg.Environment.CurrentSessionContextClass, out sessionContext)
                && sessionContext == "web")
            {
                configuration.SetProperty(NHibernate.Cfg.Environment.CurrentSessionContextClass, typeof(WebOrThreadSessionContext).AssemblyQualifiedName);
            }
            return configuration.BuildSessionFactory();
        }
    }
}

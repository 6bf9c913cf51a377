using System.Web;
using NHibernate;
using VelleLio.Base.Data;
using VelleLio.Base.View;

namespace VelleLio.Infraestructure.Data
{
    /// <summary>
    /// The session factory a DAO works with (its <c>_sf</c>). A DAO is built once (a singleton) but
    /// serves every company database: each call resolves the database of the current request, the
    /// key <c>sm.currentDataBase</c> (the name of its <c>Config\&lt;server&gt;_&lt;db&gt;.config</c>),
    /// and asks <see cref="NHibernateHelper"/> for that database's session. Outside a request with a
    /// database chosen, the key given to the DAO's constructor is used.
    /// </summary>
    public class SessionFactory
    {
        private readonly string _sf;

        public SessionFactory(string sf)
        {
            _sf = sf;
        }

        /// <summary>
        /// The key of the database the DAO works on now.
        /// </summary>
        public string ObtenerBaseDatosActual()
        {
            string actual = null;
            if (HttpContext.Current != null && HttpContext.Current.Session != null)
            {
                actual = new SessionManager().currentDataBase;
            }
            return string.IsNullOrEmpty(actual) ? _sf : actual;
        }

        /// <summary>
        /// The session of the current request (or thread) on the current database; the request's
        /// transaction, when one was begun, is the one it runs in.
        /// </summary>
        public ISession GetCurrentSession()
        {
            return NHibernateHelper.Instance.GetSessionFrom(ObtenerBaseDatosActual());
        }

        /// <summary>
        /// A new session of the current database's factory, apart from the request's session; the
        /// caller closes it.
        /// </summary>
        public ISession OpenSession()
        {
            return GetCurrentSession().SessionFactory.OpenSession();
        }

        /// <summary>
        /// A new stateless session of the current database's factory; the caller closes it.
        /// </summary>
        public IStatelessSession OpenStatelessSession()
        {
            return GetCurrentSession().SessionFactory.OpenStatelessSession();
        }
    }
}

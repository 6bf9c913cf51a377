using System;
using System.Collections;
using System.Web;
using NHibernate.Context;
using NHibernate.Engine;

namespace VelleLio.Base.Data
{
    /// <summary>
    /// NHibernate's "web" current-session context, which keeps the bound sessions in the HTTP request, falling back
    /// to the current thread where there is no request (NHibernateHelper names it in place of "web").
    /// </summary>
    public class WebOrThreadSessionContext : MapBasedSessionContext
    {
        private const string ItemKey = "VelleLio.Base.Data.WebOrThreadSessionContext";

        [ThreadStatic]
        private static IDictionary threadMap;

        public WebOrThreadSessionContext(ISessionFactoryImplementor factory)
            : base(factory)
        {
        }

        protected override IDictionary GetMap()
        {
            HttpContext context = HttpContext.Current;
            return context != null ? (IDictionary)context.Items[ItemKey] : threadMap;
        }

        protected override void SetMap(IDictionary value)
        {
            HttpContext context = HttpContext.Current;
            if (context != null)
            {
                context.Items[ItemKey] = value;
            }
            else
            {
                threadMap = value;
            }
        }
    }
}

// Stands in for Spring.NET (Spring.Data): [Transaction] marks a service method to run in one transaction.
// The stand-in builds plain objects (no proxies); the project's own request filters (SessionPerRequestFilter,
// NHibernateHelper) open and commit the transaction each request runs in, so the mark carries no behaviour here.
using System;

namespace Spring.Transaction.Interceptor
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class | AttributeTargets.Interface, Inherited = true)]
    public class TransactionAttribute : Attribute
    {
    }
}

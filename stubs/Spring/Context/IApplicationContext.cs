// Stands in for Spring.NET (Spring.Core): the application context that ContextRegistry.GetContext() returns;
// the code only fetches objects from it by name (GetObject, indexer).
using Spring.Objects.Factory;

namespace Spring.Context
{
    public interface IApplicationContext : IObjectFactory
    {
    }
}

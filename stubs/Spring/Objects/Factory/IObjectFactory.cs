// Stands in for Spring.NET (Spring.Core, not served by any registry here): the object factory that the code
// casts its application context to, to fetch an object by its name.
namespace Spring.Objects.Factory
{
    public interface IObjectFactory
    {
        /// <summary>The object defined under <paramref name="name"/> (built once, then shared).</summary>
        object GetObject(string name);

        /// <summary>Same as <see cref="GetObject"/>: <c>ctx["Name"]</c>.</summary>
        object this[string name] { get; }
    }
}

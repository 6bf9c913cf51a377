// The data-access interfaces that 010's DAO classes implement; they declare no members, as the classes add none.
namespace SuperADMINISTRADOR.Contabilidad.Core.DataInterfaces
{
    public interface IPolizasDAO { }

    public interface IRepAuxFolDAO { }

    public interface ICatalogoDAO { }

    public interface IBalanzaDAO { }
}

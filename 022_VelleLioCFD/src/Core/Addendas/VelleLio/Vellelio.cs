using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Addendas.VelleLio
{
}

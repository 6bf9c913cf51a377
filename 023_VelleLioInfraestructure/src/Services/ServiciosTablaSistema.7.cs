using System.Runtime.Serialization.Formatters.Binary;

using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Data;

using VelleLio.Base;
using VelleLio.Comunicacion;
using VelleLio.Base.Properties;
using System.Windows.Forms;
using System.IO.Compression;
using System.Data.SqlClient;
using VelleLio.Infraestructure.Resources;


namespace VelleLio.Infraestructure.Services
{
    public partial class ServiciosTablaSistema : IServiciosTablaSistema
    {
    }
}

using System.Runtime.Serialization.Formatters.Binary;

using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Data;

using VelleLio.Base;
using System.Windows.Forms;
using System.IO.Compression;
using System.Data.SqlClient;


namespace VelleLio.Infraestructure.Services
{
    public partial class ServiciosTablaSistema : IServiciosTablaSistema
    {
    }
}

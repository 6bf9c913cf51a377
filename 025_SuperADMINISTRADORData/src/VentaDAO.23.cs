using System;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.View;
using NHibernate.Criterion;
using NHibernate.SqlCommand;
using System.Data.SqlClient;


namespace SuperADMINISTRADOR.Data
{
    public partial class VentaDAO : GenericNHibernateDAO<Venta, Int64>, IVentaDAO
    {
    }
}

/*
 * TarjetaDePuntos entities use long keys and rely wholly on GenericNHibernateDAO for persistence
 * and queries.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System;
using System.Data.SqlClient;

namespace SuperADMINISTRADOR.Data {
    public class TarjetaDePuntosDAO : GenericNHibernateDAO<TarjetaDePuntos, long>, ITarjetaDePuntosDAO
    {  
        public TarjetaDePuntosDAO(String sf) : base(sf) { }
    }
} 

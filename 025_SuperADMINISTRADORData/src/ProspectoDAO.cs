/*
 * Data access for Prospecto that, besides what the GenericNHibernateDAO base provides, marks a
 * prospect as converted into a customer with a single HQL bulk update.
 */
using System;
using VelleLio.Base.Utils;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class ProspectoDAO : GenericNHibernateDAO<Prospecto, int>, IProspectoDAO
    {
        public ProspectoDAO(string sf) : base(sf) { }

        public void ActualizarProspectoCliente(int idCliente, int claveCliente, int idProspecto, DateTime fechaConversion) 
        {
            // Sets EsCliente to 1, records the customer id and key, and writes fechaConversion as
            // yyyyMMdd text, which drops the time of day. ExecuteUpdate runs the statement in the
            // database, so Prospecto objects already loaded in the session keep their old values.
            this._sf.GetCurrentSession().CreateQuery("update Prospecto p set p.EsCliente = 1, p.IdCliente = " + idCliente + ", p.ClaveCliente = " + claveCliente + ", p.FechaConversion = '" + fechaConversion.ToString("yyyyMMdd") + "' where p.Id =" + idProspecto)
                .ExecuteUpdate();
        }
    }
}

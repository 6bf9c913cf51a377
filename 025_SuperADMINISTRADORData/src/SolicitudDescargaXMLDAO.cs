/*
 * SolicitudDescargaXML entities with int keys get every read and write from GenericNHibernateDAO;
 * the constructor hands its string to the base.
 */
using System.Linq.Expressions;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;

namespace SuperADMINISTRADOR.Data
{
    public class SolicitudDescargaXMLDAO : GenericNHibernateDAO<SolicitudDescargaXML, int>, ISolicitudDescargaXMLDAO
    {
        #region constructor
        public SolicitudDescargaXMLDAO(string sf) : base(sf) { }
        #endregion
    }
}

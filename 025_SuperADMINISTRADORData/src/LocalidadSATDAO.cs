/*
 * LocalidadSAT records with int keys get all data access from GenericNHibernateDAO; the
 * constructor forwards its string and adds nothing.
 */
using System;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;

namespace SuperADMINISTRADOR.Data
{
    public class LocalidadSATDAO : GenericNHibernateDAO<LocalidadSAT, int>, ILocalidadSATDAO
    {
        #region constructor
        public LocalidadSATDAO(String sf) : base(sf) {}
        #endregion
    }
} 

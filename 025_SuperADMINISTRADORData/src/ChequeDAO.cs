/*
 * Reads Cheque records through NHibernate, either as HQL strings run by FindObjectsByQuery or as
 * criteria on the current session of _sf. The lookups filter on company, branch, payment type and
 * chequebook ids plus a folio or an id. They differ when nothing matches: the criteria lookups
 * return null, while the header lookup returns an empty new Cheque. ObtenerChequesRegenerar
 * projects selected columns into ChequeRegenerar rows for a date range, and ObtenerChequesIds
 * loads cheques from a comma-separated id list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Base;
using NHibernate.Criterion;
using NHibernate;
using NHibernate.Transform;
using System.Collections;

namespace SuperADMINISTRADOR.Data
{
    public class ChequeDAO : GenericNHibernateDAO<Cheque, long>, IChequeDAO
    {
        public ChequeDAO(string sf) : base(sf) { }

        public long ObtenerNumeroComprobantes(int idEmpresa, int idSucursal, int idTipoPago, int idChequera)
        {
            StringBuilder sbConsulta = new StringBuilder();
            sbConsulta.Append(String.Format("select count(c.Id) from Cheque c where c.Empresa.Id = {0} and c.Sucursal.Id = {1} and c.TipoPago.Id = {2} and c.Chequera.Id = {3} ", idEmpresa, idSucursal, idTipoPago, idChequera));
            // An HQL count yields one row holding a long, so the first list element is unboxed to
            // long; no matching cheques gives 0, not an empty list.
            return  (long)((ArrayList)this.FindObjectsByQuery(sbConsulta.ToString(), 1))[0];
        }

        public Cheque BuscarChequePorEmpresaSucursal(int idEmpresa, int idSucursal, int idTipoPago, int idChequera, long folio)
        {
            // The one-element In on Folio acts as an equality test, and all five restrictions are
            // combined with AND.
            ICriteria criteria = _sf.GetCurrentSession().CreateCriteria(typeof(Cheque))
           .Add(Restrictions.In("Folio", new long[] { folio }))
            .Add(Restrictions.Eq("Empresa.Id", idEmpresa))
            .Add(Restrictions.Eq("Sucursal.Id", idSucursal))
            .Add(Restrictions.Eq("TipoPago.Id", idTipoPago))
            .Add(Restrictions.Eq("Chequera.Id", idChequera));

            System.Collections.IList chequesEmpresa = criteria.List();

            IList<Cheque> vChequesEmpresa = chequesEmpresa.Cast<Cheque>().ToList();

            if (vChequesEmpresa.Count > 0)
            {
                // When several cheques share the same keys and folio, the one with the highest Id
                // is returned.
                vChequesEmpresa = vChequesEmpresa.OrderByDescending(P => P.Id).Cast<Cheque>().ToList();
                return vChequesEmpresa[0];
            }
            else
            {
                return null;
            }
        }

        public Cheque BuscarChequePorId(long idCheque)
        {
            ICriteria criteria = _sf.GetCurrentSession().CreateCriteria(typeof(Cheque))
           .Add(Restrictions.In("Id", new long[] { idCheque }));

            System.Collections.IList chequesEmpresa = criteria.List();
            IList<Cheque> vChequesEmpresa = chequesEmpresa.Cast<Cheque>().ToList();

            if (vChequesEmpresa.Count > 0)
            {
                // Id is filtered to a single value, so at most one row is expected; the sort only
                // picks the first one.
                vChequesEmpresa = vChequesEmpresa.OrderBy(P => P.Id).Cast<Cheque>().ToList();
                return vChequesEmpresa[0];
            }
            else
            {
                return null;
            }
                
        }
        public List<ChequeRegenerar> ObtenerChequesRegenerar(rptRegenerarPolizasChequeUI parametros)
        {
            List<ChequeRegenerar> cheques = new List<ChequeRegenerar>();
            ArrayList vAuxiliar;
            Cheque c = new Cheque();

            // The caller's extra filter may begin with where, but it is appended after the date
            // condition, so where becomes and; Replace changes every occurrence and writes back
            // into parametros.
            if (parametros.StrWhere.Contains("where"))
            {
                parametros.StrWhere = parametros.StrWhere.Replace("where", "and");
            }

            // Style 112 renders FechaEmision as yyyyMMdd text, the same format as both bounds, so
            // the string between compares by calendar day and includes both end days regardless of
            // time of day.
            vAuxiliar = (ArrayList)this.FindObjectsByQuery(
                                               string.Format(@"Select c.Id, c.Empresa.Clave, c.Sucursal.Clave, c.TipoPago.Nombre, c.Chequera.Nombre, c.Folio,c.Abonar,c.Moneda.Nombre from Cheque as c where convert(varchar,c.FechaEmision,112) between '{0}' and '{1}' {2} ",
                                                   parametros.FechaInicio.ToString("yyyyMMdd"),
                                                   parametros.FechaFin.ToString("yyyyMMdd"),
                                                   parametros.StrWhere), 1);
            foreach (object o in vAuxiliar)
            {
                // Each projected row is an object array in select order: Id, company key, branch
                // key, payment type, chequebook, folio, Abonar used as the amount, and currency.
                Object[] auxAux = (object[])o;
                // Id and Folio go through Convert.ToInt32, so a value beyond int range throws
                // OverflowException; every row starts with Seleccionado set to true.
                cheques.Add(new ChequeRegenerar
                {
                    Id = Convert.ToInt32(auxAux.GetValue(0).ToString()),
                    ClaveEmpresa = Convert.ToInt32(auxAux.GetValue(1).ToString()),
                    ClaveSucursal = Convert.ToInt32(auxAux.GetValue(2).ToString()),
                    TipoPago = auxAux.GetValue(3).ToString(),
                    Chequera = auxAux.GetValue(4).ToString(),
                    Folio = Convert.ToInt32(auxAux.GetValue(5).ToString()),
                    Importe = Convert.ToDecimal(auxAux.GetValue(6).ToString()),
                    Moneda = auxAux.GetValue(7).ToString(),
                    Seleccionado = true
                }) ;
                
            }
            return cheques;
        }

        public List<Cheque> ObtenerChequesIds(string ids)
        {
            List<Cheque> cheques = new List<Cheque>();

            long idValido;
            // Only pieces that parse as long are kept, and each is re-rendered from its parsed
            // value, so " 12, x ,007" becomes "12,7" before it goes into the in list.
            string idsSeguros = string.Join(",", (ids ?? string.Empty).Split(',')
                .Where(i => long.TryParse(i.Trim(), out idValido))
                .Select(i => long.Parse(i.Trim()).ToString()));

            cheques = this.FindObjectsByQuery("from Cheque as c where c.Id in (" + idsSeguros + ")", 1).Cast<Cheque>().ToList();
            return cheques;
        }

        public Cheque BuscarChequePorEncabezado(int idEmpresa, int idSucursal, int idTipoPago, int idChequera, long folio)
        {
            // Unlike the criteria lookups, a miss returns this new empty Cheque rather than null;
            // when several rows match, the first one returned is used.
            Cheque cheque = new Cheque();
            ArrayList vAuxiliar;
           
            vAuxiliar = (ArrayList)this.FindObjectsByQuery(
                                               string.Format(@"from Cheque c where c.Empresa.Id = {0} and c.Sucursal.Id = {1} and c.TipoPago.Id = {2} and c.Chequera.Id = {3} and c.Folio = {4}",
                                                   idEmpresa,
                                                   idSucursal,
                                                   idTipoPago,
                                                   idChequera,folio), 1);

            if (vAuxiliar.Count>0)
            {
                cheque=(Cheque)vAuxiliar[0];
            }
           
            return cheque;
        }
    }
}

/*
 * Turns Pagare entities into flat rows for report output. ObtenerListaPagare works on one loaded
 * Pagare and makes one row per entry in SeriesPagare, repeating the header fields and nesting
 * Deudores and Avales as their own dynamic object lists; names and values line up by array index
 * and go to Tools.GetDynamicObjects. ObtenerRelacionPagare builds an HQL filter on the Pagare
 * date, fetches the matching Pagare entities through the inherited FindObjectsByQuery, and writes
 * each one's deudores and avales as multi-line text.
 */
namespace SuperADMINISTRADOR.Data
{
    using VelleLio.Base.Utils;
    using VelleLio.Infraestructure.Data;
    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.DataInterfaces;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Text;

    public class PagareDAO : GenericNHibernateDAO<Pagare, int>, IPagareDAO
    {
        public PagareDAO(string sf) : base(sf)
        {
        }

        /// <summary>
        /// Beneficiario, SeriesPagare, Deudores, Avales, Observaciones and each person's Direccion
        /// must be non-null, because every row dereferences them.
        /// </summary>
        public IList<object> ObtenerListaPagare(Pagare p)
        {
            // Position i here names propertiesValues[i] below, so both arrays must keep 23 entries
            // in the same order; for example index 0x11 (17) is Deudor and 0x16 (22) is Logotipo.
            string[] propertiesNames = new string[] { "BeneficiarioClave", "BeneficiarioNombre", "Folio", "Fecha", "FechaParaReporte", "Total", "Importe1", "ImporteLetra", "Dias", "Monetarios", "serie", "ImporteDetalle", "VencimientoDetalle", "FechaVencimientoParaReporte", "EstatusDetalle", "FechaEstatus", "Comentarios", "Deudor", "Aval", "MostrarObservaciones", "Observaciones", "FormatoImpresion", "Logotipo" };
            ArrayList filas = new ArrayList();
            int i = 0;
            while (true)
            {
                // The loop's only exit: once every serie has a row, the rows become dynamic
                // objects named Pagare, and a Pagare with no series yields no rows.
                if (i >= p.SeriesPagare.Count)
                {
                    return VelleLio.Base.Utils.Tools.GetDynamicObjects(filas, propertiesNames, "Pagare");
                }
                // Slots 0-9 copy Pagare header fields and 10-16 the current serie, so two series
                // give two rows with identical headers; the six trailing nulls are slots 17-22,
                // filled below.
                object[] propertiesValues = new object[] { p.Beneficiario.Clave, p.Beneficiario.Nombre, p.Folio, p.Fecha, p.FechaParaReporte, p.TotalPagares, p.Importe, p.ImporteLetra, p.Dias, p.InteresMoratorio, p.SeriesPagare[i].Clave, p.SeriesPagare[i].Importe, p.SeriesPagare[i].Vencimiento, p.SeriesPagare[i].FechaVencimientoParaReporte, p.SeriesPagare[i].Estatus, p.SeriesPagare[i].FechaEstatus, p.SeriesPagare[i].Comentarios, null, null, null, null, null, null };
                ArrayList props = new ArrayList();
                string[] propsDeudorList = new string[] { "Nombre", "Direccion1", "Direccion2", "Telefono", "RFC" };
                // Each deudor becomes a five-value row in propsDeudorList order, with Direccion1
                // taken from Calle and Direccion2 from Ciudad.
                for (int j = 0; j < p.Deudores.Count; j++)
                {
                    object[] deudor = new object[5];
                    deudor[0] = p.Deudores[j].Nombre;
                    deudor[1] = p.Deudores[j].Direccion.Calle;
                    deudor[2] = p.Deudores[j].Direccion.Ciudad;
                    deudor[3] = p.Deudores[j].Direccion.Telefono;
                    deudor[4] = p.Deudores[j].RFC;
                    props.Add(deudor);
                }
                // The nested Deudores list is rebuilt for every serie, so each row gets a freshly
                // built list holding the same deudor data.
                object deudores = VelleLio.Base.Utils.Tools.GetDynamicObjects(props, propsDeudorList, "Deudores");
                propertiesValues[0x11] = deudores;
                ArrayList propsAvales = new ArrayList();
                string[] propsAvalesList = new string[] { "Nombre", "Direccion1", "Direccion2", "Telefono", "RFC" };
                for (int k = 0; k < p.Avales.Count; k++)
                {
                    object[] aval = new object[5];
                    aval[0] = p.Avales[k].Nombre;
                    aval[1] = p.Avales[k].Direccion.Calle;
                    aval[2] = p.Avales[k].Direccion.Ciudad;
                    aval[3] = p.Avales[k].Direccion.Telefono;
                    aval[4] = p.Avales[k].RFC;
                    propsAvales.Add(aval);
                }
                object avales = VelleLio.Base.Utils.Tools.GetDynamicObjects(propsAvales, propsAvalesList, "Avales");
                propertiesValues[0x12] = avales;
                propertiesValues[0x13] = p.IncluirObsevaciones;
                // Turns the two-character sequence backslash-n stored in Observaciones into real
                // CRLF line breaks.
                propertiesValues[20] = p.Observaciones.Replace(@"\n", "\r\n");
                propertiesValues[0x15] = p.Beneficiario.FormatoImpresion;
                propertiesValues[0x16] = p.Beneficiario.Logotipo;
                filas.Add(propertiesValues);
                i++;
            }
        }

        /// <summary>
        /// An empty fFin selects the single day of fInicio, otherwise the range includes both ends;
        /// a non-empty where must begin with a space and its own where keyword, since it follows
        /// the alias directly.
        /// </summary>
        public ArrayList ObtenerRelacionPagare(string fInicio, string fFin, string where, string orderBy)
        {
            string sql = string.Empty;
            ArrayList filas = new ArrayList();
            if (where == "")
            {
                where = " where ";
            }
            else
            {
                where = where + " and ";
            }
            // Style 112 renders the date as yyyyMMdd text, which sorts like the date itself, so
            // the comparison works by calendar day and ignores time of day.
            if (fFin == "")
            {
                where = where + "(convert(varchar,p.Fecha,112) = '" + Convert.ToDateTime(fInicio).ToString("yyyyMMdd") + "') ";
            }
            else
            {
                where = where + "(convert(varchar,p.Fecha,112) >= '" + Convert.ToDateTime(fInicio).ToString("yyyyMMdd") + "') and (convert(varchar,p.Fecha,112) <= '" + Convert.ToDateTime(fFin).ToString("yyyyMMdd") + "') ";
            }
            // The where text already ends with a space, so a non-empty orderBy needs only its own
            // order by keyword.
            sql = "from Pagare as p" + where + orderBy;
            ArrayList pagares = (ArrayList) base.FindObjectsByQuery(sql, 1);
            string[] propertiesNames = new string[] { "BeneficiarioClave", "BeneficiarioNombre", "Folio", "Fecha", "Importe", "FechaVencimiento", "NoPagare", "TotalPagare", "InteresMonetario", "Deudor", "Aval", "Estatus", "FechaEstatus", "Observaciones", "Serie" };
            for (int i = 0; i < pagares.Count; i++)
            {
                StringBuilder sbDeudores = new StringBuilder();
                StringBuilder sbAvales = new StringBuilder();
                StringBuilder sbSeries = new StringBuilder();
                object[] propertiesValues = new object[] { ((Pagare) pagares[i]).Beneficiario.Clave, ((Pagare) pagares[i]).Beneficiario.Nombre, ((Pagare) pagares[i]).Folio, ((Pagare) pagares[i]).Fecha, ((Pagare) pagares[i]).TotalPagares, ((Pagare) pagares[i]).Importe, ((Pagare) pagares[i]).Dias, ((Pagare) pagares[i]).InteresMoratorio, null, null, null, null, null, null, null, null };
                for (int j = 0; j < ((Pagare) pagares[i]).SeriesPagare.Count; j++)
                {
                    sbDeudores.Append("" + ((Pagare) pagares[i]).SeriesPagare[j].Clave + "   " + ((Pagare) pagares[i]).SeriesPagare[j].Importe + "   " + ((Pagare) pagares[i]).SeriesPagare[j].Vencimiento + "   " + ((Pagare) pagares[i]).SeriesPagare[j].Estatus + "   " + ((Pagare) pagares[i]).SeriesPagare[j].FechaEstatus + "   " + ((Pagare) pagares[i]).SeriesPagare[j].Comentarios + "\r\n");
                }
                propertiesValues[8] = sbSeries;
                // Each deudor becomes one CRLF-terminated line of Nombre, RFC and report-formatted
                // address, joined by three spaces, with the No. ext: label removed.
                for (int k = 0; k < ((Pagare) pagares[i]).Deudores.Count; k++)
                {
                    sbDeudores.Append("" + ((Pagare) pagares[i]).Deudores[k].Nombre + "   " + ((Pagare) pagares[i]).Deudores[k].RFC + "   " + ((Pagare) pagares[i]).Deudores[k].Direccion.DireccionFormatoReporte.Replace("No. ext:", "") + "\r\n");
                }
                propertiesValues[9] = sbDeudores;
                for (int m = 0; m < ((Pagare) pagares[i]).Avales.Count; m++)
                {
                    sbAvales.Append("" + ((Pagare) pagares[i]).Avales[m].Nombre + "   " + ((Pagare) pagares[i]).Avales[m].RFC + "   " + ((Pagare) pagares[i]).Avales[m].Direccion.DireccionFormatoReporte.Replace("No. ext:", "") + "\r\n");
                }
                propertiesValues[10] = sbAvales;
                propertiesValues[11] = ((Pagare) pagares[i]).Observaciones.Replace(@"\n", "\r\n");
                filas.Add(propertiesValues);
            }
            VelleLio.Base.Utils.Tools.GetDynamicObjects(filas, propertiesNames, "Pagare");
            return pagares;
        }
    }
}

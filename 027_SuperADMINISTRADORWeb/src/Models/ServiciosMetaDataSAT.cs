///////////////////////////////////////////////////////////////////////////////
/// Clase      : ServiciosMetaDataSAT
/// Namespace  : SuperADMINISTRADOR.Web.Models
/// <summary>
///   Clase del tipo de negocio para el registro de ServiciosMetaDataSAT
/// </summary>
///////////////////////////////////////////////////////////////////////////////
namespace SuperADMINISTRADOR.Web.Models
{
    using VelleLio.Base.View;
    using VelleLio.CFD.Documentos;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// Service over SAT metadata records. It adds a UUID lookup, a filtered report built as raw
    /// SQL, and a batch cancellation through the PAC configured for the issuing company.
    /// </summary>
    public class ServiciosMetaDataSAT : ServiciosBarraBotones<SuperADMINISTRADOR.Core.MetaDataSAT, int>, SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosMetaDataSAT, VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<SuperADMINISTRADOR.Core.MetaDataSAT, int>
    {
        #region Atributos
        
        private readonly SuperADMINISTRADOR.Core.DataInterfaces.IMetaDataSATDAO _DAO;
        /// <summary>
        /// Session manager whose currentDataBase selects the NHibernate transaction that the report
        /// queries run in.
        /// </summary>
        private SessionManager sm = new SessionManager();
        #endregion

        #region Constructor
        
        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="dao">Implementación</param>
        public ServiciosMetaDataSAT(SuperADMINISTRADOR.Core.DataInterfaces.IMetaDataSATDAO dao) 
            : base (dao) 
        { 
            _DAO = dao; 
        }
        
        #endregion
        
        #region Metodos Generados

        public SuperADMINISTRADOR.Core.MetaDataSAT Save(SuperADMINISTRADOR.Core.MetaDataSAT entity)
        {
            return _DAO.Save(entity);
        }

        public SuperADMINISTRADOR.Core.MetaDataSAT FindById(int id)
        {
            return this._DAO.FindById(id);
        }
        
        public SuperADMINISTRADOR.Core.MetaDataSAT ObtenerPorUUID(string uuid)
        {
            SuperADMINISTRADOR.Core.MetaDataSAT objeto = null;
            // HQL lookup by exact UUID, using a named parameter instead of string concatenation.
            // The result of FindObjectByQuery is cast to MetaDataSAT.
            objeto = (SuperADMINISTRADOR.Core.MetaDataSAT)_DAO.FindObjectByQuery("from MetaDataSAT where UUID = :uuid ", new string[] { "uuid" }, new object[] { uuid });
            return objeto; 
        }

        /// <summary>
        /// Metodo para obtener el detalle del reporte
        /// </summary>
        /// <param name="fechaInicio">Fecha de inicio</param>
        /// <param name="fFin">Fecha de fin</param>
        /// <param name="tipoComprobante">Tipo de comprobante</param>
        /// <param name="importe">Importe</param>
        /// <param name="emisorRFC">RFC Emisor</param>
        /// <param name="emisorNombre">Nombre Emisor</param>
        /// <param name="receptorRFC">RFC Receptor</param>
        /// <param name="receptorNombre">Nombre receptor</param>
        /// <param name="estatusDocumento">Estatus</param>
        /// <param name="uuid">UUID</param>
        /// <returns>Lista de objetos</returns>
        public IList<SuperADMINISTRADOR.Core.MetaDataSAT> ObtenerMetaData(string fechaInicio, string fFin, int tipoComprobante, decimal importe, string emisorRFC, string emisorNombre, string receptorRFC, string receptorNombre, int estatusDocumento, string uuid, bool cuadrarSat = false, bool SAnoSatSi = false, string serie = "", bool canceladoSANoSAT = false)
        {
            // Builds and runs one SQL query against tblMetaDataSAT. It turns each row into a
            // MetaDataSAT, converts amounts with the exchange rate, marks cancellations in range,
            // and filters the result. fechaInicio and fFin must be yyyyMMdd strings: the SQL
            // compares them as text against style 112 conversions, and ParseExact below rejects
            // any other format.
            IList<SuperADMINISTRADOR.Core.MetaDataSAT> list = new List<SuperADMINISTRADOR.Core.MetaDataSAT>();

            var ctx = Spring.Context.Support.ContextRegistry.GetContext();
            var ssql = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // The SQL update and the select below share this transaction, so the report sees the
            // serie and folio values the update just filled in.
            var transaction = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            string serieStr = "";

            // Turns a comma-separated series list into an IN clause. For "A,B" the loop builds "
            // and md.serie in ('A','B'," and the Substring drops the trailing comma before ")" is
            // added. Each piece is quote-escaped but not trimmed, so "A, B" yields ' B'.
            if (!string.IsNullOrEmpty(serie))
            {
                string[] series = serie.Split(',');
                serieStr = " and md.serie in (";
                foreach (string _serie in series)
                {
                    serieStr = serieStr + "'" + EscaparSql(_serie) + "',";
                }
                serieStr = serieStr.Substring(0, serieStr.Length - 1) + ")";
            }
          
            StringBuilder ssqlCommand = new StringBuilder();
                
            // The column order here is fixed. The row mapping below reads the columns by position
            // 0 to 15, so adding or reordering a column means changing both places. The isnull
            // wrappers keep those casts from meeting DBNull.
            ssqlCommand.Append("select \n");
            ssqlCommand.Append("isnull(md.uuid,''), \n");
            ssqlCommand.Append("md.rfcEmisor, \n");
            ssqlCommand.Append("md.nombreEmisor, \n");
            ssqlCommand.Append("md.rfcReceptor, \n");
            ssqlCommand.Append("md.nombreReceptor, \n");
            ssqlCommand.Append("md.fechaEmision, \n");
            ssqlCommand.Append("md.monto, \n");
            ssqlCommand.Append("md.efectoComprobante, \n");
            ssqlCommand.Append("md.fechaCancelacion, \n");
            ssqlCommand.Append("md.fechaCancelacionSA,  \n");
            ssqlCommand.Append("isnull(md.serie,''),  \n");
            ssqlCommand.Append("isnull(md.folio,''),  \n");
            ssqlCommand.Append("isnull(md.idCfd,0), \n");
            ssqlCommand.Append("isnull(md.existeEnSA,0), \n");
            ssqlCommand.Append("isnull(md.estatuscancelacion,''), \n");
            ssqlCommand.Append("isnull(doc.tipoCambio,0) \n");
            ssqlCommand.Append("from tblMetaDataSAT md \n");
            // The left join keeps metadata rows that have no matching issued document. For those
            // rows the exchange rate comes back as 0, and their amount is left unconverted.
            ssqlCommand.Append("left join tbldocumentosventasemitidos doc on (doc.uuid = md.uuid and doc.totalComprobante>=0) where 1=1  \n");
            // A row matches if its emission date falls in the range, or if its SA cancellation
            // date (or, when that is null, its emission date) does. A document issued earlier but
            // cancelled in SA during the period is therefore included.
            ssqlCommand.Append(string.Format(" and ((convert(varchar, md.fechaEmision,112) between '{0}' and '{1}' ) or (convert(varchar, isnull(md.fechaCancelacionsa ,md.fechaEmision),112) between '{0}' and '{1}' ))", EscaparSql(fechaInicio), EscaparSql(fFin)));


            // Choosing a voucher type has a side effect: before the query runs, it copies serie
            // and folio from tblCFD, matched by UUID, into metadata rows of that type in the date
            // range where both are null.
            if (tipoComprobante > 0)
            {
                string sqlNoSerieFolio = string.Format(@"
                                update m
                                set serie = (select top 1 serie from tblCFD cfd where cfd.UUID = m.uuid),
	                                folio = (select top 1 folio from tblCFD cfd where cfd.UUID = m.uuid)
                                from  tblMetaDataSAT m
                                where convert(varchar, fechaEmision, 112) between '{0}' and '{1}' and efectoComprobante = {2}
                                and serie is null and folio is null", EscaparSql(fechaInicio), EscaparSql(fFin), tipoComprobante);

                ssql.ExecuteNonQuery(sqlNoSerieFolio, transaction);

                ssqlCommand.Append("and (md.efectoComprobante = " + tipoComprobante + ") \n");
            }

            if (importe > 0)
            {
                // Exact match on the stored amount. A zero importe disables this filter.
                ssqlCommand.Append("and (md.monto = " + importe + ") \n");
            }

            if (!string.IsNullOrEmpty(emisorRFC))
            {
                ssqlCommand.Append("and (md.rfcEmisor like '%" + EscaparSql(emisorRFC) + "%') \n");
            }
            if (SAnoSatSi)
            {
                // Restricts the result to rows not present in SA (existeEnSA = 0).
                ssqlCommand.Append("and (md.existeEnSA = 0) \n");
            }
            if (canceladoSANoSAT)
            {
                // Keeps rows cancelled in SA but not yet cancelled at SAT.
                ssqlCommand.Append("and (md.fechaCancelacionSA is not null and md.fechaCancelacion is null) \n");
            }

            if (!string.IsNullOrEmpty(emisorNombre))
            {
                ssqlCommand.Append("and (md.nombreEmisor like '%" + EscaparSql(emisorNombre) + "%') \n");
            }

            if (!string.IsNullOrEmpty(receptorRFC))
            {
                ssqlCommand.Append("and (md.rfcReceptor like '%" + EscaparSql(receptorRFC) + "%') \n");
            }

            if (!string.IsNullOrEmpty(receptorNombre))
            {
                ssqlCommand.Append("and (md.nombreReceptor like '%" + EscaparSql(receptorNombre) + "%') \n");
            }

            if (estatusDocumento > 0)
            {
                // estatusDocumento 3 keeps rows with no cancellation date. Any other positive
                // value keeps rows that have one, and 0 or less skips the filter.
                ssqlCommand.Append("and (md.fechaCancelacion " + (estatusDocumento == 3 ? " is null " : " is not null ") + ") \n");
            }

            if (!string.IsNullOrEmpty(uuid))
            {
                // UUID, RFC and name filters are substring LIKE matches, so a partial value
                // returns every row that contains it.
                ssqlCommand.Append("and (md.uuid like '%" + EscaparSql(uuid) + "%') \n");
            }

            if (!string.IsNullOrEmpty(serieStr))
            {
                ssqlCommand.Append(serieStr);
            }

            ssqlCommand.Append(" order by md.efectoComprobante, md.fechaEmision, md.serie, md.folio ");


            // Runs the assembled text inside the same transaction as the earlier update.
            var dt = ssql.ObtenerDataTable(transaction, ssqlCommand.ToString());


            foreach (DataRow row in dt.Rows)
            {
                // CuadrarSat is always set to true here whatever the cuadrarSat argument says.
                // OpcionCancelado is true only when estatusDocumento is 2. FechaInicio and
                // FechaFin copy the requested range onto every row.
                list.Add(new SuperADMINISTRADOR.Core.MetaDataSAT
                {
                    UUID = row[0].ToString(),
                    RfcEmisor = row[1].ToString(),
                    NombreEmisor = row[2].ToString(),
                    RfcReceptor = row[3].ToString(),
                    NombreReceptor = row[4].ToString(),
                    FechaEmision = (DateTime)row[5],
                    FechaInicio = DateTime.ParseExact(fechaInicio, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture),
                    FechaFin = DateTime.ParseExact(fFin, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture),
                    Monto = (decimal)row[6],
                    EfectoComprobante = (int)row[7],
                    FechaCancelacion = row[8] == DBNull.Value ? (DateTime?) null : (DateTime?) row[8],
                    FechaCancelacionSA = row[9] == DBNull.Value ? (DateTime?)null : (DateTime?)row[9],
                    Serie = row[10].ToString(),
                    Folio = long.Parse(row[11].ToString()),
                    IdCfd = (long)row[12],
                    ExisteEnSA = (bool)row[13],
                    EstatusCancelacion = row[14].ToString(),
                    CuadrarSat = true,
                    OpcionCancelado = estatusDocumento == 2,
                    TipoCambio = (decimal)row[15]
                });
            }


            DateTime dtInicio = DateTime.ParseExact(fechaInicio, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
            DateTime dtFin = DateTime.ParseExact(fFin, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);

            foreach (SuperADMINISTRADOR.Core.MetaDataSAT meta in list)
            {
                // Converts the amount when an exchange rate exists: a monto of 100 with a
                // tipoCambio of 20 becomes 2000. Rows with no matching document, or with a rate of
                // 0, keep their original amount.
                if (meta.TipoCambio > 0)
                {
                    meta.Monto = (meta.Monto * meta.TipoCambio);
                }

                // TotalCanceladoReporte is set only when both cancellation dates exist and the SA
                // date lies within the requested range, inclusive at both ends. It is set after
                // conversion, so it holds the converted amount.
                if (meta.FechaCancelacion != null && meta.FechaCancelacionSA != null)
                {
                    if (meta.FechaCancelacionSA.Value >= dtInicio && meta.FechaCancelacionSA.Value <= dtFin)
                    {
                        meta.TotalCanceladoReporte = meta.Monto;
                    }
                }
            }

            // Keeps rows with a positive MontoRender or MontoCanceladoRender, and keeps every
            // Egreso or Pago row regardless of amount. The final order is by emission date only,
            // replacing the ordering done in SQL.
            var listResultado = list.Where(P => (P.MontoRender > 0 || P.EfectoComprobante == (int)Core.MetaDataSAT.EnumEfectoComprobante.Egreso || P.EfectoComprobante == (int)Core.MetaDataSAT.EnumEfectoComprobante.Pago || P.MontoCanceladoRender > 0)).OrderBy(P => P.FechaEmision).Cast<SuperADMINISTRADOR.Core.MetaDataSAT>().ToList();

            return listResultado;
        }

        public string CancelarSanoSatSi(IList<SuperADMINISTRADOR.Core.MetaDataSAT> listaCancelar)
        {

            StringBuilder sb = new StringBuilder();
            var ctx = Spring.Context.Support.ContextRegistry.GetContext();
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa serviciosEmpresa =
                (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosSerieFolioDocumento serieFolio =
              (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosSerieFolioDocumento)ctx.GetObject("ServiciosSerieFolioDocumento");
            int isSelectedPac = 0;
            string userPac = "";
            string passPac = "";
            VelleLio.Base.Handlers.PathSettings section =
                (VelleLio.Base.Handlers.PathSettings)System.Configuration.ConfigurationManager.GetSection("pathSettings");

            // The issuing company and its PAC settings come from the first element's RfcEmisor, so
            // the list must not be empty and every entry is cancelled with that company's
            // credentials.
            int idEmisor = serviciosEmpresa.ObtenerEmpresaPorRFC(listaCancelar[0].RfcEmisor).Id;
            SuperADMINISTRADOR.Core.Empresa empresaCFD = serieFolio.ObtenerPacEmpresa(idEmisor);
            // The first PAC slot wins when both are selected. If neither is selected, the user
            // stays empty, the password stays empty and the PAC number stays 0.
            if (empresaCFD.PacUnoSeleccionado)
            {
                isSelectedPac = empresaCFD.Pac;
                userPac = empresaCFD.UsuarioPac;
                // The PAC password is passed on Base64-encoded.
                passPac = VelleLio.Base.Security.EncryptionHelper.Base64Encode(empresaCFD.UsuarioPassPac);
            }
            else if (empresaCFD.PacDosSeleccionado)
            {
                isSelectedPac = empresaCFD.Pac2;
                userPac = empresaCFD.UsuarioPac2;
                passPac = VelleLio.Base.Security.EncryptionHelper.Base64Encode(empresaCFD.UsuarioPassPac2);
            }
            // The certificate and private key paths are built from the configured SystemUrl, the
            // CertificadosEmpresas_SAT folder and the file names stored on the company.
            string pathCertificado = section.SystemUrl + @"CertificadosEmpresas_SAT\" + empresaCFD.Certificado;
            string pathClavePrivada = section.SystemUrl + @"CertificadosEmpresas_SAT\" + empresaCFD.ClavePrivada;
            string contraseniaClavePrivada = empresaCFD.ContrasenaClavePrivada;
            

            foreach (SuperADMINISTRADOR.Core.MetaDataSAT data in listaCancelar)
            {


                // Only entries not yet cancelled at SAT are attempted, and among those only ones
                // with folio 0 or with CancelarSAT set.
                if (!data.FechaCancelacion.HasValue)
                {
                    if (data.Folio == 0 || data.CancelarSAT)
                    {

                        try
                        {
                            VelleLio.CFD.Documentos.ComprobanteFiscalBase.CancelarDirectoSAT(data.UUID, data.RfcEmisor, "VelleLio.CFDI.PAC_SW", userPac, passPac, contraseniaClavePrivada, pathCertificado, pathClavePrivada, DateTime.Now, "02", "");
                        }
                        catch
                        {
                            // A failed cancellation is retried exactly once with the same
                            // arguments. If the retry also fails, an HTML line with the UUID and
                            // the message is recorded and the loop moves to the next entry.
                            try
                            {
                                VelleLio.CFD.Documentos.ComprobanteFiscalBase.CancelarDirectoSAT(data.UUID, data.RfcEmisor, "VelleLio.CFDI.PAC_SW", userPac, passPac, contraseniaClavePrivada, pathCertificado, pathClavePrivada, DateTime.Now, "02", "");
                            }
                            catch (Exception e)
                            {
                                sb.Append("Error al cancelar: <b>[" + data.UUID + "]</b>" + e.Message + "<br/>"); continue;
                            }
                        }


                    }
                }
            }

            // Returns the collected HTML error lines. An empty string means no attempted
            // cancellation failed twice.
            return sb.ToString();
        }

        public IList<SuperADMINISTRADOR.Core.MetaDataSAT> FindAll()
        {
            return _DAO.FindAll();
        }

        public SuperADMINISTRADOR.Core.MetaDataSAT Update(SuperADMINISTRADOR.Core.MetaDataSAT entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(SuperADMINISTRADOR.Core.MetaDataSAT entity)
        {
            _DAO.MakeTransient(entity);
        }
        #endregion

        #region Metodos Privados

        /// <summary>
        /// Escapa las comillas simples de un valor que se incluye como literal en una sentencia SQL
        /// </summary>
        /// <param name="valor">Valor a escapar</param>
        /// <returns>Valor escapado</returns>
        private static string EscaparSql(string valor)
        {
            // Doubles each single quote so the value can sit inside a SQL string literal: a'b
            // becomes a''b. Null is returned unchanged.
            return valor == null ? null : valor.Replace("'", "''");
        }

        #endregion
    }
}

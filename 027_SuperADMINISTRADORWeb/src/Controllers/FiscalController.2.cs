/*
 * Serves JSON endpoints for a taxpayer lookup screen, for a per-company generic supplier setting
 * and for postal-code locations. The main lookup decodes a Base64 JSON filter and splices its
 * values into a SQL script template read from disk. It runs the script on the current transaction,
 * maps the rows into ConsultaContribuyente objects and filters that list again in memory. Another
 * action downloads a CSV to a fixed path and stores its open stream in Session["file"]. The
 * supplier actions look up and replace a single row per company RFC.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Data.SqlClient;

using VelleLio.Base.Utils;
using VelleLio.Infraestructure.Core;
using VelleLio.Base.View;
using VelleLio.Base.Security;
using VelleLio.Base.ActionFilters;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Data;

using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Data;
using System.Web.UI;
using HtmlAgilityPack;
using System.Net;
using ConsultaContribuyente = SuperADMINISTRADOR.Core.ConsultaContribuyente;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class FiscalController : Controller
    {
        #region ConsultaContribuyenteMasivo
        #region ObtenerConsultaContribuyentes
        /// <summary>
        /// Obtiene la consulta de contribuyentes de acuerdo a filtros generales (WEB)
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerConsultaContribuyentes(string strObj)
        {
            // Services are resolved by name from the Spring context. The count query and the main
            // script both run on this same transaction.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos sBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction sTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            List<ConsultaContribuyente> listCC = new List<ConsultaContribuyente>();

            // strObj carries Base64 text that is decoded to JSON before being deserialized into
            // the filter object.
            ConsultaContribuyenteUI cc = (ConsultaContribuyenteUI)JsonManager.ConvertJsonToObject(typeof(ConsultaContribuyenteUI), EncryptionHelper.Base64Decode(strObj));

            IServiciosEmpresa seEmpresaRFC = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            // Collects WHERE fragments, each starting with " and ", which are later substituted
            // for @@Where. The count query uses them first; the main script uses them after more
            // conditions are appended.
            string str = "";

            #region Construimos nueva Sentencia SQL
            
            if (!string.IsNullOrEmpty(cc.RFC))
            {
                // Single quotes are doubled so the value stays inside the SQL literal. With the
                // surrounding % wildcards, an RFC filter of "ABC" matches "XABC123".
                str = str + " and (c.rfc like '%" + cc.RFC.Replace("'", "''") + "%' or c.rfc='" + cc.RFC.Replace("'", "''") + "') ";
            }

            if (!string.IsNullOrEmpty(cc.Nombre))
            {
                str = str + " and (c.nombre like '%" + cc.Nombre.Replace("'", "''") + "%' or c.nombre='" + cc.Nombre.Replace("'", "''") + "') ";
            }

            if (!string.IsNullOrEmpty(cc.Situacion))
            {
                str = str + " and (c.Situacion like '%" + cc.Situacion.Replace("'", "''") + "%' or c.Situacion='" + cc.Situacion.Replace("'", "''") + "') ";
            }

            string pathCC = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Scripts\Fiscal\ConsultaContribuyenteImportar.sql";
            string sqlCC = Tools.LeerArchivo(pathCC);
            // Builds the total-count query with no joins, paging or ordering. It runs before the
            // catalog and match conditions are added to str, so total reflects only the RFC, name
            // and status filters.
            string sqlTotal = sqlCC.Replace("@@Select", "select count(c.id) ").Replace("@@Where", str).Replace("@@LIMIT", "").Replace("@@INNER", "").Replace("@@Order", "");
            int total = Convert.ToInt32(sBD.ExecuteScalar(sTran, sqlTotal));

            #region Sentencia SQL Actualizada

            // Script head that replaces @@Select. Any existing #UUIDS and #EFOS are dropped first,
            // so the script can run again on the same connection. #EFOS takes its column types
            // from a SELECT INTO of typed NULL variables and is then emptied.
            string sqlSP = @"
      --// ALTER DATABASE {DB_NAME} SET COMPATIBILITY_LEVEL = 150;
      DECLARE @id INT;
      DECLARE @clave INT;
      DECLARE @nombre VARCHAR(3000);
      DECLARE @rfc VARCHAR(1000);
      DECLARE @situacion VARCHAR(1000);
      DECLARE @rfcCliente VARCHAR(1000);
      DECLARE @rfcProveedor VARCHAR(1000);
      DECLARE @flagXML CHAR(17);
      DECLARE @uuids VARCHAR(MAX);
	  DECLARE @uuid VARCHAR(36);

	  IF OBJECT_ID('tempdb..#UUIDS') IS NOT NULL
      BEGIN
          DROP TABLE #UUIDS;
      END;
      IF OBJECT_ID('tempdb..#EFOS') IS NOT NULL
      BEGIN
          DROP TABLE #EFOS;
      END;

      SELECT @id id, @clave clave, @nombre nombre, @rfc rfc, @situacion situacion, @rfcCliente rfcCliente, @rfcProveedor rfcProveedor, @flagXML flagXML, @uuids uuids, @uuids urls
      INTO #EFOS;
      DELETE FROM #EFOS; ";

            // The first INSERT fills #EFOS from the template's query. Clientes and Proveedores
            // hold the matching RFC or '' when no client or supplier row matches.
            sqlSP = sqlSP +
            @"INSERT #EFOS
        select c.id,c.clave,c.nombre,c.rfc,c.situacion,ISNULL(cl.rfc,'') 'Clientes',ISNULL(p.rfc,'') 'Proveedores','{AsignadoDespues}' 'XML'
            ,'' 'UUIDs', '' ";

            // The joins read DISTINCT RFC subqueries so that duplicate client, supplier or CFD
            // rows do not multiply taxpayer rows. Both sides are trimmed before comparing.
            string sqlInnerFlag = " left join (select distinct rfc from tblClientes) cl on RTRIM(LTRIM(cl.rfc)) = RTRIM(LTRIM(c.rfc)) "+
            " left join (select distinct rfc from tblProveedores) p on RTRIM(LTRIM(p.rfc)) = RTRIM(LTRIM(c.rfc)) "+
            " left join (select distinct emisorRFC 'rfc' from tblCFD) cfd on RTRIM(LTRIM(cfd.rfc)) = RTRIM(LTRIM(c.rfc)) ";

            // In match mode there is no paging, because rows are filtered in memory afterwards.
            // Otherwise Pagina is used directly as a row offset: Pagina 20 with Limite 10 returns
            // rows 21 to 30.
            string sqlLimit = cc.Coincidencia ? "" : $"OFFSET {cc.Pagina} ROWS fetch FIRST {cc.Limite} ROWS only;";
            // In match mode, and for catalogs 2 to 4, only taxpayers found among clients,
            // suppliers or CFD issuers are kept.
            if (cc.Coincidencia || cc.Catalago > 1)
            {
                str += " and (cl.rfc is not null or p.rfc is not null or cfd.rfc is not null)";
            }

            // Case 2 narrows to clients and case 3 to suppliers. Cases 1 and 4 add nothing here;
            // catalog 4 is narrowed later on UUIDs.
            switch (cc.Catalago)
            {
                case 1:
                    break;
                case 2:
                    str += " and cl.rfc is not null";
                    break;
                case 3:
                    str += " and p.rfc is not null";
                    break;
                case 4:
                    break;
            }

            // The company RFC comes from the session's idEmpresa. It selects the metadata rows in
            // which the company is the receiver.
            int idEmpresa = Convert.ToInt32(Session["idEmpresa"]);
            string rfcEmpresa = seEmpresaRFC.BuscarRfcEmpresa(idEmpresa);
            // The semicolon ends the first INSERT. The second INSERT adds issuers to the company
            // that are not the company itself and are not already in #EFOS. These rows get ids -1,
            // -2, … from ROW_NUMBER and clave -999.
            str = str + "; --// UNION";
            str = str + "\r\n" +
            @"	    INSERT #EFOS
            SELECT DISTINCT CAST(-1*ROW_NUMBER() OVER (ORDER BY rFC) AS INT) id, -999 clave, nombre, rFC rfc, cc.situacion, '' Clientes, '' Proveedores, '{AsignadoDespues}' 'XML' 
                    ,'' 'UUIDs', ''
            FROM tblMetaDataSAT mtdA INNER JOIN tblConsultaContribuyente cc ON mtdA.rfcEmisor = cc.rFC
            WHERE rfcReceptor = '" + rfcEmpresa + "' AND rfcEmisor NOT IN ('"+ rfcEmpresa + "') AND rFC NOT IN (SELECT rfc FROM #EFOS) ";

            // Repeats the RFC, name and status filters for the second INSERT, written against
            // alias cc.
            if (!string.IsNullOrEmpty(cc.RFC))
            {
                str = str + " and (cc.rFC like '%" + cc.RFC.Replace("'", "''") + "%' or cc.rFC='" + cc.RFC.Replace("'", "''") + "') ";
            }

            if (!string.IsNullOrEmpty(cc.Nombre))
            {
                str = str + " and (cc.nombre like '%" + cc.Nombre.Replace("'", "''") + "%' or cc.nombre='" + cc.Nombre.Replace("'", "''") + "') ";
            }

            if (!string.IsNullOrEmpty(cc.Situacion))
            {
                str = str + " and (cc.situacion like '%" + cc.Situacion.Replace("'", "''") + "%' or cc.situacion='" + cc.Situacion.Replace("'", "''") + "') ";
            }

            // Tail of the script. #UUIDS lists every metadata UUID where an #EFOS RFC is the
            // issuer or the receiver. An outer cursor walks the #EFOS rows and an inner cursor
            // walks that row's UUIDs. For each UUID it reads the last 8 characters of the Sello
            // attribute, trying the cfd/4 namespace before cfd/3, and builds a link. Each value is
            // appended with a leading separator that is stripped afterwards: ',a,b' becomes 'a,b',
            // and ', x, y' read from position 3 becomes 'x, y'. Updates key on id, so ids must
            // differ between rows.
            string splitUUIDs =
      @";
            SELECT @rfc rfc, @uuid uuid
            INTO #UUIDS;
            DELETE FROM #UUIDS;
	  
	        INSERT #UUIDS
            SELECT efo.rfc, mtd.uuid
	        FROM tblMetaDataSAT mtd INNER JOIN #EFOS efo ON efo.rfc IN (mtd.rfcEmisor, mtd.rfcReceptor)

            DECLARE @c_id INT;
			DECLARE @c_rfc VARCHAR(1000);
            DECLARE @c_UUIDs VARCHAR(MAX);
            DECLARE @c_uuid VARCHAR(36);
            DECLARE splitUUIDs_cursor CURSOR FOR SELECT id, rfc FROM #EFOS;
            OPEN splitUUIDs_cursor
            	FETCH NEXT FROM splitUUIDs_cursor INTO @c_id, @c_rfc;
            WHILE @@FETCH_STATUS = 0
            BEGIN
            	DECLARE splitUUID_c CURSOR FOR SELECT uuid FROM #UUIDS WHERE rfc = @c_rfc;
            	OPEN splitUUID_c
                      FETCH NEXT FROM splitUUID_c INTO @c_uuid;
                WHILE @@FETCH_STATUS = 0
                BEGIN
                      DECLARE @idCFD BIGINT;
                      DECLARE @sello CHAR(8);
                      SELECT @idCFD = idCFD FROM tblMetaDataSAT WHERE uuid = @c_uuid;
                      WITH XMLNAMESPACES ('http://www.sat.gob.mx/cfd/4' as cfdi)
                      SELECT @sello = RIGHT(documento.value(N'(/cfdi:Comprobante[1]/@Sello)', N'VARCHAR(MAX)'),8)
                      FROM [{DB_NAME}_XML].[dbo].[tblCFD_XML] WHERE idCFD = @idCFD;

                      IF (@sello IS NULL)
                      BEGIN
                            WITH XMLNAMESPACES ('http://www.sat.gob.mx/cfd/3' as cfdi)
                            SELECT @sello = RIGHT(documento.value(N'(/cfdi:Comprobante[1]/@Sello)', N'VARCHAR(MAX)'),8)
                            FROM [{DB_NAME}_XML].[dbo].[tblCFD_XML] WHERE idCFD = @idCFD;
                      END

                      DECLARE @newURL VARCHAR(MAX);
                      SELECT @newURL='{URL_H1}{2xQuote}'+
                         '{URL_P1}'+uuid+'{URL_P2}'+rfcEmisor+'{URL_P3}'+rfcReceptor+'{URL_P4}'+REPLACE(STR(monto,20,3),' ','')+'{URL_P5}'+
                          CASE existeEnSA
                               WHEN 0 THEN 'EMISOR_EXTERNO_DEBE_INGRESAR_LOS_VALORES_MANUALMENTE'
                               ELSE @sello
                          END + '{2xQuote} target={2xQuote}_blank{2xQuote} rel={2xQuote}noopener noreferrer{2xQuote} >'+uuid+'{URL_H2}' 
                      FROM tblMetaDataSAT WHERE uuid = @c_uuid AND idCFD = @idCFD;
                      UPDATE #EFOS SET urls = urls + ',' + @newURL WHERE id = @c_id;
					  UPDATE #EFOS SET uuids = uuids + ', ' + @c_uuid WHERE id = @c_id;
                      FETCH NEXT FROM splitUUID_c INTO @c_uuid
                END
                CLOSE splitUUID_c;
                DEALLOCATE splitUUID_c;
                UPDATE #EFOS SET urls = SUBSTRING(urls,2,LEN(urls)) WHERE id = @c_id;
				UPDATE #EFOS SET uuids = SUBSTRING(uuids,3,LEN(uuids)) WHERE id = @c_id;
                FETCH NEXT FROM splitUUIDs_cursor INTO @c_id, @c_rfc;
          END
          CLOSE splitUUIDs_cursor;
          DEALLOCATE splitUUIDs_cursor;

      SELECT id, clave, nombre, rfc, situacion, rfcCliente AS Clientes, rfcProveedor AS Proveedores, flagXML AS XML, UUIDs, URLs FROM #EFOS ORDER BY rfc;
      --// ALTER DATABASE {DB_NAME} SET COMPATIBILITY_LEVEL = 110;";

            // Takes the database name from the connection entity for {DB_NAME}. The XML documents
            // are read from the companion database named with an _XML suffix.
            var ds = sBD.ObtenerBaseDatosEntidad(sm.cadenaConexion);
            splitUUIDs = splitUUIDs.Replace("{DB_NAME}", ds.NombreBaseDatos);
            str = str + splitUUIDs;
            #endregion

            string orderBy = "order by " + (cc.Catalago == 4 ? "" : "c.") + "rfc";

            // Assembles the final script from the template. @@Order is emptied because the closing
            // SELECT of #EFOS already orders by rfc.
            sqlCC = sqlCC.Replace("@@Select", sqlSP).Replace("@@Where", str).Replace("@@INNER", sqlInnerFlag).Replace("@@LIMIT", sqlLimit).Replace("@@Order", "");

            // Catalog 4 keeps only rows with UUIDs by rewriting the closing SELECT. This works
            // only while the search text matches the splitUUIDs text exactly.
            if (cc.Catalago == 4)
                sqlCC = sqlCC.Replace("FROM #EFOS ORDER BY rfc;", "FROM #EFOS WHERE UUIDs <> '' ORDER BY rfc;");

            #endregion

            // Each stage appends any error to msg instead of throwing. A non-empty msg replaces
            // the list in the response.
            string msg = string.Empty;

            DataTable dtDatos = new DataTable();

            try
            {
                // If the script fails, dtDatos stays empty, so the loop below adds nothing and
                // only the error is returned.
                dtDatos = sBD.ObtenerDataTable(sTran, sqlCC);
            }
            catch (Exception ex)
            {
                msg = msg + "Error al ObtenerDataTable, MSG: " + (!string.IsNullOrEmpty(ex.Message) ? ex.Message : "No MSG") + " - INNERMSG_ " + (ex.InnerException != null ? ex.InnerException.ToString() : "No MSG") + "<br>";
            }

            try
            {
                foreach (DataRow dr in dtDatos.Rows)
                {
                    ConsultaContribuyente c = new ConsultaContribuyente();
                    // Columns are read by position, in the order set by the script's closing
                    // SELECT: id, clave, nombre, rfc, situacion, Clientes, Proveedores, XML,
                    // UUIDs, URLs.
                    c.Id = Convert.ToInt32(dr[0]);
                    c.Clave = Convert.ToInt32(dr[1]);
                    c.Nombre = dr[2].ToString();
                    c.RFC = dr[3].ToString();
                    c.Situacion = dr[4].ToString();
                    // Every row carries the count from the earlier count query, not the number of
                    // rows returned by this page.
                    c.TotalRegistros = total;
                    c.Clientes = !string.IsNullOrEmpty(dr[5].ToString()) ? "Si" : "No";
                    c.Proveedores = !string.IsNullOrEmpty(dr[6].ToString()) ? "Si" : "No";
                    // The XML flag is taken from column 8, the UUID list, so it is "Si" whenever
                    // at least one UUID was linked.
                    c.XML = !string.IsNullOrEmpty(dr[8].ToString()) ? "Si" : "No";
                    c.UUIDs = dr[8].ToString();
                    c.URLs = dr[9].ToString();
                    // True when any two of clients, suppliers and XML are "Si", when both clients
                    // and suppliers are "No", or when XML is "No". For example, Clientes "Si",
                    // Proveedores "No", XML "Si" gives true through the clients-and-XML pair.
                    c.Coincidencia = ((c.Clientes == "Si" && c.Proveedores == "Si") || 
                    (c.Clientes == "Si" && c.XML == "Si") || 
                    (c.Proveedores == "Si" && c.XML == "Si") || 
                    (c.Clientes == "No" && c.Proveedores == "No") ||
                    c.XML == "No");
                    listCC.Add(c);
                }
            }
            catch (Exception ex)
            {
                msg = msg + "Error en ForEach de DataTable, MSG: " + (!string.IsNullOrEmpty(ex.Message) ? ex.Message : "No MSG") + " - INNERMSG_ " + (ex.InnerException != null ? ex.InnerException.ToString() : "No MSG") + "<br>";
            }
            try
            {
                if(cc.Coincidencia)
                {
                    // Match mode filters in memory. Only the first element's TotalRegistros is
                    // overwritten with the filtered count.
                    listCC = listCC.Where(f => f.Coincidencia).ToList();
                    if(listCC.Count > 0)
                    {
                        listCC[0].TotalRegistros = listCC.Count;
                    }
                }

                // Applies the catalog choice again to the mapped flags: 2 keeps clients, 3 keeps
                // suppliers and 4 keeps rows with XML.
                if(cc.Catalago > 1 && listCC.Count > 0)
                {
                    switch(cc.Catalago)
                    {
                    case 2:
                        listCC = listCC.Where(f => f.Clientes == "Si").ToList();
                        break;
                    case 3:
                        listCC = listCC.Where(f => f.Proveedores == "Si").ToList();
                        break;
                    case 4:
                        listCC = listCC.Where(f => f.XML == "Si").ToList();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                msg = msg + "Error en Filtro de Lista, MSG: " + (!string.IsNullOrEmpty(ex.Message) ? ex.Message : "No MSG") + " - INNERMSG_ " + (ex.InnerException != null ? ex.InnerException.ToString() : "No MSG") + "<br>";
            }

            if (msg != string.Empty)
            {
                // On any recorded error the client receives the error text serialized as JSON
                // instead of the list.
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(msg));
            }
            else
            {
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(listCC));
            }
        }
        #endregion

        /// <param name="url">URL for downloading</param>
        [SessionPerRequestFilter]
        public ActionResult ActualizarConsultaContribuyente(string url)
        {
            // Downloads the whole file into memory, then deletes any earlier copy at the fixed
            // path before writing. The bytes are decoded with Encoding.Default and read back with
            // the same encoding.
            WebClient client = new WebClient();
            string path = AppDomain.CurrentDomain.BaseDirectory + "Documentos\\" + "consultaContribuyentes.csv";

            List<string> lines = new List<string>();
            int contador = 0;

            byte[] buffer = client.DownloadData(url);
            if (System.IO.File.Exists(path))
            {
                System.IO.File.Delete(path);
            }
            StreamWriter sw = new StreamWriter(path);
            sw.Write(Encoding.Default.GetString(buffer));
            sw.Close();
            sw.Dispose();
            StreamReader sr = new StreamReader(path, Encoding.Default);

            // The reader's open stream is handed over through Session["file"]. Nothing is parsed
            // here; the response only reports success.
            PostedFile file = new PostedFile();
            file.FileFisic = sr.BaseStream;
            Session["file"] = file;
            return new JsonDataResult("{success:true}");
        }
        #endregion ConsultaContribuyenteMasivo

        #region ProveedorGenerico

        [SessionPerRequestFilter]
        public ActionResult ObtenerProveedorGenericoPorEmpresa(string rfcEmpresa)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // ISNULL turns a missing row into 0, so the scalar cast to int gets a value. Only the
            // first matching idProveedor is returned.
            return new JsonDataResult(((int)sbd.ExecuteScalar(sm.cadenaConexion, "select isnull((select top 1 idProveedor from tblProveedoresGenericosXmls where rfcEmpresa='" + (rfcEmpresa ?? "").Replace("'", "''") + "'),0)")).ToString());

        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerUbicacionesCP(string codigoPostal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IList<UbicacionCosigoPostal> ubicaiones = new List<UbicacionCosigoPostal>();
            // Reads use NOLOCK. The left joins keep the postal code when no municipality or
            // locality matches, and 'N/A' is put in their place. Each join matches on both the key
            // and the state key.
            string query = @"select 
                            cp.claveEstado,
                            isnull(loc.nombre,'N/A'),
                            isnull(mun.nombre, 'N/A')
                            from tblCodigosPostalesSAT cp with(nolock)
                            left join tblMunicipiosSAT mun with(nolock) on (mun.clave = cp.claveMunicipio and mun.claveEstado = cp.claveEstado)
                            left join tblLocalidadesSAT loc with(nolock) on (loc.clave = cp.claveLocalidad  and loc.claveEstado = cp.claveEstado)
                            where cp.codigoPostal = '" + (codigoPostal ?? "").Replace("'", "''") + "'";
            var ds = sbd.ObtenerDataTable(sm.cadenaConexion, query);

            foreach(DataRow dr in ds.Rows)
            {
                // Estado receives the state key (claveEstado), not a state name, while Localidad
                // and Municipio receive names.
                ubicaiones.Add(new UbicacionCosigoPostal()
                {
                    Estado = dr[0].ToString(),
                    Localidad = dr[1].ToString(),
                    Municipio = dr[2].ToString()
                });
            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(ubicaiones, ""));
        }

        [SessionPerRequestFilter]
        public ActionResult GuardarProveedorGenericoPorEmpresa(string rfcEmpresa, int idProv)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // Deleting before inserting leaves at most one generic supplier row per company RFC.
            // idProv is written as an integer literal.
            sbd.ExecuteNonQuery(sm.cadenaConexion, "DELETE tblProveedoresGenericosxmls where rfcEmpresa = '" + (rfcEmpresa ?? "").Replace("'", "''") + "'", null);
            sbd.ExecuteNonQuery(sm.cadenaConexion, "INSERT INTO tblProveedoresGenericosXmls (idProveedor, rfcEmpresa) VALUES(" + idProv + ",'" + (rfcEmpresa ?? "").Replace("'", "''") + "')", null);

            return new JsonDataResult("");
        }
        #endregion ProveedorGenerico
    }
}

/*
 * Handles OrdenDeTrabajo records and their detail lines on top of the ServiciosBarraBotones base,
 * mixing DAO calls with plain SQL run through ServiciosBaseDatos, which is resolved from the
 * Spring context. Before persisting, SaveSL and UpdateSL prepare the detail lines, the alternate
 * address and the author from the session. SaveSL also keeps folios unique per company and branch,
 * and both methods then blank the address of clients with clave 999999 for three listed RFC
 * values. SaveSL sets terminado on lines named by IdDetalleTerminar, and Delete clears that flag
 * on the ids stored in IdRelacionadosDetalle. ImprimirOrden and ImprimirVerificador render .rpx
 * templates from the folder listed by ObtenerFormatoImpresion into timestamped PDFs under
 * CFD\Temp.
 */
using Spring.Context;
using Spring.Context.Support;

using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using NHibernate.Metadata;
using NHibernate.Type;
using System.Security.Cryptography;
using System.IO;
using System.Data.SqlClient;

using VelleLio.Base.Utils;
using VelleLio.Base.View;
using VelleLio.Base.Data;

using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.DataInterfaces;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;



namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosOrdenDeTrabajo : ServiciosBarraBotones<OrdenDeTrabajo, int>, IServiciosOrdenDeTrabajo
    {
        #region Miembros

        private readonly IOrdenDeTrabajoDAO _DAO;
        /// <summary>
        /// Supplies the session values used below: the connection string, the current database name
        /// and the user id written into ElaboradoPor.
        /// </summary>
        SessionManager sm = new SessionManager();

        #endregion

        #region Constructors

        public ServiciosOrdenDeTrabajo(IOrdenDeTrabajoDAO dao)
            : base(dao)
         
        {
            _DAO = dao;
        }

        #endregion

        /// <summary>
        /// Builds the HQL with string.Format and casts the result of FindObjectByQuery, so an order
        /// is returned only when company, branch, folio and client all match.
        /// </summary>
        public OrdenDeTrabajo BuscarOrdenTrabajo(int idEmpresa, int idSucursal, long folio, int idCliente)
        {
            return (OrdenDeTrabajo)_DAO.FindObjectByQuery(string.Format("from OrdenDeTrabajo where Empresa.Id = {0} and Sucursal.Id = {1} and Folio = {2} and Cliente.Id = {3}", idEmpresa, idSucursal, folio, idCliente));
        }

        public OrdenDeTrabajo SaveSL(OrdenDeTrabajo entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            ServiciosEmpresa serviciosEmpresa = (ServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            foreach(OrdenTrabajoDetalle item in entity.Detalle)
            {
                // Setting Id to 0 and pointing Orden back at this entity prepares each line to be
                // saved as a new row under this order.
                item.Id = 0;
                item.Orden = entity;

                // A positive IdDetalleTerminar names another detail row to mark terminado = 1.
                // This update uses the connection-string overload with a null transaction rather
                // than the current NHibernate transaction.
                if (item.IdDetalleTerminar > 0)
                {
                    serviciosBaseDatos.ExecuteNonQuery(sm.cadenaConexion,
                    "update tblOrdenesTrabajoDetalle set terminado = 1 where id = " + item.IdDetalleTerminar, null);
                }
            }

            if (entity.OtraDireccion != null)
            {
                // The alternate address also gets Id 0, so it is handled as a new record.
                entity.OtraDireccion.Id = 0;
            }

            // The author is always the session user, and int.Parse throws if sm.idUsuario is not
            // numeric.
            entity.ElaboradoPor = new UsuarioDTO() { Id = int.Parse(sm.idUsuario) };

            // If another order already has this company, branch and folio, the folio is replaced
            // by the highest folio for that pair plus one. Example: folios 1 to 41 exist and the
            // entity arrives with 41, so the count is 1 and Folio becomes 42. An unused folio such
            // as 50 is kept as sent.
            if ((int)serviciosBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select count(id) from tblOrdenesDeTrabajo where idEmpresa = " + entity.Empresa.Id + " and idSucursal = " + entity.Sucursal.Id + " and folio = " + entity.Folio) > 0)
            {
                entity.Folio = (long)serviciosBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select isnull(max(folio),0)+1from tblOrdenesDeTrabajo where idEmpresa = " + entity.Empresa.Id + " and idSucursal = " + entity.Sucursal.Id);
            }

            entity = _DAO.Save(entity);

            string rfc = serviciosEmpresa.BuscarRfcEmpresa(entity.Empresa.Id);

            // Only these three RFC values trigger blanking every address field and the name for
            // clients whose clave is 999999. The query runs in the current transaction, after the
            // order has been saved.
            if (rfc == "EMP010101AA1" || rfc == "EMP020202BB2" || rfc == "EMP030303CC3")
            {
                string query = @"

                            UPDATE dir
                            set dir.geneCalle  ='', dir.geneCiudad = '', dir.geneColonia = '', dir.geneCP = '', dir.geneEntre='', dir.geneInternet = '', dir.geneMunicipio = '', dir.geneNumeroExterior = '', dir.geneNumeroInterior = '', dir.geneTelefono = '', dir.nombre = ''
                            from tblDirecciones dir inner join tblClientes cli
                            on cli.idDireccion = dir.id
                            where clave = 999999";

                serviciosBaseDatos.ExecuteNonQuery(query, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
            }

            return entity;
        }

        /// <summary>
        /// Unlike SaveSL, this goes straight to the DAO, so none of the detail, address, author,
        /// folio or RFC steps run.
        /// </summary>
        public new OrdenDeTrabajo Save(OrdenDeTrabajo entity)
        {
            return _DAO.Save(entity);
        }

        public OrdenDeTrabajo BuscarOTporFolio(int idEmpresa, int idSucursal, long folio)
        {
            return (OrdenDeTrabajo)_DAO.FindObjectByQuery("from OrdenDeTrabajo where Empresa.Id = " + idEmpresa + " and Sucursal.Id = " + idSucursal + " and Folio = " + folio);
        }

        public new OrdenDeTrabajo FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public new IList<OrdenDeTrabajo> FindAll()
        {
            IList<OrdenDeTrabajo> list = _DAO.FindAll();

            return list;
        }

        public IList<string> ObtenerFormatoImpresion()
        {
            // This is the folder that ImprimirOrden and ImprimirVerificador read templates from,
            // so the names returned here are the values expected in NombreFormato and
            // NombreFormatoVerificador.
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports", "Especiales", "Produccion");
            DirectoryInfo d = new DirectoryInfo(dir);
            IList<string> nombres = new List<string>();

            FileInfo[] Files = d.GetFiles();

            foreach(FileInfo file in Files)
            {
                // Any file whose name contains .rpx is kept and its last four characters are cut,
                // so Orden.rpx yields Orden. GetFiles throws if the folder does not exist.
                if(file.Name.IndexOf(".rpx") != -1)
                    nombres.Add(file.Name.Substring(0, file.Name.Length - 4));
            }

            return nombres;
        }

        public OrdenDeTrabajo UpdateSL(OrdenDeTrabajo entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            ServiciosEmpresa serviciosEmpresa = (ServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            // Deleting the unbilled lines first is what lets the loop below add them again. Lines
            // whose facturado is null or 0 are removed from the table and then re-added with Id 0,
            // while billed lines keep their Id.
            serviciosBaseDatos.ExecuteNonQuery(sm.cadenaConexion,
                    "delete tblOrdenesTrabajoDetalle where isnull(facturado,0) = 0 and idOrdenTrabajo = " + entity.Id, null);

            foreach (OrdenTrabajoDetalle item in entity.Detalle)
            {
                if(!item.Facturado)
                    item.Id = 0;

                item.Orden = entity;
            }

            // As in SaveSL, the session user replaces the stored author, and OtraDireccion is
            // reset so it is written as a new record.
            entity.ElaboradoPor = new UsuarioDTO() { Id = int.Parse(sm.idUsuario) };

            if (entity.OtraDireccion != null)
            {
                entity.OtraDireccion.Id = 0;
            }

            // No folio check runs on update, so the folio is saved as given.
            entity = _DAO.Update(entity);

            string rfc = serviciosEmpresa.BuscarRfcEmpresa(entity.Empresa.Id);

            if (rfc == "EMP010101AA1" || rfc == "EMP020202BB2" || rfc == "EMP030303CC3")
            {
                string query = @"

                            UPDATE dir
                            set dir.geneCalle  ='', dir.geneCiudad = '', dir.geneColonia = '', dir.geneCP = '', dir.geneEntre='', dir.geneInternet = '', dir.geneMunicipio = '', dir.geneNumeroExterior = '', dir.geneNumeroInterior = '', dir.geneTelefono = '', dir.nombre = ''
                            from tblDirecciones dir inner join tblClientes cli
                            on cli.idDireccion = dir.id
                            where clave = 999999";

                serviciosBaseDatos.ExecuteNonQuery(query, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
            }

            return entity;
        }

        public new OrdenDeTrabajo Update(OrdenDeTrabajo entity)
        {
            // A plain DAO update, without the detail, author, address or RFC steps of UpdateSL.
            return _DAO.Update(entity);
        }

        public new void Delete(OrdenDeTrabajo entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // Reads the comma-separated list of related detail ids, where isnull turns a null
            // column into an empty string.
            string idRelacionados = serviciosBaseDatos.ExecuteScalar(sm.cadenaConexion,
                    "select isnull(IdRelacionadosDetalle,'') from tblOrdenesDeTrabajo where id = " + entity.Id).ToString();

            List<string> ids = new List<string>();
            // Only entries that parse as integers are kept and the list is rebuilt, so " 12,
            // x,15," becomes "12,15". If nothing parses, the list is empty and no update runs.
            foreach (string valor in idRelacionados.Split(','))
            {
                int idDetalle;
                if (int.TryParse(valor.Trim(), out idDetalle))
                    ids.Add(idDetalle.ToString());
            }
            idRelacionados = string.Join(",", ids.ToArray());

            if (!string.IsNullOrEmpty(idRelacionados))
            {
                // Sets terminado back to 0 on the related detail rows before the order is removed,
                // clearing the same flag that SaveSL sets through IdDetalleTerminar.
                serviciosBaseDatos.ExecuteNonQuery(sm.cadenaConexion,
                        "update tblOrdenesTrabajoDetalle set terminado =0 where id in (" + idRelacionados + ")", null);
            }

            _DAO.MakeTransient(entity);
        }

        public string ImprimirVerificador(IList<OrdeDeTrabajoImprimir> lista)
        {
            
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCliente serviciosCliente = (IServiciosCliente)ctx.GetObject("ServiciosCliente");
            IServiciosConfiguracionOrdenTrabajo serviciosConfiguracionOrdenTrabajo = (IServiciosConfiguracionOrdenTrabajo)ctx.GetObject("ServiciosConfiguracionOrdenTrabajo");
            
            // Only the first configuration from FindAll is used. With none, or with no verifier
            // format name, the method throws before any file is touched.
            ConfiguracionOrdenTrabajo config = serviciosConfiguracionOrdenTrabajo.FindAll().FirstOrDefault();

            if (config == null)
            {
                throw new Exception("Primero debe configurar las opciones de las Ordenes de Trabajo");
            }

            if (String.IsNullOrEmpty(config.NombreFormatoVerificador))
            {
                throw new Exception("Primero debe configurar el formato para el verificador de Ordenes de Trabajo");
            }

            string strPath = "";
            string strPathReporte = "";
            try
            {
                string strPathPlantilla = AppDomain.CurrentDomain.BaseDirectory;
                
                string strPathPlanitilaVerificador = Path.Combine(strPathPlantilla, "Reports", "Especiales", "Produccion", config.NombreFormatoVerificador + ".rpx");

                // DateTime.Now.Ticks gives each call its own file name, and CreateDirectory
                // creates CFD\Temp when absent and returns it either way.
                string timeStamp = DateTime.Now.Ticks.ToString();

                strPath = Path.Combine(Directory.CreateDirectory(Path.Combine(strPathPlantilla, "CFD", "Temp")).FullName, "verificador_" + timeStamp + ".pdf");
                // The caller gets this path relative to the application base directory, not the
                // absolute strPath where the PDF is written.
                strPathReporte = string.Format(@"CFD\Temp\verificador_{0}.pdf", timeStamp);

                if (File.Exists(strPath))
                {
                    File.Delete(strPath);
                }

                ReporteadorOT r = new ReporteadorOT();
                // The verifier passes an empty string where ImprimirOrden passes config.Copias.
                r.CargarReporte(strPathPlanitilaVerificador, lista, strPath, "");
            }
            catch (Exception ex)
            {
                // Any failure while building paths or rendering is rethrown as a plain Exception
                // that carries the original message.
                throw new Exception("No se puede imprimir el verificador de Orden de Trabajo: " + ex.Message);
            }

            return strPathReporte;
        }

        public string ImprimirOrden(IList<OrdeDeTrabajoImprimir> lista)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            
            IServiciosCliente serviciosCliente = (IServiciosCliente)ctx.GetObject("ServiciosCliente");
            IServiciosConfiguracionOrdenTrabajo serviciosConfiguracionOrdenTrabajo = (IServiciosConfiguracionOrdenTrabajo)ctx.GetObject("ServiciosConfiguracionOrdenTrabajo");

            ConfiguracionOrdenTrabajo config = serviciosConfiguracionOrdenTrabajo.FindAll().FirstOrDefault();

            if (config == null)
            {
                throw new Exception("Primero debe configurar las opciones de las Ordenes de Trabajo");
            }

            if (String.IsNullOrEmpty(config.NombreFormato))
            {
                throw new Exception("Primero debe configurar el formato de las Ordenes de Trabajo");
            }
            string strPath = "";
            string strPathReporte = "";
            try
            {
                // The client is loaded once from the first entry, so lista needs at least one
                // item. An empty list throws inside the try and surfaces through the wrapper
                // message below.
                Cliente cliente = serviciosCliente.ObtenerClienteComoReceptor(lista[0].Cliente.Id);

                foreach (OrdeDeTrabajoImprimir orden in lista)
                {
                    // Every entry receives the same Cliente instance, so an address, name or RFC
                    // set below for one entry is seen by all of them.
                    orden.Cliente = cliente;

                    if (orden.IdOtraDireccion > 0)
                    {
                        // Looks up the order address with this id. When found, it replaces the
                        // client's address, and its Nombre and Rfc replace the client's values
                        // only when they are not empty.
                        Direccion direccion = (Direccion)_DAO.FindObjectByQuery(
                            "select ot.OtraDireccion from OrdenDeTrabajo ot where ot.OtraDireccion.Id = " + orden.IdOtraDireccion);

                        if (direccion != null)
                        {
                            orden.Cliente.Direccion = direccion;

                            if (!String.IsNullOrEmpty(direccion.Nombre))
                            {
                                orden.Cliente.Nombre = direccion.Nombre;
                            }

                            if (!String.IsNullOrEmpty(direccion.Rfc))
                            {
                                orden.Cliente.Rfc = direccion.Rfc;
                            }
                        }
                    }
                }

                // The file name joins the first entry's folio and the ticks, so folio 42 gives
                // OrdenTrabajo42_ followed by the ticks and .pdf.
                string strFolio = lista[0].Folio.ToString();
                string strPathPlantilla = AppDomain.CurrentDomain.BaseDirectory;
                string strPathPlanitilaOrden = Path.Combine(strPathPlantilla, "Reports", "Especiales", "Produccion", config.NombreFormato + ".rpx");

                
                string timeStamp = DateTime.Now.Ticks.ToString();


                strPath = Path.Combine(Directory.CreateDirectory(Path.Combine(strPathPlantilla, "CFD", "Temp")).FullName, "OrdenTrabajo" + strFolio + "_" + timeStamp + ".pdf");
                strPathReporte = string.Format(@"CFD\Temp\OrdenTrabajo{0}_{1}.pdf", strFolio, timeStamp);

                if (File.Exists(strPath))
                {
                    File.Delete(strPath);
                }

                ReporteadorOT r = new ReporteadorOT();
                r.CargarReporte(strPathPlanitilaOrden, lista, strPath, config.Copias);
            }
            catch (Exception ex)
            {
                throw new Exception("No se puede imprimir la Orden de Trabajo: " + ex.Message);
            }

            return strPathReporte;
        }

    }
}

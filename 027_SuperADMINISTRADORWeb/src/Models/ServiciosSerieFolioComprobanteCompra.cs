/*
 * Maintains the numbering series used for purchase documents: it saves, updates and deletes series
 * through the DAO, builds a series entity from submitted form values, finds which series applies
 * to a company, branch, document type and serie text, works out the last folio to suggest for the
 * next purchase, and reports whether a series generates accounting policies automatically. Most
 * methods fetch their collaborating services from the Spring context on each call, and several run
 * raw SQL through IServiciosBaseDatos inside the NHibernate transaction of the database named in
 * the session. When no series matches a company, branch and document type exactly, the lookups
 * fall back to comma and range filter strings expanded by DesglosarSeriesDesdeFiltros. The folio
 * calculation first resolves the series, then combines the series' own fields with two
 * company-and-branch settings.
 */
using Bytescout.XLS;
using VelleLio.Base.Data;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Handlers;
using VelleLio.Base.Security;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Ionic.Zip;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Retenciones;
using Spring.Context.Support;
using Spring.Objects.Factory;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Text;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Data;
using VelleLio.CFDI.Core;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosSerieFolioComprobanteCompra : ServiciosBarraBotones<SerieFolioComprobanteCompra, int>, IServiciosSerieFolioComprobanteCompra
    {
        #region Attributes
        /// <summary>
        /// DAO for the series entity. The same instance is handed to the base class constructor.
        /// </summary>
        private readonly ISerieFolioComprobanteCompraDAO _DAO;
        /// <summary>
        /// Used here only to project a branch's Clave from its Id, so that the Clave can be
        /// compared with the entries of a series' branch filter.
        /// </summary>
        private readonly ISucursalDAO _sucursalDAO;
        /// <summary>
        /// Used to project a document type's Clave from its Id for filter matching, and to load the
        /// full document type that is attached as TipoDoctoFiltro.
        /// </summary>
        private readonly ITipoComprobanteCompraDAO _comprobanteCompraDAO;
        /// <summary>
        /// Session state created with each service instance. It supplies the current database name,
        /// the connection string, the user id, and the company and branch ids that the queries and
        /// audit stamps depend on.
        /// </summary>
        private VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();

        #endregion

        #region Constructors
        /// <summary>
        /// The series DAO goes both to the base class and to _DAO, so inherited helpers and this
        /// class work on the same DAO.
        /// </summary>
        public ServiciosSerieFolioComprobanteCompra(ISerieFolioComprobanteCompraDAO dao, ISucursalDAO dao2, ITipoComprobanteCompraDAO dao3)
            : base(dao)
        {
            _DAO = dao;
            _sucursalDAO = dao2;
            _comprobanteCompraDAO = dao3;
            
        }
        #endregion


        /// <summary>
        /// Returns the document type id of each series defined for a company and branch. A
        /// non-empty whereClaveDocumentos is appended verbatim after an AND. That branch joins
        /// tblDocumentosCompras as tc so the condition can refer to document type columns; the
        /// other branch has no join.
        /// </summary>
        public List<int> ObtenerSeriesPorTiposDocumentos(int iEmpresa, int iSucursal, string whereClaveDocumentos)
        {
            var c = ContextRegistry.GetContext();
            var serviciosBaseDatos = (IServiciosBaseDatos)c.GetObject("ServiciosBaseDatos");
            // The transaction is looked up by the session's database name, so the query sees
            // uncommitted work made earlier in the same request.
            var currTrans = NHibernateHelper.Instance.GetCurrentTransaction(this.sm.currentDataBase.ToString());
            List<int> arrSeries = new List<int>();
            string strQueryDoctos = string.Empty;
            if (!string.IsNullOrEmpty(whereClaveDocumentos))
            {
                strQueryDoctos = string.Format("select s.idTipoDocto from tblSeriesFoliosDocumentosCompras as s with(NOLOCK) left join tblDocumentosCompras as tc  with(NOLOCK) on tc.id = s.idTipoDocto where s.idEmpresa = {0} and s.idSucursal = {1} and {2}  ", iEmpresa, iSucursal, whereClaveDocumentos);
            }
            else
            { strQueryDoctos = string.Format("select s.idTipoDocto from tblSeriesFoliosDocumentosCompras as s with(NOLOCK) where s.idEmpresa = {0} and s.idSucursal = {1} ", iEmpresa, iSucursal); }
            DataTable dtSeries = serviciosBaseDatos.ObtenerDataTable(currTrans, strQueryDoctos);

            if (dtSeries.Rows.Count > 0)
            {
                foreach (DataRow item in dtSeries.Rows)
                {
                    // The first column is parsed as an int. If several series share a document
                    // type, its id appears once per series.
                    arrSeries.Add(int.Parse(item[0].ToString()));
                }
            }

            // An empty list is returned when no series exists for the company and branch.
            return arrSeries;
        }

        public string ObtenerVigenciaSerie(int iEmpresa, int iSucursal, int iComprobante, string strSerie)
        {
            // The series lookup runs before the try block, so any exception it raises reaches the
            // caller instead of being turned into a returned message.
            SerieFolioComprobanteCompra sfd = this.ObtenerSerieFolioComprobante(iEmpresa, iSucursal, iComprobante, strSerie);
            System.Text.StringBuilder strBuilder = new StringBuilder();
            CSD csd = null;
            if (null != sfd)
            {
                try
                {
                    if (csd != null)
                    {
                        if (!string.IsNullOrEmpty(csd.Contrasena))
                        {
                            csd.Contrasena = EncryptionHelper.Base64Encode(csd.Contrasena);
                        }
                    }
                    return strBuilder.ToString();

                }
                catch (VelleLioException ex)
                {
                    return ex.Message;
                }
            }
            else
            {
                return strBuilder.ToString();
            }
        }

        /// <summary>
        /// Prepares and persists a new series. It decodes the "ampersam;" placeholder in the two
        /// free-text fields, stamps the creation date and user, runs the key check on serie,
        /// company, branch and document type, makes sure at least one folio range exists, and saves
        /// through the DAO.
        /// </summary>
        public SerieFolioComprobanteCompra Save(SerieFolioComprobanteCompra entity)
        {
            var c = ContextRegistry.GetContext();
           
            var serviciosUsuario = (IServiciosUsuario)c.GetObject("ServiciosUsuario");
            // InformacionGenerica is created here when missing, because the date and user stamps
            // below write into it.
            if (entity.InformacionGenerica == null)
            {
                entity.InformacionGenerica = new InformacionGenerica();
            }

            if (!string.IsNullOrEmpty(entity.Pagare))
            {
                // The client sends "&" as the placeholder "ampersam;". For example, "Pago
                // ampersam; intereses" is stored as "Pago & intereses".
                entity.Pagare = entity.Pagare.Replace("ampersam;", "&");
            }
            if (!string.IsNullOrEmpty(entity.Observaciones))
            {
                entity.Observaciones = entity.Observaciones.Replace("ampersam;", "&");
            }

            // DateTime.Today carries no time of day, so the creation stamp is the bare date.
            entity.InformacionGenerica.Alta = DateTime.Today;
            // The session user id is converted through its string form to an int. The user's DTO
            // becomes the record's CodigoPersona.
            entity.InformacionGenerica.CodigoPersona = serviciosUsuario.FindDTOById(int.Parse(this.sm.idUsuario.ToString()));


            // The check uses the four properties that identify a series and runs before the folio
            // history is built or anything is saved.
            ExisteEntidadPorClave(new string[] { "Serie", "Empresa.Id", "Sucursal.Id", "TipoComprobante.Id" }, new object[] { entity.Serie, entity.Empresa.Id, entity.Sucursal.Id, entity.TipoComprobante.Id });

            // A series submitted without folio history gets one default range: valid from today
            // for 20 years, folios 1 through 9999999999, consecutive counter 1.
            if (entity.HistFolios == null)
            {
                entity.HistFolios = new List<FolioCompra>();
                // The date is rebuilt from year, month and day so the time of day is dropped from
                // the validity start.
                DateTime today = new DateTime(DateTime.Now.Year,DateTime.Now.Month,DateTime.Now.Day);
                
                entity.HistFolios.Add(new FolioCompra()
                {
                    VigDesde = today,
                    VigHasta = today.AddYears(20),
                    FolioDesde = 1,
                    FolioHasta = 9999999999,
                    Consecutivo = 1,
                    SerieFolioComprobante = entity
                });

            }
            else
            {
                // Each submitted folio is pointed back at this series, so the DAO stores the
                // parent link together with the series.
                foreach (FolioCompra item in entity.HistFolios)
                {
                    item.SerieFolioComprobante = entity;
                }
            }

            return _DAO.Save(entity);
        }

        /// <summary>
        /// Unlike Save, Update does not create InformacionGenerica, so the entity must arrive with
        /// it already set. Only the change date and the user are restamped; the creation date is
        /// kept.
        /// </summary>
        public SerieFolioComprobanteCompra Update(SerieFolioComprobanteCompra entity)
        {
            var c = ContextRegistry.GetContext();
          
            var serviciosUsuario = (IServiciosUsuario)c.GetObject("ServiciosUsuario");

            if (!string.IsNullOrEmpty(entity.Pagare))
            {
                entity.Pagare = entity.Pagare.Replace("ampersam;", "&");
            }
            if (!string.IsNullOrEmpty(entity.Observaciones))
            {
                entity.Observaciones = entity.Observaciones.Replace("ampersam;", "&");
            }

            // Cambio records the date of this change; Alta, written by Save, is left untouched.
            entity.InformacionGenerica.Cambio = DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = serviciosUsuario.FindDTOById(int.Parse(this.sm.idUsuario.ToString()));

            return _DAO.Update(entity);
        }

        /// <summary>
        /// Loads every series for the exact company, branch and document type ids through an HQL
        /// string built from the three integers. The result is returned as loaded, without any
        /// filter expansion.
        /// </summary>
        public IList<SerieFolioComprobanteCompra> ObtenerSeriesporEmpresaSuccursalComprobante(int idEmpresa, int idSucursal, int idComprobante)
        {
         
            IList<SerieFolioComprobanteCompra> series = new List<SerieFolioComprobanteCompra>();
            var c = ContextRegistry.GetContext();
            var serviciosTipoComprobante = (IServiciosTipoComprobanteCompra)c.GetObject("ServiciosTipoComprobanteCompra");
            var serviciosSucursal = (IServiciosSucursal)c.GetObject("ServiciosSucursal");
            IList<SerieFolioComprobanteCompra> seriesTMP = _DAO.FindObjectsByQuery("from SerieFolioComprobanteCompra s where s.Empresa.Id = " + idEmpresa + " and s.Sucursal.Id = " + idSucursal + " and s.TipoComprobante.id = " + idComprobante, 1).Cast<SerieFolioComprobanteCompra>().ToList();
            return seriesTMP;
        }

        /// <summary>
        /// Returns lightweight series objects for a company, branch and document type, limited to
        /// the series listed in the user's profile. When the profile lists none, every series of
        /// that combination is returned. Objects are filled column by column from a SQL row, not
        /// loaded through NHibernate.
        /// </summary>
        public IList<SerieFolioComprobanteCompra> CargarSeriesPorPerfil(int idUsuario, int idEmpresa, int idSucursal, int idComprobante)
        {
            var c = ContextRegistry.GetContext();
            var serviciosPerfil = (IServiciosPerfil)c.GetObject("ServiciosPerfil");
            var serviciosSeries = (IServiciosSerieFolioComprobanteCompra)c.GetObject("ServiciosSerieFolioComprobanteCompra");
            var serviciosBaseDatos = (IServiciosBaseDatos)c.GetObject("ServiciosBaseDatos");
            var currTrans = NHibernateHelper.Instance.GetCurrentTransaction(this.sm.currentDataBase.ToString());
            DataTable dtSeries;
            string strCondicionBusquedaSQL = string.Empty;
            string cadenaWhere = string.Empty;

            // The condition starts by requiring that baja is null; the profile-dependent
            // conditions are appended after the "and".
            cadenaWhere = "where sf.baja is null and ";
            #region Series

            // The profile's comma-separated list of purchase series is read through the user's
            // profile. isnull turns a missing list into "", so the split below has text to work
            // on.
            string Series = ((object)serviciosBaseDatos.ExecuteScalar(  
             this.sm.cadenaConexion, "select isnull(seriesCompra,'') from tblPerfiles p with(nolock) inner join tblUsuarios u with(nolock) on u.idPerfil = p.id and u.id = " + idUsuario)).ToString();

            string serie = string.Empty;
            IList<SerieFolioComprobanteCompra> seriesReturn = new List<SerieFolioComprobanteCompra>();

            // Splitting "" yields one empty element. That is why the test that matters is whether
            // the first element is empty.
            string[] dataSeries = Series.Split(new char[] { ',' });

            if (dataSeries.Count() > 0)
            {
                // A non-empty first element means the profile restricts the series. An empty one
                // falls through to the plain company, branch and document type condition.
                if (!string.IsNullOrEmpty(dataSeries[0].ToString()))
                {
                    foreach (string itemSerie in dataSeries)
                    {
                        // Each listed serie becomes one parenthesized group followed by "or", with
                        // single quotes doubled. For profile "A,B" with ids 1, 2 and 3 this
                        // appends "(e.id = 1 and s.id = 2 and tc.id = 3 and sf.serie = 'A')or(e.id
                        // = 1 and s.id = 2 and tc.id = 3 and sf.serie = 'B')or".
                        cadenaWhere += string.Format("(e.id = " + idEmpresa + " and s.id = " + idSucursal + " and tc.id = " + idComprobante + " and sf.serie = '{0}')or", itemSerie.Replace("'", "''"));
                    }

                    // Removes the last two characters, which are the "or" left behind by the final
                    // group.
                    cadenaWhere = cadenaWhere.Substring(0, cadenaWhere.Length - 2);
                }
                else
                {
                    cadenaWhere += string.Format("e.id = {0} and s.id = {1} and tc.id = {2}", idEmpresa, idSucursal, idComprobante);
                }
            }
            else
            {
                cadenaWhere += string.Format("e.id = {0} and s.id = {1} and tc.id = {2}", idEmpresa, idSucursal, idComprobante);
            }

            // The column order is fixed and the parsing below reads by position. isnull supplies
            // defaults: tax rate 16 when no tax is linked, 0 for the flags, and empty text for the
            // two filter strings.
            strCondicionBusquedaSQL = string.Format("select sf.id, sf.serie, sf.nombre, e.id, e.clave, e.Nombre, s.id, s.clave, s.nombre, tc.id, tc.clave, tc.nombre, isnull(sf.solicitarDepartamentoDetalle,0), isnull(i.tasa,16), isnull(noPermitirCapturarRenglones,0), isnull(TiposAsignadosPorSerieCompra,''),isnull(sf.filtroTipoDoctos,'') "
                + @",isnull(sf.solicitarDatosMedicos,0) "
                + @",isnull(sf.cuentaContableObligatoria,0) " 
                + @" from tblSeriesFoliosDocumentosCompras as sf with(nolock) " 
                + " left join tblImpuestosVentasCompras i with(nolock) on i.id = sf.idImpuesto "
                + " inner join tblEmpresas as e with(nolock) on e.id= sf.idEmpresa "
                + " inner join tblSucursales as s with(nolock) on s.id = sf.idSucursal "
                + " inner join tblDocumentosCompras as tc with(nolock) on tc.id = sf.idTipoDocto ");

            strCondicionBusquedaSQL += cadenaWhere;
            strCondicionBusquedaSQL += " order by sf.serie";

            dtSeries = serviciosBaseDatos.ObtenerDataTable(currTrans, strCondicionBusquedaSQL);

            if (dtSeries.Rows.Count > 0)
            {
                foreach (DataRow item in dtSeries.Rows)
                {
                    SerieFolioComprobanteCompra serieSeleccionada = new SerieFolioComprobanteCompra();
                    // Columns 0 to 2 are the series' own id, serie and name. Columns 3 to 11 fill
                    // company, branch and document type as triples of id, clave and name.
                    serieSeleccionada.Id = int.Parse(item[0].ToString());
                    serieSeleccionada.Serie = item[1].ToString();
                    serieSeleccionada.Nombre = item[2].ToString();
                    serieSeleccionada.Empresa = new EmpresaDTO()
                    {
                        Id = int.Parse(item[3].ToString()),
                        Clave = int.Parse(item[4].ToString()),
                        Nombre = item[5].ToString()
                    };
                    serieSeleccionada.Sucursal = new SucursalDTO()
                    {
                        Id = int.Parse(item[6].ToString()),
                        Clave = int.Parse(item[7].ToString()),
                        Nombre = item[8].ToString()
                    };
                    serieSeleccionada.TipoComprobante = new TipoComprobanteCompra()
                    {
                        Id = int.Parse(item[9].ToString()),
                        Clave = int.Parse(item[10].ToString()),
                        Nombre = item[11].ToString()
                    };

                    // A bit column's ToString is "True" or "False", which bool.Parse accepts. The
                    // isnull above guarantees a value.
                    serieSeleccionada.SolicitarDepartamentoDetalle = bool.Parse(item[12].ToString());
                    // The tax rate comes from the linked tax record, or is 16 when the series has
                    // no tax linked.
                    serieSeleccionada.Tasa = decimal.Parse(item[13].ToString());
                    serieSeleccionada.NoPermitirCapturarRenglones = bool.Parse(item[14].ToString());
                    serieSeleccionada.TiposAsignadosPorSerieCompra = item[15].ToString();
                    serieSeleccionada.FiltroTipoDoctos = item[16].ToString();
                    // Columns 17 and 18 are read with Convert.ToBoolean directly on the cell value
                    // rather than through its text.
                    serieSeleccionada.SolicitarDatosMedicos = Convert.ToBoolean(item[17]);
                    serieSeleccionada.CuentaContableObligatoria = Convert.ToBoolean(item[18]);
                    seriesReturn.Add(serieSeleccionada);
                }
            }
            // Results are ordered by serie. The list is empty when nothing matches.
            return seriesReturn;

            #endregion
        }

        /// <summary>
        /// Loads one series by SQL, either by its id when idSerie is non-zero or by company,
        /// branch, document type and serie text. When no row matches, it returns a new, unfilled
        /// SerieFolioComprobanteCompra instead of null.
        /// </summary>
        public SerieFolioComprobanteCompra CargarSeriesPorSQL(int idEmpresa, int idSucursal, int idComprobante, string serie, int idSerie = 0)
{
            var c = ContextRegistry.GetContext();
            var serviciosPerfil = (IServiciosPerfil)c.GetObject("ServiciosPerfil");
            var serviciosSeries = (IServiciosSerieFolioComprobanteCompra)c.GetObject("ServiciosSerieFolioComprobanteCompra");
            var serviciosBaseDatos = (IServiciosBaseDatos)c.GetObject("ServiciosBaseDatos");
            var currTrans = NHibernateHelper.Instance.GetCurrentTransaction(this.sm.currentDataBase.ToString());
            DataTable dtSeries;
            string strCondicionBusquedaSQL = string.Empty;
            string cadenaWhere = string.Empty;

            cadenaWhere = "where ";

            #region Series

            string Series = string.Empty;

            if (idSerie == 0)
            {
                // A null serie is treated as empty text, and isnull on the column lets an empty
                // request match series stored with a NULL serie. For example, serie null produces
                // "isnull(sf.serie,'') = ''".
                cadenaWhere += string.Format("e.id = {0} and s.id = {1} and tc.id = {2} and isnull(sf.serie,'') = '{3}'", idEmpresa, idSucursal, idComprobante, (serie ?? string.Empty).Replace("'", "''"));
            }
            else
            {
                // With an id, the company, branch, document type and serie arguments are ignored.
                cadenaWhere += string.Format("sf.id = {0}", idSerie);
            }

            // Compared with CargarSeriesPorSeries, this adds ultimoFolio, razonarComprobantes and
            // razonesComprobantes at positions 17 to 19. These three are selected without isnull,
            // so the parsing below expects them to be present in the row.
            strCondicionBusquedaSQL = string.Format("select sf.id, sf.serie, sf.nombre, e.id, e.clave, e.Nombre, s.id, s.clave, s.nombre, tc.id, tc.clave, tc.nombre, isnull(sf.solicitarDepartamentoDetalle,0), "
                + @" isnull(i.tasa,16), isnull(noPermitirCapturarRenglones,0), isnull(TiposAsignadosPorSerieCompra,''),isnull(sf.filtroTipoDoctos,''),sf.ultimoFolio, "
                + @" razonarComprobantes,sf.razonesComprobantes "
                + @" from tblSeriesFoliosDocumentosCompras as sf with(nolock) "
                + " left join tblImpuestosVentasCompras i with(nolock) on i.id = sf.idImpuesto "
                + " inner join tblEmpresas as e with(nolock) on e.id= sf.idEmpresa "
                + " inner join tblSucursales as s with(nolock) on s.id = sf.idSucursal "
                + " inner join tblDocumentosCompras as tc with(nolock) on tc.id = sf.idTipoDocto ");

            strCondicionBusquedaSQL += cadenaWhere;
            strCondicionBusquedaSQL += " order by sf.serie";

            dtSeries = serviciosBaseDatos.ObtenerDataTable(currTrans, strCondicionBusquedaSQL);
            // A single object is created before the loop. If several rows match, each overwrites
            // it, and the last row in serie order wins.
            SerieFolioComprobanteCompra serieSeleccionada = new SerieFolioComprobanteCompra();

            if (dtSeries.Rows.Count > 0)
            {
                foreach (DataRow item in dtSeries.Rows)
                {
                    serieSeleccionada.Id = int.Parse(item[0].ToString());
                    serieSeleccionada.Serie = item[1].ToString();
                    serieSeleccionada.Nombre = item[2].ToString();
                    serieSeleccionada.Empresa = new EmpresaDTO()
                    {
                        Id = int.Parse(item[3].ToString()),
                        Clave = int.Parse(item[4].ToString()),
                        Nombre = item[5].ToString()
                    };
                    serieSeleccionada.Sucursal = new SucursalDTO()
                    {
                        Id = int.Parse(item[6].ToString()),
                        Clave = int.Parse(item[7].ToString()),
                        Nombre = item[8].ToString()
                    };
                    serieSeleccionada.TipoComprobante = new TipoComprobanteCompra()
                    {
                        Id = int.Parse(item[9].ToString()),
                        Clave = int.Parse(item[10].ToString()),
                        Nombre = item[11].ToString()
                    };

                    serieSeleccionada.SolicitarDepartamentoDetalle = bool.Parse(item[12].ToString());
                    serieSeleccionada.Tasa = decimal.Parse(item[13].ToString());
                    serieSeleccionada.NoPermitirCapturarRenglones = bool.Parse(item[14].ToString());
                    serieSeleccionada.TiposAsignadosPorSerieCompra = item[15].ToString();
                    serieSeleccionada.FiltroTipoDoctos = item[16].ToString();
                    // The stored last folio is what the twelve-argument ObtenerUltimoFolio
                    // inspects to decide how to compute its result.
                    serieSeleccionada.UltimoFolio = long.Parse(item[17].ToString());
                    serieSeleccionada.RazonarComprobantes = bool.Parse(item[18].ToString());
                    serieSeleccionada.RazonesComprobantes = item[19].ToString();
                }
            }
            return serieSeleccionada;

            #endregion
        }

        /// <summary>
        /// Returns the company's series whose filters admit the requested document type or branch.
        /// A series with no branch filter is tested against its document type filter; a series with
        /// a branch filter is tested only against that filter.
        /// </summary>
        public IList<SerieFolioComprobanteCompra> ObtenerSeriesDesdeFiltroComprobante(int iempresa, int isucursal, int iComprobante)
        {
            IList<SerieFolioComprobanteCompra> series = new List<SerieFolioComprobanteCompra>();
            var c = ContextRegistry.GetContext();
            var serviciosTipoComprobante = (IServiciosTipoComprobanteCompra)c.GetObject("ServiciosTipoComprobanteCompra");
            var serviciosSucursal = (IServiciosSucursal)c.GetObject("ServiciosSucursal");
            // All series of the company are loaded. The branch and document type arguments are
            // applied only through the filter strings below.
            IList<SerieFolioComprobanteCompra> seriesTMP = _DAO.FindObjectsByQuery("from SerieFolioComprobanteCompra s where s.Empresa.Id=" + iempresa, 1).Cast<SerieFolioComprobanteCompra>().ToList();
            foreach (SerieFolioComprobanteCompra item in seriesTMP)
            {
                if (item.Impuesto != null)
                {
                    // Tasa is copied from the linked tax so callers can read the rate without
                    // navigating to Impuesto.
                    item.Tasa = item.Impuesto.Tasa;
                }

                string[] arrFiltrosSucursales = new string[] { };
                string[] arrFiltrosDoctos = new string[] { };

                // The comparison is with exactly "". A null branch filter takes the else path,
                // where it expands to nothing and the series is left out.
                if (item.FiltroSucursales == "")
                {
                    // The document type is loaded again for each series; its Clave is what the
                    // filter entries are compared against.
                    var claveDocto = serviciosTipoComprobante.FindById(iComprobante).Clave;
                    arrFiltrosSucursales = this.DesglosarSeriesDesdeFiltros(item.FiltroTipoDoctos);
                    // Matching is by text, so a Clave of 5 matches the entry "5" but not "05".
                    arrFiltrosDoctos = arrFiltrosSucursales.ToList().Where(f => f.Equals(claveDocto.ToString())).ToArray();
                }
                else
                {
                    var claveSucursal = serviciosSucursal.FindById(isucursal).Clave;
                    arrFiltrosSucursales = this.DesglosarSeriesDesdeFiltros(item.FiltroSucursales);
                    // The branch's Clave is compared with the expanded branch filter in the same
                    // text form.
                    arrFiltrosDoctos = arrFiltrosSucursales.ToList().Where(f => f.Equals(claveSucursal.ToString())).ToArray();
                }

                // A series is kept when at least one filter entry matched.
                if (arrFiltrosDoctos.Length > 0)
                {
                    series.Add(item);
                }
            }
            return series;
        }

        /// <summary>
        /// Deletes a series only when no purchase uses it. ExisteSerieEnCompra is asked first and,
        /// if it answers true, the record is not removed.
        /// </summary>
        public void Delete(SerieFolioComprobanteCompra entity)
        {
            var c = ContextRegistry.GetContext();
            var serviciosCompra = (IServiciosCompra)c.GetObject("ServiciosCompra");
      

            try
            {
                if (serviciosCompra.ExisteSerieEnCompra(entity))
                {
                    throw new VelleLioException("No se puede eliminar el registro seleccionado, ya que está relacionado a otros catálogos.", 0);
                }

                _DAO.MakeTransient(entity);
            }
            catch (VelleLioException ex)
            {
                // The exception is recognized by its message text, so that exact text must stay in
                // step with the one thrown above. In that case the same message is raised again
                // with code 0.
                if (ex.Message == "No se puede eliminar el registro seleccionado, ya que está relacionado a otros catálogos.")
                {
                    throw new VelleLioException("No se puede eliminar el registro seleccionado, ya que está relacionado a otros catálogos.", 0);
                }
            }
        }

        /// <summary>
        /// Drops folios whose start date was left at the default DateTime value and links the
        /// remaining ones to the series. HistFolios must not be null; an empty list is left as it
        /// is.
        /// </summary>
        public void AsignarSerieAFoliosAndCSDs(SerieFolioComprobanteCompra sfd, bool upDate=false)
        {
            //Que no tenga formatos invalidos en fecha
            IList<Core.FolioCompra> nvaLista = new List<Core.FolioCompra>();
            if (sfd.HistFolios.Count > 0)
            {
                foreach (var item in sfd.HistFolios)
                {
                    var f = item.VigDesde;
                    // An unset VigDesde equals DateTime.MinValue, which is the value this
                    // formatted text is compared against.
                    if (item.VigDesde.ToString("dd/MM/yyyy") != "01/01/0001")
                    {
                        item.SerieFolioComprobante = sfd;
                        nvaLista.Add(item);
                    }
                }
                // The filtered list replaces the original, so dropped folios are no longer
                // attached to the series.
                sfd.HistFolios = nvaLista;
            }
        }

        /// <summary>
        /// Reads only the id and password of one CSD through an HQL projection. Each row comes back
        /// as an object array holding id then password, and a CSD with the given id is expected to
        /// exist.
        /// </summary>
        public CSD ObtenerContrasenaCSDById(int id)
        {
            CSD c = new CSD();
            string consultaQuery = string.Format("select s.Id,s.Contrasena from CSD s where s.Id={0}", id.ToString());
            IList result = _DAO.FindObjectsByQuery(consultaQuery, 1);
            Object[] res = (Object[])result[0];
            c.Id = (int)res[0];
            c.Contrasena = (string)res[1];
            return c;
        }

        /// <summary>
        /// Delegates to the DAO; what it returns for an unknown id is decided there.
        /// </summary>
        public SerieFolioComprobanteCompra FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<SerieFolioComprobanteCompra> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Lists the report formats available for printing: every file in the configured invoice
        /// folder, SystemUrl plus RutaFacturas, whose name contains ".rpx". The last four
        /// characters are removed, so "Compra.rpx" is returned as "Compra".
        /// </summary>
        public IList<string> ObtenerFormatoImpresion()
        {
            PathSettings pathSettings = (PathSettings)ConfigurationManager.GetSection("pathSettings");
            string rutaFacturas = pathSettings.SystemUrl + pathSettings.RutaFacturas;
            DirectoryInfo root = new DirectoryInfo(rutaFacturas);
            IList<string> formatos = new List<string>();
            foreach (FileInfo file in root.GetFiles())
            {
                if (file.Name.IndexOf(".rpx") != -1)
                {
                    formatos.Add(file.Name.Substring(0, file.Name.Length - 4));
                }
            }
            return formatos;
        }

        /// <summary>
        /// Chooses one series for a company and document type. A series is preferred when it
        /// matches both the branch and the document type to emit. Failing that, a unique branch
        /// match is used, then a unique document type match, then a single general series with
        /// neither branch nor document type. Otherwise an empty entity is returned.
        /// </summary>
        public SerieFolioComprobanteCompra ObtenerPorEmpresaTipoComprobante(int idEmpresa, int idSucursal, int idTipoComprobante, int idTipoComprobanteEmitir, bool porClave = false)
        {
            if (idEmpresa.Equals(0) || idTipoComprobante.Equals(0))
            {
                // The company is checked first, so when both ids are 0 the message names the
                // company.
                string mensaje = idEmpresa.Equals(0) ? "La Empresa no existe." : idTipoComprobante.Equals(0) ? "El Tipo de Comprobante no existe." : "";
                throw new VelleLioException(mensaje, 0);
            }

            IList<SerieFolioComprobanteCompra> busqueda;
            // With porClave, the DAO's single-record lookup replaces the property search, and the
            // comparisons below use Clave instead of Id. The two id parameters are then expected
            // to carry claves.
            if (porClave)
            {
                busqueda = new List<SerieFolioComprobanteCompra>();
                SerieFolioComprobanteCompra serieEntity = _DAO.ObtenerPorEmpresaTipoComprobante(idEmpresa, idTipoComprobante);
                if (serieEntity != null) busqueda.Add(serieEntity);
            }
            else busqueda = _DAO.FindAllByProperties(new string[] { "Empresa.Id", "TipoComprobante.Id" }, new object[] { idEmpresa, idTipoComprobante });

            IList<SerieFolioComprobanteCompra> result = new List<SerieFolioComprobanteCompra>();
            IList<SerieFolioComprobanteCompra> seriesSucursal = new List<SerieFolioComprobanteCompra>();
            IList<SerieFolioComprobanteCompra> seriesComprobante = new List<SerieFolioComprobanteCompra>();
            int r = 0;
            int s = 0;
            foreach (SerieFolioComprobanteCompra S in busqueda)
            {
                // r and s hold the series' branch and document type identifiers, Clave or Id
                // depending on porClave, or 0 when the reference is null.
                r = S.Sucursal == null ? 0 : (porClave ? S.Sucursal.Clave : S.Sucursal.Id);
                s = S.TipoComprobante == null ? 0 : (porClave ? S.TipoComprobante.Clave : S.TipoComprobante.Id);
                // The query uses idTipoComprobante, while the buckets compare against
                // idTipoComprobanteEmitir. A series can land in result, seriesSucursal and
                // seriesComprobante at the same time.
                if (S.Sucursal != null && r.Equals(idSucursal))
                {
                    if (S.TipoComprobante != null && s.Equals(idTipoComprobanteEmitir))
                    {
                        result.Add(S);
                    }

                    seriesSucursal.Add(S);
                }
                if (S.TipoComprobante != null && s.Equals(idTipoComprobanteEmitir))
                {
                    seriesComprobante.Add(S);
                }
            }

            SerieFolioComprobanteCompra retVal = new SerieFolioComprobanteCompra();
            // "Count > 0 && Count <= 1" means exactly one. Example with branch 2 and emit type 5:
            // series A (2, 5) and B (2, 7) give result [A], seriesSucursal [A, B] and
            // seriesComprobante [A], so A is chosen. Two series with (2, 5) give two entries in
            // every bucket, so the general series is used.
            if (result.Count > 0 && result.Count <= 1) retVal = result[0];
            else if (seriesSucursal.Count > 0 && seriesSucursal.Count <= 1) retVal = seriesSucursal[0];
            else if (seriesComprobante.Count > 0 && seriesComprobante.Count <= 1) retVal = seriesComprobante[0];
            else
            {
                List<SerieFolioComprobanteCompra> generales = busqueda.Where(f => f.Sucursal == null && f.TipoComprobante == null).ToList();
                // More than one general series is treated as inconsistent configuration and stops
                // the lookup.
                if (generales.Count > 1) throw new VelleLioException("Ha ocurrido un error consultando la información de Folios para la Empresa y Tipo de Comprobante", 0);
                if (generales.Count > 0) retVal = generales[0];
            }
            // Never null: with no match at all, the caller receives the new, empty entity created
            // above.
            return retVal;
        }

        /// <summary>
        /// Builds a series entity from submitted form values without saving it. An existing record
        /// is loaded by id and overwritten; otherwise a new entity is filled. It returns null when
        /// the existing series' schema is being changed and the DAO reports the old schema as
        /// already used, so callers must treat null as a refused change.
        /// </summary>
        public SerieFolioComprobanteCompra ObtenerSerieFolioComprobante(int iId, int iClave, EmpresaDTO oEmpresa, SucursalDTO oSucursal, TipoComprobanteCompra oTipoComprobante, string strSerie, string strDescripcion, Esquema oEsquema, string strFiltroSucursales, string strFiltroTipoComprobantes, Array arrayHistFolios, string strFormatoImpresion, long iUltimoFolio, InformacionGenerica oInformacionGenerica, bool retenerIVA, bool retenerISR, bool bCartaPorte, bool imprimirPagare , string pagare , bool imprimirObservaciones , string  observaciones , bool otrosCargos,bool razonarComprobantes,string razonProveedor,string  razonesComprobantes,int idImpuesto,string nombreLogotipo,string nombreLogotipoTiquetera,string nombreCedula,string lema,c_RegimenFiscal regimen,int iNumeroRegistrosPagina, string SegundoFormatoImpresion, string FormatoAvisoPago,string CuerpoCorreo, string objGenerarPoliza = "", string objGenerarPoliza2 = "")
        {
            bool esquemaUtilizada = false;
            SerieFolioComprobanteCompra sfd = FindById(iId);
            if (sfd == null)
            {
                sfd = new SerieFolioComprobanteCompra();
            }
            else
            {
                // For an existing record, both sfd.Esquema and oEsquema must be set. The usage
                // check runs only when the schema actually changes.
                if (!(sfd.Esquema.Id == oEsquema.Id))
                {
                    esquemaUtilizada = _DAO.EsquemaSerieUtilizada(sfd);
                }
            }
            if (esquemaUtilizada)
            {
                sfd = null;
                return null;
            }
            else
            {
                // The id is assigned even for a new entity, so iId is carried through as given.
                sfd.Id = iId;
                sfd.Clave = iClave;
                sfd.Empresa = oEmpresa;
                sfd.Sucursal = oSucursal;
                sfd.TipoComprobante = oTipoComprobante;
                // An empty serie is stored as null rather than as empty text.
                if (!string.IsNullOrEmpty(strSerie))
                {
                    sfd.Serie = strSerie;    
                }
                else{sfd.Serie=null;}

                sfd.Nombre = strDescripcion;
                sfd.Esquema = oEsquema;
                sfd.NumeroRegistrosPagina = iNumeroRegistrosPagina;
                sfd.FiltroSucursales = strFiltroSucursales;
                sfd.FiltroTipoDoctos = strFiltroTipoComprobantes;
                sfd.RetenerISR = retenerISR;
                sfd.RetenerIVA = retenerIVA;
                sfd.CartaPorte = bCartaPorte;
                sfd.RazonarComprobantes = razonarComprobantes;
                sfd.RazonProveedor = razonProveedor;
                sfd.RazonesComprobantes = razonesComprobantes;
                // The tax is referenced by id only; no tax record is loaded here.
                sfd.Impuesto = new ImpuestoVentaCompra { Id = idImpuesto };
                sfd.NombreLogotipo = nombreLogotipo;
                sfd.NombreLogotipoTiquetera = nombreLogotipoTiquetera;
                sfd.NombreCedula = nombreCedula;
                sfd.Lema = lema;
                sfd.RegimenSAT = regimen;
                // The list must exist before ObtenerHistFoliosPorArray, which updates folios in
                // it, appends new ones and removes those not submitted.
                if (sfd.HistFolios == null)
                {
                    sfd.HistFolios = new List<Core.FolioCompra>();

                }
                ObtenerHistFoliosPorArray(arrayHistFolios, sfd);
                sfd.FormatoImpresion = strFormatoImpresion;

                if (!string.IsNullOrEmpty(CuerpoCorreo))
                {
                    // The client encodes special characters as placeholders, decoded in this
                    // order. For example, "Total_mayor_0 _amp_ pagado" becomes "Total>0 & pagado".
                    CuerpoCorreo = CuerpoCorreo.Replace("_amp_", "&")
                                              .Replace("_mas_", "+")
                                               .Replace("_menor_", "<")
                                              .Replace("_mayor_", ">");

                    // A body made only of "." means "no body" and is stored as empty text.
                    if (CuerpoCorreo==".") {
                        CuerpoCorreo = "";
                    }
                }
                

                sfd.CuerpoCorreo = CuerpoCorreo;
                sfd.SegundoFormatoImpresion=SegundoFormatoImpresion;
                sfd.FormatoAvisoPago = FormatoAvisoPago;
                sfd.ImprimirPagare = imprimirPagare;
                sfd.Pagare = pagare;
                sfd.ImprimirObservaciones = imprimirObservaciones;
                sfd.Observaciones = observaciones;
                sfd.OtrosCargos = otrosCargos;

                sfd.UltimoFolio = iUltimoFolio;
                sfd.InformacionGenerica = oInformacionGenerica;

                // The policy settings arrive as Base64-encoded JSON. When present, they are copied
                // into the existing catalog, or a new one is created; when absent, the link to the
                // catalog is cleared.
                if (!string.IsNullOrEmpty(objGenerarPoliza)) {

                    if (sfd.GenerarPolizaCatalogo == null) {
                        sfd.GenerarPolizaCatalogo = new GenerarPolizaCatalogo();
                    }

                    // Reusing the attached catalog keeps its identity, so only its field values
                    // change.
                    this.AsignarGenerarPolizaCatalogo(sfd.GenerarPolizaCatalogo, objGenerarPoliza);
                }else
                    sfd.GenerarPolizaCatalogo = null;
                
                if (!string.IsNullOrEmpty(objGenerarPoliza2))
                {
                    if (sfd.GenerarPolizaCatalogo2 == null)
                    {
                        sfd.GenerarPolizaCatalogo2 = new GenerarPolizaCatalogo();
                    }
                    this.AsignarGenerarPolizaCatalogo(sfd.GenerarPolizaCatalogo2, objGenerarPoliza2);
                }
                else
                    sfd.GenerarPolizaCatalogo2 = null;

                return sfd;

            }
        }

        /// <summary>
        /// Decodes the Base64 JSON into a GenerarPolizaCatalogo and copies its ten settings onto
        /// the target catalog. The target keeps its own Id; the decoded object's Id is zeroed and
        /// the object itself is not kept.
        /// </summary>
        private void AsignarGenerarPolizaCatalogo(GenerarPolizaCatalogo catalogo, string objGenerarPoliza)
        {
            
            var gpcat = (SuperADMINISTRADOR.Core.GenerarPolizaCatalogo)VelleLio.Base.View.JsonManager.ConvertJsonToObject(typeof(GenerarPolizaCatalogo), EncryptionHelper.Base64Decode(objGenerarPoliza));

            gpcat.Id = 0;

            catalogo.Empresa = gpcat.Empresa;
            catalogo.Sucursal = gpcat.Sucursal;
            catalogo.PolizaGenerar = gpcat.PolizaGenerar;
            catalogo.TipoPoliza = gpcat.TipoPoliza;
            catalogo.ConceptoGeneral = gpcat.ConceptoGeneral;
            catalogo.ConceptoRenglon = gpcat.ConceptoRenglon;
            catalogo.PolizaDelDia = gpcat.PolizaDelDia;
            catalogo.PolizaDelEjercicio = gpcat.PolizaDelEjercicio;
            catalogo.Opcional = gpcat.Opcional;
            catalogo.Generar = gpcat.Generar;
        }

        /// <summary>
        /// Merges the submitted folio rows into serie.HistFolios. Each row is positional: 0 start
        /// date, 1 end date, 2 approval number, 3 approval year, 4 first folio, 5 last folio, 6
        /// folio id, 7 consecutive. Rows with a positive id update that folio in place; id 0 adds a
        /// new folio. Afterwards, folios whose Actualizado is still false are removed, so folios
        /// missing from the rows are dropped.
        /// </summary>
        private void ObtenerHistFoliosPorArray(Array folios, SerieFolioComprobanteCompra serie)
        {
            var c = ContextRegistry.GetContext();
            var serviciosEsquemasCFD = c.GetObject("ServiciosEsquemaCFD") as IServiciosEsquemaCFD;
            foreach (Array rowFolios in folios)
            {
                FolioCompra folioCompra = new FolioCompra();
                int? anoAprob = null;
                long? noAprob = null;
                // A row with a positive id must refer to a folio already present in
                // serie.HistFolios.
                int id = System.Convert.ToInt32(rowFolios.GetValue(6).ToString());
                if (id > 0)
                {
                    folioCompra = serie.HistFolios.Where(f => f.Id == id).ToList()[0];
                    if (folioCompra == null)
                    {
                        folioCompra = new Core.FolioCompra();
                    }
                }
                // Empty approval number or year text leaves the nullable value null.
                if (rowFolios.GetValue(2).ToString() != "")
                {
                    noAprob = long.Parse(rowFolios.GetValue(2).ToString());
                }
                if (rowFolios.GetValue(3).ToString() != "")
                {
                    anoAprob = int.Parse(rowFolios.GetValue(3).ToString());
                }

                // serie.Esquema must be set by the caller before this runs. The schema is reloaded
                // for every row.
                EsquemaCFD Esquemasfd = serviciosEsquemasCFD.FindById(serie.Esquema.Id);

                folioCompra.VigDesde = System.Convert.ToDateTime(rowFolios.GetValue(0));
                // Unless the schema clave is 90 or 50, the submitted end date is replaced with
                // December 31 five years after the current year. With clave 90 or 50, the end date
                // from column 1 is used.
                if (Esquemasfd.Clave != 90 && Esquemasfd.Clave != 50)
                {
                    folioCompra.VigHasta = new DateTime(DateTime.Today.Year + 5, 12, 31);
                }
                else
                {
                    folioCompra.VigHasta = System.Convert.ToDateTime(rowFolios.GetValue(1));

                }
                folioCompra.NoAprob = noAprob;
                folioCompra.AnoAprob = anoAprob;
                // An empty first or last folio is stored as 0.
                if (rowFolios.GetValue(4).ToString() != "")
                {
                    folioCompra.FolioDesde = long.Parse(rowFolios.GetValue(4).ToString());
                }
                else
                {
                    folioCompra.FolioDesde = 0;
                }

                if (rowFolios.GetValue(5).ToString() != "")
                {
                    folioCompra.FolioHasta = long.Parse(rowFolios.GetValue(5).ToString());
                }
                else
                {
                    folioCompra.FolioHasta = 0;
                }

                folioCompra.Consecutivo = int.Parse(rowFolios.GetValue(7).ToString());
                // Marking the folio as touched is what protects it from the removal pass after the
                // loop.
                folioCompra.Actualizado = true;
                folioCompra.SerieFolioComprobante = serie;
                // Existing folios are already in the list, so only new rows are appended.
                if (id == 0)
                {
                    serie.HistFolios.Add(folioCompra);
                }
            }
            List<FolioCompra> foliosEliminar = serie.HistFolios.Where(f => !f.Actualizado).ToList();
            foreach (var folio in foliosEliminar)
            {
                serie.HistFolios.Remove(folio);
            }
        }

        /// <summary>
        /// Resolves the series for a company, branch, document type and serie text, or returns
        /// null. An exact branch and document type match among the company's series with that serie
        /// wins. Otherwise the method checks whether any of those series uses the branch and
        /// whether any uses the document type, and falls back to filter strings accordingly. When
        /// both are used but never together, the result stays null.
        /// </summary>
        public SerieFolioComprobanteCompra ObtenerSerieFolioComprobante(int iEmpresa, int iSucursal, int iComprobante, string strSerie)
        
        
        {
            var c = ContextRegistry.GetContext();
            var serviciosBaseDatos = (IServiciosBaseDatos)c.GetObject("ServiciosBaseDatos");
            var currTrans = NHibernateHelper.Instance.GetCurrentTransaction(this.sm.currentDataBase.ToString());
            SerieFolioComprobanteCompra serie = null;

            // Any id equal to 0 skips the search and yields null.
            if (!iEmpresa.Equals(0) && !iSucursal.Equals(0) && !iComprobante.Equals(0))
            {
                IList<SerieFolioComprobanteCompra> series = new List<SerieFolioComprobanteCompra>();
                series = _DAO.FindAllByProperties(new string[] { "Empresa.Id", "Serie" }, new object[] { iEmpresa, strSerie });
                // Every loaded series must have Sucursal and TipoComprobante set, because they are
                // dereferenced here and below.
                serie = series.Where(d => d.Sucursal.Id.Equals(iSucursal) && d.TipoComprobante.Id.Equals(iComprobante)).FirstOrDefault();

                if (serie == null)
                {
                    int[] sucursales = series.Select(d => d.Sucursal.Id).ToArray();
                    bool sucursalEncontrada = false;
                    foreach (int x in sucursales)
                    {
                        if (x.Equals(iSucursal))
                            sucursalEncontrada = true;
                    }

                    // Buscando comprobantes en la Serie :
                    int[] comporbantes = series.Select(d => d.TipoComprobante.Id).ToArray();
                    bool comprobanteEncontrado = false;
                    foreach (int x in comporbantes)
                    {
                        if (x.Equals(iComprobante))
                            comprobanteEncontrado = true;
                    }
                    // Neither the branch nor the document type appears directly, so a series
                    // qualifies only when its branch filter contains the branch's Clave and its
                    // document type filter contains the document type's Clave.
                    if (!sucursalEncontrada && !comprobanteEncontrado)
                    {
                        string[] arrFiltrosSucursales = new string[] { };
                        string[] arrFiltrosComprobantes = new string[] { };
                        string[] newArrFiltrosComprobanteTMP = new string[] { };
                        string[] newArrFiltrosComprobante = new string[] { };

                        // The projection returns an array whose first element is the Clave; it is
                        // compared as text against the filter entries.
                        var claveSucursal = _sucursalDAO.FindByExpressionsProjections(new string[] { "Id" }, new object[] { iSucursal }, new string[] { "Clave" });
                        string clajveSucursal = claveSucursal.GetValue(0).ToString();
                        var claveComprobante = _comprobanteCompraDAO.FindByExpressionsProjections(new string[] { "Id" }, new object[] { iComprobante }, new string[] { "Clave" });
                        string clajveComprobante = claveComprobante.GetValue(0).ToString();
                        IList<SerieFolioComprobanteCompra> seriesTMP = new List<SerieFolioComprobanteCompra>();
                        foreach (SerieFolioComprobanteCompra serCom in series)
                        {
                            arrFiltrosSucursales = DesglosarSeriesDesdeFiltros(serCom.FiltroSucursales);
                            arrFiltrosComprobantes = DesglosarSeriesDesdeFiltros(serCom.FiltroTipoDoctos);

                            // Despite its name, newArrFiltrosComprobanteTMP holds the branch
                            // filter matches.
                            newArrFiltrosComprobanteTMP = arrFiltrosSucursales.ToList().Where(f => f.Equals(clajveSucursal)).ToArray();
                            newArrFiltrosComprobante = arrFiltrosComprobantes.ToList().Where(f => f.Equals(clajveComprobante)).ToArray();

                            if (newArrFiltrosComprobanteTMP.Length > 0 && newArrFiltrosComprobante.Length > 0)
                            {
                                seriesTMP.Add(serCom);
                            }
                        }
                        if (seriesTMP.Count > 0)
                        {
                            // The first qualifying series in DAO order is chosen.
                            serie = seriesTMP[0];
                        }
                    }
                    else
                    {
                        // Only the document type is used directly, so the series with that
                        // document type are tested against their branch filters.
                        if (!sucursalEncontrada)
                        {
                            IList<SerieFolioComprobanteCompra> seriesTMP = new List<SerieFolioComprobanteCompra>();
                            List<SerieFolioComprobanteCompra> seriesComprobante = series.Where(d => d.TipoComprobante.Id.Equals(iComprobante)).ToList();
                            foreach (SerieFolioComprobanteCompra serCom in seriesComprobante)
                            {
                                string[] arrFiltrosSucursales = DesglosarSeriesDesdeFiltros(serCom.FiltroSucursales);
                                // The branch Clave projection is repeated for each series and
                                // gives the same value each time.
                                var claveSucursal = _sucursalDAO.FindByExpressionsProjections(new string[] { "Id" }, new object[] { iSucursal }, new string[] { "Clave" });
                                string clajveSucursal = claveSucursal.GetValue(0).ToString();
                                string[] newArrFiltrosSucursales = arrFiltrosSucursales.ToList().Where(f => f.Equals(clajveSucursal)).ToArray();
                                if (newArrFiltrosSucursales.Length > 0)
                                {
                                    seriesTMP.Add(serCom);
                                }
                            }
                            if (seriesTMP.Count > 0)
                            {
                                serie = seriesTMP[0];
                            }
                        }
                        else if (!comprobanteEncontrado)
                        {
                            IList<SerieFolioComprobanteCompra> seriesTMP = new List<SerieFolioComprobanteCompra>();
                            List<SerieFolioComprobanteCompra> seriesSucursal = series.Where(d => d.Sucursal.Id.Equals(iSucursal)).ToList();
                            TipoComprobanteCompra tipoDoctoFiltro = null;
                            foreach (SerieFolioComprobanteCompra serCom in seriesSucursal)
                            {
                                string[] arrFiltrosComprobantes = DesglosarSeriesDesdeFiltros(serCom.FiltroTipoDoctos);
                                var claveComprobante = _comprobanteCompraDAO.FindByExpressionsProjections(new string[] { "Id" }, new object[] { iComprobante }, new string[] { "Clave", "Efecto", "Imprimir" });
                                string clajveComprobante = claveComprobante.GetValue(0).ToString();
                                // The full document type is loaded so it can be attached to the
                                // chosen series as TipoDoctoFiltro, which tells callers which type
                                // admitted the series.
                                tipoDoctoFiltro = _comprobanteCompraDAO.FindByProperties(new string[] { "Id" }, new object[] { iComprobante });
                                string[] newArrFiltrosComprobante = arrFiltrosComprobantes.ToList().Where(f => f.Equals(clajveComprobante)).ToArray();
                                if (newArrFiltrosComprobante.Length > 0)
                                {
                                    seriesTMP.Add(serCom);
                                }
                            }
                            if (seriesTMP.Count > 0)
                            {
                                serie = seriesTMP[0];
                                serie.TipoDoctoFiltro = tipoDoctoFiltro;
                            }
                        }

                    }
                }
            }
            else
            {
                serie = null;
            }
            return serie;
        }

        /// <summary>
        /// Returns the union of the series found for each document type clave in documentos. Each
        /// entry must parse as an int. Enumerable.Union drops items that the element type's
        /// equality considers equal.
        /// </summary>
        private IList<SerieFolioComprobanteCompra> ObtenerSeriesPorFiltroDocumento(string[] documentos)
         {
            IList<SerieFolioComprobanteCompra> series = new List<SerieFolioComprobanteCompra>();

            for (int i = 0; i < documentos.Length; i++)
            {
                series = ((IEnumerable<SerieFolioComprobanteCompra>)
                    series
                    .Union(_DAO.FindAllByProperties(new string[] { "TipoDocto.Clave" }, new object[] { int.Parse(documentos[i]) })))
                .ToList();
            }
            return series;
        }

        /// <summary>
        /// Expands a filter string of claves into distinct text entries. For example, "1, 3-5,7"
        /// gives "1","3","4","5","7". A range is expanded only when its start is less than its end,
        /// so "5-3" and "4-4" add nothing. A part with two or more dashes is kept as trimmed text.
        /// Null or empty input gives an empty array.
        /// </summary>
        private string[] DesglosarSeriesDesdeFiltros(string filtro)
        {
            IList<string> desglose = new List<string>();
            if (!string.IsNullOrEmpty(filtro))
            {
                foreach (string i in filtro.Split(new char[] { ',' }))
                {
                    string[] desde_hasta = i.Split(new char[] { '-' });
                    if (desde_hasta.Length > 1 && desde_hasta.Length <= 2)
                    {
                        // Both ends of a range must parse as integers, otherwise int.Parse throws.
                        // Single entries are never parsed and are kept as text.
                        if (int.Parse(desde_hasta[0].Trim()) < int.Parse(desde_hasta[1].Trim()))
                        {
                            for (int p = int.Parse(desde_hasta[0].Trim()); p <= int.Parse(desde_hasta[1].Trim()); p++)
                            { if (desglose.IndexOf(p.ToString().Trim()) == -1) desglose.Add(p.ToString().Trim()); }
                        }
                    }
                    else { if (desglose.IndexOf(i.Trim()) == -1) desglose.Add(i.Trim()); }
                }
            }
            return desglose.ToArray();
        }

        /// <summary>
        /// Returns the folio range to use. Without folioEmitir, it picks a range whose validity
        /// covers the date. With folioEmitir, it picks a range containing that number, which must
        /// also be valid at the date. Where several qualify, the earliest VigDesde wins. It never
        /// returns null: an empty history or no valid range throws.
        /// </summary>
        public FolioCompra ObtenerFolioVigente(SerieFolioComprobanteCompra entity, DateTime fecha, long folioEmitir=0)
        {
            FolioCompra retVal = null;

            if (entity.HistFolios != null)
            {
                if (folioEmitir == 0)
                {
                        List<FolioCompra> result = entity.HistFolios
                            .Where(f => f.VigDesde <= Convert.ToDateTime(fecha.ToShortDateString())
                                && f.VigHasta >= Convert.ToDateTime(fecha.ToShortDateString())).ToList();
                        if (result.Count == 1)
                        {
                            retVal = result.FirstOrDefault();
                        }
                        if (result.Count > 1)
                        {
                            // Ties are broken by the earliest start, so the oldest range that
                            // still covers the date is used first.
                            retVal = result.OrderBy(f => f.VigDesde).ToList().FirstOrDefault();
                        }

                }
                else
                {
                    List<FolioCompra> result = entity.HistFolios
                            .Where(f => f.FolioDesde <= folioEmitir && f.FolioHasta >= folioEmitir).ToList();
                    
                    if (result.Count == 1)
                    {
                        retVal = result.FirstOrDefault();
                    }
                    if (result.Count > 1)
                    {
                        retVal = result.OrderBy(f => f.VigDesde).ToList().FirstOrDefault();
                    }

                    if (retVal != null)
                    {
                        if (retVal.VigDesde <= fecha && retVal.VigHasta >= fecha)
                        { }
                        else { retVal = null; }
                    }
                    else
                    {
                        // This message is specific to a number outside every range. A range found
                        // but not valid at the date falls through to the general message below.
                        throw new VelleLioException("El Folio proporcionado no se encuentra dentro del rango de Folios válidos en la instalación de Series y Folios de Comprobantes.",0);
                    }
                }


            }
            else
            {
                retVal = null;
            }
            if (retVal == null)
            {
                throw new VelleLioException("Favor de revisar los Folios asignados a la Serie, no se encontro ninguno vigente.", 0);
            }
            return retVal;

        }

        /// <summary>
        /// Sends a notice to the single recipient configured in the SMTP settings of the session's
        /// company and branch. Nothing is sent when no settings exist. SMTP failures are ignored;
        /// any other exception propagates.
        /// </summary>
        private void EnviarCorreoAvisos(string mensaje, string asunto)
        {
            try
            {
                var c = ContextRegistry.GetContext();
               
                var serviciosConfiguracionGlobal = c.GetObject("ServiciosConfiguracionGlobal") as IServiciosConfiguracionGlobal;
                ConfiguracionSMTP smtpConfig = serviciosConfiguracionGlobal.ObtenerSMTPSettings(Convert.ToInt32(sm.idEmpresa), Convert.ToInt32(sm.idSucursal), true, 1);

                if (smtpConfig != null)
                {
                    CorreoElectronico.Enviar(smtpConfig.Correo, smtpConfig.Nombre, smtpConfig.Puerto, smtpConfig.SSL,
                        smtpConfig.Usuario, smtpConfig.Contrasena, new string[] { smtpConfig.Destinatario }, asunto, mensaje, null, "", null, false);
                }
            }
            catch (SmtpException)     //Puede ser SmtpFailedRecipientException, SmtpException
            {
            }
        }

        /// <summary>
        /// Delegates to the DAO's lookup by company, branch, document type and serie.
        /// </summary>
        public SerieFolioComprobanteCompra ObtenerSeriePorEmpresaSucursal(int empresa, int sucursal, int comprobante, string serie)
        {
            return _DAO.ObtenerSeriePorEmpresaSucursal(empresa, sucursal, comprobante, serie);
        }

        /// <summary>
        /// Convenience overload that discards the schema and retention outputs of the
        /// eight-argument version.
        /// </summary>
        public long ObtenerUltimoFolio(int empresa, int sucursal, int comprobante, string serie)
        {
            int esquema; bool RetieneISR; bool RetieneIVA; bool bCartaPorte;
            return this.ObtenerUltimoFolio(empresa, sucursal, comprobante, serie, out esquema, out RetieneISR, out RetieneIVA, out bCartaPorte);

        }

        /// <summary>
        /// Computes the last folio used by a series, so that the next folio is this value plus one.
        /// It also returns the schema clave and the ISR, IVA and Carta Porte flags. The series is
        /// resolved with ObtenerSerieFolioComprobante, and a missing series throws.
        /// </summary>
        public long ObtenerUltimoFolio(int empresa, int sucursal, int comprobante, string serie, out int esquema, out bool bRetieneISR, out bool bRetieneIVA, out bool bCartaPorte)
        {
            var c = ContextRegistry.GetContext();
            var losserviciosSerieFolios = (IServiciosSerieFolioComprobanteCompra)c.GetObject("ServiciosSerieFolioComprobanteCompra");
            var serviciosComprobanteFiscal = (IServiciosCompra)c.GetObject("ServiciosCompra");
            IServiciosConfiguracionGlobal serviciosConfiguracionGlobal = c.GetObject("ServiciosConfiguracionGlobal") as IServiciosConfiguracionGlobal;

            long retVal;
            
            int documentosGeneradosSugerirUltimoFolio = 0;
            
            SerieFolioComprobanteCompra serieBuscada = this.ObtenerSerieFolioComprobante(empresa, sucursal, comprobante, serie);
            if (serieBuscada == null) throw new VelleLioException("No existen datos de Series y Folios de Comprobantes.", 0);
            retVal = 0;
            esquema = 0;
            bRetieneISR = false;
            bRetieneIVA = false;
            bCartaPorte = false;
            bool aplicaVifiltro = false;
            // A series with no positive stored last folio takes its answer from the currently
            // valid folio range, one below its first folio. For example, FolioDesde 101 gives 100;
            // FolioDesde 0 gives 0. ObtenerFolioVigente throws when no range is valid now.
            if (!(serieBuscada.UltimoFolio > 0))
            {
                Core.FolioCompra f = losserviciosSerieFolios.ObtenerFolioVigente(serieBuscada, DateTime.Now);
                if (f.FolioDesde.Equals(0))
                    retVal = f.FolioDesde;
                else
                    retVal = f.FolioDesde - 1;

            }
            else
            {
                if (!string.IsNullOrEmpty(serieBuscada.FiltroTipoDoctos))
                {
                    // A filter that is a single integer becomes the document clave whose purchases
                    // also count. Examples: "7" gives 7. "3,4" fails TryParse, leaves 0, and sets
                    // aplicaVifiltro because it has two parts. "3-5" leaves 0 with one part, so
                    // neither applies.
                    int.TryParse(serieBuscada.FiltroTipoDoctos.ToString(), out documentosGeneradosSugerirUltimoFolio);
                    if (documentosGeneradosSugerirUltimoFolio != 0)
                    {
                        documentosGeneradosSugerirUltimoFolio = int.Parse(serieBuscada.FiltroTipoDoctos);
                    }
                    else
                    {
                        if (serieBuscada.FiltroTipoDoctos.Split(new char[] { ',' }).Count() > 1)
                        {
                            aplicaVifiltro = true;
                        }
                        
                    }

                    // From here on, the series' own document type replaces the one requested.
                    comprobante = serieBuscada.TipoComprobante.Id;
                }
                else
                {
                    comprobante = serieBuscada.TipoComprobante.Id;
                }

                // Two settings are read for the company and branch. A missing setting counts as
                // false; a present one must hold text that bool.Parse accepts.
                ConfiguracionGlobal opcionGenerales = serviciosConfiguracionGlobal.ObtenerDiversos(new string[]{ "Campo","Empresa.Id", "Sucursal.Id" }, new object[]{ "DiversosComprasSugerirUltimoFolio",empresa,sucursal});
                ConfiguracionGlobal opcionGeneralesDocumento = serviciosConfiguracionGlobal.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosComprasSugerirUltimoFolioEmitido", empresa, sucursal });
                bool sugerirUltimoFolioConfig = false;
                bool sugerirUltimoFolioDocumetnos = false;

                if (null == opcionGenerales) {
                    sugerirUltimoFolioConfig = false;
                }
                else
                {
                    sugerirUltimoFolioConfig = bool.Parse(opcionGenerales.Valor);
                }
                if (null == opcionGeneralesDocumento)
                {
                    sugerirUltimoFolioDocumetnos = false;
                }
                else
                {
                    sugerirUltimoFolioDocumetnos = bool.Parse(opcionGeneralesDocumento.Valor);
                }

                // Any document type filter on the series forces the suggest-last-folio behaviour
                // on, regardless of the stored setting.
                if (!string.IsNullOrEmpty(serieBuscada.FiltroTipoDoctos))
                {
                    sugerirUltimoFolioConfig = true;
                }

                if (!sugerirUltimoFolioConfig)
                {
                        if (!sugerirUltimoFolioDocumetnos)
                        {
                            if (!string.IsNullOrEmpty(serie))
                            {
                                // With both settings off, the Folio value comes from the inherited
                                // BuscarClaveSiguiente over Compra records of this company,
                                // branch, document type and serie. An empty serie is searched as
                                // Serie=null. The string result is parsed as a long.
                                retVal = long.Parse(BuscarClaveSiguiente(new string[] { "Compra", "Empresa.Id=" + empresa, "Sucursal.Id=" + sucursal, "TipoComprobanteCompra.Id=" + comprobante, "Serie='" + serie.Replace("'", "''") + "'" }, "Folio"));
                            }
                            else
                            {
                                retVal = long.Parse(BuscarClaveSiguiente(new string[] { "Compra", "Empresa.Id=" + empresa, "Sucursal.Id=" + sucursal, "TipoComprobanteCompra.Id=" + comprobante, "Serie=null" }, "Folio"));
                            }
                            if (documentosGeneradosSugerirUltimoFolio > 0)
                            {
                                long retVal2 = 0;
                                if (!string.IsNullOrEmpty(serie))
                                {
                                    retVal2 = long.Parse(BuscarClaveSiguiente(new string[] { "Compra", "Empresa.Id=" + empresa, "Sucursal.Id=" + sucursal, "TipoComprobanteCompra.Clave=" + documentosGeneradosSugerirUltimoFolio, "Serie='" + serie.Replace("'", "''") + "'" }, "Folio"));
                                }
                                else
                                {
                                    retVal2 = long.Parse(BuscarClaveSiguiente(new string[] { "Compra", "Empresa.Id=" + empresa, "Sucursal.Id=" + sucursal, "TipoComprobanteCompra.Clave=" + documentosGeneradosSugerirUltimoFolio, "Serie=null" }, "Folio"));
                                }
                                // The larger of the two lookups wins. For example, 40 for the
                                // series' own type and 55 for the filter type gives 55.
                                retVal = Math.Max(retVal, retVal2);
                            }
                            else
                            {
                                if (aplicaVifiltro)
                                {
                                    long retVal2 = 0;
                                    if (!string.IsNullOrEmpty(serie))
                                    {
                                        // The filter text is inserted as a list, so "3,4" becomes
                                        // "TipoComprobanteCompra.Clave in (3,4)".
                                        retVal2 = long.Parse(BuscarClaveSiguiente(new string[] { "Compra", "Empresa.Id=" + empresa, "Sucursal.Id=" + sucursal, "TipoComprobanteCompra.Clave in (" + serieBuscada.FiltroTipoDoctos + ")", "Serie='" + serie.Replace("'", "''") + "'" }, "Folio"));
                                    }
                                    else
                                    {
                                        retVal2 = long.Parse(BuscarClaveSiguiente(new string[] { "Compra", "Empresa.Id=" + empresa, "Sucursal.Id=" + sucursal, "TipoComprobanteCompra.Clave in (" + serieBuscada.FiltroTipoDoctos + ")", "Serie=null" }, "Folio"));
                                    }
                                    retVal = Math.Max(retVal, retVal2);
                                }
                            }
                        }
                        else
                        {
                            // With only the issued-document setting on, the stored last folio is
                            // returned as is.
                            retVal = serieBuscada.UltimoFolio;
                        }
                }
                else
                {
                    // With suggestion forced or configured on, a series without a filter uses the
                    // highest folio reported by the DAO, and one with a filter uses its stored
                    // last folio.
                    if (string.IsNullOrEmpty(serieBuscada.FiltroTipoDoctos))
                    {
                        retVal = ObtenerFolioMayor(empresa, sucursal, comprobante, serie);
                    }
                    else
                    {
                        retVal = serieBuscada.UltimoFolio;
                    }
                }
            }
            
            // The output values are filled only when the series has a schema; otherwise they stay
            // at 0 and false.
            if (serieBuscada.Esquema != null)
            {
                esquema = serieBuscada.Esquema.Clave;
                bRetieneISR = serieBuscada.RetenerISR;
                bRetieneIVA = serieBuscada.RetenerIVA;
                bCartaPorte = serieBuscada.CartaPorte;

            }
            return retVal;
        }

        /// <summary>
        /// Delegates to the DAO for the highest folio of a company, branch, document type and
        /// serie.
        /// </summary>
        public long ObtenerFolioMayor(int emp, int suc, int comp, string serie)
        {
            return this._DAO.ObtenerFolioMayor(emp, suc, comp, serie);
        }

        /// <summary>
        /// Same resolution order as the four-argument ObtenerSerieFolioComprobante: an exact branch
        /// and document match first, then filter fallbacks depending on whether the branch or the
        /// document type is used directly. When both are used but never together, or when any id is
        /// 0, the result is null.
        /// </summary>
        public SerieFolioComprobanteCompra ObtenerSerieFolioDocumento(int iEmpresa, int iSucursal, int iDocumento, string strSerie)
        {
            SerieFolioComprobanteCompra serie;

            if (!iEmpresa.Equals(0) && !iSucursal.Equals(0) && !iDocumento.Equals(0))
            {
                IList<SerieFolioComprobanteCompra> series = null;
                series = _DAO.FindAllByProperties(new string[] { "Empresa.Id", "Serie" }, new object[] { iEmpresa, strSerie });
                // Every loaded series must have Sucursal and TipoComprobante set, because both are
                // dereferenced while filtering.
                serie = series.Where(d => d.Sucursal.Id.Equals(iSucursal) && d.TipoComprobante.Id.Equals(iDocumento)).FirstOrDefault();

                if (serie == null)
                {
                    int[] sucursales = series.Select(d => d.Sucursal.Id).ToArray();
                    bool sucursalEncontrada = false;
                    foreach (int x in sucursales)
                    {
                        if (x.Equals(iSucursal))
                            sucursalEncontrada = true;
                    }

                    // Buscando documentos en la Serie :
                    int[] documentos = series.Select(d => d.TipoComprobante.Id).ToArray();
                    bool documentoEncontrado = false;
                    foreach (int x in documentos)
                    {
                        if (x.Equals(iDocumento))
                            documentoEncontrado = true;
                    }
                    
                    // The fallback requires a series whose branch filter holds the branch Clave
                    // and whose document filter holds the document's Clave. The first such series
                    // in DAO order is chosen.
                    if (!sucursalEncontrada && !documentoEncontrado)
                    {
                        string[] arrFiltrosSucursales = new string[] { };
                        string[] arrFiltrosComprobantes = new string[] { };
                        string[] newArrFiltrosComprobanteTMP = new string[] { };
                        string[] newArrFiltrosComprobante = new string[] { };

                        var claveSucursal = _sucursalDAO.FindByExpressionsProjections(new string[] { "Id" }, new object[] { iSucursal }, new string[] { "Clave" });
                        var claveDocumento = _comprobanteCompraDAO.FindByExpressionsProjections(new string[] { "Id" }, new object[] { iDocumento }, new string[] { "Clave" });
                        IList<SerieFolioComprobanteCompra> seriesTMP = new List<SerieFolioComprobanteCompra>();
                        foreach (SerieFolioComprobanteCompra serieTmp in series)
                        {
                            arrFiltrosSucursales = DesglosarSeriesDesdeFiltros(serieTmp.FiltroSucursales);
                            arrFiltrosComprobantes = DesglosarSeriesDesdeFiltros(serieTmp.FiltroTipoDoctos);

                            // The Clave is read from the projection arrays inside the filter
                            // lambdas, once for each entry compared.
                            newArrFiltrosComprobanteTMP = arrFiltrosSucursales.ToList().Where(f => f.Equals(claveSucursal.GetValue(0).ToString())).ToArray();
                            newArrFiltrosComprobante = arrFiltrosComprobantes.ToList().Where(f => f.Equals(claveDocumento.GetValue(0).ToString())).ToArray();

                            if (newArrFiltrosComprobanteTMP.Length > 0 && newArrFiltrosComprobante.Length > 0)
                            {
                                seriesTMP.Add(serieTmp);
                            }
                        }
                        if (seriesTMP.Count > 0)
                            serie = seriesTMP[0];
                    }
                    else
                    {
                        // Only the document type is used directly, so the series with that
                        // document type are tested against their branch filters.
                        if (!sucursalEncontrada)
                        {
                            string[] arrFiltrosSucursales = new string[] { };
                            IList<SerieFolioComprobanteCompra> seriesTMP = new List<SerieFolioComprobanteCompra>();
                            foreach (SerieFolioComprobanteCompra serieTmp in series.Where(d => d.TipoComprobante.Id.Equals(iDocumento)).ToList())
                            {
                                arrFiltrosSucursales = DesglosarSeriesDesdeFiltros(serieTmp.FiltroSucursales);
                                var claveSucursal = _sucursalDAO.FindByExpressionsProjections(new string[] { "Id" }, new object[] { iSucursal }, new string[] { "Clave" });
                                string[] newArrFiltrosSucursales = arrFiltrosSucursales.ToList().Where(f => f.Equals(claveSucursal.GetValue(0).ToString())).ToArray();
                                if (newArrFiltrosSucursales.Length > 0)
                                {
                                    seriesTMP.Add(serieTmp);
                                }
                            }
                            if (seriesTMP.Count > 0)
                            {
                                serie = seriesTMP[0];
                            }
                        }
                        else if (!documentoEncontrado)
                        {
                            string[] arrFiltrosComprobantes = new string[] { };
                            IList<SerieFolioComprobanteCompra> seriesTMP = new List<SerieFolioComprobanteCompra>();
                            TipoComprobanteCompra tipoDocumentoFiltro = null;
                            foreach (SerieFolioComprobanteCompra serieTmp in series.Where(d => d.Sucursal.Id.Equals(iSucursal)).ToList())
                            {
                                arrFiltrosComprobantes = DesglosarSeriesDesdeFiltros(serieTmp.FiltroTipoDoctos);

                                var claveDocumento = _comprobanteCompraDAO.FindByExpressionsProjections(new string[] { "Id" }, new object[] { iDocumento }, new string[] { "Clave" , "Efecto", "Imprimir"});
                                tipoDocumentoFiltro = _comprobanteCompraDAO.FindByProperties(new string[] { "Id" }, new object[] { iDocumento });

                                string[] newArrFiltrosComprobante = arrFiltrosComprobantes.ToList().Where(f => f.Equals(claveDocumento.GetValue(0).ToString())).ToArray();
                                if (newArrFiltrosComprobante.Length > 0)
                                {
                                    seriesTMP.Add(serieTmp);
                                }
                            }
                            if (seriesTMP.Count > 0){
                                serie = seriesTMP[0];
                                serie.TipoDoctoFiltro = tipoDocumentoFiltro;
                            }
                            
                        }
                    }
                }
            }
            else
            {
                serie = null;
            }
            return serie;
        }

        /// <summary>
        /// Variant of ObtenerUltimoFolio that loads the series with CargarSeriesPorSQL, by idSerie
        /// when it is non-zero. It also outputs the pagaré, observaciones and platform-date flags.
        /// Unlike the eight-argument version, a series without a positive stored last folio yields
        /// 0 rather than a value taken from its folio ranges.
        /// </summary>
        public long ObtenerUltimoFolio(int empresa, int sucursal, int documento, string serie, out int esquema, out bool bRetieneISR, out bool bRetieneIVA, out bool bCartaPorte, out bool imprimirPagare, out bool imprimirObservaciones,out bool solicitaFechaPlataforma, int idSerie = 0)
        {
            var c = ContextRegistry.GetContext();
            var losserviciosSerieFolios = (IServiciosSerieFolioComprobanteCompra)c.GetObject("ServiciosSerieFolioComprobanteCompra");
            var serviciosComprobanteFiscal = (IServiciosCompra)c.GetObject("ServiciosCompra");
            IServiciosConfiguracionGlobal serviciosConfiguracionGlobal = c.GetObject("ServiciosConfiguracionGlobal") as IServiciosConfiguracionGlobal;
            long retVal;

            int documentosGeneradosSugerirUltimoFolio = 0;
            imprimirPagare = false;
            imprimirObservaciones = false;
            solicitaFechaPlataforma = false;
            // Passing idSerie lets the caller pin the exact series and bypass matching on the
            // serie text.
            SerieFolioComprobanteCompra serieBuscada = this.CargarSeriesPorSQL(empresa, sucursal, documento, serie, idSerie);
            if (serieBuscada == null) throw new VelleLioException("No existen datos de Series y Folios de Comprobantes.", 0);
            retVal = 0;
            esquema = 0;
            bRetieneISR = false;
            bRetieneIVA = false;
            bCartaPorte = false;
            bool aplicaVifiltro = false;
            // With no stored last folio, the answer is 0 and the configuration lookups below are
            // skipped.
            if (!(serieBuscada.UltimoFolio > 0))
            {
                retVal = 0;
            }
            else
            {
                if (!string.IsNullOrEmpty(serieBuscada.FiltroTipoDoctos))
                {
                    // Same filter interpretation as the eight-argument version: a single integer
                    // names an extra document clave, and a list of two or more parts turns on the
                    // "in (...)" lookup.
                    int.TryParse(serieBuscada.FiltroTipoDoctos.ToString(), out documentosGeneradosSugerirUltimoFolio);
                    if (documentosGeneradosSugerirUltimoFolio != 0)
                    {
                        documentosGeneradosSugerirUltimoFolio = int.Parse(serieBuscada.FiltroTipoDoctos);
                    }
                    else
                    {
                        if (serieBuscada.FiltroTipoDoctos.Split(new char[] { ',' }).Count() > 1)
                        {
                            aplicaVifiltro = true;
                        }
                        
                    }

                    documento = serieBuscada.TipoComprobante.Id;
                }
                else
                {
                    documento = serieBuscada.TipoComprobante.Id;
                }

                ConfiguracionGlobal opcionGenerales = serviciosConfiguracionGlobal.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosComprasSugerirUltimoFolio", empresa, sucursal });
                ConfiguracionGlobal opcionGeneralesDocumento = serviciosConfiguracionGlobal.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosComprasSugerirUltimoFolioEmitido", empresa, sucursal });
                bool sugerirUltimoFolioConfig = false;
                bool sugerirUltimoFolioDocumetnos = false;

                if (null == opcionGenerales)
                {
                    sugerirUltimoFolioConfig = false;
                }
                else
                {
                    sugerirUltimoFolioConfig = bool.Parse(opcionGenerales.Valor);
                }
                if (null == opcionGeneralesDocumento)
                {
                    sugerirUltimoFolioDocumetnos = false;
                }
                else
                {
                    sugerirUltimoFolioDocumetnos = bool.Parse(opcionGeneralesDocumento.Valor);
                }

                // As in the other overload, any document type filter forces the suggest behaviour
                // on.
                if (!string.IsNullOrEmpty(serieBuscada.FiltroTipoDoctos))
                {

                    sugerirUltimoFolioConfig = true;
                }

                if (!sugerirUltimoFolioConfig)
                {
                        if (!sugerirUltimoFolioDocumetnos)
                        {
                            if (!string.IsNullOrEmpty(serie))
                            {
                                // Both settings off: Folio via BuscarClaveSiguiente over Compra
                                // for this company, branch, document type and serie, or Serie=null
                                // when the serie is empty.
                                retVal = long.Parse(BuscarClaveSiguiente(new string[] { "Compra", "Empresa.Id=" + empresa, "Sucursal.Id=" + sucursal, "TipoComprobanteCompra.Id=" + documento, "Serie='" + serie.Replace("'", "''") + "'" }, "Folio"));
                            }
                            else
                            {
                                retVal = long.Parse(BuscarClaveSiguiente(new string[] { "Compra", "Empresa.Id=" + empresa, "Sucursal.Id=" + sucursal, "TipoComprobanteCompra.Id=" + documento, "Serie=null" }, "Folio"));
                            }
                            if (documentosGeneradosSugerirUltimoFolio > 0)
                            {
                                long retVal2 = 0;
                                if (!string.IsNullOrEmpty(serie))
                                {
                                    retVal2 = long.Parse(BuscarClaveSiguiente(new string[] { "Compra", "Empresa.Id=" + empresa, "Sucursal.Id=" + sucursal, "TipoComprobanteCompra.Clave=" + documentosGeneradosSugerirUltimoFolio, "Serie='" + serie.Replace("'", "''") + "'" }, "Folio"));
                                }
                                else
                                {
                                    retVal2 = long.Parse(BuscarClaveSiguiente(new string[] { "Compra", "Empresa.Id=" + empresa, "Sucursal.Id=" + sucursal, "TipoComprobanteCompra.Clave=" + documentosGeneradosSugerirUltimoFolio, "Serie=null" }, "Folio"));
                                }
                                // The larger of the series' own lookup and the filter document's
                                // lookup is returned.
                                retVal = Math.Max(retVal, retVal2);

                            }
                            else
                            {
                                if (aplicaVifiltro)
                                {
                                    long retVal2 = 0;
                                    if (!string.IsNullOrEmpty(serie))
                                    {
                                        retVal2 = long.Parse(BuscarClaveSiguiente(new string[] { "Compra", "Empresa.Id=" + empresa, "Sucursal.Id=" + sucursal, "TipoComprobanteCompra.Clave in (" + serieBuscada.FiltroTipoDoctos + ")", "Serie='" + serie.Replace("'", "''") + "'" }, "Folio"));
                                    }
                                    else
                                    {
                                        retVal2 = long.Parse(BuscarClaveSiguiente(new string[] { "Compra", "Empresa.Id=" + empresa, "Sucursal.Id=" + sucursal, "TipoComprobanteCompra.Clave in (" + serieBuscada.FiltroTipoDoctos + ")", "Serie=null" }, "Folio"));
                                    }
                                    retVal = Math.Max(retVal, retVal2);
                                }
                            }
                        }
                        else
                        {
                            // With only the issued-document setting on, the stored last folio is
                            // used.
                            retVal = serieBuscada.UltimoFolio;
                        }
                }
                else
                {
                    if (string.IsNullOrEmpty(serieBuscada.FiltroTipoDoctos))
                    {
                        // Configured or forced suggestion without a filter takes the DAO's highest
                        // folio; with a filter, the stored last folio.
                        retVal = ObtenerFolioMayor(empresa, sucursal, documento, serie);
                    }
                    else
                    {
                        retVal = serieBuscada.UltimoFolio;
                    }
                }
            }
            
            // All seven output values stay at their defaults when the loaded series has no schema.
            if (serieBuscada.Esquema != null)
            {
                esquema = serieBuscada.Esquema.Clave;
                bRetieneISR = serieBuscada.RetenerISR;
                bRetieneIVA = serieBuscada.RetenerIVA;
                bCartaPorte = serieBuscada.CartaPorte;
                imprimirPagare = serieBuscada.ImprimirPagare;
                imprimirObservaciones = serieBuscada.ImprimirObservaciones;
                solicitaFechaPlataforma = serieBuscada.EsParaEnvioPlataforma;
            }
            
            return retVal;
        }


        /// <summary>
        /// Tells whether a series generates accounting policies automatically: true when either of
        /// its two linked policy catalogs has generar set. When idCompra is positive, the series is
        /// taken from that emitted purchase document and idSerie is ignored.
        /// </summary>
        public bool GeneraPolizaAutomatica( int idSerie, long idCompra = 0)
        {
            bool poliza = false;
            var sc = ContextRegistry.GetContext();
            var serviciosBaseDatos = (IServiciosBaseDatos)sc.GetObject("ServiciosBaseDatos");
            var currTrans = NHibernateHelper.Instance.GetCurrentTransaction(this.sm.currentDataBase);

            string WHERE = " where s.id =  " + idSerie + ";";

            // The join replaces the plain id condition, so the row returned belongs to the series
            // recorded on the purchase.
            if (idCompra > 0) { WHERE = " inner join tblDocumentosComprasEmitidos c on c.idSerie = s.id  where c.id =  " + idCompra + ";"; }

            // isnull makes a missing catalog count as not generating, so a series with no catalogs
            // yields false.
            string qryCad =" select s.id,isnull(gpc1.generar,0),isnull(gpc2.generar,0)  from tblSeriesFoliosDocumentosCompras s " 
                            +" left join tblGenerarPolizaCatalogo gpc1 on gpc1.id = s.idGenerarPoliza "
                                + " left join tblGenerarPolizaCatalogo gpc2 on gpc2.id = s.idGenerarPoliza2 "+ WHERE;
            
            DataTable dtGenerarPoliza = serviciosBaseDatos.ObtenerDataTable(currTrans, qryCad);

            if (dtGenerarPoliza.Rows.Count > 0)
            {
                // Only the first row is read. For example, generar 0 on the first catalog and 1 on
                // the second sums to 1, so the result is true.
                var sumaGenerarPolizas = (Convert.ToBoolean(dtGenerarPoliza.Rows[0][1]) ? 1 : 0) + (Convert.ToBoolean(dtGenerarPoliza.Rows[0][2]) ? 1 : 0);
                poliza = sumaGenerarPolizas > 0;
            }
             
            // Returns false when no row matches the series or purchase id.
            return poliza; 
        }


    }
}

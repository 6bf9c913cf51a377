/*
 * Manages purchase voucher types (TipoComprobanteCompra) on top of a generic toolbar-services base
 * and an int-keyed DAO. One method builds an entity from form-style parameters by loading the
 * stored record and overlaying the given values, without saving it. Another builds the list of
 * voucher types a user may work with: it reads the user's profile filter, then keeps only types
 * that have series and folios for the given company and branch. The Save variants check the Clave
 * first and, when the check throws ClaveExistenteException, save with the replacement key the
 * exception carries. The SL variants also stamp audit data from the session user, and
 * collaborators are looked up by name from the Spring context on each call.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using VelleLio.Base.Data;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Data;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.DataInterfaces;
using System;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoComprobanteCompra : ServiciosBarraBotones<TipoComprobanteCompra, int>, IServiciosTipoComprobanteCompra
    {
        #region atributos y constructores

        /// <summary>
        /// The same DAO handed to the base class, kept here so the members declared with new can
        /// call it directly.
        /// </summary>
        private readonly ITipoComprobanteCompraDAO _dao;

        /// <summary>
        /// Each services instance gets its own SessionManager; idUsuario is read and passed to
        /// int.Parse, and currentDataBase selects the NHibernate transaction.
        /// </summary>
        private VelleLio.Base.View.SessionManager sm = new SessionManager();

        public ServiciosTipoComprobanteCompra(ITipoComprobanteCompraDAO dao)
            : base(dao)
        {
            _dao = dao;
        }

        #endregion atributos y constructores

        /// <summary>
        /// Returns an unsaved entity: the stored record when id is found, otherwise a fresh one,
        /// with the arguments written over it. A nullable id replaces an association only when it
        /// has a value; a null leaves whatever was loaded.
        /// </summary>
        public TipoComprobanteCompra ObtenerTipoComprobanteCompra(int id, int clave, string nombre, string nombreImprimir, int tipo, int? efecto, string cotizacion,
            string pedido, string remision, string factura, int? cxpSA, int? cuentaInventarioSA, int? inveConsCliente, bool trasSucursales, int? cuentaTesoreria, int? conceptoCXP, int? conceptoCXPAnticipoProveedor,
            int? conceptoCXPAnticipo, int? conceptoCXPContado, int? conceptoInventario, int? concInveConsProveedor, bool impObservacines, string observacines, int? asientoContable,
            string comentarios, string fechaalta, string fechaBaja, string fechaCambio)
        {
            var ctx = Spring.Context.Support.ContextRegistry.GetContext();
            var objServiciosUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            // For a new record id is normally 0, so FindById finds nothing and a blank entity is
            // used.
            var tipoComprobanteCompra = _dao.FindById(id);
            if (tipoComprobanteCompra == null)
                tipoComprobanteCompra = new TipoComprobanteCompra();

            // InformacionGenerica must exist before the comment, user and dates are set below.
            if (tipoComprobanteCompra.InformacionGenerica == null)
                tipoComprobanteCompra.InformacionGenerica = new InformacionGenerica();

            tipoComprobanteCompra.Id = id;
            tipoComprobanteCompra.Clave = clave;
            tipoComprobanteCompra.Nombre = nombre;
            tipoComprobanteCompra.Imprimir = nombreImprimir;
            // Tipo is always replaced by a new object holding only the Id, even when the loaded
            // record already had one.
            tipoComprobanteCompra.Tipo = new ComprobanteTipoCompra();
            tipoComprobanteCompra.Tipo.Id = tipo;

            // Example: efecto = 3 sets Efecto to a new EfectoCFD with Id 3, while efecto = null
            // keeps the loaded Efecto.
            if (efecto.HasValue)
            {
                tipoComprobanteCompra.Efecto = new EfectoCFD();
                tipoComprobanteCompra.Efecto.Id = efecto.Value;
            }
            if (cxpSA.HasValue)
            {
                tipoComprobanteCompra.CXP = new CuentaDeCuentaPorPagar();
                tipoComprobanteCompra.CXP.Id = cxpSA.Value;
            }
            if (cuentaInventarioSA.HasValue)
            {
                tipoComprobanteCompra.CuentaInventario = new CuentaInventario();
                tipoComprobanteCompra.CuentaInventario.Id = cuentaInventarioSA.Value;
            }
            // This also writes CuentaInventario and runs after the cuentaInventarioSA branch, so
            // when both have values this one is kept.
            if (inveConsCliente.HasValue)
            {
                tipoComprobanteCompra.CuentaInventario = new CuentaInventario();
                tipoComprobanteCompra.CuentaInventario.Id = inveConsCliente.Value;
            }
            if (cuentaTesoreria.HasValue)
            {
                tipoComprobanteCompra.CuentaTesoreria = new CuentaTesoreriaNivel();
                tipoComprobanteCompra.CuentaTesoreria.Id = cuentaTesoreria.Value;
            }
            if (conceptoCXP.HasValue)
            {
                tipoComprobanteCompra.ConceptoCXP = new ConceptoCargoAbonoCuentaPorPagar();
                tipoComprobanteCompra.ConceptoCXP.Id = conceptoCXP.Value;
            }
            if (conceptoCXPContado.HasValue)
            {
                tipoComprobanteCompra.ContraMovimientoCuentaXPagarPagoContado = new ConceptoCargoAbonoCuentaPorPagar();
                tipoComprobanteCompra.ContraMovimientoCuentaXPagarPagoContado.Id = conceptoCXPContado.Value;
            }
            if (conceptoCXPAnticipoProveedor.HasValue)
            {
                tipoComprobanteCompra.ConceptoAnticipoProveedor = new ConceptoCargoAbonoCuentaPorPagar();
                tipoComprobanteCompra.ConceptoAnticipoProveedor.Id = conceptoCXPAnticipoProveedor.Value;
            }
            if (conceptoCXPAnticipo.HasValue)
            {
                tipoComprobanteCompra.ContraMovimientoCuentaXPagarPagoAnticipado = new ConceptoCargoAbonoCuentaPorPagar();
                tipoComprobanteCompra.ContraMovimientoCuentaXPagarPagoAnticipado.Id = conceptoCXPAnticipo.Value;
            }
            if (conceptoInventario.HasValue)
            {
                tipoComprobanteCompra.ConceptoInventario = new ConceptoEntradaSalida();
                tipoComprobanteCompra.ConceptoInventario.Id = conceptoInventario.Value;
            }
            if (concInveConsProveedor.HasValue)
            {
                tipoComprobanteCompra.ConceptoContracuentaInventario = new ConceptoEntradaSalida();
                tipoComprobanteCompra.ConceptoContracuentaInventario.Id = concInveConsProveedor.Value;
            }

            tipoComprobanteCompra.InformacionGenerica.Comentario = comentarios;

            // The user comes from the session id and only its Id is set, so a non-numeric session
            // value makes int.Parse throw.
            var codigoPersona = new UsuarioDTO { Id = int.Parse(sm.idUsuario) };
            tipoComprobanteCompra.InformacionGenerica.CodigoPersona = codigoPersona;

            // An empty fechaalta falls back to today. Non-empty strings go through
            // Convert.ToDateTime, which throws FormatException if they don't parse. An empty
            // fechaBaja clears Baja.
            tipoComprobanteCompra.InformacionGenerica.Alta = !string.IsNullOrEmpty(fechaalta) ? Convert.ToDateTime(fechaalta) : DateTime.Today;
            if (string.IsNullOrEmpty(fechaBaja))
                tipoComprobanteCompra.InformacionGenerica.Baja = null;
            else
                tipoComprobanteCompra.InformacionGenerica.Baja = Convert.ToDateTime(fechaBaja);

            // Cambio is stamped only when editing an existing id; for id 0 it stays as it was.
            if (id != 0) tipoComprobanteCompra.InformacionGenerica.Cambio = DateTime.Today;
            return tipoComprobanteCompra;
        }

        /// <summary>
        /// Returns the voucher types available to the user, in two stages: a profile-based
        /// candidate list, then a filter by the series and folios of idEmpresa and idSucursal.
        /// </summary>
        public IList<TipoComprobanteCompra> CargarTiposComprobantesPorPerfil(int idUsuario, int idEmpresa, int idSucursal)
        {
            var ctx = Spring.Context.Support.ContextRegistry.GetContext();
            var objServiciosPerfil = (IServiciosPerfil)ctx.GetObject("ServiciosPerfil");
            var objServiciosBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // This transaction for the session's current database is reused for the series query
            // further down.
            var transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            var objServiciosUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            var objSerieFolioCom = (IServiciosSerieFolioComprobanteCompra)ctx.GetObject("ServiciosSerieFolioComprobanteCompra");

            // The profile value is a comma-separated list of single keys or "from-to" ranges, for
            // example "1,5-9". An empty value means no restriction.
            var perfilTipoDocumento = objServiciosUsuario.ObtenerTiposComprobantesCompraPorPerfilUsuario(idUsuario);
            var nhibernateWhere = string.Empty;
            var sqlWhere = string.Empty;
            var nhibernateNotIn = string.Empty;
            IList<TipoComprobanteCompra> lstTiposComprobantesCompra = new List<TipoComprobanteCompra>();
            if (string.IsNullOrEmpty(perfilTipoDocumento))
            {
                // With no profile filter, the SQL script is read from Scripts/Compras under the
                // application base directory on every call and run as is.
                string path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Scripts", "Compras", "CargarTiposComprobantesPorPerfil.sql");
                string sql = Tools.LeerArchivo(path);
                var dt = objServiciosBD.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), sql);

                // Columns are mapped by position, so the script's select list must keep this order
                // (0 to 19). A null in a nullable column gives a null reference, and a null in
                // column 8 gives an empty Imprimir.
                foreach (DataRow row in dt.Rows)
                {
                    TipoComprobanteCompra tco = new TipoComprobanteCompra();
                    tco.Id = int.Parse(row[0].ToString());
                    tco.Clave = (int)row[1];
                    tco.Nombre = row[2].ToString();
                    tco.CuentaInventario = (row[3] == DBNull.Value ? null : new CuentaInventario() { Id = (int)row[3] });
                    tco.Tipo = new ComprobanteTipoCompra() { Clave = (int)row[4] };
                    tco.ContracuentaInventario = (row[5] == DBNull.Value ? null : new CuentaInventario() { Id = (int)row[5] });
                    tco.ConceptoContracuentaInventario = (row[6] == DBNull.Value ? null : new ConceptoEntradaSalida() { Id = (int)row[6] });
                    tco.ConceptoInventario = (row[7] == DBNull.Value ? null : new ConceptoEntradaSalida() { Id = (int)row[7], Clave = (int)row[10] });
                    tco.Imprimir = (row[8] == DBNull.Value ? "" : row[8].ToString());
                    tco.InformacionGenerica = new InformacionGenerica() { Baja = (row[9] != DBNull.Value ? (DateTime?)row[9] : null) };
                    tco.ComprobantesCopiar = row[11].ToString();
                    // Both the Id and the Clave of Moneda are taken from column 12.
                    tco.Moneda = (row[12] == DBNull.Value ? null : new Moneda() { Id = (int)row[12], Clave = (int)row[12] });
                    tco.ManejaOrigenDestino = Convert.ToBoolean(row[13]);
                    tco.AfectaListaDePrecio = Convert.ToBoolean(row[14]);
                    tco.DatosVehiculoObligatorio = Convert.ToBoolean(row[15]);
                    tco.TiposAsignadosPorTCCompra = row[16].ToString();
                    tco.CopiarUsuarioFechaAutoriza = Convert.ToBoolean(row[17]);
                    tco.ModificaSoloUsuarioElabora = Convert.ToBoolean(row[18]);
                    tco.ModoCopiarComprobante = Convert.ToBoolean(row[19]);
                    lstTiposComprobantesCompra.Add(tco);
                }
            }
            else
            {
                // Three filter fragments are built in step: HQL for the type query, plain SQL, and
                // one using alias tc that is passed to the series lookup.
                nhibernateWhere = "from TipoComprobanteCompra where ";
                var documentos = perfilTipoDocumento.Split(',');
                foreach (var d in documentos)
                {
                    var documento = d;
                    // A token without '-' is an exact key and a token with '-' becomes an
                    // inclusive range. Example: "1,5-9" gives " Clave = 1 or Clave between 5 and 9
                    // or".
                    if (documento.IndexOf('-') == -1)
                    {
                        var claveDocumento = int.Parse(documento);
                        nhibernateWhere += string.Format(" Clave = {0} or", claveDocumento);
                        sqlWhere += string.Format(" TipoComprobante.Clave = {0} or", claveDocumento);
                        nhibernateNotIn += string.Format(" tc.Clave = {0} or", claveDocumento);
                    }
                    else
                    {
                        var claveDesde = int.Parse(documento.Split('-')[0]);
                        var claveHasta = int.Parse(documento.Split('-')[1]);
                        nhibernateWhere += string.Format(" Clave between {0} and {1} or", claveDesde, claveHasta);
                        sqlWhere += string.Format(" TipoComprobante.Clave between {0} and {1} or", claveDesde, claveHasta);
                        nhibernateNotIn += string.Format(" tc.Clave between {0} and {1} or", claveDesde, claveHasta);
                    }
                }
                // Cutting the last two characters removes the trailing "or" left by the loop, so
                // "... between 5 and 9 or" becomes "... between 5 and 9 " before the order clause
                // is added.
                nhibernateWhere = nhibernateWhere.Substring(0, nhibernateWhere.Length - 2);
                sqlWhere = sqlWhere.Substring(0, sqlWhere.Length - 2);
                nhibernateNotIn = nhibernateNotIn.Substring(0, nhibernateNotIn.Length - 2);

                nhibernateWhere += " order by clave";
                lstTiposComprobantesCompra = _dao.FindObjectsByQuery(nhibernateWhere, 1).Cast<TipoComprobanteCompra>().ToList();
            }

            // Returns the ids of voucher types that have series for this company and branch. When
            // the profile is empty, nhibernateNotIn is still the empty string here.
            var idSeriesFoliosTipoComprobante = objSerieFolioCom.ObtenerSeriesPorTiposDocumentos(idEmpresa, idSucursal, nhibernateNotIn);
            var lstTipoComporbantesCompraSeries = new List<TipoComprobanteCompra>();
            // Keeps each candidate whose Id appears among the series ids, in the candidate list's
            // order. The break stops a type from being added twice.
            foreach (var tc in lstTiposComprobantesCompra)
            {
                var tco = tc;
                foreach (var i in idSeriesFoliosTipoComprobante)
                {
                    if (i == tco.Id)
                    {
                        lstTipoComporbantesCompraSeries.Add(tco);
                        break;
                    }
                }
            }
            // The second pass reads filtroTipoDoctos, a comma-separated list of keys stored on
            // each series of this company and branch. Empty filters are skipped by the where
            // clause.
            var sqlWhereSerie = string.Format("select sf.filtroTipoDoctos from tblSeriesFoliosDocumentosCompras as sf with(NOLOCK) where sf.idEmpresa = {0} and sf.idSucursal = {1} and filtroTipoDoctos!='' ", idEmpresa, idSucursal);
            var dt2 = objServiciosBD.ObtenerDataTable(transaction, sqlWhereSerie);

            foreach (DataRow dr in dt2.Rows)
            {
                // siExiste is reset once per series row, not once per key. After one key of a row
                // is found already in the result, later keys of the same row are not appended
                // either.
                var siExiste = false;
                var comas = dr[0].ToString().Split(',');
                foreach (var ca in comas)
                {
                    var coma = ca;
                    foreach (var tc in lstTiposComprobantesCompra)
                    {
                        var tco = tc;
                        // Keys are compared as text with the raw token, so a token with
                        // surrounding spaces such as " 5" matches no type.
                        if (tco.Clave.ToString() != coma)
                            continue;
                        foreach (var tc2 in lstTipoComporbantesCompraSeries)
                        {
                            if (tc2.Clave.ToString().Equals(coma))
                            {
                                siExiste = true;
                                break;
                            }
                        }
                        if (!siExiste)
                            lstTipoComporbantesCompraSeries.Add(tco);
                    }
                }
            }
            return lstTipoComporbantesCompraSeries;
        }

        /// <summary>
        /// Declared with new, so this hides the base member. A call made through a base-class
        /// reference still runs the base version.
        /// </summary>
        public new TipoComprobanteCompra FindById(int id)
        {
            return _dao.FindById(id);
        }

        /// <summary>
        /// ExisteEntidadPorClave reports a taken key by throwing ClaveExistenteException. The
        /// entity is then saved under int.Parse of ClaveNueva instead of its own key, and if no
        /// exception is thrown it is saved unchanged.
        /// </summary>
        public new TipoComprobanteCompra Save(TipoComprobanteCompra entity)
        {
            //validar la clave
            try
            {
                string[] propiedades = { "Clave" };
                this.ExisteEntidadPorClave(propiedades, entity.Clave);
            }
            catch (ClaveExistenteException ex)
            {
                entity.Clave = int.Parse(ex.ClaveNueva);
                return _dao.Save(entity);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return _dao.Save(entity);
        }

        /// <summary>
        /// Before the key check, Alta is always set to today and CodigoPersona to the session user,
        /// overwriting any incoming values. Only then is the same key substitution as in Save
        /// applied.
        /// </summary>
        public TipoComprobanteCompra SaveSL(TipoComprobanteCompra entity)
        {
            var ctx = Spring.Context.Support.ContextRegistry.GetContext();
            var srvUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            if (entity.InformacionGenerica == null)
                entity.InformacionGenerica = new InformacionGenerica();
            entity.InformacionGenerica.Alta = DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = srvUsuario.FindDTOById(int.Parse(sm.idUsuario.ToString()));
            //validar la clave
            try
            {
                string[] propiedades = { "Clave" };
                this.ExisteEntidadPorClave(propiedades, entity.Clave);
            }
            catch (ClaveExistenteException ex)
            {
                entity.Clave = int.Parse(ex.ClaveNueva);
                return _dao.Save(entity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            
            return _dao.Save(entity);
        }

        /// <summary>
        /// Straight pass-through to the DAO, with no filtering of records that have a Baja date.
        /// </summary>
        public new IList<TipoComprobanteCompra> FindAll()
        {
            return _dao.FindAll();
        }

        public new TipoComprobanteCompra Update(TipoComprobanteCompra entity)
        {
            return _dao.Update(entity);
        }

        /// <summary>
        /// Expects InformacionGenerica to be already set; unlike SaveSL it does not create one. It
        /// stamps Cambio with today and the session user before updating.
        /// </summary>
        public TipoComprobanteCompra UpdateSL(TipoComprobanteCompra entity)
        {
            var ctx = Spring.Context.Support.ContextRegistry.GetContext();
            var srvUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario"); 
            entity.InformacionGenerica.Cambio = DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = srvUsuario.FindDTOById(int.Parse(sm.idUsuario.ToString()));
            return _dao.Update(entity);
        }

        /// <summary>
        /// Removal goes through the DAO's MakeTransient with the entity as given, and no key or
        /// reference checks are made here.
        /// </summary>
        public new void Delete(TipoComprobanteCompra entity)
        {
            _dao.MakeTransient(entity);
        }
    }
}

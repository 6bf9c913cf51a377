/*
 * Manages fixed-asset records that form a level tree per company and branch. Saving stamps audit
 * data and persists through _DAO, walks up the parent chain against the level structure,
 * propagates dates to sub-levels and then has _DAO_SQL repair the tree. BuscarActivo moves through
 * a company's assets in print-line order, and ObtenerItemsNivel turns a flat combo list into
 * nested ItemNivel nodes. It does this through the per-level fields _listN1.._listN9, which it
 * fills before AgregarItemsNivel reads them. Other members fetch a yearly index table from a web
 * page, or delegate lookups and deletes to DAOs and Spring-resolved services.
 */
#region
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using HtmlAgilityPack;
using System.Net;
using System.Text.RegularExpressions;
using System.IO;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Data;
using System.Data.SqlClient;
using VelleLio.Base.View;
using System.Data;
using System.Security;

#endregion
namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosActivoFijo : ServiciosBarraBotones<ActivoFijo, Int32>, IServiciosActivoFijo
    {
        /// <summary>
        /// Structure type passed to BuscarEstructuraPorTipo in SaveSL to fetch the level layout
        /// whose per-level digit counts are read for this tree.
        /// </summary>
        private const int TipoEstructuraActivoFijo = 4;

        public int TieneRelacionCuentaContable(int idCuentaContable, SqlTransaction SqlTrans)
        {
            return _DAO_SQL.TieneRelacionCuentaContable(idCuentaContable, SqlTrans);
        }

        public List<ActivoFijoCombo> ObtenerActivosFijosCombo(int idEmpresa, int idSucursal)
        {            
            return _DAO_SQL.ObtenerActivosFijosCombo(idEmpresa, idSucursal);
        }
        public List<ConsultaGenerica> ObtenerActivosFijosConsultaGenerica(int idEmpresa, int idSucursal)
        {
            // Runs inside the transaction currently open for the session's database, so the query
            // sees uncommitted changes made in that transaction.
            return _DAO_SQL.ObtenerActivosFijosConsultaGenerica(idEmpresa, idSucursal, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString()));
        }

        public ActivoFijoCombo ObtenerActivoFijoComboPorId(int idActivoFijo)
        {
            // Passes a null transaction, unlike ObtenerItemNivelPorId, which looks up the same
            // combo inside the current transaction.
            return _DAO_SQL.ObtenerActivoFijoComboPorId(idActivoFijo, null);
        }

        /// <summary>
        /// Public entry point; all the work happens in SaveSL, and the other public CRUD methods
        /// below follow the same pattern with their SL counterparts.
        /// </summary>
        public ActivoFijo Save(ActivoFijo entity)
        {
            return SaveSL(entity);
        }

        public ActivoFijo SaveSL(ActivoFijo entity)
        {
            // The collaborating services are resolved by name from the Spring context on every
            // call, so these object names must exist in the container configuration.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEstructuraNivel servEstructuraNivel = (IServiciosEstructuraNivel)ctx.GetObject("ServiciosEstructuraNivel");
            IServiciosNivel servNiveles = (IServiciosNivel)ctx.GetObject("ServiciosNivel");
            IServiciosUsuario serviciosUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            // Creates the audit block when missing so the stamps below cannot fail on a null
            // reference.
            if (entity.InformacionGenerica == null)
            {
                entity.InformacionGenerica = new InformacionGenerica();
            }
            // Alta is overwritten with today's date on every save, for new and existing records
            // alike.
            entity.InformacionGenerica.Alta = DateTime.Today;
            // The session user id is converted through ToString and int.Parse, so a missing or
            // non-numeric id makes the save throw before anything is persisted.
            entity.InformacionGenerica.CodigoPersona = serviciosUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(this.sm.idUsuario.ToString()));
            // An Id of 0 marks a record that has never been stored; any other value is treated as
            // existing and updated instead of inserted.
            if (entity.Id != 0)
            {
                _DAO.Update(entity);

            }
            else
            {
                // A null print line is replaced with an empty string before the first insert.
                if (entity.LineaImpresion == null)
                    entity.LineaImpresion = "";

                _DAO.Save(entity);
            }
            string lineaImpresion = "";

            ActivoFijo tempCuenta = entity;
            EstructuraNivel estructuraNivel = servEstructuraNivel.BuscarEstructuraPorTipo(TipoEstructuraActivoFijo);
            int numeroDigitos = 0;

            // Climbs from the entity to the root, loading each ancestor and reading the digit
            // count for that ancestor's level; NombresNiveles is indexed with NumeroNivel - 1
            // because level numbers start at 1.
            while (tempCuenta.Padre != null)
            {
                ActivoFijo cuentaPadre = FindById(tempCuenta.Padre.Id);
                numeroDigitos = estructuraNivel.NombresNiveles[cuentaPadre.NumeroNivel - 1].NumeroDigitos;

                lineaImpresion = cuentaPadre.Clave.ToString(RellenaCerosLineaImpresion(numeroDigitos)) + " " + lineaImpresion;

                if (cuentaPadre != null)
                {
                    tempCuenta = cuentaPadre;
                }
                else
                {
                    tempCuenta = new ActivoFijo();
                }
            }
            // The entity's own level uses the same lookup, so its NumeroNivel must be at least 1
            // and within the structure's levels.
            numeroDigitos = estructuraNivel.NombresNiveles[entity.NumeroNivel - 1].NumeroDigitos;
            string clave = entity.Clave.ToString(RellenaCerosLineaImpresion(numeroDigitos));
            if (clave.ToString().Length != ((string)(entity.Clave.ToString())).Length)
                lineaImpresion += clave;
            else
                lineaImpresion += entity.Clave;
            // A second update runs after the insert or update above, so a new record already has
            // its Id when this call and the later Id-based calls are made.
            _DAO.Update(entity);

            // With a Baja date the date is pushed down to the sub-levels; without one the overload
            // taking true is called instead.
            if (entity.InformacionGenerica.Baja != null)
            {
                servNiveles.GuardarFechaSubNiveles(entity.Id, "ActivoFijo", Convert.ToDateTime(entity.InformacionGenerica.Baja));
            }
            else
            {
                servNiveles.GuardarFechaSubNiveles(entity.Id, "ActivoFijo", true);
            }


            //Al guardar una agregación, reparar el árbol del sistema
            RepararActivosFijos(entity.Empresa.Id, entity.Sucursal.Id, entity.Id);

            // Returns the same instance that was passed in, now carrying the Id assigned on
            // insert.
            return entity;
        }

        public ActivoFijo FindById(Int32 id)
        {
            return FindByIdSL(id);
        }

        public ActivoFijo FindByIdSL(Int32 id)
        {
            return _DAO.FindById(id);
        }

        public IList<ActivoFijo> FindAll()
        {
            return FindAllSL();
        }

        public IList<ActivoFijo> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public ActivoFijo Update(ActivoFijo entity)
        {
            return UpdateSL(entity);
        }

        /// <summary>
        /// Unlike SaveSL, this expects InformacionGenerica to be present, stamps Cambio rather than
        /// Alta, and does not propagate dates to sub-levels.
        /// </summary>
        public ActivoFijo UpdateSL(ActivoFijo entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuario serviciosUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            entity.InformacionGenerica.Cambio = DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = serviciosUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(this.sm.idUsuario.ToString()));

            //Actualamos los activos en el arbol
            _DAO_SQL.RepararActivosFijos(entity.Empresa.Id, entity.Sucursal.Id, entity.Id, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
            // The tree repair above runs in the current transaction before this NHibernate update
            // is issued, so the repair works from the stored values rather than the new ones.
            return _DAO.Update(entity);
        }

        public void Delete(ActivoFijo entity)
        {
            DeleteSL(entity);
        }

        public void DeleteSL(ActivoFijo entity)
        {
            // Removes the entity through the DAO alone; no tree repair or sub-level update
            // follows, unlike saving.
            _DAO.MakeTransient(entity);
        }

        /// <summary>
        /// Downloads the page for the given year, reads the first tbody found anywhere in it and
        /// returns a table mapping each row's letter-only label to its numeric text.
        /// </summary>
        public Hashtable ObtenerInpc(int anio)
        {
            Hashtable ht = new Hashtable();
            try
            {
                //http://omawww.sat.gob.mx/informacion_fiscal/tablas_indicadores/Paginas/inpc_1997.aspx
                string url = "http://omawww.sat.gob.mx/informacion_fiscal/tablas_indicadores/Paginas/inpc_" + anio + ".aspx";
                HtmlDocument doc = new HtmlDocument();
                // ElementsFlags is static, so marking br as an empty element applies to every
                // later HtmlAgilityPack parse in the process, not only this document.
                HtmlNode.ElementsFlags["br"] = HtmlElementFlag.Empty;
                doc.OptionWriteEmptyNodes = true;

                WebRequest request = HttpWebRequest.Create(url);

                Stream ss = request.GetResponse().GetResponseStream();
                doc.Load(ss);
                ss.Close();

                string xPath = "//tbody";
                // SelectSingleNode returns null when the page has no tbody, and the Count check
                // below then throws, which ends in the catch and reaches the caller.
                HtmlNode tabla = doc.DocumentNode.SelectSingleNode(xPath);
                Regex regex = new Regex("[^A-Za-z]");
                Regex regex2 = new Regex(@"[^0-9\.]");
                // Only tables with more than two child nodes are read; the loop visits every
                // second child node starting at index 2, and the i < Count test skips the last
                // pass, where i equals Count.
                if (tabla.ChildNodes.Count > 2)
                {
                    for (int i = 2; i <= tabla.ChildNodes.Count; i = i + 2)
                    {
                        if (i < tabla.ChildNodes.Count)
                        {
                            if (tabla.ChildNodes[i].ChildNodes.Count > 0)
                            {
                                // Only the first cell's child count is checked, yet the code reads
                                // child 1 of cells 0 and 2, so rows must have at least three
                                // cells, each with a second child node.
                                if (tabla.ChildNodes[i].ChildNodes[0].ChildNodes.Count > 0)
                                {
                                    // The key keeps only letters, e.g. "Ene 1" becomes "Ene"; the
                                    // value keeps only digits and dots, e.g. "1,234.5" becomes
                                    // "1234.5".
                                    string clave = regex.Replace(tabla.ChildNodes[i].ChildNodes[0].ChildNodes[1].InnerText, "");
                                    string inpc = regex2.Replace(tabla.ChildNodes[i].ChildNodes[2].ChildNodes[1].InnerText, "");

                                    // Values are stored as strings, and Hashtable.Add throws if
                                    // two rows reduce to the same key.
                                    ht.Add(clave, inpc);

                                }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Any network or parsing error propagates to the caller; no partial table is
                // returned.
                throw ex;
            }
            return ht;
        }
        public void RepararActivosFijos(int idEmpresa, int idSucursal, int id)
        {
            // Rebuilds the tree data for the given company, branch and record through _DAO_SQL
            // inside the current transaction.
            _DAO_SQL.RepararActivosFijos(idEmpresa, idSucursal, id, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
        }
        public int ObtenerClaveSiguiente(int idEmpresa, int idSucursal, int idPadre)
        {
            return _DAO_SQL.ObtenerClaveSiguiente(idEmpresa, idSucursal, idPadre);
        }

        public string BuscarNombreCuentaPorClave(int idEmpresa, int idSucursal, int idPadre, int clave)
        {
            return _DAO_SQL.BuscarNombreCuentaPorClave(idEmpresa, idSucursal, idPadre, clave);
        }
        #region LINEA IMPRESION

        /// <summary>
        /// Produces num zeros for use as a custom numeric format, e.g. 3 gives "000", so
        /// 7.ToString("000") yields "007"; 0 gives an empty string, which formats the number with
        /// no padding.
        /// </summary>
        private string RellenaCerosLineaImpresion(int num)
        {
            string valor = "";

            for (int i = 0; i < num; i++)
            {
                valor = valor + "0";
            }

            return valor;
        }

        #endregion
        // Metodos buscar activo
        public ActivoFijo BuscarActivo(int tipo, int idEmpresa, int idSucursal, int idActivo)
        {
            // tipo selects 1 first, 2 previous, 3 next, 4 last or 5 the given id, in the order of
            // the level's print line. When nothing is chosen it returns a new ActivoFijo holding
            // only Empresa and Sucursal.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            int idNivel = 0;
            int idSiguiente = 0;
            int idAnterior = 0;
            ActivoFijo _cuentaObj = new ActivoFijo()
            {
                Empresa = new EmpresaDTO { Id = idEmpresa },
                Sucursal = new SucursalDTO { Id = idSucursal }};
            // The ids are ints concatenated into the SQL text; ordering by n.lineaImpresion is
            // what defines first, previous, next and last.
            DataTable listaIdsActivos = sbd.ObtenerDataTable(trans, "select n.id,n.lineaImpresion from tblNiveles n inner join tblActivosFijos ac on ac.idNivel = n.id where ac.idEmpresa = " + idEmpresa + " and ac.idSucursal = " + idSucursal + " order by n.lineaImpresion");
            List<int> listaIds = new List<int>();

            foreach (DataRow d in listaIdsActivos.Rows)
            {
                listaIds.Add(Convert.ToInt32(d[0]));
            }

            if (listaIds.Count > 0)
            {
                switch (tipo)
                {
                    case 1:
                        // Every selection below needs a non-empty list; with no assets for the
                        // company and branch, idNivel stays 0 for all values of tipo.
                        idNivel = listaIds[0];
                        break;
                    case 2:
                        // Trace with ids [10,20,30] and idActivo 20: the first pass sets
                        // idAnterior to 10 without a match, the second matches and picks 10; for
                        // idActivo 10 the first id is returned itself, and an id not in the list
                        // leaves idNivel at 0.
                        foreach (int nq in listaIds)
                        {
                            int nivelBuscado = nq;
                            if (idAnterior == 0)
                                idAnterior = nivelBuscado;
                            if (nivelBuscado == idActivo)
                            {
                                idNivel = idAnterior;
                                break;
                            }
                            idAnterior = nivelBuscado;
                        }
                        break;
                    case 3:
                        // Only a match sets idNivel; trace with [10,20,30]: idActivo 20 is at
                        // index 1, so index 2 gives 30; idActivo 30 is last and returns itself;
                        // the idSiguiente values assigned before a match never reach the result.
                        foreach (int nq in listaIds)
                        {
                            int nivelBuscado = nq;
                            if (idSiguiente == 0)
                            {
                                if (listaIds.Count > 1)
                                {
                                    idSiguiente = listaIds[1];
                                }
                                else
                                {
                                    idSiguiente = nivelBuscado;
                                }
                            }
                            if (nivelBuscado == idActivo)
                            {
                                if ((listaIds.IndexOf(nivelBuscado) + 1) < listaIds.Count)
                                {
                                    idSiguiente = listaIds[listaIds.IndexOf(nivelBuscado) + 1];
                                }
                                else
                                {
                                    idSiguiente = nivelBuscado;
                                }
                                idNivel = idSiguiente;
                                break;
                            }
                            idSiguiente = nivelBuscado;
                        }
                        break;
                    case 4:
                        idNivel = listaIds[listaIds.Count - 1];
                        break;
                    case 5:
                        // Returns the requested id directly, without checking that it appears in
                        // the list, as long as the list has at least one entry.
                        idNivel = idActivo;
                        break;
                }
            }
            if (idNivel > 0)
            {
                // Any positive id is reloaded through FindById, so a returned record is a full
                // entity rather than the placeholder built above.
                _cuentaObj = this.FindById(idNivel);
            }
            return _cuentaObj;
        }

        public List<ItemNivel> ObtenerItemsNivel(int idEmpresa, int idSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            List<ItemNivel> ListaNiveles = new List<ItemNivel>();
            List<ActivoFijoCombo> listaNivelesCuenta = this.ObtenerActivosFijosCombo(idEmpresa, idSucursal);
            // Splits the flat list into nine per-level instance fields that AgregarItemsNivel
            // reads during recursion; items with a level outside 1 to 9 never appear in the
            // result.
            _listN1 = listaNivelesCuenta.Where(f => f.NumeroNivel == 1).ToList();
            _listN2 = listaNivelesCuenta.Where(f => f.NumeroNivel == 2).ToList();
            _listN3 = listaNivelesCuenta.Where(f => f.NumeroNivel == 3).ToList();
            _listN4 = listaNivelesCuenta.Where(f => f.NumeroNivel == 4).ToList();
            _listN5 = listaNivelesCuenta.Where(f => f.NumeroNivel == 5).ToList();
            _listN6 = listaNivelesCuenta.Where(f => f.NumeroNivel == 6).ToList();
            _listN7 = listaNivelesCuenta.Where(f => f.NumeroNivel == 7).ToList();
            _listN8 = listaNivelesCuenta.Where(f => f.NumeroNivel == 8).ToList();
            _listN9 = listaNivelesCuenta.Where(f => f.NumeroNivel == 9).ToList();
            // Each level-1 item becomes a root, and its whole subtree is built recursively before
            // the next root is added.
            foreach (ActivoFijoCombo _cuenta in _listN1)
            {
                ListaNiveles.Add(AgregarItemsNivel(_cuenta, 1));
            }
            return ListaNiveles;
        }

        private ItemNivel AgregarItemsNivel(ActivoFijoCombo _cuenta, int NumeroNivel)
        {
            ItemNivel _itemHijo = ObtenerItemNivel(_cuenta);
            // Children are looked up only when the combo reports NumeroHijos greater than zero, so
            // a wrong count hides real children or yields an empty Detalle.
            if (_itemHijo.NumeroHijos > 0)
            {
                List<ActivoFijoCombo> _ListaCuentasN = null;
                // Children come from the next level's list, matched by IdPadre against the current
                // item's Id, and each child is expanded one level deeper.
                switch (NumeroNivel + 1)
                {
                    case 2:
                        _ListaCuentasN = this._listN2.Where(f => f.IdPadre == _cuenta.Id).ToList();
                        break;
                    case 3:
                        _ListaCuentasN = this._listN3.Where(f => f.IdPadre == _cuenta.Id).ToList();
                        break;
                    case 4:
                        _ListaCuentasN = this._listN4.Where(f => f.IdPadre == _cuenta.Id).ToList();
                        break;
                    case 5:
                        _ListaCuentasN = this._listN5.Where(f => f.IdPadre == _cuenta.Id).ToList();
                        break;
                    case 6:
                        _ListaCuentasN = this._listN6.Where(f => f.IdPadre == _cuenta.Id).ToList();
                        break;
                    case 7:
                        _ListaCuentasN = this._listN7.Where(f => f.IdPadre == _cuenta.Id).ToList();
                        break;
                    case 8:
                        _ListaCuentasN = this._listN8.Where(f => f.IdPadre == _cuenta.Id).ToList();
                        break;
                    case 9:
                        _ListaCuentasN = this._listN9.Where(f => f.IdPadre == _cuenta.Id).ToList();
                        break;
                }
                for (int j = 0; j < _ListaCuentasN.Count; j++)
                {
                    _itemHijo.Detalle.Add(AgregarItemsNivel(_ListaCuentasN[j], NumeroNivel + 1));
                }
            }
            return _itemHijo;
        }


        private ItemNivel ObtenerItemNivel(ActivoFijoCombo _cuenta)
        {
            // Copies the combo's fields one for one, fixes Tipo to ActivoFijo and starts Detalle
            // empty for AgregarItemsNivel to fill.
            ItemNivel _itemNew = new ItemNivel()
            {
                Id = _cuenta.Id,
                Clave = _cuenta.Clave,
                Nombre = _cuenta.Nombre,
                NumeroNivel = _cuenta.NumeroNivel,
                Detalle = new List<ItemNivel>(),
                NumeroHijos = _cuenta.NumeroHijos,
                IdEmpresa = _cuenta.IdEmpresa,
                IdSucursal = _cuenta.IdSucursal,
                IdPadre = _cuenta.IdPadre,
                Tipo = enumTipoNivel.ActivoFijo,
                LineaImpresion = _cuenta.LineaImpresion
            };

            return _itemNew;
        }
        public ItemNivel ObtenerItemNivelPorId(int idNivel)
        {
            ActivoFijoCombo _cuenta = this._DAO_SQL.ObtenerActivoFijoComboPorId(idNivel, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
            return ObtenerItemNivel(_cuenta);
        }

        #region Métodos para documentos de venta y compra

        public DocumentoVentaCompra ObtenerDocumentosPorIdActivo(int idActivoFijo)
        {
            // HQL query for the document linked to the asset with Tipo 3; the single object
            // returned by FindObjectByQuery is cast to DocumentoVentaCompra.
            return (DocumentoVentaCompra)this._DAO.FindObjectByQuery(string.Format("from DocumentoVentaCompra d where d.ActivoFijo.Id = {0} and d.Tipo = 3", idActivoFijo), new string[0], new object[0]);
        }

        public void EliminarDocumentoVentaCompra(int idDetalle)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            // Deletion is delegated entirely to the document service resolved from the Spring
            // context under this name.
            IServiciosDocumentoVentaCompra serviciosDocumentoVentaCompra = (IServiciosDocumentoVentaCompra)ctx.GetObject("ServiciosDocumentoVentaCompra");
            serviciosDocumentoVentaCompra.EliminarDocumentoVentaCompra(idDetalle);
        }

        #endregion
    }
}

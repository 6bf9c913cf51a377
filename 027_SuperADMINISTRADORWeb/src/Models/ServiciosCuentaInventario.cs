/*
 * Implements the inventory account service, which loads, builds, saves, updates and deletes
 * CuentaInventario entities through the injected DAO and answers several lookups. Some lookups use
 * the DAO's object queries. Others fetch the ServiciosBaseDatos object from the Spring context and
 * run SQL against tblCuentasInventario inside the current NHibernate transaction of the session's
 * database. A typical edit builds the entity with ObtenerCuentaInventario from form values and
 * then persists it with Save, SaveSL or Update. On save, a duplicate Clave reported by the key
 * check is replaced by the key carried in the exception instead of failing.
 */
namespace SuperADMINISTRADOR.Web.Models
{
    using System;
    using System.Collections.Generic;
    using SuperADMINISTRADOR.Core.DataInterfaces;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core;
    using Spring.Context.Support;
    using Spring.Context;
    using System.Data.SqlClient;

    using System.Data;
    using VelleLio.Base.Data;
    using VelleLio.Base.View;
    using VelleLio.Base.Excepciones;



    public class ServiciosCuentaInventario : ServiciosBarraBotones<CuentaInventario, int>, IServiciosCuentaInventario
    {
        private readonly ICuentaInventarioDAO _DAO;

        /// <summary>
        /// Per-instance session accessor: its currentDataBase picks which database's transaction
        /// the SQL runs in, and its idUsuario identifies the user stamped on built or saved
        /// entities.
        /// </summary>
        SessionManager sm = new SessionManager();
        public ServiciosCuentaInventario(ICuentaInventarioDAO dao) : base( dao) { _DAO = dao;  }



        /// <summary>
        /// Returns the costing type of one inventory account, or of the lowest-Id account when the
        /// id is 0, and falls back to MANUAL when no row comes back or the column is empty. A
        /// stored value of 2, for example, is cast directly to the enum member whose value is 2.
        /// </summary>
        public enumTipoCosteoArticulo ObtenerCosteoCuentaInventario(int idCuentaInventario) {

            IApplicationContext context = ContextRegistry.GetContext();
            var sqlServicios = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            var transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            enumTipoCosteoArticulo valor = enumTipoCosteoArticulo.MANUAL;

            CuentaInventario migraEmpresaTemp = new CuentaInventario();
            string query = string.Empty;
            
            // Id 0 selects every account ordered by Id, and only the first row, the one with the
            // lowest Id, is read below.
            if (idCuentaInventario != 0)
                query = string.Format("select tipoCostoVenta from tblCuentasInventario ci where ci.Id = {0}", idCuentaInventario);
            else
                query = string.Format("select  tipoCostoVenta from tblCuentasInventario ci order by ci.Id ");

            int TipoCosteo = 0;
            DataTable dt = sqlServicios.ObtenerDataTable(transaccion, query);
            if (dt.Rows.Count > 0)
            {
                // A database NULL turns into an empty string and leaves the MANUAL default in
                // place; otherwise the cell is unboxed as an int, so the column must hold an
                // integer.
                if (!string.IsNullOrEmpty(dt.Rows[0][0].ToString()))
                {
                    TipoCosteo = (int)dt.Rows[0][0];
                    valor = (enumTipoCosteoArticulo)TipoCosteo;
                }
            }
            return valor;
        }

        public CuentaInventario ObtenerCuentaInventariosPorClave(int clave)
        {
            return _DAO.FindByProperties(new string[] { "Clave" }, new object[] { clave });
        }

        public string ObtenerNombreTipoCosteo(int id)
        {
            // Navigates from the account to its TipoCostoVenta and returns that type's Nombre as a
            // string.
            return _DAO.FindObjectByQuery("select ci.TipoCostoVenta.Nombre from CuentaInventario ci where ci.Id =" + id, new string[0], new object[0]).ToString();
        }
        public string ObtenerNombreCuentaInventario(int idCuenta)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            var sqlServicios = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            var transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // Ids of zero or below skip the database and return a fixed placeholder name.
            if (idCuenta > 0)
                return sqlServicios.ExecuteScalar(transaccion, "select nombre from tblCuentasInventario with(nolock) where id = " + idCuenta).ToString();
            else
                return "Cuenta no Definida en el Registro";
        }
        public IList<CuentaInventario> ObtenerTipoComprobanteParaMovimientoInventario()
        {
            IList<CuentaInventario> listado = new List<CuentaInventario>();
            // The projection query yields an ArrayList of object arrays ordered Id, Clave, Nombre,
            // which the loop copies into lightweight CuentaInventario instances that carry only
            // those three fields.
            System.Collections.ArrayList ordenesProduccionDetalles = (System.Collections.ArrayList)_DAO.FindObjectsByQuery("select Id, Clave, Nombre  from CuentaInventario", 1);

            for (int i = 0; i < ordenesProduccionDetalles.Count; i++)
            {
                listado.Add(new CuentaInventario()
                {
                    Id = (int)((Object[])ordenesProduccionDetalles[i])[0],
                    Clave = (int)((Object[])ordenesProduccionDetalles[i])[1],
                    Nombre = ((Object[])ordenesProduccionDetalles[i])[2].ToString()
                });
            }
            return listado;
        }


        /// <summary>
        /// Builds a CuentaInventario from form values without saving it. Id 0 starts a new entity,
        /// and any other Id loads the stored one, so fields not set here keep their stored values.
        /// </summary>
        public CuentaInventario ObtenerCuentaInventario(int Id,
            int clave,
            String nombre,
            Nullable<int> tipoCuentaInventario,
            Nullable<int> tipoCostoVenta,
            String cuentaSAVentas,
            String cuentaInventarios,
            String cuentaSegunTipoCuentaInventario,
            String cuentaSegunClaseInventario,
            String cuentaDepreciacionActualizada,
            String cuentaCostoVentas,
            String contraCuentaDepreciacionActualizada,
            String codigoContable,
            String baja,
            String comentarios )
        {
            IApplicationContext context = ContextRegistry.GetContext();
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosUsuario servUsuario = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosUsuario)context.GetObject("ServiciosUsuario");

            CuentaInventario cuentaInventario = new CuentaInventario();
            if (Id != 0)
            {
                cuentaInventario = this.FindById(Id);
            }
            // Both new and loaded entities need an InformacionGenerica before the comment, user
            // and dates are written into it below.
            if (cuentaInventario.InformacionGenerica == null)
            {
                cuentaInventario.InformacionGenerica = new InformacionGenerica();
            }

            cuentaInventario.Clave = clave;
            cuentaInventario.Nombre = nombre;
            // Related types are attached as new objects holding only the Id, so they point at
            // existing rows; a missing value clears the link.
            if (tipoCuentaInventario.HasValue)
            {
                cuentaInventario.TipoCuentaInventario = new TipoCuentaInventario();
                cuentaInventario.TipoCuentaInventario.Id = int.Parse(tipoCuentaInventario.ToString());
            }
            else
            {
                cuentaInventario.TipoCuentaInventario = null;
            }
            if (tipoCostoVenta.HasValue)
            {
                cuentaInventario.TipoCostoVenta = new TipoCostoVenta();
                cuentaInventario.TipoCostoVenta.Id = int.Parse(tipoCostoVenta.ToString());
            }
            else
            {
                cuentaInventario.TipoCostoVenta = null;
            }

            cuentaInventario.InformacionGenerica.Comentario = comentarios;
            // The current session user is recorded as the person on every build, whether the
            // entity is new or existing.
            UsuarioDTO usuarioDTO = servUsuario.FindDTOById(int.Parse(sm.idUsuario));
            cuentaInventario.InformacionGenerica.CodigoPersona = usuarioDTO;
            // An empty string clears Baja; any other value is parsed as a date and cut down to its
            // day, so the time part is dropped.
            if (baja == "")
            {
                cuentaInventario.InformacionGenerica.Baja = null;
            }
            else
            {
                cuentaInventario.InformacionGenerica.Baja = Convert.ToDateTime(Convert.ToDateTime(baja).ToString("dd/MM/yy"));
            }
            // New entities get today as Alta and no Cambio; existing ones keep their Alta and get
            // today as Cambio.
            if (Id == 0)
            {
                cuentaInventario.InformacionGenerica.Cambio = null;
                cuentaInventario.InformacionGenerica.Alta = System.DateTime.Today.ToLocalTime();
            }
            else
            {
                cuentaInventario.InformacionGenerica.Cambio = System.DateTime.Today;
            }


            return cuentaInventario;
        }
        /// <summary>
        /// If the key check throws ClaveExistenteException, the entity takes the replacement key
        /// from ClaveNueva and is saved with it, so "15" becomes Clave 15. Any other exception is
        /// rethrown. With no exception, the entity is saved with its own Clave.
        /// </summary>
        public CuentaInventario Save(CuentaInventario entity)
        {
            try
            {
                ExisteEntidadPorClave(new string[] { "Clave" }, new object[] { entity.Clave });
            }
            catch (ClaveExistenteException cee)
            {
                entity.Clave = int.Parse(cee.ClaveNueva);
                return _DAO.Save(entity);
            }
            catch (Exception ee)
            {
                throw ee;
            }

            return _DAO.Save(entity);
        }
        public CuentaInventario SaveSL(CuentaInventario entity)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            var serUsuario = (IServiciosUsuario)context.GetObject("ServiciosUsuario");
            // Unlike Save, this variant stamps Alta with today and the session user before the key
            // check, so entity.InformacionGenerica must already be set.
            entity.InformacionGenerica.Alta = System.DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = serUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));
            try
            {
                ExisteEntidadPorClave(new string[] { "Clave" }, new object[] { entity.Clave });
            }
            catch (ClaveExistenteException cee)
            {
                entity.Clave = int.Parse(cee.ClaveNueva);
                return _DAO.Save(entity);
            }
            catch (Exception ee)
            {
                throw ee;
            }

            return _DAO.Save(entity);
        }
        public CuentaInventario Update(CuentaInventario entity)
        {
            return _DAO.Update(entity);
        }
        public CuentaInventario UpdateSL(CuentaInventario entity)
        {
            return _DAO.Update(entity);
        }
        public void Delete(CuentaInventario entity)
        {
            _DAO.MakeTransient(entity);
        }
        public CuentaInventario FindById(int id)
        {
            return _DAO.FindById(id);
        }
        public IList<CuentaInventario> FindAll()
        {
            return _DAO.FindAll();
        }

    }
}

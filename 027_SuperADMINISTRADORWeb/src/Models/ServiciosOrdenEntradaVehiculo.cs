/*
 * Service for vehicle entry orders that sits between the web layer and an injected DAO, and also
 * fetches other services by name from the Spring context. Orders are read in two ways: an HQL
 * query by folio, company and branch through the DAO, or a raw SQL join read into a DataTable and
 * mapped by column position into an order with its company, branch, vehicle, driver, supplier,
 * user and company address. SaveSL and UpdateSL stamp the generic audit information with the date
 * and the current user's key and name, taken from the shared SessionManager, before handing the
 * entity to the DAO. SaveSL lets the key check assign a new key, while UpdateSL first requires
 * company access.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using NHibernate;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

using Spring.Context;
using Spring.Context.Support;

using VelleLio.Base;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosOrdenEntradaVehiculo : ServiciosBarraBotones<OrdenEntradaVehiculo, long>, IServiciosOrdenEntradaVehiculo
    {
        /// <summary>
        /// Typed as the order DAO so order-specific members such as FindObjectByQuery can be
        /// called; the constructor also passes the same object to the base class.
        /// </summary>
        private IOrdenEntradaVehiculoDAO _DAO;
        /// <summary>
        /// Per-instance session helper; its currentDataBase, idUsuario and idEmpresa values choose
        /// the transaction, the user stamped on audit data and the company checked for access.
        /// </summary>
        SessionManager sm = new SessionManager();

        public ServiciosOrdenEntradaVehiculo(IOrdenEntradaVehiculoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public OrdenEntradaVehiculo BuscarOrdenEntradaVehiculo(long folio, int idEmpresa, int idSucursal)
        {
            // Folio, company and branch are formatted straight into the HQL text, which is why the
            // parameter name and value arrays below are empty; for folio 15, company 2 and branch
            // 3 the filter reads Clave = 15 and Empresa.Id = 2 and Sucursal.Id = 3.
            string statment = string.Format("from OrdenEntradaVehiculo where Clave = {0} and Empresa.Id = {1} and Sucursal.Id = {2}", folio, idEmpresa, idSucursal);
            // The DAO's single result is cast to the entity type and returned as is.
            return (OrdenEntradaVehiculo)_DAO.FindObjectByQuery(statment, new string[0], new object[0]);
        }

        /// <summary>
        /// Builds the order with plain SQL instead of the DAO so that related keys, names and the
        /// company address arrive in one query. With no matching row the loop never runs, and a
        /// fresh, empty entity is returned rather than null.
        /// </summary>
        public SuperADMINISTRADOR.Core.OrdenEntradaVehiculo ObtenerOrdenEntradaVehiculosPorId(long id)
        {
            IApplicationContext oServicesContainer = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos ServiciosBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)
                 oServicesContainer.GetObject("ServiciosBaseDatos");
            DataTable OrdenEntradaVehiculoDT;
            // The query shares the transaction the NHibernate helper already holds for the
            // session's database.
            SqlTransaction TRANSACTION = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            OrdenEntradaVehiculo OrdenEntradaVehiculoEntity = new SuperADMINISTRADOR.Core.OrdenEntradaVehiculo();
            // Select order fixes the indexes read below: 0 order id, 1-3 company, 4-6 branch, 7
            // order key, 8 marcador, 9-11 vehicle, 12-14 driver, 15 date, 16-18 supplier, 19-22
            // contact through vehicle state, 23-25 user, 26-42 company address. Inserting a column
            // shifts every later index. Company and branch are inner joins, so an order lacking
            // either returns no row; the other joins are left joins whose missing matches arrive
            // as DBNull.
            string sQuery = " select osv.id,e.id,e.clave,e.nombre,s.id,s.clave,s.nombre,osv.clave,osv.marcador, v.id,v.clave,v.nombre,cf.id,cf.clave,cf.nombre,osv.fecha, p.id,p.clave,p.nombre,osv.contacto,osv.telefono,osv.actividadEquipo,osv.estadoVehiculo,u.id,u.clave,u.nombre," +
                            //DATOS DE LA EMPRESA
                            " dirEmp.id, " +

                            " dirEmp.geneCP, " +

                            " dirEmp.geneCalle, " +

                             " dirEmp.geneCiudad, " +
                            " dirEmp.geneColonia, " +

                            " dirEmp.geneEntre, " +
                            " dirEmp.geneEstado, " +

                            " dirEmp.geneEstadoNombre, " +
                            " dirEmp.geneInternet, " +

                            " dirEmp.geneMunicipio, " +
                            " dirEmp.geneNumeroExterior, " +

                            " dirEmp.geneNumeroInterior, " +
                            " dirEmp.genePais, " +

                            " dirEmp.genePaisNombre, " +
                            " dirEmp.geneTelefono, " +

                            " dirEmp.nombre, " +
                            " dirEmp.rfc " +
                            " from tblOrdenEntradaVehiculo as osv" +
                            " inner join tblEmpresas as e on e.id = osv.idEmpresa" +
                            " left join tblDirecciones dirEmp WITH(NOLOCK) on dirEmp.id = e.idDireccion" +
                            " inner join tblSucursales as s on s.id = osv.idSucursal" +
                            " left join tblVehiculos as v on v.id = osv.idVehiculo" +
                            " left join tblChoferes as cf on cf.id = osv.idChofer" +
                            " left join tblProveedores as p on p.id = osv.idProveedor" +
                            " left join tblUsuarios as u on u.id  = osv.codigoUsuario" +
                            " where osv.id =" + id;
            OrdenEntradaVehiculoDT = ServiciosBaseDatos.ObtenerDataTable(TRANSACTION, sQuery);

            #region Llenado Object OrdenEntradaVehiculo

            if (OrdenEntradaVehiculoDT.Rows.Count > 0)
            {
                // Every row overwrites the same entity, so if the joins ever produced several rows
                // the last one read wins.
                foreach (DataRow itemOrdenEntradaVehiculo in OrdenEntradaVehiculoDT.Rows)
                {
                    OrdenEntradaVehiculoEntity.Id = long.Parse(itemOrdenEntradaVehiculo[0].ToString());
                    OrdenEntradaVehiculoEntity.Empresa = new EmpresaDTO
                    {
                        Id = int.Parse(itemOrdenEntradaVehiculo[1].ToString()),
                        Clave = int.Parse(itemOrdenEntradaVehiculo[2].ToString()),
                        Nombre = itemOrdenEntradaVehiculo[3].ToString()
                    };


                    OrdenEntradaVehiculoEntity.Sucursal = new SucursalDTO
                    {
                        Id = int.Parse(itemOrdenEntradaVehiculo[4].ToString()),
                        Clave = int.Parse(itemOrdenEntradaVehiculo[5].ToString()),
                        Nombre = itemOrdenEntradaVehiculo[6].ToString()
                    };
                    OrdenEntradaVehiculoEntity.Clave = int.Parse(itemOrdenEntradaVehiculo[7].ToString());
                    OrdenEntradaVehiculoEntity.Marcador = int.Parse(itemOrdenEntradaVehiculo[8].ToString());
                    // A left join with no vehicle yields DBNull, whose ToString is empty, so the
                    // vehicle becomes a blank object instead of reaching int.Parse.
                    if (!string.IsNullOrEmpty(itemOrdenEntradaVehiculo[9].ToString()))
                    {
                        OrdenEntradaVehiculoEntity.Vehiculo = new Vehiculo
                        {
                            Id = int.Parse(itemOrdenEntradaVehiculo[9].ToString()),
                            Clave = int.Parse(itemOrdenEntradaVehiculo[10].ToString()),
                            Nombre = itemOrdenEntradaVehiculo[11].ToString()
                        };
                    }
                    else
                    {
                        OrdenEntradaVehiculoEntity.Vehiculo = new Vehiculo();
                    }
                    // Driver and supplier columns are parsed without that empty check, so
                    // int.Parse throws FormatException unless the order has a matching driver and
                    // supplier row.
                    OrdenEntradaVehiculoEntity.Chofer = new Chofer
                    {
                        Id = int.Parse(itemOrdenEntradaVehiculo[12].ToString()),
                        Clave = int.Parse(itemOrdenEntradaVehiculo[13].ToString()),
                        Nombre = itemOrdenEntradaVehiculo[14].ToString()
                    };
                    // The date goes through its text form and back, both under the current
                    // culture.
                    OrdenEntradaVehiculoEntity.Fecha = DateTime.Parse(itemOrdenEntradaVehiculo[15].ToString());
                    OrdenEntradaVehiculoEntity.Proveedor = new ProveedorDTO
                    {
                        Id = int.Parse(itemOrdenEntradaVehiculo[16].ToString()),
                        Clave = int.Parse(itemOrdenEntradaVehiculo[17].ToString()),
                        Nombre = itemOrdenEntradaVehiculo[18].ToString()
                    };
                    OrdenEntradaVehiculoEntity.Contacto = itemOrdenEntradaVehiculo[19].ToString();
                    OrdenEntradaVehiculoEntity.Telefono = itemOrdenEntradaVehiculo[20].ToString();
                    OrdenEntradaVehiculoEntity.ActividadEquipo = itemOrdenEntradaVehiculo[21].ToString();
                    OrdenEntradaVehiculoEntity.EstadoVehiculo = itemOrdenEntradaVehiculo[22].ToString();
                    // Column 23, the user id, is not read; only the user's key and name are kept,
                    // as text.
                    OrdenEntradaVehiculoEntity.UsuarioClave = itemOrdenEntradaVehiculo[24].ToString();
                    OrdenEntradaVehiculoEntity.UsuarioNombre = itemOrdenEntradaVehiculo[25].ToString();

                    //DATOS DE LA EMPRESA
                    if (!string.IsNullOrEmpty(itemOrdenEntradaVehiculo[26].ToString()))
                    {
                        // Built only when the company has an address (column 26 not empty);
                        // otherwise Empresa.Direccion keeps whatever the new EmpresaDTO starts
                        // with.
                        OrdenEntradaVehiculoEntity.Empresa.Direccion = new Direccion
                        {
                            Id = int.Parse(itemOrdenEntradaVehiculo[26].ToString())
                        };
                        
                        OrdenEntradaVehiculoEntity.Empresa.Direccion.CodigoPostal = itemOrdenEntradaVehiculo[27].ToString();
                        OrdenEntradaVehiculoEntity.Empresa.Direccion.Calle = itemOrdenEntradaVehiculo[28].ToString();
                        OrdenEntradaVehiculoEntity.Empresa.Direccion.Ciudad = itemOrdenEntradaVehiculo[29].ToString();
                        OrdenEntradaVehiculoEntity.Empresa.Direccion.Colonia = itemOrdenEntradaVehiculo[30].ToString();
                        OrdenEntradaVehiculoEntity.Empresa.Direccion.EntreCalle = itemOrdenEntradaVehiculo[31].ToString();
                        // Estado is converted only when present; Pais below has no such guard, so
                        // an address row must carry a numeric country or Convert.ToInt32 throws.
                        if (!String.IsNullOrEmpty(itemOrdenEntradaVehiculo[32].ToString()))
                            OrdenEntradaVehiculoEntity.Empresa.Direccion.Estado = Convert.ToInt32(itemOrdenEntradaVehiculo[32].ToString());
                        OrdenEntradaVehiculoEntity.Empresa.Direccion.EstadoNombre = itemOrdenEntradaVehiculo[33].ToString();
                        OrdenEntradaVehiculoEntity.Empresa.Direccion.Internet = itemOrdenEntradaVehiculo[34].ToString();
                        OrdenEntradaVehiculoEntity.Empresa.Direccion.Municipio = itemOrdenEntradaVehiculo[35].ToString();
                        OrdenEntradaVehiculoEntity.Empresa.Direccion.NumeroExterior = itemOrdenEntradaVehiculo[36].ToString();
                        OrdenEntradaVehiculoEntity.Empresa.Direccion.NumeroInterior = itemOrdenEntradaVehiculo[37].ToString();
                        OrdenEntradaVehiculoEntity.Empresa.Direccion.Pais = Convert.ToInt32(itemOrdenEntradaVehiculo[38].ToString());
                        OrdenEntradaVehiculoEntity.Empresa.Direccion.PaisNombre = itemOrdenEntradaVehiculo[39].ToString();
                        OrdenEntradaVehiculoEntity.Empresa.Direccion.Telefono = itemOrdenEntradaVehiculo[40].ToString();
                        OrdenEntradaVehiculoEntity.Empresa.Direccion.Nombre = itemOrdenEntradaVehiculo[41].ToString();
                        OrdenEntradaVehiculoEntity.Empresa.Direccion.Rfc = itemOrdenEntradaVehiculo[42].ToString();
                    }
                    
                    #endregion

                }
            }
            return OrdenEntradaVehiculoEntity;


        }

        /// <summary>
        /// Save path that fills audit data and resolves key clashes: InformacionGenerica is created
        /// if missing, stamped with today's date and the current user's key and name, and the key
        /// is then checked within company and branch.
        /// </summary>
        public OrdenEntradaVehiculo SaveSL(OrdenEntradaVehiculo entity)
        {
            IApplicationContext oServicesContainer = ContextRegistry.GetContext();
            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)
                oServicesContainer.GetObject("ServiciosEmpresa");
            IServiciosUsuario ServiciosUsuario = (IServiciosUsuario)
                oServicesContainer.GetObject("ServiciosUsuario");

            if (entity.InformacionGenerica == null)
            {
                entity.InformacionGenerica = new InformacionGenerica();
            }
             
            entity.InformacionGenerica.Alta = DateTime.Today;
            // sm.idUsuario goes through ToString and int.Parse, so it must hold an integer value.
            entity.InformacionGenerica.CodigoPersona = ServiciosUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));
            
            try
            {
                // If the key check throws ClaveExistenteException, the catch adopts the key
                // carried in ClaveNueva and saves under it; any other exception is rethrown. For
                // example, with key 10 taken and ClaveNueva "11", the order is saved as 11.
                ExisteEntidadPorClave(new string[] { "Clave", "Empresa.Id", "Sucursal.Id" }, new object[] { entity.Clave, entity.Empresa.Id, entity.Sucursal.Id });
            }
            catch (ClaveExistenteException e)
            {
                entity.Clave = int.Parse(e.ClaveNueva);

                // This branch returns what the DAO's Save gives back, while the no-clash path
                // below returns the entity that was passed in.
                return _DAO.Save(entity);
            }
            catch (Exception e)
            {
                throw e;
            }


            _DAO.Save(entity);
            return entity;
        }

        /// <summary>
        /// Checks Clave alone, without company or branch, and saves without touching audit data;
        /// any exception from the check stops the save.
        /// </summary>
        public OrdenEntradaVehiculo Save(OrdenEntradaVehiculo entity)
        {
            ExisteEntidadPorClave(new string[] { "Clave" }, new object[] { entity.Clave });
            return _DAO.Save(entity);
        }
        
        public OrdenEntradaVehiculo FindById(long id)
        {
            return _DAO.FindById(id);
        }

        public IList<OrdenEntradaVehiculo> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Unlike SaveSL this expects InformacionGenerica to exist already. The change date and
        /// user are written before the access check, so a refused update still leaves those values
        /// changed on the entity in memory.
        /// </summary>
        public OrdenEntradaVehiculo UpdateSL(OrdenEntradaVehiculo entity)
        {
            IApplicationContext oServicesContainer = ContextRegistry.GetContext();
            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)
                oServicesContainer.GetObject("ServiciosEmpresa");
            IServiciosUsuario ServiciosUsuario = (IServiciosUsuario)
                oServicesContainer.GetObject("ServiciosUsuario");
           
            entity.InformacionGenerica.Cambio = DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = ServiciosUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));
        
            // Access is checked for the session's company with 0 and false as fixed arguments; a
            // false result throws ERROR0001 and nothing reaches the DAO.
            bool v = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0, false);
            if (!v)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Update and Delete go straight to the DAO with no audit stamp or access check.
        /// </summary>
        public OrdenEntradaVehiculo Update(OrdenEntradaVehiculo entity)
        {
            return _DAO.Update(entity);
        }
        public void Delete(OrdenEntradaVehiculo entity)
        {
            _DAO.MakeTransient(entity);
        }


        
    }
}

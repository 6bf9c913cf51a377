/*
 * Reads a comma-separated price-change file and turns each data row into a CambioDePrecio entry,
 * collected in a ListaCambioDePrecio. For each row it turns the company key, branch key and
 * article key into database ids. It does this with queries run on the current transaction, and
 * each lookup uses the ids from the one before it. The remaining members hand lookups, updates and
 * deletes straight to _DAO.
 */
namespace SuperADMINISTRADOR.Web.Models
{
    using System.IO;
    using System;
    using System.Data;
    using System.Linq;
    using System.Web.Services;
    using VelleLio.Base.View;
    using VelleLio.Infraestructure.Core.DataInterfaces;
    using Spring.Context;
    using Spring.Context.Support;
    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core.DataInterfaces;
    using System.Collections.Generic;
    using VelleLio.Base.Data;
    using VelleLio.Infraestructure.Core.BusinessInterfaces;
    using System.Collections;
    using System.Text;
    using System.ServiceModel;
    using System.Net.Mail;
using System.Data.SqlClient;

    public partial class ServiciosMantenimientoDetalleDeListaDePrecio : ServiciosBarraBotones<MantenimientoDetalleDeListaDePrecio, int>, IServiciosMantenimientoDetalleDeListaDePrecio
    {
        /// <summary>
        /// The first line read is skipped as a header, and blank lines are skipped too. Each other
        /// line is split on commas into a company key, a branch key and an article key. The reader
        /// is disposed before returning, so the caller cannot read from it again.
        /// </summary>
        public ListaCambioDePrecio CargarListasDeArticulosEnCambioPrecio(StreamReader reader, string listasSeleccionadas)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos _serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // The queries below are all run on this transaction, so they see data written earlier
            // in the same unit of work.
            SqlTransaction tr = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            IServiciosSucursal _serviciosSucursal = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");
            IServiciosArticuloServicio _serviciosArticuloServicio = (IServiciosArticuloServicio)ctx.GetObject("ServiciosArticuloServicio");
            IServiciosArticuloProveedor _serviciosArticuloProveedor = (IServiciosArticuloProveedor)ctx.GetObject("ServiciosArticuloProveedor");
            IServiciosProveedor _serviciosProveedor = (IServiciosProveedor)ctx.GetObject("ServiciosProveedor");
            ListaCambioDePrecio listaCambioPrecio = new ListaCambioDePrecio();
            int Emp = 0;
            int idSuc = 0;
            int idEmp = 0;
            idEmp = int.Parse(sm.idEmpresa.ToString());
            // Starting branch id: the branch's catalog branch if it has one, otherwise the branch
            // itself. Each data row then replaces it with its own branch key.
            Sucursal objSucursal = _serviciosSucursal.FindById(int.Parse(sm.idSucursal.ToString()));
            if (objSucursal.CodigoCatalogoSucursal != null)
            {
                idSuc = objSucursal.CodigoCatalogoSucursal.Id;
            }
            else
            {
                idSuc = objSucursal.Id;
            }
            StringBuilder os_cmd = new StringBuilder();
            String sCadena = "";
            // Counts every line read, header included; only y == 0 is treated as the header.
            int y = 0;

            os_cmd.Append(string.Format(" declare @PrecioAnt decimal;"));

            while ((sCadena = reader.ReadLine()) != null)
            {
                DataTable dt;
                CambioDePrecio objDetalle = new CambioDePrecio();
                if (y != 0)
                {
                    if (sCadena.ToString() != "")
                    {
                        String[] elementos = sCadena.Split(',');
                        // int.Parse throws FormatException on a non-numeric company key, and a
                        // line with fewer than three fields throws IndexOutOfRangeException.
                        Emp = int.Parse(elementos[0].ToString());
                        objDetalle.Empresa = new EmpresaDTO();
                        dt = _serviciosBaseDatos.ObtenerDataTable(tr, "Select id,clave, Nombre from tblEmpresas where clave = " + Emp);
                        // If no company matches, idEmp keeps the previous row's value, or the
                        // starting company for the first row. The Empresa DTO then stays unfilled.
                        if (dt.Rows.Count != 0)
                        {
                            idEmp = int.Parse(dt.Rows[0][0].ToString());
                            objDetalle.Empresa.Id = int.Parse(dt.Rows[0][0].ToString());
                            objDetalle.Empresa.Clave = int.Parse(dt.Rows[0][1].ToString());
                            objDetalle.Empresa.Nombre = dt.Rows[0][2].ToString();
                        }

                        idSuc = int.Parse(elementos[1].ToString());
                        objDetalle.Sucursal = new SucursalDTO();
                        // This query must run after the company lookup because it filters by the
                        // idEmp resolved there. For example, a row "1,3,A100" looks for branch key
                        // 3 only within company key 1.
                        dt = _serviciosBaseDatos.ObtenerDataTable(tr, @"Select id, idRelacionSucursal,clave, Nombre from tblSucursales where idEmpresa = "
                            + idEmp + " and  clave = " + idSuc);
                        if (dt.Rows.Count != 0)
                        {
                            idSuc = int.Parse(dt.Rows[0][0].ToString());
                            objDetalle.Sucursal.Id = int.Parse(dt.Rows[0][0].ToString());
                            objDetalle.Sucursal.Clave = int.Parse(dt.Rows[0][2].ToString());
                            objDetalle.Sucursal.Nombre = dt.Rows[0][3].ToString();
                            // A database NULL comes back as DBNull, whose ToString is empty. So
                            // only a real idRelacionSucursal value replaces the branch id, and
                            // articles are then searched under that related branch.
                            if (dt.Rows[0][1] != null)
                            {
                                if (!string.IsNullOrEmpty(dt.Rows[0][1].ToString()))
                                {
                                    idSuc = int.Parse(dt.Rows[0][1].ToString());
                                    objDetalle.Sucursal.Id = int.Parse(dt.Rows[0][1].ToString());
                                }
                            }
                        }
                        ArticuloServicio arserv = new ArticuloServicio();
                        String conidarticulo = "0";
                        // Single quotes in the article key are doubled so the key stays inside the
                        // SQL string literal.
                        dt = _serviciosBaseDatos.ObtenerDataTable(tr, @"select id,clave,nombre from tblArticulos as a where a.clave = '"
                            + elementos[2].ToString().Replace("'", "''") + "' and a.idEmpresa = " + idEmp  + " and a.idSucursal = " +  idSuc);
                        if (dt.Rows.Count > 0)
                        {
                            // If several articles match, each one overwrites the previous, so the
                            // last row returned is kept.
                            foreach (DataRow dr in dt.Rows)
                            {
                                objDetalle.Articulo = new ArticuloDTO();
                                objDetalle.Articulo.Id = long.Parse(dr[0].ToString());
                                objDetalle.Articulo.Clave = dr[1].ToString();
                                objDetalle.Articulo.Nombre = dr[2].ToString();
                                conidarticulo = dr[0].ToString();
                            }
                        }

                        // The entry is added even when lookups find nothing. In that case its DTOs
                        // keep default values and Articulo may be null.
                        listaCambioPrecio.Add(objDetalle);
                        
                    }
                }
                y++;
            }
            reader.Dispose();
            reader.Close();
            return listaCambioPrecio;
        }

        #region Implementacion interfaz

        public MantenimientoDetalleDeListaDePrecio FindByProperties(String[] parameters, Object[] values)
        {
            return _DAO.FindByProperties(parameters, values);
        }

        public MantenimientoDetalleDeListaDePrecio FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public System.Collections.Generic.IList<MantenimientoDetalleDeListaDePrecio> FindAll()
        {
            return _DAO.FindAll();
        }

        public MantenimientoDetalleDeListaDePrecio Update(MantenimientoDetalleDeListaDePrecio entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Goes through the same _DAO.Update call as Update.
        /// </summary>
        public MantenimientoDetalleDeListaDePrecio UpdateSL(MantenimientoDetalleDeListaDePrecio entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(MantenimientoDetalleDeListaDePrecio entity)
        {
            // Deleting is done through MakeTransient on the DAO.
            _DAO.MakeTransient(entity);
        }
        #endregion

    }
}

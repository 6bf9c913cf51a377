/*
 * Service for SoporteTecnico tickets that adds list builders over HQL projection queries to plain
 * DAO pass-through CRUD. Each query returns rows of object arrays, which are mapped by column
 * position into new SoporteTecnico instances. Their company, branch, state and user objects carry
 * only the projected names or keys. ObtenerSoportesNuevos composes its own query, while
 * ObtenerSoportesImprimir runs caller-supplied HQL and relies on the caller's column order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Base.Excepciones;
using System.Collections;
namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosSoporteTecnico : ServiciosBarraBotones<SoporteTecnico, long>, IServiciosSoporteTecnico
    {

        private readonly ISoporteTecnicoDAO _DAO;
        public ServiciosSoporteTecnico(ISoporteTecnicoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public SoporteTecnico Save(SoporteTecnico entity)
        {
            return _DAO.Save(entity);
        }

        public SoporteTecnico FindById(long id)
        {
            return _DAO.FindById(id);
        }

        public IList<SoporteTecnico> FindAll()
        {
            return _DAO.FindAll();
        }

        public SoporteTecnico Update(SoporteTecnico entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(SoporteTecnico entity)
        {
            _DAO.MakeTransient(entity);
        }




        /// <summary>
        /// Lists tickets whose state key is 1. A null fecha returns all of them; otherwise only
        /// those on that calendar day are returned. The DAO result must be an ArrayList or the cast
        /// throws.
        /// </summary>
        public IList<SoporteTecnico> ObtenerSoportesNuevos(DateTime? fecha)
        {
            IList<SoporteTecnico> listaSoportes = new List<SoporteTecnico>();
            ArrayList resultado = null;
            if (fecha == null)
            {
                resultado = (ArrayList)_DAO.FindObjectsByQuery("select c.Id, c.Empresa.Nombre, c.Sucursal.Nombre, " +
                                        "c.Fecha, c.Estado.Nombre, c.Reporte, c.UsuarioSolicita.Nombre, c.Solucion " +
                                        "from SoporteTecnico c where c.Estado.Clave = 1", 1);
            }
            else
            {
                // SQL Server style 112 renders c.Fecha as yyyymmdd, which matches the yyyyMMdd
                // text of fecha. The time of day is dropped on both sides, so any moment of that
                // day matches.
                resultado = (ArrayList)_DAO.FindObjectsByQuery(string.Format("select c.Id, c.Empresa.Nombre, c.Sucursal.Nombre, " +
                                        "c.Fecha, c.Estado.Nombre, c.Reporte, c.UsuarioSolicita.Nombre, c.Solucion " +
                                        "from SoporteTecnico c where c.Estado.Clave = 1 and convert(varchar,c.Fecha,112) = '{0}'", fecha.Value.ToString("yyyyMMdd")), 1);
            }

            // A null or empty result yields an empty list, never null.
            if (resultado != null)
            {
                // Columns follow the select order: 0 Id, 1 company, 2 branch, 3 date, 4 state, 5
                // report, 6 requester, 7 solution. Only Solucion tolerates null, which becomes an
                // empty string; a null in any other name column throws on ToString.
                foreach (object[] soporteTecnico in resultado)
                {
                    listaSoportes.Add(new SoporteTecnico
                    {
                        Id = (long)soporteTecnico[0],
                        Empresa = new EmpresaDTO { Nombre = soporteTecnico[1].ToString() },
                        Sucursal = new SucursalDTO { Nombre = soporteTecnico[2].ToString() },
                        Fecha = (DateTime)soporteTecnico[3],
                        Estado = new EstadoSoporteTecnico { Nombre = soporteTecnico[4].ToString() },
                        Reporte = soporteTecnico[5].ToString(),
                        UsuarioSolicita = new UsuarioDTO { Nombre = soporteTecnico[6].ToString() },
                        Solucion = soporteTecnico[7] == null ? "" : soporteTecnico[7].ToString()
                    });
                }
            }

            return listaSoportes;
        }



        /// <summary>
        /// Expects twelve columns in this order: company key and name, branch key and name, date,
        /// state name, report, solution, attending user key and name, then requesting user key and
        /// name. Keys must be boxed int and the date a DateTime, or the casts throw.
        /// </summary>
        public IList<SoporteTecnico> ObtenerSoportesImprimir(string hql)
        {
            IList<SoporteTecnico> listaSoportes = new List<SoporteTecnico>();
            ArrayList resultado = null;

            resultado = (ArrayList)_DAO.FindObjectsByQuery(hql, 1);

            if (resultado != null)
            {
                foreach (object[] soporteTecnico in resultado)
                {
                    // An attending key of 0 maps to user key 9999 named Sin Atender and to
                    // ClaveAtendio "9999", and column 9 is then never read. For example, key 15
                    // gives ClaveAtendio "15". Id is left unset.
                    listaSoportes.Add(new SoporteTecnico
                    {
                        Empresa = new EmpresaDTO { Clave = (int)soporteTecnico[0], Nombre = soporteTecnico[1].ToString() },
                        Sucursal = new SucursalDTO { Clave = (int)soporteTecnico[2], Nombre = soporteTecnico[3].ToString() },
                        Fecha = (DateTime)soporteTecnico[4],
                        Estado = new EstadoSoporteTecnico { Nombre = soporteTecnico[5].ToString() },
                        Reporte = soporteTecnico[6].ToString(),
                        Solucion = soporteTecnico[7] == null ? "" : soporteTecnico[7].ToString(),
                        UsuarioAtiende = (int)soporteTecnico[8] == 0 ? new UsuarioDTO { Clave = 9999, Nombre = "Sin Atender" } : new UsuarioDTO { Clave = (int)soporteTecnico[8], Nombre = soporteTecnico[9].ToString() },
                        UsuarioSolicita = new UsuarioDTO { Clave = (int)soporteTecnico[10], Nombre = soporteTecnico[11].ToString() },
                        ClaveEmpresa = soporteTecnico[0].ToString(),
                        ClaveSucursal = soporteTecnico[2].ToString(),
                        ClaveAtendio = (int)soporteTecnico[8] == 0 ? "9999" : soporteTecnico[8].ToString(),
                        ClaveSolicito = soporteTecnico[10].ToString()

                    });
                }
            }

            return listaSoportes;
        }



    }
}

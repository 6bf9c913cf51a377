/*
 * Serves DatosConvenioResguardo records: saves, lookups, updates and deletes pass through to the
 * injected DAO, while ObtenerConvenioPorIdFactura skips the DAO and reads one record with raw SQL.
 * On each call that query path resolves the ServiciosBaseDatos object from the Spring context. It
 * runs the query on the connection string held by a SessionManager field and maps the returned row
 * to a new entity by column position.
 */
using System;
using System.Collections.Generic;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosDatosConvenioResguardo : ServiciosBarraBotones<SuperADMINISTRADOR.Core.DatosConvenioResguardo, Int32>, IServiciosDatosConvenioResguardo
    {
        private readonly IDatosConvenioResguardoDAO _DAO;
        /// <summary>
        /// Created once per service instance and read only for its cadenaConexion, which selects
        /// the database the raw query runs against.
        /// </summary>
        private VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();
        public ServiciosDatosConvenioResguardo(IDatosConvenioResguardoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public SuperADMINISTRADOR.Core.DatosConvenioResguardo Save(SuperADMINISTRADOR.Core.DatosConvenioResguardo entity)
        {

            return _DAO.Save(entity);
        }

        /// <summary>
        /// Returns the tblDatosConvenioResguardo row that the tblDocumentosVentasEmitidos row with
        /// id idFactura points to through its idDatosConvenioResguardo column, or null when nothing
        /// is found.
        /// </summary>
        public SuperADMINISTRADOR.Core.DatosConvenioResguardo ObtenerConvenioPorIdFactura(long idFactura)
        {
            Spring.Context.IApplicationContext app = Spring.Context.Support.ContextRegistry.GetContext();
            // Looked up by the name "ServiciosBaseDatos" on every call, so that name must be
            // registered in the Spring configuration, and the cast fails if the object does not
            // implement IServiciosBaseDatos.
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos sBD = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)app.GetObject("ServiciosBaseDatos");

            // The SELECT order fixes the column indexes used in the mapping below. isnull turns a
            // null meses into 0 and a null email or celular into empty text, so the int cast and
            // ToString calls receive values.
            string query = @"select top 1 
                            id,
                            representante,
                            puestoRepresentante,
                            solicitanteResponsable,
                            identificacion,
                            numeroIdentificacion,
                            puestoRealizaEntrega,
                            nombreRealizaEntrega,
                            isnull(meses,0),
                            isnull(email,''),
                            isnull(celular,'')
                            from tblDatosConvenioResguardo where id = (select idDatosConvenioResguardo from tblDocumentosVentasEmitidos where id = " + idFactura + ")";

            SuperADMINISTRADOR.Core.DatosConvenioResguardo datosresguardo = null;
            System.Data.DataTable ds = sBD.ObtenerDataTable(sm.cadenaConexion, query);
            if (ds != null)
            {
                if (ds.Rows.Count > 0)
                {
                    datosresguardo = new SuperADMINISTRADOR.Core.DatosConvenioResguardo();
                    // top 1 limits the result to one row, so this loop body runs at most once.
                    foreach (System.Data.DataRow item in ds.Rows)
                    {
                        // A (int) cast on a cell unboxes it, which succeeds only if the column
                        // comes back as a 32-bit integer. Columns 1 to 7 use ToString, which turns
                        // a database null into an empty string.
                        datosresguardo.Id = (int)item[0];
                        datosresguardo.Representante = item[1].ToString();
                        datosresguardo.PuestoRepresentante = item[2].ToString();
                        datosresguardo.SolicitanteResponsable = item[3].ToString();
                        datosresguardo.Identificacion = item[4].ToString();
                        datosresguardo.NumeroIdentificacion = item[5].ToString();
                        datosresguardo.PuestoRealizaEntrega = item[6].ToString();
                        datosresguardo.NombreRealizaEntrega = item[7].ToString();
                        datosresguardo.Meses = (int)item[8];
                        datosresguardo.Email = item[9].ToString();
                        datosresguardo.Celular = item[10].ToString();
                    }
                }
            }
            // Null when the DataTable is null or has no rows.
            return datosresguardo;
            }


        public SuperADMINISTRADOR.Core.DatosConvenioResguardo FindById(Int32 id)
        {
            return _DAO.FindById(id);
        }

        public IList<SuperADMINISTRADOR.Core.DatosConvenioResguardo> FindAll()
        {
            return _DAO.FindAll();
        }

        public SuperADMINISTRADOR.Core.DatosConvenioResguardo Update(SuperADMINISTRADOR.Core.DatosConvenioResguardo entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(SuperADMINISTRADOR.Core.DatosConvenioResguardo entity)
        {
            _DAO.MakeTransient(entity);
        }

    }
} 

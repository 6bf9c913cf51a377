/*
 * Loan service that adds raw-SQL queries and report preparation on top of DAO-based CRUD. The
 * query methods resolve "ServiciosBaseDatos" from the Spring context and run SQL text inside the
 * current transaction for the database the session manager names. They map DataTable columns by
 * position into loan or report objects. ImprimirPrestamoFotografia builds report rows through
 * armarPrestamoEntidad and leaves them, with report settings, in the web session. SaveSL and
 * UpdateSL link each detail back to its loan before the DAO writes, which armarPrestamoEntidad
 * relies on when it reads through the details.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects;
using log4net;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using System.Data;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosPrestamo : ServiciosBarraBotones<Prestamo, int>, IServiciosPrestamo
    {
        #region Constructor
        private IPrestamoDAO _DAO;
        /// <summary>
        /// Each service instance has its own SessionManager. Its currentDataBase picks the
        /// transaction used by every query, and its idUsuario supplies the creating user in SaveSL.
        /// </summary>
        VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();

        public ServiciosPrestamo(IPrestamoDAO dao)
            : base(dao)
        {
            _DAO = dao;

        }
        #endregion

        #region metodos Generados

        public IList<Prestamo> BuscarPrestamosConSaldo(int idEmpresa, int idSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosBaseDatos dataBase = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            IList<Prestamo> lista = new List<Prestamo>();

            DataTable dt;
            // The query is handed the current transaction for the session's database rather than
            // opening its own.
            System.Data.SqlClient.SqlTransaction transaccion = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            string selectCommandText = string.Empty;


            // Column 3 is a correlated subquery that sums saldo over every detail of all loans
            // sharing this row's company, branch and clave, so loans repeated under one clave
            // report one combined balance. DISTINCT collapses the one-row-per-detail output of the
            // join.
            selectCommandText = string.Format("select distinct p.clave,p.nombre,p.id, ((select sum(saldo) from tblPrestamoDetalles pd2  inner join tblPrestamo as p2 on p2.id  = pd2.idPrestamo where p2.idEmpresa =p.idEmpresa and p2.idSucursal = P.idSucursal and p2.clave = P.clave))  from tblPrestamoDetalles pd  inner join tblPrestamo as p on p.id  = pd.idPrestamo  inner join tblEmpresas as e on e.id = p.idEmpresa  inner join tblSucursales as s on s.id = p.idSucursal order by p.clave " );



            dt = dataBase.ObtenerDataTable(transaccion, selectCommandText);

            if (dt.Rows.Count > 0)
            {
                Prestamo p;
                foreach (DataRow row in dt.Rows)
               {
                   // Loans whose combined balance is zero are skipped. For example, details with
                   // saldos 150 and 0 give 150 and the loan is kept, while saldos 0 and 0 give 0
                   // and it is dropped. Only Clave, Nombre and Id are filled on the returned
                   // objects.
                   if (decimal.Parse(row[3].ToString()) != 0)
                    {
                        p = new Prestamo();
                        p.Clave = int.Parse(row[0].ToString());
                        p.Nombre = row[1].ToString();
                        p.Id = int.Parse(row[2].ToString());
                        lista.Add(p);
                    }
                }


            }

            return lista;

        }

        public void ObtenerPrestamosSL(string parametrosSL)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos chequerasBancos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            DataTable dt;
            System.Data.SqlClient.SqlTransaction transaccion = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            string HQL = string.Empty;
            StringBuilder filterSL = new StringBuilder();

            IList<Prestamo> prestamoStar = new List<Prestamo>();
            // The pipe-separated string carries positional values: 0 title, 1 start date, 2
            // optional end date, 3 per-page/totals value, 8 SQL text that the date filter extends.
            // At least nine segments are needed, or GetValue(8) throws IndexOutOfRangeException.
            string[] parametros = parametrosSL.Split('|');

            string fechaInicioFor = parametros.GetValue(4).ToString();
            string whereEspecial = parametros.GetValue(8).ToString();
            int porPagina = 1;
            // int.Parse throws FormatException if segment 3 is not an integer, even though the
            // same text also becomes IsTotalesDetalles.
            porPagina = int.Parse(parametros.GetValue(3).ToString());

            int year = System.DateTime.Now.Year;

            string varFecha = parametros.GetValue(1).ToString();
            string porHora = parametros.GetValue(2).ToString();




            ParametrosReporteDTO par = new ParametrosReporteDTO();
            par.Titulo = parametros.GetValue(0).ToString();
            par.TipoReporte = "true";
            par.Entidad = "rptDiarioTesoreria";
            par.Hql = "";
            par.OcultarEncabezados = false;
            par.IsTotalesDetalles = parametros.GetValue(3).ToString();
            par.NombrePantalla = "";
            par.NumeroCeros = "";

            par.Seleccion = parametrosSL;
            par.Rango = "";
            // An empty segment 2 means an open-ended range from the start date. Otherwise BETWEEN
            // bounds the range by both dates, inclusively.
            if (porHora == "")
            {

                // SQL Server style 112 renders the date as yyyyMMdd, and the C# side formats the
                // parameter the same way, so this string comparison orders the same as the dates
                // do.
                whereEspecial += " convert(varchar,c.FechaEmision,112)>='";
                whereEspecial = whereEspecial + System.Convert.ToDateTime(varFecha).ToString("yyyyMMdd") + "' ";
            }
            else
            {
                whereEspecial += " ((( convert(varchar,c.HoraEmision,112) between ";
                whereEspecial += string.Format("'{0}' and ", System.Convert.ToDateTime(varFecha).ToString("yyyyMMdd"));
                whereEspecial += string.Format("'{0}' ))) ", System.Convert.ToDateTime(porHora).ToString("yyyyMMdd"));

                DateTime newDate = System.Convert.ToDateTime(varFecha).AddDays(-1);

                // Rebuilds varFecha from its first two slash-separated parts as the first of a
                // month, so "a/b/c" becomes "01/b/a".
                varFecha = "01/" + varFecha.Split('/')[1].ToString() + "/" + varFecha.Split('/')[0].ToString();

            }

            // The select lists twenty columns in the order the mapping loop reads them, by index 0
            // to 19. Reordering either side shifts every field.
            HQL = string.Format(" select distinct(mtd.id),e.clave,e.nombre,s.clave,s.nombre,tp.clave,tp.nombre,mt.clave,mt.fecha,n.lineaImpresion,cie.clave,cie.nombre,mtd.docuSerie,mtd.docuNumero,c.clave,c.nombre,mtd.referencia,mtd.importePagar,mtd.importeIngreso,mtd.importeEgreso from tblMovimientosTesoreriaDetalle as mtd  inner join tblMovimientosTesoreria as mt on mt.id  = mtd.idMovimientoTesoreria   inner join tblEmpresas as e on mt.idEmpresa = e.id   inner join tblSucursales as s on s.id = mt.idSucursal   inner join tblTiposPolizas as tp on tp.id  = mt.idTipoPoliza  inner join tblNiveles as n on n.id = mtd.idct  inner join tblConceptosIngresoEgresoTesoreria as cie on cie.id = mtd.idConceptoIngresoEgreso  inner join tblChequerasTesoreria as c on c.id = mtd.idChequera "
                 );
            // The filter text goes straight after the last join with no keyword added, so segment
            // 8 must begin the WHERE clause that the date condition continues.
            HQL += whereEspecial;
          
            HQL += filterSL;
            dt = chequerasBancos.ObtenerDataTable(transaccion, HQL);


            // Each row becomes one rptDiariodeTesoreria. A NULL column reads as an empty string,
            // so int.Parse, long.Parse, decimal.Parse or DateTime.Parse on it throws.
            List<SuperADMINISTRADOR.Core.rptDiariodeTesoreria> listaResultados = new List<rptDiariodeTesoreria>();
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    rptDiariodeTesoreria nuevaFila = new rptDiariodeTesoreria();

                    nuevaFila.Id = long.Parse(row[0].ToString());
                    nuevaFila.EmpresaClave = int.Parse(row[1].ToString());
                    nuevaFila.EmpresaNombre = row[2].ToString();
                    nuevaFila.SucursalClave = int.Parse(row[3].ToString());
                    nuevaFila.SucursalNombre = row[4].ToString();
                    nuevaFila.TipoPolizaClave = int.Parse(row[5].ToString());
                    nuevaFila.TipoPolizaNombre = row[6].ToString();
                    nuevaFila.Clave = int.Parse(row[7].ToString());
                    nuevaFila.FechaEmision = DateTime.Parse(row[8].ToString());
                    nuevaFila.CuentaTesoreriaLinea = row[9].ToString();
                    nuevaFila.ConceptoClave = int.Parse(row[10].ToString());
                    nuevaFila.ConceptoNombre = row[11].ToString();
                    nuevaFila.Serie = row[12].ToString();
                    nuevaFila.Folio = int.Parse(row[13].ToString());
                    nuevaFila.ChequeraClave = int.Parse(row[14].ToString());
                    nuevaFila.ChequeraNombre = row[15].ToString();
                    nuevaFila.Referencia = row[16].ToString();
                    nuevaFila.Importe = decimal.Parse(row[17].ToString());
                    nuevaFila.Ingreso = decimal.Parse(row[18].ToString());
                    nuevaFila.Egreso = decimal.Parse(row[19].ToString());

                    listaResultados.Add(nuevaFila);

                }


            }
        }

        /// <summary>
        /// Returns loans grouped by company for a snapshot report, optionally limited to loans
        /// whose limit date is near or already past.
        /// </summary>
        public IList<PrestamoFotografia> BuscarPrestamosConSaldoPorFecha(int idEmpresa, int idSucursal, int numPlazo, int plazo)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosBaseDatos dataBase = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            IList<PrestamoFotografia> lista = new List<PrestamoFotografia>();

            DataTable dt;
            System.Data.SqlClient.SqlTransaction transaccion = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            string selectCommandText = string.Empty;

            string plazoStr = "";
            DateTime fechaActual = DateTime.Now;

            // plazo picks the period unit and multiplier: 1 weeks, 2 two-week periods, 3 months, 4
            // two months, 5 three months, 6 six months, 7 years. For plazo 5 and numPlazo 2, the
            // unit is "m" and numPlazo becomes 6.
            switch (plazo)
            {
                case 1:
                    plazoStr = "WEEK";
                    break;
                case 2:
                    plazoStr = "WEEK";
                    numPlazo = numPlazo * 2;
                    break;
                case 3:
                    plazoStr = "m";
                    break;
                case 4:
                    plazoStr = "m";
                    numPlazo = numPlazo * 2;
                    break;
                case 5:
                    plazoStr = "m";
                    numPlazo = numPlazo * 3;
                    break;
                case 6:
                    plazoStr = "m";
                    numPlazo = numPlazo * 6;
                    break;
                case 7:
                    plazoStr = "y";
                    break;
            }


            // With plazo 5 and numPlazo 2, the filter is DATEADD(m, -6, p.fechaLimite)<=GETDATE().
            // This keeps loans whose limit date is at most six months ahead or already past; plazo
            // 0 drops the WHERE clause. The balance subquery here sums by clave alone, across
            // companies and branches.
            selectCommandText = string.Format(" select distinct p.clave,p.nombre,p.id,e.id,e.clave,e.nombre,s.id,s.clave,s.nombre, (select sum(pd2.saldo) from tblPrestamoDetalles pd2 inner join tblPrestamo as p2 on p2.id = pd2.idPrestamo where p2.clave = p.clave ),  p.id ,p.fechaLimite from tblPrestamoDetalles pd  inner join tblPrestamo as p on p.id = pd.idPrestamo  inner join tblEmpresas as e on p.idEmpresa = e.id inner join tblSucursales as s on p.idSucursal = s.id {0} order by p.clave",
                  plazo != 0 ? string.Format(" where  DATEADD({0}, -{1}, p.fechaLimite)<=GETDATE() ",plazoStr,numPlazo) : "");

            dt = dataBase.ObtenerDataTable(transaccion, selectCommandText);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // A row starts a group only when column 3, the company id, is non-zero. Rows
                    // pulled in by the inner loop skip this check.
                    if (decimal.Parse(dt.Rows[i][3].ToString()) != 0)
                    {
                        PrestamoFotografia p = new PrestamoFotografia();
                        ListaPrestamoDetalleFotografia listaDetalle = new ListaPrestamoDetalleFotografia();

                        p.EmpresaClave = int.Parse(dt.Rows[i][4].ToString());
                        p.EmpresaNombre = dt.Rows[i][5].ToString();
                        p.SucursalClave = int.Parse(dt.Rows[i][7].ToString());
                        p.SucursalNombre = dt.Rows[i][8].ToString();
                        p.IdPrestamo = int.Parse(dt.Rows[i][10].ToString());

                        p.PrestamoClave = int.Parse(dt.Rows[i][0].ToString());
                        p.PrestamoNombre = dt.Rows[i][1].ToString();

                        PrestamoDetalleFotografia detalle = new PrestamoDetalleFotografia();

                        detalle.PrestamoClave = int.Parse(dt.Rows[i][0].ToString());
                        detalle.PrestamoNombre = dt.Rows[i][1].ToString();
                        detalle.Saldo = decimal.Parse(dt.Rows[i][9].ToString());
                        detalle.IdPrestamo = int.Parse(dt.Rows[i][10].ToString());

                        listaDetalle.Add(detalle);

                        // This loop pulls every following row with the same company clave (column
                        // 4) into the current group and advances i, so the for loop resumes after
                        // the group. For example, company claves 1, 1, 2 yield two
                        // PrestamoFotografia entries, the first holding two details. Only adjacent
                        // rows are grouped, and rows are ordered by loan clave, so a company that
                        // reappears later starts a new entry.
                        while (i + 1 != dt.Rows.Count && dt.Rows[i + 1][4].ToString() == dt.Rows[i][4].ToString())
                        {
                            PrestamoDetalleFotografia detalle2 = new PrestamoDetalleFotografia();

                            detalle2.PrestamoClave = int.Parse(dt.Rows[i + 1][0].ToString());
                            detalle2.PrestamoNombre = dt.Rows[i + 1][1].ToString();
                            detalle2.Saldo = decimal.Parse(dt.Rows[i + 1][9].ToString());
                            detalle2.IdPrestamo = int.Parse(dt.Rows[i + 1][10].ToString());

                            listaDetalle.Add(detalle2);

                            i++;
                        }
                        p.PrestamoDetalleFotografia = listaDetalle;
                        lista.Add(p);
                    }
                }
            }

            return lista;

        }

        /// <summary>
        /// Builds report rows for one loan and stores them, with the report settings, in the
        /// session under "ImpresionListObject" and "ImpresionParametros". Nothing is returned.
        /// </summary>
        public void ImprimirPrestamoFotografia(int id)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            // The loan is loaded through the "ServiciosPrestamo" object from the Spring context
            // rather than through this instance.
            IServiciosPrestamo ServicioPrestamo = (IServiciosPrestamo)ctx.GetObject("ServiciosPrestamo");
            IList<rptPrestamoEnt> listaImpresionPrestamo = new List<rptPrestamoEnt>();
            ParametrosReporteDTO parametros = new ParametrosReporteDTO();
            StringBuilder filterSL = new StringBuilder();
            parametros.TipoReporte = "true";
            parametros.Entidad = "PrestamoFotografia";
            parametros.Hql = "";
            parametros.NombrePantalla = "";
            parametros.NumeroCeros = "";
            parametros.OcultarEncabezados = false;
            parametros.Reporte = "PrestamoFotografia";
            parametros.Titulo = "Prestamo  ";
            parametros.IsTotalesDetalles = "";
            parametros.Seleccion = "";
            parametros.ExtraParams = string.Format("", "");
            listaImpresionPrestamo = armarPrestamoEntidad(ServicioPrestamo.FindById(id));
            System.Web.HttpContext.Current.Session["ImpresionListObject"] = listaImpresionPrestamo;
            System.Web.HttpContext.Current.Session["ImpresionParametros"] = parametros;
        }

        /// <summary>
        /// Produces one rptPrestamoEnt per loan detail; a loan with no details yields an empty
        /// list.
        /// </summary>
        public IList<rptPrestamoEnt> armarPrestamoEntidad(Prestamo p)
        {
            IList<rptPrestamoEnt> lista = new List<rptPrestamoEnt>();

            foreach (var item in p.PrestamoDetalles)
            {
                rptPrestamoEnt rpt = new rptPrestamoEnt();

                // Company, branch and loan fields are read through each detail's Prestamo
                // reference rather than through p. Every detail must therefore carry that
                // reference, with its Empresa and Sucursal reachable.
                rpt.EmpresaClave = item.Prestamo.Empresa.Clave;
                rpt.EmpresaNombre = item.Prestamo.Empresa.Nombre;
                rpt.SucursalClave = item.Prestamo.Sucursal.Clave;
                rpt.SucursalNombre = item.Prestamo.Sucursal.Nombre;

                rpt.PrestamoClave = item.Prestamo.Clave;
                rpt.PrestamoNombre = item.Prestamo.Nombre;
                rpt.Fecha = item.Fecha;
                rpt.Importe = item.Importe;
                rpt.Interes = item.Interes;
                rpt.TotalPagar = item.Total;
                rpt.Saldo = item.Saldo;

                lista.Add(rpt);
            }

            return lista;
        }

        /// <summary>
        /// The inherited ExisteEntidadPorClave is asked about an existing Prestamo with the same
        /// Clave before the DAO saves.
        /// </summary>
        public Prestamo Save(Prestamo entity)
        {
            //SE VALIDA QUE NO HAYA CLAVES DUPLICADAS
            string[] pk = { "Clave" };
            object[] valoresPK = { entity.Clave };
            ExisteEntidadPorClave(pk, valoresPK);
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Unlike Save, this path runs no key check. Instead it fills creation audit data and
        /// prepares the details before saving.
        /// </summary>
        public Prestamo SaveSL(Prestamo entity)
        {
            if (entity.InformacionGenerica == null)
            {
                entity.InformacionGenerica = new InformacionGenerica();

                if (entity.InformacionGenerica.CodigoPersona == null)
                    entity.InformacionGenerica.CodigoPersona = new UsuarioDTO();

                // Audit data is filled only when the entity arrives without any, so existing
                // values are kept. sm.idUsuario must parse as an integer, or int.Parse throws
                // FormatException and nothing is saved.
                entity.InformacionGenerica.CodigoPersona.Id = int.Parse(sm.idUsuario);
                entity.InformacionGenerica.Alta = DateTime.Now;
            }
            foreach (var item in entity.PrestamoDetalles)
            {
                item.Prestamo = entity;
                // A new loan starts owing the full total of each installment; a detail with Total
                // 1,200 begins with Saldo 1,200.
                item.Saldo = item.Total;
            }
            return _DAO.Save(entity);
        }

        public Prestamo FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<Prestamo> FindAll()
        {
            return _DAO.FindAll();
        }

        public Prestamo Update(Prestamo entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// InformacionGenerica must already be set, or assigning Cambio throws
        /// NullReferenceException. Details are relinked to the loan but their Saldo is left as it
        /// is, so balances reduced since creation survive the update.
        /// </summary>
        public Prestamo UpdateSL(Prestamo entity)
        {
            entity.InformacionGenerica.Cambio = DateTime.Now;
            foreach (var item in entity.PrestamoDetalles)
            {
                item.Prestamo = entity;
            }
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Deletion is passed to the DAO's MakeTransient with no key or audit handling.
        /// </summary>
        public void Delete(Prestamo entity)
        {
            _DAO.MakeTransient(entity);
        }
        #endregion
    }

}

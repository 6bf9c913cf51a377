/*
 * Builds lists of unit-production movements from SQL result sets and saves single production
 * records. The list method takes its SQL text from _DAO, runs it through the ServiciosBaseDatos
 * object in the current transaction, and copies each row's columns by position into
 * ProduccionUnitaria objects. When tipoVisualizacion is not 1, it first runs a month-to-date query
 * for every finished-product location and packs those totals into one delimited string, which is
 * attached to each record. Save first checks company access for the session's idEmpresa, then
 * passes the Folio to ExisteEntidadPorClave, and only after that hands the entity to _DAO.Save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Net.Mail;
using System.Linq.Expressions;
using log4net;

using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.View;
using System.Data;
using System.Data.SqlClient;
using VelleLio.Base.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosProduccionUnitaria : ServiciosBarraBotones<ProduccionUnitaria, int>, IServiciosProduccionUnitaria
    {
        #region Metodos
        /// <summary>
        /// Reads parametros by position: index 0 is a date string in dd/MM/yyyy layout, index 9 is
        /// the location filter and index 15 is the view mode. Mode 1 maps rows with cost columns,
        /// optional vehicle and operator columns and a unit conversion. Any other mode also
        /// collects the monthly totals string and maps columns 37 to 46 into the Bomba, Sapo and
        /// Componente fields. An empty result gives an empty list, never null.
        /// </summary>
        public List<ProduccionUnitaria> ObtenerListaMovimientosProduccionUnitariaParametros(List<object> parametros)
        {
            List<ProduccionUnitaria> lProd = new List<ProduccionUnitaria>();
            // Services are fetched from the Spring registry on every call, so the
            // ServiciosBaseDatos and ServiciosEmpresa objects must be defined in the Spring
            // configuration under these exact names.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serv = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // Every later ObtenerDataTable call in this method uses this transaction. The reads
            // therefore see the same data as other work already open on sm.currentDataBase.
            SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // Reads the NoUsarCosto flag from the current user's profile; ISNULL turns a missing
            // flag into 0, which reads as false. This scalar runs on sm.cadenaConexion, not on
            // tran. The user id is added to the SQL text, so sm.idUsuario must hold a numeric
            // value.
            bool SinCosto = (bool)serv.ExecuteScalar(sm.cadenaConexion, "select isnull(p.NoUsarCosto,0) from tblUsuarios u with(nolock) inner join tblPerfiles p with(nolock) on u.idPerfil = p.id where u.id = " + sm.idUsuario);
            // The view mode must be at index 15 and must parse as an integer; a value that does
            // not parse throws before any query runs.
            int tipoVisualizacion = Convert.ToInt32(parametros[15].ToString());
            // The main query is built and run here, before the monthly block below changes
            // parametros[0] and parametros[9]. It therefore uses the caller's original date and
            // location.
            string query = _DAO.ObtenerQueryParaListaMovimientosProduccionUnitariaParametros(parametros);
            DataTable dtInfo = serv.ObtenerDataTable(tran, query);
            // totalesAcum holds the text for one location at a time; programados collects the text
            // for all locations and is attached to every record later.
            var totalesAcum = new StringBuilder();
            var programados = new StringBuilder();
            // The month-to-date totals are gathered only for modes other than 1.
            if (tipoVisualizacion != 1)
            {
                #region InformacionAcumuladaMensual

                // Both lists start with an empty entry, so the first pass of the loop below runs
                // with an empty location key and an empty name. Keys and names stay paired by
                // position.
                List<string> lClavesUbic = new List<string>() { "" };
                List<string> lNombreUbic = new List<string>() { "" };
                string query2 = " select clave,Nombre from tblUbicacionProductoTerminado";
                // Each returned row adds its clave and Nombre to the two lists. If the table is
                // empty, only the empty entry stays and the loop still runs once.
                DataTable dtUbic = serv.ObtenerDataTable(tran, query2);
                if (dtUbic.Rows.Count > 0)
                {
                    foreach (DataRow row in dtUbic.Rows)
                    {
                        lClavesUbic.Add(row[0].ToString());
                        lNombreUbic.Add(row[1].ToString());
                    }
                    
                }
                // The date is expected as ten characters in dd/MM/yyyy. Substring(2, 8) keeps
                // "/MM/yyyy", so putting "01" in front gives the first day of the same month.
                string fechaInicial = parametros[0].ToString();
                string fechaFinal = "01" + fechaInicial.Substring(2, 8);
                // The year is read from characters 6 to 9 and the month from characters 3 and 4. A
                // string that is shorter or laid out differently throws here.
                int diasMes = DateTime.DaysInMonth(int.Parse(fechaFinal.Substring(6, 4)), int.Parse(fechaFinal.Substring(3, 2)));
                string fechaInicial2 = diasMes.ToString().PadLeft(2, '0') + fechaInicial.Substring(2, 8);

                // This overwrites the caller's list. After the call, parametros[0] holds the first
                // day of the month, and parametros[9] holds the last location key used by the
                // loop.
                parametros[0] = fechaFinal;
                
                // Runs one accumulated query per location key, the empty key included. The name
                // comes from the same position in lNombreUbic; IndexOf returns the first match, so
                // a repeated key reuses the name of its first occurrence.
                foreach (var ubi in lClavesUbic)
                {
                    // The location key goes into slot 9 so that _DAO builds the accumulated query
                    // for that location only.
                    parametros[9] = ubi;
                    string clave = lNombreUbic[lClavesUbic.IndexOf(ubi)];
                    string query3 = _DAO.ObtenerQueryParaListaMovimientosProduccionUnitariaAcumuladaAlMesParametros(parametros);
                    DataTable dtInfo2 = serv.ObtenerDataTable(tran, query3);
                    if (dtInfo2.Rows.Count > 0)
                    {
                        foreach (DataRow row in dtInfo2.Rows) 
                        {
                            // Columns 4 to 14 are each parsed and formatted with "#,###,##0.000#",
                            // which uses the current culture's separators and keeps three to four
                            // decimals. For example, 1234.5 becomes 1,234.500 and 0.12345 becomes
                            // 0.1235. A DB null reads as an empty string and makes decimal.Parse
                            // throw.
                            totalesAcum.Append(decimal.Parse(row[4].ToString()).ToString("#,###,##0.000#")+"|");
                            totalesAcum.Append(decimal.Parse(row[5].ToString()).ToString("#,###,##0.000#")+"|");
                            totalesAcum.Append(decimal.Parse(row[6].ToString()).ToString("#,###,##0.000#")+"|");
                            totalesAcum.Append(decimal.Parse(row[7].ToString()).ToString("#,###,##0.000#")+"|");
                            totalesAcum.Append(decimal.Parse(row[8].ToString()).ToString("#,###,##0.000#")+"|");
                            totalesAcum.Append(decimal.Parse(row[9].ToString()).ToString("#,###,##0.000#")+"|");
                            totalesAcum.Append(decimal.Parse(row[10].ToString()).ToString("#,###,##0.000#") + "|");
                            totalesAcum.Append(decimal.Parse(row[11].ToString()).ToString("#,###,##0.000#") + "|");
                            totalesAcum.Append(decimal.Parse(row[12].ToString()).ToString("#,###,##0.000#") + "|");
                            totalesAcum.Append(decimal.Parse(row[13].ToString()).ToString("#,###,##0.000#") + "|");
                            totalesAcum.Append(decimal.Parse(row[14].ToString()).ToString("#,###,##0.000#") + "|");
                            // Each accumulated row becomes eleven totals, then the location key
                            // and the location name. Fields are separated by "|", and each row
                            // ends with "|~". A reader must split on "~" first and then on "|".
                            totalesAcum.Append(ubi + "|");
                            totalesAcum.Append(clave + "|~");
                        }
                    }
                    // Locations that return no rows add nothing. Resetting totalesAcum after each
                    // append stops one location's text from appearing again under the next
                    // location.
                    programados.Append(totalesAcum.ToString());
                    totalesAcum = new StringBuilder();
                }
                #endregion
            }
            // Mode 1 builds the detailed record, with costs limited by the profile flag. Every
            // other mode goes to the general mapping in the else branch.
            if (tipoVisualizacion == 1)
            {
                if (dtInfo.Rows.Count > 0)
                {
                    #region Segun Visualizacion Eliegida
                    // One record is created per row of the main query. Columns are read by
                    // position, so the SELECT built by _DAO must keep this column order.
                    foreach (DataRow row in dtInfo.Rows)
                    {
                        ProduccionUnitaria prod = new ProduccionUnitaria();
                        // In this branch the totals string is copied only when the monthly block
                        // above has filled it.
                        if (!string.IsNullOrEmpty(programados.ToString()))
                        {
                            prod.TotalesAcumulados = programados.ToString();
                        }
                        #region ProduccionUnitaria
                        // A DataRow indexer returns DBNull rather than null for empty cells.
                        // DBNull.ToString() gives an empty string, so the IsNullOrEmpty check is
                        // the test that actually skips SQL NULLs.
                        if (row[0] != null)
                        {
                            if (!String.IsNullOrEmpty(row[0].ToString()))
                            {
                                // Whenever the key column has a value, the key is parsed as an int
                                // and paired with the name from the next column; the same pattern
                                // holds for Sucursal, ArticuloServicio and the other lookup
                                // objects below.
                                prod.Empresa = new EmpresaDTO() { Clave = int.Parse(row[0].ToString()),Nombre=row[1].ToString() };
                            }
                        }
                        if (row[2] != null)
                        {
                            if (!String.IsNullOrEmpty(row[2].ToString()))
                            {
                                prod.Sucursal = new SucursalDTO() { Clave = int.Parse(row[2].ToString()),Nombre=row[3].ToString() };
                            }
                        }
                        if (row[4] != null)
                        {
                            if (!String.IsNullOrEmpty(row[4].ToString()))
                            {
                                prod.Folio = int.Parse(row[4].ToString());
                            }
                        }
                        if(row[5]!=null)
                        {
                            if (!string.IsNullOrEmpty(row[5].ToString())) 
                            {
                                prod.ArticuloServicio = new ArticuloDTO() { Clave = row[5].ToString(), Nombre = row[6].ToString() };
                            }
                        }
                        if (row[7] != null)
                        {
                            if (!String.IsNullOrEmpty(row[7].ToString()))
                            {
                                // Descripcion comes from column 11, not from the column right
                                // after the name, so columns 9 and 10 sit between the name and the
                                // description.
                                prod.TipoProductoTerminado = new TipoProductoTerminado() { Clave = Int32.Parse(row[7].ToString()), Nombre = row[8].ToString(),Descripcion=row[11].ToString() };
                            }

                        }
                        // Columns 31 and 32 are read only when the row has at least 33 columns, so
                        // a result set without the vehicle pair still maps.
                        if (row.ItemArray.Length >= 33)
                        {
                            if (!string.IsNullOrEmpty(row[31].ToString()))
                            {
                                prod.CamionVehiculo = new Vehiculo() { Clave = Int32.Parse(row[31].ToString()), Nombre = row[32].ToString() };
                            }
                        }
                        // The location key and name in columns 9 and 10 become the
                        // UbicacionProductoTerminado reference.
                        if (row[9] != null)
                        {
                            if (!string.IsNullOrEmpty(row[9].ToString()))
                            {
                                prod.UbicacionProductoTerminado = new UbicacionProductoTerminado() { Clave = int.Parse(row[9].ToString()), Nombre = row[10].ToString() };
                            }
                        }
                        if (row[12] != null)
                        {
                            if (!String.IsNullOrEmpty(row[12].ToString()))
                            {
                                prod.Observaciones = row[12].ToString();
                            }
                        }
                        // When the profile's NoUsarCosto flag is set, columns 13 to 17 are not
                        // read at all, and the cost properties keep their default values.
                        if (!SinCosto)
                        {
                            if (row[13] != null)
                            {
                                if (!string.IsNullOrEmpty(row[13].ToString()))
                                {
                                    prod.CostoUnitario = decimal.Parse(row[13].ToString());
                                }
                            }
                            if (row[14] != null)
                            {
                                if (!string.IsNullOrEmpty(row[14].ToString()))
                                {
                                    prod.ImporteCostoBase = decimal.Parse(row[14].ToString());
                                }
                            }
                            if (row[15] != null)
                            {
                                if (!string.IsNullOrEmpty(row[15].ToString()))
                                {
                                    prod.ImporteCostoDirectoIndirecto = decimal.Parse(row[15].ToString());
                                }
                            }
                            if (row[16] != null)
                            {
                                if (!string.IsNullOrEmpty(row[16].ToString()))
                                {
                                    prod.ImporteCostoTotal = decimal.Parse(row[16].ToString());
                                }
                            }
                            if (row[17] != null)
                            {
                                if (!string.IsNullOrEmpty(row[17].ToString()))
                                {
                                    prod.CostoUnitarioTotal = decimal.Parse(row[17].ToString());
                                }
                            }
                        }
                        if (row[18] != null)
                        {
                            if (!string.IsNullOrEmpty(row[18].ToString()))
                            {
                                // Convert.ToBoolean on a string accepts only "True" or "False", in
                                // any case. The cell's text form must therefore be one of these
                                // words, not 0 or 1.
                                prod.Terminada = Convert.ToBoolean(row[18].ToString());
                            }
                        }
                        if (row[19] != null)
                        {
                            if (!string.IsNullOrEmpty(row[19].ToString()))
                            {
                                // Dates and times go through their string form and
                                // Convert.ToDateTime, so parsing uses the current culture's date
                                // format.
                                prod.FechaTerminada = Convert.ToDateTime(row[19].ToString());
                            }
                        }
                        if (row[20] != null)
                        {
                            if (!string.IsNullOrEmpty(row[20].ToString()))
                            {
                                prod.HoraTerminada = Convert.ToDateTime(row[20].ToString());
                            }
                        }
                        if (row[21] != null)
                        {
                            if (!string.IsNullOrEmpty(row[21].ToString()))
                            {
                                prod.FechaCancelada = Convert.ToDateTime(row[21].ToString());
                            }
                        }
                        if (row[22] != null)
                        {
                            if (!string.IsNullOrEmpty(row[22].ToString()))
                            {
                                prod.HoraCancelada = Convert.ToDateTime(row[22].ToString());
                            }
                        }
                        if (row[23] != null)
                        {
                            if (!string.IsNullOrEmpty(row[23].ToString()))
                            {
                                prod.UsuarioElabora = new UsuarioDTO() { Clave = int.Parse(row[23].ToString()), Nombre = row[24].ToString() };
                            }
                        }
                        if (row[25] != null)
                        {
                            if (!string.IsNullOrEmpty(row[25].ToString()))
                            {
                                // The article type is attached only when column 5 created an
                                // ArticuloServicio; otherwise columns 25 and 26 are ignored.
                                if(prod.ArticuloServicio!=null)
                                    prod.ArticuloServicio.TipoArticulo = new TipoArticulo() { Clave = int.Parse(row[25].ToString()), Nombre = row[26].ToString() };
                            }
                        }
                        if (row[27] != null)
                        {
                            if (!string.IsNullOrEmpty(row[27].ToString()))
                            {
                                prod.Fecha = Convert.ToDateTime(row[27].ToString());
                            }
                        }
                        if (row[28] != null)
                        {
                            if (!string.IsNullOrEmpty(row[28].ToString()))
                            {
                                // Cantidad must be set here, before the conversion block below
                                // multiplies it.
                                prod.Cantidad = decimal.Parse(row[28].ToString());
                            }
                        }
                        if (row[29] != null)
                        {
                            if (!string.IsNullOrEmpty(row[29].ToString()))
                            {
                                prod.EstatusProduccion = new EstatusProduccion() { Clave = Convert.ToInt32(row[29].ToString()), Nombre = row[30].ToString() };
                            }
                        }
                        if (row[33] != null)
                        {
                            if (!string.IsNullOrEmpty(row[33].ToString()))
                            {
                                prod.SerieComprobanteGenera = row[33].ToString();
                            }
                        }
                        if (row[34] != null)
                        {
                            if (!string.IsNullOrEmpty(row[34].ToString()))
                            {
                                prod.FolioComprobanteGenera = Convert.ToInt32(row[34].ToString());
                            }
                        }
                        if (row[35] != null)
                        {
                            if (!string.IsNullOrEmpty(row[35].ToString()))
                            {
                                prod.SerieOrdendeProduccion = row[35].ToString();
                            }
                        }
                        // When no order series is given, the series of the generating voucher is
                        // used in its place.
                        if (string.IsNullOrEmpty(prod.SerieOrdendeProduccion) && !string.IsNullOrEmpty(prod.SerieComprobanteGenera))
                        {
                            prod.SerieOrdendeProduccion = prod.SerieComprobanteGenera;
                        }
                        if (row[36] != null)
                        {
                            if (!string.IsNullOrEmpty(row[36].ToString()))
                            {
                                prod.FolioOrdendeProduccion = Convert.ToInt32(row[36].ToString());
                            }
                        }
                        // Length checks like this one guard the trailing operator and conversion
                        // columns, which are read only when the result set is wide enough to
                        // include them.
                        if (row.ItemArray.Length >= 40)
                        {
                            if (!string.IsNullOrEmpty(row[39].ToString()))
                            {
                                prod.Operador = new Chofer() { Clave = Int32.Parse(row[39].ToString()), Nombre = row[40].ToString() };
                            }
                        }
                        if (row.ItemArray.Length >= 42)
                        {
                            if (!String.IsNullOrEmpty(row[41].ToString().ToString()))
                            {
                                prod.Operador1 = new Chofer() { Clave = Int32.Parse(row[41].ToString()), Nombre = row[42].ToString() };
                            }
                        }
                        if (row.ItemArray.Length >= 44)
                        {
                            if (!string.IsNullOrEmpty(row[43].ToString()))
                            {
                                // Column 43 is a conversion factor. When it is greater than 0,
                                // Cantidad is scaled by it, the two unit costs are divided by it,
                                // and CantidadOtraUnidad ends up holding the quantity from before
                                // the conversion.
                                prod.CantidadOtraUnidad = decimal.Parse(row[43].ToString());
                                if (prod.CantidadOtraUnidad > 0)
                                {
                                    // Formatting with "#######" rounds the factor to a whole
                                    // number, and the result is parsed back. For example, 2.4
                                    // becomes 2.
                                    prod.CantidadOtraUnidad = decimal.Parse(prod.CantidadOtraUnidad.ToString("#######"));
                                    // The original quantity is saved here because Cantidad is
                                    // overwritten on the next line.
                                    decimal cantOU = prod.Cantidad;
                                    // For example, with Cantidad 5 and a factor of 2, Cantidad
                                    // becomes 10, a CostoUnitario of 100 becomes 50, and
                                    // CantidadOtraUnidad ends at 5.
                                    prod.Cantidad = prod.Cantidad * prod.CantidadOtraUnidad;
                                    prod.CostoUnitario = prod.CostoUnitario / prod.CantidadOtraUnidad;
                                    prod.CostoUnitarioTotal = prod.CostoUnitarioTotal / prod.CantidadOtraUnidad;
                                    prod.CantidadOtraUnidad = cantOU;
                                }
                            }
                        }
                        // This runs after column 36 is read, so the voucher folio fills
                        // FolioOrdendeProduccion only when that column gave 0 or nothing.
                        if (prod.FolioOrdendeProduccion == 0 && prod.FolioComprobanteGenera!=0)
                        {
                            prod.FolioOrdendeProduccion = prod.FolioComprobanteGenera;
                        }
                        // The alternate vehicle comes from columns 37 and 38 when the row is wide
                        // enough.
                        if (row.ItemArray.Length >= 37)
                        {
                            if (!String.IsNullOrEmpty(row[37].ToString()))
                            {
                                prod.CamionVehiculoAlterno = new Vehiculo() { Clave = int.Parse(row[37].ToString()), Nombre = row[38].ToString() };
                            }
                        }
                        #endregion
                        lProd.Add(prod);
                    }
                    #endregion
                }
            }
            else 
            {
                #region SegunGenerales
                // The general mapping: columns 0 to 36 follow the same layout as mode 1, but costs
                // are always read and columns 37 to 46 hold component data.
                if (dtInfo.Rows.Count > 0)
                {
                    foreach (DataRow row in dtInfo.Rows)
                    {
                        ProduccionUnitaria prod = new ProduccionUnitaria();
                        // Every record in this branch gets the same full totals string, covering
                        // all locations, when that string is not empty.
                        if (!string.IsNullOrEmpty(programados.ToString()))
                        {
                            prod.TotalesAcumulados = programados.ToString();
                        }
                        if (row[0] != null)
                        {
                            if (!String.IsNullOrEmpty(row[0].ToString()))
                            {
                                prod.Empresa = new EmpresaDTO() { Clave = int.Parse(row[0].ToString()), Nombre = row[1].ToString() };
                            }
                        }
                        if (row[2] != null)
                        {
                            if (!String.IsNullOrEmpty(row[2].ToString()))
                            {
                                prod.Sucursal = new SucursalDTO() { Clave = int.Parse(row[2].ToString()), Nombre = row[3].ToString() };
                            }
                        }
                        if (row[4] != null)
                        {
                            if (!String.IsNullOrEmpty(row[4].ToString()))
                            {
                                prod.Folio = int.Parse(row[4].ToString());
                            }
                        }
                        if (row[5] != null)
                        {
                            if (!string.IsNullOrEmpty(row[5].ToString()))
                            {
                                prod.ArticuloServicio = new ArticuloDTO() { Clave = row[5].ToString(), Nombre = row[6].ToString() };
                            }
                        }
                        if (row[7] != null)
                        {
                            if (!String.IsNullOrEmpty(row[7].ToString()))
                            {
                                prod.TipoProductoTerminado = new TipoProductoTerminado() { Clave = Int32.Parse(row[7].ToString()), Nombre = row[8].ToString(), Descripcion = row[11].ToString() };
                            }

                        }
                        if (row.ItemArray.Length >= 33)
                        {
                            if (!string.IsNullOrEmpty(row[31].ToString()))
                            {
                                prod.CamionVehiculo = new Vehiculo() { Clave = Int32.Parse(row[31].ToString()), Nombre = row[32].ToString() };
                            }
                        }
                        if (row[9] != null)
                        {
                            if (!string.IsNullOrEmpty(row[9].ToString()))
                            {
                                prod.UbicacionProductoTerminado = new UbicacionProductoTerminado() { Clave = int.Parse(row[9].ToString()), Nombre = row[10].ToString() };
                            }
                        }
                        if (row[12] != null)
                        {
                            if (!String.IsNullOrEmpty(row[12].ToString()))
                            {
                                prod.Observaciones = row[12].ToString();
                            }
                        }
                        // Unlike mode 1, these cost columns are read whatever the profile's
                        // NoUsarCosto flag says.
                        if (row[13] != null)
                        {
                            if (!string.IsNullOrEmpty(row[13].ToString()))
                            {
                                prod.CostoUnitario = decimal.Parse(row[13].ToString());
                            }
                        }
                        if (row[14] != null)
                        {
                            if (!string.IsNullOrEmpty(row[14].ToString()))
                            {
                                prod.ImporteCostoBase = decimal.Parse(row[14].ToString());
                            }
                        }
                        if (row[15] != null)
                        {
                            if (!string.IsNullOrEmpty(row[15].ToString()))
                            {
                                prod.ImporteCostoDirectoIndirecto = decimal.Parse(row[15].ToString());
                            }
                        }
                        if (row[16] != null)
                        {
                            if (!string.IsNullOrEmpty(row[16].ToString()))
                            {
                                prod.ImporteCostoTotal = decimal.Parse(row[16].ToString());
                            }
                        }
                        if (row[17] != null)
                        {
                            if (!string.IsNullOrEmpty(row[17].ToString()))
                            {
                                prod.CostoUnitarioTotal = decimal.Parse(row[17].ToString());
                            }
                        }
                        if (row[18] != null)
                        {
                            if (!string.IsNullOrEmpty(row[18].ToString()))
                            {
                                prod.Terminada = Convert.ToBoolean(row[18].ToString());
                            }
                        }
                        if (row[19] != null)
                        {
                            if (!string.IsNullOrEmpty(row[19].ToString()))
                            {
                                prod.FechaTerminada = Convert.ToDateTime(row[19].ToString());
                            }
                        }
                        if (row[20] != null)
                        {
                            if (!string.IsNullOrEmpty(row[20].ToString()))
                            {
                                prod.HoraTerminada = Convert.ToDateTime(row[20].ToString());
                            }
                        }
                        if (row[21] != null)
                        {
                            if (!string.IsNullOrEmpty(row[21].ToString()))
                            {
                                prod.FechaCancelada = Convert.ToDateTime(row[21].ToString());
                            }
                        }
                        if (row[22] != null)
                        {
                            if (!string.IsNullOrEmpty(row[22].ToString()))
                            {
                                prod.HoraCancelada = Convert.ToDateTime(row[22].ToString());
                            }
                        }
                        if (row[23] != null)
                        {
                            if (!string.IsNullOrEmpty(row[23].ToString()))
                            {
                                prod.UsuarioElabora = new UsuarioDTO() { Clave = int.Parse(row[23].ToString()), Nombre = row[24].ToString() };
                            }
                        }
                        if (row[25] != null)
                        {
                            if (!string.IsNullOrEmpty(row[25].ToString()))
                            {
                                if (prod.ArticuloServicio != null)
                                    prod.ArticuloServicio.TipoArticulo = new TipoArticulo() { Clave = int.Parse(row[25].ToString()), Nombre = row[26].ToString() };
                            }
                        }
                        if (row[27] != null)
                        {
                            if (!string.IsNullOrEmpty(row[27].ToString()))
                            {
                                prod.Fecha = Convert.ToDateTime(row[27].ToString());
                            }
                        }
                        if (row[28] != null)
                        {
                            if (!string.IsNullOrEmpty(row[28].ToString()))
                            {
                                prod.Cantidad = decimal.Parse(row[28].ToString());
                            }
                        }
                        if (row[29] != null)
                        {
                            if (!string.IsNullOrEmpty(row[29].ToString()))
                            {
                                prod.EstatusProduccion = new EstatusProduccion() { Clave = Convert.ToInt32(row[29].ToString()), Nombre = row[30].ToString() };
                            }
                        }
                        if (row[33] != null)
                        {
                            if (!string.IsNullOrEmpty(row[33].ToString()))
                            {
                                prod.SerieComprobanteGenera = row[33].ToString();
                            }
                        }
                        if (row[34] != null)
                        {
                            if (!string.IsNullOrEmpty(row[34].ToString()))
                            {
                                prod.FolioComprobanteGenera = Convert.ToInt32(row[34].ToString());
                            }
                        }
                        if (row[35] != null)
                        {
                            if (!string.IsNullOrEmpty(row[35].ToString()))
                            {
                                prod.SerieOrdendeProduccion = row[35].ToString();
                            }
                        }
                        if (row[36] != null)
                        {
                            if (!string.IsNullOrEmpty(row[36].ToString()))
                            {
                                prod.FolioOrdendeProduccion = Convert.ToInt32(row[36].ToString());
                            }
                        }
                        // Column 37 is read as a flag: the text "0" gives "No", and any other
                        // non-empty text gives "Si".
                        if (row[37] != null)
                        {
                            if (!string.IsNullOrEmpty(row[37].ToString()))
                            {
                                prod.Bomba = row[37].ToString() != "0" ? "Si" : "No";
                            }
                        }
                        if (row[37] != null)
                        {
                            if (!string.IsNullOrEmpty(row[37].ToString()))
                            {
                                // Sapo is taken from the same column 37 as Bomba, so both
                                // properties always hold the same value.
                                prod.Sapo = row[37].ToString() != "0" ? "Si" : "No";
                            }
                        }
                        // Columns 38 to 46 fill Componente1 to Componente9 in order. Each must
                        // parse as a decimal when not empty.
                        if (row[38] != null)
                        {
                            if (!string.IsNullOrEmpty(row[38].ToString()))
                            {
                                prod.Componente1 = decimal.Parse(row[38].ToString());
                            }
                        }
                        if (row[39] != null)
                        {
                            if (!string.IsNullOrEmpty(row[39].ToString()))
                            {
                                prod.Componente2 = decimal.Parse(row[39].ToString());
                            }
                        }
                        if (row[40] != null)
                        {
                            if (!string.IsNullOrEmpty(row[40].ToString()))
                            {
                                prod.Componente3 = decimal.Parse(row[40].ToString());
                            }
                        }
                        if (row[41] != null)
                        {
                            if (!string.IsNullOrEmpty(row[41].ToString()))
                            {
                                prod.Componente4 = decimal.Parse(row[41].ToString());
                            }
                        }
                        if (row[42] != null)
                        {
                            if (!string.IsNullOrEmpty(row[42].ToString()))
                            {
                                prod.Componente5 = decimal.Parse(row[42].ToString());
                            }
                        }
                        if (row[43] != null)
                        {
                            if (!string.IsNullOrEmpty(row[43].ToString()))
                            {
                                prod.Componente6 = decimal.Parse(row[43].ToString());
                            }
                        }
                        if (row[44] != null)
                        {
                            if (!string.IsNullOrEmpty(row[44].ToString()))
                            {
                                prod.Componente7 = decimal.Parse(row[44].ToString());
                            }
                        }
                        if (row[45] != null)
                        {
                            if (!string.IsNullOrEmpty(row[45].ToString()))
                            {
                                prod.Componente8 = decimal.Parse(row[45].ToString());
                            }
                        }
                        if (row[46] != null)
                        {
                            if (!string.IsNullOrEmpty(row[46].ToString()))
                            {
                                prod.Componente9 = decimal.Parse(row[46].ToString());
                            }
                        }
                        // A cancelled record, which is one with a FechaCancelada, keeps its other
                        // data, but its quantity and all ten component amounts are forced to 0.
                        // This includes Componente10, which no column sets.
                        if (prod.FechaCancelada.HasValue)
                        {
                            prod.Cantidad = 0;
                            prod.Componente1 = 0;
                            prod.Componente2 = 0;
                            prod.Componente3 = 0;
                            prod.Componente4 = 0;
                            prod.Componente5 = 0;
                            prod.Componente6 = 0;
                            prod.Componente7 = 0;
                            prod.Componente8 = 0;
                            prod.Componente9 = 0;
                            prod.Componente10 = 0;
                        }
                        lProd.Add(prod);
                    }
                }
                #endregion
            }
            // The list keeps the row order of the main query result.
            return lProd;
        }

        /// <summary>
        /// Rejects the save with ERROR0001 when company access fails. Otherwise it passes the Folio
        /// to ExisteEntidadPorClave and returns whatever _DAO.Save returns.
        /// </summary>
        public ProduccionUnitaria Save(ProduccionUnitaria entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa serv = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // The company id comes from the web session. If the idEmpresa entry is missing,
            // ToString() on null throws before any check runs.
            bool ok = serv.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!ok)
            {
                // When ValidarAcceso returns false, the error is raised before any lookup by Folio
                // or any write.
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            // The property names and their values are paired by position, so each name in
            // propiedades must line up with the value at the same index in valores.
            string[] propiedades = {"Folio"
                              };
            object[] valores ={ entity.Folio
                           };
            ExisteEntidadPorClave(propiedades, valores);
            // The write happens only after the access check and the ExisteEntidadPorClave call
            // have both returned without throwing.
            return _DAO.Save(entity);
        }

        #endregion

    }
}

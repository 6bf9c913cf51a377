using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Data;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The treasury movements' verifier (015 VerificadorMovimientosTesoreria,
    /// Tesoreria/GuardarParametrosVerificadorMovimientosTesoreria): the lines of the period, left for
    /// Reportes/Visualizador under the report key rptVerificadorMovimientosTesoreria.
    /// </summary>
    public partial class ServiciosMovimientoTesoreria
    {
        /// <summary>
        /// parametrosSL is the screen's '|'-joined array: 0 title, 1 and 2 the dates (dd/MM/yyyy), 3 content, 4 the
        /// ordering (mt.Clave; mt.Fecha,mt.Clave; by concept cca; by document number), 9 the filter (SQL over mt, mtd, e,
        /// s, ct the account and cca the concept, with its own "where"), 10 the range's text, 13 to 17 the account's levels 1
        /// to 5 (keys, separated by commas, or from-to ranges with '-': the line's account or its parent of that level
        /// must have one of them; empty, any). A line is an Auxiliar: its income as ImporteCargo, its expense as ImporteAbono.
        /// </summary>
        public void ObtenerVerificadorMovimientosTesoreriaSL(string parametrosSL)
        {
            string[] p = parametrosSL.Split('|');
            Func<int, string> valor = i => i < p.Length ? p[i] : "";
            string filtro = valor(9).Trim();
            string orden = valor(4).Contains("cca") ? "cca.clave, mtd.docuSerie, mtd.docuNumero" : valor(4).Contains("DocuNumero") ? "mtd.docuNumero"
                : valor(4).Contains("Fecha") ? "mt.fecha, mt.clave" : "mt.clave";
            string sql = @"select mtd.id, mt.fecha, isnull(tp.clave,'') + ' ' + convert(varchar(20), mt.clave), isnull(ct.clave,0), isnull(ct.nombre,''),
                    isnull(cca.clave,0), isnull(cca.nombre,''), isnull(mtd.referencia,''), mtd.importeIngreso, mtd.importeEgreso, mtd.movimientoAutomatico,
                    mt.fechaCancelacion, isnull(mtd.docuSerie,''), isnull(mtd.docuNumero,0), isnull(mtd.factura,''), isnull(ct.id,0)
                from tblMovimientosTesoreriaDetalle mtd
                inner join tblMovimientosTesoreria mt on mt.id = mtd.idMovimientoTesoreria
                inner join tblEmpresas e on e.id = mt.idEmpresa
                inner join tblSucursales s on s.id = mt.idSucursal
                left join tblTiposPolizas tp on tp.id = mt.idTipoPoliza
                left join tblCuentasTesoreriaNivel ctn on ctn.id = mtd.idct
                left join tblNiveles ct on ct.id = ctn.idNivel
                left join tblConceptosIngresoEgresoTesoreria cca on cca.id = mtd.idConceptoIngresoEgreso "
                + (filtro.Length > 0 ? filtro + " and " : " where ") + "mt.fecha >= @desde and mt.fecha < @hasta order by e.clave, s.clave, " + orden + ", mtd.orden";
            var filas = new List<Auxiliar>();
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(new SessionManager().currentDataBase);
            // The treasury accounts' tree: a level's node (tblNiveles) with its level number, key and parent node.
            var niveles = new Dictionary<int, Tuple<int, int, int>>();
            using (var cmd = new SqlCommand(@"select n.id, isnull(n.numeroNivel, 0), n.clave, isnull((select max(c.idPadreNivel) from tblCuentasTesoreriaNivel c where c.idNivel = n.id), 0)
                from tblNiveles n where n.id in (select idNivel from tblCuentasTesoreriaNivel)", transaccion.Connection, transaccion))
            using (IDataReader r = cmd.ExecuteReader())
                while (r.Read())
                    niveles[Convert.ToInt32(r[0])] = Tuple.Create(Convert.ToInt32(r[1]), Convert.ToInt32(r[2]), Convert.ToInt32(r[3]));
            using (var cmd = new SqlCommand(sql, transaccion.Connection, transaccion))
            {
                cmd.Parameters.AddWithValue("@desde", DateTime.ParseExact(valor(1), "dd/MM/yyyy", null));
                cmd.Parameters.AddWithValue("@hasta", DateTime.ParseExact(valor(2), "dd/MM/yyyy", null).AddDays(1));
                using (IDataReader r = cmd.ExecuteReader())
                    while (r.Read())
                        if (CuentaEnNiveles(niveles, Convert.ToInt32(r[15]), valor))
                        filas.Add(new Auxiliar
                        {
                            IdMovimientoDetalle = Convert.ToInt64(r[0]), FechaEmision = Convert.ToDateTime(r[1]), SerieFolio = r[2].ToString().Trim(),
                            ClaveCuenta = r[3].ToString(), NombreCuenta = r[4].ToString(), ClaveConcepto = r[5].ToString(), NombreConcepto = r[6].ToString(),
                            Referencia = r[7].ToString(), ImporteCargo = Convert.ToDecimal(r[8]), ImporteAbono = Convert.ToDecimal(r[9]),
                            Automatico = r[10] != DBNull.Value && Convert.ToBoolean(r[10]) ? "Automático" : "Manual", FechaCancelacion = r[11] as DateTime?,
                            Cancelado = r[11] != DBNull.Value, Serie = r[12].ToString(), Folio = Convert.ToInt32(r[13]), FacturaProveedor = r[14].ToString()
                        });
            }
            HttpContext.Current.Session["ImpresionParametros"] = new ParametrosReporteDTO
            {
                Titulo = valor(0).ToUpper(), TipoReporte = "true", Entidad = "rptVerificadorMovimientosTesoreria", Hql = "", OcultarEncabezados = false,
                IsTotalesDetalles = valor(3), NombrePantalla = "", NumeroCeros = "", Rango = valor(10), ListObject = filas
            };
        }

        /// <summary>Whether the account (its node) or one of its parents has, at each level the screen filters (13 to 17), one of the keys given.</summary>
        private static bool CuentaEnNiveles(Dictionary<int, Tuple<int, int, int>> niveles, int nodo, Func<int, string> valor)
        {
            var claves = new Dictionary<int, int>();
            for (int n = nodo, vueltas = 0; niveles.ContainsKey(n) && vueltas < 10; n = niveles[n].Item3, vueltas++)
                claves[niveles[n].Item1] = niveles[n].Item2;
            for (int nivel = 1; nivel <= 5; nivel++)
            {
                string filtro = valor(12 + nivel).Trim();
                if (filtro.Length == 0)
                    continue;
                int clave;
                if (!claves.TryGetValue(nivel, out clave))
                    return false;
                bool esta = false;
                foreach (string parte in filtro.Split(','))
                {
                    string[] rango = parte.Split('-');
                    int desde, hasta;
                    if (int.TryParse(rango[0].Trim(), out desde) && int.TryParse(rango[rango.Length - 1].Trim(), out hasta) && clave >= desde && clave <= hasta)
                        esta = true;
                }
                if (!esta)
                    return false;
            }
            return true;
        }
    }
}

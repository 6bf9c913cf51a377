using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Spring.Context.Support;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace VelleLio.Infraestructure.Data
{
    /// <summary>
    /// The tables of a company database for ServiciosTablaSistema's export and import: their names and columns (the
    /// queries of ServiciosBaseDatos), their rows, and the rows of a catalogue's layout. Without a connection string
    /// (the one Spring gives, or an empty argument) it works on the database of the session (SessionManager.cadenaConexion).
    /// Table and column names come from the database or the file's header and are bracketed; values are parameters.
    /// </summary>
    public class TablaSistemaDAO : ITablaSistemaDAO
    {
        private readonly string _conn;
        private readonly SessionManager sm = new SessionManager();

        public TablaSistemaDAO(string conn)
        {
            _conn = conn;
        }

        private string Conexion(string conn = "")
        {
            if (!string.IsNullOrEmpty(conn)) return conn;
            if (!string.IsNullOrEmpty(_conn)) return _conn;
            return sm.cadenaConexion.ToString();
        }

        private static Services.ServiciosBaseDatos ServiciosBaseDatos
        {
            get { return (Services.ServiciosBaseDatos)ContextRegistry.GetContext().GetObject("ServiciosBaseDatos"); }
        }

        private static string Nombre(string nombre)
        {
            return "[" + nombre.Replace("]", "]]") + "]";
        }

        public DataTable ObtenerColumnasTodasTablas(string Conn)
        {
            return ServiciosBaseDatos.ObtenerColumnasTodasTablas(Conexion(Conn));
        }

        public IList<TablaSistema> BuscarTablas(string connectionString)
        {
            return ServiciosBaseDatos.BuscarTablas(Conexion(connectionString));
        }

        public DataTable ObtenerColumnas(string Conn, TablaSistema entity)
        {
            return BaseDatosDAO.Consultar(Conexion(Conn),
                "select COLUMN_NAME, DATA_TYPE, IS_NULLABLE, CHARACTER_MAXIMUM_LENGTH, NUMERIC_PRECISION, NUMERIC_SCALE from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = @p0 order by ORDINAL_POSITION",
                entity.Nombre);
        }

        public DataTable ObtenerDatosTabla(TablaSistema entity)
        {
            return BaseDatosDAO.Consultar(Conexion(), "select * from " + Nombre(entity.Nombre));
        }

        /// <summary>
        /// The rows of a catalogue with the columns of its layout. The chart of accounts
        /// (Catalogos.CuentaContable) is that of the company whose id the session holds under idEmpresaFiltrar, or of
        /// every company; its rubro columns are 0 (the accounts keep no rubro keys).
        /// </summary>
        public DataTable ObtenerDatosSelectivosTabla(TablaSistema entity, int catalogo)
        {
            switch (catalogo)
            {
                case (int)Catalogos.CuentaContable:
                    object idEmpresa = sm.ObtenerValorSesion("idEmpresaFiltrar");
                    return BaseDatosDAO.Consultar(Conexion(),
                        "select emp.clave as Empresa, n.lineaImpresion as CuentaContable, n.nombre as Nombre, n.numeroNivel as NIVEL, " +
                        "isnull(cc.idNaturalezaSaldo, 0) as Naturaleza, isnull(cc.codigoAgrupadorSAT, '') as CodigoAgrupadorSAT, " +
                        "0 as BalanceResultados, 0 as Rubro, 0 as Subrubro, 0 as Subsubrubro, '' as CuentaContableAnterior " +
                        "from tblCuentasContables cc inner join tblNiveles n on n.id = cc.idNivel inner join tblEmpresas emp on emp.id = cc.idEmpresa " +
                        "where (@p0 = 0 or cc.idEmpresa = @p0) order by emp.clave, n.numeroNivel, n.lineaImpresion",
                        idEmpresa == null ? 0 : Convert.ToInt32(idEmpresa));
                case (int)Catalogos.AsientoContable:
                    // The entries of the policy to generate whose id the table's name carries, in the columns the schema holds.
                    return BaseDatosDAO.Consultar(Conexion(),
                        "select a.idTipo as [Tipo Mov], a.codigoContable as [Código Contable], a.idTipoImporte as [Tipo Importe] " +
                        "from tblAsientosContablePoliza a where a.idPolizaGenerar = @p0 order by a.orden, a.clave", Convert.ToInt32(entity.Nombre));
                default:
                    throw new NotSupportedException(string.Format("El layout del catálogo {0} no está disponible.", catalogo));
            }
        }

        public DataTable ObtenerTablaVacia(TablaSistema entity)
        {
            return BaseDatosDAO.Consultar(Conexion(), "select * from " + Nombre(entity.Nombre) + " where 1 = 0");
        }

        /// <summary>
        /// Inserts the row's values of the columns named (comma-separated, the file's header), the Id included.
        /// </summary>
        public void InsertarRegistroTabla(TablaSistema entity, DataRow dr, String Columnas, bool Predefinido)
        {
            string[] columnas = Columnas.Split(',').Select(c => c.Trim()).Where(c => c != "").ToArray();
            BaseDatosDAO.Ejecutar(Conexion(),
                "insert into " + Nombre(entity.Nombre) + " (" + string.Join(", ", columnas.Select(Nombre).ToArray()) + ") values (" +
                string.Join(", ", columnas.Select((c, i) => "@p" + i).ToArray()) + ")",
                columnas.Select(c => dr[c]).ToArray());
        }

        /// <summary>
        /// Updates the row whose Id is the row's, with its values of the other columns named.
        /// </summary>
        public void ActualizarRegistroTabla(TablaSistema entity, DataRow dr, String Columnas)
        {
            string[] columnas = Columnas.Split(',').Select(c => c.Trim()).Where(c => c != "" && !c.Equals("Id", StringComparison.OrdinalIgnoreCase)).ToArray();
            List<object> valores = columnas.Select(c => dr[c]).ToList();
            valores.Add(dr["Id"]);
            BaseDatosDAO.Ejecutar(Conexion(),
                "update " + Nombre(entity.Nombre) + " set " + string.Join(", ", columnas.Select((c, i) => Nombre(c) + " = @p" + i).ToArray()) +
                " where Id = @p" + columnas.Length,
                valores.ToArray());
        }

        public bool ExisteTabla(string conn, string nombreTabla)
        {
            return Convert.ToInt32(BaseDatosDAO.Escalar(Conexion(conn), "select count(*) from INFORMATION_SCHEMA.TABLES where TABLE_NAME = @p0", nombreTabla)) > 0;
        }

        /// <summary>
        /// Each foreign key: the table that holds it, its column, the table it points at, and the constraint's name.
        /// </summary>
        public DataTable ObtenerTablasRelacionadas(string connectionString)
        {
            return BaseDatosDAO.Consultar(Conexion(connectionString),
                "select fk.TABLE_NAME as Tabla, fk.COLUMN_NAME as Columna, pk.TABLE_NAME as TablaRelacionada, rc.CONSTRAINT_NAME as ConstraintName " +
                "from INFORMATION_SCHEMA.REFERENTIAL_CONSTRAINTS rc " +
                "inner join INFORMATION_SCHEMA.KEY_COLUMN_USAGE fk on fk.CONSTRAINT_NAME = rc.CONSTRAINT_NAME " +
                "inner join INFORMATION_SCHEMA.KEY_COLUMN_USAGE pk on pk.CONSTRAINT_NAME = rc.UNIQUE_CONSTRAINT_NAME " +
                "order by fk.TABLE_NAME, fk.COLUMN_NAME");
        }

        public DataTable ObtenerDatosTablaQuery(string SQL)
        {
            return BaseDatosDAO.Consultar(Conexion(), SQL);
        }
    }
}

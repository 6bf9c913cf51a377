/*
 * Builds SqlCommands inside a caller's transaction and runs them as a reader, a scalar or a
 * non-query. Comando binds the values by position, and Consultar, Escalar and Ejecutar then run
 * the command and dispose of it.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// SQL run in a transaction with its values as parameters @p0, @p1, ... (the DAOs' own SQL).
    /// </summary>
    internal static class ComandosSQL
    {
        /// <param name="tiempoEspera">seconds; 0 keeps the command's default</param>
        internal static SqlCommand Comando(SqlTransaction trans, string sql, object[] valores, int tiempoEspera = 0)
        {
            // The command uses the transaction's own connection and is enlisted in it, so that it
            // runs inside that transaction.
            SqlCommand cmd = trans.Connection.CreateCommand();
            cmd.Transaction = trans;
            if (tiempoEspera > 0) cmd.CommandTimeout = tiempoEspera;
            cmd.CommandText = sql;
            for (int i = 0; i < valores.Length; i++)
            {
                // Names follow the array index: {5, null} gives @p0 = 5 and @p1 = DBNull, so that
                // null is sent as SQL NULL.
                cmd.Parameters.AddWithValue("@p" + i, valores[i] ?? DBNull.Value);
            }
            return cmd;
        }

        internal static DataTable Consultar(SqlCommand comando)
        {
            DataTable table = new DataTable();
            // The command is disposed of here, so a caller must not reuse it.
            using (comando)
            using (SqlDataReader reader = comando.ExecuteReader())
            {
                table.Load(reader);
            }
            return table;
        }

        internal static object Escalar(SqlCommand comando)
        {
            using (comando) return comando.ExecuteScalar();
        }

        internal static int Ejecutar(SqlCommand comando)
        {
            using (comando) return comando.ExecuteNonQuery();
        }
    }
}

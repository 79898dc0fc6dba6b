using System;
using System.Configuration;
using System.Data;
using Npgsql;

namespace LORVAVEX.PROCNASA.BusinessLayer
{
    /// <summary>
    /// Runs SQL on the AuditaNET database (connection string "AuditaNET" of the App.config).
    /// Values go as positional parameters: $1 is the first value, $2 the second, ...
    /// </summary>
    public static class CLS_DataAccess
    {
        static NpgsqlCommand Command(NpgsqlConnection Conexion, string Sql, object[] Valores)
        {
            NpgsqlCommand Comando = new NpgsqlCommand(Sql, Conexion);
            foreach (object Valor in Valores)
            {
                Comando.Parameters.Add(new NpgsqlParameter { Value = Valor ?? DBNull.Value });
            }
            return Comando;
        }

        static NpgsqlConnection Open()
        {
            NpgsqlConnection Conexion = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["AuditaNET"].ConnectionString);
            Conexion.Open();
            return Conexion;
        }

        /// <summary>Runs a query and returns its rows.</summary>
        public static DataTable ExecuteDataTable(string Sql, params object[] Valores)
        {
            using (NpgsqlConnection Conexion = Open())
            using (NpgsqlCommand Comando = Command(Conexion, Sql, Valores))
            using (NpgsqlDataReader Lector = Comando.ExecuteReader())
            {
                DataTable Tabla = new DataTable();
                Tabla.Load(Lector);
                return Tabla;
            }
        }

        /// <summary>Runs a statement and returns the number of rows it changed.</summary>
        public static int ExecuteNonQuery(string Sql, params object[] Valores)
        {
            using (NpgsqlConnection Conexion = Open())
            using (NpgsqlCommand Comando = Command(Conexion, Sql, Valores))
            {
                return Comando.ExecuteNonQuery();
            }
        }
    }
}

// Stand-in for the maker's own Alpha.DamNet connection library, which no registry serves.
// It holds only the members that GenerarTXTEspecial calls: it reads the named connection from the
// running program's configuration (<connectionStrings>) and tells SQL Server apart by its provider.
using System.Configuration;

namespace Alpha.DamNet
{
    public enum Tipos
    {
        SQLSERVER,
        OTRO
    }

    public class DatosConexionNet
    {
        public Tipos Tipo { get; set; }
        public string ConnectionStringNet { get; set; }
    }

    public class DamNetMain
    {
        /// <summary>
        /// Devuelve la conexión del nombre dado, o null si la configuración no la tiene.
        /// </summary>
        public DatosConexionNet getDatosConexion(string nombre)
        {
            ConnectionStringSettings item = ConfigurationManager.ConnectionStrings[nombre];
            if (item == null)
            {
                return null;
            }
            DatosConexionNet datos = new DatosConexionNet();
            datos.ConnectionStringNet = item.ConnectionString;
            datos.Tipo = item.ProviderName == "System.Data.SqlClient" ? Tipos.SQLSERVER : Tipos.OTRO;
            return datos;
        }
    }
}

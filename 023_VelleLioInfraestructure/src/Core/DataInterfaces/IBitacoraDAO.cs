namespace VelleLio.Infraestructure.Core.DataInterfaces
{
    /// <summary>
    /// Same usarTransaccion default as IBaseDatosDAO.GrabarBitacora, with the connection string
    /// after the entry.
    /// </summary>
    public interface IBitacoraDAO
    {
        /// <summary>
        /// Realiza las inserciones sql de un document cfd
        /// </summary>
        /// <param name="b"></param>
        /// <param name="cadenaConexion"></param>
        void GrabarBitacora(Bitacora b, string cadenaConexion, bool usarTransaccion = true);
    }
}

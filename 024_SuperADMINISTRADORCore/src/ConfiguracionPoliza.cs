
/*
 * Stores settings for pólizas: download and save flags, a folder path and file name, the owning
 * user, and connection details for both an Access file and a SQL Server database, with
 * TipoBaseDatos as an int beside them. All members are plain get/set pairs with no checks. The
 * Access path and the SQL fields can therefore be filled at the same time, and nothing here
 * chooses between them.
 */
namespace SuperADMINISTRADOR.Core
{
	/// <summary>
	/// ConfiguracionPoliza
	/// </summary>
	public class ConfiguracionPoliza
	{
        private int _id;
        private bool _descargar;
        private bool _grabar;
        private string _ruta;
        private UsuarioDTO _usuario;
        private string _nombreArchivo;
        /// <summary>
        /// TipoBaseDatos is a bare int; no enum or range limits it, and it defaults to 0.
        /// </summary>
        private int _tipoBaseDatos;
        /// <summary>
        /// The Access case is one path, while the SQL case is split over four strings: server,
        /// user, password and database name.
        /// </summary>
        private string _rutaAccess;
        private string _servidorSQL;
        private string _usuarioSQL;
        private string _contrasenaSQL;
        private string _nombreBaseDatosSQL;
        private string _usuarioSC;
        private bool _nuevoNavegador;
        /// <summary>
        /// This flag is named in the negative, and like every bool here it starts false, so true is
        /// the non-default setting.
        /// </summary>
        private bool _noBuscarUltimoNumeroPoliza;

        public int Id
        {
          get { return _id; }
          set { _id = value; }
        }

        public bool Descargar
        {
          get { return _descargar; }
          set { _descargar = value; }
        }

        public bool Grabar
        {
          get { return _grabar; }
          set { _grabar = value; }
        }

        public string Ruta
        {
          get { return _ruta; }
          set { _ruta = value; }
        }

        public UsuarioDTO Usuario
        {
          get { return _usuario; }
          set { _usuario = value; }
        }

        public string NombreArchivo
        {
          get { return _nombreArchivo; }
          set { _nombreArchivo = value; }
        }

        public int TipoBaseDatos
        {
          get { return _tipoBaseDatos; }
          set { _tipoBaseDatos = value; }
        }

        public string RutaAccess
        {
          get { return _rutaAccess; }
          set { _rutaAccess = value; }
        }

        public string ServidorSQL
        {
          get { return _servidorSQL; }
          set { _servidorSQL = value; }
        }

        public string UsuarioSQL
        {
          get { return _usuarioSQL; }
          set { _usuarioSQL = value; }
        }

        public string ContrasenaSQL
        {
          get { return _contrasenaSQL; }
          set { _contrasenaSQL = value; }
        }

        public string NombreBaseDatosSQL
        {
          get { return _nombreBaseDatosSQL; }
          set { _nombreBaseDatosSQL = value; }
        }

        public string UsuarioSC
        {
          get { return _usuarioSC; }
          set { _usuarioSC = value; }
        }

        public bool NuevoNavegador
        {
          get { return _nuevoNavegador; }
          set { _nuevoNavegador = value; }
        }

        public bool NoBuscarUltimoNumeroPoliza
        {
          get { return _noBuscarUltimoNumeroPoliza; }
          set { _noBuscarUltimoNumeroPoliza = value; }
        }
	}
}

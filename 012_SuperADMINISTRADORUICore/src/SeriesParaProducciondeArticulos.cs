/*
 * Holds a production series setup. It records the company, branch and article it belongs to, and
 * ten numbered sections, each described by a type id, a series string and a size. It also stores a
 * user and a consecutive number. Unlike the notifying classes nearby, it does not derive from
 * PropertyChange, so assigning a property raises no change notification and a bound view will not
 * refresh by itself. ListaSeriesParaProducciondeArticulos adds collection change events, but none
 * for the items' properties.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class SeriesParaProducciondeArticulos
    {
        /// <summary>
        /// The four reference fields start as null and the int fields start at 0. Nothing here
        /// creates defaults, so readers must handle a missing company, branch or article.
        /// </summary>
        private int _id;private EmpresaDTO _empresa;private SucursalDTO _sucursal;private ArticuloDTO _articulo;


        public int Id	{get{return _id;}set{_id = value;}}

        public EmpresaDTO Empresa	{	get{return _empresa;}set{_empresa = value;}}

        public SucursalDTO Sucursal	{get{return _sucursal;}set{_sucursal = value;}}

        public ArticuloDTO Articulo	{get{return _articulo;}set{_articulo = value;}}


        /// <summary>
        /// Sections 1 to 10 repeat the same three members: an int type id, a series string and an
        /// int size. All are plain fields with pass-through properties.
        /// </summary>
        int idTipoSeccion1;
        public int IdTipoSeccion1 { get { return idTipoSeccion1; } set { idTipoSeccion1 = value; } }

        string _serieSeccion1;
        public string SerieSeccion1 { get { return _serieSeccion1; } set { _serieSeccion1 = value; } }

        /// <summary>
        /// No check ties TamanoSeccion1 to the length of SerieSeccion1, and negative sizes are
        /// accepted unchanged.
        /// </summary>
        int _tamanoSeccion1;
        public int TamanoSeccion1 { get { return _tamanoSeccion1; } set { _tamanoSeccion1 = value; } }

        int idTipoSeccion2;
        public int IdTipoSeccion2 { get { return idTipoSeccion2; } set { idTipoSeccion2 = value; } }

        string _serieSeccion2;
        public string SerieSeccion2 { get { return _serieSeccion2; } set { _serieSeccion2 = value; } }

        int _tamanoSeccion2;
        public int TamanoSeccion2 { get { return _tamanoSeccion2; } set { _tamanoSeccion2 = value; } }

        int idTipoSeccion3;
        public int IdTipoSeccion3 { get { return idTipoSeccion3; } set { idTipoSeccion3 = value; } }

        string _serieSeccion3;
        public string SerieSeccion3 { get { return _serieSeccion3; } set { _serieSeccion3 = value; } }

        int _tamanoSeccion3;
        public int TamanoSeccion3 { get { return _tamanoSeccion3; } set { _tamanoSeccion3 = value; } }

        int idTipoSeccion4;
        public int IdTipoSeccion4 { get { return idTipoSeccion4; } set { idTipoSeccion4 = value; } }

        string _serieSeccion4;
        public string SerieSeccion4 { get { return _serieSeccion4; } set { _serieSeccion4 = value; } }

        int _tamanoSeccion4;
        public int TamanoSeccion4 { get { return _tamanoSeccion4; } set { _tamanoSeccion4 = value; } }

        int idTipoSeccion5;
        public int IdTipoSeccion5 { get { return idTipoSeccion5; } set { idTipoSeccion5 = value; } }

        string _serieSeccion5;
        public string SerieSeccion5 { get { return _serieSeccion5; } set { _serieSeccion5 = value; } }

        int _tamanoSeccion5;
        public int TamanoSeccion5 { get { return _tamanoSeccion5; } set { _tamanoSeccion5 = value; } }

        int idTipoSeccion6;
        public int IdTipoSeccion6 { get { return idTipoSeccion6; } set { idTipoSeccion6 = value; } }

        string _serieSeccion6;
        public string SerieSeccion6 { get { return _serieSeccion6; } set { _serieSeccion6 = value; } }

        int _tamanoSeccion6;
        public int TamanoSeccion6 { get { return _tamanoSeccion6; } set { _tamanoSeccion6 = value; } }

        int idTipoSeccion7;
        public int IdTipoSeccion7 { get { return idTipoSeccion7; } set { idTipoSeccion7 = value; } }

        string _serieSeccion7;
        public string SerieSeccion7 { get { return _serieSeccion7; } set { _serieSeccion7 = value; } }

        int _tamanoSeccion7;
        public int TamanoSeccion7 { get { return _tamanoSeccion7; } set { _tamanoSeccion7 = value; } }

        int idTipoSeccion8;
        public int IdTipoSeccion8 { get { return idTipoSeccion8; } set { idTipoSeccion8 = value; } }

        string _serieSeccion8;
        public string SerieSeccion8 { get { return _serieSeccion8; } set { _serieSeccion8 = value; } }

        int _tamanoSeccion8;
        public int TamanoSeccion8 { get { return _tamanoSeccion8; } set { _tamanoSeccion8 = value; } }

        int idTipoSeccion9;
        public int IdTipoSeccion9 { get { return idTipoSeccion9; } set { idTipoSeccion9 = value; } }

        string _serieSeccion9;
        public string SerieSeccion9 { get { return _serieSeccion9; } set { _serieSeccion9 = value; } }

        int _tamanoSeccion9;
        public int TamanoSeccion9 { get { return _tamanoSeccion9; } set { _tamanoSeccion9 = value; } }

        /// <summary>
        /// Section 10 is the last one. The sections are not stored as a collection, so code that
        /// walks them has to name each of the ten property sets explicitly.
        /// </summary>
        int idTipoSeccion10;
        public int IdTipoSeccion10 { get { return idTipoSeccion10; } set { idTipoSeccion10 = value; } }

        string _serieSeccion10;
        public string SerieSeccion10 { get { return _serieSeccion10; } set { _serieSeccion10 = value; } }

        int _tamanoSeccion10;
        public int TamanoSeccion10 { get { return _tamanoSeccion10; } set { _tamanoSeccion10 = value; } }

        /// <summary>
        /// Holds a UsuarioDTO reference rather than a number or a string, and starts as null.
        /// </summary>
        private UsuarioDTO _codigoUsuario;
        public UsuarioDTO CodigoUsuario { get { return _codigoUsuario; } set { _codigoUsuario = value; } }

        /// <summary>
        /// A plain int that starts at 0; nothing in this class assigns or increments it.
        /// </summary>
        private int _consecutivo;
        public int Consecutivo { get { return _consecutivo; } set { _consecutivo = value; } }
    }


    /// <summary>
    /// A named observable collection; adding or removing entries raises CollectionChanged.
    /// </summary>
    public class ListaSeriesParaProducciondeArticulos : ObservableCollection<SeriesParaProducciondeArticulos> { } 
}

/*
 * Holds the data of one goods line of a carta porte as plain get/set properties, with no
 * serialization attributes and no logic of its own.
 */
namespace VelleLio.CFD.Core.CartaPorte
{
    public class CartaPorteDetalle
    {
        string _codigo;
        string _descripcion;
        /// <summary>
        /// Cantidad is the only numeric field and is 0 until set. Peso and ValorDeclarado are
        /// strings, so their format and units stay exactly as given.
        /// </summary>
        decimal _cantidad;
        string _unidad;
        string _peso;
        string _marcaSigno;
        string _valorDeclarado;

        public string Codigo
        {
            get { return _codigo; }
            set { _codigo = value; }
        }

        public string Descripcion
        {
            get { return _descripcion; }
            set { _descripcion = value; }
        }

        public decimal Cantidad
        {
            get { return _cantidad; }
            set { _cantidad = value; }
        }

        public string Unidad
        {
            get { return _unidad; }
            set { _unidad = value; }
        }

        public string Peso
        {
            get { return _peso; }
            set { _peso = value; }
        }

        public string MarcaSigno
        {
            get { return _marcaSigno; }
            set { _marcaSigno = value; }
        }

        public string ValorDeclarado
        {
            get { return _valorDeclarado; }
            set { _valorDeclarado = value; }
        }
    }
}

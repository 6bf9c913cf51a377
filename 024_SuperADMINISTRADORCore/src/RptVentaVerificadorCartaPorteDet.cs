/*
 * Detail row for a sales carta porte verification report: line id, article key and name, quantity,
 * unit, weight, brand and declared value. Only Cantidad is numeric. Weight and declared value are
 * strings, so their formatting comes from whoever fills them, and totalling them requires parsing.
 */
#region


#endregion

namespace SuperADMINISTRADOR.Core
{
    public class RptVentaVerificadorCartaPorteDet
    {
        /// <summary>
        /// IdDetalle is a long.
        /// </summary>
        private long _idDetalle;
        private string _articuloClave;
        private string _articuloNombre;
        private decimal _cantidad;
        private string _unidadMedida;
        /// <summary>
        /// Peso is text, not a number; an entry like "12.5" must be parsed before use.
        /// </summary>
        private string _peso;
        private string _marca;
        /// <summary>
        /// ValorDeclarado is text for the same reason, even though it names an amount.
        /// </summary>
        private string _valorDeclarado;

        public long IdDetalle
        {
            get { return _idDetalle; }
            set { _idDetalle = value; }
        }

        public string ArticuloClave
        {
            get { return _articuloClave; }
            set { _articuloClave = value; }
        }

        public string ArticuloNombre
        {
            get { return _articuloNombre; }
            set { _articuloNombre = value; }
        }

        public decimal Cantidad
        {
            get { return _cantidad; }
            set { _cantidad = value; }
        }

        public string UnidadMedida
        {
            get { return _unidadMedida; }
            set { _unidadMedida = value; }
        }

        public string Peso
        {
            get { return _peso; }
            set { _peso = value; }
        }

        public string Marca
        {
            get { return _marca; }
            set { _marca = value; }
        }

        public string ValorDeclarado
        {
            get { return _valorDeclarado; }
            set { _valorDeclarado = value; }
        }   
    }
}

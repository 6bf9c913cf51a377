/*
 * Plain data holders for a level structure. EstructuraNivelControl carries a type, an id, a
 * structure string and a list of EtiquetaNivelControl entries; each entry gives a level number, a
 * label name and a digit count. No value is validated, so whatever a caller assigns is kept as
 * given.
 */
namespace VelleLio.Silverlight.Controls {
    using System.Collections.Generic;
    public class EstructuraNivelControl {
        private int _tipo;
        private int _id;
        private string _estructura;
        private IList<EtiquetaNivelControl> _nombresNiveles;

        public EstructuraNivelControl() { }

        public int Tipo {get { return this._tipo; } set { this._tipo = value; }}
        public int Id {get { return this._id; } set {this._id = value; }}
        public string Estructura { get { return this._estructura; }set {this._estructura = value; }}
        /// <summary>
        /// Starts as null; callers must assign a list before they read labels or add to it.
        /// </summary>
        public IList<EtiquetaNivelControl> NombresNiveles { get { return this._nombresNiveles; } set { this._nombresNiveles = value; } }
    }
    public class EtiquetaNivelControl {
        private int _nivel;
        
        private string _nombreEtiqueta;

        private int _numeroDigitos;
        public int Nivel {
            get { return this._nivel; }
            set { this._nivel = value; }
        }
        public string NombreEtiqueta {
            get { return this._nombreEtiqueta; }
            set { this._nombreEtiqueta = value; }
        }
        public int NumeroDigitos {
            get { return this._numeroDigitos; }
            set { this._numeroDigitos = value; }
        }
        public EtiquetaNivelControl() { }
    }
}

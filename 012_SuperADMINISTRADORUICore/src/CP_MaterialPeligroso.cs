/*
 * Holds one catalog row with an integer id and twelve text attributes covering class, secondary
 * hazard, group, quantity limits and packing and tank fields. It also defines an
 * ObservableCollection subclass for binding lists of such rows. Values are stored exactly as
 * given, with no parsing, trimming or validation.
 */
using System.Collections.ObjectModel;
using System.Windows;

namespace SuperADMINISTRADOR.UI.Core
{
    public class cp_MaterialPeligroso
    {
        private int _id;
        private string _clave;
        private string _nombre;
        private string _claseDivision;
        private string _peligroSecundario;
        private string _grupo;
        private string _disp;
        /// <summary>
        /// The quantity limits are text, not numbers, so comparing or summing them needs explicit
        /// parsing by the caller.
        /// </summary>
        private string _cantidadLimitada;
        private string _cantidadExceptuada;
        /// <summary>
        /// Instruction and provision fields for packing and for tanks come in pairs, and each pair
        /// is held as two independent strings.
        /// </summary>
        private string _embalajeInst;
        private string _embalajeDisp;
        private string _cistermaInst;
        private string _cisternaDisp;

        public int Id { get { return _id; } set { _id = value; } }
        public string Clave { get { return _clave; } set { _clave = value; } }
        public string Nombre { get { return _nombre; } set { _nombre = value; } }
        public string ClaseDivision { get { return _claseDivision; } set { _claseDivision = value; } }
        public string PeligroSecundario { get { return _peligroSecundario; } set { _peligroSecundario = value; } }
        public string Grupo { get { return _grupo; } set { _grupo = value; } }
        public string Disp { get { return _disp; } set { _disp = value; } }
        public string CantidadLimitada { get { return _cantidadLimitada; } set { _cantidadLimitada = value; } }
        public string CantidadExceptuada { get { return _cantidadExceptuada; } set { _cantidadExceptuada = value; } }
        public string EmbalajeInst { get { return _embalajeInst; } set { _embalajeInst = value; } }
        public string EmbalajeDisp { get { return _embalajeDisp; } set { _embalajeDisp = value; } }
        public string CistermaInst { get { return _cistermaInst; } set { _cistermaInst = value; } }
        public string CisternaDisp { get { return _cisternaDisp; } set { _cisternaDisp = value; } }
    }

    public class Listacp_MaterialPeligroso : ObservableCollection<cp_MaterialPeligroso>
    {
    }
}

/*
 * Holds one grid row per article: ClaveArticulo, NombreArticulo, and twenty-five numbered text
 * slots, Existencia1 to Existencia25. The class gives no meaning to the slot numbers and does no
 * conversion. Each property reads and writes only the field with the same number. The class has no
 * change notification. ListaExistenciaGlobal collects the rows.
 */
using System.Collections.ObjectModel;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ExistenciaGlobal
    {
        #region Variables Miembro
        /// <summary>
        /// The article key and name identify the row. Neither is validated, and both stay null
        /// until set.
        /// </summary>
        private string _claveArticulo;
        private string _nombreArticulo;
        /// <summary>
        /// The slots are strings, not numbers, so whatever text the filling code assigns is kept
        /// exactly as given. Any summing or sorting by quantity has to parse the text first. A slot
        /// that is never assigned stays null.
        /// </summary>
        private string _existencia1;
        private string _existencia2;
        private string _existencia3;
        private string _existencia4;
        private string _existencia5;
        private string _existencia6;
        private string _existencia7;
        private string _existencia8;
        private string _existencia9;
        private string _existencia10;
        private string _existencia11;
        private string _existencia12;
        private string _existencia13;
        private string _existencia14;
        private string _existencia15;
        private string _existencia16;
        private string _existencia17;
        private string _existencia18;
        private string _existencia19;
        private string _existencia20;
        private string _existencia21;
        private string _existencia22;
        private string _existencia23;
        private string _existencia24;
        private string _existencia25;
        #endregion Variables Miembro

        #region Propiedades del DTO
        /// <summary>
        /// A plain getter and setter around _claveArticulo, with no checks.
        /// </summary>
        public string ClaveArticulo
        {
            get { return _claveArticulo; }
            set
            {
                _claveArticulo = value;
            }
        }
        /// <summary>
        /// A plain getter and setter around _nombreArticulo, with no checks.
        /// </summary>
        public string NombreArticulo
        {
            get { return _nombreArticulo; }
            set
            {
                _nombreArticulo = value;
            }
        }
        /// <summary>
        /// Slots 11 to 25 are declared before slots 1 to 10. Each property still maps only to the
        /// field with its own number, for example Existencia11 to _existencia11.
        /// </summary>
        public string Existencia11
        {
            get { return _existencia11; }
            set { _existencia11 = value; }
        }
        public string Existencia12
        {
            get { return _existencia12; }
            set { _existencia12 = value; }
        }
        public string Existencia13
        {
            get { return _existencia13; }
            set { _existencia13 = value; }
        }
        public string Existencia14
        {
            get { return _existencia14; }
            set { _existencia14 = value; }
        }
        public string Existencia15
        {
            get { return _existencia15; }
            set { _existencia15 = value; }
        }
        public string Existencia16
        {
            get { return _existencia16; }
            set { _existencia16 = value; }
        }
        public string Existencia17
        {
            get { return _existencia17; }
            set { _existencia17 = value; }
        }
        public string Existencia18
        {
            get { return _existencia18; }
            set { _existencia18 = value; }
        }
        public string Existencia19
        {
            get { return _existencia19; }
            set { _existencia19 = value; }
        }
        public string Existencia20
        {
            get { return _existencia20; }
            set { _existencia20 = value; }
        }
        public string Existencia21
        {
            get { return _existencia21; }
            set { _existencia21 = value; }
        }
        public string Existencia22
        {
            get { return _existencia22; }
            set { _existencia22 = value; }
        }
        public string Existencia23
        {
            get { return _existencia23; }
            set { _existencia23 = value; }
        }
        public string Existencia24
        {
            get { return _existencia24; }
            set { _existencia24 = value; }
        }
        public string Existencia25
        {
            get { return _existencia25; }
            set { _existencia25 = value; }
        }
        /// <summary>
        /// Slots 1 to 10 follow the same pattern: Existencia1 reads and writes _existencia1, and so
        /// on up to Existencia10.
        /// </summary>
        public string Existencia1
        {
            get { return _existencia1; }
            set { _existencia1 = value; }
        }
        public string Existencia2
        {
            get { return _existencia2; }
            set { _existencia2 = value; }
        }
        public string Existencia3
        {
            get { return _existencia3; }
            set { _existencia3 = value; }
        }
        public string Existencia4
        {
            get { return _existencia4; }
            set { _existencia4 = value; }
        }
        public string Existencia5
        {
            get { return _existencia5; }
            set { _existencia5 = value; }
        }
        public string Existencia6
        {
            get { return _existencia6; }
            set { _existencia6 = value; }
        }
        public string Existencia7
        {
            get { return _existencia7; }
            set { _existencia7 = value; }
        }
        public string Existencia8
        {
            get { return _existencia8; }
            set { _existencia8 = value; }
        }
        public string Existencia9
        {
            get { return _existencia9; }
            set { _existencia9 = value; }
        }
        public string Existencia10
        {
            get { return _existencia10; }
            set { _existencia10 = value; }
        }
        #endregion
    }
    /// <summary>
    /// An ObservableCollection of ExistenciaGlobal rows with only a parameterless constructor.
    /// </summary>
    public class ListaExistenciaGlobal : ObservableCollection<ExistenciaGlobal>
    {
        public ListaExistenciaGlobal()
        {
        }
    }
}

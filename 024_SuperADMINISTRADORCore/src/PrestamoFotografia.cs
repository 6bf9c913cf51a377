/*
 * Groups the photographs of one loan. Company, branch and loan each appear as a numeric key plus a
 * name, the photo detail rows sit in a ListaPrestamoDetalleFotografia, and the loan id is kept
 * apart from its key. ListaPrestamoFotografia collects several of these records in an
 * ObservableCollection, so bound views see additions and removals.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// All eight properties are [DataMember], so each is serialized under its property name.
    /// </summary>
    [DataContract]
    public class PrestamoFotografia
    {


        #region Declaration de variables

        #region Variables Principales



        int _empresaClave;
        [DataMember]
        public int EmpresaClave
        {
            get { return this._empresaClave; }
            set { this._empresaClave = value; }
        }
        string _empresaNombre;
        [DataMember]
        public string EmpresaNombre
        {
            get { return this._empresaNombre; }
            set { this._empresaNombre = value; }
        }
        int _sucursalClave;
        [DataMember]
        public int SucursalClave
        {
            get { return this._sucursalClave; }
            set { this._sucursalClave = value; }
        }
        string _sucursalNombre;
        [DataMember]
        public string SucursalNombre
        {
            get { return this._sucursalNombre; }
            set { this._sucursalNombre = value; }
        }

        int _prestamoClave;
        [DataMember]
        public int PrestamoClave
        {
            get { return this._prestamoClave; }
            set { this._prestamoClave = value; }
        }
        string _prestamoNombre;
        [DataMember]
        public string PrestamoNombre
        {
            get { return this._prestamoNombre; }
            set { this._prestamoNombre = value; }
        }
        /// <summary>
        /// The collection is not created here and stays null until assigned, so a caller adding
        /// rows must set a list first.
        /// </summary>
        ListaPrestamoDetalleFotografia _prestamoDetalleFotografia;
        [DataMember]
        public ListaPrestamoDetalleFotografia PrestamoDetalleFotografia
        {
            get { return this._prestamoDetalleFotografia; }
            set { this._prestamoDetalleFotografia = value; }
        }
        /// <summary>
        /// IdPrestamo and PrestamoClave are independent fields, and nothing here keeps them in
        /// step.
        /// </summary>
        int _idPrestamo;
        [DataMember]
        public int IdPrestamo
        {
            get { return this._idPrestamo; }
            set { this._idPrestamo = value; }
        }

        #endregion

        #endregion

    }
    public class ListaPrestamoFotografia : ObservableCollection<PrestamoFotografia>
    {

    }
}

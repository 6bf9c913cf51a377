/*
 * Describes a node in a tree of fields: a field name, a values string, required and enabled flags,
 * the parent's name and a list of child items. All are plain properties with no change notice.
 */
using System;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.UI.Core.Addendas
{
    public class AddendaItem
    {
        /// <summary>
        /// Starts Items as an empty list so callers can add children right away, but the setter can
        /// still replace it, including with null.
        /// </summary>
        public AddendaItem()
        { this._items = new List<AddendaItem>(); }

        private bool _esObligatorio;
        public bool EsObligatorio
        {
            get { return _esObligatorio; }
            set { _esObligatorio = value; }
        }

        private string _valores = String.Empty;
        public string Valores
        {
            get { return _valores; }
            set { _valores = value; }
        }

        string _campo;
        public string Campo
        {
            get { return _campo; }
            set { _campo = value; }
        }

        private IList<AddendaItem> _items;
        public IList<AddendaItem> Items
        {
            get { return _items; }
            set { _items = value; }
        }

        string _nombrePadre;
        public string NombrePadre
        {
            get { return _nombrePadre; }
            set { _nombrePadre = value; }
        }

        /// <summary>
        /// Defaults to true, so a new item counts as enabled unless a caller clears it.
        /// </summary>
        private bool _habilitar = true;
        public bool Habilitar
        {
            get { return _habilitar; }
            set { _habilitar = value; }

        }


    }
}

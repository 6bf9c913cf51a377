/*
 * Lets the user move one account entry to a new position among its parent's children, then sends
 * the whole renumbered sibling list to the server. The constructor reads the entry's current
 * position from its name and fills the combo with positions 1 through the sibling count. The
 * Loaded handler preselects that position, and picking a new one asks for confirmation before the
 * server call. When the server answers, CambioOrden is raised and the popup closes.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Controls;
using System.Collections.Generic;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;

namespace SuperADMINISTRADOR.UI.Contabilidad.Reportes.EstadoResultados
{
    public partial class PopupCambiarOrden: Popup
    {
        /// <summary>
        /// Raised with a null sender once the server call returns, just before the popup closes.
        /// </summary>
        public event EventHandler CambioOrden;

        int _ordenActual;

        SuperADMINISTRADOR.UI.Core.ItemConfigEdoRes
            _itemParentSeleccionado,
            _itemSeleccionado
            ;

        public PopupCambiarOrden(SuperADMINISTRADOR.UI.Core.ItemConfigEdoRes itemParentSeleccionado, SuperADMINISTRADOR.UI.Core.ItemConfigEdoRes itemSeleccionado)
        {
            InitializeComponent();

            Loaded += new RoutedEventHandler(PopupCambiarOrden_Loaded);
                        
            cboOrden.ElementoSeleccionado += new EventHandler(cboOrden_ElementoSeleccionado);

            _itemParentSeleccionado = itemParentSeleccionado;
            _itemSeleccionado = itemSeleccionado;

            // The position is the leading number of the name, up to the first space; for example
            // "3 Ventas" gives 3. A name that does not start with a number makes Convert throw
            // here.
            _ordenActual = Convert.ToInt32(_itemSeleccionado.Nombre.Split(' ')[0]);
                        
            // One combo option per sibling, so with 4 children the choices are 1 to 4.
            for (Int16 indx = 1; indx < _itemParentSeleccionado.Detalle.Count + 1; indx++)
            {
                AgregarItemCombo(cboOrden, indx, indx.ToString());
            }
        }

        void PopupCambiarOrden_Loaded(object sender, RoutedEventArgs e)
        {
            cboOrden.SelectedId = _ordenActual;

            cboOrden.Foco(100);
        }

        void cboOrden_ElementoSeleccionado(object sender, EventArgs e)
        {
            CajaAlerta.Mostrar(
                String.Format("¿Desea re-ordenar esta Cuenta Contable de la posición {0} a la {1}?", _ordenActual, cboOrden.SelectedId),
                enumTipoAlerta.Pregunta,
                enumTipoSecuenciaBotones.tres,
                (s, a) =>
                {
                    // Any answer other than Aceptar puts the combo back on the current position
                    // and sends nothing.
                    if ((enumTipoBotonAlerta)s != enumTipoBotonAlerta.Aceptar)
                    {
                        cboOrden.SelectedId = _ordenActual;
                        return;
                    }

                    List<String> lista = new List<String>();

                    // Walks the siblings in their current order, numbering them from 1, and
                    // inserts the selected entry when the counter reaches the target. With A,B,C,D
                    // and C moved from 3 to 1, the list is C-1, A-2, B-3, C-1, D-4. The selected
                    // entry is also listed where it stood, always with the target position.
                    Int16 ordenTemp = 1;

                    foreach (SuperADMINISTRADOR.UI.Core.ItemConfigEdoRes itx in _itemParentSeleccionado.Detalle)
                    {
                        if (ordenTemp == cboOrden.SelectedId)
                        {
                            lista.Add(String.Format("{0}-{1}", _itemSeleccionado.Id, ordenTemp));
                            ordenTemp++;
                        }

                        if (itx.Id != _itemSeleccionado.Id)
                        {
                            lista.Add(String.Format("{0}-{1}", itx.Id, ordenTemp));
                            ordenTemp++;
                        }
                        else
                        {
                            lista.Add(String.Format("{0}-{1}", _itemSeleccionado.Id, cboOrden.SelectedId));
                        }
                    }

                    // Each entry is "Id-position"; the reply's contents are not read.
                    SuperADMINISTRADOR.UI.Servicios.ServiciosCapturaPoliza.OrdenarCuentasContablesRubros(lista, (ss, aa) =>
                    {
                        if (CambioOrden != null)
                            CambioOrden(null, new EventArgs());
                        
                        Close();
                    });
                },
                ""
            );
        }

        void AgregarItemCombo(ComboText cbo, Int32 id, String nombre)
        {
            if (cbo.ItemsSource == null)
                cbo.ItemsSource = new ListaConsultaGenerica();
            (cbo.ItemsSource as ListaConsultaGenerica).Add(
                new ConsultaGenerica()
                {
                    Id = id,
                    Clave = nombre,
                    ClaveNombre = nombre
                }
            );
        }
    }
}

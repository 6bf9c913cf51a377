/*
 * Builds a fixed tree of sales-receipt menu entries and exposes it through the bindable MenuVentas
 * property. The constructor flags decide which entries are enabled and whether an anticipo cancel
 * entry and an Addendas group are added. The view model then makes itself the DataContext of the
 * given grid, so bindings to MenuVentas resolve against this tree. Each entry is identified by its
 * Name.
 */
using System;
using System.ComponentModel;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.ToolBar;

namespace SuperADMINISTRADOR.UI.ViewModels
{
    /// <summary>
    /// Implements change notification only for MenuVentas, which the constructor raises once after
    /// building the tree.
    /// </summary>
    public class IniciarMenuVentas : INotifyPropertyChanged
    {
        private MenuItem _mnuventas;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// activarEnviar enables Enviar, Relacionar, Ver Estado SAT and the cancellation
        /// acknowledgement entry. activarDescargar enables Descargar and Ver XML.
        /// pendientePorEntregar enables the credit and pending-to-supply entries. esAnticipo32 and
        /// agregaAddenda add entries.
        /// </summary>
        public IniciarMenuVentas(Grid grdContenedor, bool activarEnviar, bool activarDescargar, bool pendientePorEntregar, bool esKN, bool esAnticipo32, bool agregaAddenda = false, bool habilitarCP = false)
        {
            _mnuventas = new MenuItem { Name = "MenuVentas" };

            // Each top-level group has its own fixed Width (120, 260, 310), which sizes the group
            // for its longest captions.
            var mnuOpciones = new MenuItem { Name = "mnuOpciones", Width = 120, Text = "Opciones", IsEnabled = true };
            mnuOpciones.Add(new MenuItem { ToolTip = "Enviar el comprobante por correo electrónico", Name = "mnuEnviar", IsEnabled = activarEnviar, Text = "Enviar" });
            mnuOpciones.Add(new MenuItem { ToolTip = "Descargar el comprobante en esta computadora", Name = "mnuDescargar", IsEnabled = activarDescargar, Text = "Descargar" });
            mnuOpciones.Add(new MenuItem { ToolTip = "Muestra el XML en pantalla", Name = "mnuVerXML", IsEnabled = activarDescargar, Text = "Ver XML" });
            mnuOpciones.Add(new MenuItem { ToolTip = "Relacionar CFDI y agregar el Tipo de Relación del SAT", Name = "mnuRelacionar", IsEnabled = activarEnviar, Text = "Relacionar" });
            _mnuventas.Add(mnuOpciones);

            var mnuPendientes = new MenuItem { Name = "mnuPendientesPorEntregar", Width = 260, Text = "Relacionado al Comprobante o Cliente", IsEnabled = true };
            mnuPendientes.Add(new MenuItem { ToolTip = "Ver información del crédito del Cliente", Name = "mnuCredito", Text = "Crédito del Cliente", IsEnabled = pendientePorEntregar });
            mnuPendientes.Add(new MenuItem { ToolTip = "Ver Facturas por surtir del Cliente en pantalla", Name = "mnuFacturasPorSurtir", Text = "Pendientes Por Surtir del Cliente", IsEnabled = pendientePorEntregar });
            mnuPendientes.Add(new MenuItem { ToolTip = "Ver todos los Comprobantes relacionados", Name = "mnuRelacionesComprobante", Text = "Relación entre Comprobantes", IsEnabled = true });
            mnuPendientes.Add(new MenuItem { ToolTip = "Ver existencias en todas las Sucursales", Name = "mnuExistencias", Text = "Existencias", IsEnabled = true });
            mnuPendientes.Add(new MenuItem { ToolTip = "Actualizar precios del Comprobante", Name = "mnuActualizaPrecios", Text = "Actualizar precios", IsEnabled = true });
            mnuPendientes.Add(new MenuItem { ToolTip = "Relacionar a un anticipo", Name = "mnuRelacionAnticipo", Text = "Relacionar a un anticipo", IsEnabled = true });
            mnuPendientes.Add(new MenuItem { ToolTip = "Ver el estado del CFDI en el SAT (Vigente/Cancelado)", Name = "mnuEstatusSAT", Text = "Ver Estado SAT", IsEnabled = activarEnviar });
            mnuPendientes.Add(new MenuItem { ToolTip = "Recuperar acuse de cancelación", Name = "mnuAcuseCancelacion", Text = "Recuperar acuse de cancelación", IsEnabled = activarEnviar });

            // When esAnticipo32 is true, the cancel entry is appended as the last item of the
            // second group.
            if (esAnticipo32)
            {
                mnuPendientes.Add(new MenuItem { ToolTip = "Cancelar anticipo 3.2", Name = "mnuCancelarAnticipo", Text = "Cancelar anticipo 3.2", IsEnabled = true });
            }

            _mnuventas.Add(mnuPendientes);

            // menu complementos

            var mnuComplementos = new MenuItem { Name = "mnuComplementos", Width = 310, Text = "Complementos", IsEnabled = true };
            mnuComplementos.Add(new MenuItem { ToolTip = "Agregar complemento de Comercio Exterior al CFDI", Name = "mnuComercioExterior", Text = "Agregar Complemento Comercio Exterior", IsEnabled = true });
            mnuComplementos.Add(new MenuItem { ToolTip = "Agregar Complemento Parciales Construcción", Name = "mnuParcialesConstruccion", Text = "Agregar Complemento Parciales Construcción", IsEnabled = true });
            mnuComplementos.Add(new MenuItem { ToolTip = "Agregar Complemento Leyendas Fiscales", Name = "mnuLeyendasFiscales", Text = "Agregar Complemento Leyendas Fiscales", IsEnabled = true });
            _mnuventas.Add(mnuComplementos);

            // When agregaAddenda is true, the Addendas group becomes the fourth top-level item;
            // otherwise there are three.
            if (agregaAddenda)
            {
                var mnuAddendas = new MenuItem { Name = "mnuAddendas", Width = 310, Text = "Addendas", IsEnabled = true };
                mnuAddendas.Add(new MenuItem { ToolTip = "Agregar Addenda Wellario Muebles", Name = "mnuAddendacoppel", Text = "Agregar Addenda Wellario Muebles", IsEnabled = true });
                mnuAddendas.Add(new MenuItem { ToolTip = "Agregar Addenda Soriana Reverse", Name = "mnuAddendaSoriana", Text = "Agregar Addenda Soriana Reverse", IsEnabled = true });
                mnuAddendas.Add(new MenuItem { ToolTip = "Subir XML a Soriana", Name = "mnuSubirAddendaSoriana", Text = "Subir XML a Soriana", IsEnabled = true });
                _mnuventas.Add(mnuAddendas);
            }

            // Assigning through the property rather than the field raises PropertyChanged for
            // "MenuVentas", even though the field already holds this tree.
            MenuVentas = _mnuventas;

            // Clearing the DataContext before assigning this instance makes every binding under
            // the grid resolve again against the new view model.
            grdContenedor.DataContext = null;
            grdContenedor.DataContext = this;
        }

        /// <summary>
        /// Removes one trailing period: "Enviar." becomes "Enviar", "Ok.." becomes "Ok.", and null
        /// or empty input gives "".
        /// </summary>
        private string ObtenerToolTip(string tt)
        {
            if (!string.IsNullOrEmpty(tt))
            {
                // quitar el punto final
                if (tt.EndsWith("."))
                {
                    return tt.Substring(0, tt.Length - 1);
                }
                return tt;
            }

            return "";

        }

        public MenuItem MenuVentas
        {
            get { return _mnuventas; }
            // Raises the notification on every assignment, even when the same menu is assigned
            // again.
            set { _mnuventas = value; OnPropertyChanged("MenuVentas"); }
        }

        private void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the event is null, so the notification is simply skipped.
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

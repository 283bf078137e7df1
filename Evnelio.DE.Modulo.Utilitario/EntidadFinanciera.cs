/*
 * Manages financial entities in a form with two tabs: a searchable, paged grid and an edit page.
 * Loading fetches every entity from the service, sets the grid columns from the column map and
 * hands the list to the pagination helper. Each keystroke in the search box filters through that
 * helper. Whether the code box is enabled tells save to insert or update: adding and resetting
 * enable it, and double-clicking a row disables it. Each save or delete reloads the full list from
 * the service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Evnelio.DE.Helpers;
using Evnelio.Definitive.Infraestructura.ApiController;
using Evnelio.Definitive.Infraestructura.ApiService.Contable;
using Evnelio.Definitive.Model;

namespace Evnelio.DE.Modulo.Utilitario
{
    public partial class EntidadFinanciera : Form
    {
        private readonly ApiClient _apiClient;
     
        /// <summary>
        /// Full list from the last load; it is replaced on each reload and used to count pages.
        /// </summary>
        private List<EntidadFinancieraModel> _entidadesFinancieras;
        /// <summary>
        /// Rows per page, given to the helper and used to work out the last page number.
        /// </summary>
        private const int ElementosPorPagina = 10;
        private readonly PaginacionHelper<EntidadFinancieraModel> _dataGridHelper;
        private readonly EntidadFinancieraService _EntidadFinancieraService;
        private readonly Helpers.Helpers _Helpers;
        private int _paginaActual = 1;
        /// <summary>
        /// Keys are model property names; values hold the header text and whether the column is
        /// shown.
        /// </summary>
        private readonly Dictionary<string, (string HeaderText, bool Visible)> _configuracionColumnas = new()
        {
            { "ent_fin_id", ("Número", true) },
            { "ent_fin_descri", ("Descripción", true) },
        };

        public EntidadFinanciera()
        {
            InitializeComponent();
            _apiClient = new ApiClient();
            _EntidadFinancieraService = new EntidadFinancieraService();
            // Built after InitializeComponent, because the helper needs the grid and panel
            // instances that it creates.
            _dataGridHelper = new PaginacionHelper<EntidadFinancieraModel>(ElementosPorPagina, dtgvEntidadFinanciera, flowLayoutPanel1);
            _Helpers = new Helpers.Helpers();
            txtbusqueda.TextChanged += (s, e) => FiltrarEntidades();
            // Data loads in the Load event rather than here, since a constructor cannot await.
            Load += async (sender, e) => await CargarDatosAsync();
        }

        private void FiltrarEntidades()
        {
            // Obtener el texto de búsqueda
            string busqueda = txtbusqueda.Text.ToLower();
            // Both the query and the fields are lowercased, so "BAN" matches "Banco". An empty box
            // matches every row, since Contains("") is true.
            _dataGridHelper.FiltrarData(busqueda, e => e.ent_fin_id.ToLower().Contains(busqueda) || e.ent_fin_descri.ToLower().Contains(busqueda));

        }

        private async Task CargarDatosAsync()
        {
            _entidadesFinancieras = await _EntidadFinancieraService.ObtenerEntidadesFinancierasAsync();
            _Helpers.ConfigurarColumnasDataGridView(dtgvEntidadFinanciera, _entidadesFinancieras, _configuracionColumnas);
            _dataGridHelper.ConfigurarPaginacion(_entidadesFinancieras);


        }
        /// <summary>
        /// Adds one text column per map entry, in map order, then binds the whole list directly
        /// without paging.
        /// </summary>
        private void ConfigurarColumnasDataGridView()
        {
            // Configurar las columnas del DataGridView
            dtgvEntidadFinanciera.Columns.Clear();
            foreach (var (propertyName, (headerText, visible)) in _configuracionColumnas)
            {
                var column = new DataGridViewTextBoxColumn
                {
                    DataPropertyName = propertyName,
                    HeaderText = headerText,
                    Visible = visible
                };
                dtgvEntidadFinanciera.Columns.Add(column);
            }
            dtgvEntidadFinanciera.DataSource = _entidadesFinancieras;
        }
        private void IrALaUltimaPagina()
        {
            // Rounds up so a partial page counts: 23 entities at 10 per page give 2.3, which
            // becomes 3. An empty list gives 0.
            int totalPaginas = (int)Math.Ceiling(_entidadesFinancieras.Count / (double)ElementosPorPagina);
            _paginaActual = totalPaginas; // Establece la página actual como la última
            _dataGridHelper.MostrarPagina(_paginaActual); // Mostrar la última página
        }

        private void btnAgregar_Click(object sender, EventArgs e)
        {
            PrepararFormularioParaAgregar();
        }
        private async void btnguardar_Click(object sender, EventArgs e)
        {
            // An enabled code box means add mode. Double-clicking a row disables it for editing.
            if (txtcodigo.Enabled)
            {
                // A non-null result means the code already exists. The method then returns early,
                // leaving the edit tab open with the entered values.
                var response = await _EntidadFinancieraService.BuscarEntidadFinancieraAsync(txtcodigo.Text);
                if (response == null)
                {

                    await _EntidadFinancieraService.AgregarEntidadFinancieraAsync(new EntidadFinancieraModel { ent_fin_id = txtcodigo.Text, ent_fin_descri = txtdescripcion.Text });
                    MessageBox.Show("Registro Guardado Correctamente.");
                }
                else
                {
                    MessageBox.Show("El registro " + txtcodigo.Text + " ya se encuentra registrado.");
                    return;
                }
            }
            else
            {
                // In edit mode the code box is locked, so its text identifies the record to
                // update.
                await _EntidadFinancieraService.ActualizarEntidadFinancieraAsync(new EntidadFinancieraModel { ent_fin_id = txtcodigo.Text, ent_fin_descri = txtdescripcion.Text });

            }

            // The list is reloaded before jumping to the last page, so the page count reflects the
            // saved change.
            await CargarDatosAsync();
            IrALaUltimaPagina();
            tabControl1.SelectedTab = tabPage1;
        }
        private void PrepararFormularioParaAgregar()
        {
            // Limpiar los campos y habilitar la edición
            txtcodigo.Text = "";
            txtdescripcion.Text = "";
            // Re-enabling the code box makes the next save take the add branch.
            txtcodigo.Enabled = true;

            tabControl1.SelectedTab = tabPage2;
        }

        private void btncancelar_Click(object sender, EventArgs e)
        {
            ResetearFormulario();
        }
        private void ResetearFormulario()
        {
            // Resetear los valores del formulario a su estado original
            tabControl1.SelectedTab = tabPage1;
            txtcodigo.Text = "";
            txtdescripcion.Text = "";
            // Restores add mode, so a cancelled edit does not leave the next save updating.
            txtcodigo.Enabled = true;

        }
        private void dtgvEntidadFinanciera_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 when the header row is double-clicked.
            if (e.RowIndex >= 0) // Asegúrate de que no se hizo doble clic en el encabezado
            {
                // Obtener la fila seleccionada
                txtcodigo.Text = dtgvEntidadFinanciera.Rows[e.RowIndex].Cells[0].Value.ToString();
                txtdescripcion.Text = dtgvEntidadFinanciera.Rows[e.RowIndex].Cells[1].Value.ToString();
                // Locks the code box so the next save updates this record instead of inserting
                // one.
                txtcodigo.Enabled = false;
                tabControl1.SelectedTab = tabPage2;
            }
        }
        /// <summary>
        /// Deletes the first selected row. With FullRowSelect, a single click selects the whole
        /// row. After deleting, the list is reloaded but the page is not moved.
        /// </summary>
        private async void btneliminar_Click(object sender, EventArgs e)
        {
            // Verificar si hay una fila seleccionada
            if (dtgvEntidadFinanciera.SelectedRows.Count > 0)
            {
                // Obtener la fila seleccionada
                DataGridViewRow filaSeleccionada = dtgvEntidadFinanciera.SelectedRows[0];

                // Obtener los valores relevantes de la fila
                string entFinId = filaSeleccionada.Cells[0].Value.ToString();
                string entFinDescripcion = filaSeleccionada.Cells[1].Value.ToString();

                // Confirmar la eliminación
                var result = MessageBox.Show($"¿Está seguro de que desea eliminar la entidad financiera {entFinDescripcion}?",
                                              "Confirmar eliminación", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    // Llamar al servicio de eliminación
                    await _EntidadFinancieraService.EliminarEntidadFinancieraAsync(entFinId);

                    // Actualizar el DataGridView
                    await CargarDatosAsync();
                }
            }
            else
            {
                // Si no hay ninguna fila seleccionada, mostrar un mensaje de advertencia
                MessageBox.Show("Seleccione una fila para eliminar.", "Advertencia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}

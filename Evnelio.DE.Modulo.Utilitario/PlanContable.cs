/*
 * Lists chart-of-accounts entries from the API in a paged, searchable grid on the first tab, and
 * creates or edits one entry at a time on the second tab. When the form loads, the full list is
 * fetched, then the three combo lookups, one after another. Double-clicking a row copies its cells
 * into the edit controls, stores its id in cuenta_contable_id and disables txtcodigo. Save reads
 * that Enabled flag to choose between insert and update. Save and delete both reload the full list
 * from the API afterwards.
 */
using Evnelio.Definitive.Infraestructura.ApiController;
using Evnelio.Definitive.Infraestructura.ApiService.Contable;
using Evnelio.Definitive.Model;
using Evnelio.DE.Helpers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Evnelio.DE.Modulo.Utilitario
{
    public partial class PlanContable : Form
    {
        private readonly ApiClient _apiClient;
        /// <summary>
        /// Page number last shown through IrALaUltimaPagina. It starts at 1 and is set only there.
        /// </summary>
        private int _paginaActual = 1;
        /// <summary>
        /// Full list from the API. It is null until the first CargarDatosAsync finishes and is
        /// replaced on each reload.
        /// </summary>
        private List<PlanContableListaModel> _planContable;
        /// <summary>
        /// Page size shared by the paging helper and IrALaUltimaPagina. Both must use the same
        /// value, or the computed last page will not match the helper's pages.
        /// </summary>
        private const int ElementosPorPagina = 10;
        /// <summary>
        /// Id of the row last double-clicked. Save sends it to the update call only while txtcodigo
        /// is disabled, and it stays 0 until a row is opened.
        /// </summary>
        private int cuenta_contable_id=0;
        /// <summary>
        /// Maps each list property to its grid header and visibility. The double-click and delete
        /// handlers read cells by position, 0 for cuenta_contable_id through 11 for flujo_efectivo,
        /// which follows the order of the first twelve entries here.
        /// </summary>
        private readonly Dictionary<string, (string Encabezado, bool Visible)> _configuracionColumnas = new Dictionary<string, (string Encabezado, bool Visible)>
       {
            { "cuenta_contable_id", ("Número", false) },
            { "codigo", ("Codigo Contable", true) },
            { "nivel", ("Nivel Contable", false) },
            { "descripcion", ("Descripción", true) },
            { "tipo_cuenta", ("Tipo de Cuenta", false) },
            { "tipo_analisis", ("Tipo de Analisis", false) },
            { "tipo_moneda", ("Tipo de Moneda", false) },
            { "tipo_saldo", ("Tipo de Saldo", false) },
            { "centro_costos", ("Centro de Costos", false) },
            { "destino", ("Destino", false) },
            { "base_imponible", ("Base Imponible", false) },
            { "flujo_efectivo", ("Flujo Efectivo", false)},
            { "cuentas_debe", ("Cta.Debe", false) },
            { "cuentas_haber", ("Cta.haber", false) },
            { "created_at", ("created_at", false) },
            { "updated_at", ("updated_at", false) },
            { "created_by", ("created_by", false) },
            { "updated_by", ("updated_by", false) },
            { "eliminado", ("eliminado", false) },
         };

        /// <summary>
        /// Owns paging and filtering of the grid, with its page controls placed in
        /// flowLayoutPanel1.
        /// </summary>
        private readonly PaginacionHelper<PlanContableListaModel> _dataGridHelper;
        private readonly PlanContableService  _PlanContableService;
        private readonly TipoAnalisisService _TipoAnalisisService;
        private readonly TipoCuentaService _TipoCuentaService;
        private readonly NivelesCuentaContableService _NivelesCuentaContableService;
        private readonly Helpers.Helpers _Helpers;
        public PlanContable()
        {
            // Must run first, because the paging helper below is given dtgvPlanContable and
            // flowLayoutPanel1, which are created here.
            InitializeComponent();
            _apiClient = new ApiClient();
            _TipoAnalisisService = new TipoAnalisisService();
            _PlanContableService = new PlanContableService();
            _TipoCuentaService = new TipoCuentaService();
            _NivelesCuentaContableService = new NivelesCuentaContableService ();
            _dataGridHelper = new PaginacionHelper<PlanContableListaModel>(ElementosPorPagina, dtgvPlanContable, flowLayoutPanel1);
            _Helpers = new Helpers.Helpers();
            // Each keystroke re-runs the filter over the loaded list.
            this.txtbusqueda.TextChanged += (s, e) => FiltrarEntidades();

            this.Load += async (sender, e) =>
            {
                // The grid data is loaded before the combos, and each lookup waits for the
                // previous one to finish.
                await CargarDatosAsync(); await CargarTipoAnalisisAsync();
                await CargarTipoCuentaAsync();
                await CargarNivelesCuentaContableAsync();
            };
        }
        /// <summary>
        /// The match is by substring, so the search "10" matches codes 10, 101 and 2100, as well as
        /// any description containing "10".
        /// </summary>
        private void FiltrarEntidades()
        {
            // Lowercasing both the query and the fields makes the match case-insensitive; it
            // matches on codigo and the description.
            string busqueda = txtbusqueda.Text.ToLower();
            // Llamar al helper para filtrar por múltiples campos usando un único delegado
            _dataGridHelper.FiltrarData(busqueda, e => e.codigo.ToString().Contains(busqueda) || e.descripcion.ToLower().Contains(busqueda));
        }
        /// <summary>
        /// Columns are configured before paging is set up, so each page is shown with the
        /// configured headers and hidden columns.
        /// </summary>
        private async Task CargarDatosAsync()
        {
            _planContable = await _PlanContableService.ObtenerPlanContableAsync();
            _Helpers.ConfigurarColumnasDataGridView(dtgvPlanContable, _planContable, _configuracionColumnas);
            _dataGridHelper.ConfigurarPaginacion(_planContable);
        }

        private void IrALaUltimaPagina()
        {
    
                // The page count rounds up. For example, 23 records at 10 per page gives
                // ceiling(2.3) = 3, and 20 records gives exactly 2. An empty list gives 0.
                int totalPaginas = (int)Math.Ceiling((double)_planContable.Count / ElementosPorPagina);
                _paginaActual = totalPaginas;
                _dataGridHelper.MostrarPagina(_paginaActual);
        }

        private async Task CargarTipoAnalisisAsync()
        {
            // Obtener los datos del backend
            var response = await _TipoAnalisisService.GetEntidadesTipoAnalisisAsync();

            // Configurar el ComboBox
            cbxTipAnalisis.DataSource = response; // Lista de tipos principales
            cbxTipAnalisis.DisplayMember = "descripcion"; // Atributo que se muestra en el ComboBox
            // Values are numeric ids, which is why the double-click and button1 handlers assign an
            // int to SelectedValue.
            cbxTipAnalisis.ValueMember = "tipo_analisis_id"; // Valor vinculado al principal
        }

        private async Task CargarTipoCuentaAsync()
        {
            // Obtener los datos del backend
            var response = await _TipoCuentaService.GetTipoCuentaAsync();

            // Configurar el ComboBox
            cbxTipoCuenta.DataSource = response; // Lista de tipos principales
            cbxTipoCuenta.DisplayMember = "descripcion"; // Atributo que se muestra en el ComboBox
            // Save converts this numeric value with Convert.ToInt32 for tipo_cuenta.
            cbxTipoCuenta.ValueMember = "tipo_cuenta_id"; // Valor vinculado al principal
        }

        private async Task CargarNivelesCuentaContableAsync()
        {
            // Obtener los datos del backend
            var response = await _NivelesCuentaContableService.GetNivelesCuentaContableAsync();

            // Configurar el ComboBox
            cbxNivel.DataSource = response; // Lista de tipos principales
            cbxNivel.DisplayMember = "descripcion"; // Atributo que se muestra en el ComboBox
            // Here the value is the level's nombre, a string. Save sends it as nivel, and the
            // double-click handler selects the level by that same string from cell 2.
            cbxNivel.ValueMember = "nombre"; // Valor vinculado al principal
        }
        private void btnAgregar_Click(object sender, EventArgs e)
        {
            PrepararFormularioParaAgregar();
        }

        private async void btnguardar_Click(object sender, EventArgs e)
        {
            // Builds one model from the edit controls. The same object is used for both insert and
            // update.
            var plancontable = new PlanContableCrudModelInsert
            {
                codigo = Convert.ToInt32(txtcodigo.Value),
                nivel = cbxNivel.SelectedValue.ToString(),
                descripcion = txtdescripcion.Text,
                tipo_cuenta = Convert.ToInt32(cbxTipoCuenta.SelectedValue),
                tipo_analisis = Convert.ToInt32(cbxTipAnalisis.SelectedValue),               
                
            };
            // If neither radio is checked, which happens after opening a row whose moneda is
            // neither "S" nor "D", tipo_moneda is left at the model's default. tipo_saldo follows
            // the same rule with "D" and "A".
            if (rbtSoles.Checked) { plancontable.tipo_moneda = "S";} 
            else if (rbtDolares.Checked) { plancontable.tipo_moneda = "D"; }


            if (rbtDeudor.Checked) { plancontable.tipo_saldo = "D";}
            else if (rbtAcreedor.Checked) { plancontable.tipo_saldo = "A"; }

            
            // The flags travel as booleans; the double-click handler reads their cells back as
            // "True" or "False".
            plancontable.centro_costos = chkCentroCosto.Checked;
            plancontable.destino = chkDestino.Checked;
            plancontable.base_imponible = chkBaseImp.Checked;
            plancontable.flujo_efectivo = chkFlujoEfectivo.Checked;

            // Both counters are sent as 0 on every insert and update.
            plancontable.cuentas_debe = 0;

            plancontable.cuentas_haber = 0;


            // The code field is enabled by Agregar, Cancelar and reset, and disabled by a row
            // double-click. This flag is the only thing that selects insert or update.
            if (txtcodigo.Enabled) //Agregar
            {

                // Duplicate check by code. A non-null result stops the save without reloading or
                // leaving the tab.
                var response = await _PlanContableService.BuscarCuentaContableAsync(txtcodigo.Text);
                if (response!=null)
                {
                    MessageBox.Show("El registro " + txtcodigo.Text + " ya se encuentra registrado." );
                    return;
                }
                else
                {
                    await _PlanContableService.AgregarPlanContable(plancontable);
                    MessageBox.Show("Registro Guardado Correctamente.");
                }
            
            }
            else//Editar
            {              
                    // Updates the row whose id was stored by the last double-click.
                    await _PlanContableService.ActualizarPlanContable(cuenta_contable_id,plancontable);
            }
               

            // Runs after both insert and update. The grid then jumps to the last page, where a new
            // record appears if the API returns records in insertion order.
            await CargarDatosAsync(); // Recargar datos desde la API
            IrALaUltimaPagina();
            tabControl1.SelectedTab = tabPage1;
        }

        /// <summary>
        /// Clears only the code and description and re-enables the code, which puts save into
        /// insert mode. Combos, radios and checkboxes keep whatever the last opened row set.
        /// </summary>
        private void PrepararFormularioParaAgregar()
        {
            txtcodigo.Value = 0;
            txtdescripcion.Text = "";
            txtcodigo.Enabled = true; //habilitar controles               
            tabControl1.SelectedTab = tabPage2;              
        }

        private void btncancelar_Click(object sender, EventArgs e)
        {
            ResetearFormulario();
        }

        /// <summary>
        /// Same reset as for adding, but it returns to the list tab.
        /// </summary>
        private void ResetearFormulario()
        {
            tabControl1.SelectedTab = tabPage1;
            txtcodigo.Value = 0;
            txtdescripcion.Text = "";
            txtcodigo.Enabled = true;
        }

        private void dtgvPlanContable_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header row has index -1.
            if (e.RowIndex < 0) return; // Evitar encabezados

            cuenta_contable_id = Convert.ToInt32(dtgvPlanContable.Rows[e.RowIndex].Cells[0].Value);
            txtcodigo.Value= Convert.ToInt32(dtgvPlanContable.Rows[e.RowIndex].Cells[1].Value);
            txtdescripcion.Text = dtgvPlanContable.Rows[e.RowIndex].Cells[3].Value.ToString();

            string idtipoanalisis = dtgvPlanContable.Rows[e.RowIndex].Cells[5].Value.ToString();
            string idtipocuenta = dtgvPlanContable.Rows[e.RowIndex].Cells[4].Value.ToString();
            string nivel= dtgvPlanContable.Rows[e.RowIndex].Cells[2].Value.ToString();
            // Moneda and saldo use a null-conditional read. A null cell leaves both radios of that
            // pair unchecked.
            string tipo_moneda=dtgvPlanContable.Rows[e.RowIndex].Cells[6].Value?.ToString();
            string tipo_saldo= dtgvPlanContable.Rows[e.RowIndex].Cells[7].Value?.ToString();
            string centro_costo=dtgvPlanContable.Rows[e.RowIndex].Cells[8].Value.ToString();
            string destino=dtgvPlanContable.Rows[e.RowIndex].Cells[9].Value.ToString();
            string base_imponible=dtgvPlanContable.Rows[e.RowIndex].Cells[10].Value.ToString();
            string flujo_efectivo=dtgvPlanContable.Rows[e.RowIndex].Cells[11].Value.ToString();


            rbtSoles.Checked = (tipo_moneda == "S");
            rbtDolares.Checked = (tipo_moneda == "D");


            rbtDeudor.Checked = (tipo_saldo == "D");
            rbtAcreedor.Checked = (tipo_saldo == "A");


            chkCentroCosto.Checked = (centro_costo == "True");
            chkDestino.Checked = (destino == "True");
            chkBaseImp.Checked = (base_imponible == "True");
            chkFlujoEfectivo.Checked = (flujo_efectivo == "True");

            // The int values must match the numeric ValueMember types set in the load methods for
            // the selection to take.
            cbxTipAnalisis.SelectedValue = Convert.ToInt32(idtipoanalisis);
            cbxTipoCuenta.SelectedValue = Convert.ToInt32(idtipocuenta);
            cbxNivel.SelectedValue = nivel;

            // Disabling the code prevents changing the key and switches save into update mode.
            txtcodigo.Enabled = false; //inhabilitar solo input del codigo
            tabControl1.SelectedTab = tabPage2;


        }

        private async void btneliminar_Click(object sender, EventArgs e)
        {
            // The grid uses full-row selection, so clicking any cell selects its whole row. Only
            // the first selected row is deleted.
            if (dtgvPlanContable.SelectedRows.Count > 0)
            {
                DataGridViewRow filaSeleccionada = dtgvPlanContable.SelectedRows[0];

                string cuentaContableId = filaSeleccionada.Cells[0].Value.ToString();
                string codigo = filaSeleccionada.Cells[1].Value.ToString();

                DialogResult result = MessageBox.Show($"¿Está seguro de que desea eliminar el registro  {codigo}?", "Confirmar eliminación", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {

                    await _PlanContableService.EliminarPlanContable(cuentaContableId);
                    // The reload rebuilds the pages from the new list but does not jump to any
                    // particular page.
                    await CargarDatosAsync();

                }
            }
            else
            {
                MessageBox.Show("Seleccione una fila para eliminar.", "Advertencia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Selects a tipo de análisis by numeric id typed into textBox1. Text that does not
            // parse as an int is ignored.
            if (int.TryParse(textBox1.Text, out var tipoAnalisis)) cbxTipAnalisis.SelectedValue = tipoAnalisis;
        }
    }
}

/*
 * Works the two screens end to end. Each test seeds records through a service, drives the screen
 * through Pantalla as a user would, and afterwards reads the stored data back through the service
 * to check what the screen saved. The steps run on the screen's thread, so setting a control takes
 * effect at once, while results that come later from the API are awaited with Esperar.
 */
using Evnelio.DE.Modulo.Utilitario;
using Evnelio.Definitive.Infraestructura.ApiService.Contable;
using Evnelio.Definitive.Model;

namespace Evnelio.Tests
{
    public class PantallasTests : Prueba
    {
        [Fact]
        public async Task EntidadFinanciera_lista_agrega_busca_edita_elimina_y_rechaza_un_codigo_repetido()
        {
            var servicio = new EntidadFinancieraService();
            // Seeded before the screen opens, so its first load already lists EF1.
            await servicio.AgregarEntidadFinancieraAsync(new EntidadFinancieraModel { ent_fin_id = "EF1", ent_fin_descri = "Banco Uno" });

            Pantalla.Usar<EntidadFinanciera>(p =>
            {
                const string grilla = "dtgvEntidadFinanciera";
                // Column 0 of this grid holds the code and column 1 the description.
                p.Esperar(() => p.Columna(grilla, 0).Contains("EF1"));

                foreach (var (codigo, descripcion) in new[] { ("EF2", "Banco Dos"), ("EF3", "Caja Tres") })
                {
                    p.Clic("btnAgregar");
                    p.Control<TextBox>("txtcodigo").Text = codigo;
                    p.Control<RichTextBox>("txtdescripcion").Text = descripcion;
                    p.Clic("btnguardar");
                    // Each save must both return to tabPage1 and show the new code before the next
                    // round.
                    p.Esperar(() => p.EnPestana("tabPage1") && p.Columna(grilla, 0).Contains(codigo));
                }
                Assert.Equal(new[] { "EF1", "EF2", "EF3" }, p.Columna(grilla, 0));

                p.Control<TextBox>("txtbusqueda").Text = "caja";
                // Setting Text raises TextChanged at once, so the filtered grid is checked without
                // waiting. The test expects caja to match Caja Tres whatever the case.
                Assert.Equal(new[] { "EF3" }, p.Columna(grilla, 0));

                p.DobleClic(grilla, 0);
                // Editing keeps the code box disabled, so an edit cannot change the key.
                Assert.False(p.Control<TextBox>("txtcodigo").Enabled);
                Assert.Equal("Caja Tres", p.Control<RichTextBox>("txtdescripcion").Text);
                p.Control<RichTextBox>("txtdescripcion").Text = "Caja Tres Editada";
                p.Clic("btnguardar");
                p.Esperar(() => p.EnPestana("tabPage1") && p.Columna(grilla, 1).Contains("Caja Tres Editada"));

                p.Control<TextBox>("txtbusqueda").Text = "EF2";
                p.Seleccionar(grilla, 0);
                p.Respuesta = DialogResult.Yes;
                p.Clic("btneliminar");
                // The wait expects both remaining codes, not just the filtered row.
                p.Esperar(() => p.Columna(grilla, 0).SequenceEqual(new[] { "EF1", "EF3" }));

                p.Respuesta = DialogResult.OK;
                // Dialogos only grows, so a rise past this snapshot shows that saving the repeated
                // EF1 opened a dialog; the screen stays on tabPage2.
                var dialogos = p.Dialogos;
                p.Clic("btnAgregar");
                p.Control<TextBox>("txtcodigo").Text = "EF1";
                p.Control<RichTextBox>("txtdescripcion").Text = "Repetido";
                p.Clic("btnguardar");
                p.Esperar(() => p.Dialogos > dialogos);
                Assert.True(p.EnPestana("tabPage2"));
            });

            var entidades = await servicio.ObtenerEntidadesFinancierasAsync();
            // EF2 is gone, EF3 has its edit, and EF1 keeps Banco Uno, so the repeated code saved
            // nothing.
            Assert.Equal(new[] { "EF1:Banco Uno", "EF3:Caja Tres Editada" }, entidades.Select(e => e.ent_fin_id + ":" + e.ent_fin_descri));
        }
    

        [Fact]
        public async Task PlanContable_carga_combos_agrega_recupera_edita_busca_por_codigo_elimina_y_rechaza_un_codigo_repetido()
        {
            var servicio = new PlanContableService();
            await servicio.AgregarPlanContable(new PlanContableCrudModelInsert { codigo = 10, nivel = "1", descripcion = "Caja y bancos", tipo_cuenta = 1, tipo_analisis = 1, tipo_moneda = "S", tipo_saldo = "D" });
            // Account 19 has neither tipo_moneda nor tipo_saldo, so its edit form must leave all
            // four radio buttons unchecked.
            await servicio.AgregarPlanContable(new PlanContableCrudModelInsert { codigo = 19, nivel = "1", descripcion = "Sin moneda ni saldo", tipo_cuenta = 1, tipo_analisis = 1 });

            Pantalla.Usar<PlanContable>(p =>
            {
                const string grilla = "dtgvPlanContable";
                var nivel = p.Control<ComboBox>("cbxNivel");
                var tipoAnalisis = p.Control<ComboBox>("cbxTipAnalisis");
                var tipoCuenta = p.Control<ComboBox>("cbxTipoCuenta");
                string[] opciones = { "chkCentroCosto", "chkDestino", "chkBaseImp", "chkFlujoEfectivo" };
                // Here column 1 holds the code. The combos must be filled before values can be
                // selected in them.
                p.Esperar(() => p.Columna(grilla, 1).Contains("10") && nivel.Items.Count > 0 && tipoAnalisis.Items.Count > 0 && tipoCuenta.Items.Count > 0);

                p.Control<TextBox>("txtbusqueda").Text = "19";
                p.DobleClic(grilla, 0);
                Assert.Equal("Sin moneda ni saldo", p.Control<RichTextBox>("txtdescripcion").Text);
                Assert.DoesNotContain(new[] { "rbtSoles", "rbtDolares", "rbtDeudor", "rbtAcreedor" }, r => p.Control<RadioButton>(r).Checked);
                p.Clic("btncancelar");

                p.Clic("btnAgregar");
                p.Control<NumericUpDown>("txtcodigo").Value = 1011;
                p.Control<RichTextBox>("txtdescripcion").Text = "Caja chica";
                // Analysis and account type take int values and nivel takes a string; the
                // assertion after reloading compares the same types.
                tipoAnalisis.SelectedValue = 2;
                tipoCuenta.SelectedValue = 3;
                nivel.SelectedValue = "2";
                // Dollars and acreedor are stored as D and A, as the check on the saved account
                // shows.
                p.Control<RadioButton>("rbtDolares").Checked = true;
                p.Control<RadioButton>("rbtAcreedor").Checked = true;
                p.Control<CheckBox>("chkDestino").Checked = true;
                p.Control<CheckBox>("chkFlujoEfectivo").Checked = true;
                p.Clic("btnguardar");
                p.Esperar(() => p.EnPestana("tabPage1") && p.Columna(grilla, 1).Contains("1011"));

                // Sets every input to other values, so the reload by double-click below must fill
                // them from the stored account.
                tipoAnalisis.SelectedValue = 1;
                tipoCuenta.SelectedValue = 1;
                nivel.SelectedValue = "1";
                p.Control<RadioButton>("rbtSoles").Checked = true;
                p.Control<RadioButton>("rbtDeudor").Checked = true;
                foreach (var opcion in opciones) p.Control<CheckBox>(opcion).Checked = false;

                p.Control<TextBox>("txtbusqueda").Text = "1011";
                // Only 1011 remains, because account 10 does not contain the text 1011.
                Assert.Equal(new[] { "1011" }, p.Columna(grilla, 1));
                p.DobleClic(grilla, 0);
                Assert.Equal(1011, p.Control<NumericUpDown>("txtcodigo").Value);
                Assert.Equal("Caja chica", p.Control<RichTextBox>("txtdescripcion").Text);
                Assert.Equal(new object[] { 2, 3, "2" }, new[] { tipoAnalisis.SelectedValue, tipoCuenta.SelectedValue, nivel.SelectedValue });
                Assert.True(p.Control<RadioButton>("rbtDolares").Checked && p.Control<RadioButton>("rbtAcreedor").Checked);
                // In the order of opciones, so only destino and flujo de efectivo are checked.
                Assert.Equal(new[] { false, true, false, true }, opciones.Select(o => p.Control<CheckBox>(o).Checked));

                p.Control<RichTextBox>("txtdescripcion").Text = "Caja chica soles";
                p.Clic("btnguardar");
                p.Esperar(() => p.EnPestana("tabPage1") && p.Columna(grilla, 3).Contains("Caja chica soles"));
                // Task.Run starts the call on a pool thread with no Forms context. Awaiting on
                // this thread would post the continuation to the very thread that .Result blocks.
                var cuenta = Task.Run(() => new PlanContableService().BuscarCuentaContableAsync("1011")).Result!;
                // 2|3|2 come from the combos and D and A from the radio buttons, then the four
                // check boxes follow in opciones order.
                Assert.Equal("2|3|2|D|A|False|True|False|True", string.Join("|", cuenta.tipo_analisis, cuenta.tipo_cuenta, cuenta.nivel, cuenta.tipo_moneda, cuenta.tipo_saldo, cuenta.centro_costos, cuenta.destino, cuenta.base_imponible, cuenta.flujo_efectivo));

                var dialogos = p.Dialogos;
                p.Clic("btnAgregar");
                p.Control<NumericUpDown>("txtcodigo").Value = 1011;
                p.Control<RichTextBox>("txtdescripcion").Text = "Repetida";
                p.Clic("btnguardar");
                p.Esperar(() => p.Dialogos > dialogos);
                Assert.True(p.EnPestana("tabPage2"));
                p.Clic("btncancelar");

                // The box already holds 1011, and setting the same text raises no TextChanged, so
                // it is cleared first to filter again.
                p.Control<TextBox>("txtbusqueda").Text = "";
                p.Control<TextBox>("txtbusqueda").Text = "1011";
                p.Seleccionar(grilla, 0);
                p.Respuesta = DialogResult.Yes;
                p.Clic("btneliminar");
                // The deleted account is gone and account 10 is listed again.
                p.Esperar(() => !p.Columna(grilla, 1).Contains("1011") && p.Columna(grilla, 1).Contains("10"));
            });

            var cuentas = await servicio.ObtenerPlanContableAsync();
            Assert.Contains(cuentas, c => c.codigo == 10);
            Assert.DoesNotContain(cuentas, c => c.codigo == 1011);
        }
    }
}

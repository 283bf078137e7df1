/*
 * Calls the API services directly at the address that Prueba sets. Most tests add records through
 * a service, read them back as a list and by id, then update and delete them. Six services run
 * those steps through AgregarListarObtenerActualizarEliminar, which takes delegates for each call
 * and for reading a record's id and one text field. Other tests check the shared bearer token, the
 * exceptions that API errors become, what a missing id returns, JSON nulls in numeric fields and
 * the exchange-rate calls. Lookups by description or code expect a single match among every record
 * stored so far.
 */
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using Evnelio.Definitive.Infraestructura.ApiController;
using Evnelio.Definitive.Infraestructura.ApiService.Contable;
using Evnelio.Definitive.Infraestructura.Utilitarios;
using Evnelio.Definitive.Model;

namespace Evnelio.Tests
{
    public class ServiciosTests : Prueba
    {
        [Fact]
        public async Task SignIn_guarda_el_token_y_otro_ApiClient_lo_envia_como_bearer()
        {
            // The token goes to GlobalSettings, which every ApiClient shares, so the second client
            // below sends it too.
            await new ApiClient().SignInAsync("contador@evnelio.test", "clave");
            Assert.False(string.IsNullOrEmpty(GlobalSettings.Token));

            var otro = new ApiClient();
            await otro.GetAsync("tipo_cuenta");
            // Reads the second client's private _httpClient by reflection to check its
            // Authorization header.
            var http = (HttpClient)typeof(ApiClient).GetField("_httpClient", BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(otro);
            Assert.Equal("Bearer " + GlobalSettings.Token, http.DefaultRequestHeaders.Authorization.ToString());
        }

        [Fact]
        public async Task Asientos_agrega_con_detalle_lista_obtiene_filtra_totaliza_numera_actualiza_y_elimina()
        {
            var servicio = new AsientoContableService();
            // Debe 118.50 stands against haber 100 + 18.50, so the totals below come out equal.
            var asiento = new AsientoContableCrudModel
            {
                asc_dfecha_registro = new DateTime(2026, 3, 15),
                cperiodo_id = "202603",
                idiario_id = 7,
                asc_vnumero_asiento_corr = "0001",
                asc_tglosa = "Venta",
                ac_detalle = new List<DetalleAsientoContableModel>
                {
                    new() { cue_cont_id = 1, asc_nimporte_debe = 118.50m },
                    new() { cue_cont_id = 2, asc_nimporte_haber = 100m },
                    new() { cue_cont_id = 3, asc_nimporte_haber = 18.50m },
                },
            };

            // The second value counts the stored detail lines, three here.
            var (ascId, detallesInsertados) = await servicio.AgregarAsync(asiento);
            Assert.Equal(3, detallesInsertados);
            Assert.Contains(await servicio.ObtenerAsync(), a => a.asc_id == ascId);
            // A get by id returns a list, here one asiento with its three lines.
            Assert.Equal(3, Assert.Single(await servicio.ObtenerAsync(ascId.ToString())).ac_detalle.Count);
            // Diario 7, the asiento's year, number 00, not annulled. The test expects the partial
            // number 00 to find 0001.
            Assert.Equal(ascId, Assert.Single(await servicio.ObtenerPorFiltroAsync(7, 2026, "00", false)).asc_id);
            // A year other than the asiento's finds nothing.
            Assert.Empty(await servicio.ObtenerPorFiltroAsync(7, 2025, "", false));
            // Both totals are 118.50: the one debe line, and the two haber lines of 100 + 18.50.
            Assert.Equal((118.50m, 118.50m), await servicio.ObtenerTotalDebeHaberAsync("contable", 7, "202603", "0001"));
            // The next number is ascId + 1 only if nothing adds an asiento in between. The
            // assembly-wide CollectionBehavior in Pantalla.cs ensures this by running the tests
            // one at a time.
            Assert.Equal((ascId + 1).ToString(), await new ServiciosGeneralesService().ObtenerCorrelativoAsientoAsync());

            asiento.asc_tglosa = "Venta corregida";
            await servicio.ActualizarAsync(ascId, asiento);
            Assert.Equal("Venta corregida", Assert.Single(await servicio.ObtenerAsync(ascId.ToString())).asc_tglosa);
            await servicio.EliminarAsync(ascId.ToString());
            // After the delete, the get by id gives an empty list and no exception.
            Assert.Empty(await servicio.ObtenerAsync(ascId.ToString()));
        }

        [Fact]
        public async Task BasesImponibles_agrega_lista_obtiene_actualiza_elimina_y_lista_las_de_un_diario()
        {
            var servicio = new BaseImponibleService();
            // The server assigns the id, so the base is found again by its description, which must
            // match only one stored base.
            await servicio.AgregarBaseImpAsync(new BaseImponibleModelCrud { bimpo_descrip = "Exportación", bimpo_porcentaje = 0 });
            var exportacion = Assert.Single(await servicio.ListarBaseImpAsync(), b => b.bimpo_descrip == "Exportación");
            exportacion.bimpo_porcentaje = 5;
            await servicio.ActualizarBaseImpAsync(exportacion);
            Assert.Equal(5, Assert.Single(await servicio.ListarBaseImpAsync(exportacion.bimpo_id.ToString())).bimpo_porcentaje);

            // Linking diario 900 to this base makes it the one base listed for that diario.
            await new ParametroCuentaService().AgregarParamCtaAsync(new ParametroCuentaContableModel { diario_id = 900, bimpo_id = exportacion.bimpo_id, parm_cc_cuentas_contbs = 1 });
            Assert.Equal(exportacion.bimpo_id, Assert.Single(await servicio.ListarBaseImpPorDiarioAsync("contable", 900)).bimpo_id);

            await servicio.EliminarBaseImpAsync(exportacion.bimpo_id.ToString());
            Assert.Empty(await servicio.ListarBaseImpAsync(exportacion.bimpo_id.ToString()));
        }

        [Fact]
        public async Task Entidades_agrega_lista_obtiene_filtra_por_documento_actualiza_y_elimina()
        {
            var servicio = new EntidadService();
            // One entity has document type 6 and one has type 1, so the filter by 6 must give only
            // the first.
            await servicio.AgregarEntidadAsync(new EntidadModel { ent_codigo = "20100070970", ent_raz_soc = "Proveedor SA", tip_doc_id = "6" });
            await servicio.AgregarEntidadAsync(new EntidadModel { ent_codigo = "45678912", ent_raz_soc = "Cliente", tip_doc_id = "1" });
            Assert.Contains(await servicio.ObtenerEntidadesAsync(), e => e.ent_codigo == "45678912");
            Assert.Equal("20100070970", Assert.Single(await servicio.ObtenerEntidadesPorTipoDocumentoAsync("6")).ent_codigo);

            // The update is keyed by ent_codigo.
            await servicio.ActualizarEntidadAsync(new EntidadModel { ent_codigo = "20100070970", ent_raz_soc = "Proveedor SAC", tip_doc_id = "6" });
            Assert.Equal("Proveedor SAC", Assert.Single(await servicio.ObtenerEntidadesAsync("20100070970")).ent_raz_soc);
            await servicio.EliminarEntidadAsync("20100070970");
            Assert.Empty(await servicio.ObtenerEntidadesAsync("20100070970"));
        }

        [Fact]
        public async Task Diarios_agrega_lista_obtiene_actualiza_y_elimina()
        {
            var servicio = new LibroDiarioService();
            // The diario id is generated. Its update takes the id as an int next to a model that
            // only sets codigo and descripcion.
            await AgregarListarObtenerActualizarEliminar(
                () => servicio.AgregarAsync(new LibroDiarioCrudModel { codigo = "05", descripcion = "Compras", tipo_operacion_diario = 1, libro_registro = "08" }),
                servicio.ObtenerAsync, d => d.diario_id.ToString(), d => d.descripcion, "Compras",
                id => servicio.ActualizarAsync(int.Parse(id), new LibroDiarioCrudModel { codigo = "05", descripcion = "Compras y gastos" }), "Compras y gastos",
                servicio.EliminarAsync);
        }

        [Fact]
        public async Task LibrosDeRegistro_agrega_lista_obtiene_actualiza_y_elimina()
        {
            var servicio = new LibroRegistroService();
            // Here the client sets the id, 14, and the update carries it inside the model.
            await AgregarListarObtenerActualizarEliminar(
                () => servicio.AgregarAsync(new LibroRegistroModel { libro_registro_id = "14", libro_registro_descripcion = "Ventas" }),
                servicio.ObtenerAsync, l => l.libro_registro_id, l => l.libro_registro_descripcion, "Ventas",
                id => servicio.ActualizarAsync(new LibroRegistroModel { libro_registro_id = id, libro_registro_descripcion = "Ventas e ingresos" }), "Ventas e ingresos",
                servicio.EliminarAsync);
        }

        [Fact]
        public async Task ParametrosDeCuenta_agrega_lista_obtiene_actualiza_y_elimina()
        {
            var servicio = new ParametroCuentaService();
            // ListarParamCtaAsync lists them all for null and one for an id. texto joins diario
            // and account, so the update shows as 31:4011 becoming 31:4017.
            await AgregarListarObtenerActualizarEliminar(
                () => servicio.AgregarParamCtaAsync(new ParametroCuentaContableModel { diario_id = 31, bimpo_id = 1, parm_cc_cuentas_contbs = 4011, parm_cc_aplica_bimp_cuent = 1 }),
                id => servicio.ListarParamCtaAsync(id), p => p.parm_cc_id.ToString(), p => p.diario_id + ":" + p.parm_cc_cuentas_contbs, "31:4011",
                id => servicio.ActualizarParamCtaAsync(new ParametroCuentaContableModel { diario_id = 31, bimpo_id = 1, parm_cc_cuentas_contbs = 4017 }, id), "31:4017",
                servicio.EliminarParamCtaAsync);
        }

        [Fact]
        public async Task TiposDeComprobante_agrega_lista_obtiene_actualiza_y_elimina()
        {
            var servicio = new TipoComprobantePagoService();
            // A bool joins the text as False or True; flag_es_negativo is left unset on add and is
            // set on update.
            await AgregarListarObtenerActualizarEliminar(
                () => servicio.AgregarTipoComprobanteAsync(new TipoComprobantePagoModel { tip_cpbt_pag_id = "07", tip_cpbt_pag_descri = "Nota de crédito" }),
                servicio.ObtenerTiposComprobantesAsync, t => t.tip_cpbt_pag_id, t => t.tip_cpbt_pag_descri + t.flag_es_negativo, "Nota de créditoFalse",
                id => servicio.ActualizarTipoComprobanteAsync(new TipoComprobantePagoModel { tip_cpbt_pag_id = id, tip_cpbt_pag_descri = "Nota de crédito", flag_es_negativo = true }), "Nota de créditoTrue",
                servicio.EliminarTipoComprobanteAsync);
        }

        [Fact]
        public async Task TiposDeDocumento_agrega_lista_obtiene_actualiza_y_elimina()
        {
            var servicio = new TipoDocumentoService();
            // Same pattern, with flag_validar_tamanio_doc.
            await AgregarListarObtenerActualizarEliminar(
                () => servicio.Agregar(new TipoDocumentoModel { tip_doc_id = "6", tip_doc_descri = "RUC", tip_doc_tam = 11 }),
                servicio.ObtenerAsync, t => t.tip_doc_id, t => t.tip_doc_descri + t.flag_validar_tamanio_doc, "RUCFalse",
                id => servicio.Actualizar(new TipoDocumentoModel { tip_doc_id = id, tip_doc_descri = "RUC", tip_doc_tam = 11, flag_validar_tamanio_doc = true }), "RUCTrue",
                servicio.Eliminar);
        }

        [Fact]
        public async Task TiposDeOperacionDeDiario_agrega_lista_obtiene_actualiza_y_elimina()
        {
            var servicio = new TipoOperacionDiarioService();
            // valor is the key, so the update passes the id back as valor.
            await AgregarListarObtenerActualizarEliminar(
                () => servicio.AgregarAsync(new TipoOperacionDiarioModel { valor = 2, nombre = "Compras" }),
                servicio.ObtenerAsync, t => t.valor.ToString(), t => t.nombre, "Compras",
                id => servicio.ActualizarAsync(new TipoOperacionDiarioModel { valor = int.Parse(id), nombre = "Compras locales" }), "Compras locales",
                servicio.EliminarAsync);
        }

        [Fact]
        public async Task DetallesDeRegistroIndividual_salen_de_la_cuenta_la_base_imponible_y_sus_parametros()
        {
            var plan = new PlanContableService();
            // Saldo is D for the header account and A for the other two. tipo_cuenta 1, 2 and 4
            // come back as the last field of each line.
            foreach (var (codigo, descripcion, tipoCuenta, tipoSaldo) in new[] { (121201, "Facturas por cobrar", 1, "D"), (401111, "IGV", 2, "A"), (701211, "Ventas", 4, "A") })
            {
                await plan.AgregarPlanContable(new PlanContableCrudModelInsert { codigo = codigo, nivel = "3", descripcion = descripcion, tipo_cuenta = tipoCuenta, tipo_analisis = 1, tipo_moneda = "S", tipo_saldo = tipoSaldo });
            }
            // Turns a code into its generated cuenta_contable_id; the ! is there because a missing
            // code gives null.
            async Task<int> Cuenta(string codigo) => (await plan.BuscarCuentaContableAsync(codigo))!.cuenta_contable_id;

            var bases = new BaseImponibleService();
            await bases.AgregarBaseImpAsync(new BaseImponibleModelCrud { bimpo_descrip = "Gravada", bimpo_porcentaje = 18 });
            var gravada = (await bases.ListarBaseImpAsync()).Single(b => b.bimpo_descrip == "Gravada").bimpo_id;
            var parametros = new ParametroCuentaService();
            // IGV has parm_cc_aplica_bimp_cuent 1, so it takes the base's percentage of the
            // amount; Ventas has 0 and takes the whole amount.
            await parametros.AgregarParamCtaAsync(new ParametroCuentaContableModel { diario_id = 40, bimpo_id = gravada, parm_cc_cuentas_contbs = await Cuenta("401111"), parm_cc_aplica_bimp_cuent = 1 });
            await parametros.AgregarParamCtaAsync(new ParametroCuentaContableModel { diario_id = 40, bimpo_id = gravada, parm_cc_cuentas_contbs = await Cuenta("701211"), parm_cc_aplica_bimp_cuent = 0 });

            // 200 goes on header account 121201, with base Gravada at 18% and diario 40.
            var lineas = await new RegistroIndividualDetalleService().ListarDetallesAsync(new RegistroIndividualDetalleRequest { ccontablecab = await Cuenta("121201"), bimpoid = gravada, diarioid = 40, monto = 200m, p_tipo_monto = "MO" });

            // 121201 is a D account, so its 200 is debe. IGV gets 200 × 18 / 100 = 36 and Ventas
            // gets 200, both as haber because both are A accounts.
            Assert.Equal(
                new[] { (121201, "Facturas por cobrar", "Gravada", 200m, 0m, 1m), (401111, "IGV", "Gravada", 0m, 36m, 2m), (701211, "Ventas", "Gravada", 0m, 200m, 4m) },
                lineas.Select(l => (l.ret_codigo, l.ret_descripcion, l.ret_bimpo_descrip, l.ret_debe_mo, l.ret_haber_mo, l.ret_dev_tipo_cuenta)));

            // A server that sends JSON null in a numeric field: that field becomes 0.
            var libre = new TcpListener(IPAddress.Loopback, 0);
            // Port 0 lets the OS pick a free port, which is read and then released so the
            // HttpListener below can take it.
            libre.Start();
            // The services read this address, so the call below goes to the listener; Prueba's
            // constructor sets the address back for the next test.
            GlobalSettings.ApiBaseUrl = $"http://127.0.0.1:{((IPEndPoint)libre.LocalEndpoint).Port}/";
            libre.Stop();
            using var servidor = new HttpListener();
            // HttpListener prefixes must end in a slash, and this base URL does.
            servidor.Prefixes.Add(GlobalSettings.ApiBaseUrl);
            servidor.Start();
            // Answers one request with a fixed body, and is awaited only after the service call
            // has read it.
            var respuesta = servidor.GetContextAsync().ContinueWith(c =>
            {
                var cuerpo = Encoding.UTF8.GetBytes("[{\"ret_codigo\":null,\"ret_descripcion\":\"Ventas\",\"ret_debe_mo\":null,\"ret_haber_mo\":200,\"ret_dev_tipo_cuenta\":null}]");
                c.Result.Response.OutputStream.Write(cuerpo, 0, cuerpo.Length);
                c.Result.Response.Close();
            });
            var nulos = await new RegistroIndividualDetalleService().ListarDetallesAsync(new RegistroIndividualDetalleRequest());
            // Surfaces any error thrown in the listener's handler.
            await respuesta;
            // Each JSON null becomes 0, while ret_haber_mo keeps its 200.
            Assert.Equal((0, "Ventas", 0m, 200m, 0m), nulos.Select(l => (l.ret_codigo, l.ret_descripcion, l.ret_debe_mo, l.ret_haber_mo, l.ret_dev_tipo_cuenta)).Single());
        }

        [Fact]
        public async Task TiposDeCambio_agrega_dos_los_lista_y_da_el_del_dia()
        {
            var servicio = new TipoCambioService();
            await servicio.AgregarTipoCambioAsync(new AgregarTipoCambioModel { tip_cam_fecha = new DateTime(2026, 12, 11), tip_cam_compra_monto = 3.72m, tip_cam_venta_monto = 3.76m });
            // The later rate is added first. The list keeps the order of adding, while the day's
            // rate is the one with the latest date, not the last one added.
            await servicio.AgregarTipoCambioAsync(new AgregarTipoCambioModel { tip_cam_fecha = new DateTime(2026, 12, 10), tip_cam_compra_monto = 3.70m, tip_cam_venta_monto = 3.74m });

            Assert.Equal(new[] { (3.72m, 3.76m), (3.70m, 3.74m) }, (await servicio.ObtenerTipoCambioAsync()).Select(t => (t.precioCompra, t.precioVenta)));
            var delDia = await servicio.ObtenerTipoCambioApiAsync();
            Assert.Equal((new DateTime(2026, 12, 11), 3.72m, 3.76m), (delDia.fecha, delDia.precioCompra, delDia.precioVenta));
        }

        [Fact]
        public async Task Un_estado_de_error_del_API_sale_como_la_Exception_del_servicio_que_nombra_la_accion()
        {
            // ThrowsAsync needs Exception itself and not a subclass; its message names the action
            // that failed.
            var actualizar = await Assert.ThrowsAsync<Exception>(() => new EntidadFinancieraService().ActualizarEntidadFinancieraAsync(new EntidadFinancieraModel { ent_fin_id = "NO-EXISTE" }));
            Assert.StartsWith("Error al actualizar", actualizar.Message);
            var eliminar = await Assert.ThrowsAsync<Exception>(() => new PlanContableService().EliminarPlanContable("999999"));
            Assert.StartsWith("Error al eliminar", eliminar.Message);

            var token = GlobalSettings.Token;
            // An empty password makes sign-in fail with HttpRequestException, and the earlier
            // token is kept.
            await Assert.ThrowsAsync<HttpRequestException>(() => new ApiClient().SignInAsync("contador@evnelio.test", ""));
            Assert.Equal(token, GlobalSettings.Token);
        }

        [Fact]
        public async Task Un_id_que_no_existe_da_una_lista_vacia_y_null_en_los_Buscar()
        {
            // A missing id gives an empty list from the Obtener calls and null from the Buscar
            // calls.
            Assert.Empty(await new EntidadFinancieraService().ObtenerEntidadesFinancierasAsync("NO-EXISTE"));
            Assert.Empty(await new EntidadService().ObtenerEntidadesAsync("NO-EXISTE"));
            Assert.Null(await new EntidadFinancieraService().BuscarEntidadFinancieraAsync("NO-EXISTE"));
            Assert.Null(await new PlanContableService().BuscarCuentaContableAsync("999999"));
        }

        /// <summary>
        /// One service's add, list, get one, update and delete; texto reads what the update
        /// changes, and clave the id that the service's routes take.
        /// </summary>
        private static async Task AgregarListarObtenerActualizarEliminar<T>(
            Func<Task> agregar, Func<string?, Task<List<T>>> obtener, Func<T, string> clave, Func<T, string> texto, string original,
            Func<string, Task> actualizar, string cambiado, Func<string, Task> eliminar)
        {
            await agregar();
            // Lists all records with null and expects exactly one with the original text, so that
            // text must be unique in the stored data.
            var id = clave(Assert.Single(await obtener(null), r => texto(r) == original));
            // The get by id must return only that record.
            Assert.Equal(original, texto(Assert.Single(await obtener(id))));
            await actualizar(id);
            Assert.Equal(cambiado, texto(Assert.Single(await obtener(id))));
            await eliminar(id);
            // After the delete, a get by id gives an empty list.
            Assert.Empty(await obtener(id));
        }
    }
}

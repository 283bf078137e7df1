// Stand-in for the program's REST API, for trying and testing the program here: it keeps the
// records in memory while it runs and answers in the shapes that the services in
// Evnelio.Definitive.Infraestructura read. Start it with --urls http://127.0.0.1:PORT.
using System.Globalization;
using System.Text.Json.Nodes;

var app = WebApplication.CreateBuilder(args).Build();

var catalogos = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "datos.json")))!.AsObject();
var claves = new Dictionary<string, (string Clave, bool Numerado)>
{
    ["entidad_financiera"] = ("ent_fin_id", false),
    ["entidades"] = ("ent_codigo", false),
    ["libro_registro"] = ("libro_registro_id", false),
    ["tipo_comprobante_pago"] = ("tip_cpbt_pag_id", false),
    ["tipo_docum_identidad"] = ("tip_doc_id", false),
    ["tipo_operacion_diario"] = ("valor", false),
    ["base_imponible"] = ("bimpo_id", true),
    ["diario"] = ("diario_id", true),
    ["param_cuenta_contable"] = ("parm_cc_id", true),
    ["cuenta_contable"] = ("cuenta_contable_id", true),
    ["asiento_contable"] = ("asc_id", true),
};
var tablas = claves.Keys.ToDictionary(r => r, _ => new List<JsonObject>());
var tiposCambio = new List<JsonObject>();
var bloqueo = new object();

string Texto(JsonNode? nodo) => nodo?.ToString() ?? "";
decimal Numero(JsonNode? nodo) => decimal.TryParse(Texto(nodo), NumberStyles.Any, CultureInfo.InvariantCulture, out var n) ? n : 0;
JsonObject Copia(JsonObject registro) => JsonNode.Parse(registro.ToJsonString())!.AsObject();
JsonObject Lista(IEnumerable<JsonObject> registros)
{
    var datos = new JsonArray(registros.Select(r => (JsonNode)Copia(r)).ToArray());
    return new JsonObject { ["message"] = "ok", ["count"] = datos.Count, ["data"] = datos };
}
JsonObject? Buscar(string recurso, string id) => tablas[recurso].FirstOrDefault(r => Texto(r[claves[recurso].Clave]) == id);
int Siguiente(string recurso) => tablas[recurso].Select(r => (int)Numero(r[claves[recurso].Clave])).DefaultIfEmpty(0).Max() + 1;
JsonObject Guardar(string recurso, JsonObject cuerpo)
{
    var (clave, numerado) = claves[recurso];
    if (numerado || cuerpo[clave] is null) cuerpo[clave] = Siguiente(recurso);
    tablas[recurso].Add(cuerpo);
    return cuerpo;
}
IEnumerable<JsonObject> Asientos(int diario) => tablas["asiento_contable"].Where(a => (int)Numero(a["idiario_id"]) == diario);

app.MapGet("/{recurso}", (string recurso) =>
{
    lock (bloqueo)
    {
        if (catalogos.TryGetPropertyValue(recurso, out var catalogo)) return Results.Json(catalogo);
        return tablas.TryGetValue(recurso, out var tabla) ? Results.Json(Lista(tabla)) : Results.NotFound();
    }
});

app.MapGet("/{recurso}/{id}", (string recurso, string id) =>
{
    lock (bloqueo)
    {
        if (!tablas.ContainsKey(recurso)) return Results.NotFound();
        var registro = Buscar(recurso, id);
        return Results.Json(registro is null
            ? new JsonObject { ["message"] = "no encontrado", ["count"] = 0, ["data"] = new JsonArray() }
            : new JsonObject { ["message"] = "ok", ["count"] = 1, ["data"] = Copia(registro) });
    }
});

app.MapPost("/{recurso}", (string recurso, JsonObject cuerpo) =>
{
    lock (bloqueo)
    {
        if (!tablas.ContainsKey(recurso)) return Results.NotFound();
        return Results.Json(new JsonObject { ["message"] = "registrado", ["data"] = Copia(Guardar(recurso, cuerpo)) });
    }
});

app.MapPut("/{recurso}/{id}", (string recurso, string id, JsonObject cuerpo) =>
{
    lock (bloqueo)
    {
        var registro = tablas.ContainsKey(recurso) ? Buscar(recurso, id) : null;
        if (registro is null) return Results.NotFound();
        var clave = claves[recurso].Clave;
        cuerpo[clave] = registro[clave]!.DeepClone();
        var tabla = tablas[recurso];
        tabla[tabla.IndexOf(registro)] = cuerpo;
        return Results.Json(new JsonObject { ["message"] = "actualizado", ["data"] = Copia(cuerpo) });
    }
});

app.MapDelete("/{recurso}/{id}", (string recurso, string id) =>
{
    lock (bloqueo)
    {
        var registro = tablas.ContainsKey(recurso) ? Buscar(recurso, id) : null;
        if (registro is null) return Results.NotFound();
        tablas[recurso].Remove(registro);
        return Results.Json(new JsonObject { ["message"] = "eliminado" });
    }
});

app.MapPost("/asiento_contable", (JsonObject cuerpo) =>
{
    lock (bloqueo)
    {
        var asiento = Guardar("asiento_contable", cuerpo);
        return Results.Json(new JsonObject
        {
            ["data"] = new JsonObject
            {
                ["cabecera"] = new JsonObject { ["asc_id"] = Numero(asiento["asc_id"]) },
                ["detalles_insertados"] = (asiento["ac_detalle"] as JsonArray)?.Count ?? 0,
            },
        });
    }
});

// Sign-in stand-in: any email and password that are both given get a new random token.
app.MapPost("/auth/signin", (JsonObject cuerpo) =>
    Texto(cuerpo["email"]) == "" || Texto(cuerpo["password"]) == ""
        ? Results.Unauthorized()
        : Results.Json(new JsonObject { ["token"] = Guid.NewGuid().ToString("N") }));

JsonObject TipoCambio(JsonObject tasa) => new()
{
    ["precioCompra"] = Numero(tasa["tip_cam_compra_monto"]),
    ["precioVenta"] = Numero(tasa["tip_cam_venta_monto"]),
    ["fecha"] = tasa["tip_cam_fecha"]?.DeepClone(),
    ["moneda"] = "USD",
};

app.MapPost("/tipo_cambio", (JsonObject cuerpo) =>
{
    lock (bloqueo) tiposCambio.Add(cuerpo);
    return Results.Json(new JsonObject { ["message"] = "registrado" });
});

app.MapGet("/tipo_cambio", () =>
{
    lock (bloqueo) return Results.Json(new JsonArray(tiposCambio.Select(t => (JsonNode)TipoCambio(t)).ToArray()));
});

// Stands in for the outside source of the day's rate: the stored rate with the latest date.
app.MapGet("/tipo_cambio_api", () =>
{
    lock (bloqueo)
    {
        var ultimo = tiposCambio.OrderBy(t => DateTime.Parse(Texto(t["tip_cam_fecha"]), CultureInfo.InvariantCulture)).LastOrDefault();
        return Results.Json(ultimo is null ? new JsonObject() : TipoCambio(ultimo));
    }
});

app.MapGet("/form/asiento/correlativo-id/modelo", () =>
{
    lock (bloqueo) return Results.Json(new JsonObject { ["generar_nuevo_id_asiento"] = Siguiente("asiento_contable").ToString() });
});

app.MapPost("/form/asiento/total-debe-haber", (JsonObject cuerpo) =>
{
    lock (bloqueo)
    {
        var numero = cuerpo["num_corr"];
        var detalles = Asientos((int)Numero(cuerpo["diarioId"]))
            .Where(a => Texto(a["cperiodo_id"]) == Texto(cuerpo["periodo"]))
            .Where(a => numero is null || Texto(a["asc_vnumero_asiento_corr"]) == Texto(numero))
            .SelectMany(a => (a["ac_detalle"] as JsonArray)?.OfType<JsonObject>() ?? [])
            .ToList();
        return Results.Json(new JsonObject
        {
            ["total_debe"] = detalles.Sum(d => Numero(d["asc_nimporte_debe"])).ToString(CultureInfo.InvariantCulture),
            ["total_haber"] = detalles.Sum(d => Numero(d["asc_nimporte_haber"])).ToString(CultureInfo.InvariantCulture),
        });
    }
});

app.MapPost("/asiento_contable_filtro", (JsonObject cuerpo) =>
{
    lock (bloqueo)
    {
        var numero = Texto(cuerpo["numero_asiento_corr"]);
        return Results.Json(Lista(Asientos((int)Numero(cuerpo["iddiario"]))
            .Where(a => DateTime.Parse(Texto(a["asc_dfecha_registro"]), CultureInfo.InvariantCulture).Year == (int)Numero(cuerpo["año"]))
            .Where(a => Texto(a["asc_anulado"]).Equals(Texto(cuerpo["anulado"]), StringComparison.OrdinalIgnoreCase))
            .Where(a => numero == "" || Texto(a["asc_vnumero_asiento_corr"]).Contains(numero))));
    }
});

app.MapPost("/entidades_filtro", (JsonObject cuerpo) =>
{
    lock (bloqueo) return Results.Json(Lista(tablas["entidades"].Where(e => Texto(e["tip_doc_id"]) == Texto(cuerpo["tip_doc_id"]))));
});

IEnumerable<JsonObject> Parametros(JsonNode? diario) =>
    tablas["param_cuenta_contable"].Where(p => Numero(p["diario_id"]) == Numero(diario));

app.MapPost("/frm/base_imponible_x_iddiario", (JsonObject cuerpo) =>
{
    lock (bloqueo)
    {
        var bases = Parametros(cuerpo["diarioId"]).Select(p => Texto(p["bimpo_id"])).Distinct()
            .Select(id => Buscar("base_imponible", id)).OfType<JsonObject>();
        return Results.Json(new JsonObject
        {
            ["data"] = new JsonObject { ["base_imponible"] = new JsonArray(bases.Select(b => (JsonNode)Copia(b)).ToArray()) },
        });
    }
});

app.MapPost("/frm/registro_individual_detalles", (JsonObject cuerpo) =>
{
    lock (bloqueo)
    {
        var monto = Numero(cuerpo["monto"]);
        var baseImponible = Buscar("base_imponible", Texto(cuerpo["bimpoid"]));
        var lineas = new JsonArray();
        void Agregar(JsonNode? cuentaId, decimal importe)
        {
            var cuenta = Buscar("cuenta_contable", Texto(cuentaId));
            if (cuenta is null) return;
            var deudor = Texto(cuenta["tipo_saldo"]) == "D";
            lineas.Add(new JsonObject
            {
                ["ret_codigo"] = Numero(cuenta["codigo"]),
                ["ret_descripcion"] = Texto(cuenta["descripcion"]),
                ["ret_bimpo_descrip"] = Texto(baseImponible?["bimpo_descrip"]),
                ["ret_debe_mo"] = deudor ? importe : 0,
                ["ret_haber_mo"] = deudor ? 0 : importe,
                ["ret_dev_tipo_cuenta"] = Numero(cuenta["tipo_cuenta"]),
            });
        }
        Agregar(cuerpo["ccontablecab"], monto);
        foreach (var parametro in Parametros(cuerpo["diarioid"]).Where(p => Numero(p["bimpo_id"]) == Numero(cuerpo["bimpoid"])))
        {
            var aplica = Numero(parametro["parm_cc_aplica_bimp_cuent"]) == 1;
            Agregar(parametro["parm_cc_cuentas_contbs"], aplica ? monto * Numero(baseImponible?["bimpo_porcentaje"]) / 100 : monto);
        }
        return Results.Json(lineas);
    }
});

app.Run();

/*
 * Wraps the asiento_contable endpoints and two related form endpoints of a remote API, turning
 * JSON replies into model lists, debit and credit totals, or the ids of a new entry. Each public
 * method builds an endpoint and body, calls the shared ApiClient, and parses the raw reply string
 * with Newtonsoft JObject. Every call runs inside EnviarSolicitudAsync, so any failure reaches the
 * caller as a plain Exception whose Spanish message names the action, whether it comes from the
 * network, from parsing or from an explicit check.
 */
using Evnelio.Definitive.Infraestructura.ApiController;
using Evnelio.Definitive.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Globalization;

namespace Evnelio.Definitive.Infraestructura.ApiService.Contable
{
    public class AsientoContableService
    {
        private readonly ApiClient _apiClient;

        public AsientoContableService()
        {
            _apiClient = new ApiClient();
        }


        /// <summary>
        /// A null id requests the whole collection; otherwise the id is appended to the path. An
        /// empty reply gives an empty list rather than an error.
        /// </summary>
        public async Task<List<AsientoContableListaModel>> ObtenerAsync(string? id = null)
        {
            return await EnviarSolicitudAsync(async () =>
            {
                string endpoint = id != null ? $"asiento_contable/{id}" : "asiento_contable";
                var response = await _apiClient.GetAsync(endpoint);

                if (string.IsNullOrEmpty(response))
                {
                    return new List<AsientoContableListaModel>();
                }

                var jsonObject = JObject.Parse(response);

                // When data is a single object, it is wrapped in a one-element array so it
                // deserializes into the same list shape as a multi-record reply.
                var dataToken = jsonObject["data"];
                if (dataToken != null && dataToken.Type == JTokenType.Object)
                {
                    jsonObject["data"] = new JArray(dataToken);
                }

                var apiResponse = jsonObject.ToObject<ApiResponse<AsientoContableListaModel>>();

                // A zero Count gives an empty list even when data holds items.
                if (apiResponse == null || apiResponse.Count == 0)
                {
                    return new List<AsientoContableListaModel>();
                }

                return apiResponse.Data ?? new List<AsientoContableListaModel>();
            }, "obtener");
        }


        /// <summary>
        /// Posts the schema, journal, period and correlative number, then reads total_debe and
        /// total_haber from the top level of the reply, not from data.
        /// </summary>
        public async Task<(decimal totalDebe, decimal totalHaber)> ObtenerTotalDebeHaberAsync(string esquema, int diario, string periodo, string num_corr)
        {
            return await EnviarSolicitudAsync(async () =>
            {
                string endpoint = "form/asiento/total-debe-haber";

                var requestBody = new
                {
                    esquema = esquema,
                    diarioId = diario,
                    periodo = periodo,
                    num_corr = string.IsNullOrWhiteSpace(num_corr) ? null : num_corr
                };

                var response = await _apiClient.PostAsync(endpoint, requestBody);

                if (string.IsNullOrEmpty(response))
                {
                    throw new Exception("La respuesta de la API fue vacía.");
                }

                var jsonObject = JObject.Parse(response);

                if (jsonObject == null)
                {
                    throw new Exception("No se pudo interpretar la respuesta de la API.");
                }

                // Values are read as strings and parsed with the invariant culture, so "1500.75"
                // becomes 1500.75 whatever the machine's regional settings are. A missing key or
                // non-numeric text throws, and the exception is rewrapped.
                decimal totalDebe = decimal.Parse((string)jsonObject["total_debe"], CultureInfo.InvariantCulture);
                decimal totalHaber = decimal.Parse((string)jsonObject["total_haber"], CultureInfo.InvariantCulture);

                return (totalDebe, totalHaber);
            }, "obtener totales de debe y haber");
        }


        public async Task<List<AsientoContableListaModel>> ObtenerPorFiltroAsync(int idiarioId, int año, string numeroAsientoCorr, bool anulado)
        {
            return await EnviarSolicitudAsync(async () =>
            {
                string endpoint = "asiento_contable_filtro";

                var requestBody = new
                {
                    iddiario = idiarioId,
                    año = año,
                    numero_asiento_corr = numeroAsientoCorr,
                    anulado = anulado
                };

                var response = await _apiClient.PostAsync(endpoint, requestBody);

                if (string.IsNullOrEmpty(response))
                {
                    return new List<AsientoContableListaModel>();
                }

                // Unlike ObtenerAsync, data here is deserialized as it comes, with no
                // object-to-array wrapping.
                var jsonObject = JObject.Parse(response);
                var apiResponse = jsonObject.ToObject<ApiResponse<AsientoContableListaModel>>();

                if (apiResponse == null || apiResponse.Count == 0)
                {
                    return new List<AsientoContableListaModel>();
                }

                return apiResponse.Data ?? new List<AsientoContableListaModel>();
            }, "obtener con filtro");
        }


        /// <summary>
        /// Unlike the lookups, an empty reply is an error here. The reply must carry data as an
        /// object holding cabecera.asc_id and detalles_insertados; if a field is missing, the read
        /// throws and the exception is rewrapped.
        /// </summary>
        public async Task<(int ascId, int detallesInsertados)> AgregarAsync(AsientoContableCrudModel entidad)
        {
            return await EnviarSolicitudAsync(async () =>
            {
                var response = await _apiClient.PostAsync("asiento_contable", entidad);

                if (string.IsNullOrEmpty(response))
                {
                    throw new Exception("La respuesta de la API fue vacía.");
                }

                var jsonObject = JObject.Parse(response);

                var dataToken = jsonObject["data"];
                if (dataToken == null || dataToken.Type != JTokenType.Object)
                {
                    throw new Exception("La estructura de la respuesta de la API no es válida.");
                }

                int ascId = (int)dataToken["cabecera"]["asc_id"];
                int detallesInsertados = (int)dataToken["detalles_insertados"];

                return (ascId, detallesInsertados);

            }, "agregar");
        }


        /// <summary>
        /// The PUT reply is awaited but discarded, so only failures reach the caller.
        /// </summary>
        public async Task ActualizarAsync(int id, AsientoContableCrudModel entidad)
        {
            await EnviarSolicitudAsync(() => _apiClient.PutAsync($"asiento_contable/{id}", entidad), "actualizar");
        }
        public async Task EliminarAsync(string id)
        {
            await EnviarSolicitudAsync(() => _apiClient.DeleteAsync("asiento_contable/" + id), "eliminar");
        }


        /// <summary>
        /// Runs the request and replaces any exception with a new one whose message is "Error al",
        /// the action and the original message. Only that message carries over, not the original
        /// exception's type or stack trace.
        /// </summary>
        private async Task<T> EnviarSolicitudAsync<T>(Func<Task<T>> solicitud, string accion)
        {
            try
            {
                return await solicitud();
            }
            catch (Exception ex)
            {
                throw new Exception($"Error al {accion} la entidad financiera: {ex.Message}");
            }
        }
    }
}

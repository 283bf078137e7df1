/*
 * Wraps the entidades endpoints of the remote API: it lists all entities or one, filters them by
 * document type, and adds, updates and deletes them. Both lookups parse the reply with Newtonsoft,
 * wrap a data value holding a single object into a one-element list, and fall back to an empty
 * list. Every call goes through EnviarSolicitudAsync, which rethrows failures as a plain Exception
 * naming the action.
 */
using Evnelio.Definitive.Infraestructura.ApiController;
using Evnelio.Definitive.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Evnelio.Definitive.Infraestructura.ApiService.Contable
{
    public class EntidadService
    {
        private readonly ApiClient _apiClient;

        public EntidadService()
        {
            _apiClient = new ApiClient();
        }


        /// <summary>
        /// A null code lists all entities; otherwise the code is appended to the path. The result
        /// depends only on data, with no Count check.
        /// </summary>
        public async Task<List<EntidadModel>> ObtenerEntidadesAsync(string entCodigo = null)
        {
            return await EnviarSolicitudAsync(async () =>
            {
                string endpoint = entCodigo != null ? $"entidades/{entCodigo}" : "entidades";
                var response = await _apiClient.GetAsync(endpoint);

                if (string.IsNullOrEmpty(response))
                {
                    return new List<EntidadModel>();
                }

                var jsonObject = JObject.Parse(response);

                var dataToken = jsonObject["data"];
                if (dataToken != null && dataToken.Type == JTokenType.Object)
                {
                    jsonObject["data"] = new JArray(dataToken);
                }

                var apiResponse = jsonObject.ToObject<ApiResponse<EntidadModel>>();

                return apiResponse?.Data ?? new List<EntidadModel>();
            }, "obtener");
        }


        /// <summary>
        /// Sends tip_doc_id in a POST body to entidades_filtro, so the server does the filtering.
        /// The reply is handled exactly as in ObtenerEntidadesAsync.
        /// </summary>
        public async Task<List<EntidadModel>> ObtenerEntidadesPorTipoDocumentoAsync(string tipDocId)
        {
            return await EnviarSolicitudAsync(async () =>
            {
                string endpoint = "entidades_filtro";

                var requestBody = new
                {
                    tip_doc_id = tipDocId
                };

                var response = await _apiClient.PostAsync(endpoint, requestBody);

                if (string.IsNullOrEmpty(response))
                {
                    return new List<EntidadModel>();
                }

                var jsonObject = JObject.Parse(response);

                var dataToken = jsonObject["data"];
                if (dataToken != null && dataToken.Type == JTokenType.Object)
                {
                    jsonObject["data"] = new JArray(dataToken);
                }

                var apiResponse = jsonObject.ToObject<ApiResponse<EntidadModel>>();

                return apiResponse?.Data ?? new List<EntidadModel>();
            }, "filtrar");
        }


        public async Task AgregarEntidadAsync(EntidadModel entidad)
        {
            await EnviarSolicitudAsync(() => _apiClient.PostAsync("entidades", entidad), "agregar");
        }


        public async Task ActualizarEntidadAsync(EntidadModel entidad)
        {
            // The model's ent_codigo selects which record the PUT replaces.
            await EnviarSolicitudAsync(() => _apiClient.PutAsync("entidades/" + entidad.ent_codigo, entidad), "actualizar");
        }


        public async Task EliminarEntidadAsync(string entCodigo)
        {
            await EnviarSolicitudAsync(() => _apiClient.DeleteAsync("entidades/" + entCodigo), "eliminar");
        }


        /// <summary>
        /// Any exception becomes a new Exception whose message is the action plus the original
        /// message.
        /// </summary>
        private async Task<T> EnviarSolicitudAsync<T>(Func<Task<T>> solicitud, string accion)
        {
            try
            {
                return await solicitud();
            }
            catch (Exception ex)
            {
                throw new Exception($"Error al {accion} la entidad: {ex.Message}");
            }
        }
    }
}

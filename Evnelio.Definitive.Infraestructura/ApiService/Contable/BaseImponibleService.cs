/*
 * Calls the base_imponible endpoints of the remote API to list, add, update and delete tax-base
 * records, and also looks up the records tied to one journal. Replies arrive as strings from
 * ApiClient and are parsed with Newtonsoft JObject. Every call runs through EnviarSolicitudAsync,
 * which turns any failure into a plain Exception naming the action.
 */
using Evnelio.Definitive.Infraestructura.ApiController;
using Evnelio.Definitive.Infraestructura.Utilitarios;
using Evnelio.Definitive.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Evnelio.Definitive.Infraestructura.ApiService.Contable
{
    public class BaseImponibleService
    {
        private readonly ApiClient _apiClient;

        public BaseImponibleService()
        {
            _apiClient = new ApiClient();
        }


        /// <summary>
        /// A null id lists all records; otherwise the id is appended to the path. A data value
        /// holding a single object is wrapped into a one-element list, and an empty reply or
        /// missing data gives an empty list. No Count check is made here.
        /// </summary>
        public async Task<List<BaseImponibleModel>> ListarBaseImpAsync(string id = null)
        {
            return await EnviarSolicitudAsync(async () =>
            {
                string endpoint = id != null ? $"base_imponible/{id}" : "base_imponible";
                var response = await _apiClient.GetAsync(endpoint);

                if (string.IsNullOrEmpty(response))
                {
                    return new List<BaseImponibleModel>();
                }

                var jsonObject = JObject.Parse(response);

                var dataToken = jsonObject["data"];
                if (dataToken != null && dataToken.Type == JTokenType.Object)
                {
                    jsonObject["data"] = new JArray(dataToken);
                }

                var apiResponse = jsonObject.ToObject<ApiResponse<BaseImponibleModel>>();

                return apiResponse?.Data ?? new List<BaseImponibleModel>();
            }, "obtener");
        }


        public async Task AgregarBaseImpAsync(BaseImponibleModelCrud entidad)
        {
            await EnviarSolicitudAsync(() => _apiClient.PostAsync("base_imponible", entidad), "agregar");
        }


        public async Task ActualizarBaseImpAsync(BaseImponibleModel entidad)
        {
            // The record's own bimpo_id chooses the path, so it must be set before calling.
            await EnviarSolicitudAsync(() => _apiClient.PutAsync($"base_imponible/{entidad.bimpo_id}", entidad), "actualizar");
        }


        public async Task EliminarBaseImpAsync(string id)
        {
            await EnviarSolicitudAsync(() => _apiClient.DeleteAsync("base_imponible/" + id), "eliminar");
        }


        /// <summary>
        /// Any exception is replaced by a new Exception carrying only the action and the original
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

        /// <summary>
        /// Posts the schema and journal id and accepts two reply shapes: data as an object whose
        /// base_imponible property holds the array, or data as the array itself. Any other shape, a
        /// missing data or a missing base_imponible gives an empty list.
        /// </summary>
        public async Task<List<BaseImponibleModel>> ListarBaseImpPorDiarioAsync(string esquema, int diarioId)
        {
            return await EnviarSolicitudAsync(async () =>
            {
                string endpoint = "frm/base_imponible_x_iddiario";

                var body = new
                {
                    esquema = esquema,
                    diarioId = diarioId
                };

                var response = await _apiClient.PostAsync(endpoint, body);

                if (string.IsNullOrEmpty(response))
                {
                    return new List<BaseImponibleModel>();
                }

                var jsonObject = JObject.Parse(response);

                var dataToken = jsonObject["data"];
                if (dataToken != null && dataToken.Type == JTokenType.Object)
                {
                    var baseImponibleArray = dataToken["base_imponible"]?.ToObject<List<BaseImponibleModel>>();
                    return baseImponibleArray ?? new List<BaseImponibleModel>();
                }
                else if (dataToken != null && dataToken.Type == JTokenType.Array)
                {
                    return dataToken.ToObject<List<BaseImponibleModel>>() ?? new List<BaseImponibleModel>();
                }

                return new List<BaseImponibleModel>();
            }, "listar por diario");
        }
    }
}

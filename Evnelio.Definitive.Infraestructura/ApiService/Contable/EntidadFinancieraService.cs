/*
 * Wraps the entidad_financiera endpoints of the remote API to list, look up, add, update and
 * delete financial institutions. Lookups parse the reply with Newtonsoft and turn a data value
 * holding a single object into a list. Every request runs through EnviarSolicitudAsync, which
 * rethrows any failure as a plain Exception naming the action.
 */
using Evnelio.Definitive.Infraestructura.ApiController;
using Evnelio.Definitive.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Evnelio.Definitive.Infraestructura.ApiService.Contable
{
    public class EntidadFinancieraService
    {
        private readonly ApiClient _apiClient;

        public EntidadFinancieraService()
        {
            _apiClient = new ApiClient();
        }


        /// <summary>
        /// A null id lists all institutions; otherwise the id goes in the path. An empty reply, a
        /// null response model or a zero Count each give an empty list.
        /// </summary>
        public async Task<List<EntidadFinancieraModel>> ObtenerEntidadesFinancierasAsync(string? entFinId = null)
        {
            return await EnviarSolicitudAsync(async () =>
            {
                string endpoint = entFinId != null ? $"entidad_financiera/{entFinId}" : "entidad_financiera";
                var response = await _apiClient.GetAsync(endpoint);

                if (string.IsNullOrEmpty(response))
                {
                    return new List<EntidadFinancieraModel>();
                }

                var jsonObject = JObject.Parse(response);

                var dataToken = jsonObject["data"];
                if (dataToken != null && dataToken.Type == JTokenType.Object)
                {
                    jsonObject["data"] = new JArray(dataToken);
                }

                var apiResponse = jsonObject.ToObject<ApiResponse<EntidadFinancieraModel>>();

                if (apiResponse == null || apiResponse.Count == 0)
                {
                    return new List<EntidadFinancieraModel>();
                }

                return apiResponse.Data ?? new List<EntidadFinancieraModel>();
            }, "obtener");
        }


        /// <summary>
        /// The institution whose ent_fin_id is that code, or null where there is none.
        /// </summary>
        public async Task<EntidadFinancieraModel?> BuscarEntidadFinancieraAsync(string entFinId)
        {
            // Fetches through the id path, then matches ent_fin_id with ordinal, case-sensitive
            // equality, so a record whose id differs only in case gives null. Errors from the
            // fetch arrive already wrapped.
            var entidades = await ObtenerEntidadesFinancierasAsync(entFinId);
            return entidades.FirstOrDefault(e => e.ent_fin_id == entFinId);
        }


        public async Task AgregarEntidadFinancieraAsync(EntidadFinancieraModel entidad)
        {
            await EnviarSolicitudAsync(() => _apiClient.PostAsync("entidad_financiera", entidad), "agregar");
        }


        public async Task ActualizarEntidadFinancieraAsync(EntidadFinancieraModel entidad)
        {
            // The path comes from the model's ent_fin_id, so that field selects the record to
            // update.
            await EnviarSolicitudAsync(() => _apiClient.PutAsync("entidad_financiera/" + entidad.ent_fin_id, entidad), "actualizar");
        }


        public async Task EliminarEntidadFinancieraAsync(string entFinId)
        {
            await EnviarSolicitudAsync(() => _apiClient.DeleteAsync("entidad_financiera/" + entFinId), "eliminar");
        }


        /// <summary>
        /// Only the action and the original message survive in the new exception.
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

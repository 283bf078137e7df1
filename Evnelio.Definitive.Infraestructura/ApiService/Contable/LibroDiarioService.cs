/*
 * Wraps the diario endpoints of the remote API to list, add, update and delete journals. The list
 * call parses the reply with Newtonsoft and turns a data value holding a single object into a
 * one-element list. Every call runs through EnviarSolicitudAsync, which rethrows any failure as a
 * plain Exception naming the action.
 */
using Evnelio.Definitive.Infraestructura.ApiController;
using Evnelio.Definitive.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Evnelio.Definitive.Infraestructura.ApiService.Contable
{
    public class LibroDiarioService
    {
        private readonly ApiClient _apiClient;

        public LibroDiarioService()
        {
            _apiClient = new ApiClient();
        }


        /// <summary>
        /// A null id lists every journal; otherwise the id is appended to the path. An empty reply,
        /// a null model or a zero Count gives an empty list.
        /// </summary>
        public async Task<List<LibroDiarioList>> ObtenerAsync(string? id = null)
        {
            return await EnviarSolicitudAsync(async () =>
            {
                string endpoint = id != null ? $"diario/{id}" : "diario";
                var response = await _apiClient.GetAsync(endpoint);

                if (string.IsNullOrEmpty(response))
                {
                    return new List<LibroDiarioList>();
                }

                var jsonObject = JObject.Parse(response);

                var dataToken = jsonObject["data"];
                if (dataToken != null && dataToken.Type == JTokenType.Object)
                {
                    jsonObject["data"] = new JArray(dataToken);
                }

                var apiResponse = jsonObject.ToObject<ApiResponse<LibroDiarioList>>();

                if (apiResponse == null || apiResponse.Count == 0)
                {
                    return new List<LibroDiarioList>();
                }

                return apiResponse.Data ?? new List<LibroDiarioList>();
            }, "obtener");
        }


        public async Task AgregarAsync(LibroDiarioCrudModel entidad)
        {
            await EnviarSolicitudAsync(() => _apiClient.PostAsync("diario", entidad), "agregar");
        }


        /// <summary>
        /// The numeric id chooses the path; the model supplies only the body.
        /// </summary>
        public async Task ActualizarAsync(int id, LibroDiarioCrudModel entidad)
        {
            await EnviarSolicitudAsync(() => _apiClient.PutAsync($"diario/{id}", entidad), "actualizar");
        }
        public async Task EliminarAsync(string id)
        {
            await EnviarSolicitudAsync(() => _apiClient.DeleteAsync("diario/" + id), "eliminar");
        }


        /// <summary>
        /// Only the action name and the original message are kept in the rethrown exception.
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

/*
 * Wraps the libro_registro endpoints of the remote API to list, add, update and delete register
 * books. The list call parses the reply with Newtonsoft and turns a data value holding a single
 * object into a one-element list. Every call runs through EnviarSolicitudAsync, which rethrows any
 * failure as a plain Exception naming the action.
 */
using Evnelio.Definitive.Infraestructura.ApiController;
using Evnelio.Definitive.Model;
using Newtonsoft.Json.Linq;

namespace Evnelio.Definitive.Infraestructura.ApiService.Contable
{
    public class LibroRegistroService
    {
        private readonly ApiClient _apiClient;

        public LibroRegistroService()
        {
            _apiClient = new ApiClient();
        }


        /// <summary>
        /// A null id lists every record; otherwise the id is appended to the path. An empty reply,
        /// a null model or a zero Count gives an empty list.
        /// </summary>
        public async Task<List<LibroRegistroModel>> ObtenerAsync(string? id = null)
        {
            return await EnviarSolicitudAsync(async () =>
            {
                string endpoint = id != null ? $"libro_registro/{id}" : "libro_registro";
                var response = await _apiClient.GetAsync(endpoint);

                if (string.IsNullOrEmpty(response))
                {
                    return new List<LibroRegistroModel>();
                }

                var jsonObject = JObject.Parse(response);

                var dataToken = jsonObject["data"];
                if (dataToken != null && dataToken.Type == JTokenType.Object)
                {
                    jsonObject["data"] = new JArray(dataToken);
                }

                var apiResponse = jsonObject.ToObject<ApiResponse<LibroRegistroModel>>();

                if (apiResponse == null || apiResponse.Count == 0)
                {
                    return new List<LibroRegistroModel>();
                }

                return apiResponse.Data ?? new List<LibroRegistroModel>();
            }, "obtener");
        }


        public async Task AgregarAsync(LibroRegistroModel entidad)
        {
            await EnviarSolicitudAsync(() => _apiClient.PostAsync("libro_registro", entidad), "agregar");
        }


        public async Task ActualizarAsync(LibroRegistroModel entidad)
        {
            // The path is built from the model's libro_registro_id, so that field must identify
            // the record being updated.
            await EnviarSolicitudAsync(() => _apiClient.PutAsync("libro_registro/" + entidad.libro_registro_id, entidad), "actualizar");
        }


        public async Task EliminarAsync(string id)
        {
            await EnviarSolicitudAsync(() => _apiClient.DeleteAsync("libro_registro/" + id), "eliminar");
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

/*
 * Offers read, add, update and delete calls for the tipo_operacion_diario resource through its own
 * ApiClient, which uses any token already in GlobalSettings. Reads turn one item or many into a
 * list, and every call runs through EnviarSolicitudAsync, which rewraps any failure with a message
 * naming the action.
 */
using Evnelio.Definitive.Model;
using Evnelio.Definitive.Infraestructura.ApiController;
using Newtonsoft.Json.Linq;
using System;

namespace Evnelio.Definitive.Infraestructura.ApiService.Contable
{
    public class TipoOperacionDiarioService
    {
        private readonly ApiClient _apiClient;

        public TipoOperacionDiarioService()
        {
            // Instanciar directamente sin parámetros
            _apiClient = new ApiClient();
        }

        // Método para obtener los tipos de operación de diario, o uno solo por su id
        public async Task<List<TipoOperacionDiarioModel>> ObtenerAsync(string? id = null)
        {
            return await EnviarSolicitudAsync(async () =>
            {
                // With an id, one item is requested, e.g. "tipo_operacion_diario/5"; otherwise the
                // whole collection.
                string endpoint = id != null ? $"tipo_operacion_diario/{id}" : "tipo_operacion_diario";
                var response = await _apiClient.GetAsync(endpoint);

                if (string.IsNullOrEmpty(response))
                {
                    return new List<TipoOperacionDiarioModel>();
                }

                // The body must be a JSON object; a top-level array makes Parse throw.
                var jsonObject = JObject.Parse(response);

                var dataToken = jsonObject["data"];
                if (dataToken != null && dataToken.Type == JTokenType.Object)
                {
                    // A single-item reply carries "data" as an object; wrapping it in an array
                    // lets one list type read both shapes.
                    jsonObject["data"] = new JArray(dataToken);
                }

                var apiResponse = jsonObject.ToObject<ApiResponse<TipoOperacionDiarioModel>>();

                if (apiResponse == null || apiResponse.Count == 0)
                {
                    return new List<TipoOperacionDiarioModel>();
                }

                return apiResponse.Data ?? new List<TipoOperacionDiarioModel>();
            }, "obtener");
        }

        public async Task AgregarAsync(TipoOperacionDiarioModel entidad)
        {
            // The response body is discarded; only failures reach the caller.
            await EnviarSolicitudAsync(() => _apiClient.PostAsync("tipo_operacion_diario", entidad), "agregar");
        }

        public async Task ActualizarAsync(TipoOperacionDiarioModel entidad)
        {
            // The record's valor field serves as the id in the URL.
            await EnviarSolicitudAsync(() => _apiClient.PutAsync("tipo_operacion_diario/" + entidad.valor, entidad), "actualizar");
        }
        public async Task EliminarAsync(string id)
        {
            await EnviarSolicitudAsync(() => _apiClient.DeleteAsync("tipo_operacion_diario/" + id), "eliminar");
        }


        // Método genérico para enviar solicitudes y manejar errores
        private async Task<T> EnviarSolicitudAsync<T>(Func<Task<T>> solicitud, string accion)
        {
            try
            {
                return await solicitud();
            }
            catch (Exception ex)
            {
                // Only the original message survives, inside a plain Exception, so callers cannot
                // catch by the original type.
                throw new Exception($"Error al {accion} la entidad financiera: {ex.Message}");
            }
        }
    }
}

/*
 * Lists, creates, updates and deletes account parameters on the param_cuenta_contable route
 * through one ApiClient made for each instance. Every call runs inside EnviarSolicitudAsync, which
 * awaits the delegate, returns its value and turns any exception into one reading "Error al
 * <accion> la entidad: <message>". The list call evens out the response envelope, so that a data
 * property holding one object and one holding an array both end as a list. Writes pass the model
 * object to ApiClient and drop the text that comes back.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Evnelio.Definitive.Infraestructura.ApiController;
using Evnelio.Definitive.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Evnelio.Definitive.Infraestructura.ApiService.Contable
{
    public class ParametroCuentaService
    {
        private readonly ApiClient _apiClient;

        public ParametroCuentaService()
        {
            _apiClient = new ApiClient();
        }

        /// <summary>
        /// A null id lists all parameters; any other value, even an empty string, is
        /// appended to the route.
        /// </summary>
        public async Task<List<ParametroCuentaModel>> ListarParamCtaAsync(string id = null)
        {
            return await EnviarSolicitudAsync(async () =>
            {
                string endpoint = id != null ? $"param_cuenta_contable/{id}" : "param_cuenta_contable";

                var response = await _apiClient.GetAsync(endpoint);

                // A null or empty body gives an empty list instead of a parse error.
                if (string.IsNullOrEmpty(response))
                    return new List<ParametroCuentaModel>();

                // Parsear el JSON a JObject para manipularlo.
                var jsonObject = JObject.Parse(response);

                // Obtener el token "data".
                var dataToken = jsonObject["data"];
                // For example, {"data":{...}} becomes {"data":[{...}]}, which
                // ApiResponse<ParametroCuentaModel> reads as a Data list with one item. An array
                // or a missing data key is left unchanged.
                if (dataToken != null && dataToken.Type == JTokenType.Object)
                {
                    // Convertir el objeto en un arreglo, envolviéndolo en []
                    jsonObject["data"] = new JArray(dataToken);
                }

                // Convertir el JObject modificado a ApiResponse<T>
                var apiResponse = jsonObject.ToObject<ApiResponse<ParametroCuentaModel>>();

                // A null response or a null Data both come back as an empty list, so this method
                // never returns null.
                return apiResponse?.Data ?? new List<ParametroCuentaModel>();
            }, "obtener");
        }

        public async Task AgregarParamCtaAsync(ParametroCuentaContableModel entidad)
        {
            await EnviarSolicitudAsync(() => _apiClient.PostAsync("param_cuenta_contable", entidad), "agregar");
        }

        /// <summary>
        /// The id is passed apart from the entity and only sets the route.
        /// </summary>
        public async Task ActualizarParamCtaAsync(ParametroCuentaContableModel entidad, string id)
        {
            await EnviarSolicitudAsync(() => _apiClient.PutAsync($"param_cuenta_contable/{id}", entidad), "actualizar");
        }

        public async Task EliminarParamCtaAsync(string id)
        {
            await EnviarSolicitudAsync(() => _apiClient.DeleteAsync($"param_cuenta_contable/{id}"), "eliminar");
        }

        /// <summary>
        /// Generic over the result, so one wrapper serves the list read and the writes. For the
        /// writes, T is the response string, which the callers discard.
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

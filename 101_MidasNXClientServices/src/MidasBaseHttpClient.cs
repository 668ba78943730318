/*
 * Wraps a Midas NX REST API whose routes all begin with the subclass's Product segment, sending
 * each request through one shared HttpClient that carries the token header. Every call runs
 * through ExecuteHttpCallAsync, which reads the body, turns non-success statuses into
 * HttpRequestException and deserializes the JSON. Dictionary getters use CallGetAsync, which can
 * append an id to the route and picks the dictionary out of the response wrapper. Single-item
 * getters index that dictionary by the requested id. GetForceAsync posts a table request and
 * returns an empty, unit-labelled table when the HTTP call fails or no table comes back.
 */
using PrideZa.Diagnostics;
using MidasNX.Client.Properties;
using MidasNX.Contracts.Interfaces;
using MidasNX.Contracts.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace MidasNX.Client.Services
{
    /// <summary>
    /// Concrete clients supply only Product, which becomes the first path segment of every route,
    /// so one class serves both products.
    /// </summary>
    public abstract class MidasBaseHttpClient : IMidasNXHttpClient, IDisposable
    {
        private readonly IIdeaLogger _logger;
        /// <summary>
        /// Built once per instance and reused for all calls until Dispose.
        /// </summary>
        private HttpClient _httpClient;
        public abstract string Product { get; }

        /// <summary>
        /// Uses a default HttpClientHandler, so requests go straight over the network.
        /// </summary>
        public MidasBaseHttpClient(IIdeaLogger logger, string baseUrl, string token) : this (logger, baseUrl, token, new HttpClientHandler())
        {
        }

        /// <summary>
        /// Accepts any HttpMessageHandler, so requests can be routed through a custom pipeline.
        /// </summary>
        public MidasBaseHttpClient(IIdeaLogger logger, string baseUrl, string token, HttpMessageHandler handler)
        {
            _logger = logger;
            _httpClient = new HttpClient(handler)
            {
                BaseAddress = new Uri(baseUrl),
                Timeout = Timeout.InfiniteTimeSpan
            };
            // Added as a default header, so every request carries the token without per-call
            // setup.
            _httpClient.DefaultRequestHeaders.Add(MidasNXConstants.MAPI_HEADER, token);
        }

        /// <summary>
        /// Also serves as the availability probe in CheckApiAvailabilityAsync.
        /// </summary>
        public async Task<MidasNxUnitResponse> GetUnitAsync()
        {
            return await ExecuteHttpCallAsync<MidasNxUnitResponse>(async () =>
            {
                return await _httpClient.GetAsync($"{Product}/db/unit");
            });
        }

        public async Task<SelectResponseObject> GetSelectionAsync()
        {
            return await ExecuteHttpCallAsync<SelectResponseObject>(async () =>
            {
                return await _httpClient.GetAsync($"{Product}/view/select");
            });
        }

        public async Task<Dictionary<string, NodeCoordinates>> GetNodesAsync()
        {
            return await CallGetAsync(
                $"{Product}/db/node",
                (NodeResponse res) => res.Node);
        }

        /// <summary>
        /// Requests "{Product}/db/node/{id}", then indexes the returned dictionary with the same
        /// id; a response keyed differently raises KeyNotFoundException.
        /// </summary>
        public async Task<NodeCoordinates> GetNodeAsync(string nodeId)
        {
            var node = await CallGetAsync(
                $"{Product}/db/node",
                (NodeResponse res) => res.Node,
                id: nodeId);
            return node[nodeId];
        }


        public async Task<Dictionary<string, Element>> GetElementsAsync()
        {
            return await CallGetAsync(
                $"{Product}/db/elem",
                (ElementResponse res) => res.Elem);
        }


        public async Task<Element> GetElementAsync(string elementId)
        {
            var elements = await CallGetAsync(
                $"{Product}/db/elem",
                (ElementResponse res) => res.Elem,
                id: elementId);
            return elements[elementId];
        }

        public async Task<Dictionary<string, Material>> GetMaterialsAsync()
        {
            return await CallGetAsync(
                $"{Product}/db/matl",
                (MaterialResponse res) => res.Matl);
        }


        public async Task<Material> GetMaterialAsync(string materialId)
        {
            var materials = await CallGetAsync(
                $"{Product}/db/matl",
                (MaterialResponse res) => res.Matl,
                id: materialId);
            return materials[materialId];
        }

        public async Task<Dictionary<string, Section>> GetSectionsAsync()
        {
            return await CallGetAsync(
                $"{Product}/db/sect",
                (SectionResponse res) => res.Sect);
        }


        public async Task<Section> GetSectionAsync(string sectionId)
        {
            var sections = await CallGetAsync(
                $"{Product}/db/sect",
                (SectionResponse res) => res.Sect,
                id: sectionId);
            return sections[sectionId];
        }

        public async Task<Dictionary<string, CombinationDetail>> GetGeneralCombinationsAsync()
        {
            return await CallGetAsync(
                $"{Product}/db/lcom-gen",
                (CombinationResponse res) => res.GeneralCombinations);
        }

        public async Task<Dictionary<string, CombinationDetail>> GetSteelCombinationsAsync()
        {
            return await CallGetAsync(
                $"{Product}/db/lcom-steel",
                (CombinationResponse res) => res.SteelCombinations);
        }

        public async Task<CombinationDetail> GetGeneralCombinationAsync(string combinationId)
        {
            var combination = await CallGetAsync(
                $"{Product}/db/lcom-gen",
                (CombinationResponse res) => res.GeneralCombinations,
                id: combinationId);
            return combination[combinationId];
        }

        public async Task<CombinationDetail> GetSteelCombinationAsync(string combinationId)
        {
            var combination = await CallGetAsync(
                $"{Product}/db/lcom-steel",
                (CombinationResponse res) => res.SteelCombinations,
                id: combinationId);
            return combination[combinationId];
        }

        public async Task<Dictionary<string, StaticLoadCase>> GetStaticLoadCasesAsync()
        {
            return await CallGetAsync(
                $"{Product}/db/stld",
                (StaticLoadCaseResponse res) => res.STLD);
        }

        /// <summary>
        /// Unlike the other single-item getters, this passes no id, so it downloads every static
        /// load case and selects one locally.
        /// </summary>
        public async Task<StaticLoadCase> GetStaticLoadCaseAsync(string staticLoadCaseId)
        {
            var staticLoadCases = await CallGetAsync(
                $"{Product}/db/stld",
                (StaticLoadCaseResponse res) => res.STLD);
            return staticLoadCases[staticLoadCaseId];
        }

        public async Task<ForceOverView> GetForceAsync(ForceRequest request)
        {
            var json = JsonConvert.SerializeObject(request);
            var content = new StringContent(json, Encoding.UTF8, "application/json");

            try
            {
                ForceResponse response;
                // Each matched table type is deserialized into a different response type; unlisted
                // types throw before any request is sent.
                switch (request.Argument.TABLE_TYPE)
                {
                    // Covers every enum value from zero up to, but not including, TrussForce, all
                    // treated as beam force tables.
                    case >= default(TableTypeEnum) and < TableTypeEnum.TrussForce:
                        response = await ExecuteHttpCallAsync<BeamForceResponse>(() =>
                            _httpClient.PostAsync($"{Product}/post/table", content));
                        break;
                    case TableTypeEnum.TrussForce:
                        response = await ExecuteHttpCallAsync<TrussForceResponse>(() =>
                            _httpClient.PostAsync($"{Product}/post/table", content));
                        break;
                    default:
                        throw new NotImplementedException($"Request for {request.Argument.TABLE_TYPE} table type is not implemented");
                }

                // A successful HTTP call can still carry no table; the server's error text is
                // logged and the empty fallback below is returned.
                if (response.Table != null)
                    return response.Table;
                else
                    _logger.LogInformation($"Midas NX returned no {request.Argument.TABLE_TYPE} table: {response.GetErrorMessage()}");
            }
            catch (HttpRequestException ex)
            {
                // Only HTTP failures are swallowed here; NotImplementedException and JSON errors
                // still reach the caller.
                _logger.LogInformation($"GetForceAsync for {request.Argument.TABLE_TYPE} did not return valid values", ex);
            }

            // The fallback copies the requested force and distance units, or empty strings if UNIT
            // is null, so callers get a well-formed empty table instead of null.
            return new ForceOverView
            {
                Force = request.Argument.UNIT?.FORCE ?? string.Empty,
                Dist = request.Argument.UNIT?.DIST ?? string.Empty,
                Head = [],
                Data = []
            };
        }

        /// <summary>
        /// Checks if Midas NX is running and the API is available.
        /// Throws HttpRequestException if not. 
        /// </summary>
        public async Task CheckApiAvailabilityAsync()
        {
            await GetUnitAsync();
        }

        public async Task<OpenProjectResponse> OpenProjectAsync(OpenProjectRequest openProjectRequest)
        {
            var json = JsonConvert.SerializeObject(openProjectRequest);
            var content = new StringContent(json, Encoding.UTF8, "application/json");
            var res = await ExecuteHttpCallAsync<OpenProjectResponse>(() =>
            {
                return _httpClient.PostAsync($"{Product}/doc/open", content);
            });
            // Logs whatever message the server returned, whether or not the open succeeded.
            _logger.LogInformation(res.Message);
            return res;
        }

        /// <summary>
        /// Fetches one endpoint and hands the deserialized wrapper to func, which chooses the
        /// dictionary to return; a non-empty id narrows the request to that object.
        /// </summary>
        private async Task<Dictionary<string, TMidasObject>> CallGetAsync<TMidasResponse, TMidasObject>(
            string endpoint,
            Func<TMidasResponse, Dictionary<string, TMidasObject>> func,
            string id = "")
        {
            var response = await ExecuteHttpCallAsync<TMidasResponse>(async () =>
            {
                if (!string.IsNullOrEmpty(id))
                {
                    // The lambda runs once per call, so the id is appended once: "gen/db/node"
                    // with id "12" becomes "gen/db/node/12".
                    endpoint += $"/{id}";
                }
                return await _httpClient.GetAsync(endpoint);
            });

            return func(response);
        }

        /// <summary>
        /// Central request path: httpCall only starts the request, and this method owns status
        /// checks, error mapping, logging and deserialization.
        /// </summary>
        private async Task<TResponseObject> ExecuteHttpCallAsync<TResponseObject>(Func<Task<HttpResponseMessage>> httpCall)
        {
            try
            {
                HttpResponseMessage response = await httpCall();
                // The body is read before the status check so that failure responses can be logged
                // in full.
                var messageContent = await response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                {
                    _logger.LogDebug($"Midas NX Error: {(int)response.StatusCode} {response.ReasonPhrase}");
                    _logger.LogDebug("Response Body: " + messageContent);
                    // A 404 gets the dedicated not-found message; any other failure, such as 500,
                    // is formatted with its numeric code and reason phrase.
                    var errorMessage = response.StatusCode == HttpStatusCode.NotFound ?
                                       Resources.MidasNX_ConnectionNotFound :
                                       string.Format(Resources.MidasNX_RequestFailed, (int)response.StatusCode, response.ReasonPhrase);
                    
                    throw new HttpRequestException(errorMessage);
                }

                return Deserialize<TResponseObject>(messageContent);
            }
            catch (HttpRequestException)
            {
                // Rethrown without an error log, so expected HTTP failures stay at debug level.
                throw;
            }
            catch (Exception ex) 
            {
                // Anything else, such as a JSON error from Deserialize, is logged as an error and
                // then rethrown unchanged.
                _logger?.LogError($"Unexpected error in Midas NX Client.", ex);
                throw;
            }
        }

        /// <summary>
        /// Turns a body that deserializes to null, such as JSON null, into an exception carrying
        /// the raw text instead of returning null.
        /// </summary>
        private static T Deserialize<T>(string json)
        {
            var result = JsonConvert.DeserializeObject<T>(json);
            if (result == null)
            {
                throw new JsonSerializationException($"Serialization of {json} failed");
            }
            return result;
        }

        /// <summary>
        /// The HttpClient was built with the handler, so disposing it also disposes that handler;
        /// calls made afterwards fail.
        /// </summary>
        public void Dispose()
        {
            _httpClient.Dispose();
        }
    }
}

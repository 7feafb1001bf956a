/*
 * Sits in front of a DorraViaService that it creates and owns, and keeps the user, the patient
 * list, the device list, and the cardiogram and pressure lists per date range in memory. A read
 * fills its cache on first use and afterwards returns that same object. A write to patients or
 * devices drops the matching cache and reloads it at once. Other calls go straight to the API.
 * Clear, which ResetServerIp also calls, empties every cache together.
 */
using DorraVia.Api.Abstract;
using DorraVia.Api.Client.Models.Doctor;
using BralaNo.Domain.Models;
using BralaNo.Services.Abstract;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace BralaNo.Services
{
    /// <summary>
    /// Wraps DorraViaService with in-memory caches. A null field means the data is not loaded yet.
    /// Call Clear on logout or when the server changes, otherwise stale data is served.
    /// </summary>
    public class CachedNordevioService : IDorraViaService, ICached
    {
        private readonly IApiSettings _apiSettings;
        private readonly DorraViaService _api;

        /// <summary>
        /// The key joins the from and to values formatted with the current culture. Only a request
        /// with exactly the same two DateTime values, time of day included, reuses an entry, and
        /// overlapping ranges are fetched separately.
        /// </summary>
        private readonly Dictionary<string, List<CardiogramWithPatient>> _cacheCardiograms =
            new Dictionary<string, List<CardiogramWithPatient>>();

        private readonly Dictionary<string, List<PressureWithPatient>> _cachePressures =
            new Dictionary<string, List<PressureWithPatient>>();

        private User _user;
        /// <summary>
        /// A loaded empty list is not null, so it is kept and not fetched again.
        /// </summary>
        private List<Patient> _patients;
        private List<Device> _devices;

        public CachedNordevioService(IApiSettings apiSettings)
        {
            _apiSettings = apiSettings;
            _api = new DorraViaService(_apiSettings);
        }

        public void Clear()
        {
            _user = null;
            _patients = null;
            _devices = null;
            ClearResearchesWithPatientDictionary();
            ClearPressuresWithPatientDictionary();
        }

        public void ClearResearchesWithPatientDictionary()
        {
            _cacheCardiograms.Clear();
        }

        public void ClearPressuresWithPatientDictionary()
        {
            _cachePressures.Clear();
        }

        public void ResetServerIp(IApiSettings apiSettings)
        {
            // Clearing before switching servers keeps data fetched from the old server from being
            // returned for the new one.
            Clear();
            _api.ResetServerIp(apiSettings);
        }

        public async Task OpenSessionAsync(Login login)
        {
            await _api.OpenSessionAsync(login);
        }

        public async Task<Result> CloseSessionAsync()
        {
            return await _api.CloseSessionAsync();
        }

        public async Task<User> GetUserAsync()
        {
            if (_user == null) _user = await _api.GetUserAsync();
            return _user;
        }

        public async Task<byte[]> DownloadFileAsync(string fileName)
        {
            return await _api.DownloadFileAsync(fileName);
        }

        public async Task<Result> RequestPasswordRecoveryAsync(string phone)
        {
            return await _api.RequestPasswordRecoveryAsync(phone);
        }

        public async Task<List<Patient>> GetClientsAsync()
        {
            if (_patients == null) _patients = await _api.GetClientsAsync();
            // Callers receive the cached list itself, so any change they make to it is seen by
            // later callers.
            return _patients;
        }

        public async Task<int> CreateClientAsync(ClientCreateRequest client)
        {
            var result = await _api.CreateClientAsync(client);
            // Dropping the list and reloading it right away means the next GetClientsAsync already
            // includes the new patient. The value returned is whatever the API gave for the create
            // call.
            _patients = null;
            await GetClientsAsync();
            return result;
        }

        public async Task<Result> UpdateClientAsync(ClientUpdateRequest client)
        {
            var result = await _api.UpdateClientAsync(client);
            _patients = null;
            await GetClientsAsync();
            return result;
        }

        public async Task<List<Device>> GetDevicesAsync()
        {
            if (_devices == null) _devices = await _api.GetDevicesAsync();
            return _devices;
        }

        public async Task<Result> AssignDeviceToClientAsync(int model, int serialNumber, int patientId)
        {
            var result = await _api.AssignDeviceToClientAsync(model, serialNumber, patientId);
            // Uses the same drop-and-reload pattern as the patient writes, applied to the device
            // list.
            _devices = null;
            await GetDevicesAsync();
            return result;
        }

        /// <summary>
        /// Examinations are not cached, so each call asks the server again.
        /// </summary>
        public async Task<List<Examination>> GetExaminationsByClientIdAsync(int patientId)
        {
            var result = await _api.GetExaminationsByClientIdAsync(patientId);
            return result;
        }


        public async Task<Result> NewDoctorMessageAsync(int patientId, string message)
        {
            return await _api.NewDoctorMessageAsync(patientId, message);
        }

        public async Task<Result> UpdateDoctorMessageAsync(int messageId, string message)
        {
            return await _api.UpdateDoctorMessageAsync(messageId, message);
        }

        public async Task<List<CardiogramWithPatient>> GetCardiogramsWithClient(DateTime from, DateTime to)
        {
            // For example, asking for the same day with to set at midnight and then at 23:59 gives
            // two different keys and two server calls.
            var cacheKey = $"{from}{to}";
            if (!_cacheCardiograms.ContainsKey(cacheKey))
                _cacheCardiograms[cacheKey] = await _api.GetCardiogramsWithClient(from, to);
            return _cacheCardiograms[cacheKey];
        }

        public async Task<List<PressureWithPatient>> GetPressuresWithClient(DateTime from, DateTime to)
        {
            var cacheKey = $"{from}{to}";
            if (!_cachePressures.ContainsKey(cacheKey))
                _cachePressures[cacheKey] = await _api.GetPressuresWithClient(from, to);
            return _cachePressures[cacheKey];
        }

        public async Task<byte[]> PdfReportPatientAsync(int reportId)
        {
            return await _api.PdfReportPatientAsync(reportId);
        }


        public async Task<ResearchDetail> GetResearchDetailAsync(int researchId)
        {
            return await _api.GetResearchDetailAsync(researchId);
        }
    }
}

/*
 * Shows the doctor's devices with the patient each one is assigned to, and lets the user reassign
 * a device or open its details. LoadDevicesAsync fetches devices and clients, pairs them by client
 * id into DeviceFace rows, and keeps the client list in _patients. AssignDeviceCommand later
 * offers that list as choices. Each successful assignment reloads the list, and the refresh
 * command and the first page load go through the same method.
 */
using Acr.UserDialogs;
using BralaNo.Domain.Models;
using BralaNo.Exceptions;
using BralaNo.Resources.Localization;
using BralaNo.Services.Abstract;
using BralaNo.UI.Pages;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Device = BralaNo.Domain.Models.Device;

namespace BralaNo.UI.ViewModels
{
    public class DevicesViewModel : MyViewModel
    {
        #region Services

        private readonly INavigator2 _navigator;
        private readonly IUserDialogs _dialogs;
        private readonly IDorraViaService _api;

        #endregion

        #region ctor

        public DevicesViewModel(INavigator2 navigator, IUserDialogs dialogs, IDorraViaService api)
        {
            _navigator = navigator;
            _dialogs = dialogs;
            _api = api;
        }

        #endregion

        #region Properties

        private ObservableCollection<DeviceFace> _devices;
        public ObservableCollection<DeviceFace> Devices
        {
            get => _devices;
            set => SetProperty(ref _devices, value);
        }


        /// <summary>
        /// Acts as a tap handler for the list. The getter always returns null and the setter raises
        /// a change, so a bound selection reads back as empty and the same row can be tapped again.
        /// A non-null row opens its device's detail page.
        /// </summary>
        public DeviceFace Device
        {
            get => null;
            set
            {
                OnPropertyChanged(nameof(Device));
                if (value is null) return;

                _navigator.PushAsync<DeviceInfoPage, DeviceInfoViewModel>(Navigation, value.Device);
            }
        }

        /// <summary>
        /// Client list from the last load. It stays null until LoadDevicesAsync has run, so
        /// AssignDeviceCommand depends on a prior load.
        /// </summary>
        private List<Patient> _patients;

        private bool _isRefreshing;
        public bool IsRefreshing
        {
            get => _isRefreshing;
            set => SetProperty(ref _isRefreshing, value);
        }

        #endregion

        #region Commands
        
        /// <summary>
        /// Expects a DeviceFace as the command parameter and builds one action-sheet option per
        /// loaded patient. Choosing one assigns the device, identified by model and serial number,
        /// to that patient's id and then reloads the list.
        /// </summary>
        public ICommand AssignDeviceCommand => new Command(a =>
        {
            var device = ((DeviceFace) a).Device;
            
            var options = new List<ActionSheetOption>();
            foreach (var patient in _patients)
            {
                options.Add(new ActionSheetOption(patient.ShortName, async () =>
                {
                    try
                    {
                        var result = await _api.AssignDeviceToClientAsync(device.Model, device.SerialNumber, patient.Id);
                        _dialogs.Toast(result.Message);
                        await LoadDevicesAsync();
                    }
                    catch (Exception e)
                    {
                        await ExceptionsHandler.ShowToastWithExceptionAsync(e, _dialogs);
                    }
                }));
            }
            
            _dialogs.ActionSheet(new ActionSheetConfig
            {
                Options = options,
                Cancel = new ActionSheetOption(AppStrings.Cancel)
            });


        });
        
        public ICommand RefreshCommand => new Command(async a => await LoadDevicesAsync());

        #endregion


        #region Methods

        public override async Task OnLoadAsync()
        {
            await LoadDevicesAsync();
        }

        /// <summary>
        /// Fetches devices and then clients, one after the other, so a failure in either skips the
        /// update and leaves the previous Devices collection in place.
        /// </summary>
        private async Task LoadDevicesAsync()
        {
            try
            {
                var devices = await _api.GetDevicesAsync();
                _patients = await _api.GetClientsAsync();

                var deviceList = new List<DeviceFace>();
                foreach (var device in devices)
                {
                    // A device whose ClientId matches no client gets a null patient and shows as
                    // unassigned; for example, ClientId 7 with no patient of id 7.
                    var patient = _patients.FirstOrDefault(a => a.Id == device.ClientId);
                    deviceList.Add(new DeviceFace(device, patient));
                }

                Devices = new ObservableCollection<DeviceFace>(deviceList);

            }
            catch (Exception e)
            {
                await ExceptionsHandler.ShowToastWithExceptionAsync(e, _dialogs);
            }

            // Reached after success and after a handled failure, so the pull-to-refresh indicator
            // stops in both cases.
            IsRefreshing = false;
        }
        
        #endregion

        
    }

    public class DeviceFace
    {
        public DeviceFace(Device device, Patient patient)
        {
            Device = device;

            // Without a patient, IsContainPatient stays false and PatientName stays null.
            if (patient is not null)
            {
                IsContainPatient = true;
                PatientName = patient.ShortName;
            }
        }
        
        public Device Device { get; }
        public int Model => Device.Model;
        public int SerialNumber => Device.SerialNumber;
        public bool IsContainPatient { get; }
        public string PatientName { get; }
    }
}

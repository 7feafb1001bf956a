/*
 * Turns a device into an ordered list of localized label and value rows for display. Model and
 * serial number pass through string interpolation, which yields an empty string for null. The text
 * fields fall back to an empty string when null.
 */
using System.Collections.Generic;
using BralaNo.Domain.Models;
using BralaNo.Resources.Localization;

namespace BralaNo.UI.ViewModels
{
    public class DeviceInfoViewModel : MyViewModel
    {
        public DeviceInfoViewModel(Device device)
        {
            Infos = new List<DeviceInfoFace>()
            {
                new DeviceInfoFace(AppStrings.Model, $"{device.Model}"),
                new DeviceInfoFace(AppStrings.SerialNumber, $"{device.SerialNumber}"),
                new DeviceInfoFace(AppStrings.State, device.DeviceStateName ?? ""),
                new DeviceInfoFace(AppStrings.Comment, device.DeviceComment ?? ""),
                new DeviceInfoFace(AppStrings.Clinic, device.HospitalName ?? ""),
                new DeviceInfoFace(AppStrings.DoctorComment, device.DoctorComment ?? "")
            };
        }

        public List<DeviceInfoFace> Infos { get; }
    }
}

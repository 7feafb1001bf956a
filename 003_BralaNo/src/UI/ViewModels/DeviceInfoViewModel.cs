using System.Collections.Generic;
using BralaNo.Domain.Models;
using BralaNo.Resources.Localization;

namespace BralaNo.UI.ViewModels
{
    public class DeviceInfoViewModel : MyViewModel
    {
        public DeviceInfoViewModel(Device device)
        {
            var d = device;

            // Null text fields become empty strings so every row still has a value; Model and
            // SerialNumber are interpolated, which turns null into an empty string as well.
            Infos = new List<DeviceInfoFace>()
            {
                new DeviceInfoFace(AppStrings.Model, $"{d.Model}"),
                new DeviceInfoFace(AppStrings.SerialNumber, $"{d.SerialNumber}"),
                new DeviceInfoFace(AppStrings.State, d.DeviceStateName ?? ""),
                new DeviceInfoFace(AppStrings.Comment, d.DeviceComment ?? ""),
                new DeviceInfoFace(AppStrings.Clinic, d.HospitalName ?? ""),
                new DeviceInfoFace(AppStrings.DoctorComment, d.DoctorComment ?? "")
            };
        }

        /// <summary>
        /// The row order here is the order shown on screen.
        /// </summary>
        public List<DeviceInfoFace> Infos { get; }
    }
}

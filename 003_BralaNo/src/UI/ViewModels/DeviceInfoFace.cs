namespace BralaNo.UI.ViewModels
{
    /// <summary>
    /// One row of the device info list: a caption and its value.
    /// </summary>
    public class DeviceInfoFace
    {
        public DeviceInfoFace(string key, string value)
        {
            Key = key;
            Value = value;
        }

        public string Key { get; }
        public string Value { get; }
    }
}

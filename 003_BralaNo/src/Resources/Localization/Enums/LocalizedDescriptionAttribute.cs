/*
 * A DescriptionAttribute whose text is read from resources each time Description is requested, so
 * enum labels shown through EnumToStringConverter follow the resource lookup.
 */
using System;
using System.ComponentModel;
using System.Resources;
using System.Text;

namespace BralaNo.Resources.Localization.Enums
{
    public class LocalizedDescriptionAttribute : DescriptionAttribute
    {

        private readonly ResourceManager _resourceManager;
        private readonly string _resourceKey;

        public LocalizedDescriptionAttribute(string resourceKey, Type resourceType)
        {
            _resourceManager = new ResourceManager(resourceType);
            _resourceKey = resourceKey;
        }

        public override string Description
        {
            get
            {
                // A missing or blank entry yields the key in double brackets, for example "Status"
                // gives "[[Status]]".
                string displayName = _resourceManager.GetString(_resourceKey);
                if (string.IsNullOrWhiteSpace(displayName))
                    return "[[" + _resourceKey + "]]";
                return displayName;
            }
        }
    }
}

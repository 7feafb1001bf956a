/*
 * Chooses the view for each entry of a mixed list by the entry's runtime type. The ResearchItem,
 * MessageDoctorItem, MessagePatientItem and PressureItem classes nested in
 * PatientResearchesViewModel each map to one DataTemplate, built once in the constructor and
 * shared by all matching items.
 */
using System;
using Xamarin.Forms;

using BralaNo.UI.Cells.Examinations;
using BralaNo.UI.ViewModels;


namespace BralaNo.UI.TemplateSelectors
{
    public class ResearchesTemplateSelector : DataTemplateSelector
    {
        readonly DataTemplate _researchTemplate;
        readonly DataTemplate _messageDoctorTemplate;
        readonly DataTemplate _messagePatientTemplate;
        readonly DataTemplate _pressureTemplate;

        public ResearchesTemplateSelector()
        {
            _researchTemplate = new DataTemplate(typeof(ResearchView));
            _messageDoctorTemplate = new DataTemplate(typeof(MessageDoctorView));
            _messagePatientTemplate = new DataTemplate(typeof(MessagePatientView));
            _pressureTemplate = new DataTemplate(typeof(PressureView));
        }


        /// <summary>
        /// The checks run in order and the first match wins, so if one item class ever derives from
        /// another, the more specific class must be tested first.
        /// </summary>
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item is PatientResearchesViewModel.ResearchItem)
                return _researchTemplate;
            else if (item is PatientResearchesViewModel.MessageDoctorItem)
                return _messageDoctorTemplate;
            else if (item is PatientResearchesViewModel.MessagePatientItem)
                return _messagePatientTemplate;
            else if (item is PatientResearchesViewModel.PressureItem)
                return _pressureTemplate;

            // Unmatched items, null included, throw ArgumentException instead of falling back to a
            // default template.
            throw new ArgumentException($"No find template for item {item}");
        }
    }
}

/*
 * Chooses a cell view for each item of a table by the item's runtime type. HeaderRowItem,
 * Header5RowItem, Count1RowItem and Count5RowItem each map to one fixed DataTemplate, built once
 * in the constructor.
 */
using System;
using Xamarin.Forms;

using BralaNo.UI.Cells.ResearchIndexes;
using BralaNo.UI.ViewModels;


namespace BralaNo.UI.TemplateSelectors
{
    
    public class IndexesTableTemplateSelector : DataTemplateSelector
    {
        readonly DataTemplate _headerTemplate;
        readonly DataTemplate _header5Template;
        readonly DataTemplate _row1Template;
        readonly DataTemplate _row5Template;

        /// <summary>
        /// Each template is created once per selector, so every item of the same type reuses the
        /// same DataTemplate instance.
        /// </summary>
        public IndexesTableTemplateSelector()
        {
            _headerTemplate = new DataTemplate(typeof(HeaderView));
            _header5Template = new DataTemplate(typeof(Header5View));
            _row1Template = new DataTemplate(typeof(Row1View));
            _row5Template = new DataTemplate(typeof(Row5View));
        }


        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item is HeaderRowItem)
                return _headerTemplate;
            else if (item is Header5RowItem)
                return _header5Template;
            else if (item is Count1RowItem)
                return _row1Template;
            else if (item is Count5RowItem)
                return _row5Template;

            // Any other type, and null (which fails every `is` check), ends here, so each new row
            // type needs its own branch above.
            throw new ArgumentException($"No find template for item {item}");
        }
    }
}

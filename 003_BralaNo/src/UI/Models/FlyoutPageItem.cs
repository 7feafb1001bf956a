/*
 * Holds one flyout menu entry: its title, icon and tap action.
 */
using System;

namespace BralaNo.UI.Models
{
    public class FlyoutPageItem
    {
        public string Title { get; set; }
        public string IconSource { get; set; }
        public Action Action { get; set; }
    }
}

/*
 * Four named colors, ordered by default from Green as 0 to Red as 3.
 */
namespace BralaNo.UI.Controls
{
    public enum ValueType
    {
        Green,
        Yellow,
        Pink,
        Red
    }
}

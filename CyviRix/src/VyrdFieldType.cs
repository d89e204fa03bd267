/*
 * Five kinds of form field, valued 0 to 4 in declaration order.
 */
namespace CyviRix
{
    public enum VyrdFieldType
    {
        Textbox,
        SelectList,
        Checkbox,
        RadioButton,
        Button
    }
}

/*
 * Nine ACORD form identifiers, valued 0 to 8 in declaration order.
 */
namespace PrinoNo.ACORD
{
    public enum AcordFormId
    {
        Form_80,
        Form_81,
        Form_84,
        Form_90FL,
        Form_91,
        Form_99,
        Form_301,
        Form_302,
        Form_303
    }
}

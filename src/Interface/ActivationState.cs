/*
 * On/off state; Mixed = 10 sits apart from the other values 0–2.
 */
namespace pelvavio.Interface
{
    public enum ActivationState
    {
        UserOff = 0,
        AutoOff = 2,
        On = 1,
        Mixed = 10
    }
}

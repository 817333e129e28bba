/*
 * Names each kind of control as a consecutive value, starting at BASECONTROL = 0 and ending at
 * TONECURVE = 22; the list is mostly but not fully alphabetical.
 */
namespace pelvavio.Base
{
    public enum ControlTypes
    {
        BASECONTROL,
        BUTTON,
        CHECKBOX,
        COLORPICKER,
        COMBOBOX,
        DUSTOFF,
        EYEDROPPER,
        HISTOGRAM,
        LABEL,
        LCH,
        LEVELSANDCURVES,
        LISTBOX,
        SLIDER,
        SPLITLINE,
        RADIOBUTTON,
        TAB,
        TABPAGE,
        TEXTBOX,
        TWINSLOPE,
        TWIRLER,
        IMAGELABEL,
        POPUPBUTTON,
        TONECURVE
    }
}

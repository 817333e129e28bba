/*
 * Undoable action kinds, with paired begin and end markers for grouping.
 */
namespace pelvavio.Interface
{
    public enum Undo_Description
    {
        /// <summary>
        /// None = -1 keeps zero free for ReplaceFilter.
        /// </summary>
        None = -1,
        FilterStepParameter = 1,
        InsertFilter = 2,
        RemoveFilter = 3,
        AppendSelection = 4,
        AppendTool = 5,
        ClearLastSelection = 6,
        ClearLastTool = 7,
        ClearAllSelections = 8,
        AssignSelections = 9,
        ClearAllTools = 10,
        AssignTools = 11,
        MoveLastSelection = 12,
        MoveAllSelections = 13,
        UnmoveLastSelection = 14,
        UnmoveAllSelections = 15,
        FilterParameter = 0x10,
        CopyAlphaMixer = 0x11,
        EraseAlphaMixer = 0x12,
        /// <summary>
        /// 0x15 for insert and the decimal 20 (0x14) for remove, so the remove value is the lower
        /// one.
        /// </summary>
        InsertFilterStepWithoutFilters = 0x15,
        RemoveFilterStepWithoutFilters = 20,
        /// <summary>
        /// Insert is 0x17 and remove is 0x16, so this pair is also numbered with remove first.
        /// </summary>
        InsertFilterStepWithFilters = 0x17,
        RemoveFilterStepWithFilters = 0x16,
        ClearAllPaintTools = 0x18,
        AssignPaintTools = 0x19,
        ReplaceFilter = 0,
        RenameMarker = 0x21,
        ActivateMarker = 0x20,
        EraseMarker = 0x1f,
        /// <summary>
        /// The decimal 30 is 0x1e; the marker values rise from here to 0x21 in the reverse of their
        /// declaration order.
        /// </summary>
        CreateMarker = 30,
        Revert = 0x22,
        FilterOn = 0x23,
        FilterOff = 0x24,
        StepOn = 0x25,
        StepOff = 0x26,
        AddControlPoint = 0x27,
        DeleteControlPoint = 40,
        ChangeToolsAndSelections = 0x29,
        ReplaceStep = 0x2a,
        /// <summary>
        /// The decimal 50 is 0x32, just below CancelMarker.
        /// </summary>
        UserUndo = 50,
        CancelMarker = 0x33,
        /// <summary>
        /// The decimal 100 is 0x64; it pairs with UndoSectionEnd = 0x65 to bracket a group of
        /// entries.
        /// </summary>
        UndoSectionBegin = 100,
        UndoSectionEnd = 0x65
    }
}

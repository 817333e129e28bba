/*
 * A plain value that describes one screen component's layout: its frame rectangle and whether it
 * sits on the primary screen, is docked, is expanded and is vertical.
 */
using System.Runtime.InteropServices;

namespace pelvavio.Base.Workspaces
{
    public struct Component
    {
        public System.Drawing.Rectangle frame;
        public bool onPrimary;
        public bool isDocked;
        public bool isExpanded;
        public bool isVertical;

        /// <summary>
        /// Copies each argument into its field without checks.
        /// </summary>
        public Component(System.Drawing.Rectangle inFrame,
            [MarshalAs(UnmanagedType.U1)] bool inPrimary,
            [MarshalAs(UnmanagedType.U1)] bool inDocked,
            [MarshalAs(UnmanagedType.U1)] bool inExpanded,
            [MarshalAs(UnmanagedType.U1)] bool inVertical)
        {
            frame = inFrame;
            onPrimary = inPrimary;
            isDocked = inDocked;
            isExpanded = inExpanded;
            isVertical = inVertical;
        }
    }
}

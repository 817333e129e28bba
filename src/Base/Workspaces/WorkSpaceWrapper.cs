/*
 * Owns a native workspace and exposes, for each screen component, whether it is on the primary
 * screen, docked, expanded, visible or has its extra value set. It also exposes the primary and
 * secondary workspace types and some layout flags. Each getter and setter forwards the _instance
 * pointer and the component, cast to the GUI_Common enum by numeric value, to one native function
 * with no null check. IsValidCombination is static and needs no instance. Dispose shuts the native
 * workspace down, deletes it and nulls the pointer, while Dispose(false) frees nothing.
 */
using System;
using System.Runtime.InteropServices;

namespace pelvavio.Base.Workspaces
{
    public partial class WorkSpaceWrapper : IDisposable
    {
        private unsafe GUI_Common.Workspace* _instance;

        /// <summary>
        /// Private, so instances are made only inside the class. The wrapper takes ownership of the
        /// pointer, which Dispose later deletes.
        /// </summary>
        private unsafe WorkSpaceWrapper(GUI_Common.Workspace* workspace)
        {
            _instance = workspace;
        }

        private unsafe void FinalizeManagedPart()
        {
            GUI_Common.Workspace* _local = _instance;
            if (_local != null)
            {
                GUI_Common.Workspace* _native = _local;
                Workspace_Dispose(_native);
                delete_Workspace(_native);
                _instance = null;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool OnPrimary(ScreenComponent sc)
        {
            return Workspace_onPrimary(_instance, (GUI_Common.ScreenComponent) sc);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsDocked(ScreenComponent sc)
        {
            return Workspace_isDocked(_instance, (GUI_Common.ScreenComponent) sc);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsExpanded(ScreenComponent sc)
        {
            return Workspace_isExpanded(_instance, (GUI_Common.ScreenComponent) sc);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsExtraValue(ScreenComponent sc)
        {
            return Workspace_isExtraValue(_instance, (GUI_Common.ScreenComponent) sc);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsVisible(ScreenComponent sc)
        {
            return Workspace_isVisible(_instance, (GUI_Common.ScreenComponent) sc);
        }

        public unsafe WorkspaceType PrimaryWorkspace
        {
            // The native workspace type is cast back to the managed WorkspaceType by numeric
            // value.
            get { return (WorkspaceType) Workspace_getPrimaryWorkspace(_instance); }
        }

        public unsafe WorkspaceType SecondaryWorkspace
        {
            get { return (WorkspaceType) Workspace_getSecondaryWorkspace(_instance); }
        }

        public unsafe bool IsDual
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return Workspace_isDual(_instance); }
        }

        /// <summary>
        /// These layout hints are read from the native workspace on each access, and no value is
        /// cached.
        /// </summary>
        public unsafe bool HasToCollapseBrowser
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return Workspace_hasToCollapseBrowser(_instance); }
        }

        public unsafe bool HasToCollapseDirectoryMetadata
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return Workspace_hasToCollapseDirectoryMetadata(_instance); }
        }

        /// <summary>
        /// Checks a pair of workspace types without any workspace object, so it can run before a
        /// wrapper exists.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IsValidCombination(WorkspaceType wsp1, WorkspaceType wsp2)
        {
            return Workspace_isValidCombination((GUI_Common.WorkspaceType) wsp1,
                (GUI_Common.WorkspaceType) wsp2);
        }

        /// <summary>
        /// Setters change the native workspace in place and keep no managed copy, so the getters
        /// read the native state.
        /// </summary>
        public unsafe void SetOnPrimary(ScreenComponent sc, [MarshalAs(UnmanagedType.U1)] bool onPrimary)
        {
            Workspace_setOnPrimary(_instance, (GUI_Common.ScreenComponent) sc, onPrimary);
        }

        public unsafe void SetIsDocked(ScreenComponent sc, [MarshalAs(UnmanagedType.U1)] bool isDocked)
        {
            Workspace_setIsDocked(_instance, (GUI_Common.ScreenComponent) sc, isDocked);
        }

        public unsafe void SetIsExpanded(ScreenComponent sc, [MarshalAs(UnmanagedType.U1)] bool isExpanded)
        {
            Workspace_setIsExpanded(_instance, (GUI_Common.ScreenComponent) sc, isExpanded);
        }

        public unsafe void SetIsExtraValue(ScreenComponent sc, [MarshalAs(UnmanagedType.U1)] bool isVertical)
        {
            Workspace_setIsExtraValue(_instance, (GUI_Common.ScreenComponent) sc, isVertical);
        }

        public unsafe void SetIsVisible(ScreenComponent sc, [MarshalAs(UnmanagedType.U1)] bool visible)
        {
            Workspace_setIsVisible(_instance, (GUI_Common.ScreenComponent) sc, visible);
        }

        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                GUI_Common.Workspace* _local = _instance;

                if (_local != null)
                {
                    GUI_Common.Workspace* _native = _local;
                    // Order matters: the native Dispose runs on the object before delete_Workspace
                    // frees its memory. Nulling _instance afterwards makes a second Dispose skip
                    // both calls.
                    Workspace_Dispose(_native);
                    delete_Workspace(_native);
                    _instance = null;
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}

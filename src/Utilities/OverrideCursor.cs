/*
 * Sets the WPF mouse override cursor for an instance's lifetime, so nested using blocks stack
 * cursors. A static stack shared by all instances, guarded by a lock, records requested cursors;
 * the constructor pushes and applies its cursor, Dispose pops and applies whatever remains, or
 * null, clearing the override. Without a current Application only the stack changes.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;

namespace ThermoFisher.Xcalibur.Framework.UI.Utilities
{
    public class OverrideCursor : IDisposable
    {
        private static readonly Stack<Cursor> Stack = new Stack<Cursor>();

        private static readonly object Lock = new object();

        /// <summary>
        /// Exposed the internal cursor stack for purposes of unit testing only
        /// </summary>
        internal static Stack<Cursor> CursorStack => Stack;

        public OverrideCursor(Cursor changeToCursor)
        {
            lock (Lock)
            {
                Stack.Push(changeToCursor);
            }

            if (Application.Current != null)
            {
                if (Application.Current.Dispatcher.CheckAccess() == true)
                {
                    if (Mouse.OverrideCursor != changeToCursor)
                    {
                        Mouse.OverrideCursor = changeToCursor;
                    }
                }
                else
                {
                    // Off the UI thread the change is queued with BeginInvoke, so it may happen
                    // after the constructor returns; the check runs again on the UI thread.
                    Application.Current.Dispatcher.BeginInvoke(
                        new Action(() =>
                        {
                            if (Mouse.OverrideCursor != changeToCursor)
                            {
                                Mouse.OverrideCursor = changeToCursor;
                            }
                        }));
                }
            }
        }

        public void Dispose()
        {
            // The target cursor is read under the lock and applied outside it, so the dispatcher
            // call never runs while the lock is held.
            Cursor cursor;
            lock (Lock)
            {
                // Pops the top entry, not necessarily this instance's cursor, so instances must be
                // disposed in reverse order of creation; a second Dispose pops again.
                if (Stack.Count > 0)
                {
                    Stack.Pop();
                }

                // Example: after pushing Wait then Hand, one Dispose leaves Wait on top and
                // applies it; another empties the stack and null clears the override.
                cursor = Stack.Count > 0 ? Stack.Peek() : null;
            }

            if (Application.Current != null)
            {
                if (Application.Current.Dispatcher.CheckAccess() == true)
                {
                    if (cursor != Mouse.OverrideCursor)
                    {
                        Mouse.OverrideCursor = cursor;
                    }
                }
                else
                {
                    Application.Current.Dispatcher.BeginInvoke(
                        new Action(() =>
                        {
                            if (cursor != Mouse.OverrideCursor)
                            {
                                Mouse.OverrideCursor = cursor;
                            }
                        }));
                }
            }
        }
    }
}

/*
 * Makes a child form snap to an owner form and then travel with it. The child's WndProc passes in
 * WM_WINDOWPOSCHANGING, where a proposed position within Gap of an owner edge is rewritten to
 * touch that edge. It also passes WM_WINDOWPOSCHANGED, where the same edge tests decide whether
 * the child counts as docked. While docked, each child move records its offset from the owner, and
 * each owner move places the child at that offset, so the pair moves together.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Teldalia.Common;

namespace Teldalia.Client.Shared.Controls.Maps.Common
    {
    class Snap
        {
        /// <summary>
        /// Mirrors the Win32 WINDOWPOS layout field for field; the order and types must stay as
        /// they are for the marshalling to read the message data correctly.
        /// </summary>
        private struct WINDOWPOS
            {
            public IntPtr hwnd;
            public IntPtr hwndInsertAfter;
            public Int32 x;
            public Int32 y;
            public Int32 cx;
            public Int32 cy;
            public UInt32 flags;
            }

        #region variables

        private const int WM_WINDOWPOSCHANGING = 0x0046;
        private const int WM_WINDOWPOSCHANGED = 0x0047;

        /// <summary>
        /// Set only by OnWindowPosChanged; both Move handlers do nothing while it is false.
        /// </summary>
        private bool bDock = false;
        public Form Owner;
        public Form Child;
        /// <summary>
        /// Child position relative to the owner; it stays at (0,0) until the child moves while
        /// docked.
        /// </summary>
        private Point ChildPos;

        #endregion

        public Snap(Form Owner, Form thisForm)
            {
            this.Owner = Owner;
            this.Child = thisForm;
            this.Owner.Move += new EventHandler(Owner_Move);
            this.Child.Move += new EventHandler(Child_Move);
            }

        public void OwnerChange(Form Owner, Form thisForm)
            {
            // Removing with a new delegate works because delegates over the same method and target
            // compare equal; without this the old owner would keep moving the child.
            this.Owner.Move -= new EventHandler(Owner_Move);
            this.Child.Move -= new EventHandler(Child_Move);

            Owner.Move += new EventHandler(Owner_Move);
            thisForm.Move += new EventHandler(Child_Move);
            this.Owner = Owner;
            this.Child = thisForm;

            // Places the child flush against the new owner's right edge with the tops aligned; the
            // docked state stays unchanged until the next position messages.
            Child.Left = this.Owner.Left + this.Owner.Width;
            Child.Top = this.Owner.Top;
            }

        #region event handlers

        private void Owner_Move(object sender, EventArgs e)
            {
            if (Child != null)
                {
                if (bDock)
                    {
                    // For example, an owner moved to (300,200) with ChildPos (500,0) puts the
                    // child at (800,200).
                    Child.Location = new Point(
                              Owner.Location.X + ChildPos.X,
                              Owner.Location.Y + ChildPos.Y);
                    }
                }
            }

        private void Child_Move(object sender, EventArgs e)
            {
            if (bDock)
                {
                // This also runs when Owner_Move moves the child, and then it recomputes the same
                // offset.
                ChildPos = new Point(
                   Child.Location.X - Owner.Location.X,
                   Child.Location.Y - Owner.Location.Y);

                }
            }

        /// <summary>
        /// Each side test needs the facing child edge within Gap of the owner edge and an overlap
        /// on the other axis. Example: with the owner at X=100, width 400 and Gap 30, a proposed x
        /// of 520 lies within 470..530, so x becomes 500 and the child's left edge meets the
        /// owner's right edge.
        /// </summary>
        public void OnWindowPosChanging(IntPtr lParam, Int32 Gap)
            {
            WINDOWPOS windowPos = (WINDOWPOS)Marshal.PtrToStructure(lParam, typeof(WINDOWPOS));
            bool snappedHorizontal = false;
            bool snappedVertical = false;

            // Snap to left side of Owner
            if (windowPos.x + windowPos.cx <= Owner.Location.X + Gap)
                {
                if (windowPos.x + windowPos.cx >= Owner.Location.X - Gap)
                    {
                    if (windowPos.y + windowPos.cy >= Owner.Location.Y)
                        {
                        if (windowPos.y <= Owner.Location.Y + Owner.Size.Height)
                            {
                            // Puts the child's right edge exactly on the owner's left edge; the
                            // width cx is kept.
                            windowPos.x = Owner.Location.X - windowPos.cx;
                            snappedHorizontal = true;
                            }
                        }
                    }
                }

            // Snap to right side of Owner
            if (!snappedHorizontal && windowPos.x <= Owner.Location.X + Owner.Size.Width + Gap)
                {
                // Reached only when the left snap did not fire, so only one horizontal snap
                // applies when both edges are in range.
                if (windowPos.x >= Owner.Location.X + Owner.Size.Width - Gap)
                    {
                    if (windowPos.y + windowPos.cy >= Owner.Location.Y)
                        {
                        if (windowPos.y <= Owner.Location.Y + Owner.Size.Height)
                            {
                            windowPos.x = Owner.Location.X + Owner.Size.Width;
                            }
                        }
                    }
                }

            // Snap to top of Owner
            if (windowPos.y + windowPos.cy <= Owner.Location.Y + Gap)
                {
                if (windowPos.y + windowPos.cy >= Owner.Location.Y - Gap)
                    {
                    if (windowPos.x + windowPos.cx >= Owner.Location.X)
                        {
                        if (windowPos.x <= Owner.Location.X + Owner.Size.Width)
                            {
                            windowPos.y = Owner.Location.Y - windowPos.cy;
                            snappedVertical = true;
                            }
                        }
                    }
                }

            // Snap to bottom of Owner
            if (!snappedVertical && windowPos.y <= Owner.Location.Y + Owner.Size.Height + Gap)
                {
                if (windowPos.y >= Owner.Location.Y + Owner.Size.Height - Gap)
                    {
                    if (windowPos.x + windowPos.cx >= Owner.Location.X)
                        {
                        if (windowPos.x <= Owner.Location.X + Owner.Size.Width)
                            {
                            windowPos.y = Owner.Location.Y + Owner.Size.Height;
                            }
                        }
                    }
                }
            // Writing the altered structure back into lParam is what makes Windows use the snapped
            // position; without this the edits are lost.
            Marshal.StructureToPtr(windowPos, lParam, true);
            }

        /// <summary>
        /// Applies the same four edge tests to the final position but only records whether any of
        /// them holds. Every test runs here, since any single match means docked.
        /// </summary>
        public void OnWindowPosChanged(IntPtr lParam, Int32 Gap)
            {
            WINDOWPOS windowPos = (WINDOWPOS)Marshal.PtrToStructure(lParam, typeof(WINDOWPOS));
            // Reset first, so a window dragged away from every edge stops following the owner.
            bDock = false;

            if (windowPos.x + windowPos.cx <= Owner.Location.X + Gap)
                {
                if (windowPos.x + windowPos.cx >= Owner.Location.X - Gap)
                    {
                    if (windowPos.y + windowPos.cy >= Owner.Location.Y)
                        {
                        if (windowPos.y <= Owner.Location.Y + Owner.Size.Height)
                            {
                            bDock = true;
                            }
                        }
                    }
                }

            // Snap to right side of Owner
            if (windowPos.x <= Owner.Location.X + Owner.Size.Width + Gap)
                {
                if (windowPos.x >= Owner.Location.X + Owner.Size.Width - Gap)
                    {
                    if (windowPos.y + windowPos.cy >= Owner.Location.Y)
                        {
                        if (windowPos.y <= Owner.Location.Y + Owner.Size.Height)
                            {
                            bDock = true;
                            }
                        }
                    }
                }

            // Snap to top of Owner
            if (windowPos.y + windowPos.cy <= Owner.Location.Y + Gap)
                {
                if (windowPos.y + windowPos.cy >= Owner.Location.Y - Gap)
                    {
                    if (windowPos.x + windowPos.cx >= Owner.Location.X)
                        {
                        if (windowPos.x <= Owner.Location.X + Owner.Size.Width)
                            {
                            bDock = true;
                            }
                        }
                    }
                }

            // Snap to bottom of Owner
            if (windowPos.y <= Owner.Location.Y + Owner.Size.Height + Gap)
                {
                if (windowPos.y >= Owner.Location.Y + Owner.Size.Height - Gap)
                    {
                    if (windowPos.x + windowPos.cx >= Owner.Location.X)
                        {
                        if (windowPos.x <= Owner.Location.X + Owner.Size.Width)
                            {
                            bDock = true;
                            }
                        }
                    }
                }
            Marshal.StructureToPtr(windowPos, lParam, true);
            }
        #endregion

        #region accessors

        /// <summary>
        /// Exposes the message ids so the form's WndProc can compare m.Msg against them.
        /// </summary>
        public int Get_WM_WINDOWPOSCHANGING
            {
            get { return WM_WINDOWPOSCHANGING; }
            }

        public int Get_WM_WINDOWPOSCHANGED 
            {
            get { return WM_WINDOWPOSCHANGED; }
            }
        #endregion
        }
    }

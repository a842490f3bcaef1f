/*
 * Event data carrying a normal and a selected cell appearance for a schedule view, each held as a
 * clone of the object passed in and exposed read-only.
 */
using Teldalia.Client.Shared.Controls.HorzBarControl.Cells;
using System;

namespace Teldalia.Client.Shared.Controls.ScheduleViewControl
{
    public class BeforeDrawViewEventArgs : EventArgs
    {
        private CellAppearance _NormalAppearance;
        private CellAppearance _SelectedAppearance;

        public BeforeDrawViewEventArgs(CellAppearance normal, CellAppearance select)
        {
            // Stores a clone rather than the caller's instance; a null argument makes the Clone
            // call throw, and a clone that is not a CellAppearance leaves the field null.
            _NormalAppearance = normal.Clone() as CellAppearance;
            _SelectedAppearance = select.Clone() as CellAppearance;
        }

        public CellAppearance NormalAppearance
        {
            get { return _NormalAppearance; }
        }

        public CellAppearance SelectedAppearance
        {
            get { return _SelectedAppearance; }
        }
    }
}

/*
 * Exposes a stigmator as a pair of voltages taken from two named sub-items of one object. It
 * starts at (0, 0) with logical limits from (-1 µV, -1 µV) to (1 µV, 1 µV). Target, controllable
 * and limits events pass add and remove to the base events of the same name.
 */
using System;
using Rendario.Applications.SAL.Infrastructure;
using Rendario.Common.Quantities;

namespace Rendario.Applications.SAL.Beams
{

    internal class Stigmator : ObjectModelControlItemFloatPair<Voltage>, IStigmator
    {
        /// <summary>
        /// Both axes share one range, so a target of 1.5 µV on either axis lies outside the logical
        /// limits.
        /// </summary>
        public Stigmator(ISessionInformation sessionInfo, string objectName, string firstName, string secondName)
            : base(sessionInfo, objectName, new Point<Voltage>(new Voltage(0), new Voltage(0)),
            new Limits<Point<Voltage>>(new Point<Voltage>(new Voltage(-1, Common.Types.SIPrefix.micro), new Voltage(-1, Common.Types.SIPrefix.micro)),
                                                                              new Point<Voltage>(new Voltage(1, Common.Types.SIPrefix.micro), new Voltage(1, Common.Types.SIPrefix.micro))))
        {
        }

        event EventHandler<EventArgs<Point<Voltage>>> ITargetValue<Point<Voltage>>.TargetValueChanged
        {
            add { base.TargetValueChanged += value; }
            remove { base.TargetValueChanged -= value; }
        }

        event EventHandler<EventArgs<bool>> IControllable.ControllableChanged
        {
            add { base.ControllableChanged += value; }
            remove { base.ControllableChanged -= value; }

        }

        event EventHandler<EventArgs<Limits<Point<Voltage>>>> ILogicalLimits<Point<Voltage>>.LogicalLimitsChanged
        {
            add { base.LogicalLimitsChanged += value; }
            remove { base.LogicalLimitsChanged -= value; }
        }
    }
}

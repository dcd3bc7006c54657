/*
 * Exposes the electron-beam stigmator as a pair of voltages taken from two named sub-items of one
 * object, on a base that also keeps a memory table. Target, controllable and limits events pass
 * add and remove to the base events of the same name. The IMemoryTable members hand Clear and
 * Persistance straight to the base implementation.
 */
using System;
using Rendario.Applications.SAL.Infrastructure;
using Rendario.Common.Quantities;

namespace Rendario.Applications.SAL.Beams
{
    internal class ElectronBeamStigmator : ObjectModelControlItemFloatPairMemoryTable<Voltage>, IElectronBeamStigmator
    {
        public ElectronBeamStigmator(ISessionInformation sessionInfo, string objectName, string firstName, string secondName)
            : base(sessionInfo, objectName, firstName, secondName)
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

        #region IMemoryTable Members

        /// <summary>
        /// Passes IMemoryTable.Clear through to the base-class Clear with no extra work.
        /// </summary>
        void IMemoryTable.Clear()
        {
            base.Clear();
        }

        IMemoryTablePersistance IMemoryTable.Persistance
        {
            get { return base.Persistance; }
        }

        #endregion
    }
}

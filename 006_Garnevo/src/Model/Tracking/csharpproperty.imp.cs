/*
 * Base for a value that subclasses supply through GetRawValue and that announces changes as
 * property notifications. RefreshProperty compares a freshly read or cached value with the last
 * one it stored, then raises Value, IsUndefined and IsDefault together, followed by any extra
 * arguments. Child changes route into it with a reread. The two private handlers raise the same
 * three notifications directly and then call the virtual hooks. Every one of these paths stops
 * early while _ignoreChangeEvents is set, and disposal drops all ValueChanged subscribers before
 * the base cleanup.
 */
using System;
using System.ComponentModel;
using App.Expressions;
using ConfigModel;
using Domain.Events;
using Localization.Model;
using NodeEvents2;

namespace Model.Tracking
{
    internal class ObservableValue : LocalizableItem
    {
        /// <summary>
        /// Raised when the underlying value is changed.
        /// </summary>
        public event EventHandler<NodeChangedEventArgs> ValueChanged;

        // Pre-generate some PropertyChangedEventArgs
        public static readonly PropertyChangedEventArgs ValueArgs = NotifyPropertyBase.CreateChangedArgsFor<ObservableValue>(o => o.Value);
        public static readonly PropertyChangedEventArgs IsUndefinedArgs = NotifyPropertyBase.CreateChangedArgsFor<ObservableValue>(o => o.IsUndefined);
        public static readonly PropertyChangedEventArgs IsDefaultArgs = NotifyPropertyBase.CreateChangedArgsFor<ObservableValue>(o => o.IsDefault);

        private bool _ignoreChangeEvents;

        /// <summary>
        /// Last value seen by RefreshProperty; it starts null, so a first reread that also yields
        /// null reports no change unless ForceNotify is given.
        /// </summary>
        private object _lastValue;

        protected ObservableValue()
            : base(null)
        {
        }

        #region ObservableValue

        public virtual object Value
        {
            get => GetRawValue();
            // The setter discards the assigned value here, so Value follows GetRawValue unless a
            // subclass overrides it.
            set { }
        }

        protected virtual object GetRawValue() => null;

        public bool IsUndefined => Value == null;

        /// <summary>
        /// Matches IsUndefined in this class: only a null Value counts as default.
        /// </summary>
        public bool IsDefault
        {
            get
            {
                switch (Value)
                {
                    case null:
                        return true;

                    default:
                        return false;
                }
            }
        }

        protected override void onDispose(bool disposing)
        {
            ValueChanged = null;

            base.onDispose(disposing);
        }

        #endregion

        #region PropertyNotificationGroupRegistry

#pragma warning disable RCS1163 // Unused parameter.
        /// <summary>
        /// Ignores sender and arguments and rereads the value, raising notifications only when it
        /// differs from the cached one.
        /// </summary>
        protected override void HandleChildChanged(object sender, EventArgs e) => RefreshProperty(PropertyChangedEventArgsBag.EMPTY, RefreshMode.Reread);
#pragma warning restore RCS1163 // Unused parameter.

        protected virtual bool IsValidValue(object value) => true;

        protected virtual void OnValueChanged(ValueChangedEventArgs e)
        {
        }

        protected virtual void NotifyObserved(ConfigProperty property)
        {
        }

        /// <summary>
        /// Rereads and notifies even when the value is unchanged, with no extra properties.
        /// </summary>
        protected void ResetState3() => RefreshProperty(PropertyChangedEventArgsBag.EMPTY, RefreshMode.Reread | RefreshMode.ForceNotify);

        /// <summary>
        /// With Reread the value is read again and its properties are raised when it changed; with
        /// ForceNotify they are raised even when it did not. The bag's properties are raised with them.
        /// </summary>
        protected void RefreshProperty(PropertyChangedEventArgsBag extraArgs, RefreshMode mode)
        {
            object value = (mode & RefreshMode.Reread) != 0 ? GetRawValue() : _lastValue;
            // Equals handles nulls and boxed values: a cached 5 reread as 5 gives false, while
            // null to 5 gives true.
            bool changed = !Equals(value, _lastValue);
            // The cache is updated before the flag check, so a refresh suppressed by
            // _ignoreChangeEvents still moves the baseline.
            _lastValue = value;
            if (_ignoreChangeEvents || !(changed || (mode & RefreshMode.ForceNotify) != 0))
                return;

            RaisePropertyChanged(ValueArgs);
            RaisePropertyChanged(IsUndefinedArgs);
            RaisePropertyChanged(IsDefaultArgs);
            foreach (PropertyChangedEventArgs args in extraArgs)
                RaisePropertyChanged(args);
        }

        #endregion

        #region Event handlers

        private void HandlePropertyObserved(ConfigProperty property)
        {
            if (_ignoreChangeEvents)
                return;

            // Event triggerer
            NotifyObserved(property);
        }

        private void HandleValueChanged(object sender, ValueChangedEventArgs args)
        {
            if (_ignoreChangeEvents)
                return;

            // Event triggerer
            RaisePropertyChanged(ValueArgs);
            RaisePropertyChanged(IsUndefinedArgs);
            RaisePropertyChanged(IsDefaultArgs);

            OnValueChanged(args);
        }

        #endregion

        // Members the value evaluators use (ValueRanges.RangeBounds, VisibilityEvaluators.ListVisibilityEvaluator).

        /// <summary>
        /// The config property the value is read from.
        /// </summary>
        protected ConfigProperty Owner => GetSource();

        /// <summary>
        /// The value as text; null when there is no value.
        /// </summary>
        public string InnerText => Value?.ToString();
    }
}

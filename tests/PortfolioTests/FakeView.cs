namespace Portfolio.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;

    /// <summary>
    /// Widok testowy dowolnego presentera: pamięta właściwości i zdarzenia
    /// </summary>
    public class FakeView : DispatchProxy
    {
        readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        /// <summary>
        /// Tworzy widok z właściwościami obiektu values i jego presenter
        /// </summary>
        public static FakeView For<TPresenter>(object values = null)
        {
            // The presenter's first constructor's first parameter must be its view interface,
            // which the proxy then implements.
            FakeView _view = (FakeView)Create(typeof(TPresenter).GetConstructors()[0].GetParameters()[0].ParameterType, typeof(FakeView));
            foreach (PropertyInfo _property in values?.GetType().GetProperties() ?? new PropertyInfo[0])
            {
                _view[_property.Name] = _property.GetValue(values);
            }
            // The presenter instance is discarded; Raise can still reach it through the handlers
            // it added in its constructor.
            Activator.CreateInstance(typeof(TPresenter), _view);
            return _view;
        }

        public object this[string name]
        {
            get { return _values.GetValueOrDefault(name); }
            set { _values[name] = value; }
        }

        /// <summary>
        /// Wywołuje zdarzenie widoku o podanej nazwie
        /// </summary>
        public FakeView Raise(string eventName)
        {
            ((EventHandler<EventArgs>)this[eventName])(this, EventArgs.Empty);
            return this;
        }

        /// <summary>
        /// get_X zwraca X, set_X i add_X je zapisują
        /// </summary>
        protected override object Invoke(MethodInfo targetMethod, object[] args)
        {
            // The text after the first underscore is the key, so "get_Title" and "add_Click" map
            // to "Title" and "Click". A property and an event with the same name would share one
            // slot.
            string _name = targetMethod.Name.Substring(targetMethod.Name.IndexOf('_') + 1);
            if (targetMethod.Name.StartsWith("get_"))
            {
                // An unset value-type property returns its default (0, false), because unboxing
                // null would throw.
                return this[_name] ?? (targetMethod.ReturnType.IsValueType ? Activator.CreateInstance(targetMethod.ReturnType) : null);
            }
            this[_name] = targetMethod.Name.StartsWith("add_") ? Delegate.Combine((Delegate)this[_name], (Delegate)args[0]) : args[0];
            return null;
        }
    }
}

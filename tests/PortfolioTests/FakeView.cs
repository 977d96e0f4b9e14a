namespace Portfolio.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;

    /// <summary>
    /// Widok testowy dla interfejsu widoku dowolnego presentera: pamięta ustawione właściwości i podpięte zdarzenia
    /// </summary>
    public class FakeView : DispatchProxy
    {
        readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        /// <summary>
        /// Tworzy widok presentera z wartościami właściwości obiektu values, potem sam presenter
        /// </summary>
        public static FakeView For<TPresenter>(object values = null)
        {
            FakeView _view = (FakeView)Create(typeof(TPresenter).GetConstructors()[0].GetParameters()[0].ParameterType, typeof(FakeView));
            foreach (PropertyInfo _property in values?.GetType().GetProperties() ?? new PropertyInfo[0])
            {
                _view[_property.Name] = _property.GetValue(values);
            }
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
        /// get_X zwraca zapamiętane X, set_X je zapamiętuje, add_X dopina obsługę zdarzenia X
        /// </summary>
        protected override object Invoke(MethodInfo targetMethod, object[] args)
        {
            string _name = targetMethod.Name.Substring(targetMethod.Name.IndexOf('_') + 1);
            if (targetMethod.Name.StartsWith("get_"))
            {
                return this[_name] ?? (targetMethod.ReturnType.IsValueType ? Activator.CreateInstance(targetMethod.ReturnType) : null);
            }
            this[_name] = targetMethod.Name.StartsWith("add_") ? Delegate.Combine((Delegate)this[_name], (Delegate)args[0]) : args[0];
            return null;
        }
    }
}

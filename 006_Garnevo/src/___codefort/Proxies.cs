using System;
using System.Globalization;
using System.IO;
using System.Reflection.Emit;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Threading;

namespace ___codefort
{
    // The call forwarders of the obfuscated classes: each call names its target in its last
    // argument, a field of the forwarder that holds the framework member it stands for.

    internal static class cre
    {
        public static readonly Func<string, object, object, object, string> adsm = string.Format;

        public static string adsn(string format, object first, object second, object third, Func<string, object, object, object, string> target)
        {
            return target(format, first, second, third);
        }
    }

    internal static class StringFormatter
    {
        public static readonly Func<string, object, string> aduz = string.Format;

        public static string adva(string format, object argument, Func<string, object, string> target)
        {
            return target(format, argument);
        }
    }

    internal static class dcj
    {
        public static readonly Func<string, RegexOptions, Regex> afih = (pattern, options) => new Regex(pattern, options);

        public static Regex afii(string pattern, RegexOptions options, Func<string, RegexOptions, Regex> target)
        {
            return target(pattern, options);
        }
    }

    internal static class PathUtil
    {
        public static readonly Func<string, string> aeql = Path.GetDirectoryName;

        public static string aeqm(string path, Func<string, string> target)
        {
            return target(path);
        }
    }

    internal static class czg
    {
        public static readonly Func<string, NumberStyles, int> afbx = int.Parse;

        public static int afby(string value, NumberStyles styles, Func<string, NumberStyles, int> target)
        {
            return target(value, styles);
        }
    }

    internal static class czi
    {
        public static readonly Func<string, Exception> afbz = message => new ApplicationException(message);

        public static Exception afca(string message, Func<string, Exception> target)
        {
            return target(message);
        }
    }

    internal static class csw
    {
        public static readonly Func<string, Exception> aehx = paramName => new ArgumentNullException(paramName);

        public static Exception aehy(string paramName, Func<string, Exception> target)
        {
            return target(paramName);
        }
    }

    internal static class ArgumentExceptionFactory
    {
        public static readonly Func<string, string, Exception> aeto = (message, paramName) => new ArgumentException(message, paramName);

        public static Exception aetp(string message, string paramName, Func<string, string, Exception> target)
        {
            return target(message, paramName);
        }
    }

    internal static class DelegateHelper
    {
        public static readonly Func<Delegate, Delegate, Delegate> aehe = Delegate.Combine;

        public static readonly Func<Delegate, Delegate, Delegate> aehf = Delegate.Remove;

        public static Delegate aehg(Delegate first, Delegate second, Func<Delegate, Delegate, Delegate> target)
        {
            return target(first, second);
        }
    }

    internal static class EventRaiser
    {
        public static readonly Action<EventHandler, object, EventArgs> aehj = (handler, sender, args) => handler(sender, args);

        public static void aehk(EventHandler handler, object sender, EventArgs args, Action<EventHandler, object, EventArgs> target)
        {
            target(handler, sender, args);
        }
    }

    /// <summary>
    /// Makes a delegate of a method known by its address (as C# takes it with &amp;Method), the way
    /// a delegate constructor does.
    /// </summary>
    internal static class DelegateFactory
    {
        public static readonly Func<object, IntPtr, EventHandler> aehl = Create<EventHandler>;

        public static EventHandler aehm(object target, IntPtr method, Func<object, IntPtr, EventHandler> factory)
        {
            return factory(target, method);
        }

        public static T Create<T>(object target, IntPtr method) where T : Delegate
        {
            var constructor = new DynamicMethod("Create" + typeof(T).Name, typeof(T), new[] { typeof(object), typeof(IntPtr) }, typeof(DelegateFactory).Module);
            ILGenerator il = constructor.GetILGenerator();
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Ldarg_1);
            il.Emit(OpCodes.Newobj, typeof(T).GetConstructor(new[] { typeof(object), typeof(IntPtr) }));
            il.Emit(OpCodes.Ret);
            return ((Func<object, IntPtr, T>)constructor.CreateDelegate(typeof(Func<object, IntPtr, T>)))(target, method);
        }
    }

    internal static class CallbackFactory2
    {
        public static readonly Func<object, IntPtr, TimerCallback> ahps = DelegateFactory.Create<TimerCallback>;

        public static TimerCallback ahpt(object target, IntPtr method, Func<object, IntPtr, TimerCallback> factory)
        {
            return factory(target, method);
        }
    }

    internal static class TimerFactory
    {
        public static readonly Func<TimerCallback, object, int, int, Timer> ahpu = (callback, state, dueTime, period) => new Timer(callback, state, dueTime, period);

        public static Timer ahpv(TimerCallback callback, object state, int dueTime, int period, Func<TimerCallback, object, int, int, Timer> target)
        {
            return target(callback, state, dueTime, period);
        }
    }

    internal static class TimeSpanFactory
    {
        public static readonly Func<double, TimeSpan> aewi = TimeSpan.FromMilliseconds;

        public static TimeSpan aewm(double value, Func<double, TimeSpan> target)
        {
            return target(value);
        }
    }

    internal static class cxg
    {
        public static readonly Func<DispatcherTimer> aewg = () => new DispatcherTimer();

        public static DispatcherTimer aewh(Func<DispatcherTimer> target)
        {
            return target();
        }
    }

    internal static class cxi
    {
        public static readonly Action<DispatcherTimer, TimeSpan> aewn = (timer, interval) => timer.Interval = interval;

        public static void aewo(DispatcherTimer timer, TimeSpan interval, Action<DispatcherTimer, TimeSpan> target)
        {
            target(timer, interval);
        }
    }

    internal static class cxj
    {
        public static readonly Action<DispatcherTimer, EventHandler> aewp = (timer, handler) => timer.Tick += handler;

        public static void aexl(DispatcherTimer timer, EventHandler handler, Action<DispatcherTimer, EventHandler> target)
        {
            target(timer, handler);
        }
    }

    internal static class EnumeratorDisposer
    {
        public static readonly Action<DispatcherTimer> adwm = timer => timer.Start();

        public static void adzq(DispatcherTimer timer, Action<DispatcherTimer> target)
        {
            target(timer);
        }
    }

    internal static class amq
    {
        public static T rel<T>(SchemaStoreBase store) where T : DataSchemaBase, new()
        {
            return DataSchemaFactory.Create<T>(store);
        }
    }
}

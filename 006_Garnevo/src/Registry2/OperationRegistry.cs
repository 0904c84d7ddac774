/*
 * Keeps process-wide, debug-only tallies of type names under one lock. TraceType counts each type
 * name as a scope under the default operation kind, and LogType counts it in a separate table.
 * Both recorders are marked Conditional on DEBUG, so calls to them disappear from callers compiled
 * without that symbol, and the readers then return empty results. GetOperations and GetCounts
 * return fresh snapshots taken under the same lock.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Operations;
using OperationTypes;

namespace Registry2
{
    public static class OperationRegistry
    {
        private static readonly object ContextLock = new object();
        private static readonly Dictionary<string, int> Depences = new Dictionary<string, int>();
        private static readonly Dictionary<string, Dictionary<OperationKind, int>>
            ScopesAndOperationTypes = new Dictionary<string, Dictionary<OperationKind, int>>();

        [Conditional("DEBUG")]
        public static void TraceType(Type type)
        {
            lock (ContextLock)
                addScope(genTypeName(type), default(OperationKind));
        }

        [Conditional("DEBUG")]
        public static void LogType(Type type)
        {
            lock (ContextLock)
            {
                var name = genTypeName(type);
                int count;
                // A missing key leaves count at zero, so the first call for a name stores 1.
                Depences.TryGetValue(name, out count);
                Depences[name] = count + 1;
            }
        }

        public static OperationInfo[] GetOperations()
        {
            lock (ContextLock)
            {
                // Flattens the nested tables into one entry per scope and kind pair.
                return (ScopesAndOperationTypes.SelectMany(x => x.Value.Select(y =>
                {
                    var scope = new OperationInfo {OperationType = y.Key, Count = y.Value};
                    scope.SetName(x.Key);
                    return scope;
                }))).ToArray();
            }
        }

        public static Dictionary<string, int> GetCounts()
        {
            lock (ContextLock)
                return Depences.ToDictionary(x=>x.Key,x=>x.Value);
        }

        /// <summary>
        /// Not synchronised itself, so callers must hold ContextLock.
        /// </summary>
        private static void addScope(string scope, OperationKind operationType)
        {
            if (!ScopesAndOperationTypes.ContainsKey(scope))
                ScopesAndOperationTypes.Add(scope, new Dictionary<OperationKind, int>());
            if (!ScopesAndOperationTypes[scope].ContainsKey(operationType))
                ScopesAndOperationTypes[scope].Add(operationType, 0);
            ScopesAndOperationTypes[scope][operationType]++;
        }

        private static string genTypeName(Type type)
        {
            var name = type.ToString();
            // The order matters, because stripping "System." first would leave
            // "Collections.Generic." behind. Replace also strips matches inside generic arguments,
            // so System.Collections.Generic.List`1[System.Int32] becomes List`1[Int32].
            foreach (var prefix in new[] {"System.Collections.Generic.", "System."}) name = name.Replace(prefix, "");
            return name;
        }
    }

}

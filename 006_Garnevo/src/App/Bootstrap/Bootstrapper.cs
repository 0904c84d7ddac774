/*
 * Static helper whose members work only from static state and return fixed values: GetResource
 * builds a string from the id, each Is... check returns true, and FirstCharOf returns the null
 * character. The fifteen ArrayList fields and the Hashtable start as null and nothing in the class
 * assigns them. Initialize and the InitializeGroup methods have empty bodies, so calling them in
 * any order changes nothing.
 */
using System.Collections;

namespace Runtime2
{
    class Bootstrapper
    {
        private static ArrayList group1 = null;
        private static ArrayList group2 = null;
        private static ArrayList group3 = null;
        private static ArrayList group4 = null;
        private static ArrayList group5 = null;
        private static ArrayList group6 = null;
        private static ArrayList group7 = null;
        private static ArrayList group8 = null;
        private static ArrayList group9 = null;
        private static ArrayList group10 = null;
        private static ArrayList group11 = null;
        private static ArrayList group12 = null;
        private static ArrayList group13 = null;
        private static ArrayList group14 = null;
        private static ArrayList group15 = null;
        /// <summary>
        /// Stays null, so any lookup through it would throw a NullReferenceException.
        /// </summary>
        private static Hashtable lookup = null;

        /// <summary>
        /// Every member is static, so an instance carries no state.
        /// </summary>
        public Bootstrapper()
        {
        }

        /// <summary>
        /// Prepares the resource lookup; the hidden strings stay encoded, so nothing is decoded here.
        /// </summary>
        internal static void Initialize()
        {
        }

        /// <summary>
        /// The string resource with the given id. The resources stay hidden: each id gives its own
        /// placeholder made from the number.
        /// </summary>
        internal static string GetResource(int id)
        {
            // For example, id 7 gives "R7" and id -3 gives "R-3".
            return "R" + id;
        }

        /// <summary>
        /// Ignores its argument, null or empty included, and returns true, so callers branching on
        /// it always take the accepting path; the checks below behave the same way.
        /// </summary>
        internal static bool IsKnownKey(string value)
        {
            return true;
        }

        internal static bool IsValidName(string value)
        {
            return true;
        }

        internal static bool IsReservedWord(string value)
        {
            return true;
        }

        internal static bool IsSupportedFormat(string value)
        {
            return true;
        }

        internal static bool IsAllowedPath(string value)
        {
            return true;
        }

        /// <summary>
        /// True for any pair, even two different strings or two nulls.
        /// </summary>
        internal static bool IsSameSource(string first, string second)
        {
            return true;
        }

        internal static bool IsTrimmed(string value)
        {
            return true;
        }

        internal static char FirstCharOf(string value)
        {
            // Returns '\0' for every input, so the result cannot tell an empty string from a
            // non-empty one.
            return '\0';
        }

        private static void InitializeGroup1()
        {
        }

        private static void InitializeGroup2()
        {
        }

        private static void InitializeGroup3()
        {
        }

        private static void InitializeGroup4()
        {
        }

        private static void InitializeGroup5()
        {
        }

        private static void InitializeGroup6()
        {
        }

        private static void InitializeGroup7()
        {
        }
    }
}

/*
 * Gives Lua binding tests a set of C# members to call. TestClass and its nested class return
 * strings prefixed with their own class path, and the Test* collection methods return their
 * argument unchanged between string arguments they never read. TestReflection mixes public and
 * private, static and instance members, overloads, and ref and out parameters. TestFuncRef is the
 * one member that acts on Lua state: it reads the native handle from wLua.L.L, pushes the
 * referenced value, and then calls wLua.L.Call(0).
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using System.Collections;

namespace TestNamespace
{
    public class TestClass
    {

        public TestClass() { }
        public static string StaticText { get; set; }

        public string Text { get; set; }
        public static string StaticGetText(string input)
        {

            return "TestClass.StaticGetText " + input;
        }

        public string AppendText(string input)
        {

            return "TestClass.GetText " + input;
        }

        /// <summary>
        /// Returns v exactly as received, so what arrives is what goes back; dummy is never read.
        /// </summary>
        public static int[] TestIntArray(int[] v, string dummy)
        {

            return v;
        }

        /// <summary>
        /// The string arguments on each side place the collection between other parameters; like
        /// the other Test* echo methods, this returns v as it came.
        /// </summary>
        public static int[][] TestIntArrayArray(string dummy1, int[][] v, string dummy2)
        {

            return v;
        }

        public static System.Collections.ArrayList TestArrayList(string dummy1, System.Collections.ArrayList v, string dummy2)
        {

            return v;
        }

        public static System.Collections.ArrayList[] TestArrayListArray(string dummy1, System.Collections.ArrayList[] v, string dummy2)
        {

            return v;
        }

        public static Hashtable TestHashtable(string dummy1, Hashtable v, string dummy2)
        {

            return v;
        }

        public static Hashtable[] TestHashtableArray(string dummy1, Hashtable[] v, string dummy2)
        {

            return v;
        }

        /// <summary>
        /// Pushes funcRef's value, releases the reference, then calls with zero arguments; funcRef
        /// is unreferenced before this returns, so it serves one call only.
        /// </summary>
        public static void TestFuncRef(LuaInterface.LuaRegistryRef funcRef)
        {
            IntPtr L = wLua.L.L;
            funcRef.PushValue(L);
            funcRef.Unref(L);
            wLua.L.Call(0);
        }


        /// <summary>
        /// Has the same member shapes as the outer class, but its strings carry the nested path,
        /// which shows which type answered a call.
        /// </summary>
        public class TestNestedClass
        {

            public TestNestedClass() { }
            public static string StaticText { get; set; }
            public string Text { get; set; }


            public static string StaticGetText(string input)
            {

                return "TestClass.TestNestedClass.StaticGetText " + input;
            }

            public string AppendText(string input)
            {

                return "TestClass.TestNestedClass.GetText " + input;
            }

        }
    }

    public class TestReflection
    {
        /// <summary>
        /// field1 is never written in this class, so the private read-only Property1 always reads
        /// 0.
        /// </summary>
        private static int field1 = 0;
        private static int Property1 { get { return field1; } }

        private bool field2;
        public bool Property2 { get { return field2; } set { field2 = value; } }

        /// <summary>
        /// Inc is overloaded by int, float and ref int, so the argument type picks the overload:
        /// Inc(4) gives 5 and Inc(4.5f) gives 5.5f.
        /// </summary>
        private static int Inc(int i)
        {
            return i + 1;
        }

        private static float Inc(float i)
        {
            return i + 1.0f;
        }

        /// <summary>
        /// Changes the caller's variable instead of returning a value: i = 3 becomes 4.
        /// </summary>
        private static void Inc(ref int i)
        {
            i = i + 1;
        }

        private static void Zero(out int i)
        {
            i = 0;
        }

        public static int Add(int i, int j)
        {
            return i + j;
        }

        /// <summary>
        /// Adds j into i in place and also returns the result: i = 2 and j = 3 leave i at 5 and
        /// return 5.
        /// </summary>
        public static int Add(ref int i, int j)
        {
            i = i + j;
            return i;
        }

        public static int Sub(int i, int j)
        {
            return i - j;
        }

        /// <summary>
        /// The instance overload takes an array and the static overload below takes a
        /// List&lt;int&gt;; both give 0 for empty input, and {1, 2, 3} gives 6.
        /// </summary>
        public int Sum(int[] arr)
        {
            int sum = 0;
            for (int i = 0; i < arr.Length; i++)
            {
                sum += arr[i];
            }
            return sum;
        }

        public static int Sum(List<int> list)
        {
            int sum = 0;
            for (int i = 0; i < list.Count; i++)
            {
                sum += list[i];
            }
            return sum;
        }

        /// <summary>
        /// Integer division truncates toward zero and mod takes the dividend's sign: Div(7, 2)
        /// returns 3 with mod 1, and Div(-7, 2) returns -3 with mod -1. A j of 0 throws
        /// DivideByZeroException at the mod line.
        /// </summary>
        private static int Div(int i, int j, out int mod)
        {
            mod = i % j;
            return i / j;
        }

        private void Log(string message)
        {
            UnityEngine.Debug.Log(message);
        }

        public static void StaticLog()
        {
            UnityEngine.Debug.Log("void StaticLog()");
        }
    }
}

/*
 * Bridges a Lua state and C# objects for Unity code. objs and luaObjs map each pushed object to
 * the address of a one-byte Lua userdata and back, so AddGameObject2Lua reuses the same userdata
 * for an object and CheckObj/OptObj/GetSelfFromLua turn a userdata argument back into its object.
 * MakeObjectReferenceTable must run before any push or registration: it creates four registry
 * tables, namely a weak-valued userdata cache and class, class-metatable and userdata-metatable
 * tables keyed by type full name. Clear resets the maps and references. The rest are Lua-callable
 * replacements for print, warn, pcall, require-style loading, dofile and loadfile, plus helpers
 * that copy vectors, rects and collections across and search or reconfigure GameObject
 * hierarchies.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using StringComparison = global::System.StringComparison;
using UnityEngine;

namespace LuaInterface
{
    public class LuaStatic
    {
        /// <summary>
        /// Root directory that loader joins module paths onto; it must be set before loader runs,
        /// because Path.Combine throws on a null first argument.
        /// </summary>
        private static string m_strBaseDir;
        
        public static string BaseDir
        {
            get { return m_strBaseDir; }
            set { m_strBaseDir = value; }
        }

        /// <summary>
        /// Encodes the string as UTF-8 and compiles it as a chunk called name. It returns the
        /// luaL_loadbuffer status: 0 with the compiled function pushed, or nonzero with the error
        /// message pushed.
        /// </summary>
        public static int loadbuffer(IntPtr luaState, string buff, string name)
        {
            byte[] buffBuff = System.Text.Encoding.UTF8.GetBytes(buff);
            return LuaDLL.luaL_loadbuffer(luaState, buffBuff, buffBuff.Length, name);
        }

        /// <summary>
        /// Reverse of objs, from object to userdata address. AddGameObject2Lua adds to both maps
        /// and RemoveGameObject removes from both, so the two stay in step.
        /// </summary>
        public static readonly Dictionary<object,IntPtr> luaObjs = new Dictionary<object,IntPtr>(ObjectRefEqualityComparer.Instance);
        /// <summary>
        /// Keyed by the userdata address as Int64, which is the value lua_touserdata returns for an
        /// argument.
        /// </summary>
        public static readonly Dictionary<Int64, object> objs = new Dictionary<Int64, object>();
        public static readonly Dictionary<Int64, string> objtracemap = new Dictionary<long, string>(); 
        /// <summary>
        /// Registry references filled in by MakeObjectReferenceTable. They stay 0 until then, so
        /// every lookup through them depends on that call having run first.
        /// </summary>
        public static int m_WakeTableReference = 0;
        public static int m_ClassTableReference = 0;
        public static int m_ClassMetatableReference = 0;
        public static int m_UserdataMetatableReference = 0;

        /// <summary>
        /// Empties the maps and zeroes the references. MakeObjectReferenceTable has to run again on
        /// a state before any object can be pushed after this.
        /// </summary>
        public static void Clear()
        {
            luaObjs.Clear();
            objs.Clear();
            objtracemap.Clear();
            m_WakeTableReference = 0;
            m_ClassTableReference = 0;
            m_ClassMetatableReference = 0;
            m_UserdataMetatableReference = 0;
        }

        /// <summary>
        /// Reads the value on top of the stack as the error text and throws a LuaException, so an
        /// unprotected Lua error becomes a C# exception instead of ending the process.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int panic(IntPtr L)
        {
            string reason = String.Format(
                "unprotected error in call to Lua API ({0})", LuaDLL.lua_tostring(L, -1));

            throw new LuaException(reason);
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int errorFunc_traceback(IntPtr L)
        {
            // Non-string error objects, such as tables, are returned unchanged rather than
            // converted.
            if (!LuaDLL.lua_isstring(L, 1))  /* 'message' not a string? */
                return 1;  /* keep it intact */
            LuaDLL.lua_getfield(L, LuaIndexes.LUA_GLOBALSINDEX, "debug");
            if (!LuaDLL.lua_istable(L, -1))
            {
                // Removing the non-table leaves the original message on top, so returning 1 hands
                // it back untouched.
                LuaDLL.lua_pop(L, 1);
                return 1;
            }
            LuaDLL.lua_getfield(L, -1, "traceback");
            if (!LuaDLL.lua_isfunction(L, -1))
            {
                // Pops both the non-function and the debug table, so the message is again the top
                // value.
                LuaDLL.lua_pop(L, 2);
                return 1;
            }
            LuaDLL.lua_pushvalue(L, 1);  /* pass error message */
            LuaDLL.lua_pushinteger(L, 2);  /* skip this function and traceback */
            LuaDLL.lua_call(L, 2, 1);  /* call debug.traceback */
            return 1;
        }

        //Create table in LuaRegistry will be references all the object that is pushing into lua in order to prevent gc from cs.
        public static void MakeObjectReferenceTable(IntPtr L)
        {
            // The first table receives a metatable with __mode "v", which makes its values weak.
            // userdata cached in it can therefore still be collected by Lua. luaL_ref pops the
            // table and stores it in the registry.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "v");
            LuaDLL.lua_setfield(L, -2, "__mode");
            LuaDLL.lua_setmetatable(L, -2);
            m_WakeTableReference = LuaDLL.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);

            // Maps a type full name to its class table; filled by RegisterClassTable.
            LuaDLL.lua_newtable(L);
            m_ClassTableReference = LuaDLL.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);

            // Maps a type full name to a metatable whose __index is that class table.
            LuaDLL.lua_newtable(L);
            m_ClassMetatableReference = LuaDLL.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);

            // Maps a type full name to the metatable given to userdata of that type; filled by
            // RegisterUserdataMetatable.
            LuaDLL.lua_newtable(L);
            m_UserdataMetatableReference = LuaDLL.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
        }

        /// <summary>
        /// Get the user data pointer from lua stack value
        /// </summary>
        /// <typeparam name="T">return type</typeparam>
        /// <param name="L"></param>
        /// <param name="index"></param>
        public static T GetSelfFromLua<T>(IntPtr L, int index)
        {
            // lua_touserdata yields a null pointer for non-userdata values, and address 0 is never
            // a key in objs. If the address is unknown, a traceback string is pushed and raised as
            // a Lua error. If it is known but the object has another type, the cast throws
            // InvalidCastException.
            IntPtr userdata = LuaDLL.lua_touserdata(L, index);
            T obj = default(T);
            object lhsObject = null;

            if (objs.TryGetValue(userdata.ToInt64(), out lhsObject))
                obj = (T)lhsObject;
            else
            {
                LuaStatic.traceback(L, "Lua traceback:");
                LuaDLL.lua_error(L);
            }
            return obj;
        }

        // Traceback an error!
        public static string GetTraceBack(IntPtr L, string err = "Lua traceback:")
        {
            // Records the top, calls debug.traceback(err, 1) and copies the resulting string.
            // Resetting to oldTop then removes everything pushed, so the caller's stack is
            // unchanged.
            int oldTop = LuaDLL.lua_gettop(L);
            LuaDLL.lua_checkstack(L, 3);
            LuaDLL.lua_getglobal(L, "debug");
            LuaDLL.lua_getfield(L, -1, "traceback");
            LuaDLL.lua_pushstring(L, err);
            LuaDLL.lua_pushnumber(L, 1d);
            LuaDLL.lua_call(L, 2, 1);
            string rt = LuaDLL.lua_tostring(L, -1);
            LuaDLL.lua_settop(L, oldTop);
            return rt;
        }

        /// <summary>
        /// Unlike GetTraceBack, this one leaves the traceback string on the stack and removes only
        /// the debug table. Returning 1 lets a Lua-callable function return the string directly.
        /// </summary>
        public static int traceback(IntPtr L, string err = "Lua traceback:")
        {
            LuaDLL.lua_getglobal(L, "debug");
            LuaDLL.lua_getfield(L, -1, "traceback");
            LuaDLL.lua_remove(L, -2);
            LuaDLL.lua_pushstring(L, err);
            LuaDLL.lua_pushnumber(L, 1d);
            LuaDLL.lua_call(L, 2, 1);
            return 1;
        }

        /// <summary>
        /// Uses ToString on err, so a null err throws NullReferenceException before any Lua call is
        /// made.
        /// </summary>
        public static int traceback(IntPtr L, object err)
        {
            return traceback(L, err.ToString());
        }

        /// <summary>
        /// Lua-callable no-op that returns no results.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int dummyFunction(IntPtr L)
        {
            return 0;
        }

        /// <summary>
        /// Replacement for Lua print. Each argument goes through the global tostring, the pieces
        /// are joined with tabs, and the line is sent to Debug.Log. For example, print(1, nil, "a")
        /// logs "LUA: 1\tnil\ta".
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int print(IntPtr L)
        {
            int nTop = LuaDLL.lua_gettop(L);
            String str = string.Empty;
            LuaDLL.lua_getglobal(L, "tostring");

            for (int i = 1; i <= nTop; i++)
            {
                // tostring stays at the top of the loop, and this copy is the one lua_call
                // consumes; without the copy, the second argument would have no function to call.
                LuaDLL.lua_pushvalue(L, -1);
                LuaDLL.lua_pushvalue(L, i);
                LuaDLL.lua_call(L, 1, 1);

                string _str = LuaDLL.lua_tostring(L, -1);
                // A tostring result that is not a string (for example from a __tostring returning
                // a table) logs an error and adds nothing, but the tab separator is still
                // appended.
                if (_str == null)
                {
                    UnityEngine.Debug.LogError("lua print return null....  *******************************");
                }
                else
                {
                    str += _str;
                }

                if (i < nTop)
                {
                    str += "\t";
                }

                // Pops the converted string, so tostring is back on top for the next argument.
                LuaDLL.lua_pop(L, 1);
            }
            UnityEngine.Debug.Log("LUA: " + str);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int pcall(IntPtr L)
        {
            int nTop = LuaDLL.lua_gettop(L);
            int funcStatus = LuaDLL.lua_pcall(L, nTop - 1, -1, 0);
            int nRttop = LuaDLL.lua_gettop(L);
            LuaDLL.lua_pushboolean(L, funcStatus == 0);
            LuaDLL.lua_insert(L, 1);
            return nRttop + 1;
        }

	    [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int warn(IntPtr L)
        {
            int nTop = LuaDLL.lua_gettop(L);
            String str = string.Empty;
            LuaDLL.lua_getglobal(L, "tostring");

            for (int i = 1; i <= nTop; i++)
            {
                LuaDLL.lua_pushvalue(L, -1);
                LuaDLL.lua_pushvalue(L, i);
                LuaDLL.lua_call(L, 1, 1);

                string _str = LuaDLL.lua_tostring(L, -1);
                if (_str == null)
                {
                    UnityEngine.Debug.LogError("lua warn return null....  *******************************");
                }
                else
                {
                    str += _str;
                }

                if (i < nTop)
                {
                    str += "\t";
                }

                LuaDLL.lua_pop(L, 1);
            }
            UnityEngine.Debug.LogWarning("LUA: " + str);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int loader(IntPtr L)
        {
            string fileName = string.Empty;
            fileName = LuaDLL.lua_tostring(L, 1);
            fileName = fileName.Replace('.', '/');
            fileName += ".lua";
            IntPtr fileBuffer = IntPtr.Zero;
            string filePath = System.IO.Path.Combine(m_strBaseDir, fileName);

            try
            {
                int fileLen;
                var bSucc = AFileWrapper.af_ReadFileAllBytes(filePath, out fileBuffer, out fileLen);
                if (!bSucc)
                {
                    LuaDLL.lua_pushstring(L, "loader failed to read file with path: " + filePath);
                    return 1;
                }

                // The "@" prefix makes Lua treat the chunk name as a file name in error messages
                // and tracebacks.
                LuaDLL.luaL_loadbuffer(L, fileBuffer, fileLen, "@" + fileName);
                return 1;
            }
            finally
            {
                // Runs on both the success and failure paths. luaL_loadbuffer has finished reading
                // the bytes by this point, so releasing the buffer does not affect the loaded
                // chunk.
                AFileWrapper.exp_af_ReleaseFileBuffer(fileBuffer);
            }
        }

        /// <summary>
        /// Takes the path from the top of the stack and uses it as given, without BaseDir. It
        /// returns 0 with the compiled function pushed, or a nonzero value with a message pushed.
        /// On a read failure it returns 3, and the callers in this class only test it against 0.
        /// </summary>
        private static int loadfileFromAssetsPath(IntPtr L, out string filePath)
        {
            IntPtr fileBuffer = IntPtr.Zero;
            try
            {
                string str = LuaDLL.lua_tostring(L, -1);
                filePath = str;

                int fileLen;
                var bSucc = AFileWrapper.af_ReadFileAllBytes(filePath, out fileBuffer, out fileLen);
                if (!bSucc)
                {
                    LuaDLL.lua_pushstring(L, "loadfileFromAssetsPath failed to read file with path: " + filePath);
                    return 3;
                }

                return LuaDLL.luaL_loadbuffer(L, fileBuffer, fileLen, "@" + str);
            }
            finally
            {
                AFileWrapper.exp_af_ReleaseFileBuffer(fileBuffer);
            }
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int dofile(IntPtr L)
        {
            // Needs at least one argument, the path; any further arguments are passed to the
            // chunk. Example: dofile("x.lua") gives the stack path, path copy, function.
            // lua_replace moves the function into slot 1, and the pop removes the copy, leaving
            // the function ready to call with 0 arguments.
            int nTop = LuaDLL.lua_gettop(L);
            if (nTop == 0)
            {
                LuaDLL.lua_pushstring(L, "1 param expected, got 0");
                LuaDLL.lua_error(L);
                return 0;
            }

            LuaDLL.lua_pushvalue(L, 1);
            string filePath;
            bool exists = loadfileFromAssetsPath(L, out filePath) == 0;

            if (!exists)
            {
                // The failed load left its message on top, and lua_error raises it.
                LuaDLL.lua_error(L);
                return 0;
            }
            LuaDLL.lua_replace(L, 1);
            LuaDLL.lua_pop(L, 1);
            // Every result of the chunk is kept, so the new top equals the number of values
            // returned to the caller.
            LuaDLL.lua_call(L, nTop - 1, LuaIndexes.LUA_MULTRET);

            return LuaDLL.lua_gettop(L);
        }


        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int loadfile(IntPtr L)
        {
            string filePath;
            if (loadfileFromAssetsPath(L, out filePath) == 0)
            {
                return 1;
            }

            LuaDLL.lua_pushnil(L);
            LuaDLL.lua_pushvalue(L, -2);

            return 2;
        }

        /// <summary>
        /// "." returns obj itself and ".." returns its parent, or null at a root. Children are
        /// scanned in order, and each child is compared before its own subtree is searched. So with
        /// children A (which holds a child X) and X, the X under A is returned first.
        /// </summary>
        public static GameObject FindChildDirect_NotClone(GameObject obj, string childname, bool recursive)
        {
            if (childname == ".")
            {
                return obj;
            }
            if (childname == "..")
            {
                Transform parent = obj.transform.parent;
                return parent == null ? null : parent.gameObject;
            }
            Transform tf = obj.transform;
            for (int i = 0; i < tf.childCount; ++i)
            {
                Transform childtf = tf.GetChild(i);
                GameObject child = childtf.gameObject;
                string name = child.name;
                if (name == childname)
                {
                    return child;
                }

                if (recursive)
                {
                    // In recursive mode, subtrees of children whose names end in ')', such as
                    // "Enemy(Clone)" or "Item (1)", are not searched, but the child itself can
                    // still match by name.
                    if (name[name.Length - 1] != ')')
                    {
                        GameObject obj2 = FindChildDirect_NotClone(child, childname, recursive);
                        if (obj2 != null)
                        {
                            return obj2;
                        }
                    }
                }

            }

            return null;
        }

        /// <summary>
        /// Same lookup as FindChildDirect_NotClone, but every subtree is searched.
        /// </summary>
        public static GameObject FindChildDirect(GameObject obj, string childname, bool recursive)
        {
            if (childname == ".")
            {
                return obj;
            }
            if (childname == "..")
            {
                Transform parent = obj.transform.parent;
                return parent == null ? null : parent.gameObject;
            }
            Transform tf = obj.transform;
            for (int i = 0; i < tf.childCount; ++i)
            {
                Transform childtf = tf.GetChild(i);
                GameObject child = childtf.gameObject;
                if (child.name == childname)
                {
                    return child;
                }

                if (recursive)
                {
                    GameObject obj2 = FindChildDirect(child, childname, recursive);
                    if (obj2 != null)
                    {
                        return obj2;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Ordinal prefix match, children checked before their subtrees. An empty prefix matches
        /// the first child. No "." or ".." handling.
        /// </summary>
        public static GameObject FindChildByPrefix(GameObject obj, string childprefixname, bool recursive)
        {
            for (int i = 0; i < obj.transform.childCount; ++i)
            {
                Transform childtf = obj.transform.GetChild(i);
                GameObject child = childtf.gameObject;
                if (child.name.StartsWith(childprefixname, StringComparison.Ordinal))
                {
                    return child;
                }

                if (recursive)
                {
                    GameObject obj2 = FindChildByPrefix(child, childprefixname, recursive);
                    if (obj2 != null)
                    {
                        return obj2;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Looks for a direct child named rootBone and applies EnableAllPhyRelated_Recurse to it.
        /// If none is found and obj has a single child whose name begins obj's name (for example
        /// obj "Hero_01" with child "Hero"), the search moves down to that child. That child also
        /// becomes rootObj for the SpringManager handling below, even if rootBone is not found
        /// there.
        /// </summary>
        public static void EnableAllPhyRelated(GameObject obj, string rootBone, int mask, bool bEnable, bool bRemoveComponet)
        {
		    GameObject rootObj = obj;
		    bool bFind = false;

            for (int i = 0; i < obj.transform.childCount; ++i )
            {
                Transform childtf = obj.transform.GetChild(i);
                GameObject child = childtf.gameObject;
                if (child.name ==  rootBone)
                {
			        EnableAllPhyRelated_Recurse(child, mask, bEnable, bRemoveComponet);
			        bFind = true;
                    break;
                }
            }

		    if (!bFind && obj.transform.childCount == 1)
		    {
			    Transform childTf = obj.transform.GetChild(0);
			    if (obj.name.StartsWith(childTf.name, StringComparison.Ordinal))
			    {
				    rootObj = childTf.gameObject;
				    for (int i = 0; i < childTf.childCount; ++i)
				    {
					    Transform childtf = childTf.transform.GetChild(i);
					    GameObject child = childtf.gameObject;
					    if (child.name ==  rootBone)
					    {
						    EnableAllPhyRelated_Recurse(child, mask, bEnable, bRemoveComponet);
						    bFind = true;
						    break;
					    }
				    }
			    }
		    }

            // The SpringBone bit acts on rootObj whether or not rootBone was found. Disabling with
            // removal destroys SpringManager and RandomWind; every other combination only sets
            // SpringManager.enabled.
            if ((mask & ((int)EPhyChainMask.SpringBone)) != 0)
            {
                if (!bEnable && bRemoveComponet)
                {
                    Component c0 = rootObj.GetComponent("SpringManager");
                    if (c0 != null)
                    {
                        UnityEngine.Object.DestroyImmediate(c0, true);
                    }
                    Component c1 = rootObj.GetComponent("RandomWind");
                    if (c1 != null)
                    {
                        UnityEngine.Object.DestroyImmediate(c1, true);
                    }
                }
                else
                {
                    Behaviour springManager = rootObj.GetComponent("SpringManager") as Behaviour;
                    if (springManager != null)
                    {
                        springManager.enabled = bEnable;
                    }
                }
            }
        }

        /// <summary>
        /// The removal branch destroys components chosen by mask bits; the other branch only
        /// switches them on or off. Either way the call then repeats for every descendant. The true
        /// argument to DestroyImmediate lets Unity destroy the component even when it belongs to an
        /// asset.
        /// </summary>
        public static void EnableAllPhyRelated_Recurse(GameObject obj, int mask, bool bEnable, bool bRemoveComponet)
        {
            if (!bEnable && bRemoveComponet)
            {
                // CharacterJoint is destroyed before the Rigidbody below, because Unity will not
                // remove a Rigidbody while a joint on the same object depends on it.
                if ((mask & ((int)EPhyChainMask.RagdollJoint)) != 0)
                {
                    // remove component
                    {
                        Component c0 = obj.GetComponent("CharacterJoint");
                        if (c0 != null)
                        {
                            UnityEngine.Object.DestroyImmediate(c0, true);
                        }
                    }
                    {
                        Component c0 = obj.GetComponent("BoxCollider");
                        if (c0 != null)
                        {
                            UnityEngine.Object.DestroyImmediate(c0, true);
                        }
                    }
                    {
                        Component c0 = obj.GetComponent("CapsuleCollider");
                        if (c0 != null)
                        {
                            UnityEngine.Object.DestroyImmediate(c0, true);
                        }
                    }
                }
                if ((mask & ((int)EPhyChainMask.SpringBone)) != 0)
                {
                    {
                        Component c0 = obj.GetComponent("SpringBone");
                        if (c0 != null)
                        {
                            UnityEngine.Object.DestroyImmediate(c0, true);
                        }
                    }
                    {
                        Component c0 = obj.GetComponent("SpringCollider");
                        if (c0 != null)
                        {
                            UnityEngine.Object.DestroyImmediate(c0, true);
                        }
                    }
                }
                // Any nonzero mask removes the Rigidbody, including masks with neither of the two
                // named bits set.
                if (mask != 0)
                {
                    Component c0 = obj.GetComponent("Rigidbody");
                    if (c0 != null)
                    {
                        UnityEngine.Object.DestroyImmediate(c0, true);
                    }
                }
            }
            else
            {
                if ((mask & ((int)EPhyChainMask.RagdollJoint)) != 0)
                {
                    Rigidbody rigidbody = obj.GetComponent("Rigidbody") as Rigidbody;
                    if (rigidbody != null)
                    {
                        // Disabling makes the body kinematic and stops collision detection, so it
                        // follows animation instead of physics; enabling reverses both.
                        rigidbody.isKinematic = !bEnable;
                        rigidbody.detectCollisions = bEnable;
                    }

                    Collider boxCollider = obj.GetComponent("BoxCollider") as Collider;
                    if (boxCollider != null)
                    {
                        boxCollider.enabled = bEnable;
                    }

                    Collider capsuleCollider = obj.GetComponent("CapsuleCollider") as Collider;
                    if (capsuleCollider != null)
                    {
                        capsuleCollider.enabled = bEnable;
                    }
                }
                if ((mask & ((int)EPhyChainMask.SpringBone)) != 0)
                {
                    Behaviour springBone = obj.GetComponent("SpringBone") as Behaviour;
                    if (springBone != null)
                    {
                        springBone.enabled = bEnable;
                    }
                    Behaviour springCollider = obj.GetComponent("SpringCollider") as Behaviour;
                    if (springCollider != null)
                    {
                        springCollider.enabled = bEnable;
                    }
                }
            }

            for (int i = 0; i < obj.transform.childCount; ++i)
            {
                Transform childtf = obj.transform.GetChild(i);
                GameObject child = childtf.gameObject;
                EnableAllPhyRelated_Recurse(child, mask, bEnable, bRemoveComponet);
            }

        }
        #region FindChild from LuaHelper
        /// <summary>
        /// Splits at the first '/'. Each leading segment must be a direct child, and only the last
        /// segment is searched recursively, with the ')' subtree rule. Example: "Body/Arm/Hand"
        /// finds Body under obj and Arm under Body, then Hand anywhere under Arm. A leading '/'
        /// returns null.
        /// </summary>
        public static GameObject FindChild_NotClone(GameObject obj, string childname)
        {
            int n = childname.IndexOf('/');
            if (n == -1)
            {
                return FindChildDirect_NotClone(obj, childname, true);
            }
            if (n == 0)
            {
                return null;
            }

            string curparent = childname.Substring(0, n);
            GameObject childobj = FindChildDirect_NotClone(obj, curparent, false);
            if (childobj == null)
            {
                return null;
            }

            return FindChild_NotClone(childobj, childname.Substring(n + 1));
        }

        /// <summary>
        /// A name without '/' is searched recursively. A path with '/' goes to Transform.Find,
        /// which follows each segment through direct children only. A leading '/' returns null.
        /// </summary>
        public static GameObject FindChild(GameObject obj, string childname)
        {
            int n = childname.IndexOf('/');
            if (n == -1)
            {
                return FindChildDirect(obj, childname, true);
            }
            if (n == 0)
            {
                return null;
            }

            Transform tf = obj.transform.Find(childname);
            return tf != null ? tf.gameObject : null;
        }
        #endregion
        
        /// <summary>
        /// Sets the layer on obj first and then, when allChildren is set, on every descendant
        /// depth-first.
        /// </summary>
        public static void SetLayer(GameObject obj, int layer, bool allChildren)
        {
            obj.layer = layer;

            if (allChildren)
	        {
		        for (int i = 0; i < obj.transform.childCount; ++i)
		        {
			        Transform childtf = obj.transform.GetChild(i);
			        GameObject child = childtf.gameObject;
			        SetLayer(child, layer, allChildren);
		        }
	        }
        }

        public static Vector3 ReadVector3FromLua(IntPtr L, int index)
        {
            // Each field is popped right after it is read, so the stack height is the same before
            // each lookup and a negative index still points at the same table.
            LuaDLL.lua_getfield(L, index, "x");
            float x = (float)LuaDLL.lua_tofloat(L, -1);
            LuaDLL.lua_pop(L, 1);
            LuaDLL.lua_getfield(L, index, "y");
            float y = (float)LuaDLL.lua_tofloat(L, -1);
            LuaDLL.lua_pop(L, 1);
            LuaDLL.lua_getfield(L, index, "z");
            float z = (float)LuaDLL.lua_tofloat(L, -1);
            LuaDLL.lua_pop(L, 1);
            return new Vector3(x,y,z);
        }

        public static void WriteVector4ToLua(IntPtr L, Vector4 v)
        {
            // Calls the global _Vector4Ctor_(x, y, z, w) in protected mode, leaving one value on
            // top. That value is the constructed vector, or the error message if the constructor
            // raised.
            LuaDLL.lua_getglobal(L, "_Vector4Ctor_");
            LuaDLL.lua_pushnumber(L, v.x);
            LuaDLL.lua_pushnumber(L, v.y);
            LuaDLL.lua_pushnumber(L, v.z);
            LuaDLL.lua_pushnumber(L, v.w);
            LuaDLL.lua_pcall(L, 4, 1, 0);
        }

        public static Vector4 ReadVector4FromLua(IntPtr L, int index)
        {
            LuaDLL.lua_getfield(L, index, "x");
            float x = (float)LuaDLL.lua_tofloat(L, -1);
            LuaDLL.lua_pop(L, 1);
            LuaDLL.lua_getfield(L, index, "y");
            float y = (float)LuaDLL.lua_tofloat(L, -1);
            LuaDLL.lua_pop(L, 1);
            LuaDLL.lua_getfield(L, index, "z");
            float z = (float)LuaDLL.lua_tofloat(L, -1);
            LuaDLL.lua_pop(L, 1);
            LuaDLL.lua_getfield(L, index, "w");
            float w = (float)LuaDLL.lua_tofloat(L, -1);
            LuaDLL.lua_pop(L, 1);
            return new Vector4(x, y, z, w);
        }

        public static void WriteVector3ToLua(IntPtr L, Vector3 v)
        {
            LuaDLL.lua_getglobal(L, "_Vector3Ctor_");
            LuaDLL.lua_pushnumber(L, v.x);
            LuaDLL.lua_pushnumber(L, v.y);
            LuaDLL.lua_pushnumber(L, v.z);
            LuaDLL.lua_pcall(L, 3, 1, 0);
        }

        /// <summary>
        /// Builds a Vector2 and returns it through Unity's implicit conversion to Vector3, so z is
        /// always 0.
        /// </summary>
        public static Vector3 ReadVector2FromLua(IntPtr L, int index)
        {
            LuaDLL.lua_getfield(L, index, "x");
            float x = (float)LuaDLL.lua_tofloat(L, -1);
            LuaDLL.lua_pop(L, 1);
            LuaDLL.lua_getfield(L, index, "y");
            float y = (float)LuaDLL.lua_tofloat(L, -1);
            LuaDLL.lua_pop(L, 1);
            return new Vector2(x, y);
        }

        public static void WriteVector2ToLua(IntPtr L, Vector2 v)
        {
            // Same pattern as WriteVector4ToLua, using _Vector2Ctor_ with two numbers.
            LuaDLL.lua_getglobal(L, "_Vector2Ctor_");
            LuaDLL.lua_pushnumber(L, v.x);
            LuaDLL.lua_pushnumber(L, v.y);
            LuaDLL.lua_pcall(L, 2, 1, 0);
        }
        
        public static Rect ReadRectFromLua(IntPtr L, int index)
        {
            LuaDLL.lua_getfield(L, index, "x");
            float x = (float)LuaDLL.lua_tofloat(L, -1);
            LuaDLL.lua_pop(L, 1);
            LuaDLL.lua_getfield(L, index, "y");
            float y = (float)LuaDLL.lua_tofloat(L, -1);
            LuaDLL.lua_pop(L, 1);
            LuaDLL.lua_getfield(L, index, "width");
            float width = (float)LuaDLL.lua_tofloat(L, -1);
            LuaDLL.lua_pop(L, 1);
            LuaDLL.lua_getfield(L, index, "height");
            float height = (float)LuaDLL.lua_tofloat(L, -1);
            LuaDLL.lua_pop(L, 1);
            return new Rect(x, y, width, height);
        }

        public static void WriteRectToLua(IntPtr L, Rect v)
        {
            // Same pattern, using _RectCtor_ with x, y, width and height.
            LuaDLL.lua_getglobal(L, "_RectCtor_");
            LuaDLL.lua_pushnumber(L, v.x);
            LuaDLL.lua_pushnumber(L, v.y);
            LuaDLL.lua_pushnumber(L, v.width);
            LuaDLL.lua_pushnumber(L, v.height);
            LuaDLL.lua_pcall(L, 4, 1, 0);
        }

        public static ArrayList ReadArrayListFromLua(IntPtr L, int index)
        {
            ArrayList arr = new ArrayList();
            // Reads keys 1 to the lua_objlen length in order; nil slots become null entries, so
            // positions are preserved.
            int arrlen = LuaDLL.lua_objlen(L, index);
            for (int i = 0; i < arrlen; ++i)
            {
                object obj = null;
                LuaDLL.lua_pushinteger(L, i + 1);
                // The pushed key sits above the table, so a negative index is shifted down by one,
                // for example -1 becomes -2; positive indexes are unaffected.
                LuaDLL.lua_gettable(L, index > 0 ? index : index - 1);
                if (!LuaDLL.lua_isnil(L, -1))
                {
                    obj = Funcs.GetObj(L, -1);
                }
                else
                {
                    obj = null;
                }
                
                LuaDLL.lua_pop(L, 1);
                arr.Add(obj);
            }
            return arr;
        }

        public static void WriteArrayListToLua(IntPtr L, ArrayList v)
        {
            // Leaves the new table on the stack. Each pass pushes the value, then pushes the key
            // and moves it beneath the value, so the stack reads table, key, value and
            // lua_settable(-3) stores t[i + 1] = value.
            LuaDLL.lua_newtable(L);
            for (int i = 0; i < v.Count; ++i)
            {
                object value = v[i];
                Funcs.AddObj(L, value);
                LuaDLL.lua_pushnumber(L, i + 1);
                LuaDLL.lua_insert(L, -2);
                LuaDLL.lua_settable(L, -3);
            }
        }

        public static Hashtable ReadHashtableFromLua(IntPtr L, int index)
        {
            Hashtable v = new Hashtable();
            // A nil starts lua_next's traversal. The extra slot is the reason a negative index is
            // shifted by one, since lua_next is always called with only the key above the table.
            LuaDLL.lua_pushnil(L);
            while (LuaDLL.lua_next(L, index > 0 ? index : index - 1))
            {
                object key = Funcs.GetObj(L, -2);
                object value = Funcs.GetObj(L, -1);
                // Hashtable.Add throws ArgumentException if two Lua keys convert to equal C# keys.
                v.Add(key, value);
                // Pops only the value, leaving the key for the next lua_next call. The loop ends
                // when lua_next returns false, by which point the key has been consumed.
                LuaDLL.lua_pop(L, 1);
            }
            return v;
        }

        public static void WriteHashtableToLua(IntPtr L, Hashtable v)
        {
            // Leaves the new table on the stack. Entries whose key is pushed as nil are dropped by
            // popping both values, because a Lua table cannot hold a nil key.
            LuaDLL.lua_newtable(L);
            foreach (DictionaryEntry p in v)
            {
                Funcs.AddObj(L, p.Key);
                Funcs.AddObj(L, p.Value);
                if (!LuaDLL.lua_isnil(L, -2))
                {
                    LuaDLL.lua_settable(L, -3);
                }
                else
                {
                    LuaDLL.lua_pop(L, 2);
                }
            }
        }

        /// <summary>
        /// Checks obj, then each child's subtree depth-first, returning the first component found.
        /// It walks transforms directly, so inactive objects are searched too.
        /// </summary>
        public static Component GetComponentInChildren(GameObject obj, string comname)
        {
            Component c = obj.GetComponent(comname);
            if (c != null)
        	{
        		return c;
        	}

            for (int i = 0; i < obj.transform.childCount; ++i)
            {
                Transform childtf = obj.transform.GetChild(i);
                GameObject child = childtf.gameObject;
		        c = GetComponentInChildren(child, comname);
		        if (c != null)
		        {
			        return c;
                }
            }

            return null;
        }

        // note: this function not deep find, include inactive game object.
        public static Component[] GetComponents(GameObject obj, string typename)
        {
            // Type.GetType needs an assembly-qualified name unless the type lives in the calling
            // assembly or mscorlib.
            Type type = System.Type.GetType(typename);
            return obj.GetComponents(type);
        }

        public static Component[] GetComponentsInChildren(GameObject obj, string typename, bool includeInactive)
        {
            // includeInactive is passed straight to Unity's search, which also looks at obj
            // itself.
            Type type = System.Type.GetType(typename);
            return obj.GetComponentsInChildren(type, includeInactive);
        }

        /// <summary>
        /// On success the cached userdata is left on top and true is returned. Because the cache
        /// holds values weakly, Lua may already have collected the userdata even though luaObjs
        /// still has the address. That case pops the nil and returns false, leaving the stack
        /// unchanged.
        /// </summary>
        private static bool FindAndPushUserData(IntPtr L, object obj)
        {
            IntPtr pUd;
            if (luaObjs.TryGetValue(obj, out pUd))
            {
                LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, m_WakeTableReference);
                LuaDLL.lua_pushlightuserdata(L, pUd);
                LuaDLL.lua_rawget(L, -2);
                LuaDLL.lua_remove(L, -2);
                if (LuaDLL.lua_isuserdata(L, -1))
                {
                    return true;
                }
                else
                {
                    LuaDLL.lua_pop(L, 1);
                    return false;
                }
            }
            return false;
        }

        private static IntPtr pushNewUserdataToLua(IntPtr L, object obj)
        {
            // Allocates a one-byte full userdata. Its address is what identifies the object in
            // objs and luaObjs.
            IntPtr pUd = LuaDLL.lua_newuserdata(L, 1);
            System.Runtime.InteropServices.Marshal.WriteByte(pUd, 1);

            return pUd;
        }

        /// <summary>
        /// Expects the new userdata on top. It walks from the object's type through its base types
        /// and attaches the first userdata metatable registered under one of their full names. If
        /// none is registered, it throws and leaves the userdata on the stack.
        /// </summary>
        private static void SetUserdataMetaTable(IntPtr L, object obj, IntPtr pUd)
        {
            Type type = obj.GetType();
            while (type != null)
            {
                LuaStatic.GetUserdataMetatable(L, type);

                if (!LuaDLL.lua_isnil(L, -1))
                {
                    LuaDLL.lua_setmetatable(L, -2);
                    return;
                }
                else
                {
                    LuaDLL.lua_pop(L, 1);
                }
                type = type.BaseType;
            }

            throw new Exception("SetUserdataMetaTable failed to find registered type with: " + obj.GetType().FullName);
        }

        /// <summary>
        /// Register a class to the top of the lua state
        /// </summary>
        /// <param name="L"></param>
        /// <param name="type"></param>
        public static void RegisterClassTable(IntPtr L, Type type)
        {
            if (!LuaDLL.lua_istable(L, -1))
            {
                LuaDLL.luaL_error_dotnet(L, "Lua state does not contain metatable!");
            }

            LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, m_ClassTableReference);
            LuaDLL.lua_pushvalue(L, -2);
            LuaDLL.lua_setfield(L, -2, type.FullName);
            LuaDLL.lua_pop(L, 1);

            //Now we need to add a metatable in the appropriate metatable to
            //index this class
            LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, m_ClassMetatableReference);
            LuaDLL.lua_newtable(L);
            // Stack here: class table, class-metatable table, new metatable. Index -3 is therefore
            // the class table, which becomes __index.
            LuaDLL.lua_pushvalue(L, -3);
            LuaDLL.lua_setfield(L, -2, "__index");
            LuaDLL.lua_setfield(L, -2, type.FullName);
            LuaDLL.lua_pop(L, 1);
        }

        /// <summary>
        /// Stores the table on top under type.FullName in the userdata metatable registry table and
        /// leaves it on the stack. SetUserdataMetaTable finds it there for this type and its
        /// subclasses.
        /// </summary>
        public static void RegisterUserdataMetatable(IntPtr L, Type type)
        {
            if (!LuaDLL.lua_istable(L, -1))
            {
                LuaDLL.luaL_error_dotnet(L, "Lua state does not contain metatable!");
            }

            LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, m_UserdataMetatableReference);
            LuaDLL.lua_pushvalue(L, -2);
            LuaDLL.lua_setfield(L, -2, type.FullName);
            LuaDLL.lua_pop(L, 1);
        }

        /// <summary>
        /// Pushes the registered class table, or nil if none is registered, and removes the
        /// registry table from beneath it.
        /// </summary>
        public static void GetClassTable(IntPtr L, Type type)
        {
            LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, m_ClassTableReference);
            LuaDLL.lua_pushstring(L, type.FullName);
            LuaDLL.lua_rawget(L, -2);
            LuaDLL.lua_remove(L, -2);
        }
        public static void GetClassTable(IntPtr L, string name)
        {
            LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, m_ClassTableReference);
            LuaDLL.lua_pushstring(L, name);
            LuaDLL.lua_rawget(L, -2);
            LuaDLL.lua_remove(L, -2);
        }

        /// <summary>
        /// Starts at type.BaseType, so the type's own entry is never used. For C : B : A with only
        /// A registered, A's metatable is pushed and true returned. If no ancestor is registered,
        /// the stack is left unchanged and false is returned.
        /// </summary>
        public static bool GetClassMetatable(IntPtr L, Type type)
        {
            if (type == null)
            {
                return false;
            }
            //Prepare to search for the base object
            Type baseType = type.BaseType;
            LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, m_ClassMetatableReference);

            //Keep going up in the heirachy to find a match
            while (baseType != null)
            {
                LuaDLL.lua_pushstring(L, baseType.FullName);
                LuaDLL.lua_rawget(L, -2);
                if (LuaDLL.lua_istable(L, -1))
                {
                    //Found a match, get rid of type meta-table
                    LuaDLL.lua_remove(L, -2);
                    return true;
                }
                LuaDLL.lua_pop(L, 1);
                baseType = baseType.BaseType;
            }
            LuaDLL.lua_pop(L, 1);

            return false;
        }

        /// <summary>
        /// Exact type only: pushes the metatable for type.FullName, or nil.
        /// </summary>
        public static void GetUserdataMetatable(IntPtr L, Type type)
        {
            LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, m_UserdataMetatableReference);
            LuaDLL.lua_pushstring(L, type.FullName);
            LuaDLL.lua_rawget(L, -2);
            LuaDLL.lua_remove(L, -2);
        }

        /// <summary>
        /// Always pushes one value. Null, and Unity objects that compare equal to null after being
        /// destroyed, become nil. A known object reuses its cached userdata. Otherwise a new
        /// userdata is created and recorded in both maps and the weak cache before its metatable is
        /// set.
        /// </summary>
        public static int AddGameObject2Lua(IntPtr L, object obj)
        {
            if (obj == null || obj.Equals(null))
            {
                LuaDLL.lua_pushnil(L);
                return 1;
            }

            if (LuaStatic.FindAndPushUserData(L, obj))
            {
                return 1;
            }

		    //Create a new ressurection
		    IntPtr pUd = LuaStatic.pushNewUserdataToLua(L, obj);
		    objs[pUd.ToInt64()] = obj;
		    luaObjs[obj] = pUd;

		    //Add ressurrection to our table
            LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, m_WakeTableReference);
            LuaDLL.lua_pushlightuserdata(L, pUd);
            // Stack is userdata, cache, light userdata, so -3 copies the full userdata as the
            // value stored under its own address.
            LuaDLL.lua_pushvalue(L, -3);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pop(L, 1);

            //Set its metatable to the correct type
            LuaStatic.SetUserdataMetaTable(L, obj, pUd);

            return 1;
        }

        public static void RemoveGameObjectOnGC(IntPtr idptr)
        {
            RemoveGameObject(idptr);
        }

        /// <summary>
        /// Removes the entries from both maps; an address that was never recorded, or was already
        /// removed, is ignored.
        /// </summary>
        public static void RemoveGameObject(IntPtr idptr)
        {
            Int64 idint64 = idptr.ToInt64();
            object obj = null;
            if (objs.TryGetValue(idint64, out obj))
            {
                objs.Remove(idint64);
                luaObjs.Remove(obj);
            }
        }
        
        // note: this function INCLUDE inactive game object.
        public static Component GetComponentInChildren(GameObject obj, System.Type t)
        {
            // Unlike the string overload, this uses Unity's search with inactive objects included
            // and returns the first result, or null when there is none.
            Component[] comps = obj.GetComponentsInChildren(t, true);
            if (comps.Length == 0)
            {
                return null;
            }

            return comps[0];
        }

        public static void RenderHide(GameObject go, bool hide)
        {
            // Without includeInactive, renderers under inactive objects are not changed.
            var rs = go.GetComponentsInChildren<Renderer>();
            foreach (Renderer r in rs)
            {
                r.enabled = !hide;
            }
        }

        /// <summary>
        /// True only for addresses currently recorded by AddGameObject2Lua and not yet removed.
        /// </summary>
        public static bool GetObj(IntPtr idptr, out object obj)
        {
            return objs.TryGetValue(idptr.ToInt64(), out obj);
        }

        /// <summary>
        /// Rejects nil, then defers to OptObj, which rejects nil the same way, so the two behave
        /// alike. luaL_argerror raises a Lua error, so the following return only satisfies the
        /// compiler.
        /// </summary>
        public static T CheckObj<T>(IntPtr L, int index) where T : class
        {
            if (LuaDLL.lua_isnil(L, index))
            {
                LuaDLL.luaL_argerror(L, index, string.Format("{0} expected, got nil", typeof(T).FullName));
                return null;
            }
            else
            {
                return OptObj<T>(L, index);
            }
        }

        public static T OptObj<T>(IntPtr L, int index) where T : class
        {
            if (LuaDLL.lua_isnil(L, index))
            {
                LuaDLL.luaL_argerror(L, index, string.Format("{0} expected, got nil", typeof(T).FullName));
                return null;
            }
            else
            {
                object obj = null;
                T objcast = null;
                // A value that is not userdata has address 0, which is never recorded, so it
                // reaches the "invalid userdata" branch.
                if (GetObj(LuaDLL.lua_touserdata(L, index), out obj))
                {
                    if (obj == null)
                    {
                        return null;
                    }
                    else if ((objcast = obj as T) != null)
                    {
                        return objcast;
                    }
                    else
                    {
                        Type type = obj.GetType();
                        LuaDLL.luaL_argerror(L, index, string.Format("{0} expected, got {1}", typeof(T).FullName, type.FullName));
                        return null;
                    }
                }
                else
                {
                    LuaDLL.luaL_argerror(L, index, string.Format("{0} expected, got invalid userdata", typeof(T).FullName));
                    return null;
                }
            }
        }

        /// <summary>
        /// Variant without the class constraint that uses an is-test. result remains default(T) on
        /// every path that does not return a matching object.
        /// </summary>
        public static void CheckObj<T>(IntPtr L, int index, out T result)
        {
            result = default(T);
            if (LuaDLL.lua_isnil(L, index))
            {
                LuaDLL.luaL_argerror(L, index, string.Format("{0} expected, got nil", typeof(T).FullName));
            }
            else
            {
                object obj = null;
                if (GetObj(LuaDLL.lua_touserdata(L, index), out obj))
                {
                    if (obj == null)
                    {
                        return;
                    }
                    else if (obj is T)
                    {
                        result = (T)obj;
                        return;
                    }
                    else
                    {
                        Type type = obj.GetType();
                        LuaDLL.luaL_argerror(L, index, string.Format("{0} expected, got {1}", typeof(T).FullName, type.FullName));
                    }
                }
                else
                {
                    LuaDLL.luaL_argerror(L, index, string.Format("{0} expected, got invalid userdata", typeof(T).FullName));
                }
            }
        }

        /// <summary>
        /// luaL_typerror raises a Lua error when the value at index is not a function.
        /// </summary>
        public static void CheckFunction(IntPtr L, int index)
        {
            if (!LuaDLL.lua_isfunction(L, index))
            {
                LuaDLL.luaL_typerror(L, index, "function");
                return;
            }
        }

        /// <summary>
        /// Unity appends this suffix to the names of instantiated copies.
        /// </summary>
        public static string CLONE_NAME = "(Clone)";

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int removeGameObjectFrameCache(IntPtr L)
        {
            // Drops the mapping for the userdata at argument 1, the same as GameObjectGC, and
            // returns no values to Lua.
            IntPtr idptr = LuaDLL.lua_touserdata(L, 1);
            RemoveGameObject(idptr);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GameObjectGC(IntPtr L)
        {
            IntPtr idptr = LuaDLL.lua_touserdata(L, 1);
            RemoveGameObjectOnGC(idptr);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Debug_GetObjectCount(System.IntPtr L)
        {
            // Pushes the number of objects currently mapped, which is useful for spotting objects
            // that are never released.
            LuaDLL.lua_pushinteger(L, objs.Count);
            return 1;
        }


        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Debug_LogError(System.IntPtr L)
        {
            // Non-string arguments are ignored; numbers count as strings for lua_isstring and are
            // logged.
            if (LuaDLL.lua_isstring(L, 1))
            {
                UnityEngine.Debug.LogError("LuaError: " + LuaDLL.lua_tostring(L, 1));
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Debug_LogWarning(System.IntPtr L)
        {
            if (LuaDLL.lua_isstring(L, 1))
            {
                UnityEngine.Debug.LogWarning("LuaWarning: " + LuaDLL.lua_tostring(L, 1));
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Debug_LogInfo(System.IntPtr L)
        {
            if (LuaDLL.lua_isstring(L, 1))
            {
                UnityEngine.Debug.Log("[info] " + LuaDLL.lua_tostring(L, 1));
            }
            return 0;
        }

    }// root class LuaStatic  ends-
}

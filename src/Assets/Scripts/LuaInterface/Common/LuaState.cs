/*
 * Wraps one native Lua state for Unity: the constructor opens the standard libraries, replaces
 * several globals (print, pcall, warn, loadfile, dofile) with C# callbacks, stores a traceback
 * handler in the registry and puts a custom loader at the front of package.loaders. After
 * construction, DoString, Call and PCall run Lua code through that traceback handler and report
 * failures with Debug.LogError. GetFunctionInfo and the PCallWithFunctionInfo variants add a
 * description of the callback, produced by the Lua global FormatFunctionInfo, to error messages.
 * Close releases the native state.
 */
using System;
using System.Threading;
using UnityEngine;

namespace LuaInterface
{
    /// <summary>
    /// Pseudo-indices in the Lua 5.1 layout, where globals are reached through LUA_GLOBALSINDEX
    /// rather than the registry.
    /// </summary>
    public sealed class LuaIndexes
    {
        public const int LUA_REGISTRYINDEX = -10000;
        public const int LUA_ENVIRONINDEX = -10001;
        public const int LUA_GLOBALSINDEX = -10002;
        public const int LUA_MULTRET = -1;
    }

    /// <summary>
    /// Special results of luaL_ref: LUA_NOREF marks no reference and LUA_REFNIL is what referencing
    /// nil returns.
    /// </summary>
    public sealed class LUAREF
    {
        public const int LUA_NOREF = -2;
        public const int LUA_REFNIL = -1;
    }

    /// <summary>
    /// Holds a registry reference to a Lua function; the default LUA_NOREF means no function is
    /// attached.
    /// </summary>
    public class LUACALLBACKFUNC
    {
        public int funcRef = LUAREF.LUA_NOREF;
        public LUACALLBACKFUNC(int func = LUAREF.LUA_NOREF)
        {
            funcRef = func;
        }
    }

    // Wrapper for Lua State
    public class LuaState : IDisposable
    {
        public IntPtr L = IntPtr.Zero;
        /// <summary>
        /// Delegates handed to native code are kept in fields so the garbage collector cannot
        /// reclaim them while Lua still holds their function pointers.
        /// </summary>
        internal lua_CFunction panicCallback;				// Panic Function to use with Lua Thread

        internal lua_CFunction printFunction;				// For Print Funtion Since Lua No longer defines print
        internal lua_CFunction pcallFunction;				// For providing Extra Lua Debugging Information
        internal lua_CFunction warnFunction = null;          // For producing Warning
        internal lua_CFunction loadfileFunction = null;
        internal lua_CFunction loaderFunction = null;
        internal lua_CFunction dofileFunction = null;

        /// <summary>
        /// Registry reference to the traceback function; Call and PCall insert it as the pcall
        /// message handler.
        /// </summary>
        internal int errorFuncRef;

        public LuaState()
        {
            L = LuaDLL.luaL_newstate();
            LuaDLL.luaL_openlibs(L);
            LuaDLL.lua_pushstring(L, "LUAINTERFACE LOADED");
            LuaDLL.lua_pushboolean(L, true);
            // Sets registry["LUAINTERFACE LOADED"] = true in the new state.
            LuaDLL.lua_settable(L, (int)LuaIndexes.LUA_REGISTRYINDEX);

            panicCallback = new lua_CFunction(LuaStatic.panic);
            LuaDLL.lua_atpanic(L, panicCallback);

            warnFunction = new lua_CFunction(LuaStatic.warn);
            LuaDLL.lua_pushcfunction(L, warnFunction);
            LuaDLL.lua_setfield(L, (int)LuaIndexes.LUA_GLOBALSINDEX, "warn");

            printFunction = new lua_CFunction(LuaStatic.print);
            LuaDLL.lua_pushcfunction(L, printFunction);
            LuaDLL.lua_setfield(L, (int)LuaIndexes.LUA_GLOBALSINDEX, "print");

            pcallFunction = new lua_CFunction(LuaStatic.pcall);
            LuaDLL.lua_pushcfunction(L, pcallFunction);
            LuaDLL.lua_setfield(L, (int)LuaIndexes.LUA_GLOBALSINDEX, "pcall");

            loadfileFunction = new lua_CFunction(LuaStatic.loadfile);
            LuaDLL.lua_pushcfunction(L, loadfileFunction);
            LuaDLL.lua_setfield(L, (int)LuaIndexes.LUA_GLOBALSINDEX, "loadfile");

            dofileFunction = new lua_CFunction(LuaStatic.dofile);
            LuaDLL.lua_pushcfunction(L, dofileFunction);
            LuaDLL.lua_setfield(L, (int)LuaIndexes.LUA_GLOBALSINDEX, "dofile");

            LuaDLL.lua_pushcfunction(L, LuaStatic.errorFunc_traceback);
            errorFuncRef = LuaDLL.luaL_ref(L, (int)LuaIndexes.LUA_REGISTRYINDEX);

            // The chunk only defines the global createcstable. If loading or running it fails, the
            // constructor returns here, so the Debug table and the custom loader are not
            // installed.
            if (LuaStatic.loadbuffer(L, mtindex2, "mtindex2") != 0 || LuaDLL.lua_pcall(L, 0, -1, 0) != 0)
            {
                Debug.Log("Init mtindex error");
                return;
            }

            Debug_funcs = new LuaL_Reg[]
            {
                new LuaL_Reg("GetObjectCount", LuaStatic.Debug_GetObjectCount),
                new LuaL_Reg("LogError", LuaStatic.Debug_LogError),
                new LuaL_Reg("LogWarning", LuaStatic.Debug_LogWarning),
                new LuaL_Reg("LogInfo", LuaStatic.Debug_LogInfo),
            };
            LuaL_Reg.LuaL_SetFuncs(L, "Debug", Debug_funcs);

            loaderFunction = new lua_CFunction(LuaStatic.loader);
            LuaDLL.lua_pushcfunction(L, loaderFunction);
            // Stack index of the pushed loader, copied into loaders[1] once the list has been
            // shifted.
            int prepath = LuaDLL.lua_gettop(L);
            LuaDLL.lua_getfield(L, LuaIndexes.LUA_GLOBALSINDEX, "package");
            LuaDLL.lua_getfield(L, -1, "loaders");
            int loaders = LuaDLL.lua_gettop(L);
            int len = LuaDLL.lua_objlen(L, -1);

            // Moves each entry up one slot, working from the end so that nothing is overwritten.
            // With four loaders, i runs from 5 down to 2, moving [4]→5, [3]→4, [2]→3 and [1]→2,
            // which frees slot 1.
            for (int i = len + 1; i > 1; --i)
            {
                LuaDLL.lua_rawgeti(L, loaders, i - 1);
                LuaDLL.lua_rawseti(L, loaders, i);
            }

            LuaDLL.lua_pushvalue(L, prepath);
            // Index 1 makes require try this loader before the standard ones.
            LuaDLL.lua_rawseti(L, loaders, 1);
            // Clears the loader, package and loaders values so the constructor leaves an empty
            // stack.
            LuaDLL.lua_settop(L, 0);
        }

        public void RegisterCSFuncs()
        {
            LuaGenerated.Lua_Register.Initialize(L);
        }

        public void ClearCSFuncs()
        {
            // Clears the type mapper singleton and the static callback state in LuaStatic.
            LuaStringToTypeMapper.Instance.Clear();
            LuaStatic.Clear();
        }

        public bool Preload()
        {
            // The require calls use dotted module names, which go through package.loaders, with
            // the loader inserted by the constructor tried first.
            return DoString(preload);
        }
        
    	public void Close()
        {
            // Zeroing L makes a second Close a no-op.
            if (L != IntPtr.Zero)
            {
                LuaDLL.lua_close(L);
                L = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Dispose(bool) is empty here, so this does not close the state on its own; Close must
        /// still be called to free it.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        public virtual void Dispose(bool dispose)
        {            
        }

        /// <summary>
        /// The cs_index, cs_newindex, csmt_index and csmt_newindex functions are looked up only
        /// when createcstable runs, so they must be globals by then.
        /// </summary>
        private string mtindex2 = @"
function createcstable(mt,cst,csmt)
	cst.__index  =   cs_index(mt, cst)
	cst.__newindex = cs_newindex(mt, cst)
	csmt.__index = csmt_index(mt, cst)
	csmt.__newindex = csmt_newindex(mt, cst);
end
";
        // Used to expand lua preload functions
        private string preload = @"
require 'Types.Vector2'
require 'Types.Vector3'
require 'Types.Rect'
";
        internal LuaL_Reg[] GData_funcs;
        internal LuaL_Reg[] Debug_funcs;
        internal LuaL_Reg[] Animation_funcs;
        internal LuaL_Reg[] GameObject_funcs;
        internal LuaL_Reg[] Vector3_funcs;

        private static lua_CFunction got = null;

		public bool DoString(string chunk, bool popResult = true)
		{
			return DoString(chunk, "chunk", popResult);
		}

		public bool DoString(string chunk, string chunkName, bool popResult)
		{
			// Saved so the stack can be restored after a load error or when results are dropped.
			int oldTop = LuaDLL.lua_gettop(L);

			if (LuaStatic.loadbuffer(L, chunk, chunkName) == 0)
			{
				// LUA_MULTRET (-1) keeps every value the chunk returns, and popResult decides
				// whether they stay on the stack.
				if (!PCall(0, -1))
				{
                    // PCall leaves the error message on top, and this pops only that message.
                    LuaDLL.lua_pop(L, 1);
                    return false;
				}

                if (popResult)
                {
                    LuaDLL.lua_settop(L, oldTop);
                }
                return true; ;
			}
			else
			{
                // Removes the compile error message that loadbuffer pushed.
                LuaDLL.lua_settop(L, oldTop);
				return false;
			}            
		}

        public void Call(int nArgs)
        {
            // Index just below the function. For example, with the function at 3 and two
            // arguments, the top is 5 and funcPos is 2, so the handler is inserted at 3 and the
            // function moves to 4.
            int funcPos = LuaDLL.lua_gettop(L) - nArgs - 1;            
            LuaDLL.lua_rawgeti(L, (int)LuaIndexes.LUA_REGISTRYINDEX, errorFuncRef);
            LuaDLL.lua_insert(L, funcPos + 1);

            if (LuaDLL.lua_pcall(L, nArgs, 0, funcPos + 1) == 0)
            {
                // lua_pcall consumes the function and its arguments but not the handler, which is
                // removed here on both paths.
                LuaDLL.lua_remove(L, funcPos + 1);
            }
            else
            {
                LuaDLL.lua_remove(L, funcPos + 1);
                Debug.LogError(LuaDLL.lua_tostring(L, -1));
                LuaDLL.lua_pop(L, 1);
            }
        }

        /// <summary>
        /// Same setup as Call, but it keeps nResults and, on failure, leaves the error message on
        /// the stack for the caller to pop.
        /// </summary>
        public bool PCall(int nArgs, int nResults)
        {
            int funcPos = LuaDLL.lua_gettop(L) - nArgs - 1;
            LuaDLL.lua_rawgeti(L, (int)LuaIndexes.LUA_REGISTRYINDEX, errorFuncRef);
            LuaDLL.lua_insert(L, funcPos + 1);

            if (LuaDLL.lua_pcall(L, nArgs, nResults, funcPos + 1) == 0)
            {
                LuaDLL.lua_remove(L, funcPos + 1);
                return true;
            }
            else
            {
                LuaDLL.lua_remove(L, funcPos + 1);
                Debug.LogError(LuaDLL.lua_tostring(L, -1));
                return false;
            }
        }

        /// <summary>
        /// Consumes the value on top of the stack on every path and returns a description of it,
        /// the text of a FormatFunctionInfo error, or a fixed fallback string.
        /// </summary>
        public string GetFunctionInfo()
        {
            if (!LuaDLL.lua_isfunction(L, -1))
            {
                LuaDLL.lua_pop(L, 1);
                return "not function";
            }

            LuaDLL.lua_getglobal(L, "FormatFunctionInfo");

            if (LuaDLL.lua_isfunction(L, -1))
            {
                // Passes a copy, so the original stays below the result and the pop of two clears
                // both.
                LuaDLL.lua_pushvalue(L, -2);

                if (PCall(1, 1))
                {
                    string s = LuaDLL.lua_tostring(L, -1);
                    LuaDLL.lua_pop(L, 2);
                    return s;
                }

                string error = LuaDLL.lua_tostring(L, -1);
                LuaDLL.lua_pop(L, 2);
                return error;
            }

            LuaDLL.lua_pop(L, 2);
            return "failed to call FormatFunctionInfo";
        }

        /// <summary>
        /// Pushes the registry slot so that GetFunctionInfo can consume it.
        /// </summary>
        public string GetRegistryFunctionInfo(int index)
        {
            LuaDLL.lua_rawgeti(L, (int)LuaIndexes.LUA_REGISTRYINDEX, index);
            return GetFunctionInfo();
        }

        public bool PCallWithFunctionInfo(int nArgs, int nResults)
        {
            bool r = PCall(nArgs, nResults);

            if (r)
            {
                return true;
            }

            // On failure the error message is replaced by an extended one, so the caller still
            // finds a single error string on top.
            string errorInfo = LuaDLL.lua_tostring(L, -1);
            LuaDLL.lua_pop(L, 1);


            // Copying first lets GetFunctionInfo consume the copy and leaves the underlying stack
            // unchanged.
            LuaDLL.lua_pushvalue(L, -1);
            string funcInfo = GetFunctionInfo();

            errorInfo = string.Format("{0}\ncallback: {1}", errorInfo, funcInfo);
            LuaDLL.lua_pushstring(L, errorInfo);
            return false;
        }

        public bool PCallWithFunctionInfoAndProfile(int nArgs, int nResults)
        {
            int top = LuaDLL.lua_gettop(L);
            LuaDLL.lua_pushvalue(L, top - nArgs - 1);
            // The description is taken before PCall runs, because pcall pops the function and its
            // arguments.
            string funcInfo = GetFunctionInfo();

            bool r = PCall(nArgs, nResults);

            if (r)
            {
                return true;
            }

            string errorInfo = LuaDLL.lua_tostring(L, -1);
            LuaDLL.lua_pop(L, 1);
            errorInfo = string.Format("{0}\ncallback: {1}", errorInfo, funcInfo);
            LuaDLL.lua_pushstring(L, errorInfo);
            return false;
        }
    }
}

/*
 * Exposes SpeechChat recording, playback and file helpers to Lua as C functions. Each one reads
 * its arguments off the Lua stack, calls the matching C# member and pushes the result back.
 * Instance wrappers take the SpeechChat receiver at index 1 and raise a Lua error with a traceback
 * when it does not resolve; static wrappers read their arguments starting at index 1. Initialize
 * dispatches by phase: Register fills the function table, SetMtLink wires metatables and publishes
 * the class, and the type-name phase records SpeechChat with LuaStringToTypeMapper. Byte arrays
 * returned to Lua are wrapped in ByteArray.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

namespace LuaGenerated
{
    public class LuaSpeechChat
    {
        public LuaSpeechChat() {}

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetVolume(System.IntPtr L)
        {			
            // Index 1 holds the receiver of a Lua method call, and the as cast leaves csobj null
            // when the object there is not a SpeechChat.
            SpeechChat csobj = Funcs.GetObj(L, 1) as SpeechChat;
			
            if (csobj == null)
            {
                // lua_error raises the value on top of the stack as a Lua error, so the call fails
                // on the Lua side instead of running on a null receiver.
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error (L);
                return 1;
            }
            string filepath = null;
            // The path is the second Lua argument, and the float from GetVolume is pushed as the
            // single Lua number result.
            filepath = LuaDLL.lua_tostring(L, 2);
            
            float ret = csobj.GetVolume(filepath);
            LuaDLL.lua_pushnumber (L, ret);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int StartRecording(System.IntPtr L)
        {			
            SpeechChat csobj = Funcs.GetObj(L, 1) as SpeechChat;
			
            if (csobj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error (L);
                return 1;
            }
            string filepath = null;
            filepath = LuaDLL.lua_tostring(L, 2);
            
            bool linstmode = false;
            // lua_toboolean follows Lua truthiness, so only nil, false or a missing argument give
            // false.
            linstmode = LuaDLL.lua_toboolean(L, 3);
            
            int freq = 0;
            // freq and lengthsec come from arguments 4 and 5 and are narrowed to int, and the bool
            // from StartRecording is the single result.
            freq = (int)LuaDLL.lua_tointeger(L, 4);
            
            int lengthsec = 0;
            lengthsec = (int)LuaDLL.lua_tointeger(L, 5);
            
            bool ret = csobj.StartRecording(filepath, linstmode, freq, lengthsec);
            LuaDLL.lua_pushboolean (L, ret);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int StopRecording(System.IntPtr L)
        {			
            SpeechChat csobj = Funcs.GetObj(L, 1) as SpeechChat;
			
            if (csobj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error (L);
                return 1;
            }
            string filepath = null;
            filepath = LuaDLL.lua_tostring(L, 2);
            
            float reallength = 0;
            // reallength is read as a Lua number and narrowed to float, so a value such as 2.5
            // passes through unchanged while extra double precision is dropped.
            reallength = (float)LuaDLL.lua_tonumber(L, 3);
            
            int freq = 0;
            freq = (int)LuaDLL.lua_tointeger(L, 4);
            
            int lengthsec = 0;
            lengthsec = (int)LuaDLL.lua_tointeger(L, 5);
            
            byte[] ret = csobj.StopRecording(filepath, reallength, freq, lengthsec);
            // A non-null byte array is wrapped in ByteArray so Lua receives it as an object, while
            // null is passed to AddGameObject2Lua as is; either way the wrapper reports one
            // result.
            if (ret != null)
            {
                ByteArray objRet=new ByteArray(ret);
                LuaStatic.AddGameObject2Lua(L, objRet);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int CallLuaForFactor(System.IntPtr L)
        {			
            SpeechChat csobj = Funcs.GetObj(L, 1) as SpeechChat;
			
            if (csobj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error (L);
                return 1;
            }
            
            // No argument beyond the receiver is read, and the bool from CallLuaForFactor is the
            // only result.
            bool ret = csobj.CallLuaForFactor();
            LuaDLL.lua_pushboolean (L, ret);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int isPlaying(System.IntPtr L)
        {			
            SpeechChat csobj = Funcs.GetObj(L, 1) as SpeechChat;
			
            if (csobj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error (L);
                return 1;
            }
            
            bool ret = csobj.isPlaying();
            LuaDLL.lua_pushboolean (L, ret);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int PlayAudio(System.IntPtr L)
        {			
            SpeechChat csobj = Funcs.GetObj(L, 1) as SpeechChat;
			
            if (csobj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error (L);
                return 1;
            }
            byte[] filepath = null;
            ByteArray mFilePath=null;
            // The sound data may be a ByteArray userdata, whose bytes are used directly, or a Lua
            // string read as bytes, and anything else, including nil, gives PlayAudio a null
            // array. A userdata that is not a ByteArray makes the cast throw.
            if (LuaDLL.lua_isuserdata (L, 2))
            {
                mFilePath=(ByteArray)Funcs.GetObj(L, 2);
                filepath=mFilePath.bytes;
            }
            else if (LuaDLL.lua_isstring (L, 2))
            {
                filepath = LuaDLL.lua_tolstring(L, 2);
            }
            else
            {
                filepath= null;
            }
            
            
            int looptimes = 0;
            // looptimes and freq follow at indexes 3 and 4, and PlayAudio's float result is pushed
            // as a number.
            looptimes = (int)LuaDLL.lua_tointeger(L, 3);
            
            int freq = 0;
            freq = (int)LuaDLL.lua_tointeger(L, 4);
            
            float ret = csobj.PlayAudio(filepath, looptimes, freq);
            LuaDLL.lua_pushnumber (L, ret);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int StopAudio(System.IntPtr L)
        {			
            SpeechChat csobj = Funcs.GetObj(L, 1) as SpeechChat;
			
            if (csobj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error (L);
                return 1;
            }
            
            // Returns 0 because StopAudio gives Lua no value.
            csobj.StopAudio();
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int ReadSoundData(System.IntPtr L)
        {			
            // The method is static, so there is no receiver and the path is argument 1 and the
            // frequency argument 2.
            string filepath = null;
            filepath = LuaDLL.lua_tostring(L, 1);
            
            int freq = 0;
            freq = (int)LuaDLL.lua_tointeger(L, 2);
            
            byte[] ret = SpeechChat.ReadSoundData(filepath, freq);
            if (ret != null)
            {
                ByteArray objRet=new ByteArray(ret);
                LuaStatic.AddGameObject2Lua(L, objRet);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int opus_ReadSoundData(System.IntPtr L)
        {			
            string filepath = null;
            filepath = LuaDLL.lua_tostring(L, 1);
            
            int freq = 0;
            freq = (int)LuaDLL.lua_tointeger(L, 2);
            
            int numberOfChannels = 0;
            // The channel count is an extra third argument, and the result is wrapped the same way
            // as in ReadSoundData.
            numberOfChannels = (int)LuaDLL.lua_tointeger(L, 3);
            
            byte[] ret = SpeechChat.opus_ReadSoundData(filepath, freq, numberOfChannels);
            if (ret != null)
            {
                ByteArray objRet=new ByteArray(ret);
                LuaStatic.AddGameObject2Lua(L, objRet);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int WriteFile(System.IntPtr L)
        {			
            byte[] bytes = null;
            ByteArray mbytes=null;
            // The data accepts the same ByteArray-or-string forms as PlayAudio, and the
            // destination path follows as argument 2.
            if (LuaDLL.lua_isuserdata (L, 1))
            {
                mbytes=(ByteArray)Funcs.GetObj(L, 1);
                bytes=mbytes.bytes;
            }
            else if (LuaDLL.lua_isstring (L, 1))
            {
                bytes = LuaDLL.lua_tolstring(L, 1);
            }
            else
            {
                bytes= null;
            }
            
            
            string filepath = null;
            filepath = LuaDLL.lua_tostring(L, 2);
            
            bool ret = SpeechChat.WriteFile(bytes, filepath);
            LuaDLL.lua_pushboolean (L, ret);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int ReadFile(System.IntPtr L)
        {			
            string filepath = null;
            filepath = LuaDLL.lua_tostring(L, 1);
            
            // A missing file result arrives as null and is passed on to AddGameObject2Lua
            // unwrapped.
            byte[] ret = SpeechChat.ReadFile(filepath);
            if (ret != null)
            {
                ByteArray objRet=new ByteArray(ret);
                LuaStatic.AddGameObject2Lua(L, objRet);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int EmptyFolder(System.IntPtr L)
        {			
            string folderpath = null;
            folderpath = LuaDLL.lua_tostring(L, 1);
            
            bool ret = SpeechChat.EmptyFolder(folderpath);
            LuaDLL.lua_pushboolean (L, ret);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isnil(System.IntPtr L)
        {	
            // get_isnil looks the userdata address up in the shared objs map instead of using
            // Funcs.GetObj. It pushes true when the address is unknown or when the stored value
            // compares equal to null under SpeechChat's == operator.
            IntPtr udata = LuaDLL.lua_touserdata(L, 1);
            SpeechChat csobj = null;
            object o = null;
            if (objs.TryGetValue(udata.ToInt64(), out o))
            {
                csobj = (SpeechChat)o;
                LuaDLL.lua_pushboolean(L, csobj == null);
            }
            else LuaDLL.lua_pushboolean(L, true);
            return 1;
        }

        public static void Initialize(System.IntPtr L, LuaInitializeType initializeType)
        {
            // Each phase runs exactly one step, and any other LuaInitializeType value does
            // nothing.
            switch (initializeType)
            {
                case LuaInitializeType.LUA_REGISTER:
                    Register(L);
                    break;
                case LuaInitializeType.LUA_SET_MTLINK:
                    SetMtLink(L);
                    break;
                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(SpeechChat));
                    break;
            }
        }

        public static void Register(System.IntPtr L)
        {			
            // The new table stays on top while each function is stored into it by name through
            // setfield at -2.
            LuaDLL.lua_newtable (L);
            LuaDLL.lua_pushcfunction (L, GetVolume);
            LuaDLL.lua_setfield(L, -2, "GetVolume");

            LuaDLL.lua_pushcfunction (L, StartRecording);
            LuaDLL.lua_setfield(L, -2, "StartRecording");
            
            LuaDLL.lua_pushcfunction (L, StopRecording);
            LuaDLL.lua_setfield(L, -2, "StopRecording");
            
            LuaDLL.lua_pushcfunction (L, CallLuaForFactor);
            LuaDLL.lua_setfield(L, -2, "CallLuaForFactor");
            
            LuaDLL.lua_pushcfunction (L, isPlaying);
            LuaDLL.lua_setfield(L, -2, "isPlaying");
            
            LuaDLL.lua_pushcfunction (L, PlayAudio);
            LuaDLL.lua_setfield(L, -2, "PlayAudio");
            
            LuaDLL.lua_pushcfunction (L, StopAudio);
            LuaDLL.lua_setfield(L, -2, "StopAudio");
            
            LuaDLL.lua_pushcfunction (L, ReadSoundData);
            LuaDLL.lua_setfield(L, -2, "ReadSoundData");
            
            LuaDLL.lua_pushcfunction (L, opus_ReadSoundData);
            LuaDLL.lua_setfield(L, -2, "opus_ReadSoundData");
            
            LuaDLL.lua_pushcfunction (L, WriteFile);
            LuaDLL.lua_setfield(L, -2, "WriteFile");
            
            LuaDLL.lua_pushcfunction (L, ReadFile);
            LuaDLL.lua_setfield(L, -2, "ReadFile");
            
            LuaDLL.lua_pushcfunction (L, EmptyFolder);
            LuaDLL.lua_setfield(L, -2, "EmptyFolder");
            LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaDLL.lua_setfield(L, -2, "get_isnil");
            // unbind maps to LuaStatic.dummyFunction, and SetLuaCallback is added alongside the
            // generated members.
            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");
            LuaDLL.lua_pushcfunction(L, SetLuaCallback);
            LuaDLL.lua_setfield(L, -2, "SetLuaCallback");
            // RegisterClassTable gets the filled table on top, and the pop then removes it, so
            // Register leaves the stack depth unchanged provided RegisterClassTable does.
            LuaStatic.RegisterClassTable(L, typeof(SpeechChat));
            LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink(System.IntPtr L)
        {
            // The stack starts with the class table. When GetClassMetatable returns true, the
            // metatable left on top is attached to the class table and popped by setmetatable.
            LuaStatic.GetClassTable(L, typeof(SpeechChat));
            if (LuaStatic.GetClassMetatable(L, typeof(SpeechChat)))
            {
                LuaDLL.lua_setmetatable(L, -2);
            }
            // This builds the userdata metatable U with its name and __gc finalizer, then a second
            // table V. Each pushvalue -4 reaches one slot further up as the stack grows, so
            // createcstable receives the class table, U and V in that order.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "SpeechChat");
            LuaDLL.lua_setfield(L, -2, "name");
            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L, -2, "__gc");
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_getglobal(L, "createcstable");
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            // The pcall keeps 0 results, so createcstable acts only through the three tables it
            // was given. The following setmetatable then makes V the metatable of U.
            LuaDLL.lua_pcall(L, 3, 0, 0);
            LuaDLL.lua_setmetatable(L, -2);
            // With the stack now holding the class table, U, package and package.loaded, index -3
            // is U. U is stored as package.loaded.SpeechChat, so require finds it.
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            LuaDLL.lua_pushvalue(L, -3);
            LuaDLL.lua_setfield(L, -2, "SpeechChat");
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("SpeechChat"))
            {
                // U also becomes the global SpeechChat, but only when the mapper accepts the short
                // name.
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "SpeechChat");//globle Name is occurred together with c# Type Name
            }
            // A last copy of U is pushed for RegisterUserdataMetatable. Popping 5 clears the class
            // table, U, package, loaded and that copy, assuming the call keeps the stack depth.
            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(SpeechChat));
            LuaDLL.lua_pop(L, 5);
        }

        /// <summary>
        /// Holds the same dictionary instance as LuaStatic.objs, so lookups here see every entry
        /// added there.
        /// </summary>
        public static readonly Dictionary<long, object> objs = LuaStatic.objs;


        [MonoPInvokeCallback(typeof(lua_CFunction))]
        static public int SetLuaCallback(IntPtr L)
        {
            string error;
            try
            {
                // The receiver is found by its userdata address in LuaStatic.objs, and an unknown
                // address raises a Lua error with a traceback.
                IntPtr udata = LuaDLL.lua_touserdata(L, 1);
                SpeechChat obj = null;
                object o = null;
                if (LuaStatic.objs.TryGetValue(udata.ToInt64(), out o))
                {
                    obj = (SpeechChat)o;
                }
                else
                {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                }
                // Argument 2 must be a table, and it is copied to the top because luaL_ref pops
                // the value it stores.
                if (!LuaDLL.lua_istable(L, 2))
                {
                    LuaStatic.traceback(L, "SetMsgTable #2 must be a table");
                    LuaDLL.lua_error(L);
                    return 1;
                }
                LuaDLL.lua_pushvalue(L, 2);
                // luaL_ref stores the table in the registry and returns an integer reference that
                // keeps it reachable, and SpeechChat receives that integer rather than the table.
                int Ref = LuaDLL.luaL_ref(L, (int)LuaInterface.LuaIndexes.LUA_REGISTRYINDEX);
                obj.SetLuaCallback(Ref);
                return 0;
            }
            catch (System.Exception e)
            {
                // Any exception, such as a stored object that fails the SpeechChat cast, becomes a
                // Lua error that is raised after the catch block ends.
                error = e.ToString();
            }
            LuaStatic.traceback(L, error);
            LuaDLL.lua_error(L);
            return 1;
        }
    }
}
